// Stand-in for the Unity engine's player loop: messages found by name through reflection,
// scene loading, cloning of templates, Invoke, coroutines and a plain physics step.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	internal static class Engine
	{
		internal class Invocation { public MonoBehaviour owner; public string method; public float time; }
		internal class Routine { public MonoBehaviour owner; public IEnumerator body; public float wakeTime; public int frame; public bool done; }

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Invocation> invokes = new List<Invocation>();
		internal static readonly List<Routine> routines = new List<Routine>();
		internal static readonly Dictionary<int, string> sceneNames = new Dictionary<int, string>();
		internal static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		internal static bool loading;
		internal static int frame;

		const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		/// <summary>Calls a message by name, private ones included; returns what it returns.</summary>
		internal static object Call(MonoBehaviour target, string name, object value = null)
		{
			MethodInfo method = null;
			for (Type t = target.GetType(); method == null && t != null; t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(Flags | BindingFlags.DeclaredOnly))
					if (m.Name == name) { method = m; break; }
			if (method == null) return null;
			ParameterInfo[] ps = method.GetParameters();
			object[] args = new object[ps.Length];
			for (int i = 0; i < ps.Length; i++)
				args[i] = i == 0 && value != null ? Convert(value, ps[0].ParameterType) : ps[i].HasDefaultValue ? ps[i].DefaultValue : null;
			try { return method.Invoke(target, args); }
			catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
		}

		static object Convert(object value, Type type)
		{
			return type.IsInstanceOfType(value) || !(value is IConvertible) ? value : System.Convert.ChangeType(value, type);
		}

		/// <summary>Brings each MonoBehaviour of the object and its children in line with its activity:
		/// Awake on first activation, then OnEnable or OnDisable when that changes.</summary>
		internal static void Sync(GameObject go)
		{
			foreach (Component c in go.components.ToArray())
			{
				if (!(c is MonoBehaviour m) || m.destroyed) continue;
				bool active = !loading && go.inScene && go.activeInHierarchy;
				if (active && !m.awoken)
				{
					m.awoken = true;
					Call(m, "Awake");
					active = !loading && go.inScene && go.activeInHierarchy;
				}
				bool on = active && m.enabled;
				if (on != m.live)
				{
					m.live = on;
					Call(m, on ? "OnEnable" : "OnDisable");
				}
				// Deactivating an object stops its coroutines, as in Unity.
				if (!go.activeInHierarchy) foreach (Routine r in routines) if (r.owner == m) r.done = true;
			}
			for (int i = 0; i < go.transform.childCount; i++) Sync(go.transform.GetChild(i).gameObject);
		}

		internal static void Destroy(GameObject go)
		{
			if (go.destroyed) return;
			go.SetActive(false);
			foreach (Transform child in go.transform.children.ToArray()) Destroy(child.gameObject);
			go.transform.parent = null;
			foreach (Component c in go.components) if (c is MonoBehaviour m && m.awoken) Call(m, "OnDestroy");
			go.destroyed = true;
			foreach (Component c in go.components) c.destroyed = true;
			objects.Remove(go);
		}

		/// <summary>Copies the whole hierarchy with its components into the scene, pointing references
		/// inside the hierarchy at the copies, then runs the copies' lifecycle.</summary>
		internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject copy = CloneObject(source, null, map);
			// Every instance field of a cloned component is copied, private and non-serialized
			// ones included, whereas Unity's Instantiate copies only serialized fields. Arrays and
			// generic lists become fresh copies, with references inside the hierarchy pointed at
			// the clones.
			foreach (KeyValuePair<Object, Object> pair in map)
				if (pair.Key is Component && !(pair.Key is Transform))
					for (Type t = pair.Key.GetType(); t != typeof(Component); t = t.BaseType)
						foreach (FieldInfo f in t.GetFields(Flags | BindingFlags.DeclaredOnly))
							if (f.DeclaringType != typeof(MonoBehaviour) && f.DeclaringType != typeof(Behaviour))
								f.SetValue(pair.Value, Remap(f.GetValue(pair.Key), map));
			if (position.HasValue) copy.transform.position = position.Value;
			if (rotation.HasValue) copy.transform.rotation = rotation.Value;
			Sync(copy);
			return map[original];
		}

		static GameObject CloneObject(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject copy = new GameObject(source.name + (parent == null ? "(Clone)" : ""));
			copy.template = parent == null;
			copy.layer = source.layer;
			copy.tag = source.tag;
			copy.SetActive(source.activeSelf);
			if (source.transform is RectTransform) copy.AddComponent<RectTransform>();
			copy.transform.parent = parent;
			copy.transform.CopyFrom(source.transform, false);
			map[source] = copy;
			map[source.transform] = copy.transform;
			foreach (Component c in source.components)
			{
				if (c is Transform) continue;
				Component clone = (Component)Activator.CreateInstance(c.GetType());
				clone.gameObject = copy;
				if (c is Behaviour b) ((Behaviour)clone).enabled = b.enabled;
				copy.components.Add(clone);
				map[c] = clone;
			}
			foreach (Transform child in source.transform.children) CloneObject(child.gameObject, copy.transform, map);
			if (parent == null) copy.template = false;
			return copy;
		}

		static object Remap(object value, Dictionary<Object, Object> map)
		{
			if (value is Object o) return o != null && map.TryGetValue(o, out Object mapped) ? mapped : value;
			if (value is Array a)
			{
				Array copy = (Array)a.Clone();
				for (int i = 0; i < a.Length; i++) copy.SetValue(Remap(a.GetValue(i), map), i);
				return copy;
			}
			if (value is IList list && value.GetType().IsGenericType)
			{
				IList copy = (IList)Activator.CreateInstance(value.GetType());
				foreach (object item in list) copy.Add(Remap(item, map));
				return copy;
			}
			return value;
		}

		internal static void LoadLevel(string name)
		{
			foreach (GameObject go in objects.ToArray())
				if (!go.destroyed && go.transform.parent == null && !go.kept) Destroy(go);
			invokes.RemoveAll(i => i.owner.destroyed);
			routines.RemoveAll(r => r.owner.destroyed);
			loading = true;
			try { scenes[name](); }
			finally { loading = false; }
			foreach (GameObject go in objects.ToArray())
				if (go.transform.parent == null && go.inScene) Sync(go);
		}

		static IEnumerable<MonoBehaviour> Live()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject go in objects)
				foreach (Component c in go.components)
					if (c is MonoBehaviour m && m.live) list.Add(m);
			return list;
		}

		internal static void Advance(Routine r)
		{
			if (r.done || r.owner.destroyed) { r.done = true; return; }
			bool more;
			try { more = r.body.MoveNext(); }
			catch { r.done = true; throw; }
			if (!more) { r.done = true; return; }
			// Only WaitForSeconds delays a routine. Any other yielded value, a nested coroutine
			// included, resumes it on the next frame, whereas Unity waits for a yielded coroutine
			// to finish.
			r.wakeTime = r.body.Current is WaitForSeconds w ? Time.time + w.seconds : Time.time;
			r.frame = frame;
		}

		static Invocation Earliest()
		{
			Invocation earliest = null;
			foreach (Invocation i in invokes) if (earliest == null || i.time < earliest.time) earliest = i;
			return earliest;
		}

		internal static void Step(float seconds)
		{
			frame++;
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			Time.realtimeSinceStartup += seconds;
			foreach (MonoBehaviour m in Live())
				if (!m.started && m.live) { m.started = true; Call(m, "Start"); }
			foreach (MonoBehaviour m in Live())
				if (m.started && m.live) Call(m, "Update");
			for (Invocation due; (due = Earliest()) != null && due.time <= Time.time; )
			{
				invokes.Remove(due);
				if (!due.owner.destroyed) Call(due.owner, due.method);
			}
			foreach (Routine r in routines.ToArray())
				if (r.frame < frame && r.wakeTime <= Time.time) Advance(r);
			routines.RemoveAll(r => r.done);
			// Only Rigidbody.Step runs here: no collisions are detected and no trigger or
			// collision messages are sent, unlike Unity's physics.
			foreach (GameObject go in objects.ToArray())
			{
				Rigidbody body = go.GetComponent<Rigidbody>();
				if (body != null && go.inScene && go.activeInHierarchy) body.Step(Time.deltaTime);
			}
			Input.EndFrame();
		}
	}
}
