/*
 * Switches the character sheet to the property page when this object is clicked. Start finds each
 * sheet by name, and OnMouseDown passes the property sheet and its parent transform to
 * CharSheetControl.ShowPage.
 */
using UnityEngine;

public class TabToProperty : MonoBehaviour 
{
	public GameObject tabToProperty;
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
	
	void Start () 
	{
		tabToProperty = gameObject;
		// PropertySheet must be active when Start runs, or Find returns null and OnMouseDown throws.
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
	}
	
	/// <summary>
	/// Unity calls this when the mouse is pressed over this object's collider. Update polls no
	/// input, so no gamepad path reaches it.
	/// </summary>
	void OnMouseDown()
	{
		CharSheetControl.ShowPage(PropertySheet.transform.parent, PropertySheet);
	}
	
	void Update()
	{
		
	}
}
