/*
 * Menu button that swaps to buttonHL while hovered or touched by the PointCollider object and
 * quits the application on left mouse release.
 */
using UnityEngine;

public class MenuQuit : MonoBehaviour {

	public GameObject me;
	public MeshRenderer myRenderer;
	public Texture button;
	public Texture buttonHL;
	public bool triggered;
	public string sceneName;
	public bool oc;

	// Use this for initialization
	void Start () {
		me = this.gameObject;
		myRenderer = me.GetComponent<MeshRenderer>();
		sceneName = Application.loadedLevelName;
		if (sceneName == "MainMenuOc") {
			oc = true;
		}
	}

	void OnTriggerEnter(Collider other )
	{
		if (other.transform.name == "PointCollider") {
			triggered = true;
		}
	}
	void OnTriggerExit(Collider other)
	{
		triggered = false;
	}
	void OnMouseOver() {
		triggered = true;
	}
	void OnMouseExit() {
		triggered = false;
	}
	
	// Update is called once per frame
	void Update () {
		if (triggered) {
			myRenderer.material.mainTexture = buttonHL; 
			if (Input.GetMouseButtonUp(0)) 
			{
				// Application.Quit has no effect inside the Unity editor, where the button then
				// only stays highlighted.
				Application.Quit ();
			}
		} else {
			myRenderer.material.mainTexture = button;
		}
	}
}
