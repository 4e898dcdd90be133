// The player: does what Unity and the phone do for the game's scripts. It starts the build list at index 0,
// then reads one command a line (from the file named on the command line, or standard input):
//   wait S | tap NAME | drag NAME X Y [X Y ...] | key NAME | show NAME      (# starts a comment)
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Player {

	public static void Main (string[] args) {
		Start ();
		using (TextReader input = args.Length > 0 ? File.OpenText (args [0]) : Console.In) {
			string line;
			while (!Engine.QuitRequested && (line = input.ReadLine ()) != null)
				Do (line);
		}
	}

	public static void Start () {
		Engine.Begin (Scenes.Table, 0);
	}

	public static void Do (string line) {
		line = line.Split ('#') [0].Trim ();
		if (line.Length == 0)
			return;
		string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		string rest = string.Join (" ", words.Skip (1));
		switch (words [0]) {
		case "wait":
			if (float.TryParse (rest, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
				Engine.RunFor (seconds);
			else
				Console.WriteLine ("wait takes seconds: " + line);
			break;
		case "tap":
			if (Active (rest) is GameObject tapped)
				Tap (tapped);
			break;
		case "drag":
			Drag (words.Skip (1).ToArray ());
			break;
		case "key":
			if (Enum.TryParse (rest, out KeyCode key) && key != KeyCode.None)
				Engine.Key (key);
			else
				Console.WriteLine ("no key " + rest);
			break;
		case "show":
			if (Active (rest) is GameObject shown)
				Console.WriteLine (Show (shown));
			break;
		default:
			Console.WriteLine ("unknown command: " + line);
			break;
		}
	}

	static GameObject Active (string name, bool say = true) {
		var go = GameObject.Find (name);
		if (go == null && say)
			Console.WriteLine ("no active object " + name);
		return go;
	}

	/// <summary>Press and release, then the wired message, if the object can take the press and its button is enabled.</summary>
	static void Tap (GameObject go) {
		Engine.Tap (go);
		if (!Engine.CanClick (go) || !Scenes.Wires.TryGetValue (go.name, out var wire) || !wire.target.activeInHierarchy)
			return;
		Behaviour button = go.GetComponent<tk2dButton> () ?? (Behaviour)go.GetComponent<Button> ();
		if (button == null || button.enabled)
			wire.target.SendMessage (wire.method);
	}

	/// <summary>The name is the longest run of words that an active object has; pairs of numbers follow.</summary>
	static void Drag (string[] words) {
		for (int n = words.Length; n > 0; n--) {
			var numbers = words.Skip (n).Select (w => float.TryParse (w, NumberStyles.Float, CultureInfo.InvariantCulture, out float v) ? v : float.NaN).ToArray ();
			if (numbers.Length % 2 != 0 || numbers.Any (float.IsNaN) || Active (string.Join (" ", words.Take (n)), false) is not GameObject go)
				continue;
			var points = new List<Vector3> ();
			for (int i = 0; i < numbers.Length; i += 2)
				points.Add (new Vector3 (numbers [i], numbers [i + 1], 0));
			Engine.Drag (go, points);
			return;
		}
		Console.WriteLine ("drag takes an active object's name and X Y points: drag " + string.Join (" ", words));
	}

	public static string Show (GameObject go) {
		var t = go.transform;
		var parts = new List<string> {
			go.name + ": " + (go.activeInHierarchy ? "active" : "inactive") + " at " + t.position + " scale " + t.localScale
				+ " rotation " + t.eulerAngles.z.ToString ("F1", CultureInfo.InvariantCulture),
		};
		if (go.GetComponent<SpriteRenderer> () is SpriteRenderer sprite)
			parts.Add ("sprite " + (sprite.enabled ? "on" : "off") + " " + (sprite.sprite == null ? "none" : sprite.sprite.name) + " " + sprite.color);
		if (go.GetComponent<BoxCollider> () is BoxCollider box)
			parts.Add ("collider " + (box.enabled ? "on" : "off") + (box.isTrigger ? " trigger" : ""));
		if (go.GetComponent<AudioSource> () is AudioSource audio)
			parts.Add ("audio " + (audio.isPlaying ? "playing" : "stopped"));
		if (go.GetComponent<ParticleSystem> () is ParticleSystem particles)
			parts.Add ("particles " + (particles.isPlaying ? "playing" : "stopped"));
		if (go.GetComponent<Image> () is Image image)
			parts.Add ("image " + image.color);
		foreach (var (label, behaviour) in new (string, Behaviour)[] { ("animator", go.GetComponent<Animator> ()), ("button", go.GetComponent<Button> ()), ("tk2dButton", go.GetComponent<tk2dButton> ()) })
			if (behaviour != null)
				parts.Add (label + " " + (behaviour.enabled ? "on" : "off"));
		return string.Join (" | ", parts);
	}
}
