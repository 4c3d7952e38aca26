/*
 * Raises master volume by 0.1 for each left click while the button is hovered or touched by
 * PointCollider. It also increments the counter on the VolumeDown component of the VDown object,
 * which displays that number.
 */
using UnityEngine;

public class VolumeUp : MonoBehaviour {

	public GameObject downButton; 
	public string volumeString;
	public int volumeNumber ; 
	public volumeControl.VolumeDown volumeControl;
	public bool triggered; 

	// Use this for initialization
	void Start () {
		downButton = GameObject.Find ("VDown");
		volumeControl = downButton.GetComponent<volumeControl.VolumeDown> ();
	}
	
	// Update is called once per frame
	void Update () {


		// Clicks are ignored once volume reaches 1.
		if (triggered && Input.GetMouseButtonDown(0) && AudioListener.volume < 1) {
			volumeControl.volumeNumber++;
			AudioListener.volume += .1f;
			Debug.Log (AudioListener.volume);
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
