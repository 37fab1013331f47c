// The host's side of the engine stand-in: what Unity's editor and player do around the scripts.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Stubs
{
	public static class Host
	{
		/// <summary>Registers the builder of a scene, as the build settings list it.</summary>
		public static void Register(int index, string name, Action build)
		{
			Engine.sceneNames[index] = name;
			Engine.scenes[name] = build;
		}

		/// <summary>A template (prefab): it stays out of the scene, so none of its messages run.</summary>
		public static GameObject Template(string name)
		{
			GameObject go = new GameObject(name);
			go.template = true;
			return go;
		}

		/// <summary>Steps one frame of the given length.</summary>
		public static void Step(float seconds = 0.025f) { Engine.Step(seconds); }

		/// <summary>Steps 40 frames a second for the given time.</summary>
		public static void Run(float seconds)
		{
			for (float t = 0f; t < seconds - 0.001f; t += 0.025f) Step();
		}

		public static void Press(KeyCode key)
		{
			Input.down.Add(key);
			Input.held.Add(key);
		}

		public static void Release(KeyCode key)
		{
			Input.held.Remove(key);
			Input.up.Add(key);
		}

		public static void Touch(Touch touch) { Input.touches.Add(touch); }

		public static bool QuitRequested { get { return Application.quitRequested; } }
		public static List<string> OpenedURLs { get { return Application.openedURLs; } }

		/// <summary>The objects of the scene, inactive and kept ones included.</summary>
		public static List<GameObject> SceneObjects()
		{
			return Engine.objects.FindAll(go => go.inScene);
		}

		/// <summary>Ends everything, kept objects too, as a new start of the player would.</summary>
		public static void Reset()
		{
			foreach (GameObject go in Engine.objects.ToArray()) Engine.Destroy(go);
			Engine.invokes.Clear();
			Engine.routines.Clear();
			Input.held.Clear();
			Input.EndFrame();
			Application.quitRequested = false;
			Application.openedURLs.Clear();
			Time.timeScale = 1f;
			Time.time = Time.realtimeSinceStartup = 0f;
		}
	}
}
