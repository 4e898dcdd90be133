/*
 * Clears GameManager's static instance field, sends console output to a fresh buffer that Output
 * reads, and makes script exceptions fail the test before the scene from the player's table is
 * built. Tests then play it with player commands through Do and check objects by name, where Get
 * fails the test if no active object has that name. Test parallelization is off because the
 * engine's state and the console are shared statics.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Starts the game afresh at a scene of the player's table and plays it with the player's commands.</summary>
static class Game {
	static StringWriter output = new StringWriter ();

	public static string Output { get { return output.ToString (); } }

	public static void Start (int scene = 0) {
		typeof (GameManager).GetField ("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue (null, null);
		output = new StringWriter ();
		Console.SetOut (output);
		// Rethrows with the script's own stack trace, so the exception ends the test instead of
		// being only printed.
		Engine.ScriptFailed = e => ExceptionDispatchInfo.Capture (e).Throw ();
		Engine.Begin (Scenes.Table, scene);
	}

	public static void Do (params string[] commands) {
		foreach (var command in commands)
			Player.Do (command);
	}

	public static GameObject Get (string name) {
		var go = GameObject.Find (name);
		Assert.True (go != null, "no active object " + name);
		return go;
	}

	public static SpriteRenderer Sprite (string name) {
		return Get (name).GetComponent<SpriteRenderer> ();
	}

	public static bool Playing (string name) {
		var go = Get (name);
		// An AudioSource is checked before any ParticleSystem.
		return go.GetComponent<AudioSource> () is AudioSource audio ? audio.isPlaying : go.GetComponent<ParticleSystem> ().isPlaying;
	}

	public static Vector3 At (string name) {
		return Get (name).transform.position;
	}

	public static void Near (float expected, float actual) {
		Assert.InRange (actual, expected - 0.01f, expected + 0.01f);
	}

	/// <summary>Drags the object to (3, y), then sweeps it to x = -3 and back, `passes` times in all.</summary>
	public static void Sweep (string name, int passes, float y) {
		// For passes 2 and y 1 the command is "drag NAME 3 1 -3 1 3 1".
		var command = "drag " + name + " 3 " + y;
		for (int i = 0; i < passes; i++)
			command += (i % 2 == 0 ? " -3 " : " 3 ") + y;
		Do (command);
	}
}
