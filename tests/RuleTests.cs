/*
 * Checks the rules behind the jobs: which grids the counter offers, which picks and colours it may
 * make, how many sprays and ironings the cleaning needs, that every stitch counts, how tools act
 * while dragged, the exit dialog's tint, and the order of the shoe steps. The tests drive the game
 * with the same Game commands as JobTests and read GameManager.Instance and Engine between steps.
 * CounterOffers and JobTests.Shown are the shared readers.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The rules that the jobs rest on, grouped by the part that holds them.</summary>
public class RuleTests {

	/// <summary>
	/// Requires scene 1, then 3.1 s on the given prompt playing, with each grid raised to y = 1 if
	/// offered or left at y = -7.
	/// </summary>
	static void CounterOffers (string prompt, bool dressGrid, bool shoesGrid) {
		Assert.Equal (1, Engine.sceneIndex);
		Game.Do ("wait 3.1");
		Assert.True (Game.Playing (prompt));
		Game.Near (dressGrid ? 1 : -7, Game.At ("grid").y);
		Game.Near (shoesGrid ? 1 : -7, Game.At ("grid (1)").y);
	}

	[Fact]
	public void PlayCasheSceneDeliversOnlyOnceDressAndShoesAreBothDone () {
		Game.Start (6);
		// Tapping next in scene 6 marks the shoes done, so the counter offers only the dress. The
		// drag uses whichever dress GameManager recorded, because the counter's pick is random.
		Game.Do ("wait 0.1", "tap next", "wait 1.2");
		Assert.True (GameManager.Instance.shoesEnable);
		CounterOffers ("Select the Dress", true, false);
		var bubbles = Game.Get ("load_Bubbles");
		Game.Do ("tap dress5", "wait 1.2", "tap nextScene", "wait 2.3", "drag " + GameManager.Instance.dress + " -4.5 -1", "wait 2.2", "tap button_txtr", "wait 1.2");
		Assert.Equal (2, Engine.sceneIndex);
		var bubble = Game.Get ("load_buble1");
		// Delivery in scene 5 must reuse the same bubble instances, then reset shoesDress to 0 and
		// clear both done flags.
		Game.Do ("tap nextScene", "wait 1.2");
		Assert.Equal (5, Engine.sceneIndex);
		Assert.Same (bubble, Game.Get ("load_buble1"));
		Assert.Same (bubbles, Game.Get ("load_Bubbles"));
		Assert.Equal (0, GameManager.Instance.shoesDress);
		Assert.False (GameManager.Instance.shoesEnable || GameManager.Instance.dressEnable);
	}

	[Fact]
	public void DressFirstSendsTheGameBackToTheCounterForTheShoes () {
		Game.Start (2);
		// Finishing the dress first sets shoesDress to 1, and the counter then offers only the
		// shoes.
		Game.Do ("wait 0.1", "tap nextScene", "wait 1.2");
		Assert.Equal (1, GameManager.Instance.shoesDress);
		CounterOffers ("Select the Shoes", false, true);
	}

	/// <summary>
	/// Ten colours: dresses and tops must come from the first nine; textures may use all ten but
	/// never their dress's colour.
	/// </summary>
	static readonly Color[] OrderColours = {
		new Color32 (0xE8, 0x00, 0xFE, 0xff), Color.blue, Color.green, Color.yellow, Color.red, Color.magenta,
		new Color32 (0x8F, 0x00, 0xFE, 0xff), new Color32 (0xA6, 0xFE, 0x00, 0xff), new Color32 (0x00, 0xC9, 0xFE, 0xff),
		new Color32 (0xFE, 0x96, 0x00, 0xff),
	};

	[Fact]
	public void CounterPicksStayInsideTheirGroupsAndTheColourTable () {
		for (int seed = 0; seed < 30; seed++) {
			// InitState replaces the stub's generator with a seeded one, so each of the thirty
			// runs is repeatable.
			Random.InitState (seed);
			Game.Start (1);
			Game.Do ("wait 0.1");
			var dress = JobTests.Shown ("dress").Single ();
			Assert.Contains (dress.name, new[] { "dress2", "dress3", "dress4", "dress5" });
			Assert.Contains (dress.color, OrderColours.Take (9));
			// The texture tag follows the dress number: dress3 gives texture3.
			string group = "texture" + dress.name.Substring (5);
			var texture = JobTests.Shown (group).Single ();
			Assert.NotEqual (dress.color, texture.color);
			Assert.Contains (texture.color, OrderColours);
			var top = JobTests.Shown ("TOP").Single ();
			Assert.Contains (top.name, new[] { "shoes4", "shoes5", "shoes6", "shoes7" });
			Assert.Contains (top.color, OrderColours.Take (9));
			// shoes6 gives the tag s6texture; a name such as "x (12)" split on the brackets gives
			// "12", which must lie in 3..18.
			var pattern = JobTests.Shown ("s" + top.name.Substring (5) + "texture").Single ();
			Assert.Equal (pattern.sprite, Game.Sprite ("load_txture").sprite);
			Assert.InRange (int.Parse (pattern.name.Split ('(', ')') [1]), 3, 18);
			foreach (var part in new[] { "heel", "flower", "diamond", "buckle" })
				Assert.Single (JobTests.Shown (part));
		}
	}

	[Fact]
	public void DropsNeedTenSpraysAndWrinklesFiftyIronings () {
		Game.Start (2);
		Game.Do ("wait 0.1");
		// Nine sprays leave a drop between 0.85 and 0.95 alpha and the iron's collider still off;
		// the tenth completes the drops.
		Game.Sweep ("Spray", 9, 1);
		Assert.InRange (Game.Sprite ("water_drop 1").color.a, 0.85f, 0.95f);
		Assert.False (Game.Get ("iron").GetComponent<BoxCollider> ().enabled);
		Game.Sweep ("Spray", 1, 1);
		Game.Do ("wait 2");
		// Sixteen iron sweeps leave wrinkles, and nextScene stays at -7 even 3 s later; the
		// seventeenth clears them.
		Game.Sweep ("iron", 16, -1);
		Assert.True (Game.Sprite ("wrinkles").color.a > 0);
		Game.Do ("wait 3");
		Game.Near (-7, Game.At ("nextScene").y);
		Game.Sweep ("iron", 1, -1);
		Assert.True (Game.Sprite ("wrinkles").color.a <= 0);
	}

	[Fact]
	public void ADressWithAStitchMissingIsNotFinished () {
		Game.Start (4);
		Game.Do ("wait 1.1");
		// With one dot's collider off, that stitch cannot be sewn: the dress stays at y = -1 with
		// its Drag, the texture button stays hidden, and tapping it leaves the game in scene 4.
		Game.Get ("dot5 (70)").GetComponent<BoxCollider> ().enabled = false;
		Game.Do ("drag dress5 -4.5 -1", "wait 2.2", "tap button_txtr", "wait 3.2");
		Game.Near (-1, Game.At ("dress5").y);
		Assert.NotNull (Game.Get ("dress5").GetComponent<Drag> ());
		Assert.False (Game.Sprite ("button_txtr").enabled);
		Assert.Equal (4, Engine.sceneIndex);
	}

	[Fact]
	public void DragRunsTheToolsEffectsWhileHeldAndSnapsBack () {
		Game.Start (2);
		Game.Do ("wait 0.1");
		var spray = Game.Get ("Spray");
		bool[] held = null;
		// Takes a snapshot during the drag: Animator on, particle and sound playing, and the hand
		// hint hidden. After release all three effects stop and the spray is back at (3, 1, 0).
		spray.GetComponent<Drag> ().ActionMoveEvent += () => held = new[] {
			spray.GetComponent<Animator> ().enabled, Game.Playing ("spray_particle"), Game.Playing ("spray_sound"), !Game.Sprite ("hand").enabled,
		};
		Game.Do ("drag Spray 0 3");
		Assert.All (held, Assert.True);
		Assert.False (spray.GetComponent<Animator> ().enabled || Game.Playing ("spray_particle") || Game.Playing ("spray_sound"));
		Assert.Equal (new Vector3 (3, 1, 0), spray.transform.position);
		// The drops are not done, so the iron, dragged to (0, 0), plays no sound and is found at x
		// = 9.
		Game.Do ("drag iron 0 0");
		Assert.False (Game.Playing ("iron sound"));
		Game.Near (9, Game.At ("iron").x);
	}

	[Fact]
	public void EscapeHeldWithTheDialogOpenKeepsItsTint () {
		Game.Start ();
		Game.Do ("wait 0.1", "key Escape");
		var image = Game.Get ("ExitPopBg").GetComponent<Image> ();
		image.color = Color.black;
		// A second Escape while the dialog is open must not tint again; the colour set by hand
		// survives.
		Game.Do ("key Escape");
		Assert.Equal (Color.black, image.color);
	}

	[Fact]
	public void ShoeStepsOpenOnlyInTheirTurn () {
		Game.Start (6);
		// The heel step tapped before the top is done stays closed: heel1 and its preview are
		// hidden and OK5 stays at -5.4.
		Game.Do ("wait 0.1", "tap button_heel", "wait 0.2", "tap heel1", "tap circle-part (0)", "wait 1.1");
		Assert.False (Game.Sprite ("heel1").enabled);
		Assert.False (Game.Sprite ("GameObject2").enabled);
		Game.Near (-5.4f, Game.At ("OK5").x);
		// After OK, a later obj1 (5) tap and reopening the top step change nothing: the top keeps
		// obj1 (2)'s colour, top1 stays hidden, and the heel button is enabled.
		Game.Do ("tap button_top", "wait 0.2", "tap top3", "tap obj1 (2)", "tap OK", "tap obj1 (5)", "tap button_top", "wait 0.2");
		Assert.Equal (Game.Sprite ("obj1 (2)").color, Game.Sprite ("top_0047_3").color);
		Assert.False (Game.Sprite ("top1").enabled);
		Assert.True (Game.Get ("button_heel").GetComponent<tk2dButton> ().enabled);
	}
}
