// Stand-in for the Everyplay recording plug-in: supported; keeps the recording, pause and face-cam
// state and the metadata; a permission request is granted; shows and replays are counted.
using System;
using System.Collections.Generic;

public static class Everyplay
{
	public enum FaceCamPreviewOrigin { TopLeft, TopRight, BottomLeft, BottomRight }

	public static event Action<bool> FaceCamRecordingPermission;
	static bool recording, paused, faceCamSession, permission;
	public static FaceCamPreviewOrigin previewOrigin;
	public static readonly Dictionary<string, object> metadata = new Dictionary<string, object>();
	public static int shown, sharingModalsShown, replays;

	/// <summary>
	/// Always true here on any device, unlike the real plug-in.
	/// </summary>
	public static bool IsSupported() { return true; }
	public static bool IsRecordingSupported() { return true; }
	public static bool IsRecording() { return recording; }
	public static bool IsPaused() { return paused; }

	public static void StartRecording()
	{
		recording = true;
		paused = false;
	}

	public static void StopRecording()
	{
		recording = false;
		paused = false;
	}

	public static void PauseRecording() { paused = recording; }
	public static void ResumeRecording() { paused = false; }
	public static void SetMetadata(string key, object value) { metadata[key] = value; }
	public static void Show() { shown++; }
	public static void ShowSharingModal() { sharingModalsShown++; }
	public static void PlayLastRecording() { replays++; }

	public static bool FaceCamIsSessionRunning() { return faceCamSession; }
	public static void FaceCamStartSession() { faceCamSession = true; }
	public static void FaceCamStopSession() { faceCamSession = false; }
	public static bool FaceCamIsRecordingPermissionGranted() { return permission; }
	public static void FaceCamSetPreviewOrigin(FaceCamPreviewOrigin origin) { previewOrigin = origin; }

	/// <summary>
	/// Permission is granted at once with true, whereas the real plug-in asks the user and may
	/// report false.
	/// </summary>
	public static void FaceCamRequestRecordingPermission()
	{
		permission = true;
		if (FaceCamRecordingPermission != null) FaceCamRecordingPermission(true);
	}
}
