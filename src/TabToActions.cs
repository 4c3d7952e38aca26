/*
 * Tab that opens ManageSheet and loads an actions page into its Coherent UI view. Start walks up
 * from this object: its parent is the tab strip, and that object's parent is the sheet root, where
 * the sheets are found by child name. A click runs OnMouseDown, which shows the page and loads
 * callMe a quarter-second later. Unity also calls OnMouseDown itself when the mouse is pressed
 * over this collider.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Rewired;


public class TabToActions : MonoBehaviour {
    
    public GameObject tabToActions;
    public GameObject Tabs;
    public GameObject CharControl;
    private GameObject me;
    private GameObject parent;
    
    public bool GamepadSelect;

    public int playerId = 0;
    public Rewired.Player RWPlayer;
    public bool leftClick;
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

    public bool triggered;

    // Use this for initialization
    void Start () {

        tabToActions = this.gameObject;
        // Assumes the tab sits two levels below the sheet root. The Find calls below throw if a
        // named child is missing.
        Tabs = tabToActions.transform.parent.gameObject;
        CharControl = Tabs.transform.parent.gameObject;
        
        Sheet1 = CharControl.transform.Find("Sheet1").gameObject;
        AttributesSheet = CharControl.transform.Find("AttributesSheet").gameObject;
        ManageSheet = CharControl.transform.Find("ManageSheet").gameObject;
        MapSheet = CharControl.transform.Find("MapSheet").gameObject;
        DistActSheet = CharControl.transform.Find("DistrictActionsSheet").gameObject;
        RankMenu = DistActSheet.transform.Find("RankMenu").gameObject;
        ActionMenu = DistActSheet.transform.Find("ActionsMenu").gameObject;

        thisPage = this.gameObject;
        view = ManageSheet;
        // The view that gets loaded is the one on ManageSheet, the page this tab shows.
        CoUiView = view.GetComponent<CoherentUIView>();
        callMe = "http://game.example/unity/actions";
        onlyOnce = true;

        me = this.gameObject;
        parent = me.transform.parent.root.gameObject;
        
    }

    void Awake () {

        // Awake runs before Start and Update, so RWPlayer is ready when the first Update reads it.
        RWPlayer = ReInput.players.GetPlayer(playerId);

    }

    void OnMouseDown ()
    {
        CharSheetControl.ShowPage(CharControl.transform, ManageSheet);

        StartCoroutine(NewAddress());
    }

    public IEnumerator NewAddress()
    {
        // The load waits 0.25 seconds after ShowPage has switched pages.
        yield return new WaitForSeconds(0.25f);

        CoUiView.View.Load(callMe);
    }

    /// <summary>
    /// triggered stays true while a collider named "PointCollider" is inside this trigger, and
    /// OnTriggerExit clears it.
    /// </summary>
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
            // Fires when the left mouse button is released or the Rewired "Left Click" button is
            // pressed. If both happen in one frame, OnMouseDown still runs once.
            if (Input.GetMouseButtonUp(0) || leftClick)
            {
                OnMouseDown();
            }
        }

    }
}
