/*
 * Shows a pause toggle. The button's material reflects whether AudioListener is paused, and a left
 * click while the mouse or a PointCollider trigger is over the button flips the pause state.
 */
using UnityEngine;

public class Sound_Button : MonoBehaviour {

	public bool isMuted;
	public Material sound;
	public Material noSound;
	private GameObject me;
	private GameObject musicObj;
	public bool triggered;
	
	// Use this for initialization
	void Start () {
		
		isMuted = false;
		sound = Resources.Load ("Materials/Sound Button") as Material;
		noSound = Resources.Load ("Materials/NoSound Button") as Material;
		me = this.gameObject;
		musicObj = GameObject.Find ("LoopingMusic"); 
	
	}
	
	// Update is called once per frame
	void Update () {

		if (AudioListener.pause) {
			me.GetComponent<Renderer> ().material = noSound;

		} else {
			me.GetComponent<Renderer> ().material = sound;
		}

		// triggered is set both by the mouse hover callbacks and by a collider named
		// PointCollider, so a desktop cursor and an in-world pointer can each press the button.
		if (triggered && Input.GetMouseButtonDown (0)) {

			if (AudioListener.pause) {
				Debug.Log ("Sound?");
				AudioListener.pause = false; 
			} else {
				Debug.Log ("No Sound?");
				AudioListener.pause = true;
			}
		}

	}
	private void OnMouseEnter()
	{
		triggered = true;

	}

	private void OnMouseExit()
	{
		triggered = false;
	}
	
	private void OnTriggerEnter (Collider col)
	{
		
		if (col.name == "PointCollider") {
			
			triggered = true;
		}
	}
	
	private void OnTriggerExit (Collider col)
	{
		
		if (col.name == "PointCollider") {
			triggered = false; 
			
		}
	}
}
