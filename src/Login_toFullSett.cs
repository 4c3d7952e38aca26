/*
 * Shows this object while a trigger collider touches it or the mouse hovers over it. Releasing the
 * left mouse button during that time loads the Oc_SettCallView scene.
 */
using UnityEngine;

public class Login_toFullSett : MonoBehaviour {
	public bool triggered;
	// Use this for initialization
	void Start () {
		// Hidden until a trigger or mouse callback shows it.
		GetComponent<Renderer>().enabled = false;
	}
	
	public void OnTriggerEnter(Collider other)
	{
		triggered = true;
		
		GetComponent<Renderer>().enabled = true;
	}
	public void OnTriggerExit(Collider other)
	{
		triggered = false;
		GetComponent<Renderer>().enabled = false;
	}
	public void OnMouseEnter()
	{
		triggered = true;
		GetComponent<Renderer>().enabled = true;
	}
	public void OnMouseOver()
	{
		triggered = true;
		GetComponent<Renderer>().enabled = true;
	}
	public void OnMouseExit()
	{
		triggered = false;
		GetComponent<Renderer>().enabled = false;
	}
	void Update () {
		if(triggered==true && Input.GetMouseButtonUp(0)) {
			
			// The scene name must be present in the build settings for this load to work.
			Application.LoadLevel ("Oc_SettCallView");
		}
	}
}
