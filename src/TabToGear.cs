using UnityEngine;

/// <summary>
/// Tab that shows the gear sheet with its general page and hides every other sheet. It loads gear
/// data the first time it is opened in each scene.
/// </summary>
public class TabToGear : MonoBehaviour 
{
	public GameObject tabToGear;
	public GameObject Sheet1;
	public GameObject GearSheet;
	public GameObject PropertySheet;
	public GameObject UnitsSheet;
	public GameObject ActionsSheet;
	public GameObject AttributesSheet;
	public GameObject AbilitiesSheet;
	public GameObject BondsSheet;
	public GameObject PledgesSheet;
	public GameObject ManageSheet;
	public GameObject MapSheet;
	public bool GamepadSelect;
	GameObject me;
	GameObject parent;
	public RewiredFirstP gamepadScript;
	public GameObject GenGearSheet;
	public GameObject ClassGearSheet;
	public GameObject SecClassGearSheet;
	public GearSheet gearScript;
	public bool firstPerScene;
	
	void Start () 
	{
		tabToGear = gameObject;
		// GameObject.Find only returns active objects, so GearSheet must be active when Start
		// runs or the reference stays null and OnMouseDown throws.
		Sheet1 = GameObject.Find("Sheet1");
		GearSheet = GameObject.Find("GearSheet");
		PropertySheet = GameObject.Find("PropertySheet");
		UnitsSheet = GameObject.Find("UnitsSheet");
		ActionsSheet = GameObject.Find("ActionsSheet");
		AttributesSheet = GameObject.Find("AttributesSheet");
		AbilitiesSheet = GameObject.Find("AbilitiesSheet");
		BondsSheet = GameObject.Find("BondsSheet");
		PledgesSheet = GameObject.Find("PledgesSheet");
		ManageSheet = GameObject.Find("ManageSheet");
		MapSheet = GameObject.Find("MapSheet");
		
		// The gear data loader lives on the general gear page, as the other pages' loaders do.
		gearScript = GenGearSheet.GetComponent<GearSheet>();
		
		firstPerScene = false;
		
		me = gameObject;
		// The Rewired script is read from the root of this tab's hierarchy, so the tab must sit
		// under the object that carries RewiredFirstP.
		parent = me.transform.parent.root.gameObject;
		gamepadScript = parent.GetComponent<RewiredFirstP>();
	}
	
	void OnMouseDown()
	{
		// Starts the gear data load only on the first selection. The flag lives on this component,
		// so it resets when the scene reloads.
		if(!firstPerScene)
		{
		firstPerScene = true;
		// The coroutine runs on this tab, so it stops if this tab is disabled or destroyed.
		StartCoroutine(gearScript.CallGearInfo());
		}
		CharSheetControl.ShowPage(GearSheet.transform.parent, GearSheet);
		// The general gear page is always the one shown when this tab opens. The other gear pages
		// are hidden.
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
		// The gamepad flag is copied every frame and only acts while the pointer is over the tab.
		GamepadSelect = gamepadScript.leftClick;
		if(triggered)
		{
			//check to see if there is a mouseclick, and check to make sure the mouse is over the plane
			if(Input.GetMouseButtonUp(0)||GamepadSelect)
			{
				OnMouseDown();
			}
		}
	}
	
}
