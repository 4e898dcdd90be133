using UnityEngine;

public class onmousedown : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}

	/// <summary>
	/// Only the object named outer-grid reacts: it spins -360 degrees at speed 50 until released.
	/// </summary>
	public void OnMouseDown(){
		if(gameObject.transform.name=="outer-grid"){
			iTween.RotateBy(gameObject,iTween.Hash("z",-360,"speed",50,"easetype",iTween.EaseType.linear));
		}
	}
	public void OnMouseUp(){
		if(gameObject.transform.name=="outer-grid"){
			iTween.Stop (gameObject);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
