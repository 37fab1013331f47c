// What every test starts from: a new start of the player with cleared PlayerPrefs, a fixed
// random seed and the example's scenes registered.
using Prime31;
using Stubs;
using UnityEngine;
using Xunit;

// The scripts keep static state, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest
{
	protected GameTest()
	{
		Host.Reset();
		PlayerPrefs.DeleteAll();
		UnityEngine.Random.InitState(1);
		Application.systemLanguage = SystemLanguage.English;
		Screen.orientation = ScreenOrientation.Landscape;
		EtceteraAndroid.alerts.Clear();
		Everyplay.StopRecording();
		Scenes.Register();
	}

	/// <summary>Loads gameplay with the chosen character, past the tutorial unless asked for.</summary>
	protected static void Gameplay(int chosenChar = 0, bool tutorial = false)
	{
		PlayerPrefs.SetInt("chosenChar", chosenChar);
		if (!tutorial) PlayerPrefs.SetInt("newTutorial", 1);
		Application.LoadLevel("gameplay");
		Host.Step();
	}

	/// <summary>Presses START and waits for the countdown and the autopilot to end.</summary>
	protected static void StartRun()
	{
		Scenes.Find<Countdown>().StartCountdown();
		Host.Run(4.1f);
	}

	/// <summary>A key pressed and let go, one frame each.</summary>
	protected static void Tap(KeyCode key)
	{
		Host.Press(key);
		Host.Step();
		Host.Release(key);
		Host.Step();
	}

	/// <summary>The physics engine reports the player touching a trigger on the layer.</summary>
	protected static GameObject Touch(int layer, GameObject parent = null)
	{
		GameObject go = new GameObject("contact");
		go.layer = layer;
		if (parent != null) go.transform.parent = parent.transform;
		Player.controller.SendMessage("OnTriggerEnter", go.AddComponent<Collider>());
		return go;
	}

	protected static void Bump(GameObject other)
	{
		Player.controller.SendMessage("OnCollisionEnter", new Collision(other));
	}
}
