/*
 * Highlights a world-entry button while something occupies its trigger by swapping the texture on
 * me between button and buttonHL each frame. A primary mouse press during that time calls
 * EnteringWorld.
 */
using UnityEngine;

public class OcMultiEnterWorld : MonoBehaviour {
	
	private CharacterEntry characterSelected;
	
	public GameObject me;
	public Texture button;
	public Texture buttonHL;
	public bool trigger;
	
	public GameObject LoginObj;
	public OcMultiLogin loginScript;
	
	
	// Use this for initialization
	void Start () {

		// The scene must contain an object named OVRCameraRig that carries an OcMultiLogin
		// component.
		LoginObj = GameObject.Find("OVRCameraRig");
		loginScript = LoginObj.GetComponent<OcMultiLogin>();
	}
	
	void OnTriggerEnter()
	{
		trigger = true;
		
	}
	
	void OnTriggerExit()
	{
		trigger = false;

	}

	public void EnteringWorld()
	{
		
	}
	

	// Update is called once per frame
	void Update () {
		if(trigger)
		{
			me.GetComponent<MeshRenderer>().material.mainTexture = buttonHL;
			if(Input.GetMouseButtonDown(0))
			{
				EnteringWorld();
			}
		}
		else
		{
			me.GetComponent<MeshRenderer>().material.mainTexture = button;
		}
	}
}
