/*
 * Runs when the scene starts: it shows eight "load_" sprites, starts an endless blink on
 * "close-ayes3", and enables the "nextScene" button two seconds later. The blink keeps running
 * alongside Start and after it.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Scene7 : MonoBehaviour {

    IEnumerator Start () {
       
        StartCoroutine ("eyeClose");
        
        GameObject.Find ("load_dres").GetComponent<SpriteRenderer> ().enabled = true;
        GameObject.Find ("load_textr").GetComponent<SpriteRenderer> ().enabled = true;
        GameObject.Find ("load_heels").GetComponent<SpriteRenderer> ().enabled = true;
        GameObject.Find ("load_tops").GetComponent<SpriteRenderer> ().enabled = true;
        GameObject.Find ("load_flowers").GetComponent<SpriteRenderer> ().enabled = true;
        GameObject.Find ("load_buckles").GetComponent<SpriteRenderer> ().enabled = true;
        GameObject.Find ("load_diamonds").GetComponent<SpriteRenderer> ().enabled = true;
        GameObject.Find ("load_txtures").GetComponent<SpriteRenderer> ().enabled = true;
        // The button stays unclickable for these two seconds after the sprites appear.
        yield return new WaitForSeconds (2.0f);
        GameObject.Find ("nextScene").GetComponent<Button> ().enabled = true; 
       
    }

	/// <summary>
	/// Each pass hides the sprite for 0.5 s and then shows it for 0.5 s, so the blink cycle is one
	/// second.
	/// </summary>
	IEnumerator eyeClose()
	{ 
		GameObject.Find ("close-ayes3").GetComponent<SpriteRenderer>().enabled = false;
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("close-ayes3").GetComponent<SpriteRenderer>().enabled = true;
		yield return new WaitForSeconds (0.5f);
		// Starting a fresh coroutine by name keeps the loop going without end.
		StartCoroutine("eyeClose");
	}
    
}
