/*
 * Tab that opens the district actions sheet on its ThisDistrict view. Start finds the sheets
 * through the parent chain and takes the DistrictActionsMenu through a path that depends on the
 * root object's name. A click shows the sheet, hides RankMenu and ActionsMenu, sets two flags on
 * DAMenu and asks the ThisDistrict view for its district. Clicks come from mouse release or the
 * Rewired "Left Click" button while a "PointCollider" is inside the trigger.
 */
using UnityEngine;
using Rewired;


public class TabToDistActions : MonoBehaviour {

    public GameObject tabToDistAct;
    public GameObject Tabs;
    public GameObject CharControl;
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

    public bool GamepadSelect;
    private GameObject me;
    private GameObject parent;

    public int playerId = 0;
    public Rewired.Player RWPlayer;
    public bool leftClick;

    public GameObject RankMenu;
    public GameObject ActionMenu;
    public GameObject ActionView;

    public GameObject parentRoot;
    public GameObject parentSheet;

    public DistrictActionsMenu DAMenu;

    public bool triggered;

    // Use this for initialization
    void Start () {

        tabToDistAct = this.gameObject;
        Tabs = tabToDistAct.transform.parent.gameObject;
        CharControl = Tabs.transform.parent.gameObject;

        Sheet1 = CharControl.transform.Find("Sheet1").gameObject;
        AttributesSheet = CharControl.transform.Find("AttributesSheet").gameObject;
        ManageSheet = CharControl.transform.Find("ManageSheet").gameObject;
        MapSheet = CharControl.transform.Find("MapSheet").gameObject;
        DistActSheet = CharControl.transform.Find("DistrictActionsSheet").gameObject;
        RankMenu = DistActSheet.transform.Find("RankMenu").gameObject;
        ActionMenu = DistActSheet.transform.Find("ActionsMenu").gameObject;

        // ThisDistrict is a child of DistActSheet, like RankMenu and ActionsMenu, so the three
        // views can be switched on and off without leaving the sheet.
        ActionView = DistActSheet.transform.Find("ThisDistrict").gameObject;

        me = this.gameObject;
        parentRoot = me.transform.parent.root.gameObject;

        // A root named "Oculus Player Sing" holds the sheet under its camera rig's right-eye
        // anchor. Any other root holds it directly under "Character Sheet". A wrong path makes
        // Find return null and throws.
        if (parentRoot.transform.name== "Oculus Player Sing")
        {
            parentSheet = parentRoot.transform.Find("OVRPlayerController1/OVRCameraRig/RightEyeAnchor/Character Sheet/DistrictActionsSheet").gameObject;
            DAMenu = parentSheet.GetComponent<DistrictActionsMenu>();
        }
        else
        {
            parentSheet = parentRoot.transform.Find("Character Sheet/DistrictActionsSheet").gameObject;
            DAMenu = parentSheet.GetComponent<DistrictActionsMenu>();
        }

        me = this.gameObject;
        parent = me.transform.parent.root.gameObject;

    }

    void Awake () {

        RWPlayer = ReInput.players.GetPlayer(playerId);

    }

    void OnMouseDown ()
    {
        // The child views are set after ShowPage, so the result is only ThisDistrict visible
        // inside the district actions sheet.
        CharSheetControl.ShowPage(CharControl.transform, DistActSheet);
        RankMenu.SetActive(false);
        ActionMenu.SetActive(false);
        ActionView.SetActive(true);

        // These flags are set before GetDistrict runs, so the menu is already in its own-district
        // state when the district arrives.
        DAMenu.thisDistAction = true;
        DAMenu.ChooseRank = false;
        ActionView.GetComponent<GetDistActID>().GetDistrict();
    }

    void OnTriggerStay(Collider other)
    {
        if (other.transform.name == "PointCollider")
        {
            triggered = true;
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.transform.name == "PointCollider")
        {
            triggered = false;
        }
    }


    void Update () {

        // Read every frame, so a press is caught in the same frame the pointer is inside.
        leftClick = RWPlayer.GetButtonDown("Left Click");

        if (triggered)
        {
            if (Input.GetMouseButtonUp(0) || leftClick)
            {
                OnMouseDown();
            }
        }
    }
}
