using UnityEngine;

/// <summary>
/// Tab inside the gear sheet that shows the general gear page. It loads the page's data on first
/// use in each scene.
/// </summary>
public class TabToGenGear : MonoBehaviour 
{
	public GameObject tabToGenGear;
	public GameObject GenGearSheet;
	public GameObject ClassGearSheet;
	public GameObject SecClassGearSheet;
	public GearSheet gearScript;
	public bool firstPerScene;

	void Start () 
	{
		tabToGenGear = gameObject;
		// These pages must be active at Start, or GameObject.Find returns null.
		ClassGearSheet = GameObject.Find("ClassGearSheet");
		GenGearSheet = GameObject.Find("GenGearSheet");
		SecClassGearSheet = GameObject.Find("SecClassGearSheet");
		gearScript = GenGearSheet.GetComponent<GearSheet>();
		
		firstPerScene = false;
	}

	void OnMouseDown()
	{
		// Loads the gear data only on the first selection after the scene loads.
		if(!firstPerScene)
		{
			firstPerScene = true;
			StartCoroutine(gearScript.CallGearInfo());
		}
		GenGearSheet.SetActive(true);
		ClassGearSheet.SetActive(false);
		SecClassGearSheet.SetActive(false);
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
}
