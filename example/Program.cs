// The start: it does Unity's part for this project. It builds the level-picker scene in code,
// drags the pointer between cards, then builds the mission scene for the chosen level, runs its
// frames and prints what the player would see. The tests build their scenes here too.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program {
	public const float FrameTime = 0.125f;

	// Usage: [saved level]. The saved "Level" unlocks cards 0 to that level.
	public static void Main (string[] args) {
		PlayerPrefs.SetInt("Level", args.Length > 0 ? int.Parse(args[0]) : 0);
		Swipe1 picker = BuildPicker();
		Run(FrameTime);
		Button start = picker.start.GetComponent<Button>();
		foreach (float drag in new[] { -300f, -300f, 300f }) {
			Drag(drag, 0);
			ShowCard(picker);
		}
		while (!start.interactable) {
			Drag(300, 0);
			ShowCard(picker);
		}
		Console.WriteLine("Start pressed: level " + GlovalScripts.Gv_LevelNum);

		Host.Clear();
		OtherScripts mission = BuildMission();
		string shown = null;
		for (float time = 0; time < 12; time += FrameTime) {
			Run(FrameTime);
			if (mission.otherLabel.text == shown) continue;
			shown = mission.otherLabel.text;
			Console.WriteLine("Objective: " + shown + " | enemies left: " + mission.enemyleft.value);
		}
	}

	static void ShowCard (Swipe1 picker) {
		Text title = picker.leveltext[Swipe1.levelno].GetComponent<Text>();
		Console.WriteLine("Card " + Swipe1.levelno + ": " + (title.enabled ? title.text : "(locked)")
			+ ", panel at " + picker.buttonPanel.transform.localPosition);
	}

	public static void Run (float seconds) {
		for (float time = 0; time < seconds; time += FrameTime) Host.Frame(FrameTime);
	}

	// A left-button drag by (dx, dy) screen pixels over three frames, then time for the slide.
	public static void Drag (float dx, float dy) {
		Host.SetPointer(400, 300, true);
		Host.Frame(FrameTime);
		Host.SetPointer(400 + dx, 300 + dy, true);
		Host.Frame(FrameTime);
		Host.SetPointer(400 + dx, 300 + dy, false);
		Run(1.5f);
	}

	// Ten cards on a panel, each with its title Text and type; the start button, the lock sign,
	// the picker with its AudioSource, and EasyTouch to read the pointer.
	public static Swipe1 BuildPicker () {
		new GameObject("EasyTouch").AddComponent<EasyTouch>();
		GameObject panel = new GameObject("Panel");
		GameObject[] cards = new GameObject[10];
		for (int i = 0; i < cards.Length; i++) {
			cards[i] = new GameObject("Card " + i);
			cards[i].transform.parent = panel.transform;
			cards[i].transform.localPosition = new Vector3(1000 * i, 0, 0);
			cards[i].AddComponent<Text>().text = "Mission " + (i + 1);
			cards[i].AddComponent<type>();
		}
		GameObject screen = new GameObject("Picker");
		screen.AddComponent<AudioSource>();
		Swipe1 picker = screen.AddComponent<Swipe1>();
		picker.buttonPanel = panel;
		picker.leveltext = cards;
		picker.start = new GameObject("Start");
		picker.start.AddComponent<Button>();
		picker.locked = new GameObject("Locked");
		picker.locked.SetActive(false);
		return picker;
	}

	// The mission for GlovalScripts.Gv_LevelNum: every GameObject that OtherScripts wires starts
	// hidden but the three jets; then the label, slider, lightning, skyboxes and marker material,
	// and the "Jet Plane" that SwipeControl tilts.
	public static OtherScripts BuildMission () {
		GameObject jet = new GameObject("Jet Plane");
		jet.AddComponent<Animator>();
		jet.AddComponent<SwipeControl>();
		OtherScripts mission = new GameObject("Mission").AddComponent<OtherScripts>();
		foreach (FieldInfo field in typeof(OtherScripts).GetFields()) {
			if (field.FieldType != typeof(GameObject)) continue;
			GameObject part = new GameObject(field.Name);
			part.SetActive(field.Name.StartsWith("jhass"));
			field.SetValue(mission, part);
		}
		mission.otherLabel = new GameObject("Objective").AddComponent<UILabel>();
		mission.enemyleft = new GameObject("Enemies left").AddComponent<Slider>();
		mission.lightning1 = new GameObject("Lightning 1").AddComponent<Animation>();
		mission.lightning2 = new GameObject("Lightning 2").AddComponent<Animation>();
		mission.skyboxes = new[] { new Material(), new Material(), new Material(), new Material() };
		mission.ChangRuckMaterial = new Material();
		return mission;
	}
}
