/*
 * Plays the ending sequence as a timed coroutine. A text banner slides in with a sound, leaves 3 s
 * later, and then the characters walk for 30 s to music. The music stops at 28 s. One second after
 * that, particles play and the next button moves in; gotonext returns to index 0 through the
 * loading scene.
 */
using UnityEngine;
using System.Collections;

public class last_scene_script : MonoBehaviour {

	// Use this for initialization
	IEnumerator Start () {
		Camera.main.aspect=1.5f;
		DorbeVan.ShowAddBanner (DorbeVan.TeldetixAdPostion.BottomLeft);
		// islocal makes these positions relative to the parent of text.
		iTween.MoveTo(GameObject.Find("text"),iTween.Hash("Position", new Vector3(0f,-2.24f,0f) , "time",1.0f, "islocal",true, "easetype","linear"));     
		GameObject.Find("text_sound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds (3.0f);
		iTween.MoveTo(GameObject.Find("text"),iTween.Hash("Position", new Vector3(0f,4.71f,0f) , "time",1.0f, "islocal",true, "easetype","linear"));     
		yield return new WaitForSeconds (2.0f);
		GameObject.Find("Band-2").GetComponent<AudioSource>().Play();
		// The 30 s walk outlasts the 28 s wait, so the characters are still moving when the music
		// stops and the button sequence begins.
		iTween.MoveTo(GameObject.Find("characters"),iTween.Hash("Position", new Vector3(-22.75f,0f,0f) , "time",30.0f, "islocal",true, "easetype","linear"));  
		yield return new WaitForSeconds (28.0f);
		GameObject.Find("Band-2").GetComponent<AudioSource>().Stop();
		next_button_come();
	}

	public void next_button_come(){
		StartCoroutine ("wait");
	}

	IEnumerator wait(){
		yield return new WaitForSeconds (1.0f);

		GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();

		GameObject.Find("particle1").GetComponent<AudioSource>().Play();
		// These coordinates are local to the parent of next because islocal is true.
		iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",368.0f,"y",-47.0f,"z",0.0f,"time",1.0f,"easetype",iTween.EaseType.linear,"islocal",true));

		GameObject.Find("Gud (1)").GetComponent<ParticleSystem>().Play();
	}

	public void gotonext() {
		GameObject.Find("Clik_1").GetComponent<AudioSource>().Play();
		NextSceneScript obj = new NextSceneScript ();
    	// This path loads the scene at index 0 through the loading scene.
    	obj.PlayMainScene();
	}
}
