/*
 * Manages one selectable district on a map sheet. Hover comes from the mouse or from an object
 * named PointCollider, and clicks come from a mouse release or the Rewired Left Click action.
 * While hovered, the district's highlight is on and its name is written once to TriggerName. While
 * selected, the highlight stays on and MapScroll's district and department texts are written once.
 * Clicking the selected district while hovering sends a goto to Play Assets.
 */
using UnityEngine;

public class SettMapUniversity : MonoBehaviour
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

    /// <summary>
    /// Shared between the mouse and trigger callbacks. OnMouseOver and OnTriggerStay keep
    /// reasserting it, so an exit from one source is overridden while the other still overlaps.
    /// </summary>
    public bool triggered;
    public bool selected;
    public string parentName;
    public string hlName;
    public GameObject myHL;
    public GameObject mapScroll;

    /// <summary>
    /// Guards TriggerText so it writes once per hover, and is reset when hover ends.
    /// </summary>
    public bool textMatch;
    public bool scrollSet;

    public string myDist = "University";
    public string myDept = "Education";

    void Awake()
    {
        RWPlayer = Rewired.ReInput.players.GetPlayer(playerId);
    }

    void Start()
    {
        thisScene = Application.loadedLevelName;

        // Start assumes this object is a grandchild of the map sheet. Any missing named child
        // makes .gameObject throw, and Update then fails on the unset references.
        parent = this.transform.parent.gameObject;
        mapSheet = parent.transform.parent.gameObject;
        mapScroll = mapSheet.transform.Find("MapScroll").gameObject;
        DistrictText = mapScroll.transform.Find("DistrictText").gameObject;
        DeptText = mapScroll.transform.Find("DepartmentText").gameObject;
        DistTriggerText = mapSheet.transform.Find("TriggerName").gameObject;
        playAssets = GameObject.Find("Play Assets");

        parentName = parent.name;
        hlName = parentName + "_HL";
        // Transform.Find with a plain name searches only the parent's direct children and also
        // finds inactive objects. A parent named University, for example, looks for University_HL.
        myHL = parent.transform.Find(hlName).gameObject;

        myHL.SetActive(false);

        atFullMap = true;

        Player lazyCock = ClientAPI.GetPlayerObject();
        player = lazyCock.GameObject;
    }

    void OnMouseEnter()
    {
        triggered = true;
    }

    void OnMouseOver()
    {
        triggered = true;
    }

    void OnMouseExit()
    {
        triggered = false;
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.transform.name == "PointCollider")
        {
            triggered = true;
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

    public void GoToDist()
    {
        // Both calls use default SendMessage options, which log an error when no receiver on Play
        // Assets has the method.
        playAssets.SendMessage("HackTheChat", "/goto University");
        playAssets.SendMessage("locationReceiver", "University");
    }

    public void TriggerText()
    {
        DistTriggerText.GetComponent<TextMesh>().text = myDist;
        textMatch = true;
    }

    public void ScrollText()
    {
        scrollSet = true;
        DistrictText.GetComponent<TextMesh>().text = myDist;
        DeptText.GetComponent<TextMesh>().text = myDept;
    }

    void Update()
    {
        leftClick = RWPlayer.GetButtonDown("Left Click");

        // Falls back to the Player tag when the cached player is gone or inactive.
        if (player == null || player.activeSelf == false)
        {
            player = GameObject.FindGameObjectWithTag("Player");
        }

        // Checked before the show branches, so a highlight left on in the last frame is hidden
        // here and turned back on below if hover or selection still holds.
        if (triggered == false && selected == false && myHL.activeSelf == true)
        {
            myHL.SetActive(false);
        }

        if (triggered == true)
        {
            if (myHL.activeSelf == false)
            {
                myHL.SetActive(true);
            }

            if (textMatch == false)
            {
                TriggerText();
            }
        }

        else
        {
            textMatch = false;
        }

        if (selected == true)
        {
            if (myHL.activeSelf == false)
            {
                myHL.SetActive(true);
            }

            if (scrollSet == false)
            {
                ScrollText();
            }
        }

        else
        {
            scrollSet = false;
        }

        // Example: hovering and unselected, a click sets selected. Next frame, ScrollText fills
        // the scroll. A second hovered click calls GoToDist, while a click off the district clears
        // selected.
        if (Input.GetMouseButtonUp(0) || leftClick == true)
        {
            if (triggered == false)
            {
                selected = false;
            }

            else if (selected == true && triggered == true)
            {
                GoToDist();
            }

            else if (triggered == true && selected == false)
            {
                selected = true;
            }
        }
    }
}
