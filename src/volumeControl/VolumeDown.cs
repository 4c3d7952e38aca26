/*
 * Shows and lowers master volume. Every frame a count on a 0 to 10 scale is written to the
 * VolumeDisplay TextMesh, and a left click while the button is hovered or touched by PointCollider
 * lowers volume by 0.1 and the count by one.
 */
using UnityEngine;

namespace volumeControl {
public class VolumeDown : MonoBehaviour {

	public GameObject volumeDisplay;
	public TextMesh volumeText;
	public string volumeString;
	public int volumeNumber ; 
	public bool showMenu;
	public GameObject overMenu;
	public bool triggered;
	
	
	// Use this for initialization
	void Start () {
		// A volume of 0.5 gives a count of 5; the cast truncates, so 0.79 would give 7.
		volumeNumber = (int)((AudioListener.volume) * 10);
		volumeDisplay = GameObject.Find ("VolumeDisplay");
		volumeText = volumeDisplay.GetComponent<TextMesh> ();
		volumeString = "5/10"; 
		volumeDisplay.GetComponent<TextMesh>().text = volumeString;

		overMenu = GameObject.Find ("SoundOptions"); 
	}
	
	// Update is called once per frame
	void Update () {

		volumeString = volumeNumber + "/10";

		volumeText.text = volumeString;

		if (triggered && Input.GetMouseButtonDown(0)) {
			if (AudioListener.volume > 0 && volumeNumber > 0) {
				AudioListener.volume -= .1f;
				volumeNumber--;
				Debug.Log (AudioListener.volume);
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
}
