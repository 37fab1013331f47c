// Stand-in for Unity's built-in components and assets. They keep the state that a caller sets,
// for the game and the host to read back; nothing is rendered or heard.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	[Flags]
	public enum RigidbodyConstraints { None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8, FreezePosition = 14 }

	/// <summary>Moves by its velocity under the project's gravity each frame and rests on the course
	/// floor, y = 0, where friction slows its sliding.</summary>
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool isKinematic;
		public RigidbodyConstraints constraints;

		internal void Step(float deltaTime)
		{
			if (isKinematic) return;
			// The project's gravity: a jump lands in about 0.8 s, when Player shows the dust.
			velocity.y -= 20f * deltaTime;
			if ((constraints & RigidbodyConstraints.FreezePositionX) != 0) velocity.x = 0f;
			if ((constraints & RigidbodyConstraints.FreezePositionY) != 0) velocity.y = 0f;
			if ((constraints & RigidbodyConstraints.FreezePositionZ) != 0) velocity.z = 0f;
			Vector3 p = transform.position + velocity * deltaTime;
			if (p.y < 0f)
			{
				p.y = 0f;
				if (velocity.y < 0f) velocity.y = 0f;
			}
			if (p.y == 0f && velocity.y <= 0f)
			{
				float speed = Mathf.Sqrt(velocity.x * velocity.x + velocity.z * velocity.z), slowed = speed - 6f * deltaTime;
				velocity = slowed > 0f ? new Vector3(velocity.x * slowed / speed, velocity.y, velocity.z * slowed / speed) : new Vector3(0f, velocity.y, 0f);
			}
			transform.position = p;
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class CapsuleCollider : Collider
	{
		public float radius = 0.5f, height = 2f;
		public Vector3 center;
	}

	/// <summary>What the host hands to OnCollisionEnter, as the physics engine would.</summary>
	public class Collision
	{
		public Collision(GameObject other) { gameObject = other; }
		public GameObject gameObject { get; private set; }
		public Rigidbody rigidbody { get { return gameObject.GetComponent<Rigidbody>(); } }
	}

	public class RuntimeAnimatorController : Object { }

	public class Animator : Behaviour
	{
		public RuntimeAnimatorController runtimeAnimatorController;
		/// <summary>Every trigger set, in order, and the integers, for the host to read.</summary>
		public List<string> triggersSet = new List<string>();
		public Dictionary<string, int> integers = new Dictionary<string, int>();

		public void SetTrigger(string name) { triggersSet.Add(name); }
		public void SetInteger(string name, int value) { integers[name] = value; }
	}

	public class AnimationState
	{
		public float speed = 1f;
	}

	public class Animation : Behaviour
	{
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public string playing;

		public AnimationState this[string name]
		{
			get
			{
				if (!states.ContainsKey(name)) states[name] = new AnimationState();
				return states[name];
			}
		}

		public bool Play(string name)
		{
			playing = name;
			return true;
		}
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f, pitch = 1f;
		public bool isPlaying { get; private set; }
		/// <summary>How many times Play was called, for the host to read.</summary>
		public int plays;

		public void Play()
		{
			isPlaying = true;
			plays++;
		}

		public void Pause() { isPlaying = false; }
	}

	public class ParticleSystem : Component
	{
		public bool loop = true;
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5f;
	}

	public class Light : Behaviour
	{
		public Color color = new Color(1f, 1f, 1f);
	}

	public class Renderer : Component
	{
		public Material sharedMaterial;
		Material copy;

		// As in Unity, reading material gives this renderer its own copy of the shared one.
		public Material material
		{
			get { if (sharedMaterial != null && sharedMaterial != copy) sharedMaterial = copy = new Material(); return sharedMaterial; }
			set { sharedMaterial = value; }
		}
	}

	public class Material : Object { }
	public class Shader : Object { }
	public class Sprite : Object { }
	public class Font : Object { }
}
