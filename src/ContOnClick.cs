/*
 * Acts as a hover highlight that loads the SettCallView_Full scene when clicked. Its renderer and
 * the "Double Click" object are shown only while the mouse is over it, and "Double Click" is also
 * hidden one second after Start.
 */
using UnityEngine;
using System.Collections;

public class ContOnClick : MonoBehaviour {

	public GameObject ContHL;
	public bool triggered;
	public GameObject doubleClick;

	// Use this for initialization
	void Start () {

		GetComponent<Renderer>().enabled = false;

		doubleClick = GameObject.Find ("Double Click");
		StartCoroutine (WaitOff());

	}

	public IEnumerator WaitOff()
	{

		yield return new WaitForSeconds(1);
		doubleClick.SetActive (false);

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

		// triggered is set by OnMouseOver and cleared on exit, so a click loads the scene only
		// while the pointer is over the object.
		if (triggered)
		{

			Application.LoadLevel("SettCallView_Full");

		}

	}

}
