/*
 * Restarts the gear download of the ClassGearSheet found by name when Unity reports a mouse press
 * on this object's collider. This component has no gamepad or pointer-collider path.
 */
using UnityEngine;

public class ReloadClassGear : MonoBehaviour {
	
   
    public GameObject ClassGearSheet;
	public ClassGearSheet classGearScript;

	void Start ()
    {
		ClassGearSheet = GameObject.Find("ClassGearSheet");
		classGearScript = ClassGearSheet.GetComponent<ClassGearSheet>();
    }

	void OnMouseDown()
    {
        Debug.Log ("Calling Class Gear Info on Click");
		StartCoroutine(classGearScript.CallGearInfo());
    }
}
