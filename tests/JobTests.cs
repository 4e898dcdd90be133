/*
 * Drives each scene through the Game helper's command strings ("wait s", "tap name", "key Escape",
 * "drag name x y ...") and, between commands, checks what the game's scripts leave behind:
 * positions and angles, shown sprites, sounds playing, the current scene and lines in Game.Output.
 * The commands in one Do call run in order, and waits add up, so every check belongs to a moment
 * measured from Game.Start. GameManager.Instance and Engine's static fields carry state between
 * scenes, which several tests read after a scene change. Shown is also used by RuleTests to read
 * which tagged pieces are enabled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>One test for each of the game's jobs (shared/design.md), played as a user plays them.</summary>
public class JobTests {

	[Fact]
	public void TitleSlidesInWavesBlinksLoopsAndOpensLinks () {
		Game.Start ();
		Game.Do ("wait 0.5");
		Assert.True (Game.Sprite ("close-eyes").enabled);
		// The right hand is caught partway through its turn, between 1 and 8 degrees.
		Assert.InRange (Game.Get ("right-hand").transform.eulerAngles.z, 1, 8);
		Game.Do ("wait 1");
		Assert.False (Game.Sprite ("close-eyes").enabled);
		Assert.True (Game.Sprite ("eye_close").enabled);
		Game.Do ("wait 3");
		// Once slid in, the two side buttons stand symmetric about x = 0 and play sits on y = 0.
		Game.Near (-3.13f, Game.At ("More-Fun").x);
		Game.Near (3.13f, Game.At ("rate-us").x);
		Game.Near (0, Game.At ("play").y);
		Assert.NotEqual (0, Game.Get ("left-hand").transform.eulerAngles.z);
		Game.Do ("wait 1.5");
		// Values other than scale 1 and angle 0 show that the waves are running; the exact values
		// depend on where in the loop the wait ends.
		Assert.NotEqual (1, Game.Get ("play").transform.localScale.x);
		Assert.NotEqual (0, Game.Get ("More-Fun").transform.eulerAngles.z);
		Assert.True (Game.Sprite ("callout_text").enabled);
		Game.Do ("wait 0.6");
		Assert.False (Game.Sprite ("callout_text").enabled);
		// Application.OpenURL writes "open URL " and the link, so each link is matched only by its
		// start, as a substring of the output.
		Game.Do ("tap More-Fun", "tap rate-us");
		Assert.Contains ("open URL https://play.google.com/store/search", Game.Output);
		Assert.Contains ("open URL https://play.google.com/store/apps/details", Game.Output);
	}

	[Fact]
	public void ExitDialogTintsHidesRestoresQuitsAndLinks () {
		Game.Start ();
		// The 0.1 s wait lets the first frames run before Escape. The dialog tints its background
		// away from white and puts the three title buttons out of Find's reach; Find skips objects
		// that are not active in the hierarchy.
		Game.Do ("wait 0.1", "key Escape");
		var dialog = Game.Get ("ExitPopBg");
		Assert.NotEqual (Color.white, dialog.GetComponent<Image> ().color);
		foreach (var button in new[] { "play", "rate-us", "More-Fun" })
			Assert.Null (GameObject.Find (button));
		// Inside the dialog, rate and more open other links than the title's buttons do.
		Game.Do ("tap rate", "tap more");
		Assert.Contains ("open URL https://example.org/test/rate-us", Game.Output);
		Assert.Contains ("open URL https://example.org/test/more-fun", Game.Output);
		Game.Do ("tap no");
		// Closing with no must deactivate the dialog and restore its white tint; the bare Get
		// calls then serve as checks that each title button can be found again.
		Assert.False (dialog.activeSelf);
		Assert.Equal (Color.white, dialog.GetComponent<Image> ().color);
		foreach (var button in new[] { "play", "rate-us", "More-Fun" })
			Game.Get (button);
		// The stub's Application.Quit both writes "quit" and sets Engine.QuitRequested, so both
		// are checked.
		Game.Do ("key Escape", "tap yes");
		Assert.Contains ("quit", Game.Output);
		Assert.True (Engine.QuitRequested);
	}

	[Fact]
	public void MusicIsCarriedAcrossScenesAndNotStartedTwice () {
		Game.Start ();
		var music = Game.Get ("music");
		Game.Do ("wait 0.1", "tap play", "wait 1.2");
		Assert.Equal (1, Engine.sceneIndex);
		// The same instance after the load shows the music object was carried over rather than
		// rebuilt.
		Assert.Same (music, Game.Get ("music"));
		Assert.True (Game.Playing ("music"));
		// NextSceneScript is created with new, outside any object, just to call PlayMainScene;
		// back on scene 0, exactly one Untagged object named music may exist.
		new NextSceneScript ().PlayMainScene ();
		Game.Do ("wait 1.2");
		Assert.Equal (0, Engine.sceneIndex);
		Assert.Single (GameObject.FindGameObjectsWithTag ("Untagged"), go => go.name == "music");
		Assert.Same (music, Game.Get ("music"));
	}

	/// <summary>
	/// Each row gives the start scene, the whole seconds to wait before tapping (a tenth is added),
	/// the button and the scene expected afterwards. For example (5, 2, "nextScene", 7) waits 2.1 s
	/// in scene 5, taps nextScene, finds LoadingScene 0.1 s later and scene 7 one second after
	/// that.
	/// </summary>
	[Theory]
	[InlineData (0, 0, "play", 1)]
	[InlineData (1, 0, "dress5", 3)]
	[InlineData (1, 0, "top", 6)]
	[InlineData (3, 0, "nextScene", 4)]
	[InlineData (5, 2, "nextScene", 7)]
	[InlineData (7, 0, "nextScene", 8)]
	[InlineData (8, 35, "next", 0)]
	public void EveryButtonGoesThroughLoadingSceneToItsScene (int scene, int seconds, string button, int next) {
		Game.Start (scene);
		Game.Do ("wait " + seconds + ".1", "tap " + button, "wait 0.1");
		// Every change passes through the scene named LoadingScene, which is still current 0.1 s
		// after the tap.
		Assert.Equal ("LoadingScene", Engine.sceneName);
		Game.Do ("wait 1");
		Assert.Equal (next, Engine.sceneIndex);
	}

	[Fact]
	public void CounterShowsMirrorsAndStoresARandomOrder () {
		Game.Start (1);
		// By 3.1 s both grids have risen to y = 1, and the prompt and the particle are playing.
		Game.Do ("wait 3.1");
		Game.Near (1, Game.At ("grid").y);
		Game.Near (1, Game.At ("grid (1)").y);
		Assert.True (Game.Playing ("Select the Shoes or Select the Dress"));
		Assert.True (Game.Playing ("end particle1"));
		// Single fails unless exactly one dress and one top are shown; the load_ layers carried to
		// later scenes must copy the shown pieces, and GameManager must record the dress's name
		// and colour.
		var dress = Shown ("dress").Single ();
		var top = Shown ("TOP").Single ();
		Assert.Equal (top.sprite, Game.Sprite ("load_top").sprite);
		Assert.Equal (top.color, Game.Sprite ("load_top").color);
		foreach (var part in new[] { "heel", "flower", "diamond", "buckle" })
			Assert.Equal (Shown (part).Single ().sprite, Game.Sprite ("load_" + part).sprite);
		Assert.Equal (dress.name, GameManager.Instance.dress);
		Assert.Equal (dress.color, GameManager.Instance.clr);
		Game.Do ("wait 6");
		// A girl at x = -9 (compared exactly) is off stage; 9.1 s in, exactly one of the four must
		// stand at x 2 or 1.4, rounded to two places, with girl1's Animator switched off.
		var girls = Enumerable.Range (0, 4).Select (g => Game.At ("girl (" + g + ")").x).Where (x => x != -9).ToList ();
		Assert.Single (girls);
		Assert.Contains (Math.Round (girls [0], 2), new[] { 2, 1.4 });
		Assert.False (Game.Get ("girl1").GetComponent<Animator> ().enabled);
	}

	/// <summary>
	/// Enabled SpriteRenderers on active objects with the tag; every object carrying the tag must
	/// have a SpriteRenderer, or s.enabled throws.
	/// </summary>
	internal static IEnumerable<SpriteRenderer> Shown (string tag) {
		return GameObject.FindGameObjectsWithTag (tag).Select (go => go.GetComponent<SpriteRenderer> ()).Where (s => s.enabled);
	}

	[Fact]
	public void ChalkAndScissorsFollowTheFingerAndSnapBack () {
		Game.Start (3);
		// Each tool is dragged to (0, 2); ActionMoveEvent records the position at every move, so
		// the last record shows the tool followed the finger, and after release it must stand
		// exactly at its home.
		foreach (var (tool, home) in new[] { ("chalk", new Vector3 (-3, 0, 0)), ("sessor", new Vector3 (3, 0, 0)) }) {
			var go = Game.Get (tool);
			var seen = new List<Vector3> ();
			go.GetComponent<Drag> ().ActionMoveEvent += () => seen.Add (go.transform.position);
			Game.Do ("drag " + tool + " 0 2");
			Game.Near (0, seen.Last ().x);
			Game.Near (2, seen.Last ().y);
			Assert.Equal (home, go.transform.position);
		}
		Assert.True (Game.Playing ("drag_sound"));
	}

	[Fact]
	public void OneDragSewsTheOrderedDressAndShowsTheTextureButton () {
		Game.Start (4);
		// Scene 4 opens on the ordered dress: dress5, blue, with the carried load_dres sprite.
		Assert.True (Game.Sprite ("dress5").enabled);
		Assert.Equal (Color.blue, Game.Sprite ("dress5").color);
		Assert.Equal (Game.Sprite ("dress5").sprite, Game.Sprite ("load_dres").sprite);
		Game.Do ("wait 1.1");
		Game.Near (-1, Game.At ("dress5").y);
		Game.Get ("dots5");
		// One drag to (-4.5, -1) must light all 136 dots, dot5 (0) to dot5 (135). After 2.2 s the
		// dress has moved to (-2.94, -0.1) and turned to 270 degrees, the texture button and its
		// collider are on, and the sewing machine has stopped.
		Game.Do ("drag dress5 -4.5 -1", "wait 2.2");
		for (int i = 0; i < 136; i++)
			Assert.True (Game.Sprite ("dot5 (" + i + ")").enabled);
		Game.Near (-2.94f, Game.At ("dress5").x);
		Game.Near (-0.1f, Game.At ("dress5").y);
		Game.Near (270, Game.Get ("dress5").transform.eulerAngles.z);
		Assert.True (Game.Sprite ("button_txtr").enabled);
		Assert.True (Game.Get ("button_txtr").GetComponent<BoxCollider> ().enabled);
		Assert.True (Game.Playing ("Fantastic job (1)"));
		Assert.False (Game.Playing ("sewing machine"));
		Game.Do ("tap button_txtr", "wait 0.1");
		Assert.Equal ("LoadingScene", Engine.sceneName);
		Game.Do ("wait 1");
		Assert.Equal (2, Engine.sceneIndex);
	}

	[Fact]
	public void SprayTheDropsThenIronTheWrinklesAway () {
		Game.Start (2);
		Game.Do ("wait 0.1");
		// Ten Spray sweeps bring every drop to full alpha and turn the spray's collider off. 2 s
		// later the iron's collider is on, seventeen iron sweeps clear the wrinkles, and 3 s after
		// that nextScene has risen to y = -0.29.
		Game.Sweep ("Spray", 10, 1);
		foreach (var drop in new[] { "water_drop", "water_drop 1", "water_drop 2" })
			Assert.True (Game.Sprite (drop).color.a >= 1);
		Assert.False (Game.Get ("Spray").GetComponent<BoxCollider> ().enabled);
		Game.Do ("wait 2");
		Assert.True (Game.Get ("iron").GetComponent<BoxCollider> ().enabled);
		Game.Sweep ("iron", 17, -1);
		Assert.True (Game.Sprite ("wrinkles").color.a <= 0);
		Game.Do ("wait 3");
		Game.Near (-0.29f, Game.At ("nextScene").y);
		Assert.True (Game.Playing ("end particle1"));
	}

	[Fact]
	public void ShoesAreDesignedStepByStepAndCarried () {
		Game.Start (6);
		// Each step follows one pattern: open the step's button, wait 0.2 s, pick a piece (and,
		// for top and heel, a colour from obj1 or obj2), wait 1 s, then check the preview, the
		// carried load_ layer and that the step's OK button has slid to x = -3.84.
		Game.Do ("wait 0.1", "tap button_top", "wait 0.2", "tap top3", "tap obj1 (4)", "wait 1");
		Assert.Equal (Color.cyan, Game.Sprite ("top_0047_3").color);
		Assert.Equal (Color.cyan, Game.Sprite ("load_tops").color);
		Game.Near (-3.84f, Game.At ("OK").x);
		Game.Do ("tap OK", "tap button_heel", "wait 0.2", "tap heel2", "tap obj2 (5)", "wait 1");
		Assert.Equal (Game.Sprite ("top_0047_3").sprite, Game.Sprite ("load_tops").sprite);
		Assert.Equal ("heel2", Game.Sprite ("GameObject2").sprite.name);
		Assert.Equal (Color.blue, Game.Sprite ("load_heels").color);
		Game.Near (-3.84f, Game.At ("OK1").x);
		var steps = new[] { ("buckle", "buckle7", "GameObject3"), ("diamond", "diamond3", "GameObject4"), ("flower", "flower4", "GameObject5") };
		// OK buttons run OK, OK1 … OK5, so step i taps OK(i + 1) to close the previous step and
		// expects OK(i + 2) to appear; for i = 0 that is OK1 then OK2.
		for (int i = 0; i < steps.Length; i++) {
			var (step, choice, preview) = steps [i];
			Game.Do ("tap OK" + (i + 1), "tap button_" + step, "wait 0.2", "tap " + choice, "wait 1");
			Assert.Equal (choice, Game.Sprite (preview).sprite.name);
			Assert.Equal (choice, Game.Sprite ("load_" + step + "s").sprite.name);
			Game.Near (-3.84f, Game.At ("OK" + (i + 2)).x);
		}
		// For the texture, the first colour paints a3 but leaves OK5 at -5.4; a second colour
		// after 1.5 s brings OK5 to -3.84, and a3 and load_txtures take that last colour.
		Game.Do ("tap OK4", "tap button_texture", "wait 0.2", "tap texture6", "tap circle-part (2)");
		Assert.True (Game.Sprite ("a3").enabled);
		Assert.Equal ("a3", Game.Sprite ("load_txtures").sprite.name);
		Assert.Equal (Game.Sprite ("circle-part (2)").color, Game.Sprite ("a3").color);
		Game.Near (-5.4f, Game.At ("OK5").x);
		Game.Do ("wait 1.5", "tap circle-part (7)");
		Game.Near (-3.84f, Game.At ("OK5").x);
		Assert.Equal (Game.Sprite ("circle-part (7)").color, Game.Sprite ("a3").color);
		Assert.Equal (Game.Sprite ("circle-part (7)").color, Game.Sprite ("load_txtures").color);
		// After OK5, next rises to y = 2.329 and the colour wheel's parts are hidden; back on
		// scene 1, the carried top is still top_0047_3.
		Game.Do ("tap OK5", "wait 1.1");
		Game.Near (2.329f, Game.At ("next").y);
		Assert.False (Game.Sprite ("circle-part (0)").enabled);
		Game.Do ("tap next", "wait 1.2");
		Assert.Equal (1, Engine.sceneIndex);
		Assert.Equal ("top_0047_3", Game.Sprite ("load_tops").sprite.name);
	}

	[Fact]
	public void ColourWheelTurnsWithTheFingerAndSpinsWhileHeld () {
		Game.Start (6);
		Game.Do ("wait 0.1");
		var wheel = Game.Get ("outer-grid").transform;
		// Pressing at (3, 3) turns the wheel toward the finger: atan2(3, -10) is about 163.3
		// degrees, so the expected angle is 90 - 163.3 + 360 ≈ 286.7.
		Game.Do ("drag button_top 3 3");
		double pressed = Math.Atan2 (3, -10) * 180 / Math.PI;
		Game.Near ((float)(90 - pressed + 360), wheel.eulerAngles.z);
		float before = wheel.eulerAngles.z;
		// Dragging back and forth along x = 3 lowers the z angle by 40 to 100 degrees (before
		// minus after, wrapped into [0, 360)); after release the angle must not change over 1 s.
		Game.Do ("drag outer-grid 3 1 3 0 3 1 3 0");
		float spun = wheel.eulerAngles.z;
		Assert.InRange ((before - spun + 360) % 360, 40, 100);
		Game.Do ("wait 1");
		Assert.Equal (spun, wheel.eulerAngles.z);
	}

	[Fact]
	public void DeliveryShowsEveryCarriedLayerThenEnablesNext () {
		Game.Start (5);
		Game.Do ("wait 0.1");
		// All eight carried layers are shown, and nextScene's Button starts disabled, so the first
		// tap plus 1.2 s must leave the game in scene 5.
		foreach (var layer in new[] { "load_dres", "load_textr", "load_heels", "load_tops", "load_flowers", "load_buckles", "load_diamonds", "load_txtures" })
			Assert.True (Game.Sprite (layer).enabled);
		Assert.False (Game.Get ("nextScene").GetComponent<Button> ().enabled);
		Game.Do ("tap nextScene", "wait 1.2");
		Assert.Equal (5, Engine.sceneIndex);
		Game.Do ("wait 1");
		// After another second the button is enabled; tapping it must make both carried bubble
		// objects unfindable.
		Assert.True (Game.Get ("nextScene").GetComponent<Button> ().enabled);
		Game.Do ("tap nextScene", "wait 0.1");
		Assert.Null (GameObject.Find ("load_buble1"));
		Assert.Null (GameObject.Find ("load_Bubbles"));
	}

	[Fact]
	public void PaymentSlidesTheBoxThenTheCalculatorThenShowsTheHand () {
		Game.Start (7);
		// At 3.2 s the box has slid to x = -1.23 with the hand still hidden; at 8 s the calculator
		// stands at x = -3.48 and the hand is shown.
		Game.Do ("wait 3.2");
		Game.Near (-1.23f, Game.At ("box-pack").x);
		Assert.False (Game.Sprite ("hand").enabled);
		Game.Do ("wait 4.8");
		Game.Near (-3.48f, Game.At ("Calculator").x);
		Assert.True (Game.Sprite ("hand").enabled);
	}

	[Fact]
	public void EndingShowsTheCaptionWalksWithMusicAndReturnsToTheTitle () {
		Game.Start (8);
		// Timeline from start: 1.2 s caption at y = -2.24 with its sound; 5.2 s caption at 4.71
		// and Band-2 playing; 33.2 s Band-2 stopped with the characters between x = -22.75 and 0;
		// 35.2 s next at x = 368 with Spiral playing.
		Game.Do ("wait 1.2");
		Game.Near (-2.24f, Game.At ("text").y);
		Assert.True (Game.Playing ("text_sound"));
		Game.Do ("wait 4");
		Game.Near (4.71f, Game.At ("text").y);
		Assert.True (Game.Playing ("Band-2"));
		Game.Do ("wait 28");
		Assert.False (Game.Playing ("Band-2"));
		Assert.InRange (Game.At ("characters").x, -22.75f, 0);
		Game.Do ("wait 2");
		Game.Near (368, Game.At ("next").x);
		Assert.True (Game.Playing ("Spiral"));
		Game.Do ("tap next", "wait 1.2");
		Assert.Equal (0, Engine.sceneIndex);
	}

	[Theory]
	[InlineData (1, "banner DorbeVan Bottom")]
	[InlineData (2, "banner DorbeVan BottomRight")]
	[InlineData (4, "banner TeldetixAli Top_Center")]
	[InlineData (6, "banner TeldetixAli BOTTOM_RIGHT")]
	[InlineData (8, "banner DorbeVan BottomLeft")]
	public void EachScreenAsksForItsBanner (int scene, string banner) {
		// Output is split into lines, so the banner request must match a whole line exactly.
		Game.Start (scene);
		Game.Do ("wait 0.1");
		Assert.Contains (banner, Game.Output.Split ('\n'));
	}
}
