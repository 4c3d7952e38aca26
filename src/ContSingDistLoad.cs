/*
 * Shows its renderer and the "Double Click" object while the mouse is over it, hides both when the
 * mouse leaves, and loads the SettCallView_Sing scene on a click made while hovered.
 */
using UnityEngine;

public class ContSingDistLoad : MonoBehaviour {

	public GameObject ContHL;
	public bool triggered;
	public GameObject doubleClick;

	// Use this for initialization
	void Start () {

		GetComponent<Renderer>().enabled = false;
		doubleClick = GameObject.Find ("Double Click");
		
	}
	
	void OnMouseOver () {
		
		GetComponent<Renderer>().enabled = true;
		triggered = true;
		doubleClick.SetActive (true);
		
	}
	
	void OnMouseExit()
	{
		
		GetComponent<Renderer>().enabled = false;
		triggered = false;
		doubleClick.SetActive (false);

	}
	
	void OnMouseDown () {
		
		if (triggered)
		{

			Application.LoadLevel("SettCallView_Sing");

		}

	}

}
