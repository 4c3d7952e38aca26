/*
 * Shows the assigned sparkle object only while the mouse is over this object, and loads
 * FieldsStartScene when it is clicked.
 */
using UnityEngine;

public class ContToSettSim : MonoBehaviour {

	public GameObject sparkle;
	
	void Start () {

		sparkle.SetActive(false);
		
	}
	
	void OnMouseOver () {
		
		sparkle.SetActive(true);
		
	}
	
	void OnMouseExit()
	{
		
		sparkle.SetActive(false);
		
	}
	
	void OnMouseDown () {

		Application.LoadLevel("FieldsStartScene");

	}
}
