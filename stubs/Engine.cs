// Stand-in for the Unity engine's player loop: what the engine does between the scripts, driven by the
// player program and the tests. Game time moves only when frames are run, 0.02 s a frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public static class Engine {
		public const float Step = 0.02f;

		internal class Timer {
			internal MonoBehaviour owner;
			internal string method;
			internal double due;
		}

		public static double time { get; private set; }
		public static int sceneIndex { get; private set; }
		public static bool QuitRequested;
		/// <summary>Told of each exception a script throws, after it is printed.</summary>
		public static Action<Exception> ScriptFailed;

		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine> ();
		internal static readonly List<Timer> invokes = new List<Timer> ();
		internal static List<(string name, Action build)> scenes = new List<(string, Action)> ();
		internal static int pendingLoad = -1;
		static HashSet<(BoxCollider, BoxCollider)> overlaps = new HashSet<(BoxCollider, BoxCollider)> ();
		static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo> ();

		internal static Vector3 pointerScreen;
		internal static bool pointerDown, pointerHeld;
		static bool pointerUp;
		internal static KeyCode keyHeld;
		static GameObject pressed;

		public static string sceneName { get { return scenes [sceneIndex].name; } }

		/// <summary>Forgets every object and timer, takes the build list, and builds its scene at `index`.</summary>
		public static void Begin (IEnumerable<(string name, Action build)> buildList, int index) {
			objects.Clear ();
			coroutines.Clear ();
			invokes.Clear ();
			overlaps.Clear ();
			scenes = buildList.ToList ();
			time = 0;
			pendingLoad = -1;
			QuitRequested = false;
			pointerDown = pointerHeld = pointerUp = false;
			keyHeld = KeyCode.None;
			pressed = null;
			Load (index);
		}

		public static void RunFor (float seconds) {
			for (int n = (int)Math.Round (seconds / Step); n > 0 && !QuitRequested; n--)
				Frame ();
		}

		/// <summary>One frame: Awake and Start where due, pointer messages, Update, coroutines, Invoke
		/// timers, triggers, then a scene load asked for during the frame.</summary>
		static void Frame () {
			time = Math.Round (time / Step + 1) * Step;
			foreach (var behaviour in Behaviours ())
				Wake (behaviour);
			foreach (var behaviour in Behaviours ())
				if (behaviour.enabled && !behaviour.started && behaviour.awoken && Alive (behaviour)) {
					behaviour.started = true;
					Call (behaviour, "Start");
				}
			foreach (var message in PointerMessages ())
				if (pressed != null && CanClick (pressed))
					foreach (var behaviour in Behaviours (pressed))
						Call (behaviour, message);
			foreach (var behaviour in Behaviours ())
				if (behaviour.enabled && behaviour.started && Alive (behaviour))
					Call (behaviour, "Update");
			foreach (var coroutine in coroutines.ToList ())
				if (coroutine.due <= time + 1e-6 && coroutines.Contains (coroutine))
					Resume (coroutine);
			foreach (var timer in invokes.ToList ())
				if (timer.due <= time + 1e-6) {
					invokes.Remove (timer);
					if (Alive (timer.owner))
						Call (timer.owner, timer.method);
				}
			CheckTriggers ();
			pointerDown = false;
			if (pointerUp) {
				pressed = null;
				pointerHeld = pointerUp = false;
			}
			if (pendingLoad >= 0)
				Load (pendingLoad);
		}

		static void Wake (MonoBehaviour behaviour) {
			if (!behaviour.awoken && Alive (behaviour)) {
				behaviour.awoken = true;
				Call (behaviour, "Awake");
			}
		}

		/// <summary>Destroys every object not kept, builds the whole scene (as Unity does, also an object
		/// whose name a kept object already has), and runs Awake.</summary>
		static void Load (int index) {
			pendingLoad = -1;
			foreach (var go in objects.ToList ())
				if (!Kept (go))
					Destroy (go);
			sceneIndex = index;
			scenes [index].build ();
			Console.WriteLine ("scene " + index + " " + scenes [index].name + " loaded");
			foreach (var behaviour in Behaviours ())
				Wake (behaviour);
		}

		static bool Kept (GameObject go) {
			for (var t = go.transform; t != null; t = t.parent)
				if (t.gameObject.kept)
					return true;
			return false;
		}

		internal static void Destroy (Object obj) {
			if (obj is GameObject go) {
				foreach (var child in objects.Where (o => o.transform.parent == go.transform).ToList ())
					Destroy (child);
				objects.Remove (go);
				go.destroyed = true;
				foreach (var component in go.components)
					component.destroyed = true;
			} else if (obj is Component component && !(obj is Transform)) {
				component.gameObject.components.Remove (component);
				component.destroyed = true;
			}
		}

		static bool Alive (MonoBehaviour behaviour) {
			return !behaviour.destroyed && behaviour.gameObject.activeInHierarchy;
		}

		static List<MonoBehaviour> Behaviours () {
			return Object.FindObjectsOfType<MonoBehaviour> ().ToList ();
		}

		static List<MonoBehaviour> Behaviours (GameObject go) {
			return go.components.OfType<MonoBehaviour> ().ToList ();
		}

		internal static MethodInfo Method (Type type, string name, int arguments) {
			if (!methods.TryGetValue ((type, name, arguments), out var method)) {
				for (var t = type; method == null && t != typeof (MonoBehaviour); t = t.BaseType)
					method = t.GetMethods (BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly)
						.FirstOrDefault (m => m.Name == name && m.GetParameters ().Length == arguments);
				methods [(type, name, arguments)] = method;
			}
			return method;
		}

		/// <summary>Calls the named method, public or private, if the behaviour has one; a method that
		/// returns IEnumerator runs as a coroutine.</summary>
		internal static void Call (MonoBehaviour behaviour, string name, params object[] arguments) {
			if (behaviour.destroyed)
				return;
			var method = Method (behaviour.GetType (), name, arguments.Length);
			if (method == null)
				return;
			object result;
			try {
				result = method.Invoke (behaviour, arguments);
			} catch (TargetInvocationException e) {
				Failed (e.InnerException, behaviour, name);
				return;
			}
			if (result is IEnumerator routine)
				StartCoroutine (behaviour, routine);
		}

		internal static Coroutine StartCoroutine (MonoBehaviour owner, IEnumerator routine) {
			var coroutine = new Coroutine { owner = owner, routine = routine };
			coroutines.Add (coroutine);
			Resume (coroutine);
			return coroutine;
		}

		/// <summary>As in Unity, a script's exception is printed with the script and method it came from
		/// (the innermost of the script's assembly) and ends only that call or coroutine; the frame goes on.</summary>
		static void Failed (Exception e, MonoBehaviour behaviour, string method) {
			var at = new System.Diagnostics.StackTrace (e).GetFrames ().Select (f => f.GetMethod ())
				.FirstOrDefault (m => m?.DeclaringType?.Assembly == behaviour.GetType ().Assembly);
			string where = behaviour.GetType ().Name + "." + method;
			if (at != null)
				where = at.DeclaringType.Name.StartsWith ("<") ? at.DeclaringType.DeclaringType.Name + "." + at.DeclaringType.Name.Split ('<', '>') [1]
					: at.DeclaringType.Name + "." + at.Name;
			Console.WriteLine (e.GetType ().Name + " in " + where + ": " + e.Message);
			ScriptFailed?.Invoke (e);
		}

		static void Resume (Coroutine coroutine) {
			bool more = false;
			try {
				more = !coroutine.owner.destroyed && !coroutine.owner.gameObject.destroyed && coroutine.routine.MoveNext ();
			} catch (Exception e) {
				Failed (e, coroutine.owner, coroutine.routine.GetType ().Name.Split ('<', '>') [1]);
			}
			if (!more) {
				coroutines.Remove (coroutine);
				return;
			}
			var wait = coroutine.routine.Current as WaitForSeconds;
			coroutine.due = time + (wait == null ? Step / 2 : wait.seconds);
		}

		/// <summary>Sends OnTriggerEnter once per start of an overlap of two enabled colliders on active
		/// objects, one of them a trigger, to each side's object and its parents.</summary>
		static void CheckTriggers () {
			var colliders = Object.FindObjectsOfType<BoxCollider> ().Where (c => c.enabled).ToList ();
			var now = new HashSet<(BoxCollider, BoxCollider)> ();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
					if ((colliders [i].isTrigger || colliders [j].isTrigger) && colliders [i].Overlaps (colliders [j]))
						now.Add ((colliders [i], colliders [j]));
			foreach (var pair in now)
				if (!overlaps.Contains (pair)) {
					Enter (pair.Item1.gameObject, pair.Item2);
					Enter (pair.Item2.gameObject, pair.Item1);
				}
			overlaps = now;
		}

		static void Enter (GameObject go, Collider other) {
			for (var t = go.transform; t != null; t = t.parent)
				foreach (var behaviour in Behaviours (t.gameObject))
					Call (behaviour, "OnTriggerEnter", other);
		}

		/// <summary>This frame's messages to the pressed object: a tap sends OnMouseDown then OnMouseUp.</summary>
		static IEnumerable<string> PointerMessages () {
			if (pointerDown)
				yield return "OnMouseDown";
			else if (!pointerUp)
				yield return "OnMouseDrag";
			if (pointerUp)
				yield return "OnMouseUp";
		}

		public static bool CanClick (GameObject go) {
			return go.activeInHierarchy && go.components.OfType<Collider> ().Any (c => c.enabled);
		}

		static void PointAt (Vector3 world) {
			pointerScreen = Camera.main.WorldToScreenPoint (world);
			pointerScreen.z = 0;
		}

		/// <summary>Presses and releases on the object within one frame.</summary>
		public static void Tap (GameObject go) {
			PointAt (go.transform.position);
			pressed = go;
			pointerDown = pointerHeld = pointerUp = true;
			Frame ();
		}

		/// <summary>Presses on the object, moves the pointer through the world points at most 0.05
		/// units a frame, and releases.</summary>
		public static void Drag (GameObject go, IEnumerable<Vector3> points) {
			var at = go.transform.position;
			PointAt (at);
			pressed = go;
			pointerDown = pointerHeld = true;
			Frame ();
			foreach (var point in points) {
				var target = new Vector3 (point.x, point.y, at.z);
				do {
					var step = target - at;
					at = step.magnitude <= 0.05f ? target : at + step * (0.05f / step.magnitude);
					PointAt (at);
					Frame ();
				} while ((target - at).magnitude > 0 && !QuitRequested);
			}
			pointerHeld = false;
			pointerUp = true;
			Frame ();
		}

		/// <summary>Holds the key for one frame.</summary>
		public static void Key (KeyCode key) {
			keyHeld = key;
			Frame ();
			keyHeld = KeyCode.None;
		}
	}
}
