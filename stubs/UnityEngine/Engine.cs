// Stand-in for the Unity 4.6 engine (UnityEngine): time, input, settings, the log and the plain
// components the scripts use. Nothing is drawn or heard; each part keeps the state it is given.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	// Scaled game time: with timeScale 0 it stands still.
	public static class Time {
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float timeScale = 1;
	}

	// The host sets the pointer through Host.SetPointer; only the left button (0) exists.
	public static class Input {
		internal static bool pressed, previous;
		public static Vector3 mousePosition { get; internal set; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && pressed && !previous; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && !pressed && previous; }
	}

	// Kept in memory for the run.
	public static class PlayerPrefs {
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { return ints.TryGetValue(key, out int value) ? value : defaultValue; }
		public static void SetInt(string key, int value) { ints[key] = value; }
	}

	public static class RenderSettings {
		public static Material skybox;
	}

	public static class AudioListener {
		public static bool pause;
	}

	public static class Debug {
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Console.Error.WriteLine(message); }
	}

	public class Material : Object {
		public Color color;
	}

	// Physics is one step a frame: gravity (-9.81 y per second) and the velocity move a
	// non-kinematic body; AddForce is one 0.02 s step of the force on a mass of 1.
	public class Rigidbody : Component {
		public bool useGravity = true;
		public bool isKinematic;
		public Vector3 velocity;
		public void AddForce(Vector3 force) { velocity = velocity + force * 0.02f; }
		internal void Step() {
			if (isKinematic) return;
			if (useGravity) velocity.y -= 9.81f * Time.deltaTime;
			transform.position = transform.position + velocity * Time.deltaTime;
		}
	}

	public class Renderer : Component {
		public bool enabled = true;
	}

	public class Animation : Behaviour {
		public bool isPlaying;
		public void Play() { isPlaying = true; }
	}

	// Triggers are kept, so GetBool reads back whether one was set.
	public class Animator : Behaviour {
		readonly HashSet<string> triggers = new HashSet<string>();
		public void SetTrigger(string name) { triggers.Add(name); }
		public bool GetBool(string name) { return triggers.Contains(name); }
	}

	public class AudioSource : Behaviour {
		public bool isPlaying;
		public void Play() { isPlaying = true; }
	}

	public class Light : Behaviour { }
	public class TextMesh : Component { }
	public class AnimationCurve { }
	public class ExecuteInEditModeAttribute : Attribute { }
}
