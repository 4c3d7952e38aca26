/*
 * Lets the player pick this district on the map sheet. Hover comes from the mouse or from an
 * object named "PointCollider", and both paths share one triggered flag, so an exit from either
 * clears it. While triggered, the highlight shows and the hover label reads the district name.
 * Clicking while hovered first selects the district, which keeps the highlight and fills the
 * scroll with district and department. Clicking again while hovered sends travel messages. Start
 * must resolve the hierarchy first.
 */
using UnityEngine;

public class SettMapCatacombs : MonoBehaviour
{
	public string thisScene;
	public bool isFullMap;
	public bool isSingMap;
	
	public bool ocFullMap;
	public bool ocSingMap;

	public bool atFullMap;
	public bool atFullOc;

	public GameObject player;
	
	public GameObject parent;
	public GameObject mapSheet;
	public GameObject teleObj;
	public GameObject HoldingStuff;
	public GameObject playAssets;
	public GameObject DistrictText;
	public GameObject DeptText;
	public GameObject DistTriggerText;


	public int playerId = 0;
	public Rewired.Player RWPlayer;
	public bool leftClick;
	public bool triggered;
	public bool selected;
	public string parentName;
	public string hlName;
	public GameObject myHL;

	public GameObject mapScroll;

	public string myDist = "Catacombs";
	public string myDept = "Religion";

	public bool textMatch;
	public bool scrollSet;


	
	void Awake ()
	{
		RWPlayer = Rewired.ReInput.players.GetPlayer(playerId);
	}

	void Start () 
	{
		// Find out this current map
		thisScene = Application.loadedLevelName;

		// Expects this object two levels under the map sheet, with MapScroll and TriggerName as
		// children of the sheet. If any of them is missing, the .gameObject access throws.
		parent = transform.parent.gameObject;
		mapSheet = parent.transform.parent.gameObject;

		mapScroll = mapSheet.transform.Find ("MapScroll").gameObject;
		DistrictText = mapScroll.transform.Find ("DistrictText").gameObject;
		DeptText = mapScroll.transform.Find ("DepartmentText").gameObject;
		DistTriggerText = mapSheet.transform.Find("TriggerName").gameObject;
		playAssets = GameObject.Find ("Play Assets");
		
		parentName = parent.name;
		hlName = parentName + "_HL";
		// Because GameObject.Find ignores inactive objects, the parent-name "_HL" highlight has to
		// be active at load. It is disabled immediately after lookup.
		myHL = GameObject.Find (hlName);
		myHL.SetActive (false);


		atFullMap = true;

		Player ThePlayer = ClientAPI.GetPlayerObject();
		player= ThePlayer.GameObject;
	}

	void OnMouseEnter () 
	{
		triggered = true;
	}

	void OnMouseOver () 
	{
		triggered = true;
	}

	void OnMouseExit () 
	{
		triggered = false;
	}

	void OnTriggerEnter(Collider other) 
	{
		if (other.transform.name  == "PointCollider")
		{
			triggered = true;
		}
	}

	void OnTriggerStay(Collider other) 
	{
		if (other.transform.name  == "PointCollider")
		{
			triggered = true;
		}
	}

	void OnTriggerExit(Collider other) 
	{
		if(other.transform.name  == "PointCollider")
		{
			triggered = false;
		}
	}

	public void GoToDist ()
	{
		playAssets.SendMessage("HackTheChat", "/goto Catacombs");
		playAssets.SendMessage ("locationReceiver", "Catacombs");
	}

	public void TriggerText ()
	{
		DistTriggerText.GetComponent<TextMesh>().text = myDist;
		textMatch = true;
	}

	public void ScrollText ()
	{
		scrollSet = true;

		DistrictText.GetComponent<TextMesh>().text = myDist;
		DeptText.GetComponent<TextMesh>().text = myDept;
	}

	
	void Update ()
	{
		leftClick = RWPlayer.GetButtonDown ("Left Click");

		if(triggered)
		{
			if(!myHL.activeSelf)
			{
				myHL.SetActive(true);
			}

			// textMatch keeps the label from being rewritten every frame while hovered. It resets
			// once hover ends.
			if(!textMatch)
			{
				TriggerText ();
			}
		}
		else
		{
			textMatch = false;
		}

		if(selected)
		{
			if(!myHL.activeSelf)
			{
				myHL.SetActive(true);
			}

			if(!scrollSet)
			{
				ScrollText ();
			}
		}
		else
		{
			scrollSet = false;
		}

		// Neither hovered nor selected, so nothing keeps the highlight on and it is hidden.
		if(!triggered && !selected)
		{
			if(myHL.activeSelf)
			{
				myHL.SetActive(false);
			}
		}

		// Mouse button 0 release and the Rewired "Left Click" press each count as a click. The
		// first click on the district selects it, a second click on it calls GoToDist, and a click
		// elsewhere deselects.
		if(Input.GetMouseButtonUp(0) || leftClick)
		{
			if(!triggered)
			{
				selected = false;
			}
			else if(selected && triggered)
			{
				GoToDist ();
			}
			else if (triggered && !selected)
			{
				selected = true;
			}
		}
	}
	
}
