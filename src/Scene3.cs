/*
 * Runs a stepwise dress-up screen. The player picks a top style and its colour, then a heel and
 * its colour, a buckle, a diamond, a flower, a pattern and a pattern colour, and each choice is
 * copied onto the matching load_ preview object. The steps are chained through OK buttons. Each
 * step's coroutine reveals its grid of choices and hides the other grids. A pick slides an OK
 * button in, and the matching onok handler closes the grid, then unlocks and pulses the next
 * step's button. Choices pass between handlers through GameManager.Instance: countershoe and
 * GameObjectString record the picked style, and texture4color names the pattern that colorpicker
 * tints. Items are shown and hidden by toggling SpriteRenderer, BoxCollider and tk2dButton rather
 * than deactivating objects, so GameObject.Find, which only returns active objects, keeps finding
 * every name.
 */
using UnityEngine;
using System.Collections;

public class Scene3 : MonoBehaviour 
{
	/// <summary>
	/// Tints for the ten top-colour swatches. Every ontopN handler assigns colors[i] to obj1 (i)
	/// for i from 0 to 9, so the array needs at least ten entries. With fewer, the loop throws
	/// IndexOutOfRangeException partway through and the remaining swatches keep their old sprite
	/// and tint. The objN handlers never read this array again: they read the colour back from the
	/// swatch's own renderer.
	/// </summary>
	public Color32[] colors;
	/// <summary>
	/// Tints for the ten heel-colour swatches obj2 (0) to obj2 (9), read only by OnMouseDown's heel
	/// branch. Because this is an instance field, the values come from the Scene3 component on the
	/// clicked heel object, not from any other Scene3 in the scene. That component therefore needs
	/// at least ten entries here.
	/// </summary>
	public Color32[] colors2;
	public Color32[] colors3;
	
    /// <summary>
    /// Sets the screen up each time the scene loads. Because it returns IEnumerator, Unity runs
    /// Start as a coroutine, so the two-second wait near the end does not hold up the first frame.
    /// </summary>
    private IEnumerator Start() 
    {
		// Makes the main camera project with a fixed 3:2 width-to-height ratio whatever the shape
		// of the device screen. The fixed world and local positions used by the tweens below are
		// therefore measured against the same frame on every display.
		Camera.main.aspect = 1.5f;
		// Asks the ad helper class for a banner anchored in the bottom-right corner of the screen.
		TeldetixAli.ShowAddBanner(TeldetixAli.TeldetixAdPostion.BOTTOM_RIGHT);
		// Turns on the renderers of the six preview layers that later steps fill in. These objects
		// must already be active in the scene: if one is not, GameObject.Find returns null, the
		// chained GetComponent throws, and the rest of Start never runs.
		GameObject.Find("load Bubble").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("load_heel").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("load_top").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("load_flower").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("load_buckle").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("load_txture").GetComponent<SpriteRenderer>().enabled = true;
		// Both counters are reset each time the scene starts because GameManager.Instance outlives
		// scenes. Without the reset, values from an earlier design would leak into this one. A
		// countershoe of 0 matches no style branch in TextureFunction until a top is picked.
		GameManager.Instance.counter = 0;
		GameManager.Instance.countershoe = 0;
		// Starts the first step. button_top scales toward 1 and back again in a one-second linear
		// ping-pong loop until the top step's coroutine starts a non-looping ScaleTo on it. Each
		// later onok handler starts the same pulse on the next step's button, which is how the
		// player is led from step to step.
		iTween.ScaleTo(GameObject.Find("button_top"), iTween.Hash("x", 1, "y",1, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

		yield return new WaitForSeconds(2f);
		// The callout stays visible for two seconds after the scene opens. After that only its
		// renderer is switched off, so the object can still be found by name.
		GameObject.Find("callout_text").GetComponent<SpriteRenderer>().enabled = false;


    }
	/// <summary>
	/// Opens the top step. Every step coroutine (ontop, onheel, onbuckle, ondiamond, onflower,
	/// ontexture) has the same shape. It disables its own tk2dButton so a second press cannot
	/// restart it, plays sounds, and settles the button's scale. Then, after a 0.1 second wait, it
	/// enables the sprites and colliders of its own grid and disables those of the other grids, so
	/// only one set of choices can be seen or clicked at a time.
	/// </summary>
	private IEnumerator ontop()
	{

		             GameObject.Find("button_top").GetComponent<tk2dButton>().enabled = false;
					 // Among the step coroutines, only ontop switches the outer grid frame on. It
					 // stays visible through every later step until onok5 hides it at the end.
					 GameObject.Find("outer-grid").GetComponent<SpriteRenderer>().enabled = true;

					// A one-off, non-looping tween to a fixed scale that follows the ping-pong
					// pulse started in Start. It does not loop, unlike the pulse.
					iTween.ScaleTo(GameObject.Find("button_top"), iTween.Hash("x", 0.9090909, "y", 0.9090909, "time", 1f, "easetype", iTween.EaseType.linear));

					GameObject.Find("click").GetComponent<AudioSource>().Play();
					GameObject.Find("happy").GetComponent<AudioSource>().Play();
		
			        // The short wait lets the click and happy sounds and the scale tween start
			        // before the grids are swapped.
			        yield return new WaitForSeconds(0.1f);
		        
					// Showing an item means enabling both its sprite and its BoxCollider. Unity
					// delivers OnMouseDown only to objects with an enabled collider, so a hidden
					// grid that kept live colliders would still catch clicks through the visible
					// one.
					for(int k=1; k<=9;k++){
					GameObject.Find("top"+k).GetComponent<SpriteRenderer>().enabled = true;
					GameObject.Find("top"+k).GetComponent<BoxCollider>().enabled = true;
					}

				 	// The loop bounds here (9 tops, 10 heels, 25 flowers, 26 diamonds, 30 buckles)
				 	// are the name ranges each grid uses. Every name from 1 up to the bound must
				 	// exist, because one missing object makes Find return null and stops the
				 	// coroutine with an exception halfway through the swap.
				 	for(int k=1; k<=10;k++){
					GameObject.Find("heel"+k).GetComponent<SpriteRenderer>().enabled = false;
					GameObject.Find("heel"+k).GetComponent<BoxCollider>().enabled = false;
					}

					for(int k=1; k<=25;k++){
					GameObject.Find("flower"+k).GetComponent<SpriteRenderer>().enabled = false;
					GameObject.Find("flower"+k).GetComponent<BoxCollider>().enabled = false;
					}

					for(int k=1; k<=5;k++){
					GameObject.Find("texture"+k).GetComponent<SpriteRenderer>().enabled = false;
					GameObject.Find("texture"+k).GetComponent<BoxCollider>().enabled = false;
					}

					for(int k=1; k<=26;k++){
					GameObject.Find("diamond"+k).GetComponent<SpriteRenderer>().enabled = false;
					GameObject.Find("diamond"+k).GetComponent<BoxCollider>().enabled = false;
					}

					for(int k=1; k<=30;k++){
					GameObject.Find("buckle"+k).GetComponent<SpriteRenderer>().enabled = false;
					GameObject.Find("buckle"+k).GetComponent<BoxCollider>().enabled = false;
					}

	}
	
	/// <summary>
	/// Opens the heel step, which becomes reachable once onok has confirmed the top colour. It
	/// plays the happy sound before disabling its button and leaves outer-grid as ontop set it.
	/// </summary>
	private IEnumerator onheel()
	{
					GameObject.Find("happy").GetComponent<AudioSource>().Play();
		             GameObject.Find("button_heel").GetComponent<tk2dButton>().enabled = false;

					iTween.ScaleTo(GameObject.Find("button_heel"), iTween.Hash("x", 0.9090909, "y", 0.9090909, "time", 1f, "easetype", iTween.EaseType.linear));

					GameObject.Find("click").GetComponent<AudioSource>().Play();
		
			        yield return new WaitForSeconds(0.1f);
		        
					// Reopening the heel grid does not clear GameObject2 or load_heels, so an
					// earlier heel choice stays on the previews until a new heel is clicked.
					for(int k=1; k<=10;k++){
					GameObject.Find("heel"+k).GetComponent<SpriteRenderer>().enabled = true;
					GameObject.Find("heel"+k).GetComponent<BoxCollider>().enabled = true;
					}

				 	for(int k=1; k<=9;k++){
					GameObject.Find("top"+k).GetComponent<SpriteRenderer>().enabled = false;
					GameObject.Find("top"+k).GetComponent<BoxCollider>().enabled = false;
					}

					for(int k=1; k<=25;k++){
					GameObject.Find("flower"+k).GetComponent<SpriteRenderer>().enabled = false;
					GameObject.Find("flower"+k).GetComponent<BoxCollider>().enabled = false;
					}

					for(int k=1; k<=5;k++){
					GameObject.Find("texture"+k).GetComponent<SpriteRenderer>().enabled = false;
					GameObject.Find("texture"+k).GetComponent<BoxCollider>().enabled = false;
					}

					for(int k=1; k<=26;k++){
					GameObject.Find("diamond"+k).GetComponent<SpriteRenderer>().enabled = false;
					GameObject.Find("diamond"+k).GetComponent<BoxCollider>().enabled = false;
					}

					for(int k=1; k<=30;k++){
					GameObject.Find("buckle"+k).GetComponent<SpriteRenderer>().enabled = false;
					GameObject.Find("buckle"+k).GetComponent<BoxCollider>().enabled = false;
					}

	}

	/// <summary>
	/// Opens the flower step, reached after onok3 confirms the diamond. It hides OK3, the diamond
	/// step's confirm button, and disables its collider, so the diamond step cannot be confirmed
	/// again while flowers are showing.
	/// </summary>
	private IEnumerator onflower()
	{

		GameObject.Find("happy").GetComponent<AudioSource>().Play();

		iTween.ScaleTo(GameObject.Find("button_flower"), iTween.Hash("x", 0.9090909, "y", 0.9090909, "time", 1f, "easetype", iTween.EaseType.linear));

		GameObject.Find("button_flower").GetComponent<tk2dButton>().enabled = false;
		                    GameObject.Find("OK3").GetComponent<SpriteRenderer>().enabled = false;
		                     GameObject.Find("OK3").GetComponent<BoxCollider>().enabled = false;
							GameObject.Find("click").GetComponent<AudioSource>().Play();
		
			        yield return new WaitForSeconds(0.1f);

		      	for(int k=1; k<=25;k++){
					GameObject.Find("flower"+k).GetComponent<SpriteRenderer>().enabled = true;
					GameObject.Find("flower"+k).GetComponent<BoxCollider>().enabled = true;
					}

					for(int k=1; k<=9;k++){
					GameObject.Find("top"+k).GetComponent<SpriteRenderer>().enabled = false;
					GameObject.Find("top"+k).GetComponent<BoxCollider>().enabled = false;
					}

					for(int k=1; k<=10;k++){
					GameObject.Find("heel"+k).GetComponent<SpriteRenderer>().enabled = false;
					GameObject.Find("heel"+k).GetComponent<BoxCollider>().enabled = false;
					}

					for(int k=1; k<=5;k++){
					GameObject.Find("texture"+k).GetComponent<SpriteRenderer>().enabled = false;
					GameObject.Find("texture"+k).GetComponent<BoxCollider>().enabled = false;
					}

					for(int k=1; k<=26;k++){
					GameObject.Find("diamond"+k).GetComponent<SpriteRenderer>().enabled = false;
					GameObject.Find("diamond"+k).GetComponent<BoxCollider>().enabled = false;
					}

					for(int k=1; k<=30;k++){
					GameObject.Find("buckle"+k).GetComponent<SpriteRenderer>().enabled = false;
					GameObject.Find("buckle"+k).GetComponent<BoxCollider>().enabled = false;
					}
	}

	/// <summary>
	/// Opens the pattern step, reached after onok4 confirms the flower. It hides OK4 and disables
	/// its collider for the same reason the other steps hide the previous confirm button.
	/// </summary>
	private IEnumerator ontexture()
	{
	
		GameObject.Find("happy").GetComponent<AudioSource>().Play();

		GameObject.Find("button_texture").GetComponent<tk2dButton>().enabled = false;

		iTween.ScaleTo(GameObject.Find("button_texture"), iTween.Hash("x", 0.9090909, "y", 0.9090909, "time", 1f, "easetype", iTween.EaseType.linear));

		                    GameObject.Find("OK4").GetComponent<SpriteRenderer>().enabled = false;
		                     GameObject.Find("OK4").GetComponent<BoxCollider>().enabled = false;
							GameObject.Find("click").GetComponent<AudioSource>().Play();
		
			        yield return new WaitForSeconds(0.1f);

		      	// Twenty pattern buttons, matching ontexture1 to ontexture20 and the 1 to 20 loop
		      	// in TextureFunction.
		      	for(int k=1; k<=20;k++){
					GameObject.Find("texture"+k).GetComponent<SpriteRenderer>().enabled = true;
					GameObject.Find("texture"+k).GetComponent<BoxCollider>().enabled = true;
					}

					for(int k=1; k<=9;k++){
					GameObject.Find("top"+k).GetComponent<SpriteRenderer>().enabled = false;
					GameObject.Find("top"+k).GetComponent<BoxCollider>().enabled = false;
					}

					for(int k=1; k<=10;k++){
					GameObject.Find("heel"+k).GetComponent<SpriteRenderer>().enabled = false;
					GameObject.Find("heel"+k).GetComponent<BoxCollider>().enabled = false;
					}

					for(int k=1; k<=25;k++){
					GameObject.Find("flower"+k).GetComponent<SpriteRenderer>().enabled = false;
					GameObject.Find("flower"+k).GetComponent<BoxCollider>().enabled = false;
					}

					for(int k=1; k<=26;k++){
					GameObject.Find("diamond"+k).GetComponent<SpriteRenderer>().enabled = false;
					GameObject.Find("diamond"+k).GetComponent<BoxCollider>().enabled = false;
					}

					for(int k=1; k<=30;k++){
					GameObject.Find("buckle"+k).GetComponent<SpriteRenderer>().enabled = false;
					GameObject.Find("buckle"+k).GetComponent<BoxCollider>().enabled = false;
					}
	}

	/// <summary>
	/// Opens the diamond step, reached after onok2 confirms the buckle. It disables OK2's
	/// tk2dButton and hides its sprite before the grid swap, so the buckle step is closed for good.
	/// </summary>
	private IEnumerator ondiamond()
	{
		
		GameObject.Find("happy").GetComponent<AudioSource>().Play();

		GameObject.Find("button_diamond").GetComponent<tk2dButton>().enabled = false;

		iTween.ScaleTo(GameObject.Find("button_diamond"), iTween.Hash("x", 0.9090909, "y",0.9090909, "time", 1f, "easetype", iTween.EaseType.linear));

		GameObject.Find("OK2").GetComponent<tk2dButton>().enabled = false;
		                     GameObject.Find("OK2").GetComponent<SpriteRenderer>().enabled = false;
							GameObject.Find("click").GetComponent<AudioSource>().Play();
		
			        yield return new WaitForSeconds(0.1f);

		      		for(int k=1; k<=26;k++){
					GameObject.Find("diamond"+k).GetComponent<SpriteRenderer>().enabled = true;
					GameObject.Find("diamond"+k).GetComponent<BoxCollider>().enabled = true;
					}

					for(int k=1; k<=9;k++){
					GameObject.Find("top"+k).GetComponent<SpriteRenderer>().enabled = false;
					GameObject.Find("top"+k).GetComponent<BoxCollider>().enabled = false;
					}

					for(int k=1; k<=10;k++){
					GameObject.Find("heel"+k).GetComponent<SpriteRenderer>().enabled = false;
					GameObject.Find("heel"+k).GetComponent<BoxCollider>().enabled = false;
					}

					for(int k=1; k<=25;k++){
					GameObject.Find("flower"+k).GetComponent<SpriteRenderer>().enabled = false;
					GameObject.Find("flower"+k).GetComponent<BoxCollider>().enabled = false;
					}

					for(int k=1; k<=5;k++){
					GameObject.Find("texture"+k).GetComponent<SpriteRenderer>().enabled = false;
					GameObject.Find("texture"+k).GetComponent<BoxCollider>().enabled = false;
					}

					for(int k=1; k<=30;k++){
					GameObject.Find("buckle"+k).GetComponent<SpriteRenderer>().enabled = false;
					GameObject.Find("buckle"+k).GetComponent<BoxCollider>().enabled = false;
					}
	}

	/// <summary>
	/// Opens the buckle step, reached after onok1 confirms the heel colour.
	/// </summary>
	private IEnumerator onbuckle()
	{
				GameObject.Find("happy").GetComponent<AudioSource>().Play();

				// iTween.Stop halts every tween running on button_buckle, which ends the ping-pong
				// pulse that onok1 started. This coroutine then starts no fixed-scale tween, so
				// the button stays at whatever scale the pulse had reached when it was pressed.
				iTween.Stop(GameObject.Find("button_buckle"));

				GameObject.Find("button_buckle").GetComponent<tk2dButton>().enabled = false;

					GameObject.Find("click").GetComponent<AudioSource>().Play();
							// OK1 is the heel-colour confirm button. Hiding it and disabling its
							// tk2dButton closes the heel step before the buckle grid appears.
							GameObject.Find("OK1").GetComponent<SpriteRenderer>().enabled = false;
							GameObject.Find("OK1").GetComponent<tk2dButton>().enabled = false;

			        yield return new WaitForSeconds(0.1f);

		      		for(int k=1; k<=30;k++){
					GameObject.Find("buckle"+k).GetComponent<SpriteRenderer>().enabled = true;
					GameObject.Find("buckle"+k).GetComponent<BoxCollider>().enabled = true;
					}

					for(int k=1; k<=9;k++){
					GameObject.Find("top"+k).GetComponent<SpriteRenderer>().enabled = false;
					GameObject.Find("top"+k).GetComponent<BoxCollider>().enabled = false;
					}

					for(int k=1; k<=10;k++){
					GameObject.Find("heel"+k).GetComponent<SpriteRenderer>().enabled = false;
					GameObject.Find("heel"+k).GetComponent<BoxCollider>().enabled = false;
					}

					for(int k=1; k<=25;k++){
					GameObject.Find("flower"+k).GetComponent<SpriteRenderer>().enabled = false;
					GameObject.Find("flower"+k).GetComponent<BoxCollider>().enabled = false;
					}

					for(int k=1; k<=5;k++){
					GameObject.Find("texture"+k).GetComponent<SpriteRenderer>().enabled = false;
					GameObject.Find("texture"+k).GetComponent<BoxCollider>().enabled = false;
					}

					for(int k=1; k<=26;k++){
					GameObject.Find("diamond"+k).GetComponent<SpriteRenderer>().enabled = false;
					GameObject.Find("diamond"+k).GetComponent<BoxCollider>().enabled = false;
					}
	}

	/// <summary>
	/// Picks style 1. countershoe records the index of the chosen style, because TextureFunction
	/// appends it to the pattern name: picking "a" while on style 1 looks up "a1". GameObjectString
	/// stores the style object's name so obj0 to obj9 can tint it later.
	/// </summary>
	public void ontop1()
	{

		           GameObject.Find("click").GetComponent<AudioSource>().Play();
					// Must match the digit in this handler's name. TextureFunction builds pattern
					// object names from it.
					GameManager.Instance.countershoe=1;
					// Reveals the chosen style's full-size object. onok later copies this object's
					// sprite into load_tops, using the name stored on the next line.
					GameObject.Find("top_0051_1").GetComponent<SpriteRenderer>().enabled = true;
					GameManager.Instance.GameObjectString = "top_0051_1";

					// Gud2, Gud3 and the particles sound are the effects played when a part is
					// picked. The objN handlers play Gud and Gud1 instead, when a colour is
					// applied.
					GameObject.Find("Gud2").GetComponent<ParticleSystem>().Play();
					GameObject.Find("Gud3").GetComponent<ParticleSystem>().Play();
					GameObject.Find("particles").GetComponent<AudioSource>().Play();

				    // Hides the nine style buttons and disables their tk2dButtons so no second
				    // style can be picked. Their BoxColliders are left as they were.
				    for(int k=1; k<=9;k++){
					GameObject.Find("top"+k).GetComponent<SpriteRenderer>().enabled = false;
					GameObject.Find("top"+k).GetComponent<tk2dButton>().enabled = false;
					 }
						// Turns obj1 (0) to obj1 (9) into colour swatches. Each gets the chosen
						// style's sprite tinted with colors[i]; for example, obj1 (4) shows
						// top_0051_1's sprite tinted colors[4]. Enabling tk2dButton and
						// BoxCollider makes each swatch pressable, and pressing swatch n runs
						// objN.
						for(int i=0; i<=9;i++){
		             GameObject.Find("obj1 ("+i+")").GetComponent<SpriteRenderer>().sprite = GameObject.Find("top_0051_1").GetComponent<SpriteRenderer>().sprite;
			         GameObject.Find("obj1 ("+i+")").GetComponent<SpriteRenderer>().color = colors[i];
		             GameObject.Find("obj1 ("+i+")").GetComponent<tk2dButton>().enabled = true;
                     GameObject.Find("obj1 ("+i+")").GetComponent<BoxCollider>().enabled = true;
                      }
	}
	/// <summary>
	/// Does the same as ontop1 for style 2, with one extra step: it resizes and moves GameObject2,
	/// which later shows the picked heel, and moves load_heels. Only this style repositions those
	/// objects, so every other style leaves them where the scene placed them.
	/// </summary>
	public void ontop2() 
	{

		            GameObject.Find("click").GetComponent<AudioSource>().Play();
					GameManager.Instance.countershoe=2;
					GameObject.Find("top_0049_2").GetComponent<SpriteRenderer>().enabled = true;
					GameManager.Instance.GameObjectString = "top_0049_2";
		             
					 // The 0.01 second duration makes the resize and the move effectively instant.
					 // Only x is scaled, so the preview is widened or narrowed without changing
					 // its height.
					 iTween.ScaleTo(GameObject.Find("GameObject2"), iTween.Hash("x", 1.059, "time", 0.01f));
					 iTween.MoveTo(GameObject.Find("GameObject2"), iTween.Hash("x",-1.6, "y",-0.6704, "time",0.01f));
             		 // Only y is given, so load_heels keeps its current x and z and moves
             		 // vertically.
             		 iTween.MoveTo(GameObject.Find("load_heels"), iTween.Hash("y",-0.069));

				    GameObject.Find("Gud2").GetComponent<ParticleSystem>().Play();
					GameObject.Find("Gud3").GetComponent<ParticleSystem>().Play();
					GameObject.Find("particles").GetComponent<AudioSource>().Play();

					for(int k=1; k<=9;k++){
					GameObject.Find("top"+k).GetComponent<SpriteRenderer>().enabled = false;
					GameObject.Find("top"+k).GetComponent<tk2dButton>().enabled = false;
					 }

						for(int i=0; i<=9;i++){
		             GameObject.Find("obj1 ("+i+")").GetComponent<SpriteRenderer>().sprite = GameObject.Find("top_0049_2").GetComponent<SpriteRenderer>().sprite;
			         GameObject.Find("obj1 ("+i+")").GetComponent<SpriteRenderer>().color = colors[i];
		             GameObject.Find("obj1 ("+i+")").GetComponent<tk2dButton>().enabled = true;
                     GameObject.Find("obj1 ("+i+")").GetComponent<BoxCollider>().enabled = true;
                      }
					
	}
	/// <summary>
	/// ontop3 to ontop9 repeat ontop1 with their own index and style object. Within each handler,
	/// the object enabled, the name stored in GameObjectString and the sprite copied to the
	/// swatches must all be the same object. If they differ, objN would tint one object while the
	/// swatches show another.
	/// </summary>
	public void ontop3()
	{
 
		           GameObject.Find("click").GetComponent<AudioSource>().Play();
					GameManager.Instance.countershoe=3;
					GameObject.Find("top_0047_3").GetComponent<SpriteRenderer>().enabled = true;
					GameManager.Instance.GameObjectString = "top_0047_3";

					GameObject.Find("Gud2").GetComponent<ParticleSystem>().Play();
					GameObject.Find("Gud3").GetComponent<ParticleSystem>().Play();
					GameObject.Find("particles").GetComponent<AudioSource>().Play();

				    for(int k=1; k<=9;k++){
					GameObject.Find("top"+k).GetComponent<SpriteRenderer>().enabled = false;
					GameObject.Find("top"+k).GetComponent<tk2dButton>().enabled = false;
					 }

			         for(int i=0; i<=9;i++){
		             GameObject.Find("obj1 ("+i+")").GetComponent<SpriteRenderer>().sprite = GameObject.Find("top_0047_3").GetComponent<SpriteRenderer>().sprite;
			         GameObject.Find("obj1 ("+i+")").GetComponent<SpriteRenderer>().color = colors[i];
		             GameObject.Find("obj1 ("+i+")").GetComponent<tk2dButton>().enabled = true;
                     GameObject.Find("obj1 ("+i+")").GetComponent<BoxCollider>().enabled = true;
                      }
	}
	public void ontop4()
	{

		           GameObject.Find("click").GetComponent<AudioSource>().Play();
					GameManager.Instance.countershoe=4;
					GameObject.Find("top_0045_4").GetComponent<SpriteRenderer>().enabled = true;
					GameManager.Instance.GameObjectString = "top_0045_4";

					GameObject.Find("Gud2").GetComponent<ParticleSystem>().Play();
					GameObject.Find("Gud3").GetComponent<ParticleSystem>().Play();
					GameObject.Find("particles").GetComponent<AudioSource>().Play();
					    for(int k=1; k<=9;k++){
					GameObject.Find("top"+k).GetComponent<SpriteRenderer>().enabled = false;
					GameObject.Find("top"+k).GetComponent<tk2dButton>().enabled = false;
					 }
				    for(int i=0; i<=9;i++){
		             GameObject.Find("obj1 ("+i+")").GetComponent<SpriteRenderer>().sprite = GameObject.Find("top_0045_4").GetComponent<SpriteRenderer>().sprite;
			         GameObject.Find("obj1 ("+i+")").GetComponent<SpriteRenderer>().color = colors[i];
		             GameObject.Find("obj1 ("+i+")").GetComponent<tk2dButton>().enabled = true;
                     GameObject.Find("obj1 ("+i+")").GetComponent<BoxCollider>().enabled = true;
                      }

	}
	public void ontop5()
	{

		           GameObject.Find("click").GetComponent<AudioSource>().Play();
					GameManager.Instance.countershoe=5;
					GameObject.Find("top_0043_5").GetComponent<SpriteRenderer>().enabled = true;
					GameManager.Instance.GameObjectString = "top_0043_5";

					GameObject.Find("Gud2").GetComponent<ParticleSystem>().Play();
					GameObject.Find("Gud3").GetComponent<ParticleSystem>().Play();
					GameObject.Find("particles").GetComponent<AudioSource>().Play();
					    for(int k=1; k<=9;k++){
					GameObject.Find("top"+k).GetComponent<SpriteRenderer>().enabled = false;
					GameObject.Find("top"+k).GetComponent<tk2dButton>().enabled = false;
					 }
 					for(int i=0; i<=9;i++){
		             GameObject.Find("obj1 ("+i+")").GetComponent<SpriteRenderer>().sprite = GameObject.Find("top_0043_5").GetComponent<SpriteRenderer>().sprite;
			         GameObject.Find("obj1 ("+i+")").GetComponent<SpriteRenderer>().color = colors[i];
		             GameObject.Find("obj1 ("+i+")").GetComponent<tk2dButton>().enabled = true;
                     GameObject.Find("obj1 ("+i+")").GetComponent<BoxCollider>().enabled = true;
                      }

	}
	public void ontop6()
	{

		          GameObject.Find("click").GetComponent<AudioSource>().Play();
					GameManager.Instance.countershoe=6;
					GameObject.Find("top_0041_6").GetComponent<SpriteRenderer>().enabled = true;
					GameManager.Instance.GameObjectString = "top_0041_6";

					GameObject.Find("Gud2").GetComponent<ParticleSystem>().Play();
					GameObject.Find("Gud3").GetComponent<ParticleSystem>().Play();
					GameObject.Find("particles").GetComponent<AudioSource>().Play();
					    for(int k=1; k<=9;k++){
					GameObject.Find("top"+k).GetComponent<SpriteRenderer>().enabled = false;
					GameObject.Find("top"+k).GetComponent<tk2dButton>().enabled = false;
					 }
						for(int i=0; i<=9;i++){
		             GameObject.Find("obj1 ("+i+")").GetComponent<SpriteRenderer>().sprite = GameObject.Find("top_0041_6").GetComponent<SpriteRenderer>().sprite;
			         GameObject.Find("obj1 ("+i+")").GetComponent<SpriteRenderer>().color = colors[i];
		             GameObject.Find("obj1 ("+i+")").GetComponent<tk2dButton>().enabled = true;
                     GameObject.Find("obj1 ("+i+")").GetComponent<BoxCollider>().enabled = true;
                      }
	}
	public void ontop7()
	{

		         GameObject.Find("click").GetComponent<AudioSource>().Play();
					GameManager.Instance.countershoe=7;
					GameObject.Find("top_0039_7").GetComponent<SpriteRenderer>().enabled = true;
					GameManager.Instance.GameObjectString = "top_0039_7";

					GameObject.Find("Gud2").GetComponent<ParticleSystem>().Play();
					GameObject.Find("Gud3").GetComponent<ParticleSystem>().Play();
					GameObject.Find("particles").GetComponent<AudioSource>().Play();
					    for(int k=1; k<=9;k++){
					GameObject.Find("top"+k).GetComponent<SpriteRenderer>().enabled = false;
					GameObject.Find("top"+k).GetComponent<tk2dButton>().enabled = false;
					 }
						for(int i=0; i<=9;i++){
		             GameObject.Find("obj1 ("+i+")").GetComponent<SpriteRenderer>().sprite = GameObject.Find("top_0039_7").GetComponent<SpriteRenderer>().sprite;
			         GameObject.Find("obj1 ("+i+")").GetComponent<SpriteRenderer>().color = colors[i];
		             GameObject.Find("obj1 ("+i+")").GetComponent<tk2dButton>().enabled = true;
                     GameObject.Find("obj1 ("+i+")").GetComponent<BoxCollider>().enabled = true;
                      }

	}
	public void ontop8()
	{

		            GameObject.Find("click").GetComponent<AudioSource>().Play();
					GameManager.Instance.countershoe=8;
					GameObject.Find("top_0037_8").GetComponent<SpriteRenderer>().enabled = true;
					GameManager.Instance.GameObjectString = "top_0037_8";

					GameObject.Find("Gud2").GetComponent<ParticleSystem>().Play();
					GameObject.Find("Gud3").GetComponent<ParticleSystem>().Play();
					GameObject.Find("particles").GetComponent<AudioSource>().Play();
					    for(int k=1; k<=9;k++){
					GameObject.Find("top"+k).GetComponent<SpriteRenderer>().enabled = false;
					GameObject.Find("top"+k).GetComponent<tk2dButton>().enabled = false;
					 }
						for(int i=0; i<=9;i++){
		             GameObject.Find("obj1 ("+i+")").GetComponent<SpriteRenderer>().sprite = GameObject.Find("top_0037_8").GetComponent<SpriteRenderer>().sprite;
			        GameObject.Find("obj1 ("+i+")").GetComponent<SpriteRenderer>().color = colors[i];
		             GameObject.Find("obj1 ("+i+")").GetComponent<tk2dButton>().enabled = true;
                     GameObject.Find("obj1 ("+i+")").GetComponent<BoxCollider>().enabled = true;
                      }
	}
	public void ontop9()
	{

		            GameObject.Find("click").GetComponent<AudioSource>().Play();
					GameManager.Instance.countershoe=9;
					GameObject.Find("top_0035_9").GetComponent<SpriteRenderer>().enabled = true;
					GameManager.Instance.GameObjectString = "top_0035_9";
					GameObject.Find("Gud2").GetComponent<ParticleSystem>().Play();
					GameObject.Find("Gud3").GetComponent<ParticleSystem>().Play();
					GameObject.Find("particles").GetComponent<AudioSource>().Play();

					    for(int k=1; k<=9;k++){
					GameObject.Find("top"+k).GetComponent<SpriteRenderer>().enabled = false;
					GameObject.Find("top"+k).GetComponent<tk2dButton>().enabled = false;
					 }
			        for(int i=0; i<=9;i++){
		             GameObject.Find("obj1 ("+i+")").GetComponent<SpriteRenderer>().sprite = GameObject.Find("top_0035_9").GetComponent<SpriteRenderer>().sprite;
			         GameObject.Find("obj1 ("+i+")").GetComponent<SpriteRenderer>().color = colors[i];
		             GameObject.Find("obj1 ("+i+")").GetComponent<tk2dButton>().enabled = true;
                     GameObject.Find("obj1 ("+i+")").GetComponent<BoxCollider>().enabled = true;
                      }
	}
	/// <summary>
	/// Applies swatch 0's colour. obj0 to obj9 differ only in which obj1 (n) swatch they read. Each
	/// copies that swatch's current colour, set from colors[n] by an ontopN handler, onto both the
	/// style object and load_tops, then plays the praise effects and slides OK in. Pressing several
	/// swatches in turn just overwrites the colour, so the last one pressed wins.
	/// </summary>
	public void obj0()
	{
		// GameObjectString must already name a style, so one of ontop1 to ontop9 has to run first.
		// If the string names no active object, Find returns null and this line throws before any
		// effect plays.
		GameObject.Find(GameManager.Instance.GameObjectString).GetComponent<SpriteRenderer>().color = GameObject.Find("obj1 (0)").GetComponent<SpriteRenderer>().color;
		GameObject.Find("load_tops").GetComponent<SpriteRenderer>().color = GameObject.Find("obj1 (0)").GetComponent<SpriteRenderer>().color;
		GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
		GameObject.Find("fjob").GetComponent<AudioSource>().Play();
		GameObject.Find("particles").GetComponent<AudioSource>().Play();
        // Slides OK to local x -3.84 at speed 5, so the tween's duration depends on how far OK
        // starts from that point. OnMouseDown sends the same button toward world x -5.4 instead.
        iTween.MoveTo(GameObject.Find("OK"), iTween.Hash("x",-3.84f,"easetype", iTween.EaseType.easeInOutBounce, "speed", 5f,"islocal",true));
	}
	public void obj1()
	{
		GameObject.Find(GameManager.Instance.GameObjectString).GetComponent<SpriteRenderer>().color = GameObject.Find("obj1 (1)").GetComponent<SpriteRenderer>().color;
		GameObject.Find("load_tops").GetComponent<SpriteRenderer>().color = GameObject.Find("obj1 (1)").GetComponent<SpriteRenderer>().color;
        iTween.MoveTo(GameObject.Find("OK"), iTween.Hash("x",-3.84f,"easetype", iTween.EaseType.easeInOutBounce, "speed", 5f,"islocal",true));
		GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
		GameObject.Find("fjob").GetComponent<AudioSource>().Play();
		GameObject.Find("particles").GetComponent<AudioSource>().Play();
	}
	public void obj2()
	{
		GameObject.Find(GameManager.Instance.GameObjectString).GetComponent<SpriteRenderer>().color = GameObject.Find("obj1 (2)").GetComponent<SpriteRenderer>().color;
		GameObject.Find("load_tops").GetComponent<SpriteRenderer>().color = GameObject.Find("obj1 (2)").GetComponent<SpriteRenderer>().color;
        iTween.MoveTo(GameObject.Find("OK"), iTween.Hash("x",-3.84f,"easetype", iTween.EaseType.easeInOutBounce, "speed", 5f,"islocal",true));
		GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
		GameObject.Find("fjob").GetComponent<AudioSource>().Play();
		GameObject.Find("particles").GetComponent<AudioSource>().Play();
	}
	public void obj3()
	{
		GameObject.Find(GameManager.Instance.GameObjectString).GetComponent<SpriteRenderer>().color = GameObject.Find("obj1 (3)").GetComponent<SpriteRenderer>().color;
		GameObject.Find("load_tops").GetComponent<SpriteRenderer>().color = GameObject.Find("obj1 (3)").GetComponent<SpriteRenderer>().color;
        iTween.MoveTo(GameObject.Find("OK"), iTween.Hash("x",-3.84f,"easetype", iTween.EaseType.easeInOutBounce, "speed", 5f,"islocal",true));
		GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
		GameObject.Find("fjob").GetComponent<AudioSource>().Play();
		GameObject.Find("particles").GetComponent<AudioSource>().Play();
	}
	public void obj4()
	{
		GameObject.Find(GameManager.Instance.GameObjectString).GetComponent<SpriteRenderer>().color = GameObject.Find("obj1 (4)").GetComponent<SpriteRenderer>().color;
		GameObject.Find("load_tops").GetComponent<SpriteRenderer>().color = GameObject.Find("obj1 (4)").GetComponent<SpriteRenderer>().color;
        iTween.MoveTo(GameObject.Find("OK"), iTween.Hash("x",-3.84f,"easetype", iTween.EaseType.easeInOutBounce, "speed", 5f,"islocal",true));
		GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
		GameObject.Find("fjob").GetComponent<AudioSource>().Play();
		GameObject.Find("particles").GetComponent<AudioSource>().Play();
	}
	public void obj5()
	{
		GameObject.Find(GameManager.Instance.GameObjectString).GetComponent<SpriteRenderer>().color = GameObject.Find("obj1 (5)").GetComponent<SpriteRenderer>().color;
		GameObject.Find("load_tops").GetComponent<SpriteRenderer>().color = GameObject.Find("obj1 (5)").GetComponent<SpriteRenderer>().color;
        iTween.MoveTo(GameObject.Find("OK"), iTween.Hash("x",-3.84f,"easetype", iTween.EaseType.easeInOutBounce, "speed", 5f,"islocal",true));
		GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
		GameObject.Find("fjob").GetComponent<AudioSource>().Play();
		GameObject.Find("particles").GetComponent<AudioSource>().Play();
	}
	public void obj6()
	{
		GameObject.Find(GameManager.Instance.GameObjectString).GetComponent<SpriteRenderer>().color = GameObject.Find("obj1 (6)").GetComponent<SpriteRenderer>().color;
		GameObject.Find("load_tops").GetComponent<SpriteRenderer>().color = GameObject.Find("obj1 (6)").GetComponent<SpriteRenderer>().color;
        iTween.MoveTo(GameObject.Find("OK"), iTween.Hash("x",-3.84f,"easetype", iTween.EaseType.easeInOutBounce, "speed", 5f,"islocal",true));
		GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
		GameObject.Find("fjob").GetComponent<AudioSource>().Play();
		GameObject.Find("particles").GetComponent<AudioSource>().Play();
	}
	public void obj7()
	{
		GameObject.Find(GameManager.Instance.GameObjectString).GetComponent<SpriteRenderer>().color = GameObject.Find("obj1 (7)").GetComponent<SpriteRenderer>().color;
		GameObject.Find("load_tops").GetComponent<SpriteRenderer>().color = GameObject.Find("obj1 (7)").GetComponent<SpriteRenderer>().color;
        iTween.MoveTo(GameObject.Find("OK"), iTween.Hash("x",-3.84f,"easetype", iTween.EaseType.easeInOutBounce, "speed", 5f,"islocal",true));
		GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
		GameObject.Find("fjob").GetComponent<AudioSource>().Play();
		GameObject.Find("particles").GetComponent<AudioSource>().Play();
	}
	public void obj8()
	{
		GameObject.Find(GameManager.Instance.GameObjectString).GetComponent<SpriteRenderer>().color = GameObject.Find("obj1 (8)").GetComponent<SpriteRenderer>().color;
		GameObject.Find("load_tops").GetComponent<SpriteRenderer>().color = GameObject.Find("obj1 (8)").GetComponent<SpriteRenderer>().color;
        iTween.MoveTo(GameObject.Find("OK"), iTween.Hash("x",-3.84f,"easetype", iTween.EaseType.easeInOutBounce, "speed", 5f,"islocal",true));
		GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
		GameObject.Find("fjob").GetComponent<AudioSource>().Play();
		GameObject.Find("particles").GetComponent<AudioSource>().Play();
	}
	public void obj9()
	{
		
		GameObject.Find(GameManager.Instance.GameObjectString).GetComponent<SpriteRenderer>().color = GameObject.Find("obj1 (9)").GetComponent<SpriteRenderer>().color;
		GameObject.Find("load_tops").GetComponent<SpriteRenderer>().color = GameObject.Find("obj1 (9)").GetComponent<SpriteRenderer>().color;
		// obj9 plays Gud1 and the sounds before Gud and moves OK last. The order differs from obj0
		// to obj8, but the end state is the same.
		GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("fjob").GetComponent<AudioSource>().Play();
		GameObject.Find("particles").GetComponent<AudioSource>().Play();
		GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
        iTween.MoveTo(GameObject.Find("OK"), iTween.Hash("x",-3.84f,"easetype", iTween.EaseType.easeInOutBounce, "speed", 5f,"islocal",true));
	}
	/// <summary>
	/// Confirms the top colour. The style's colour has already reached load_tops through the last
	/// objN call, and this handler adds the sprite, so the preview ends up showing the tinted
	/// style.
	/// </summary>
	public void onok()
	{
		           GameObject.Find("Wow").GetComponent<AudioSource>().Play();
		           GameObject.Find("click").GetComponent<AudioSource>().Play();
		           GameObject.Find("OK").GetComponent<tk2dButton>().enabled = false;
				       // The sprite is read from the object named in GameObjectString, so this
				       // also depends on an earlier ontopN call.
				       GameObject.Find("load_tops").GetComponent<SpriteRenderer>().sprite = GameObject.Find(GameManager.Instance.GameObjectString).GetComponent<SpriteRenderer>().sprite;

		       		// Hides all ten swatches and disables both their tk2dButtons and colliders, so
		       		// no colour can be applied after the top step is confirmed.
		       		for(int i=0; i<=9;i++){
		              GameObject.Find("obj1 ("+i+")").GetComponent<SpriteRenderer>().enabled = false;
                      GameObject.Find("obj1 ("+i+")").GetComponent<tk2dButton>().enabled = false;
                       GameObject.Find("obj1 ("+i+")").GetComponent<BoxCollider>().enabled = false;
                      }

		       // Re-enables button_heel and starts its pulse, which hands control to the heel
		       // step; onheel then disables the button again when it runs.
		       GameObject.Find("button_heel").GetComponent<tk2dButton>().enabled = true;

           iTween.ScaleTo(GameObject.Find("button_heel"), iTween.Hash("x", 1, "y",1, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
	}

	/// <summary>
	/// Confirms the heel colour. OK1 is disabled first, then the ten obj2 swatches filled by
	/// OnMouseDown's heel branch are hidden and made unclickable. Finally button_buckle is unlocked
	/// and pulsed.
	/// </summary>
	public void onok1()
	{
		        GameObject.Find("OK1").GetComponent<tk2dButton>().enabled = false;
			    GameObject.Find("Wow").GetComponent<AudioSource>().Play();
		        GameObject.Find("click").GetComponent<AudioSource>().Play();
		       for( int i=0; i<=9;i++){
		        GameObject.Find("obj2 ("+i+")").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("obj2 ("+i+")").GetComponent<tk2dButton>().enabled = false;
                 GameObject.Find("obj2 ("+i+")").GetComponent<BoxCollider>().enabled = false;

		       }   
		         GameObject.Find("button_buckle").GetComponent<tk2dButton>().enabled = true;

           iTween.ScaleTo(GameObject.Find("button_buckle"), iTween.Hash("x", 1, "y",1, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
	   
	}
	/// <summary>
	/// Confirms the buckle. It unlocks and pulses the diamond step, and only then hides the 30
	/// buckles. OnMouseDown's BUCKLE branch keeps those buckles visible after each pick, so the
	/// choice can be changed right up to this point.
	/// </summary>
	public void onok2()
	{
				GameObject.Find("OK2").GetComponent<tk2dButton>().enabled = false;
			    GameObject.Find("Wow").GetComponent<AudioSource>().Play();
		        GameObject.Find("click").GetComponent<AudioSource>().Play();
				 GameObject.Find("button_diamond").GetComponent<tk2dButton>().enabled = true;
           iTween.ScaleTo(GameObject.Find("button_diamond"), iTween.Hash("x", 1, "y", 1, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
                for(int k=1; k<=30;k++){
					GameObject.Find("buckle"+k).GetComponent<SpriteRenderer>().enabled = false;
					GameObject.Find("buckle"+k).GetComponent<BoxCollider>().enabled = false;
					}
	   
	}
	/// <summary>
	/// Confirms the diamond. It unlocks and pulses the flower step and hides the 26 diamonds, which
	/// OnMouseDown's diamond branch kept clickable after each pick.
	/// </summary>
	public void onok3()
	{

		GameObject.Find("OK3").GetComponent<tk2dButton>().enabled = false;
			    GameObject.Find("Wow").GetComponent<AudioSource>().Play();
		        GameObject.Find("click").GetComponent<AudioSource>().Play();
				GameObject.Find("button_flower").GetComponent<tk2dButton>().enabled = true;

				iTween.ScaleTo(GameObject.Find("button_flower"), iTween.Hash("x",1, "y", 1, "time",1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

					for(int k=1; k<=26;k++){
					GameObject.Find("diamond"+k).GetComponent<SpriteRenderer>().enabled = false;
					GameObject.Find("diamond"+k).GetComponent<BoxCollider>().enabled = false;
					}
	}

	/// <summary>
	/// Confirms the flower. It hides the 25 flowers that OnMouseDown's flower branch kept open,
	/// then unlocks and pulses the pattern step.
	/// </summary>
	public void onok4()
	{
		           GameObject.Find("OK4").GetComponent<tk2dButton>().enabled = false;
			    GameObject.Find("Wow").GetComponent<AudioSource>().Play();
		        GameObject.Find("click").GetComponent<AudioSource>().Play();
					for(int k=1; k<=25;k++){
					GameObject.Find("flower"+k).GetComponent<SpriteRenderer>().enabled = false;
					GameObject.Find("flower"+k).GetComponent<BoxCollider>().enabled = false;
					}
					GameObject.Find("button_texture").GetComponent<tk2dButton>().enabled = true;
					iTween.ScaleTo(GameObject.Find("button_texture"), iTween.Hash("x",1,"y",1,"time",1f,"easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
	}

	/// <summary>
	/// Finishes the design. The ten colour wedges' tk2dButtons and OK5 are disabled before anything
	/// else, so no further pattern colour can be applied once this runs. Then the next button
	/// slides in, and the wedges and outer-grid are hidden.
	/// </summary>
	public void onok5()
	{
		           GameObject.Find("circle-part (0)").GetComponent<tk2dButton>().enabled = false;
		           GameObject.Find("circle-part (1)").GetComponent<tk2dButton>().enabled = false;
		           GameObject.Find("circle-part (2)").GetComponent<tk2dButton>().enabled = false;
		           GameObject.Find("circle-part (3)").GetComponent<tk2dButton>().enabled = false;
		           GameObject.Find("circle-part (4)").GetComponent<tk2dButton>().enabled = false;
		           GameObject.Find("circle-part (5)").GetComponent<tk2dButton>().enabled = false;
		           GameObject.Find("circle-part (6)").GetComponent<tk2dButton>().enabled = false;
		           GameObject.Find("circle-part (7)").GetComponent<tk2dButton>().enabled = false;
		           GameObject.Find("circle-part (8)").GetComponent<tk2dButton>().enabled = false;
		           GameObject.Find("circle-part (9)").GetComponent<tk2dButton>().enabled = false;
					GameObject.Find("OK5").GetComponent<tk2dButton>().enabled = false;

		           				  GameObject.Find("Wow").GetComponent<AudioSource>().Play();
		        GameObject.Find("click").GetComponent<AudioSource>().Play();
		           // next rises to local y 2.329 over one second with a bouncing ease. OnComplete
		           // names f1 and OnCompleteTarget names this GameObject, so iTween calls f1 on it
		           // when the tween ends.
		           iTween.MoveTo(GameObject.Find("next"), iTween.Hash("y",2.329f, "easetype",iTween.EaseType.easeInOutBounce , "time", 1f,"islocal",true,"OnComplete","f1","OnCompleteTarget",this.gameObject));

		           GameObject.Find("circle-part (0)").GetComponent<SpriteRenderer>().enabled = false;
		           GameObject.Find("circle-part (1)").GetComponent<SpriteRenderer>().enabled = false;
		           GameObject.Find("circle-part (2)").GetComponent<SpriteRenderer>().enabled = false;
		           GameObject.Find("circle-part (3)").GetComponent<SpriteRenderer>().enabled = false;
		           GameObject.Find("circle-part (4)").GetComponent<SpriteRenderer>().enabled = false;
		           GameObject.Find("circle-part (5)").GetComponent<SpriteRenderer>().enabled = false;
		           GameObject.Find("circle-part (6)").GetComponent<SpriteRenderer>().enabled = false;
		           GameObject.Find("circle-part (7)").GetComponent<SpriteRenderer>().enabled = false;
		           GameObject.Find("circle-part (8)").GetComponent<SpriteRenderer>().enabled = false;
		           GameObject.Find("circle-part (9)").GetComponent<SpriteRenderer>().enabled = false;

		           GameObject.Find("outer-grid").GetComponent<SpriteRenderer>().enabled = false;

	}
	/// <summary>
	/// Receives the completion callback from onok5's tween. Its body is empty, so the tween
	/// finishing changes nothing further.
	/// </summary>
	public void f1()
	{

	}

	/// <summary>
	/// Handles clicks on objects that carry this component. It branches on this object's own tag
	/// and copies this object's sprite or colour into the previews, so one script serves heels,
	/// colour swatches, buckles, diamonds and flowers. A GameObject has a single tag, so at most
	/// one branch runs per click. A click on any other tag runs only the first two lines.
	/// </summary>
	public void OnMouseDown()
	{
		               // Every click, whatever the tag, starts sending OK toward world x -5.4. No
		               // islocal flag is passed, unlike the objN handlers, which move OK to local
		               // x -3.84.
		               iTween.MoveTo(GameObject.Find("OK"), iTween.Hash("x",-5.4f , "easetype", iTween.EaseType.easeInOutBounce, "speed", 5f));
		               Debug.Log("HEEL");

		               // Heel pick. The heel's sprite goes to GameObject2 and load_heels, and the
		               // heel grid closes at once. Then obj2 (0) to obj2 (9) become swatches of
		               // the picked heel tinted with colors2[j]; for example, obj2 (2) gets
		               // colors2[2]. Only their colliders are enabled here.
		               if(transform.tag == "heel")
		               {
							           Debug.Log("HEEL1");
					     				GameObject.Find("click").GetComponent<AudioSource>().Play();

					      	    		 GameObject.Find("GameObject2").GetComponent<SpriteRenderer>().sprite = this.gameObject.GetComponent<SpriteRenderer>().sprite;
		                                 GameObject.Find("load_heels").GetComponent<SpriteRenderer>().sprite = this.gameObject.GetComponent<SpriteRenderer>().sprite;

		                                 GameObject.Find("GameObject2").GetComponent<SpriteRenderer>().enabled = true;

									     GameObject.Find("Gud2").GetComponent<ParticleSystem>().Play();
		                                 GameObject.Find("Gud3").GetComponent<ParticleSystem>().Play();
		             
					                     GameObject.Find("particles").GetComponent<AudioSource>().Play();

					      					for(int k=1; k<=10;k++){
					GameObject.Find("heel"+k).GetComponent<SpriteRenderer>().enabled = false;
					GameObject.Find("heel"+k).GetComponent<BoxCollider>().enabled = false;
					}

									  for(int j=0; j<=9;j++){
										             		// AudioSource.Play restarts the clip on each call,
										             		// so the ten calls in this loop end with a single
										             		// click playing from the last iteration.
										             		GameObject.Find("click").GetComponent<AudioSource>().Play();

		             GameObject.Find("obj2 ("+j+")").GetComponent<SpriteRenderer>().sprite = GameObject.Find("GameObject2").GetComponent<SpriteRenderer>().sprite;

									GameObject.Find("obj2 ("+j+")").GetComponent<SpriteRenderer>().color = colors2[j];
									GameObject.Find("obj2 ("+j+")").GetComponent<BoxCollider>().enabled = true;
									  }
		               }
		               
		               // Heel colour pick. Copies this object's tint onto GameObject2 and
		               // load_heels and slides OK1 in, so onok1 can confirm the heel step. Picking
		               // again overwrites the tint.
		               if(transform.tag == "colouredshoes")
		               {
							GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
						    GameObject.Find("fjob").GetComponent<AudioSource>().Play();
					        GameObject.Find("click").GetComponent<AudioSource>().Play();
					        GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
		                   GameObject.Find("GameObject2").GetComponent<SpriteRenderer>().color = this.gameObject.GetComponent<SpriteRenderer>().color;
                           GameObject.Find("load_heels").GetComponent<SpriteRenderer>().color = this.gameObject.GetComponent<SpriteRenderer>().color;
                     		iTween.MoveTo(GameObject.Find("OK1"), iTween.Hash("x",-3.84f,"easetype", iTween.EaseType.easeInOutBounce, "speed", 5f,"islocal",true));

                     		// counter counts heel colour picks made since Start, repeats included.
                     		// After three picks in one visit to the scene it reads 3.
                     		GameManager.Instance.counter++;
		        		}

		               // Buckle pick. This object's sprite goes to GameObject3 and load_buckles,
		               // GameObject3 is shown, and OK2 slides in. Unlike the heel branch, the 30
		               // buckles are re-enabled rather than hidden, so another buckle can still
		               // replace this one until onok2 closes the grid.
		               if(transform.tag == "BUCKLE")
		               {
									    GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
		                                GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
									    GameObject.Find("fjob").GetComponent<AudioSource>().Play();
					      	   		    GameObject.Find("click").GetComponent<AudioSource>().Play();
					                    GameObject.Find("particles").GetComponent<AudioSource>().Play();

					     				GameObject.Find("GameObject3").GetComponent<SpriteRenderer>().sprite = this.gameObject.GetComponent<SpriteRenderer>().sprite;
					                    GameObject.Find("load_buckles").GetComponent<SpriteRenderer>().sprite = this.gameObject.GetComponent<SpriteRenderer>().sprite;

					                    GameObject.Find("GameObject3").GetComponent<SpriteRenderer>().enabled = true;
		                                iTween.MoveTo(GameObject.Find("OK2"), iTween.Hash("x",-3.84f , "easetype", iTween.EaseType.easeInOutBounce, "speed", 5f,"islocal",true));

		                       for(int k=1; k<=30;k++){
									GameObject.Find("buckle"+k).GetComponent<SpriteRenderer>().enabled = true;
									GameObject.Find("buckle"+k).GetComponent<BoxCollider>().enabled = true;
									}

		               }

		               // Diamond pick, following the buckle pattern. The sprite goes to
		               // GameObject4 and load_diamonds, OK3 slides in for onok3, and the 26
		               // diamonds stay clickable so the pick can be replaced.
		               if(transform.tag == "diamond")
		               {
									    GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
						                GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
									    GameObject.Find("fjob").GetComponent<AudioSource>().Play();
					      	            GameObject.Find("click").GetComponent<AudioSource>().Play();
					                    GameObject.Find("particles").GetComponent<AudioSource>().Play();

					      	    		 GameObject.Find("GameObject4").GetComponent<SpriteRenderer>().sprite = this.gameObject.GetComponent<SpriteRenderer>().sprite;
		                                GameObject.Find("load_diamonds").GetComponent<SpriteRenderer>().sprite = this.gameObject.GetComponent<SpriteRenderer>().sprite;

		                                 GameObject.Find("GameObject4").GetComponent<SpriteRenderer>().enabled = true;
		                                iTween.MoveTo(GameObject.Find("OK3"), iTween.Hash("x",-3.84f , "easetype", iTween.EaseType.easeInOutBounce, "speed", 5f,"islocal",true));

		                                    for(int k=1; k<=26;k++){
											GameObject.Find("diamond"+k).GetComponent<SpriteRenderer>().enabled = true;
											GameObject.Find("diamond"+k).GetComponent<BoxCollider>().enabled = true;
											}
		               }
		               // Flower pick, following the same pattern. The sprite goes to GameObject5
		               // and load_flowers, OK4 slides in for onok4, and the 25 flowers stay
		               // clickable until that confirm.
		               if(transform.tag == "flower")
		               {
									    GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
						                GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
									    GameObject.Find("fjob").GetComponent<AudioSource>().Play();
					      	            GameObject.Find("click").GetComponent<AudioSource>().Play();
					                    GameObject.Find("particles").GetComponent<AudioSource>().Play();

					      	    		 GameObject.Find("GameObject5").GetComponent<SpriteRenderer>().sprite = this.gameObject.GetComponent<SpriteRenderer>().sprite;
		                                GameObject.Find("load_flowers").GetComponent<SpriteRenderer>().sprite = this.gameObject.GetComponent<SpriteRenderer>().sprite;

		                                 GameObject.Find("GameObject5").GetComponent<SpriteRenderer>().enabled = true;
		                                iTween.MoveTo(GameObject.Find("OK4"), iTween.Hash("x",-3.84f , "easetype", iTween.EaseType.easeInOutBounce, "speed", 5f,"islocal",true));

		                               for(int k=1; k<=25;k++){
										GameObject.Find("flower"+k).GetComponent<SpriteRenderer>().enabled = true;
										GameObject.Find("flower"+k).GetComponent<BoxCollider>().enabled = true;
										}
		                }
	}
	/// <summary>
	/// ontexture1 to ontexture20 each pass a pattern base name to TextureFunction, which appends
	/// the style number. With countershoe 3, ontexture1 selects the object Designt3 and ontexture6
	/// selects a3. Each base name therefore needs an object for every style number that can be
	/// picked.
	/// </summary>
	public void ontexture1()
	{
		TextureFunction("Designt");
	}
		public void ontexture2()
	{
		TextureFunction("Designtt");	
	}
		public void ontexture3()
	{
		TextureFunction("Designttt");
		
	}
		public void ontexture4()
	{
		TextureFunction("Designtttt");
		
	}
		public void ontexture5()
	{
		TextureFunction("Designttttt");
	}
		public void ontexture6()
	{
		TextureFunction("a");
	}
		public void ontexture7()
	{
		TextureFunction("b");
	}
		public void ontexture8()
	{
		TextureFunction("c");
	}
		public void ontexture9()
	{
		TextureFunction("d");
	}
		public void ontexture10()
	{
		TextureFunction("e");
	}
		public void ontexture11()
	{
		TextureFunction ("f");
	}
		public void ontexture12()
	{
		TextureFunction("g");
	}
		public void ontexture13()
	{
		TextureFunction("h");
	}
		public void ontexture14()
	{
		TextureFunction("i");
	}
		public void ontexture15()
	{
		TextureFunction("j");
	}
		public void ontexture16()
	{
		TextureFunction("k");
	}
		public void ontexture17()
	{
		TextureFunction("l");
	}

		public void ontexture18()
	{
		TextureFunction("m");
	}
		public void ontexture19()
	{
		TextureFunction("n");
	}
		public void ontexture20()
	{
		TextureFunction("o");
	}
		/// <summary>
		/// oncolor1 to oncolor10 start colorpicker with their own number, and colorpicker subtracts
		/// one: oncolor1 applies circle-part (0) and oncolor10 applies circle-part (9). Each press
		/// starts a separate coroutine, so quick presses can leave several one-second waits
		/// running, each ending with its own OK5 slide.
		/// </summary>
		public void oncolor1()
	{
		StartCoroutine(colorpicker(1));
	}
		public void oncolor2()
	{
		StartCoroutine(colorpicker(2));
	}
		public void oncolor3()
	{
		StartCoroutine(colorpicker(3));
	}
		public void oncolor4()
	{
		StartCoroutine(colorpicker(4));
	}
		public void oncolor5()
	{
		StartCoroutine(colorpicker(5));
	}
		public void oncolor6()
	{
		StartCoroutine(colorpicker(6));
	}
		public void oncolor7()
	{
		StartCoroutine(colorpicker(7));
	}
		public void oncolor8()
	{
		StartCoroutine(colorpicker(8));
	}
		public void oncolor9()
	{
		StartCoroutine(colorpicker(9));
	}
		public void oncolor10()
	{
		StartCoroutine(colorpicker(10));
	}


/// <summary>
/// Applies a picked pattern to the chosen style and opens the pattern-colour stage. It hides all
/// twenty pattern buttons and shows the ten colour wedges with their tk2dButtons enabled. Then the
/// branch whose number equals countershoe reveals txtrname plus that digit, copies its sprite into
/// load_txtures, and stores the full name in texture4color. For example, txtrname b with
/// countershoe 4 reveals b4 and stores b4.
/// </summary>
private void TextureFunction(string txtrname){

						GameObject.Find("particles").GetComponent<AudioSource>().Play();

		                 for( int k=1; k<=20; k++){
		                 GameObject.Find("texture"+k).GetComponent<SpriteRenderer>().enabled = false;
                         GameObject.Find("texture"+k).GetComponent<BoxCollider>().enabled = false;
		                                }
                                         for( int k=0; k<=9; k++){
		                 GameObject.Find("circle-part ("+k+")").GetComponent<SpriteRenderer>().enabled = true;
                         GameObject.Find("circle-part ("+k+")").GetComponent<tk2dButton>().enabled = true;
		                                }

		            		// Only ontop1 to ontop9 set countershoe, so values 1 to 9 are the ones
		            		// that match a branch. Any other value skips every branch:
		            		// load_txtures and texture4color keep whatever they held before, while
		            		// the wedges still appear.
		            		if(GameManager.Instance.countershoe == 1){
		                 GameObject.Find(txtrname+"1").GetComponent<SpriteRenderer>().enabled = true;
		                 GameObject.Find("load_txtures").GetComponent<SpriteRenderer>().sprite = GameObject.Find(txtrname+"1").GetComponent<SpriteRenderer>().sprite;
		                 // texture4color has to hold the exact object name, because colorpicker
		                 // finds the pattern by this string alone.
		                 GameManager.Instance.texture4color = txtrname+"1";
				        }
		              		if(GameManager.Instance.countershoe == 2){
		                 GameObject.Find(txtrname+"2").GetComponent<SpriteRenderer>().enabled = true;
		                  GameObject.Find("load_txtures").GetComponent<SpriteRenderer>().sprite = GameObject.Find(txtrname+"2").GetComponent<SpriteRenderer>().sprite;
		                 GameManager.Instance.texture4color = txtrname+"2";
				        }
		             		if(GameManager.Instance.countershoe == 3){
		                 GameObject.Find(txtrname+"3").GetComponent<SpriteRenderer>().enabled = true;
		                  GameObject.Find("load_txtures").GetComponent<SpriteRenderer>().sprite = GameObject.Find(txtrname+"3").GetComponent<SpriteRenderer>().sprite;
		                 GameManager.Instance.texture4color = txtrname+"3";
				        }
		              		if(GameManager.Instance.countershoe == 4){
		                 GameObject.Find(txtrname+"4").GetComponent<SpriteRenderer>().enabled = true;
		                  GameObject.Find("load_txtures").GetComponent<SpriteRenderer>().sprite = GameObject.Find(txtrname+"4").GetComponent<SpriteRenderer>().sprite;
		                 GameManager.Instance.texture4color = txtrname+"4";
				        }
		              		if(GameManager.Instance.countershoe == 5){
		                 GameObject.Find(txtrname+"5").GetComponent<SpriteRenderer>().enabled = true;
		                  GameObject.Find("load_txtures").GetComponent<SpriteRenderer>().sprite = GameObject.Find(txtrname+"5").GetComponent<SpriteRenderer>().sprite;
		                 GameManager.Instance.texture4color = txtrname+"5";
				       }
		               		if(GameManager.Instance.countershoe == 6){
		                 GameObject.Find(txtrname+"6").GetComponent<SpriteRenderer>().enabled = true;
		                  GameObject.Find("load_txtures").GetComponent<SpriteRenderer>().sprite = GameObject.Find(txtrname+"6").GetComponent<SpriteRenderer>().sprite;
		                 GameManager.Instance.texture4color = txtrname+"6";
				        }
		           		if(GameManager.Instance.countershoe == 7){
		                 GameObject.Find(txtrname+"7").GetComponent<SpriteRenderer>().enabled = true;
		                  GameObject.Find("load_txtures").GetComponent<SpriteRenderer>().sprite = GameObject.Find(txtrname+"7").GetComponent<SpriteRenderer>().sprite;
		                 GameManager.Instance.texture4color = txtrname+"7";
				       }
		           		if(GameManager.Instance.countershoe == 8){
		                 GameObject.Find(txtrname+"8").GetComponent<SpriteRenderer>().enabled = true;
		                 GameObject.Find("load_txtures").GetComponent<SpriteRenderer>().sprite = GameObject.Find(txtrname+"8").GetComponent<SpriteRenderer>().sprite;
		                 GameManager.Instance.texture4color = txtrname+"8";
				       }
		           		if(GameManager.Instance.countershoe == 9){
		                 GameObject.Find(txtrname+"9").GetComponent<SpriteRenderer>().enabled = true;
		                  GameObject.Find("load_txtures").GetComponent<SpriteRenderer>().sprite = GameObject.Find(txtrname+"9").GetComponent<SpriteRenderer>().sprite;
		                 GameManager.Instance.texture4color = txtrname+"9";
				    }

}

	/// <summary>
	/// Colours the pattern from wedge n - 1, so n runs from 1 to 10 to cover circle-part (0) to
	/// circle-part (9); n = 0 would look up "circle-part (-1)". texture4color must already be set
	/// by TextureFunction. OK5 slides in only after a one-second wait.
	/// </summary>
	private IEnumerator colorpicker(int n){
            
				 GameObject.Find("particles").GetComponent<AudioSource>().Play();
		        		  GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
						   GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
						   GameObject.Find("Great job").GetComponent<AudioSource>().Play();

					       // Logs the pattern name and the wedge about to be used; for n = 5, the
					       // second line prints circle-part (4).
					       print("texture is "+GameManager.Instance.texture4color);

					       print("circle-part ("+(n-1)+")");

		                   // The source colour is the wedge's own renderer colour, so the wedges
		                   // must already be tinted in the scene. The same colour goes to the
		                   // pattern object and to load_txtures, and a later press overwrites
		                   // both.
		                   GameObject.Find(GameManager.Instance.texture4color).GetComponent<SpriteRenderer>().color = GameObject.Find("circle-part ("+(n-1)+")").GetComponent<SpriteRenderer>().color;
		                   GameObject.Find("load_txtures").GetComponent<SpriteRenderer>().color = GameObject.Find("circle-part ("+(n-1)+")").GetComponent<SpriteRenderer>().color;
		                   
						// OK5 slides in only after this one-second pause; onok5 then closes the
						// colour stage.
						yield return new WaitForSeconds(1f);
		        
		                   iTween.MoveTo(GameObject.Find("OK5"), iTween.Hash("x",-3.84f , "easetype", iTween.EaseType.easeInOutBounce, "speed", 5f,"islocal",true));
	
	}

	/// <summary>
	/// Leaves the screen. It keeps load_Bubbles across the scene load, destroys load Bubble,
	/// records progress on GameManager.Instance, then calls PlayCasheScene on a new
	/// NextSceneScript. shoesEnable and shoesDress are written before that call, so both are
	/// already set when it runs.
	/// </summary>
	public void play()
	{

		GameObject.Find("click").GetComponent<AudioSource>().Play();
		// DontDestroyOnLoad keeps load_Bubbles alive through the scene change, while the
		// separately named load Bubble, enabled in Start, is destroyed on the next line.
		DontDestroyOnLoad(GameObject.Find("load_Bubbles"));
		Destroy(GameObject.Find("load Bubble"));
		NextSceneScript NT = new NextSceneScript();
		GameManager.Instance.shoesEnable = true;
		// shoesDress grows by one on every call, so finishing this screen twice adds two.
		GameManager.Instance.shoesDress++;
		NT.PlayCasheScene();
	}
}
