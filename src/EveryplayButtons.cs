/*
 * Controls the Everyplay recording panel. Showing the panel pauses an ongoing recording and labels
 * the button STOP, and hiding it resumes a paused one. Record starts a recording and closes the
 * panel, or on a second press stops it and opens the sharing modal. Facecam toggles the face
 * camera session, asking for microphone permission first when needed, and Share replays the last
 * recording. When Everyplay is unsupported the action buttons simply close the panel, and Escape
 * closes it too.
 */
using UnityEngine;

public class EveryplayButtons : MonoBehaviour {
	
	public GameObject shareButton, recordButton, facecamButton, communityButton;
	
	public UnityEngine.UI.Text recordText;

	void OnEnable() {
		if (Everyplay.IsSupported() && Everyplay.IsRecordingSupported()) {
			recordButton.SetActive(true);
			// The facecam button is hidden on every enable, even when recording is supported.
			facecamButton.SetActive(false);
			if (Everyplay.IsRecording()) {
				// This pause pairs with OnDisable, which resumes any paused recording when the
				// panel closes.
				Everyplay.PauseRecording();
				recordText.text = LanguageDictionary.stringList["STOP"];
			} else {
				recordText.text = LanguageDictionary.stringList["RECORD"];
			}
		}
	}

	void OnDisable() {
		//if stopped, resume
		if (Everyplay.IsPaused()) {
			Everyplay.ResumeRecording();
		}
	}

	void Update() {
		if (Input.GetKeyUp(KeyCode.Escape) && gameObject.activeSelf) {
			gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Handler for the static FaceCamRecordingPermission event: subscribed in Start and removed in
	/// OnDestroy, so the event keeps no reference to a destroyed object.
	/// </summary>
	void CheckForRecordingPermission(bool granted)
	{
		if (granted)
		{
			Debug.Log("Microphone access was granted");
			// Recording can be started at any time after the permission request has
			// been granted either during this session or earlier.
			
			Everyplay.FaceCamStartSession();
			Everyplay.FaceCamSetPreviewOrigin(Everyplay.FaceCamPreviewOrigin.BottomRight);
		}
		else
		{
			Debug.Log("Microphone access was DENIED");
			// Microphone access was not granted by the user.
			// Recording cannot be started until access is granted.
		}
	}
	
	void Start() {
		Everyplay.FaceCamRecordingPermission += CheckForRecordingPermission;
	}

	void OnDestroy() {
		Everyplay.FaceCamRecordingPermission -= CheckForRecordingPermission;
	}

	public void ShowOptions() {
		if (gameObject.activeSelf) {
			gameObject.SetActive(false);
		} else {
			gameObject.SetActive(true);
		}
	}

	public void Show() {
		if (Everyplay.IsSupported()) {
			Everyplay.Show();
		} else {
			gameObject.SetActive(false);
		}
	}

	public void Record() {
		if (Everyplay.IsSupported()) {
			if (Everyplay.IsRecordingSupported()) {
				if (!Everyplay.IsRecording()) {
					Everyplay.StartRecording();
					// Closing the panel right after starting runs OnDisable, which resumes only if
					// Everyplay reports a paused recording.
					gameObject.SetActive(false);

					if (GoogleAnalytics.manager != null) {
						GoogleAnalytics.manager.LogEvent(new EventHitBuilder()
						                                 .SetEventCategory("Everyplay")
						                                 .SetEventAction("Manual recording"));
					}
				} else {
					// The stored "lastTime" value is attached to the recording as metadata before
					// it is stopped.
					Everyplay.SetMetadata("lastTime", Prime31.P31Prefs.getFloat("lastTime"));
					Everyplay.StopRecording();
					Everyplay.ShowSharingModal();
					recordText.text = LanguageDictionary.stringList["RECORD"];
					shareButton.SetActive(true);
				}
			}
		} else {
			gameObject.SetActive(false);
		}
	}

	public void Facecam() {
		if (Everyplay.IsSupported()) {
			if (Everyplay.IsRecordingSupported()) {
				// Each press flips the session. Without permission a press only asks for it, and
				// the session then starts in CheckForRecordingPermission once permission is
				// granted.
				if (Everyplay.FaceCamIsSessionRunning()) {
					Everyplay.FaceCamStopSession();
				} else {
					if (!Everyplay.FaceCamIsRecordingPermissionGranted()) {
						Everyplay.FaceCamRequestRecordingPermission();
					} else {
						// Recording permission have been granted already,
						// you can start the face cam session early to avoid a delay when recording is triggered.
						Everyplay.FaceCamStartSession();
					}
				}
			}
		} else {
			gameObject.SetActive(false);
		}
	}

	public void Share() {
		if (Everyplay.IsSupported()) {
			if (Everyplay.IsRecordingSupported()) {
				// The share event is logged whenever recording is supported, whether or not the
				// player goes on to share.
				Everyplay.PlayLastRecording();

				if (GoogleAnalytics.manager != null) {
					GoogleAnalytics.manager.LogEvent(new EventHitBuilder()
					                                 .SetEventCategory("Everyplay")
					                                 .SetEventAction("Share"));
				}
			}
		} else {
			gameObject.SetActive(false);
		}
	}
}
