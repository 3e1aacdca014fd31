// The stand-in for Unity's player: loads the "logo" scene, runs the frames and passes on the player's
// input, one command a line from standard input (see README.md).
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static partial class Example {
	// The one argument, when given, is the file of the saved prefs: a new file is a first launch.
	public static void Main(string[] args) {
		if (args.Length > 0) PlayerPrefs.path = args[0];
		Start();
		string line;
		while ((line = Console.ReadLine()) != null) Command(line);
	}

	public static void Start() {
		UnityEngine.Random.seed = 1;
		Engine.AddLevel("logo", Logo);
		Engine.AddLevel("gameplay", Gameplay);
		Application.LoadLevel("logo");
		Engine.Flush();
	}

	public static void Command(string line) {
		var words = line.Trim().Split(' ', 2);
		var arg = words.Length > 1 ? words[1].Trim() : "";
		switch (words[0]) {
		case "":
			break;
		case "wait":
			float seconds;
			if (!float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds)) goto default;
			for (int frames = (int)Math.Round(seconds * 60); frames > 0; frames--) Engine.Frame();
			break;
		case "tap":
			if (controller) controller.gameObject.SendMessage("OnMouseDown");
			break;
		case "press":
			if (!GameUIManger.instance || typeof(GameUIManger).GetMethod(arg, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic) == null)
				Console.WriteLine("no button " + arg);
			else
				GameUIManger.instance.gameObject.SendMessage(arg);
			break;
		case "hit":
			Hit(arg);
			break;
		case "look":
			foreach (var label in labels)
				if (label && label.gameObject.activeInHierarchy) Console.WriteLine(label.gameObject.name + ": " + label.text);
			break;
		default:
			if (!words[0].StartsWith("#")) Console.WriteLine("unknown command " + line);
			break;
		}
		Engine.Flush();
	}

	// The physics engine's contact: the player meets the spawned object, of those whose name holds the word,
	// that is nearest to it.
	static void Hit(string word) {
		var touched = !controller || !player.instance ? null : controller.transform.Cast<Transform>()
			.Where(spawned => spawned.gameObject.name.Contains(word))
			.OrderBy(spawned => Math.Abs(spawned.position.y - player.instance.transform.position.y)).FirstOrDefault();
		if (touched == null)
			Console.WriteLine("nothing named " + word + " on screen");
		else
			player.instance.gameObject.SendMessage("OnTriggerEnter", touched.GetComponent<Collider>());
	}
}
