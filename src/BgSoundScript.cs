using UnityEngine;

/// <summary>
/// Keeps the music object alive across scene loads so playback continues.
/// </summary>
public class BgSoundScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Coming back to its scene builds the object again: that copy leaves, so one plays.
		foreach (BgSoundScript kept in FindObjectsOfType<BgSoundScript> ())
			if (kept != this && kept.name == name) {
				Destroy (gameObject);
				return;
			}
		DontDestroyOnLoad (gameObject);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
