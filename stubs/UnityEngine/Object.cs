// Stand-in for Unity's scene objects: Object, GameObject, Component, Behaviour and MonoBehaviour,
// with the message lifecycle that Unity runs (Awake, OnEnable, Start, Update, OnDisable, OnDestroy).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		// Like Unity, a destroyed object compares equal to null.
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = (object)a == null || a.destroyed, bNull = (object)b == null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object other) { return ReferenceEquals(this, other); }
		public override int GetHashCode() { return base.GetHashCode(); }

		public static T Instantiate<T>(T original) where T : Object
		{
			return (T)Engine.Clone(original, null, null);
		}

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			return (T)Engine.Clone(original, position, rotation);
		}

		/// <summary>
		/// Unity only destroys at the end of the current frame and refuses to destroy a Transform.
		/// Here a component, a Transform included, leaves its object and is marked destroyed at
		/// once.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if (obj is GameObject go) Engine.Destroy(go);
			else if (obj is Component c && c.gameObject != null)
			{
				if (c is Behaviour b) b.enabled = false;
				c.gameObject.components.Remove(c);
				c.destroyed = true;
			}
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? ((Component)target).gameObject;
			go.transform.root.gameObject.kept = true;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool template, kept;
		bool active = true;
		public int layer;
		public string tag = "Untagged";
		public Transform transform { get; private set; }

		/// <summary>A new object joins the current scene, as in Unity.</summary>
		public GameObject(string name = "GameObject")
		{
			this.name = name;
			SetTransform(new Transform());
			Engine.objects.Add(this);
		}

		internal void SetTransform(Transform t)
		{
			t.gameObject = this;
			if (transform != null)
			{
				t.CopyFrom(transform);
				components[components.IndexOf(transform)] = t;
			}
			else components.Add(t);
			transform = t;
		}

		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy
		{
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}
		internal bool inScene { get { return !destroyed && !transform.root.gameObject.template; } }

		public void SetActive(bool value)
		{
			if (active == value) return;
			active = value;
			Engine.Sync(this);
		}

		public T GetComponent<T>() where T : class
		{
			foreach (Component c in components) if (c is T t) return t;
			return null;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			if (typeof(T) == typeof(RectTransform))
			{
				if (!(transform is RectTransform)) SetTransform(new RectTransform());
				return transform as T;
			}
			// UI graphics live on a RectTransform, which Unity adds for them.
			if (typeof(UI.Graphic).IsAssignableFrom(typeof(T))) AddComponent<RectTransform>();
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			Engine.Sync(this);
			return component;
		}

		/// <summary>Calls the named method on every MonoBehaviour of this object, as Unity's SendMessage.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour m && !m.destroyed) Engine.Call(m, methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
		public void SendMessage(string methodName, object value = null) { gameObject.SendMessage(methodName, value); }
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;
		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (isEnabled == value) return;
				isEnabled = value;
				if (gameObject != null) Engine.Sync(gameObject);
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started, live;

		public void Invoke(string methodName, float time)
		{
			Engine.invokes.Add(new Engine.Invocation { owner = this, method = methodName, time = Time.time + time });
		}

		public void CancelInvoke()
		{
			Engine.invokes.RemoveAll(i => i.owner == this);
		}

		public void CancelInvoke(string methodName)
		{
			Engine.invokes.RemoveAll(i => i.owner == this && i.method == methodName);
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Engine.Routine r = new Engine.Routine { owner = this, body = routine };
			Engine.routines.Add(r);
			Engine.Advance(r);
			return new Coroutine();
		}

		public Coroutine StartCoroutine(string methodName, object value = null)
		{
			return StartCoroutine((IEnumerator)Engine.Call(this, methodName, value));
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	public sealed class Coroutine { }

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class HideInInspector : Attribute { }

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class TooltipAttribute : Attribute
	{
		/// <summary>
		/// The text is dropped here, while Unity's attribute keeps it in its tooltip field.
		/// </summary>
		public TooltipAttribute(string tooltip) { }
	}
}
