// The start: does the engine's part (scenes, frames, input, the physics engine's contacts) and
// plays one run from the first scene. Every figure printed is computed by the game's scripts.
using System;
using System.Collections.Generic;
using Prime31;
using Stubs;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Scenes.Register();
		// Seeds UnityEngine.Random with a fixed value before any scene loads, so the scripts'
		// draws from it come in the same order on every run.
		UnityEngine.Random.InitState(7);
		Application.LoadLevel(0);
		// Plays 3.1 seconds of frames from the intro before the menu figures below are read.
		Host.Run(3.1f);
		Console.WriteLine("Menu: screens logged " + string.Join(", ", GoogleAnalytics.manager.screens)
			+ "; characters unlocked " + Game.alreadyUnlocked.Count + "; matches " + P31Prefs.getInt("matches"));

		// The countdown is started directly on the gameplay scene's Countdown component, and
		// Play(4f) then runs frames before started and the HUD state are printed.
		Scenes.Find<Countdown>().StartCountdown();
		Play(4f);
		Console.WriteLine("Countdown over: started " + Game.manager.started + ", HUD " + Game.manager.panelHUD.activeSelf);

		Play(12f);
		Console.WriteLine("After 12 s: time " + Timer.secondsCount + " s, coins " + Bank.balance + ", water " + Level.manager.water
			+ ", jumps " + Player.controller.jumps + ", energy " + Energy.size.y.ToString("F2"));

		RunInto(12, "a stump");
		Play(1f);
		GetUpButton getUp = Scenes.Find<GetUpButton>();
		Console.WriteLine("Dead: revive offered " + getUp.gameObject.activeSelf + " with " + Life.balance + " life");
		getUp.GetUp();
		Play(12f);
		Console.WriteLine("Revived, 12 s later: lives " + Life.balance + ", time " + Timer.secondsCount + " s, level " + Level.manager.level);

		RunInto(12, "another stump");
		Play(0.5f);
		if (getUp.gameObject.activeSelf)
		{
			Console.WriteLine("Dead again: skipped the revive");
			getUp.Skip();
		}
		else Console.WriteLine("Dead again: no life left, so the run ended");
		Play(1.5f);

		Console.WriteLine("Game over panel shown: " + Game.manager.panelGameOver.activeSelf);
		Console.WriteLine("Time " + Game.manager.finalScore.text + ", " + Game.manager.bestScore.text);
		Console.WriteLine("Coins " + Bank.balance + ", water " + Level.manager.water + ", lives " + Life.balance + ", races " + P31Prefs.getInt("races")
			+ ", segments laid " + Level.manager.levelEverything.Count);
		Console.WriteLine("Achievements unlocked: " + PlayGameServices.unlockedAchievements.Count
			+ ", roulette: " + Scenes.Find<Roulette>().coinsToGo.text);
	}

	/// <summary>
	/// These hold the z positions of the player and the garbage collector at the end of the last
	/// Contacts call. An object is sent to either of them only in the frame its z falls between the
	/// old and the new position, so a mover going forward meets each object once.
	/// </summary>
	static float playerZ, collectorZ;
	static int frames;
	/// <summary>
	/// Set only during RunInto; while it is set, Steer aims at it alone and Contacts sends it to
	/// the player whatever its layer.
	/// </summary>
	static GameObject hazard;

	/// <summary>Steps frames while a player steers toward the next pickup and jumps now and then,
	/// and sends the contacts that the physics engine would.</summary>
	static void Play(float seconds)
	{
		// One pass per 0.025 s of loop time, so Play(12f) makes about 480 passes; rounding in the
		// float sum can add one more.
		for (float t = 0f; t < seconds; t += 0.025f)
		{
			Steer();
			Host.Step();
			// Keys are released after the step, so a press made by Steer lasts a single frame.
			Host.Release(KeyCode.A);
			Host.Release(KeyCode.D);
			Host.Release(KeyCode.W);
			// Contacts runs after the step, so it compares the positions this frame moved to with
			// the ones saved the frame before.
			Contacts();
		}
	}

	static void Steer()
	{
		Transform player = Player.controller.transform;
		GameObject target = hazard;
		foreach (GameObject go in Host.SceneObjects())
		{
			float ahead = go.transform.position.z - player.position.z;
			// Picks the nearest active coin, bottle or life item (layers 10, 4 and 23, as Scenes
			// lays them out) lying between 2 and 25 units ahead; while a hazard is set, nothing
			// replaces it.
			if (hazard == null && (go.layer == 10 || go.layer == 4 || go.layer == 23) && go.activeInHierarchy && ahead > 2f && ahead < 25f
				&& (target == null || go.transform.position.z < target.transform.position.z)) target = go;
		}
		// No key is pressed while the target lies within one unit of the player's x on either
		// side.
		if (target != null && target.transform.position.x < player.position.x - 1f) Host.Press(KeyCode.A);
		else if (target != null && target.transform.position.x > player.position.x + 1f) Host.Press(KeyCode.D);
		// W is pressed on every 120th call; at 0.025 s a pass, that is once per 3 s of loop time.
		if (++frames % 120 == 0) Host.Press(KeyCode.W);
	}

	/// <summary>Triggers that the player and the garbage collector pass during the frame.</summary>
	static void Contacts()
	{
		Transform player = Player.controller.transform;
		Transform collector = Scenes.Find<GarbageCollector>().transform;
		// Layer lists as Scenes assigns them: objects on the pickups layers are sent to the
		// player, and objects on the passed layers to the collector.
		List<int> pickups = new List<int> { 4, 10, 11, 20, 21, 22, 23 };
		List<int> passed = new List<int> { 14, 18, 20, 21, 22, 23, 27 };
		foreach (GameObject go in Host.SceneObjects())
		{
			if (!go.activeInHierarchy || go.GetComponent<Collider>() == null) continue;
			Vector3 p = go.transform.position;
			// Floor triggers on layer 11 reach the player at any x; every other object only does
			// so within 1.6 units of the player's x.
			if ((pickups.Contains(go.layer) || go == hazard) && p.z > playerZ && p.z <= player.position.z
				&& (go.layer == 11 || Mathf.Abs(p.x - player.position.x) < 1.6f))
				player.gameObject.SendMessage("OnTriggerEnter", go.GetComponent<Collider>());
			// Only top-level objects reach the collector, plus the layer-27 children that Scenes
			// hangs on obstacles and on the photographer.
			if (passed.Contains(go.layer) && (go.transform.parent == null || go.layer == 27) && p.z > collectorZ && p.z <= collector.position.z)
				collector.gameObject.SendMessage("OnTriggerEnter", go.GetComponent<Collider>());
		}
		playerZ = player.position.z;
		collectorZ = collector.position.z;
	}

	/// <summary>The player steers into the nearest hazard of the layer ahead and runs until it hits.</summary>
	static void RunInto(int layer, string what)
	{
		// Chooses the nearest active object of the layer lying more than 10 units past the
		// player's last z, so one close to the runner is left out.
		foreach (GameObject go in Host.SceneObjects())
			if (go.layer == layer && go.activeInHierarchy && go.transform.position.z > playerZ + 10f
				&& (hazard == null || go.transform.position.z < hazard.transform.position.z)) hazard = go;
		Console.WriteLine("The runner steers into " + what);
		// Stops on death or after 400 single-frame Play calls, which is 10 s of loop time; the
		// hazard is then cleared so Steer goes back to pickups.
		for (int i = 0; i < 400 && !Player.controller.isDead; i++) Play(0.025f);
		hazard = null;
	}
}
