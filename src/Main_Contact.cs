/*
 * Switches this mesh between a normal texture and a highlight texture. While the trigger flag is
 * set, a left-button press or a direct click on the collider loads the ContactUsOc scene.
 */
using UnityEngine;

public class Main_Contact : MonoBehaviour {
	public GameObject me;
	public Texture button;
	public Texture buttonHL;
	public bool trigger;
	// Use this for initialization
	void Start () {
		me= gameObject;
	
		((Renderer)me.GetComponent<MeshRenderer>()).material.mainTexture = button;
	}
	void OnTriggerEnter()
	{
		trigger = true;
	}
	void OnTriggerExit()
	{
		// Entering only sets the flag; Update applies the highlight texture, and this exit
		// callback restores the normal one.
		trigger = false;
		((Renderer)me.GetComponent<MeshRenderer>()).material.mainTexture = button;
	}
	void OnMouseDown() {
		Application.LoadLevel ("ContactUsOc");
	}
	// Update is called once per frame
	void Update () {
		if(trigger == true) {

			((Renderer)me.GetComponent<MeshRenderer>()).material.mainTexture = buttonHL;
			if(Input.GetMouseButtonDown(0)){
				// Calls the click handler directly so a press while inside the trigger acts the
				// same as clicking on the collider.
				OnMouseDown();
			}
		}
	}
}
