using UnityEngine;

/// <summary>
/// Resets rotation to zero every frame, overriding any physics or tween rotation.
/// </summary>
public class stopRotate : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        gameObject.transform.rotation = Quaternion.Euler(0,0,0);    
	}
}
