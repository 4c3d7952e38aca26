using UnityEngine;
using System.Collections;

/// <summary>
/// Tab that opens the management sheet at the portal's root page.
/// </summary>
public class TabToManage : MonoBehaviour 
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
		Tabs = tabToManage.transform.parent.gameObject;
		CharControl = Tabs.transform.parent.gameObject;
		// Sheets are looked up by name under the character panel, two levels above this tab.
		Sheet1 = CharControl.transform.Find("Sheet1").gameObject;
		AttributesSheet = CharControl.transform.Find("AttributesSheet").gameObject;
		ManageSheet = CharControl.transform.Find("ManageSheet").gameObject;
		MapSheet = CharControl.transform.Find("MapSheet").gameObject;
		DistActSheet = CharControl.transform.Find("DistrictActionsSheet").gameObject;
		RankMenu = DistActSheet.transform.Find("RankMenu").gameObject;
		ActionMenu = DistActSheet.transform.Find("ActionsMenu").gameObject;

		thisPage = gameObject;
		// The web view is shared with the other management tabs, so each selection replaces the
		// page another tab loaded.
		view = ManageSheet;
		CoUiView = view.GetComponent<CoherentUIView>();
		// Root portal page loaded on selection.
		callMe = "http://portal.example";
		onlyOnce = true;
		me = gameObject;
		parent = me.transform.parent.root.gameObject;
	}

	/// <summary>
	/// The Rewired player is fetched in Awake so Update never sees it null.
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
		// The sheet is shown first and the page loads a quarter second later in NewAddress.
		StartCoroutine(NewAddress());
	}

	public IEnumerator NewAddress()
	{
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
		// True only on the frame the button is pressed, so holding it does not repeat the tab.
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
