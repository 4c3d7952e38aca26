/*
 * Restarts the gear download of the GearSheet on the object named GenGearSheet when Unity reports
 * a mouse press on this object's collider.
 */
using UnityEngine;

public class ReloadGenGear : MonoBehaviour {
	
	
   	public GameObject GearSheet;
    public GearSheet gearScript;

	void Start ()
    {
		// Needs an object named GenGearSheet.
		GearSheet = GameObject.Find("GenGearSheet");
		gearScript = GearSheet.GetComponent<GearSheet>();
	}
	
	void OnMouseDown()
    {
        Debug.Log ("Calling Gen Gear Info on Click");
		StartCoroutine(gearScript.CallGearInfo());
    }
}
