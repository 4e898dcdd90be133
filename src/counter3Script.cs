/*
 * Slides box-pack to x -1.23 at start and names MoveCalculator as its completion callback.
 * MoveCalculator in turn slides Calculator to x -3.48, naming ShowHand, which reveals the hand
 * sprite.
 */
using UnityEngine;
using System.Collections;

public class counter3Script : MonoBehaviour {

    // Use this for initialization
    IEnumerator Start () {
	    iTween.MoveTo(GameObject.Find("box-pack"), iTween.Hash("x",-1.23, "easetype", "linear", "speed", 2f, "Oncomplete", "MoveCalculator", "OnCompleteTarget", gameObject));
        yield return new WaitForSeconds(2f);
    }
    void MoveCalculator(){
        iTween.MoveTo(GameObject.Find("Calculator"), iTween.Hash("x",-3.48, "easetype", "linear", "speed", 2f, "Oncomplete", "ShowHand", "OnCompleteTarget", gameObject));
    }
    void ShowHand()
    {
        GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;

    }
    void jumpToNextScene()
    {
        NextSceneScript script = new NextSceneScript();
        script.ShowNextsceneButton();
    }
}
