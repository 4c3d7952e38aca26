using UnityEngine;
using System.Collections;

/// <summary>
/// Tab inside the gear sheet that shows the second class gear page. It loads that page's data on
/// first use.
/// </summary>
public class TabToSecClassGear : MonoBehaviour 
{
	public GameObject tabToClassGear;
	public GameObject SecClassGearSheet;
	public GameObject ClassGearSheet;
	public GameObject GenGearSheet;
	public SecClassGearSheet secGearScript;
	public bool firstPerScene;

	void Start () 
	{
		tabToClassGear = gameObject;
		// The page must be active at Start, or Find returns null.
		SecClassGearSheet = GameObject.Find("SecClassGearSheet");
		ClassGearSheet = GameObject.Find("ClassGearSheet");
		GenGearSheet = GameObject.Find("GenGearSheet");
		secGearScript = SecClassGearSheet.GetComponent<SecClassGearSheet>();
		
		firstPerScene = false;
	}

	void OnMouseDown()
	{
		// Loads the second class gear data only once per scene.
		if(!firstPerScene)
		{
			firstPerScene = true;
			StartCoroutine(secGearScript.CallGearInfo());
		}
		SecClassGearSheet.SetActive(true);
		ClassGearSheet.SetActive(false);
		GenGearSheet.SetActive(false);
	}
	
	public bool triggered;
	//whenever the mouse cursor hits any collider, run this function
	void OnTriggerStay (Collider other)
	{
		//check the colliders name to make sure you hit the right one.
		//NOTE: THE PLANE AND THE SCRIPT ITSELF MUST BE ON DIFFERENT GAMEOBJECTS AND THE NAMES MUST BE DIFFERENT AS WELL.
		if (other.transform.name == "PointCollider")
		{
			//turns bool true if it hits the right collider
			triggered = true;
		}	
	}
	
	void OnTriggerExit (Collider other)
	{
		//check the colliders name to make sure you hit the right one.
		//NOTE: THE PLANE AND THE SCRIPT ITSELF MUST BE ON DIFFERENT GAMEOBJECTS AND THE NAMES MUST BE DIFFERENT AS WELL.
		if (other.transform.name == "PointCollider")
		{
			triggered = false;
		}	
	}
	
	void Update()
	{
		if(triggered)
		{
			//check to see if there is a mouseclick, and check to make sure the mouse is over the plane
			if(Input.GetMouseButtonUp(0))
			{
				OnMouseDown();
			}
		}
	}

	/// <summary>
	/// Hides the second class page 2.6 seconds after the call. This class never starts this
	/// coroutine itself.
	/// </summary>
	public IEnumerator WaitAndDeact()
	{
		yield return new WaitForSeconds(2.6f);
		SecClassGearSheet.SetActive(false);
	}
}
