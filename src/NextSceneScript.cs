/*
 * Moves between scenes through a shared loading scene. Each Play method stores a target index in
 * LoadingScene.SceneNumber, sometimes plays a click sound, and loads the scene named LoadingScene.
 * PlayCasheScene allows index 5 only when shared GameManager flags agree, and DressScene feeds one
 * of those flags. ShowNextsceneButton bounces the next-scene button into view.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class NextSceneScript : MonoBehaviour {

	public void ShowNextsceneButton() {
		iTween.MoveTo(GameObject.Find("nextScene"),iTween.Hash("y",-0.29,"easetype",iTween.EaseType.easeOutBounce,"time",3.0f));
		// The pingPong loop keeps the button pulsing for as long as it exists.
		iTween.ScaleTo(GameObject.Find("nextScene"),iTween.Hash("x",1.5,"Y",1.5,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
	}



	public void PlayCounter2Scene() {
		// The index is written before the load so that the loading scene can read it once it
		// starts.
		LoadingScene.SceneNumber = 1;
		GameObject.Find("Clik_1").GetComponent<AudioSource>().Play();
		SceneManager.LoadScene("LoadingScene");
	}

	public void PlayCuttingScene() {
		GameObject.Find("click (1)").GetComponent<AudioSource>().Play();
		LoadingScene.SceneNumber = 3;
		SceneManager.LoadScene("LoadingScene");
	}

	public void PlayStichingScene() {
		GameObject.Find("click (1)").GetComponent<AudioSource>().Play();
		LoadingScene.SceneNumber = 4;
		SceneManager.LoadScene("LoadingScene");
	}
	
	public void PlayMainScene() {
		LoadingScene.SceneNumber = 0;
		SceneManager.LoadScene("LoadingScene");
	}
	
	public void PlayDressScene() {
		LoadingScene.SceneNumber = 2;
		SceneManager.LoadScene("LoadingScene");
	}

	
	public void PlayShoesScene() {
		LoadingScene.SceneNumber = 6;
		SceneManager.LoadScene("LoadingScene");
	}


	public void PlayCasheScene() {
		// Index 5 needs both flags set and shoesDress exactly 2. For example, shoesDress of 1, or
		// dressEnable still false, falls through to index 1.
		if (GameManager.Instance.shoesEnable == true && GameManager.Instance.dressEnable == true && GameManager.Instance.shoesDress == 2) {
			LoadingScene.SceneNumber = 5;
			SceneManager.LoadScene("LoadingScene");
			// The reset means the next round has to meet the whole condition again.
			GameManager.Instance.shoesDress = 0;
			GameManager.Instance.shoesEnable = false;
			GameManager.Instance.dressEnable = false;
			// LoadScene finishes on the next frame, so these calls still find the bubble objects
			// in the current scene and keep them across the load. cash destroys them later.
			DontDestroyOnLoad(GameObject.Find("load_buble1"));
			DontDestroyOnLoad(GameObject.Find("load_Bubbles"));
		} else {
			LoadingScene.SceneNumber = 1;
			GameObject.Find("click").GetComponent<AudioSource>().Play();
			SceneManager.LoadScene("LoadingScene");
		}
	}
	
	public void PlayLastScene() {
		LoadingScene.SceneNumber = 8;
		SceneManager.LoadScene("LoadingScene");
	}

	public void DressScene(){
		DontDestroyOnLoad(GameObject.Find("load_buble1"));
		GameManager.Instance.dressEnable = true;
		// This count is one of the conditions PlayCasheScene checks straight after.
		GameManager.Instance.shoesDress++;
		PlayCasheScene ();
	}

	public void cash(){
		LoadingScene.SceneNumber = 7;
		SceneManager.LoadScene("LoadingScene");
		// This frees the bubble objects that PlayCasheScene kept alive across scene loads.
		Destroy(GameObject.Find("load_buble1"));
		Destroy(GameObject.Find("load_Bubbles"));
	}

}
