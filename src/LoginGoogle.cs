/*
 * Keeps a Play Games sign-in button's label and background in step with sign-in state: Awake reads
 * the current state, SignPlayGames toggles it, and two Prime31 event handlers repaint the button
 * once authentication succeeds or the user signs out. Red marks signed in, green signed out.
 */
using UnityEngine;
using UnityEngine.UI;

public class LoginGoogle : MonoBehaviour
{
	public Image loginBack;
	public Text loginText;
	public Sprite red;
	public Sprite green;

	/// <summary>
	/// These strings also serve as keys into LanguageDictionary.stringList in the event handlers.
	/// </summary>
	string signOut = "SIGN OUT PLAY GAMES";
	string signIn = "SIGN IN PLAY GAMES";

	#region MonoBehaviour

	void OnEnable()
	{
		Prime31.GPGManager.authenticationSucceededEvent += authenticationSucceededEvent;
		Prime31.GPGManager.userSignedOutEvent += userSignedOutEvent;
	}
	
	
	/// <summary>
	/// The events are static, so without unsubscribing they would keep calling this component after
	/// it is disabled or destroyed.
	/// </summary>
	void OnDisable()
	{
		Prime31.GPGManager.authenticationSucceededEvent -= authenticationSucceededEvent;
		Prime31.GPGManager.userSignedOutEvent -= userSignedOutEvent;
	}

	void Awake (){
		if (Prime31.PlayGameServices.isSignedIn ()){
			loginText.text = signOut;
			loginBack.sprite = red;
		}
		else{
			loginText.text = signIn;
			loginBack.sprite = green;
		}
	}

	#endregion
	public void SignPlayGames (){
		if (Prime31.PlayGameServices.isSignedIn ()){
			Prime31.PlayGameServices.signOut();
			loginText.text = signIn;
			loginBack.sprite = green;

			if (GoogleAnalytics.manager != null){
				GoogleAnalytics.manager.LogEvent (new EventHitBuilder().SetEventCategory ("Settings").SetEventAction ("Play Games OFF"));
			}
		}
		else{
			// This only starts authentication, so the label changes later, in
			// authenticationSucceededEvent, if sign-in succeeds.
			Prime31.PlayGameServices.authenticate();

			if (GoogleAnalytics.manager != null){
				GoogleAnalytics.manager.LogEvent (new EventHitBuilder().SetEventCategory ("Settings").SetEventAction ("Play Games ON"));
			}
		}
	}

	void authenticationSucceededEvent( string param )
	{
		loginText.text = LanguageDictionary.stringList[signOut];
		loginBack.sprite = red;
	}


	void userSignedOutEvent()
	{
		loginText.text = LanguageDictionary.stringList[signIn];
		loginBack.sprite = green;
	}
}
