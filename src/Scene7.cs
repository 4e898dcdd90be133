using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Summary screen: shows every saved layer of the dress at once, then lets the player move on after
/// a pause.
/// </summary>
public class Scene7 : MonoBehaviour {

    IEnumerator Start () {
       
        // Blinking runs on its own coroutine so it keeps going while Start waits below.
        StartCoroutine ("eyeClose");
        
        GameObject.Find ("load_dres").gameObject.GetComponent<SpriteRenderer> ().enabled = true;
        GameObject.Find ("load_textr").gameObject.GetComponent<SpriteRenderer> ().enabled = true;
        GameObject.Find ("load_heels").gameObject.GetComponent<SpriteRenderer> ().enabled = true;
        GameObject.Find ("load_tops").gameObject.GetComponent<SpriteRenderer> ().enabled = true;
        GameObject.Find ("load_flowers").gameObject.GetComponent<SpriteRenderer> ().enabled = true;
        GameObject.Find ("load_buckles").gameObject.GetComponent<SpriteRenderer> ().enabled = true;
        GameObject.Find ("load_diamonds").gameObject.GetComponent<SpriteRenderer> ().enabled = true;
        GameObject.Find ("load_txtures").gameObject.GetComponent<SpriteRenderer> ().enabled = true;
        yield return new WaitForSeconds (2.0f);
        // The next button stays disabled for the first 2 seconds, so the layers are on screen
        // before the player can leave.
        GameObject.Find ("nextScene").gameObject.GetComponent<Button> ().enabled = true; 
       
    }

	/// <summary>
	/// Blinks forever: 0.5 s eyes open, 0.5 s closed, then restarts itself; it only stops when the
	/// object is disabled or destroyed.
	/// </summary>
	IEnumerator eyeClose()
	{ 
		GameObject.Find ("close-ayes3").gameObject.GetComponent<SpriteRenderer>().enabled = false;
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("close-ayes3").gameObject.GetComponent<SpriteRenderer>().enabled = true;
		yield return new WaitForSeconds (0.5f);
		StartCoroutine("eyeClose");
	}
    
}
