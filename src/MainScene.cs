/*
 * Runs the title screen. It forces a 3:2 camera aspect, slides three buttons in with elastic and
 * bounce tweens, starts an endless eye blink and waves both hands. After a delay it sets the
 * buttons pulsing and rocking, then hides the callout. The two public click handlers each open a
 * fixed external link.
 */
using UnityEngine;
using System.Collections;

public class MainScene : MonoBehaviour {

	// Use this for initialization
	IEnumerator Start () {
		// A fixed 3:2 aspect keeps the world-space tween targets below framed the same on every
		// screen shape.
		Camera.main.aspect=1.5f;
		iTween.MoveTo(GameObject.Find("More-Fun"),iTween.Hash("x",-3.13,"easetype",iTween.EaseType.easeInOutElastic,"time", 3f));
		iTween.MoveTo(GameObject.Find("rate-us"),iTween.Hash("x",3.13,"easetype",iTween.EaseType.easeInOutElastic,"time", 3f));
		iTween.MoveTo(GameObject.Find("play"),iTween.Hash("y",0,"easetype",iTween.EaseType.easeOutBounce,"time", 4f));
		// EyeClose runs alongside Start and never ends on its own, because each cycle starts the
		// next one.
		StartCoroutine ("EyeClose");
		iTween.RotateTo(GameObject.Find("right-hand"),iTween.Hash("z",8,"easetype","linear","looptype","PingPong", "time",1f));

		// The left hand starts 1.5 s after the right, so the two ping-pong swings stay out of
		// step.
		yield return new WaitForSeconds (1.5f);
		iTween.RotateTo(GameObject.Find("left-hand"),iTween.Hash("z",-80, "easetype","linear","looptype","PingPong", "time",1f));

		// This point is about 4.5 s after start, so the play button's 4 s bounce has finished
		// before Rotatebutton adds looping tweens to it.
		yield return new WaitForSeconds (3.0f);
		Rotatebutton ();
		yield return new WaitForSeconds (2.0f);
		// This runs at about 6.5 s after start.
		GameObject.Find("callout_text").GetComponent<SpriteRenderer>().enabled = false; 
	}
	/// <summary>
	/// One blink: 1 s with close-eyes shown, then 1 s with eye_close shown, then a fresh coroutine
	/// repeats it for the life of this object.
	/// </summary>
	IEnumerator EyeClose(){
		GameObject.Find("close-eyes").GetComponent<SpriteRenderer>().enabled = true; 
		GameObject.Find("eye_close").GetComponent<SpriteRenderer>().enabled = false; 
		yield return new WaitForSeconds (1.0f);
		GameObject.Find("close-eyes").GetComponent<SpriteRenderer>().enabled = false; 
		GameObject.Find("eye_close").GetComponent<SpriteRenderer>().enabled = true;
		yield return new WaitForSeconds (1.0f);
		StartCoroutine (EyeClose ());
	}

	void Rotatebutton(){
		// These loop types have no end, so the tweens run for as long as the scene is open.
		iTween.ScaleTo(GameObject.Find("play"),iTween.Hash("x",1.2,"y",1.2,"easetype",iTween.EaseType.linear,"speed",.5f,"looptype",iTween.LoopType.loop));
		iTween.RotateTo(GameObject.Find("More-Fun"),iTween.Hash("z",-14.8,"easetype",iTween.EaseType.easeInOutCirc,"looptype","pingPong"));
		iTween.RotateTo(GameObject.Find("rate-us"),iTween.Hash("z",-12.8,"easetype",iTween.EaseType.easeInOutCirc,"looptype","pingPong"));

	}

	public void OnClickMoreFun(){
		Application.OpenURL("https://play.google.com/store/search?q=veldera&c=apps");
	}
	public void OnClickRateUs(){
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.veldera.little.Tailor.Chothes.Girls.Games");
	}
	void jumpToNextScene(){
		NextSceneScript obj = new NextSceneScript ();
		obj.ShowNextsceneButton ();
	}
}
