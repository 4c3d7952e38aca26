using UnityEngine;

/// <summary>
/// One clickable district marker on the city map. The first click over it selects it and fills the
/// shared scroll. A second click while it is still selected and hovered sends the player to the
/// Spotting Towers.
/// </summary>
public class SettMapSpott : MonoBehaviour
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

    public string myDist = "Spotting Towers";
    public string myDept = "Education";

    public int playerId;             // The Rewired player id of this character
    public Rewired.Player RWPlayer; // The Rewired Player


    public bool leftClick;

    public bool triggered;           // Make sure the player triggered the plate before clicking
    public bool selected;            // Check if the player is selcting the box for departure

    public string parentName;       // The name of the Parent game object
    public string hlName;           // The name of the hlName game object to turn on and off
    public GameObject myHL;

    public GameObject mapScroll;    // The game object for the scroll tooltip text

    public bool textMatch;          // Flag to check if the text is already shown
    public bool scrollSet;          // Flag to check if the scrolls are shown

    /// <summary>
    /// The Rewired player is looked up once, so playerId must be set in the inspector before Awake
    /// runs.
    /// </summary>
    void Awake()
    {
        // Gets Rewired's Player for this character
        this.RWPlayer = Rewired.ReInput.players.GetPlayer(this.playerId);
    }

    void Start()
    {
        thisScene = Application.loadedLevelName;
        parent = transform.parent.gameObject;
        // The marker must sit two levels under the map sheet. The sheet needs a MapScroll child
        // holding DistrictText and DepartmentText, plus a TriggerName child.
        mapSheet = parent.transform.parent.gameObject;
        mapScroll = mapSheet.transform.Find("MapScroll").gameObject;
        DistrictText = mapScroll.transform.Find("DistrictText").gameObject;
        DeptText = mapScroll.transform.Find("DepartmentText").gameObject;
        DistTriggerText = mapSheet.transform.Find("TriggerName").gameObject;
        playAssets = GameObject.Find("Play Assets");
        this.parentName = parent.name;
        this.hlName = this.parentName + "_HL";
        // The highlight is searched only among the parent's direct children. Transform.Find also
        // finds inactive children, so the highlight may start hidden, but it must be named parent
        // name plus "_HL".
        this.myHL = parent.transform.Find(this.hlName).gameObject;
        myHL.SetActive(false);

        atFullMap = true;

        Player clientPlayer = ClientAPI.GetPlayerObject();
        player = clientPlayer.GameObject;
    }



    void OnMouseEnter()     // Check if the mouse or the controller cursor is on the object
    {
        this.triggered = true;
    }

    void OnMouseOver()      // Keep triggered while the mouse stays on the object
    {
        this.triggered = true;
    }

    void OnMouseExit()      // Check if the mouse left the object
    {
        this.triggered = false;
    }

    void OnTriggerEnter(Collider other) // Check if the mouse cursor is on the object
    {
        //Check if the collider is the Mouse Cursor
        if (other.transform.name == "PointCollider")
        {
            this.triggered = true;
        }
    }

    void OnTriggerStay(Collider other)  // Check if the mouse cursor is staying
    {
        //Check if the collider is the Mouse Cursor
        if (other.transform.name == "PointCollider")
        {
            this.triggered = true;
        }
    }

    void OnTriggerExit(Collider other)  // Check if the mouse cursor left the collider range
    {
        //Check if the collider is the Mouse Cursor
        if (other.transform.name == "PointCollider")
        {
            this.triggered = false;
        }
    }


    // Use this to travel to the Spotting Towers
    public void GoToDist()
    {
        // The command token "Spotting" is shorter than the display name.
        playAssets.SendMessage("HackTheChat", "/goto Spotting");
        playAssets.SendMessage("locationReceiver", "Spotting");
    }

    public void TriggerText()
    {
        // TriggerName is shared by every marker, so it is rewritten on each new hover rather than
        // kept.
        DistTriggerText.GetComponent<TextMesh>().text = myDist;
        this.textMatch = true;
    }

    public void ScrollText()
    {
        this.scrollSet = true;
        this.DistrictText.GetComponent<TextMesh>().text = myDist;
        this.DeptText.GetComponent<TextMesh>().text = myDept;
    }

    // Update is called once per frame
    void Update()
    {
        leftClick = RWPlayer.GetButtonDown("Left Click");

        // Fix for player disappearing
        if (player == null || !player.activeSelf)
        {
            player = GameObject.FindGameObjectWithTag("Player");
        }
        // This runs before the show checks below, so a marker that is hovered or selected still
        // ends the frame lit.
        if (!this.triggered && !this.selected && myHL.activeSelf)
        {
            myHL.SetActive(false);
        }

        if (triggered)
        {
            if (!myHL.activeSelf)
            {
                myHL.SetActive(true);
            }
            // textMatch stops the text being rewritten every frame. It is cleared on leaving, so
            // the next hover writes it again after another marker has changed it.
            if (!this.textMatch)
            {
                this.TriggerText();
            }
        }
        else
        {
            this.textMatch = false;
        }
        if (selected)
        {

            if (!myHL.activeSelf)
            {
                myHL.SetActive(true);
            }
            // Fills the shared scroll once per selection. Clearing scrollSet on deselect lets a
            // later selection refill it.
            if (!this.scrollSet)
            {
                this.ScrollText();
            }
        }
        else
        {
            this.scrollSet = false;
        }


        // Check for whether we have pressed the relevant mouse button
        if (Input.GetMouseButtonUp(0) || leftClick)
        {
            // If mouse was not over the collider, set selected to false
            if (!triggered)
            {
                selected = false;
            }
            // If it was already selected, travel to the location
            else if (selected && triggered)
            {
                GoToDist();
            }
            // If mouse was over the collider, Set the Select UI to Selected
            else if (triggered && !selected)
            {
                selected = true;
            }
        }
    }


}
