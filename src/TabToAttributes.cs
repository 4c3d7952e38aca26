/*
 * Tab that shows AttributesSheet. Start finds the sheets through the same parent chain as the
 * other tabs and takes the AttributesSheet component. Clicking starts that component's FetchID
 * while its ID is 0, then switches the page. A click counts as a mouse release or a Rewired "Left
 * Click" press while a "PointCollider" is inside this trigger.
 */
using UnityEngine;
using Rewired;

public class TabToAttributes : MonoBehaviour {

    public GameObject tabToAttrib;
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

    public AttributesSheet attribScript;
    public bool firstPerScene;

    public bool triggered;

    // Use this for initialization
    void Start () {

        tabToAttrib = this.gameObject;
        Tabs = tabToAttrib.transform.parent.gameObject;
        CharControl = Tabs.transform.parent.gameObject;
        
        Sheet1 = CharControl.transform.Find("Sheet1").gameObject;
        AttributesSheet = CharControl.transform.Find("AttributesSheet").gameObject;
        ManageSheet = CharControl.transform.Find("ManageSheet").gameObject;
        MapSheet = CharControl.transform.Find("MapSheet").gameObject;
        DistActSheet = CharControl.transform.Find("DistrictActionsSheet").gameObject;
        RankMenu = DistActSheet.transform.Find("RankMenu").gameObject;
        ActionMenu = DistActSheet.transform.Find("ActionsMenu").gameObject;

        // The component sits on the AttributesSheet object found just above.
        attribScript = AttributesSheet.GetComponent<AttributesSheet>();
        firstPerScene = false;

        me = this.gameObject;
        parent = me.transform.parent.root.gameObject;
        
    }

    void Awake () {

        RWPlayer = ReInput.players.GetPlayer(playerId);

    }

    void OnMouseDown ()
    {
        // Each click starts FetchID again for as long as attribScript.ID stays 0. Once the ID is
        // nonzero, clicks only switch the page.
        if (attribScript.ID == 0)
        {
            firstPerScene = true;
            StartCoroutine(attribScript.FetchID());
        }

        
        Debug.Log("Asked For Attributes Sheet");
        // The page is shown right away, without waiting for the FetchID started above.
        CharSheetControl.ShowPage(CharControl.transform, AttributesSheet);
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

    // Update is called once per frame
    void Update () {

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
