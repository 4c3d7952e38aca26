/*
 * Menu button that swaps to its highlight texture while hovered or touched by PointCollider, and
 * on left mouse release opens LorlatecViewer from MainMenuOc or LorlatecView from any other scene.
 */
using UnityEngine;

public class MenuLorlatec : MonoBehaviour {
	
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
		// Only an object named exactly PointCollider turns the highlight on through physics; mouse
		// hover sets it directly.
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
				if (oc) {
					Application.LoadLevel ("LorlatecViewer");				
				} else {
					Application.LoadLevel ("LorlatecView");	
				}
			}
		} else {
			myRenderer.material.mainTexture = button;
		}
	}
}
