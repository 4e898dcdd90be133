/*
 * Runs a two-phase ironing task, and the iron flag selects the phase. In the spray phase, each
 * trigger contact from a water_drops object raises the alpha of that drop's sprite by 0.1. Once a
 * sprite is opaque its collider is switched off and count rises by one. When count reaches 3,
 * checkCounter moves the spray aside, enables the iron and the drops, and sets iron. In the
 * ironing phase each contact fades the wrinkles sprite and the touched drop. When the wrinkles are
 * gone, the iron is parked, end particles play and the next-scene button appears.
 */
using UnityEngine;
using System.Collections;

public class pressingScript : MonoBehaviour {

	int counter1;
	int counter2;
	int counter3;
	int counter4;
	int count ;
	Particle_System ps;
	bool iron;
	void Awake(){
		// Both tweens loop without end: the roll button keeps pulsing and the hand keeps moving to
		// x 0.
		iTween.ScaleTo(GameObject.Find("roll_button"),iTween.Hash("x",1.3,"y",1.3,"easetype","linear","speed",1f,"looptype",iTween.LoopType.pingPong));
		iTween.MoveTo(GameObject.Find("hand"),iTween.Hash( "x", 0, "easetype", "linear", "speed", 4f, "looptype", "loop"));
	}
	IEnumerator Start () {
		Camera.main.aspect = 1.5f;
		DorbeVan.ShowAddBanner (DorbeVan.TeldetixAdPostion.BottomRight);
		// This is built here because its constructor looks up particle objects that must already
		// exist in this scene.
		ps = new Particle_System ();
		counter1 =counter2 = counter3 = counter4 = count= 0;
		yield return new WaitForSeconds(2.0f);
		GameObject.Find ("callout_text").GetComponent<SpriteRenderer> ().enabled = false;
	}
	void OnTriggerEnter(Collider colid) 
	{	
		print("collide  "+colid);
		if (colid.gameObject.transform.tag=="water_drops"&&!iron) {
			print("Spray is collide");

			if(colid.gameObject.transform.name == "water_drop"){
				// The colour is rebuilt with RGB fixed at 1, so only alpha changes by 0.1 per
				// contact. From alpha 0 it takes about ten contacts to reach 1.
				GameObject.Find("water_drop").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("water_drop").GetComponent<SpriteRenderer>().color.a + 0.1f);
			if(GameObject.Find("water_drop").GetComponent<SpriteRenderer>().color.a >=1){
					print ("Water is Shown");
					// Switching off the collider stops further contacts from this drop. So count
					// rises once per drop and reaches 3 only when all three drops are full.
					GameObject.Find("water_drop").GetComponent<BoxCollider> ().enabled = false;
					count++;
				}
				// This check runs on every spray contact, but it only acts when count is exactly
				// 3.
				checkCounter();
			}
			if(colid.gameObject.transform.name == "water_drop 1"){
				GameObject.Find("water_drop 1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("water_drop 1").GetComponent<SpriteRenderer>().color.a + 0.1f);
				if(GameObject.Find("water_drop 1").GetComponent<SpriteRenderer>().color.a >=1){
					print ("Water 1 is Shown");
					GameObject.Find("water_drop 1").GetComponent<BoxCollider> ().enabled = false;
					count++;
				}
				checkCounter();
			}

			if(colid.gameObject.transform.name == "water_drop 2"){
				GameObject.Find("water_drop 2").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("water_drop 2").GetComponent<SpriteRenderer>().color.a + 0.1f);
				if(GameObject.Find("water_drop 2").GetComponent<SpriteRenderer>().color.a >=1){
					print ("Water 2 is Shown");
					GameObject.Find("water_drop 2").GetComponent<BoxCollider> ().enabled = false;
					count++;
				}
				checkCounter();
			}

		}

		else if (colid.gameObject.transform.tag=="water_drops"&&iron) {
			// Each contact removes 0.02 alpha, so wrinkles at full opacity need about fifty
			// contacts to clear.
			GameObject.Find ("wrinkles").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, GameObject.Find ("wrinkles").GetComponent<SpriteRenderer> ().color.a - 0.02f);
			print ("wrinkles are removing");
			// The test comes after the subtraction, so the contact that brings alpha to zero or
			// below finishes the task.
			if(GameObject .Find ("wrinkles").GetComponent<SpriteRenderer> ().color.a<=0){
				print ("clothes are Pressed Successfullsy ");	
				// Removing Drag stops the user moving the iron while it is tweened back to its
				// rest position.
				Destroy(GameObject.Find("iron").GetComponent<Drag>());
				iTween.MoveTo(GameObject.Find("iron"),iTween.Hash( "x", 6.08, "y", -3.45, "easetype", "linear", "speed", 2f));
				GameObject.Find("iron sound").GetComponent<AudioSource>().Stop();
				GameObject.Find("iron_particle" ).GetComponent<ParticleSystem>().Stop();
				ps.PlayEndParticle ();
				jumpToNextScene();
			}

			if(colid.gameObject.transform.name == "water_drop"){
				// Each drop fades by 0.11 per contact. Its collider is switched off after its 18th
				// contact, when the counter goes above 17.
				counter1++;
				GameObject.Find("water_drop").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("water_drop").GetComponent<SpriteRenderer>().color.a - 0.11f);
				if(counter1>17){
					GameObject.Find("water_drop").GetComponent<BoxCollider>().isTrigger = false;
					GameObject.Find("water_drop").GetComponent<BoxCollider>().enabled = false;
				}
			}
			
			if(colid.gameObject.transform.name == "water_drop 1"){
				counter3++;
				GameObject.Find("water_drop 1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("water_drop 1").GetComponent<SpriteRenderer>().color.a - 0.11f);
				if(counter3>17){
					GameObject.Find("water_drop 1").GetComponent<BoxCollider>().enabled = false;
					GameObject.Find("water_drop 1").GetComponent<BoxCollider>().isTrigger = false;
				}

			}
			
			if(colid.gameObject.transform.name == "water_drop 2"){
				counter4++;
				GameObject.Find("water_drop 2").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("water_drop 2").GetComponent<SpriteRenderer>().color.a - 0.11f);
				if(counter4>17){
					GameObject.Find("water_drop 2").GetComponent<BoxCollider>().enabled = false;
					GameObject.Find("water_drop 2").GetComponent<BoxCollider>().isTrigger = false;
				}

			}
			
		}

	}

	/// <summary>
	/// Once all three drops are full, this swaps the tools. The spray loses its Drag, collider,
	/// sound, particles and animator and moves aside. The iron and all three drop colliders are
	/// enabled.
	/// </summary>
	void checkCounter(){
		print ("counter is "+count);
		if (count == 3) {
			GameObject.Find("spray_particle").GetComponent<BoxCollider>().enabled = false;
			GameObject.Find("spray_particle").GetComponent<BoxCollider>().isTrigger = false;
			GameObject.Find("spray_sound").GetComponent<AudioSource>().Stop();
			Destroy(GameObject.Find("Spray").GetComponent<Drag>());
			GameObject.Find("Spray").GetComponent<BoxCollider>().enabled=false;
			iTween.MoveTo(GameObject.Find("Spray"),iTween.Hash( "x", 4.1f, "y", 1.18, "easetype", "linear", "speed", 2f));
			GameObject.Find("spray_particle").GetComponent<ParticleSystem>().Stop();
			GameObject.Find("Spray").GetComponent<Animator>().enabled=false;
			// The iron's collider is turned on only now, so the iron can take part only after
			// spraying is done.
			GameObject.Find("iron").GetComponent<BoxCollider>().enabled=true;
			iTween.MoveTo(GameObject.Find("iron"),iTween.Hash( "x", 6.36, "y", -3.51, "easetype", "linear", "time", 2f));
			// These colliders were switched off as each drop filled, and they are turned back on
			// for ironing.
			GameObject.Find("water_drop").GetComponent<BoxCollider>().enabled=true;
			GameObject.Find("water_drop 1").GetComponent<BoxCollider>().enabled=true;
			GameObject.Find("water_drop 2").GetComponent<BoxCollider>().enabled=true;


			// This is set last, so from now on drop contacts take the ironing branch in
			// OnTriggerEnter.
			iron=true;
		}
	}


	void jumpToNextScene(){
		// This only shows the next-scene button; the scene change is left to that button.
		NextSceneScript obj = new NextSceneScript ();
		obj.ShowNextsceneButton ();
	}
}
