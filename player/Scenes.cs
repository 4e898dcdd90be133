// The scene table: for each scene of the build list, the objects that its scripts look up, with their
// components, tags, inspector fields, positions and collider sizes, and the taps wired to a script's
// method (what a tk2dButton or UI Button does in the real scenes). Art is a placeholder: a sprite is a name.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Engine.Load destroys every object that neither it nor any parent marks as kept, then runs one of
/// these builders, so a builder starts from an empty scene apart from kept objects and must make
/// everything its scripts look up.
/// </summary>
public static class Scenes {

	/// <summary>Tapped object's name -> the object whose scripts get the message, and the message.</summary>
	public static readonly Dictionary<string, (GameObject target, string method)> Wires = new Dictionary<string, (GameObject, string)> ();

	/// <summary>
	/// An entry's position is its build index: Player.Start begins at 0 (MainScene), and
	/// LoadingScene is at 9.
	/// </summary>
	public static readonly (string name, Action build)[] Table = {
		("MainScene", MainScene), ("Counter", Counter), ("Pressing", Pressing), ("Cutting", Cutting),
		("Stitching", Stitching), ("Delivery", Delivery), ("Shoes", Shoes), ("Cash", Cash), ("Last", Last),
		("LoadingScene", Loading),
	};

	/// <summary>
	/// Shoes uses all ten colours, wedge i taking Rainbow[i], while MainScene takes only
	/// Rainbow[0..7], whose end is exclusive, so indexes 0 to 6.
	/// </summary>
	static readonly Color[] Rainbow = {
		Color.red, new Color (1, 0.5f, 0), Color.yellow, Color.green, Color.cyan, Color.blue,
		new Color (0.5f, 0, 1), Color.magenta, new Color (1, 0.75f, 0.8f), Color.black,
	};

	// ---- helpers -------------------------------------------------------------------------------

	static GameObject Obj (string name, float x = 0, float y = 0, GameObject parent = null) {
		var go = new GameObject (name);
		if (parent != null)
			go.transform.parent = parent.transform;
		// Set after parenting, so x and y are relative to the parent; z is always 0.
		go.transform.localPosition = new Vector3 (x, y, 0);
		return go;
	}

	/// <summary>
	/// With on false only the renderer is disabled; the object stays active, so Player's name
	/// lookup still finds it and Show reports the sprite as off.
	/// </summary>
	static GameObject Sprite (string name, bool on = true, float x = 0, float y = 0, GameObject parent = null) {
		var go = Obj (name, x, y, parent);
		var renderer = go.AddComponent<SpriteRenderer> ();
		renderer.enabled = on;
		renderer.sprite = new Sprite (name);
		return go;
	}

	/// <summary>
	/// An existing collider is reused, so a second call resizes it rather than adding another.
	/// Engine.CanClick needs an enabled collider on an active object, so on false leaves the object
	/// untappable and undraggable until something enables the collider.
	/// </summary>
	static GameObject Box (GameObject go, bool on = true, float width = 1, float height = 1, bool trigger = false) {
		var box = go.GetComponent<BoxCollider> () ?? go.AddComponent<BoxCollider> ();
		box.enabled = on;
		box.size = new Vector3 (width, height, 1);
		box.isTrigger = trigger;
		return go;
	}

	static GameObject Tagged (GameObject go, string tag) {
		go.tag = tag;
		return go;
	}

	/// <summary>
	/// Returns the component rather than the object, so unlike Box and Tagged it cannot be nested
	/// inside another helper. A disabled tk2dButton or Button makes Player.Tap press the object but
	/// skip its wired message.
	/// </summary>
	static T With<T> (GameObject go, bool on = true) where T : Behaviour, new() {
		var behaviour = go.AddComponent<T> ();
		behaviour.enabled = on;
		return behaviour;
	}

	/// <summary>
	/// Each clip is its own root object at the origin, found by name; Show prints whether its
	/// AudioSource is playing.
	/// </summary>
	static void Sounds (params string[] names) {
		foreach (var name in names)
			Obj (name).AddComponent<AudioSource> ();
	}

	static void Particles (params string[] names) {
		foreach (var name in names)
			Obj (name).AddComponent<ParticleSystem> ();
	}

	/// <summary>The three particles that Particle_System finds.</summary>
	static void ParticleSet () {
		Particles ("complete Activity particle", "end particle1", "hit particle");
	}

	static void Wire (string name, GameObject target, string method) {
		// Keyed by name alone, so a later Wire with the same name replaces the earlier one, and
		// objects that share a name share one wire.
		Wires [name] = (target, method);
	}

	/// <summary>Every scene starts with its camera, which also carries NextSceneScript for the taps.</summary>
	static GameObject Camera () {
		// Every builder calls this first, so the previous scene's wires are dropped before new
		// ones are added; a Wire made before Camera would be lost.
		Wires.Clear ();
		var camera = Obj ("Main Camera");
		camera.transform.position = new Vector3 (0, 0, -10);
		camera.AddComponent<Camera> ();
		// Wires that target the camera deliver their messages to this NextSceneScript.
		camera.AddComponent<NextSceneScript> ();
		return camera;
	}

	/// <summary>
	/// The layers are children, so Engine.Destroy removes them with the carrier and Engine.Kept
	/// counts them as kept whenever the carrier is.
	/// </summary>
	static GameObject Carrier (string name, params string[] layers) {
		var carrier = Sprite (name, false);
		carrier.AddComponent<BgSoundScript> ();
		foreach (var layer in layers)
			Sprite (layer, false, 0, 0, carrier);
		return carrier;
	}

	static GameObject Bubble1 () {
		return Carrier ("load_buble1", "load_dres", "load_textr");
	}

	static GameObject Bubbles () {
		var bubbles = Sprite ("load_Bubbles", false);
		foreach (var layer in new[] { "load_heels", "load_tops", "load_flowers", "load_buckles", "load_diamonds", "load_txtures" })
			Sprite (layer, false, 0, 0, bubbles);
		return bubbles;
	}

	// ---- 0 MainScene ---------------------------------------------------------------------------

	static void MainScene () {
		Camera ();
		var main = Obj ("MainScene");
		main.AddComponent<global::MainScene> ();
		main.AddComponent<NextSceneScript> ();
		var play = Box (Sprite ("play", true, 0, 6));
		var rate = Box (Sprite ("rate-us", true, 9, -3));
		var more = Box (Sprite ("More-Fun", true, -9, -3));
		Wire ("play", main, "PlayCounter2Scene");
		Wire ("More-Fun", main, "OnClickMoreFun");
		Wire ("rate-us", main, "OnClickRateUs");
		Sprite ("right-hand", true, 2, 1);
		Sprite ("left-hand", true, -2, 1);
		Sprite ("close-eyes", false, 0, 2);
		Sprite ("eye_close", true, 0, 2);
		Sprite ("callout_text", true, 0, 3);
		Sounds ("Clik_1");
		var music = Obj ("music");
		// Play is called before BgSoundScript is added, so the source already reports playing when
		// that script first runs.
		music.AddComponent<AudioSource> ().Play ();
		music.AddComponent<BgSoundScript> ();

		// The four popup buttons are children of this background, so deactivating it makes them
		// fail CanClick's activeInHierarchy test and taps on them do nothing.
		var background = Obj ("ExitPopBg");
		background.AddComponent<Image> ();
		var popUp = Obj ("ExitPopUp");
		var exit = popUp.AddComponent<ExitPopUp> ();
		exit.ExitPopBg = background;
		exit.playOfMainPage = play;
		exit.rateOfMainPage = rate;
		exit.moreFunOfMainPage = more;
		exit.buttonAudioSource = popUp.AddComponent<AudioSource> ();
		exit.buttonClickSound = new AudioClip { name = "click" };
		exit.arrayOfColors = Rainbow [0..7];
		exit.RateUs_Android = "https://example.org/test/rate-us";
		exit.MoreFun_Android = "https://example.org/test/more-fun";
		string[] buttons = { "yes", "no", "rate", "more" };
		string[] handlers = { "YesButton", "NoButton", "rateButton", "moreFunButton" };
		for (int i = 0; i < buttons.Length; i++) {
			// x is i·1.5 − 2.25, giving −2.25, −0.75, 0.75 and 2.25, four buttons centred on 0.
			Box (Sprite (buttons [i], true, i * 1.5f - 2.25f, -1, background)).AddComponent<Button> ();
			// buttons and handlers pair up by index, so both arrays must keep the same length and
			// order.
			Wire (buttons [i], popUp, handlers [i]);
		}
	}

	// ---- 1 Counter -----------------------------------------------------------------------------

	static void Counter () {
		var camera = Camera ();
		var counter = Obj ("counter");
		var script = counter.AddComponent<counter2Script> ();
		Sounds ("Select the Shoes or Select the Dress", "Select the Shoes", "Select the Dress", "click (1)");
		ParticleSet ();
		Particles ("end particle");
		script.grid1Dress = Sprite ("grid", true, -3.5f, -7);
		script.grid2Shoes = Sprite ("grid (1)", true, 3.5f, -7);
		for (int d = 1; d <= 5; d++)
			Box (Tagged (Sprite ("dress" + d, false, -3.5f, 2.5f), "dress"), false, 2, 2);
		// A child of the second grid at local (0, 0), so its world position is (3.5, −7).
		Box (Sprite ("top", true, 0, 0, script.grid2Shoes), false, 2, 2);
		Wire ("dress5", camera, "PlayCuttingScene");
		Wire ("top", camera, "PlayShoesScene");
		for (int g = 0; g < 4; g++)
			Sprite ("girl" + (g + 1), true, 0, 0, Obj ("girl (" + g + ")", -9, -1)).AddComponent<Animator> ();
		for (int e = 0; e < 4; e++)
			Sprite ("close-ayes" + e, true, 2, 1);
		Sprite ("eye_close", true, 2, 1.2f);
		Sprite ("callout_text", true, 0, 3);
		for (int d = 1; d <= 5; d++) {
			var slot = Obj ("dress texture " + d, -3.5f, 2.5f);
			// Inactive, so its nineteen textures are inactive in the hierarchy as well as having
			// their renderers off.
			slot.SetActive (false);
			// Fills indexes 0 to 4 of the script's array.
			script.dressTexture [d - 1] = slot;
			for (int i = 0; i < 19; i++)
				Tagged (Sprite ("texture" + d + " (" + i + ")", false, 0, 0, slot), "texture" + d);
		}
		for (int s = 1; s <= 9; s++) {
			Tagged (Sprite ("shoes" + s, false, 3.5f, 2.5f), "TOP");
			for (int i = 0; i < 19; i++)
				Tagged (Sprite ("s" + s + "texture (" + i + ")", false, 3.5f, 2.5f), "s" + s + "texture");
		}
		// Each tag gets that many objects, so "diamond" yields "diamond (0)" to "diamond (23)".
		foreach (var (tag, count) in new[] { ("heel", 9), ("flower", 20), ("diamond", 24), ("buckle", 22) })
			for (int i = 0; i < count; i++)
				Tagged (Sprite (tag + " (" + i + ")", false, 3.5f, 2.5f), tag);
		Carrier ("load Bubble", "load_heel", "load_diamond", "load_buckle", "load_flower", "load_top", "load_txture");
	}

	// ---- 2 Pressing ----------------------------------------------------------------------------

	static void Pressing () {
		var camera = Camera ();
		var pressing = Obj ("pressing");
		pressing.AddComponent<pressingScript> ();
		Sprite ("roll_button", true, -5, 3);
		Sprite ("hand", true, -3, -3);
		// The nozzle's spray (a trigger) hangs 2 units below the can, so only the spray reaches the drops.
		var spray = Box (Sprite ("Spray", true, 3, 1, pressing));
		spray.AddComponent<Drag> ();
		With<Animator> (spray, false);
		// The spray sits at world (3, 1), so this trigger is at (3, −1), the row of the drops at x
		// −1.5, 0 and 1.5.
		Box (Obj ("spray_particle", 0, -2, spray), true, 0.5f, 0.5f, true).AddComponent<ParticleSystem> ();
		// Its collider starts off, so Engine.Drag sends it no pointer messages until a script
		// enables the collider.
		var iron = Box (Sprite ("iron", true, 9, -3.5f, pressing), false);
		iron.AddComponent<Drag> ();
		iron.AddComponent<stopRotate> ();
		string[] drops = { "water_drop", "water_drop 1", "water_drop 2" };
		for (int i = 0; i < drops.Length; i++)
			Box (Tagged (Sprite (drops [i], true, i * 1.5f - 1.5f, -1), "water_drops"), true, 0.5f, 0.5f, true)
				.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);
		Sprite ("wrinkles", true, 0, -1);
		Sounds ("spray_sound", "iron sound", "click");
		Particles ("iron_particle");
		ParticleSet ();
		Sprite ("callout_text", true, 0, 3);
		Box (Sprite ("nextScene", true, 0, -7));
		Wire ("nextScene", camera, "DressScene");
	}

	// ---- 3 Cutting -----------------------------------------------------------------------------

	static void Cutting () {
		var camera = Camera ();
		Box (Sprite ("chalk", true, -3, 0)).AddComponent<Drag> ();
		Box (Sprite ("sessor", true, 3, 0)).AddComponent<Drag> ();
		Sounds ("drag_sound", "click (1)");
		Box (Sprite ("nextScene", true, 0, -3.5f));
		Wire ("nextScene", camera, "PlayStichingScene");
	}

	// ---- 4 Stitching ---------------------------------------------------------------------------

	static readonly int[] DotCounts = { 122, 131, 131, 171, 136 };

	static void Stitching () {
		var camera = Camera ();
		var needle = Box (Sprite ("needle", true, 0, -0.2f), true, 0.1f, 0.4f);
		var stitching = needle.AddComponent<stichingScript> ();
		Sprite ("machine", true, 0, 1.33f);
		// Each dress ends its slide-in at (0, -1); its dots lie in a row at the needle's height, right of
		// the needle, so one drag of the dress to the left carries them all under it.
		float[,] starts = { { 3, 1 }, { 3, -1 }, { 0, 1 }, { 3, -1 }, { 0, 1 } };
		for (int d = 1; d <= 5; d++) {
			var dress = Tagged (Sprite ("dress" + d, false, starts [d - 1, 0], starts [d - 1, 1]), "dress");
			dress.AddComponent<Drag> ();
			Box (dress, true, 3, 3);
			var dots = Obj ("dots" + d, 0, 0, dress);
			dots.SetActive (false);
			stitching.dots [d - 1] = dots;
			// Dot x is 0.5 + i·0.02, so the 171 dots of dress 4 reach 0.5 + 170·0.02 = 3.9; local
			// y 0.8 on a dress at y −1 gives world −0.2, the needle's height.
			for (int i = 0; i < DotCounts [d - 1]; i++)
				Box (Sprite ("dot" + d + " (" + i + ")", false, 0.5f + i * 0.02f, 0.8f, dots), true, 0.01f, 0.1f, true);
		}
		Sounds ("sewing machine", "Fantastic job (1)");
		ParticleSet ();
		Sprite ("callout_text", true, 0, 3);
		Sprite ("inner-grid", false, 4, 0);
		// Both its renderer and its collider start off, so the wire to PlayDressScene fires only
		// after a script enables the collider.
		Box (Sprite ("button_txtr", false, 4, 0), false);
		Wire ("button_txtr", camera, "PlayDressScene");
		Bubble1 ();
	}

	// ---- 5 Delivery ----------------------------------------------------------------------------

	static void Delivery () {
		var camera = Camera ();
		Obj ("Scene7").AddComponent<Scene7> ();
		Sprite ("close-ayes3", true, 0, 2);
		// The button starts disabled, so tapping nextScene sends "cash" only once a script enables
		// it.
		With<Button> (Box (Sprite ("nextScene", true, 0, -3.5f)), false);
		Wire ("nextScene", camera, "cash");
		// Carried from the stitching and shoes scenes; built here only for a start at this scene.
		if (GameObject.Find ("load_buble1") == null)
			Bubble1 ();
		if (GameObject.Find ("load_Bubbles") == null)
			Bubbles ();
	}

	// ---- 6 Shoes -------------------------------------------------------------------------------

	static readonly string[] Patterns = {
		"Designt", "Designtt", "Designttt", "Designtttt", "Designttttt",
		"a", "b", "c", "d", "e", "f", "g", "h", "i", "j", "k", "l", "m", "n", "o",
	};
	static readonly string[] Styles = {
		"top_0051_1", "top_0049_2", "top_0047_3", "top_0045_4", "top_0043_5", "top_0041_6", "top_0039_7", "top_0037_8", "top_0035_9",
	};

	static void Shoes () {
		var camera = Camera ();
		// Channels are scaled and truncated: orange (1, 0.5, 0) becomes (255, 127, 0, 255), since
		// 127.5 truncates to 127.
		var swatches = Array.ConvertAll (Rainbow, c => new Color32 ((byte)(c.r * 255), (byte)(c.g * 255), (byte)(c.b * 255), 255));
		var scene = Obj ("Scene3");
		void design (GameObject go) {
			var script = go.AddComponent<Scene3> ();
			// Each object gets its own Scene3, but all three fields on every such object reference
			// the same swatches array.
			script.colors = script.colors2 = script.colors3 = swatches;
		}
		design (scene);
		string[] steps = { "top", "heel", "buckle", "diamond", "flower", "texture" };
		for (int i = 0; i < steps.Length; i++) {
			// Only button_top starts with an enabled button; the others' messages, such as
			// "onbuckle", are skipped until enabled.
			With<tk2dButton> (Box (Sprite ("button_" + steps [i], true, -7, 3 - i)), i == 0);
			Wire ("button_" + steps [i], scene, "on" + steps [i]);
		}
		var wheel = Box (Sprite ("outer-grid", false, 3, 0), true, 3, 3);
		wheel.AddComponent<Rotat> ().myCam = camera.GetComponent<Camera> ();
		wheel.AddComponent<onmousedown> ();
		for (int i = 0; i < 10; i++) {
			// Ten wedges 36° apart on a circle of radius 1.5 round the wheel at (3, 0): i = 0 sits
			// at (4.5, 0) and i = 5 at (1.5, 0).
			double angle = i * Math.PI / 5;
			var wedge = Box (Sprite ("circle-part (" + i + ")", false, 3 + 1.5f * (float)Math.Cos (angle), 1.5f * (float)Math.Sin (angle)));
			wedge.GetComponent<SpriteRenderer> ().color = Rainbow [i];
			With<tk2dButton> (wedge, false);
			// Handlers are numbered from 1, so wedge 0 sends "oncolor1".
			Wire ("circle-part (" + i + ")", scene, "oncolor" + (i + 1));
		}
		for (int k = 1; k <= 9; k++) {
			With<tk2dButton> (Box (Sprite ("top" + k, false, k - 5, 2), false));
			Wire ("top" + k, scene, "ontop" + k);
			Sprite (Styles [k - 1], false, 0, 0);
		}
		for (int i = 0; i <= 9; i++) {
			// Ten swatches at x −4.5 to 4.5; their renderers get no sprite, so Show prints "none".
			var swatch = Box (Obj ("obj1 (" + i + ")", i - 4.5f, -2), false);
			swatch.AddComponent<SpriteRenderer> ();
			With<tk2dButton> (swatch, false);
			Wire ("obj1 (" + i + ")", scene, "obj" + i);
			// These have an enabled button but a disabled collider and no wire, so Player's taps
			// on them send nothing until the collider is enabled.
			var heelSwatch = Tagged (Box (Obj ("obj2 (" + i + ")", i - 4.5f, -3), false), "colouredshoes");
			heelSwatch.AddComponent<SpriteRenderer> ();
			With<tk2dButton> (heelSwatch);
			design (heelSwatch);
		}
		foreach (var (name, tag, count) in new[] { ("heel", "heel", 10), ("buckle", "BUCKLE", 30), ("diamond", "diamond", 26), ("flower", "flower", 25) })
			for (int k = 1; k <= count; k++)
				design (Tagged (Box (Sprite (name + k, false, (k - 1) % 10 - 4.5f, 2 - (k - 1) / 10), false), tag));
		for (int k = 1; k <= 20; k++) {
			Box (Sprite ("texture" + k, false, (k - 1) % 10 - 4.5f, 2 - (k - 1) / 10), false);
			Wire ("texture" + k, scene, "ontexture" + k);
			for (int s = 1; s <= 9; s++)
				Sprite (Patterns [k - 1] + s, false, 0, 0);
		}
		string[] oks = { "OK", "OK1", "OK2", "OK3", "OK4", "OK5" };
		for (int i = 0; i < oks.Length; i++) {
			With<tk2dButton> (Box (Sprite (oks [i], true, -5.4f, -4)));
			// OK sends "onok", and OK1 to OK5 send "onok1" to "onok5".
			Wire (oks [i], scene, i == 0 ? "onok" : "onok" + i);
		}
		for (int g = 2; g <= 5; g++)
			Sprite ("GameObject" + g, false, 0, 0);
		Box (Sprite ("next", true, 5, -7));
		Wire ("next", scene, "play");
		Sounds ("click", "happy", "Wow", "fjob", "particles", "Great job");
		Particles ("Gud", "Gud1", "Gud2", "Gud3");
		Sprite ("callout_text", true, 0, 3);
		Carrier ("load Bubble", "load_heel", "load_diamond", "load_buckle", "load_flower", "load_top", "load_txture");
		Bubbles ();
	}

	// ---- 7 Cash --------------------------------------------------------------------------------

	static void Cash () {
		var camera = Camera ();
		Obj ("counter3").AddComponent<counter3Script> ();
		Sprite ("box-pack", true, 5, -1);
		Sprite ("Calculator", true, 6, 1);
		Sprite ("hand", false, -2, -1);
		Box (Sprite ("nextScene", true, 0, -3.5f));
		Wire ("nextScene", camera, "PlayLastScene");
	}

	// ---- 8 Last --------------------------------------------------------------------------------

	static void Last () {
		Camera ();
		var last = Obj ("last");
		last.AddComponent<last_scene_script> ();
		Sprite ("text", true, 0, 6);
		Sprite ("characters", true, 11, -2);
		Sounds ("text_sound", "Band-2", "particle1", "Clik_1");
		Particles ("Spiral", "Gud (1)");
		// next sits on the screen-space canvas, whose units are pixels.
		Box (Sprite ("next", true, 600, -47, Obj ("Canvas")));
		Wire ("next", last, "gotonext");
	}

	// ---- LoadingScene --------------------------------------------------------------------------

	static void Loading () {
		Camera ();
		// Its Start coroutine waits one second, which is 50 frames of 0.02 s, so "wait 1" in the
		// player is enough to reach the scene it loads.
		Obj ("LoadingScene").AddComponent<LoadingScene> ();
	}
}
