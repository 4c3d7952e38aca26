/*
 * A main-menu button. Trigger entry sets trigger, so Update shows buttonHL and treats a primary
 * mouse press as a click. OnMouseDown, reached that way or by clicking the collider, loads
 * "MainMenuOc". Trigger exit restores the normal texture.
 */
using UnityEngine;

public class ToMainMenuOc : MonoBehaviour
{
	public GameObject me;
	public Texture button;
	public Texture buttonHL;
	public bool trigger;
	// Use this for initialization
	void Start ()
	{
		me = this.gameObject;
		me.GetComponent<MeshRenderer>().material.mainTexture = button;
	}
	
	void OnTriggerEnter()
	{
		trigger = true;

	}
	
	void OnTriggerExit()
	{
		trigger = false;
		me.GetComponent<MeshRenderer>().material.mainTexture = button;
	}
	
	void OnMouseDown()
	{

		Application.LoadLevel("MainMenuOc");
	}
	// Update is called once per frame
	void Update () {
		if(trigger)
		{
			me.GetComponent<MeshRenderer>().material.mainTexture = buttonHL;
			if(Input.GetMouseButtonDown(0))
			{
				OnMouseDown();
			}
		}

		
		
	}
}
