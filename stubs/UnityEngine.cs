// Stand-in for the Unity engine (namespace UnityEngine): plain C# types with the members that the
// game's scripts call. No rendering, physics or sound: sprites are names, colliders are boxes,
// sounds are a playing flag. Engine.cs runs the frames; this file holds the types the scripts see.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public class Object {
		string objectName;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static void Destroy (Object obj) {
			Engine.Destroy (obj);
		}

		/// <summary>The components of type T on active objects, in creation order.</summary>
		public static T[] FindObjectsOfType<T> () where T : Object {
			return Engine.objects.Where (go => go.activeInHierarchy).SelectMany (go => go.components.OfType<T> ()).ToArray ();
		}

		public static void DontDestroyOnLoad (Object target) {
			// Only a GameObject argument is kept here; a component passed in is ignored, whereas
			// Unity keeps that component's whole GameObject.
			if (target is GameObject go)
				go.kept = true;
		}

		public override string ToString () {
			return name + " (" + GetType ().FullName + ")";
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component> ();
		internal bool kept;
		bool active = true;

		public GameObject (string name) {
			this.name = name;
			transform = new Transform ();
			transform.gameObject = this;
			components.Add (transform);
			Engine.objects.Add (this);
		}

		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy {
			get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value) {
			active = value;
		}

		public T AddComponent<T> () where T : Component, new() {
			foreach (RequireComponent need in typeof (T).GetCustomAttributes (typeof (RequireComponent), true))
				if (GetComponent (need.type) == null)
					AddComponent (need.type);
			return (T)AddComponent (typeof (T));
		}

		Component AddComponent (Type type) {
			var component = (Component)Activator.CreateInstance (type);
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : class {
			return GetComponent (typeof (T)) as T;
		}

		Component GetComponent (Type type) {
			foreach (var component in components)
				if (type.IsInstanceOfType (component))
					return component;
			return null;
		}

		public static GameObject Find (string name) {
			// The name is compared whole, so a name with slashes finds nothing here, whereas
			// Unity's Find treats it as a path through the hierarchy.
			foreach (var go in Engine.objects)
				if (go.name == name && go.activeInHierarchy)
					return go;
			return null;
		}

		public static GameObject[] FindGameObjectsWithTag (string tag) {
			return Engine.objects.FindAll (go => go.tag == tag && go.activeInHierarchy).ToArray ();
		}

		public void SendMessage (string methodName) {
			foreach (var behaviour in components.FindAll (c => c is MonoBehaviour))
				Engine.Call ((MonoBehaviour)behaviour, methodName);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T> () where T : class {
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken, started;

		public static void print (object message) {
			Debug.Log (message);
		}

		public Coroutine StartCoroutine (IEnumerator routine) {
			return Engine.StartCoroutine (this, routine);
		}

		public Coroutine StartCoroutine (string methodName) {
			return Engine.StartCoroutine (this, (IEnumerator)Engine.Method (GetType (), methodName, 0).Invoke (this, null));
		}

		public void Invoke (string methodName, float time) {
			Engine.invokes.Add (new Engine.Timer { owner = this, method = methodName, due = Engine.time + time });
		}
	}

	public class Transform : Component {
		Transform parentTransform;
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		public Quaternion rotation = Quaternion.identity;

		/// <summary>A child keeps its world position when it is given a parent, as in Unity.</summary>
		public Transform parent {
			get { return parentTransform; }
			set { var world = position; parentTransform = value; position = world; }
		}
		public Vector3 position {
			// Parent positions are only added together, so a parent's rotation and scale do not
			// move or stretch a child here, as they do in Unity.
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}
		public Vector3 eulerAngles {
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler (value.x, value.y, value.z); }
		}
		public Vector3 right {
			// Only the z angle is used, so the result lies in the x-y plane, whereas Unity turns
			// the right axis by the whole rotation.
			get { double z = rotation.eulerAngles.z * Math.PI / 180; return new Vector3 ((float)Math.Cos (z), (float)Math.Sin (z), 0); }
		}
	}

	public class Sprite : Object {
		public Sprite (string name) {
			this.name = name;
		}
	}

	public class SpriteRenderer : Component {
		public bool enabled = true;
		public Sprite sprite;
		public Color color = Color.white;
	}

	public class Collider : Component {
		public bool enabled = true;
		public bool isTrigger;
	}

	/// <summary>An axis-aligned box of `size` about its object's position; only x and y are compared.</summary>
	public class BoxCollider : Collider {
		public Vector3 size = Vector3.one;

		internal bool Overlaps (BoxCollider other) {
			Vector3 a = transform.position, b = other.transform.position;
			return Math.Abs (a.x - b.x) * 2 < size.x + other.size.x && Math.Abs (a.y - b.y) * 2 < size.y + other.size.y;
		}
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Behaviour {
		public bool isPlaying { get; private set; }

		public void Play () {
			isPlaying = true;
		}

		public void Stop () {
			isPlaying = false;
		}

		/// <summary>
		/// Does nothing here, where Unity plays the clip once.
		/// </summary>
		public void PlayOneShot (AudioClip clip) {
		}
	}

	public class ParticleSystem : Component {
		public bool isPlaying { get; private set; }

		public void Play () {
			isPlaying = true;
		}

		public void Stop () {
			isPlaying = false;
		}
	}

	public class Animator : Behaviour {
	}

	/// <summary>Orthographic, 5 units half-height, on a 960x640 screen.</summary>
	public class Camera : Behaviour {
		public const float ScreenWidth = 960, ScreenHeight = 640;
		public float aspect = ScreenWidth / ScreenHeight;
		const float orthographicSize = 5;

		public static Camera main {
			get {
				// Returns the camera of the first active object in Engine.objects order, whereas
				// Unity's main camera is the enabled one tagged MainCamera.
				foreach (var go in Engine.objects)
					if (go.activeInHierarchy && go.GetComponent<Camera> () is Camera camera)
						return camera;
				return null;
			}
		}

		public Vector3 ScreenToWorldPoint (Vector3 position) {
			Vector3 eye = transform.position;
			return new Vector3 (eye.x + (position.x / ScreenWidth - 0.5f) * 2 * orthographicSize * aspect,
				eye.y + (position.y / ScreenHeight - 0.5f) * 2 * orthographicSize, eye.z + position.z);
		}

		public Vector3 WorldToScreenPoint (Vector3 position) {
			Vector3 eye = transform.position;
			return new Vector3 (((position.x - eye.x) / (2 * orthographicSize * aspect) + 0.5f) * ScreenWidth,
				((position.y - eye.y) / (2 * orthographicSize) + 0.5f) * ScreenHeight, position.z - eye.z);
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x; this.y = y; this.z = z;
		}

		public static Vector3 zero { get { return new Vector3 (0, 0, 0); } }
		public static Vector3 one { get { return new Vector3 (1, 1, 1); } }
		public float magnitude { get { return (float)Math.Sqrt (x * x + y * y + z * z); } }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }

		public override string ToString () {
			return string.Format (System.Globalization.CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
		}
	}

	/// <summary>Holds its Euler angles, each kept in [0, 360) as Unity reports them.</summary>
	public struct Quaternion {
		Vector3 angles;

		public static Quaternion identity { get { return new Quaternion (); } }
		public Vector3 eulerAngles { get { return angles; } }

		public static Quaternion Euler (float x, float y, float z) {
			return new Quaternion { angles = new Vector3 (Wrap (x), Wrap (y), Wrap (z)) };
		}

		static float Wrap (float angle) {
			angle %= 360;
			return angle < 0 ? angle + 360 : angle;
		}
	}

	public struct Color {
		public float r, g, b, a;

		public Color (float r, float g, float b, float a) {
			this.r = r; this.g = g; this.b = b; this.a = a;
		}

		public Color (float r, float g, float b) : this (r, g, b, 1) {
		}

		public static Color white { get { return new Color (1, 1, 1); } }
		public static Color black { get { return new Color (0, 0, 0); } }
		public static Color red { get { return new Color (1, 0, 0); } }
		public static Color green { get { return new Color (0, 1, 0); } }
		public static Color blue { get { return new Color (0, 0, 1); } }
		public static Color yellow { get { return new Color (1, 0.92156863f, 0.015686275f); } }
		public static Color cyan { get { return new Color (0, 1, 1); } }
		public static Color magenta { get { return new Color (1, 0, 1); } }

		public override string ToString () {
			return string.Format (System.Globalization.CultureInfo.InvariantCulture, "RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
		}
	}

	public struct Color32 {
		public byte r, g, b, a;

		public Color32 (byte r, byte g, byte b, byte a) {
			this.r = r; this.g = g; this.b = b; this.a = a;
		}

		public static implicit operator Color (Color32 c) {
			return new Color (c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
		}
	}

	public static class Mathf {
		public const float Rad2Deg = (float)(180 / Math.PI);

		public static float Atan2 (float y, float x) {
			return (float)Math.Atan2 (y, x);
		}
	}

	public static class Random {
		static System.Random random = new System.Random ();

		/// <summary>Whole numbers: min inclusive, max exclusive.</summary>
		public static int Range (int min, int max) {
			return max <= min ? min : random.Next (min, max);
		}

		public static void InitState (int seed) {
			random = new System.Random (seed);
		}
	}

	public static class Time {
		public static float deltaTime { get { return Engine.Step; } }
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine (message);
		}
	}

	public static class Application {
		/// <summary>
		/// Only writes a line to the console here, where Unity opens the address.
		/// </summary>
		public static void OpenURL (string url) {
			Console.WriteLine ("open URL " + url);
		}

		public static void Quit () {
			// Nothing exits here; a line is written and Engine.QuitRequested is set, whereas Unity
			// closes the player.
			Console.WriteLine ("quit");
			Engine.QuitRequested = true;
		}
	}

	public static class Cursor {
		public static bool visible = true;
	}

	public enum KeyCode {
		None, Escape
	}

	public static class Input {
		public static Vector3 mousePosition { get { return Engine.pointerScreen; } }

		public static bool GetMouseButtonDown (int button) {
			return button == 0 && Engine.pointerDown;
		}

		public static bool GetMouseButton (int button) {
			return button == 0 && Engine.pointerHeld;
		}

		public static bool GetKey (KeyCode key) {
			return key != KeyCode.None && Engine.keyHeld == key;
		}
	}

	public class WaitForSeconds {
		internal readonly float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	public class Coroutine {
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal double due;
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute {
		public readonly Type type;

		public RequireComponent (Type type) {
			this.type = type;
		}
	}
}

namespace UnityEngine.UI {
	public class Image : Behaviour {
		public Color color = Color.white;
	}

	public class Button : Behaviour {
	}
}

namespace UnityEngine.SceneManagement {
	public static class SceneManager {
		public static void LoadScene (string sceneName) {
			Engine.pendingLoad = Engine.scenes.FindIndex (s => s.name == sceneName);
		}

		public static void LoadScene (int sceneBuildIndex) {
			Engine.pendingLoad = sceneBuildIndex;
		}
	}
}
