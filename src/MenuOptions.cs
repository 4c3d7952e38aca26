/*
 * Menu button that highlights while hovered or touched by PointCollider, and on left mouse release
 * loads OptionsSceneOc from MainMenuOc or OptionsScene from any other scene.
 */
using UnityEngine;

public class MenuOptions : MonoBehaviour {
	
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
		// triggered stays set until an exit callback clears it, so a release at any time while
		// over the button loads the scene.
		if (triggered) {
			myRenderer.material.mainTexture = buttonHL; 
			if (Input.GetMouseButtonUp(0)) 
			{
				if (oc) {
					Application.LoadLevel ("OptionsSceneOc");				
				} else {
					Application.LoadLevel ("OptionsScene");	
				}
			}
		} else {
			myRenderer.material.mainTexture = button;
		}
	}
}
