/*
 * Restarts the gear download of SecClassGearSheet, on the object of that name, whenever Unity
 * reports a mouse press on this object's collider.
 */
using UnityEngine;

public class ReloadSecGear : MonoBehaviour {
	
	
	public GameObject SecGearSheet;
	public SecClassGearSheet secGearScript;

	void Start ()
	{
		SecGearSheet = GameObject.Find("SecClassGearSheet");
		secGearScript = SecGearSheet.GetComponent<SecClassGearSheet>();
	}
	
	void OnMouseDown()
	{
		Debug.Log ("Calling Sec Gear Info on Click");
		StartCoroutine(secGearScript.CallGearInfo());
	}
}
