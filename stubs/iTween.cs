// Stand-in for iTween, the tween library: a small working replacement written from the game's calls.
// A tween is a component on the tweened object, moved on by the engine's frames; every ease runs
// linearly. Keys (any case): x, y, z, position, time, speed, easetype, looptype, islocal, oncomplete,
// oncompletetarget; others are ignored.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {

	public enum EaseType { linear, easeOutBounce, easeInOutBounce, easeInOutElastic, easeInOutCirc }

	public enum LoopType { none, loop, pingPong }

	string kind;
	bool local;
	Vector3 from, to;
	float duration, elapsed;
	LoopType loopType;
	string oncomplete;
	GameObject oncompleteTarget;

	public static Hashtable Hash (params object[] args) {
		var hash = new Hashtable (StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash [(string)args [i]] = args [i + 1];
		return hash;
	}

	public static void MoveTo (GameObject target, Hashtable args) {
		bool local = args ["islocal"] is bool b && b;
		var start = local ? target.transform.localPosition : target.transform.position;
		// A Transform under "position" is ignored here, where iTween accepts one as well as a
		// Vector3.
		Launch (target, "move", args, start, args ["position"] is Vector3 end ? end : Axes (start, args)).local = local;
	}

	public static void ScaleTo (GameObject target, Hashtable args) {
		var start = target.transform.localScale;
		Launch (target, "scale", args, start, Axes (start, args));
	}

	/// <summary>Values are degrees.</summary>
	public static void RotateTo (GameObject target, Hashtable args) {
		var start = target.transform.eulerAngles;
		Launch (target, "rotate", args, start, Axes (start, args));
	}

	/// <summary>Values are degrees, added to the present angles.</summary>
	public static void RotateBy (GameObject target, Hashtable args) {
		// Amounts are taken as degrees here, whereas iTween's RotateBy multiplies them by 360.
		var start = target.transform.eulerAngles;
		Launch (target, "rotate", args, start, start + Axes (Vector3.zero, args));
	}

	public static void Stop (GameObject target) {
		foreach (var tween in target.components.FindAll (c => c is iTween))
			Destroy (tween);
	}

	static Vector3 Axes (Vector3 start, Hashtable args) {
		return new Vector3 (Number (args ["x"], start.x), Number (args ["y"], start.y), Number (args ["z"], start.z));
	}

	static float Number (object value, float otherwise) {
		return value == null ? otherwise : Convert.ToSingle (value);
	}

	static iTween Launch (GameObject target, string kind, Hashtable args, Vector3 from, Vector3 to) {
		foreach (var running in target.components.FindAll (c => c is iTween tween && tween.kind == kind))
			Destroy (running);
		var t = target.AddComponent<iTween> ();
		t.kind = kind;
		t.from = from;
		t.to = to;
		float speed = Number (args ["speed"], 0);
		t.duration = args ["time"] != null ? Number (args ["time"], 1) : speed > 0 ? (to - from).magnitude / speed : 1;
		object loop = args ["looptype"];
		t.loopType = loop is LoopType type ? type : loop == null ? LoopType.none : (LoopType)Enum.Parse (typeof (LoopType), loop.ToString (), true);
		t.oncomplete = args ["oncomplete"] as string;
		t.oncompleteTarget = args ["oncompletetarget"] as GameObject ?? target;
		return t;
	}

	void Update () {
		elapsed += Time.deltaTime;
		float t = duration <= 0 ? 1 : elapsed / duration;
		if (loopType == LoopType.loop)
			t %= 1;
		else if (loopType == LoopType.pingPong)
			t = t % 2 > 1 ? 2 - t % 2 : t % 2;
		else if (t >= 1)
			t = 1;
		Apply (t >= 1 ? to : from + (to - from) * t);
		if (t >= 1 && loopType == LoopType.none) {
			Destroy (this);
			if (oncomplete != null && !oncompleteTarget.destroyed)
				oncompleteTarget.SendMessage (oncomplete);
		}
	}

	void Apply (Vector3 value) {
		if (kind == "scale")
			transform.localScale = value;
		else if (kind == "rotate")
			transform.eulerAngles = value;
		else if (local)
			transform.localPosition = value;
		else
			transform.position = value;
	}
}
