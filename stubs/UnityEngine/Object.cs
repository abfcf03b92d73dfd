// Stand-in for the Unity 4.6 engine (UnityEngine): scene objects, components and the script
// messages, plain, with no rendering and no collisions. Host, at the end, is the part of the
// engine that Unity keeps to itself: it runs frames, clears the scene and sets the pointer.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;
		internal bool destroyed;

		// As in Unity, a destroyed object compares equal to null and is false in a condition.
		public static bool operator ==(Object a, Object b) {
			bool aliveA = !ReferenceEquals(a, null) && !a.destroyed, aliveB = !ReferenceEquals(b, null) && !b.destroyed;
			return aliveA && aliveB ? ReferenceEquals(a, b) : aliveA == aliveB;
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object obj) { return obj != null; }
		public override bool Equals(object other) { return this == other as Object; }
		public override int GetHashCode() { return base.GetHashCode(); }

		public static void Destroy(Object obj) { Destroy(obj, 0); }
		// Destroyed at the end of the first frame whose time has reached the delay.
		public static void Destroy(Object obj, float t) { Host.destroys.Add(Tuple.Create(obj, Time.time + t)); }

		public static Object FindObjectOfType(Type type) {
			return Host.Active().SelectMany(o => o.components).FirstOrDefault(type.IsInstanceOfType);
		}

		// Copies a GameObject and its components (fields copied, the Transform placed at the pose).
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			// Only a GameObject is accepted: a Component throws InvalidCastException here, while
			// Unity copies its GameObject and returns the copied component; Unity also copies
			// child objects, which this stub does not.
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)") { tag = source.tag, activeSelf = source.activeSelf };
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.transform.localScale = source.transform.localScale;
			foreach (Component part in source.components.Where(c => !(c is Transform))) {
				Component clone = (Component)part.MemberwiseClone();
				clone.gameObject = copy;
				if (clone is MonoBehaviour script) script.awoken = script.started = false;
				copy.components.Add(clone);
			}
			if (copy.activeInHierarchy) copy.Notify(true);
			return copy;
		}
	}

	public class GameObject : Object {
		/// <summary>
		/// Any string is accepted as a tag and found by FindGameObjectsWithTag; Unity throws a
		/// UnityException when a tag that is not defined is set or searched.
		/// </summary>
		public string tag = "Untagged";
		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get; internal set; } = true;
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name) {
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			Host.objects.Add(this);
		}

		public bool activeInHierarchy {
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

		public T GetComponent<T>() where T : Component {
			return components.OfType<T>().FirstOrDefault();
		}

		// Awake and OnEnable run at once when the object is active, as in Unity.
		public T AddComponent<T>() where T : Component, new() {
			T part = new T { gameObject = this };
			components.Add(part);
			if (activeInHierarchy && part is MonoBehaviour script) script.Wake();
			return part;
		}

		// The object and those below it that change state get OnEnable or OnDisable.
		public void SetActive(bool value) {
			List<GameObject> tree = Host.objects.Where(o => o.IsWithin(this)).ToList();
			List<bool> before = tree.Select(o => o.activeInHierarchy).ToList();
			activeSelf = value;
			for (int i = 0; i < tree.Count; i++)
				if (tree[i].activeInHierarchy != before[i]) tree[i].Notify(!before[i]);
		}

		/// <summary>
		/// The name is matched whole; Unity reads a '/' in it as a path through the hierarchy.
		/// </summary>
		public static GameObject Find(string name) {
			return Host.Active().FirstOrDefault(o => o.name == name);
		}
		public static GameObject[] FindGameObjectsWithTag(string tag) {
			return Host.Active().Where(o => o.tag == tag).ToArray();
		}

		internal bool IsWithin(GameObject root) {
			for (Transform t = transform; t != null; t = t.parent) if (t.gameObject == root) return true;
			return false;
		}

		internal void Notify(bool active) {
			foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToList()) {
				if (active) script.Wake();
				else if (script.enabled) script.Send("OnDisable");
			}
			if (!active) Host.coroutines.RemoveAll(c => c.owner.gameObject == this);
		}
	}

	/// <summary>
	/// A component's name is its own field, null unless set, while Unity's Component.name is its
	/// GameObject's name.
	/// </summary>
	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component {
		bool isEnabled = true;
		public bool enabled {
			get { return isEnabled; }
			set {
				if (isEnabled == value) return;
				isEnabled = value;
				if (this is MonoBehaviour script && gameObject.activeInHierarchy) script.Send(value ? "OnEnable" : "OnDisable");
			}
		}
	}

	// Script messages (Awake, OnEnable, Start, Update, OnDisable, OnDestroy) are found by name,
	// whatever their access.
	public class MonoBehaviour : Behaviour {
		internal bool awoken, started;

		public static void print(object message) { Debug.Log(message); }

		/// <summary>
		/// This runs even on an inactive GameObject; Unity logs an error there and does not start
		/// the coroutine.
		/// </summary>
		public void StartCoroutine(IEnumerator routine) { Host.Run(this, null, routine); }
		public void StartCoroutine(string methodName) { Host.Run(this, methodName, (IEnumerator)Method(methodName).Invoke(this, null)); }
		public void StopCoroutine(string methodName) { Host.coroutines.RemoveAll(c => c.owner == this && c.name == methodName); }

		MethodInfo Method(string name) {
			return GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		}
		internal void Send(string message) {
			MethodInfo method = Method(message);
			// A message method returning IEnumerator, such as a coroutine Start, makes
			// CreateDelegate throw ArgumentException here; Unity runs it as a coroutine.
			if (method != null) method.CreateDelegate<Action>(this)();
		}
		internal void Wake() {
			if (!awoken) { awoken = true; Send("Awake"); }
			if (enabled) Send("OnEnable");
		}
	}

	public enum Space { World, Self }

	public class Transform : Component {
		Transform parentTransform;
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);

		// Setting the parent keeps the world pose, as in Unity.
		public Transform parent {
			get { return parentTransform; }
			set { Vector3 p = position; Quaternion r = rotation; parentTransform = value; position = p; rotation = r; }
		}
		public Vector3 position {
			// Parent scale is left out; in Unity, world position also scales localPosition by each
			// parent's scale.
			get { return parent == null ? localPosition : parent.position + parent.rotation * localPosition; }
			set { localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position); }
		}
		public Quaternion rotation {
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value; }
		}
		public Vector3 eulerAngles {
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
		}
		public Vector3 forward { get { return rotation * Vector3.forward; } }

		public void Translate(Vector3 translation, Space relativeTo) {
			position = position + (relativeTo == Space.World ? translation : rotation * translation);
		}
		public void LookAt(Vector3 worldPosition) { rotation = Quaternion.LookRotation(worldPosition - position); }
	}

	public class WaitForSeconds {
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	// The host's part: Unity has no public call for it.
	public static class Host {
		internal class Routine {
			public MonoBehaviour owner;
			public string name;
			public IEnumerator body;
			public float resumeTime;
			public int resumeFrame;
		}
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Routine> coroutines = new List<Routine>();
		internal static readonly List<Tuple<Object, float>> destroys = new List<Tuple<Object, float>>();
		static int frame;

		internal static IEnumerable<GameObject> Active() { return objects.Where(o => o.activeInHierarchy).ToList(); }

		// Runs one frame: time, physics, Start for new scripts, Update, coroutines, due destroys.
		public static void Frame(float seconds) {
			frame++;
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			List<Component> parts = Active().SelectMany(o => o.components).ToList();
			foreach (Rigidbody body in parts.OfType<Rigidbody>()) body.Step();
			List<MonoBehaviour> scripts = parts.OfType<MonoBehaviour>().ToList();
			Func<MonoBehaviour, bool> runs = s => !s.destroyed && s.enabled && s.gameObject.activeInHierarchy;
			foreach (MonoBehaviour script in scripts.Where(s => !s.started))
				if (runs(script)) { script.started = true; script.Send("Start"); }
			foreach (MonoBehaviour script in scripts)
				if (runs(script) && script.started) script.Send("Update");
			foreach (Routine routine in coroutines.ToList())
				if (coroutines.Contains(routine) && Time.time >= routine.resumeTime && frame >= routine.resumeFrame) Step(routine);
			foreach (Tuple<Object, float> due in destroys.Where(d => d.Item2 <= Time.time).ToList()) {
				destroys.Remove(due);
				DestroyNow(due.Item1);
			}
			Input.previous = Input.pressed;
		}

		// Clears the scene: every object is destroyed (OnDisable, OnDestroy) and time starts again.
		public static void Clear() {
			foreach (GameObject o in objects.ToList()) DestroyNow(o);
			coroutines.Clear();
			destroys.Clear();
			Time.time = Time.deltaTime = 0;
			Time.timeScale = 1;
			Input.pressed = Input.previous = false;
			RenderSettings.skybox = null;
		}

		// The pointer's position and left button for the next frame.
		public static void SetPointer(float x, float y, bool leftButton) {
			Input.mousePosition = new Vector3(x, y, 0);
			Input.pressed = leftButton;
		}

		// Runs the coroutine up to its next yield.
		internal static void Run(MonoBehaviour owner, string name, IEnumerator body) {
			Routine routine = new Routine { owner = owner, name = name, body = body };
			coroutines.Add(routine);
			Step(routine);
		}
		static void Step(Routine routine) {
			if (!routine.body.MoveNext()) { coroutines.Remove(routine); return; }
			WaitForSeconds wait = routine.body.Current as WaitForSeconds;
			routine.resumeTime = Time.time + (wait == null ? 0 : wait.seconds);
			routine.resumeFrame = frame + 1;
		}

		static void DestroyNow(Object obj) {
			if (obj == null) return;
			GameObject gameObject = obj as GameObject;
			if (gameObject != null) {
				foreach (GameObject child in objects.Where(o => o.transform.parent == gameObject.transform).ToList()) DestroyNow(child);
				foreach (Component part in gameObject.components.ToList()) DestroyNow(part);
				objects.Remove(gameObject);
			} else {
				MonoBehaviour script = obj as MonoBehaviour;
				if (script != null && script.awoken) {
					if (script.enabled && script.gameObject.activeInHierarchy) script.Send("OnDisable");
					script.Send("OnDestroy");
				}
				coroutines.RemoveAll(c => c.owner == obj);
				((Component)obj).gameObject.components.Remove((Component)obj);
			}
			obj.destroyed = true;
		}
	}
}
