/*
 * Lets the player highlight and select a building by mouse hover or by a trigger collider, and
 * shows the building's data on a shared scroll with three TextMesh labels. Start finds the
 * building root, its BuildingData, its outline and the scroll, whose location depends on the scene
 * and on whether a VR camera rig is present. Update turns trigger and mouse-up events into the
 * selected flag. It then calls Select or UnSelect when selected and scrollOn disagree, and colors
 * the outline blue while selected and green otherwise.
 */
using UnityEngine;
using System.Collections;

public class BuildingSelector : MonoBehaviour {

	public GameObject me;
	public GameObject myBuilding;
	public Building_Data.BuildingData dataScript;
	public GameObject outline;
	public GameObject player;
	public GameObject parent;
	public string sceneName;

	public GameObject Scroll;
	public GameObject NameText;
	public GameObject OwnerText;
	public GameObject AddressText;

	public TextMesh nameMesh;
	public TextMesh ownerMesh;
	public TextMesh addressMesh;
	
	public bool trigger;
	public bool selected;
	public bool scrollOn;
	public bool multiplayer;
	public bool multiOc;

	public string buildName;
	public string ownerName;
	public int lotNumber;
	public string districtName;
	public int lvlNumber;

	public Material greenOutline;
	public Material blueOutline;
	
	// Use this for initialization
	void Start () {

		me = gameObject;
		// parent.root resolves to the top of the hierarchy, so BuildingData and the
		// BuildingOutline child must be on that root object, and this object must have a parent.
		myBuilding = me.transform.parent.root.gameObject;
		dataScript = myBuilding.GetComponent<Building_Data.BuildingData>();
		outline = myBuilding.transform.Find ("BuildingOutline").gameObject;

		greenOutline = Resources.Load("Materials/Outline Green") as Material;
		blueOutline = Resources.Load("Materials/Outline Blue") as Material;

		sceneName = Application.loadedLevelName;

		// Only this scene counts as multiplayer: the player comes from ClientAPI, and the scroll
		// hangs off the main camera or, when an OVRCameraRig exists, off the rig's RightEyeAnchor.
		if (sceneName == "FieldsStartScene_At")
		{

			multiplayer = true;

			Player playerObj = ClientAPI.GetPlayerObject();
			player = playerObj.GameObject;

			if (GameObject.Find("OVRCameraRig") == null)
			{

				Scroll = Camera.main.gameObject.transform.Find ("Scroll").gameObject;

			}

			else 
				
			{
				
				multiOc = true;

				parent = GameObject.Find ("OVRCameraRig");
				Scroll = parent.transform.Find ("RightEyeAnchor/Scroll").gameObject;

			}

		} 

		else 
		{

			player = GameObject.FindGameObjectWithTag ("Player");

			// For either of these two player objects, the scroll is looked up under RightEyeAnchor
			// instead.
			if (player.name == "CenterEyeAnchor" || player.name == "FPCC_Arrow") 
			{
				
				player = GameObject.Find ("RightEyeAnchor");

			}

			Scroll = player.transform.Find ("Scroll").gameObject;

		}

		NameText = Scroll.transform.Find ("Name").gameObject;
		nameMesh = NameText.GetComponent<TextMesh>();
		OwnerText = Scroll.transform.Find ("Owner").gameObject;
		ownerMesh = OwnerText.GetComponent<TextMesh>();
		AddressText = Scroll.transform.Find ("Address").gameObject;
		addressMesh = AddressText.GetComponent<TextMesh>();

		StartCoroutine (WaitThenOff());

	}


	public IEnumerator WaitThenOff()
	{

		yield return new WaitForSeconds(3);

		// Hides the scroll three seconds after Start; a later Select shows it again.
		Scroll.SetActive(false);

	}

	public void GetInfo()
	{

		buildName = dataScript.dataName;
		ownerName = dataScript.dataOwner;
		lotNumber = dataScript.Lot;
		districtName = dataScript.district;
		lvlNumber = dataScript.dataLevel;

	}

	public void Select()
	{

		GetInfo ();
		outline.GetComponent<MeshRenderer> ().enabled = true;
		Scroll.SetActive(true); 
		// With dataLevel 3, the first label reads "Lvl 3" with the building name on the next line;
		// the address label puts the district and then "Lot 12" on separate lines under its
		// heading.
		nameMesh.text = "Lvl " + lvlNumber + "\n" + buildName;
		ownerMesh.text = "Owned by \n" + ownerName;
		addressMesh.text = "Address: \n" + districtName + "\nLot " + lotNumber;
		scrollOn = true;

	}

	public void UnSelect()
	{

		outline.GetComponent<MeshRenderer> ().enabled = false;
		Scroll.SetActive(false);
		scrollOn = false;

	}

	void OnMouseEnter()
	{

		trigger = true;

	}

	void OnMouseOver()
	{
		
		trigger = true; 

	}

	void OnMouseExit()
	{

		trigger = false;

	}

	private void OnTriggerEnter (Collider hit)
	{

		if (hit.transform.name == "LookCollider" || hit.transform.name == "PointCollider")
		{

			trigger = true; 

		}

	}

	private void OnTriggerExit (Collider hit)
	{

		if (hit.transform.name == "LookCollider" || hit.transform.name == "PointCollider")
		{

			trigger = false; 

		}

	}
	
	// Update is called once per frame
	void Update () {

		// Rebuilds the player, scroll and label references whenever the player is missing or
		// inactive, using the same lookup rules as Start.
		if (player == null || !player.activeSelf) 
		{

			player = GameObject.FindGameObjectWithTag ("Player");

			if (multiplayer)
			{

				Scroll = multiOc ? parent.transform.Find ("RightEyeAnchor/Scroll").gameObject : Camera.main.gameObject.transform.Find ("Scroll").gameObject;

			}

			else
			{

				if (player.name == "CenterEyeAnchor" || player.name == "FPCC_Arrow")
				{

					player = GameObject.Find ("RightEyeAnchor");

				}

				Scroll = player.transform.Find ("Scroll").gameObject;

			}

			NameText = Scroll.transform.Find ("Name").gameObject;
			nameMesh = NameText.GetComponent<TextMesh>();
			OwnerText = Scroll.transform.Find ("Owner").gameObject;
			ownerMesh = OwnerText.GetComponent<TextMesh>();
			AddressText = Scroll.transform.Find ("Address").gameObject;
			addressMesh = AddressText.GetComponent<TextMesh>();

		}

		if (trigger) 
		{

			outline.GetComponent<MeshRenderer> ().enabled = true;

			// Releasing the left mouse button while hovering selects the building.
			if (Input.GetMouseButtonUp (0)) {

				selected = true;

			}

		}
		
		// Keeps the shared scroll active every frame while this building's scroll is on.
		if (scrollOn) 
		{
			
			Scroll.SetActive (true);
			
		}
		
		if (trigger == false) 
		{
			
			if (selected == false)
			{
				
				outline.GetComponent<MeshRenderer> ().enabled = false;
				
			}
			
			// Releasing the button while not hovering deselects, so a click anywhere else clears
			// the selection.
			if (Input.GetMouseButtonUp(0))
			{
				
				selected = false;
				
			}
			
		}
		
		// scrollOn records whether Select has already run, so Select and UnSelect each run once
		// per change of selected rather than every frame.
		if (selected == true && scrollOn == false) 
		{
			
			Select ();
			
		} 
		
		else if (selected == false && scrollOn == true) 
		{
			
			UnSelect ();
			
		}

		if (selected) 
		{

			outline.GetComponent<MeshRenderer>().material = blueOutline;

		}
		
		else 
		{
			
			outline.GetComponent<MeshRenderer>().material = greenOutline;

		}

	}

}
