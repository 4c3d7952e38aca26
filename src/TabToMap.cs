using UnityEngine;

/// <summary>
/// Tab that shows the map sheet. It starts the map script's delayed setup the first time it opens
/// in a scene.
/// </summary>
public class TabToMap : MonoBehaviour 
{
	public GameObject tabToMap;
	public GameObject Tabs;
	public GameObject CharControl;
	public bool GamepadSelect;
	GameObject me;
	GameObject parent;

	public int playerId = 0;
	public Rewired.Player RWPlayer;
	public bool leftClick;

	void Start () 
	{
		tabToMap = gameObject;
		Tabs = tabToMap.transform.parent.gameObject;
		CharControl = Tabs.transform.parent.gameObject;
		// The named sheets must be direct children of the character panel. A missing one throws
		// here.
		Sheet1 = CharControl.transform.Find("Sheet1").gameObject;
		AttributesSheet = CharControl.transform.Find("AttributesSheet").gameObject;
		ManageSheet = CharControl.transform.Find("ManageSheet").gameObject;
		MapSheet = CharControl.transform.Find("MapSheet").gameObject;
		DistActSheet = CharControl.transform.Find("DistrictActionsSheet").gameObject;
		RankMenu = DistActSheet.transform.Find("RankMenu").gameObject;
		ActionMenu = DistActSheet.transform.Find("ActionsMenu").gameObject;
		
		// The map sheet object must carry the MapSheet component.
		mapScript = MapSheet.GetComponent<MapSheet>();
		
		firstPerScene = false;

		me = gameObject;
		parent = me.transform.parent.root.gameObject;
	}

	void Awake() 
	{
		RWPlayer = Rewired.ReInput.players.GetPlayer(playerId);
	}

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
	public GameObject DistActSheet;
	public GameObject StorageSheet;
	public GameObject RankMenu;
	public GameObject ActionMenu;
	public GameObject GenGearSheet;
	public GameObject ClassGearSheet;
	public GameObject SecClassGearSheet;

	public MapSheet mapScript;
	public bool firstPerScene;

	void OnMouseDown () 
	{
		// The map setup runs once per scene. Later selections only switch which sheets are
		// visible.
		if(!firstPerScene)
		{
		firstPerScene = true;
		// The coroutine is owned by this tab, not the map sheet, so hiding the map does not stop
		// it.
		StartCoroutine(mapScript.WaitASec(1f));
		}
		CharSheetControl.ShowPage(CharControl.transform, MapSheet);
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
		// Sampled every frame but only used while the pointer is over the tab.
		leftClick = RWPlayer.GetButtonDown("Left Click");

		if(triggered)
		{
			//check to see if there is a mouseclick, and check to make sure the mouse is over the plane
			if(Input.GetMouseButtonUp(0) || leftClick)
			{
				OnMouseDown();
			}
		}
	}
	
}
