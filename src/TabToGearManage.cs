using UnityEngine;
using System.Collections;

/// <summary>
/// Tab that opens the management sheet and points its web view at the arms management page.
/// </summary>
public class TabToGearManage : MonoBehaviour 
{
	public GameObject tabToManage;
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
		tabToManage = gameObject;
		// The tab must be a child of the tab strip, and the tab strip a child of the character
		// panel. The sheets are looked up by name under that panel.
		Tabs = tabToManage.transform.parent.gameObject;
		CharControl = Tabs.transform.parent.gameObject;
		// transform.Find also finds inactive children, unlike GameObject.Find. It throws here if a
		// named child is missing, because .gameObject is read from a null result.
		Sheet1 = CharControl.transform.Find("Sheet1").gameObject;
		AttributesSheet = CharControl.transform.Find("AttributesSheet").gameObject;
		ManageSheet = CharControl.transform.Find("ManageSheet").gameObject;
		MapSheet = CharControl.transform.Find("MapSheet").gameObject;
		DistActSheet = CharControl.transform.Find("DistrictActionsSheet").gameObject;
		RankMenu = DistActSheet.transform.Find("RankMenu").gameObject;
		ActionMenu = DistActSheet.transform.Find("ActionsMenu").gameObject;

		thisPage = gameObject;
		// The management sheet holds the CoherentUIView that all web tabs share, so the last tab
		// selected decides the page shown.
		view = ManageSheet;
		CoUiView = view.GetComponent<CoherentUIView>();
		// Arms management page loaded when this tab is selected.
		callMe = "http://portal.example/p/manage_arms/";
		onlyOnce = true;
		me = gameObject;
		parent = me.transform.parent.root.gameObject;
	}

	/// <summary>
	/// Awake runs before Start, so the Rewired player exists before the first Update.
	/// </summary>
	void Awake() 
	{
		RWPlayer = Rewired.ReInput.players.GetPlayer(playerId);
	}

	public bool onlyOnce;
	public GameObject thisPage;
	public GameObject view;
	public CoherentUIView CoUiView;
	public string callMe;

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

	void OnMouseDown () 
	{
		CharSheetControl.ShowPage(CharControl.transform, ManageSheet);
		// The page load is delayed so the sheet is active again before Load is called.
		StartCoroutine(NewAddress());
	}

	public IEnumerator NewAddress()
	{
		// Waits a quarter second after the sheet is activated before the load.
		yield return new WaitForSeconds(.25f);
		CoUiView.View.Load(callMe);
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
		// GetButtonDown is true only on the frame the button goes down, so one press fires once.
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
