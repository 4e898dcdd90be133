/*
 * Lets the player drag an object with the mouse, then snaps it back on release while starting and
 * stopping effects on other named scene objects. OnMouseDown saves the start position in the
 * shared GameManager and works out a grab offset. OnMouseDrag follows the pointer using that
 * offset, and OnMouseUp puts the object back. Each phase raises its event first, then branches on
 * the object's name or tag.
 */
using UnityEngine;



/// <summary>
/// Unity only sends the OnMouse callbacks to objects that have a collider.
/// </summary>
[RequireComponent ( typeof (BoxCollider))]
public class Drag : MonoBehaviour {

	private bool isDrag;

	private Vector3  screenPoint;
	private Vector3 offset;

	public event System.Action ActionDownEvent;
	public event System.Action ActionMoveEvent;
	public event System.Action ActionUpEvent;

	void OnMouseDown () {
		// The offset keeps the object's pivot from jumping to the cursor, and OnMouseDrag adds it
		// back. For example, an object at (2,0,0) grabbed at (1.5,0,0) gets an offset of
		// (0.5,0,0).
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));

			Cursor.visible = true;

			if (ActionDownEvent != null)
				ActionDownEvent ();
		isDrag = true;
		// Kept in the singleton so OnMouseUp can restore it; because there is one shared field,
		// the last pressed object overwrites it.
		GameManager.Instance.old_position = gameObject.transform.position;
		if (gameObject.transform.name == "Spray") {
			GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("Spray").GetComponent<Animator> ().enabled = true;
			GameObject.Find ("spray_particle").GetComponent <ParticleSystem> ().Play ();
			GameObject.Find ("spray_sound").GetComponent <AudioSource> ().Play ();
		} 
		if (gameObject.transform.name == "chalk")
		{
			iTween.Stop (GameObject.Find ("chalk"));
		} 
		if (gameObject.transform.name == "iron") {
			GameObject.Find ("iron sound").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("iron_particle").GetComponent<ParticleSystem> ().Play ();
		}

	}

	void OnMouseDrag () {
		Vector3 curScreenPoint = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		 Vector3 curPosition = Camera.main.ScreenToWorldPoint (curScreenPoint) + offset;
		transform.position = curPosition;

		if(ActionMoveEvent != null)
			ActionMoveEvent();

		if (transform.gameObject.tag == "dress") {
			// Runs on every drag frame for dress-tagged objects, keeping the machine and needle
			// bobbing in ping-pong loops.
			iTween.MoveTo (GameObject.Find ("machine"), iTween.Hash ("y",1.46 ,"easetype","linear", "time",0.1f ,"looptype", "pingpong" ));
			iTween.MoveTo (GameObject.Find ("needle"), iTween.Hash ("y", -0.3,  "easetype","linear", "time",0.051f ,"looptype","PingPong"));
			// The check stops the sound from restarting on every drag frame.
			if(!GameObject.Find("sewing machine").GetComponent<AudioSource>().isPlaying)
				 GameObject.Find("sewing machine").GetComponent<AudioSource>().Play();
			print ("sound is Played");
		}
		if (gameObject.transform.name == "sessor") {
			iTween.Stop (GameObject.Find ("sessor"));
		} 
	}

	void OnMouseUp () {
		Cursor.visible = true;
		if (ActionUpEvent != null)
			ActionUpEvent ();

		// The object always returns to where the press began, so a drag only triggers effects and
		// never moves it for good.
		gameObject.transform.position = GameManager.Instance.old_position;
		if (transform.gameObject.tag == "dress") {
			// Eases the needle and machine back to rest heights, ending the loops started while
			// dragging.
			iTween.MoveTo (GameObject.Find ("needle"), iTween.Hash ("y", -0.2,  "easetype","linear", "time",0.5f ));
			iTween.MoveTo (GameObject.Find ("machine"), iTween.Hash ("y",1.33 , "easetype","linear", "time",0.1f));
			GameObject.Find ("sewing machine").GetComponent<AudioSource> ().Stop ();
		}
		if (gameObject.transform.name == "Spray") {
			GameObject.Find ("Spray").GetComponent<Animator> ().enabled = false;
			GameObject.Find ("spray_particle").GetComponent <ParticleSystem> ().Stop ();
			GameObject.Find ("spray_sound").GetComponent <AudioSource> ().Stop ();
		}
		if (gameObject.transform.name == "iron") {
			GameObject.Find ("iron sound").GetComponent<AudioSource> ().Stop ();
			GameObject.Find ("iron_particle").GetComponent<ParticleSystem> ().Stop ();
		}
		if (gameObject.transform.name == "chalk")
		{
			GameObject.Find ("drag_sound").GetComponent<AudioSource> ().Play ();
		} 
	}

}
