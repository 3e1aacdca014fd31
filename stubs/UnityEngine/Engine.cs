// Stand-in for the Unity engine (not Unity): the objects, components and frame loop that run the game's
// scripts, with scene loading by builders that the host registers. No physics and no rendering.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;
		internal bool dead;

		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.dead; }
		public static bool operator ==(Object a, Object b) { return a ? ReferenceEquals(a, b) : !b; }
		public static bool operator !=(Object a, Object b) { return !(a == b); }

		internal Object Clone() { return (Object)MemberwiseClone(); }

		public static void Destroy(Object obj, float t = 0) {
			Engine.doomed.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
		}

		/// <summary>
		/// Only a GameObject is accepted here, and a component throws InvalidCastException. Unity,
		/// given a component, keeps that component's object.
		/// </summary>
		public static void DontDestroyOnLoad(Object target) { ((GameObject)target).kept = true; }

		/// <summary>
		/// This cast throws for anything but a GameObject, whereas Unity also copies other objects
		/// such as a single component.
		/// </summary>
		public static Object Instantiate(Object original) { return Engine.Copy((GameObject)original); }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			// The rotation argument is ignored, whereas Unity applies it to the copy.
			var copy = Engine.Copy((GameObject)original);
			copy.transform.position = position;
			return copy;
		}
	}

	public sealed class GameObject : Object {
		public string tag = "Untagged";
		public Transform transform;
		internal bool active = true, kept, prefab;
		internal List<Component> components = new List<Component>();

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool activeSelf { get { return active; } }
		// A prefab is an asset, not in the scene: it never runs.
		public bool activeInHierarchy { get { return active && !prefab && (!transform.parent || transform.parent.gameObject.activeInHierarchy); } }
		public Animation animation { get { return GetComponent<Animation>(); } }

		public void SetActive(bool value) {
			if (active != value) Engine.Log((value ? "show " : "hide ") + name);
			active = value;
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type type) {
			var c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component {
			foreach (var c in components) if (c is T) return (T)c;
			return null;
		}

		/// <summary>
		/// A message with no receiver does nothing here, whereas Unity's default options log an
		/// error.
		/// </summary>
		public void SendMessage(string methodName, object value = null) {
			foreach (var c in components.ToArray()) if (c is MonoBehaviour) Engine.Send(c, methodName, value);
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken, started;

		public void Invoke(string methodName, float time) { InvokeRepeating(methodName, time, 0); }

		public void InvokeRepeating(string methodName, float time, float repeatRate) {
			Engine.calls.Add(new Engine.Call { target = this, method = methodName, at = Time.time + time, every = repeatRate });
		}

		public static void print(object message) { Engine.Log(message); }
	}

	public class Transform : Component, IEnumerable {
		public Vector3 localPosition, eulerAngles;
		public Vector3 localScale = new Vector3(1, 1, 1);
		Transform parentTransform;
		internal List<Transform> children = new List<Transform>();

		// Setting the parent keeps the world position, as in Unity.
		public Transform parent {
			get { return parentTransform; }
			set {
				var world = position;
				if (parentTransform) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value) value.children.Add(this);
				position = world;
			}
		}

		public Vector3 position {
			// World position is the sum of the local positions up the parent chain. Parent
			// rotation and scale, which Unity applies, are ignored.
			get { return parentTransform ? parentTransform.position + localPosition : localPosition; }
			set { localPosition = parentTransform ? value - parentTransform.position : value; }
		}

		/// <summary>
		/// This moves along the world axes by adding to localPosition, whereas Unity's default
		/// moves along the object's own rotated axes.
		/// </summary>
		public void Translate(Vector3 translation) { localPosition += translation; }
		public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z)); }
		public void Rotate(float xAngle, float yAngle, float zAngle) { eulerAngles += new Vector3(xAngle, yAngle, zAngle); }

		public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }
	}

	// The player's side of the engine: levels, frames, messages, destruction and copies.
	public static class Engine {
		internal class Call {
			public MonoBehaviour target;
			public string method;
			public float at, every;
		}

		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<KeyValuePair<Object, float>> doomed = new List<KeyValuePair<Object, float>>();
		internal static List<Call> calls = new List<Call>();
		internal static string nextLevel;
		static bool loading;
		static Dictionary<string, Action> levels = new Dictionary<string, Action>();
		static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		public static void AddLevel(string name, Action build) { levels[name] = build; }

		// Marks a scene object as a prefab: a template to copy that stays out of the frame loop.
		public static GameObject Prefab(GameObject template) {
			template.prefab = true;
			return template;
		}

		// One frame of 1/60 s times Time.timeScale.
		public static void Frame() {
			// Every frame lasts exactly 1/60 s of game time (0 when timeScale is 0), unlike
			// Unity's measured frame time.
			Time.deltaTime = Time.timeScale / 60f;
			Time.time += Time.deltaTime;
			Time.timeSinceLevelLoad += Time.deltaTime;
			Each("Awake");
			Each("Start");
			Each("Update");
			foreach (var call in calls.ToArray()) {
				if (call.at > Time.time) continue;
				if (call.every > 0 && call.target) call.at += call.every;
				else calls.Remove(call);
				if (call.target) Send(call.target, call.method, null);
			}
			Each("LateUpdate");
			Flush();
		}

		// The end of a frame: what is due to be destroyed goes, then a level that was asked for loads.
		public static void Flush() {
			foreach (var d in doomed.ToArray()) {
				if (d.Value > Time.time) continue;
				doomed.Remove(d);
				Kill(d.Key);
			}
			if (nextLevel == null) return;
			var level = nextLevel;
			nextLevel = null;
			foreach (var g in objects.ToArray()) if (!g.transform.parent && !g.kept) Kill(g);
			Application.loadedLevelName = level;
			Time.timeSinceLevelLoad = 0;
			Log("load " + level);
			loading = true;
			levels[level]();
			loading = false;
		}

		internal static void Log(object message) {
			if (!loading) Console.WriteLine(message);
		}

		static void Each(string message) {
			foreach (var g in objects.ToArray()) {
				foreach (var c in g.components.ToArray()) {
					var b = c as MonoBehaviour;
					if (!b || !g.activeInHierarchy) continue;
					if (message == "Awake") {
						if (b.awoken) continue;
						b.awoken = true;
					}
					else if (!b.enabled || !b.awoken) continue;
					else if (message == "Start") {
						if (b.started) continue;
						b.started = true;
					}
					else if (!b.started) continue;
					Send(b, message, null);
				}
			}
		}

		internal static void Send(object target, string message, object value) {
			var key = (target.GetType(), message);
			MethodInfo m;
			if (!methods.TryGetValue(key, out m))
				methods[key] = m = target.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null) m.Invoke(target, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : new[] { value }, null);
		}

		static void Kill(Object o) {
			if (!o) return;
			o.dead = true;
			if (o is Component c) c.gameObject.components.Remove(c);
			if (!(o is GameObject g)) return;
			objects.Remove(g);
			foreach (var part in g.components) part.dead = true;
			foreach (Transform child in g.transform) Kill(child.gameObject);
			if (g.transform.parent) g.transform.parent.children.Remove(g.transform);
		}

		// Copies an object with its components and children; references to the original's own parts point at the copy's.
		internal static GameObject Copy(GameObject original) {
			var map = new Dictionary<Object, Object>();
			var copy = Clone(original, map);
			copy.name += "(Clone)";
			copy.prefab = false;
			foreach (var o in map.Values) {
				for (var t = o.GetType(); t != typeof(Object); t = t.BaseType)
					foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
						Object copied;
						if (f.GetValue(o) is Object v && map.TryGetValue(v, out copied)) f.SetValue(o, copied);
					}
			}
			copy.transform.parent = null;
			return copy;
		}

		static GameObject Clone(GameObject g, Dictionary<Object, Object> map) {
			var copy = (GameObject)g.Clone();
			map[g] = copy;
			copy.components = new List<Component>();
			foreach (var c in g.components) {
				var part = (Component)c.Clone();
				map[c] = part;
				copy.components.Add(part);
				if (part is MonoBehaviour b) b.awoken = b.started = false;
			}
			copy.transform = (Transform)map[g.transform];
			copy.transform.children = new List<Transform>();
			foreach (var child in g.transform.children) copy.transform.children.Add(Clone(child.gameObject, map).transform);
			objects.Add(copy);
			return copy;
		}
	}
}
