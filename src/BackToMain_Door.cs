/*
 * Loads the main menu when the player stands inside this object's trigger and releases the left
 * mouse button. While the player is inside, this object's renderer and the renderer of the scene
 * object named "Instructions" are shown, and both are hidden again after the player leaves.
 */
using UnityEngine;

public class BackToMain_Door : MonoBehaviour {

	public GameObject inst;
	public bool triggered;
	
	void Start () {
		triggered = false;
		// Looked up by name once, so an object called "Instructions" must exist in the scene when
		// Start runs.
		inst = GameObject.Find ("Instructions");
	}
	
	void OnTriggerEnter (Collider other){
		triggered = true;
		GetComponent<Renderer>().enabled = true;
	}
	
	void OnTriggerExit(Collider other)
	{
		triggered = false;
		GetComponent<Renderer>().enabled = false;
		
	}
	
	/// <summary>
	/// The trigger callbacks only set the flag, and Update re-applies both renderers every frame.
	/// </summary>
	void Update () {
		
		if (triggered == true) {
			
			GetComponent<Renderer>().enabled = true;
			inst.GetComponent<Renderer>().enabled = true;
			
			if(Input.GetMouseButtonUp(0))
			{
				Application.LoadLevel("MainMenuOc");
			}
		}
		else {
			GetComponent<Renderer>().enabled = false;
			inst.GetComponent<Renderer>().enabled = false;
		}
	}
}
