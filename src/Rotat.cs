/*
 * Lets the user spin the object named outer-grid by dragging. On press it records the grid's
 * screen centre and the gap between the grid's angle and the pointer's angle. While the button is
 * held it sets the grid's z rotation to the pointer angle plus that gap.
 */
using UnityEngine;
using System;

public class Rotat : MonoBehaviour
{
	public Camera myCam;

	Vector3 screenPos;
	float angleOffset;

	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;

	Vector3 screenPoint;
	Vector3 offset;
	public Vector3 myPos;
	public int Sortorder;
	void Start()
	{

	}

		void Update ()
	{
		if (Input.GetMouseButtonDown (0)) {
			// This centre is stored so that every frame of the drag measures the pointer from the
			// same point.
			screenPos = myCam.WorldToScreenPoint (GameObject.Find ("outer-grid").transform.position);

			Vector3 dir = Input.mousePosition - screenPos;
			// Offset is the grid's current angle minus the pointer's angle, so the grid does not
			// snap on press.
			angleOffset = (Mathf.Atan2 (GameObject.Find ("outer-grid").transform.right.y, GameObject.Find ("outer-grid").transform.right.x) - Mathf.Atan2 (dir.y, dir.x)) * Mathf.Rad2Deg;	
			
		
		}
		if (Input.GetMouseButton (0)) {
			Vector3 dir = Input.mousePosition - screenPos;
			// Example: with the grid at 30° and the press at 90°, the offset is -60°. Dragging the
			// pointer to 120° then sets the grid to 60°.
			float angle = Mathf.Atan2 (dir.y, dir.x) * Mathf.Rad2Deg;
			GameObject.Find ("outer-grid").transform.eulerAngles=new Vector3 (0, 0, angle + angleOffset);
		} 
	}
}
