/*
 * Home tab of the character sheet that shows Sheet1. Start finds the sheets through the parent
 * chain and schedules OffAllSheets, which leaves only Sheet1 active. A click shows Sheet1, and if
 * charScript has no title text yet, the click takes CharSheetMain from Sheet1 and starts its
 * FetchCharID. Clicks come from mouse release or the Rewired "Left Click" button while a
 * "PointCollider" is inside the trigger.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Rewired;

public class TabToCharacter : MonoBehaviour {

    public GameObject tabToCharacter;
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
    public GameObject ClassGearSheet;
    public GameObject GenGearSheet;
    public GameObject SecClassGearSheet;

    /// <summary>
    /// OnMouseDown reads titleNameText from this field before it ever sets it, so the field must
    /// already point to a component when the first click arrives.
    /// </summary>
    public CharSheetMain charScript;
    public bool triggered;

    // Use this for initialization
    void Start () {

        tabToCharacter = this.gameObject;
        Tabs = tabToCharacter.transform.parent.gameObject;
        CharControl = Tabs.transform.parent.gameObject;
        
        Sheet1 = CharControl.transform.Find("Sheet1").gameObject;
        AttributesSheet = CharControl.transform.Find("AttributesSheet").gameObject;
        ManageSheet = CharControl.transform.Find("ManageSheet").gameObject;
        MapSheet = CharControl.transform.Find("MapSheet").gameObject;
        DistActSheet = CharControl.transform.Find("DistrictActionsSheet").gameObject;
        RankMenu = DistActSheet.transform.Find("RankMenu").gameObject;
        ActionMenu = DistActSheet.transform.Find("ActionsMenu").gameObject;

        // After a one-second delay, Sheet1 shows and the other sheets this tab found hide. This
        // sets the starting view once the other scripts have had a chance to run.
        StartCoroutine(OffAllSheets());

        me = this.gameObject;
        parent = me.transform.parent.root.gameObject;
        
    }

    void Awake () {

        // RWPlayer is set only when Rewired returns a player for playerId. Otherwise it keeps its
        // previous value.
        if (ReInput.players.GetPlayer(playerId) != null)
        {
            RWPlayer = ReInput.players.GetPlayer(playerId);
        }

    }

    public IEnumerator OffAllSheets()
    {
        // After the one-second wait, Sheet1 is switched on and the four other sheets found in
        // Start are switched off. DistActSheet going off also hides RankMenu and ActionMenu, its
        // children.
        yield return new WaitForSeconds(1.0f);
        Debug.Log("Turning Off all but Sheet 1");
        Sheet1.SetActive(true);
        AttributesSheet.SetActive(false);
        ManageSheet.SetActive(false);
        MapSheet.SetActive(false);
        DistActSheet.SetActive(false);
    }

    void OnMouseDown ()
    {
        CharSheetControl.ShowPage(CharControl.transform, Sheet1);

        // A null title text starts a fetch. The component is taken from Sheet1 again before the
        // fetch starts.
        if (charScript.titleNameText == null)
        {
            charScript = Sheet1.GetComponent<CharSheetMain>();
            StartCoroutine(charScript.FetchCharID());
        }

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

        // Read every frame, whether or not the pointer is inside, so the button state is current
        // when triggered turns true.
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
