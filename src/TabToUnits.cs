using UnityEngine;

/// <summary>
/// A tab button that shows only the units sheet and hides the other character-sheet pages.
/// </summary>
public class TabToUnits : MonoBehaviour {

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

	// Use this for initialization
	void Start () {
		// This assigns the tab's own object to tabToProperty.
		tabToProperty = gameObject;
		// GameObject.Find sees only active objects. If UnitsSheet is inactive when Start runs it
		// stays null, and the click below would then throw.
		Sheet1 = GameObject.Find ("Sheet1");
		GearSheet = GameObject.Find ("GearSheet");
		PropertySheet = GameObject.Find ("PropertySheet");
		UnitsSheet = GameObject.Find ("UnitsSheet");
		ActionsSheet = GameObject.Find ("ActionsSheet");
		AttributesSheet = GameObject.Find ("AttributesSheet");
		AbilitiesSheet = GameObject.Find ("AbilitiesSheet");
		BondsSheet = GameObject.Find ("BondsSheet");
		PledgesSheet = GameObject.Find ("PledgesSheet");
		ManageSheet = GameObject.Find ("ManageSheet");
	}

	/// <summary>
	/// Shows UnitsSheet alone of the sheet's pages.
	/// </summary>
	void OnMouseDown () {

		CharSheetControl.ShowPage(UnitsSheet.transform.parent, UnitsSheet);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
