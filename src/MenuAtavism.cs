/*
 * Menu button that highlights while hovered or touched by the PointCollider object and, on left
 * mouse release, loads the settlement view scene, choosing the Oc variant when started from
 * Oc_ModelLogin; it also shows a Double Click hint while hovered.
 */
using UnityEngine;
using System.Collections;

public class MenuAtavism : MonoBehaviour {
	
	public GameObject me;
	public MeshRenderer myRenderer;
	public Texture button;
	public Texture buttonHL;
	public bool triggered;
	public string sceneName;
	public bool oc;
	public GameObject doubleClick;
	
	// Use this for initialization
	void Start () {
		me = this.gameObject;
		myRenderer = me.GetComponent<MeshRenderer>();
		sceneName = Application.loadedLevelName;
		// GameObject.Find sees only active objects, so the hint must be active at scene start;
		// WaitOff hides it one second later.
		doubleClick = GameObject.Find ("Double Click");
		if (sceneName == "Oc_ModelLogin")
			oc = true;
		StartCoroutine (WaitOff ());
	}
	
	public IEnumerator WaitOff() {
		yield return new WaitForSeconds(1);
		doubleClick.SetActive (false);
	}
	
	void OnTriggerEnter(Collider other )
	{
		if (other.transform.name == "PointCollider") {
			triggered = true;
		}
	}
	void OnTriggerExit(Collider other)
	{
		// Clears on any collider leaving, not only PointCollider.
		triggered = false;
	}
	void OnMouseOver() {
		triggered = true;
		doubleClick.SetActive (true);
	}
	void OnMouseExit() {
		triggered = false;
		doubleClick.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
		if (triggered) {
			myRenderer.material.mainTexture = buttonHL; 
			if (Input.GetMouseButtonUp(0)) 
			{
				if (oc) {
					Application.LoadLevel ("Oc_SettCallView");				
				} else {
					Application.LoadLevel ("SettCall_At");	
				}
			}
		} else {
			myRenderer.material.mainTexture = button;
		}
	}
}
