/*
 * Opens an exit confirmation panel on Escape and hides the main page buttons while it is shown.
 * Declining brings the buttons back, and confirming quits the application. The remaining handlers
 * play a click sound and open the configured addresses.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ExitPopUp : MonoBehaviour {

	public GameObject ExitPopBg;


	public GameObject playOfMainPage, rateOfMainPage, moreFunOfMainPage;

	public AudioSource buttonAudioSource;
	public AudioClip buttonClickSound;



	public string RateUs_Android;
	public string MoreFun_Android;

	public string RateUs_iOS;
	public string MoreFun_iOS;



	// Use this for initialization
	void Start () {
			ExitPopBg.SetActive (false);
	}




		/// <summary>
		/// With int bounds, Random.Range excludes the upper bound, so any of the seven entries can
		/// tint the panel.
		/// </summary>
		public Color[] arrayOfColors = new Color[7];

		void Update () {

				// GetKey stays true on every frame the key is held, so the activeSelf check makes
				// the panel open once instead of re-tinting each frame.
				if (Input.GetKey (KeyCode.Escape) && !ExitPopBg.activeSelf) {
					ExitPopBg.GetComponent<Image> ().color = arrayOfColors [Random.Range (0, arrayOfColors.Length)];
						print ("Exit Button Pressed");
						ExitPopBg.SetActive (true);




						if (playOfMainPage != null) {
								playOfMainPage.SetActive (false);
						}

						if (rateOfMainPage != null) {
								rateOfMainPage.SetActive (false);
						}

						if (moreFunOfMainPage != null) {
								moreFunOfMainPage.SetActive (false);
						}

				}

		}

		public void YesButton () {
			buttonAudioSource.PlayOneShot (buttonClickSound);
			Application.Quit ();
		}

		public void NoButton() {
		buttonAudioSource.PlayOneShot (buttonClickSound);
		ExitPopBg.GetComponent<Image> ().color = Color.white;
		ExitPopBg.SetActive (false);

			// The null checks let scenes that lack some main page buttons use this popup.
			if (playOfMainPage != null) {
				playOfMainPage.SetActive (true);
			}

			if (rateOfMainPage != null) {
				rateOfMainPage.SetActive (true);
			}

			if (moreFunOfMainPage != null) {
				moreFunOfMainPage.SetActive (true);
			}

	}




	// rate us button
	public void rateButton () {
		
		buttonAudioSource.PlayOneShot (buttonClickSound);
		Application.OpenURL(RateUs_Android);

	}

	// more fun button
	public void moreFunButton () {
		
		buttonAudioSource.PlayOneShot (buttonClickSound);
		Application.OpenURL(MoreFun_Android);

	}


}
