/*
 * Drives an in-world map menu with seven option rows: three overview pages split thirteen district
 * ranks into groups (1–5, 6–9, 10–13), each rank opens a page of five districts, and picking a
 * district loads that district's scene. Start finds the menu background and its TextMesh children,
 * records first or third person from the root object's name, and hides the menu. Each Update first
 * toggles visibility from the M key or Back_MapMenu, then copies the staged header and option
 * strings into the TextMeshes. It then handles the B1–B7 flags in numeric order against the page
 * flags, and finally restages the strings for whichever page is now current. The page flags form a
 * small state machine whose transitions clear the old flag whenever they set a new one, so at most
 * one is true at a time.
 */
using UnityEngine;
using Rewired;

public class gPad_MapMasterMenu : MonoBehaviour {

    /// <summary>
    /// Root object of this component's hierarchy, found in Start; its name decides whether FirstP
    /// or ThrdP is set.
    /// </summary>
    GameObject player;
    GameObject me;
    GameObject label;
    GameObject bindHolder;
    /// <summary>
    /// Root of the menu's visuals. Start replaces any Inspector value with a scene search for
    /// MapMenu_Background, and Update shows or hides this object to open or close the menu without
    /// touching the page state.
    /// </summary>
    public GameObject menuObject;
    GameObject header;
    GameObject button1;
    GameObject button2;
    GameObject button3;
    GameObject button4;
    GameObject button5;
    GameObject button6;
    GameObject button7;

    /// <summary>
    /// TextMesh holders for the header and the seven option rows, looked up under menuObject in
    /// Start, which overwrites any Inspector value. Update writes a string into each one every
    /// frame, so each must carry a TextMesh; otherwise GetComponent returns null and the write
    /// throws.
    /// </summary>
    public GameObject headerText;
    public GameObject buttonText1;
    public GameObject buttonText2;
    public GameObject buttonText3;
    public GameObject buttonText4;
    public GameObject buttonText5;
    public GameObject buttonText6;
    public GameObject buttonText7;
    /// <summary>
    /// Staged labels for the current page. They start null, are filled by the page blocks at the
    /// end of Update, and are copied to the TextMeshes at the top of the next Update, so a rank
    /// page's labels reach the screen one frame after the page changes.
    /// </summary>
    string headerString;
    string opt1String;
    string opt2String;
    string opt3String;
    string opt4String;
    string opt5String;
    string opt6String;
    string opt7String;

    /// <summary>
    /// Gates the page-label block and the B7 close action. Start sets it true; in this class it
    /// turns false only when a district scene is chosen, and only Start sets it true again.
    /// </summary>
    public bool menuOpen;
    /// <summary>
    /// mainMenu, mainMenu2 and mainMenu3 mark the three overview pages for ranks 1–5, 6–9 and
    /// 10–13. Together with the rank flags they are the whole page state that the B1–B7 handlers
    /// branch on.
    /// </summary>
    public bool mainMenu;
    public bool mainMenu2;
    public bool mainMenu3;
    /// <summary>
    /// Each rankNMenu flag marks the district page for that rank.
    /// </summary>
    public bool rank1Menu;
    public bool rank2Menu;
    public bool rank3Menu;
    public bool rank4Menu;
    public bool rank5Menu;
    public bool rank6Menu;
    public bool rank7Menu;
    public bool rank8Menu;
    public bool rank9Menu;
    public bool rank10Menu;
    public bool rank11Menu;
    public bool rank12Menu;
    public bool rank13Menu;
    /// <summary>
    /// Set elsewhere and cleared here once handled. A flag whose branch does not match the current
    /// page is never cleared, so it stays pending and fires when a matching page comes up.
    /// </summary>
    public bool B1_triggered;
    public bool B2_triggered;
    public bool B3_triggered;
    public bool B4_triggered;
    public bool B5_triggered;
    public bool B6_triggered;
    public bool B7_triggered;
    public bool goBack;
    /// <summary>
    /// Handed on each frame from RewiredFirstP's "Map Menu" button; while true it flips the menu's
    /// visibility on every frame.
    /// </summary>
    public bool Back_MapMenu;

    /// <summary>
    /// Start sets exactly one of FirstP and ThrdP, chosen by the root object's name; both start
    /// false and this class does not change them afterwards.
    /// </summary>
    public bool FirstP;
    public bool ThrdP;

    /// <summary>
    /// Resolves the menu objects, records the view type and hides the menu. GameObject.Find returns
    /// only active objects, so both searches for MapMenu_Background must run before the
    /// SetActive(false) at the end. After that, only the stored reference can reach the background.
    /// </summary>
    void Start()
    {
        me = gameObject;
        // The menu starts on the Settlement Menu page even though its visuals are hidden at the
        // end of Start, so the first open shows that page.
        menuOpen = true;
        mainMenu = true;
        label = GameObject.Find("buildingText");

        // Name-based search across the loaded scene; if no active object has this name, menuObject
        // is null and the child lookups below throw.
        menuObject = GameObject.Find("MapMenu_Background");

        // Each path is relative to the background: a child Header that holds HeaderText, and
        // Option1 to Option7 that each hold OptionNText. A missing path makes Transform.Find
        // return null, and the .gameObject access then throws.
        headerText = menuObject.transform.Find("Header" + "/" + "HeaderText").gameObject;
        buttonText1 = menuObject.transform.Find("Option1" + "/" + "Option1Text").gameObject;
        buttonText2 = menuObject.transform.Find("Option2" + "/" + "Option2Text").gameObject;
        buttonText3 = menuObject.transform.Find("Option3" + "/" + "Option3Text").gameObject;
        buttonText4 = menuObject.transform.Find("Option4" + "/" + "Option4Text").gameObject;
        buttonText5 = menuObject.transform.Find("Option5" + "/" + "Option5Text").gameObject;
        buttonText6 = menuObject.transform.Find("Option6" + "/" + "Option6Text").gameObject;
        buttonText7 = menuObject.transform.Find("Option7" + "/" + "Option7Text").gameObject;

        // transform.parent must exist, or this line throws. The root of the parent is the same
        // topmost object as the root of this transform.
        player = me.transform.parent.root.gameObject;
        // Decided by an exact name compare, not by a component: a root named "Wilderness
        // Character" counts as first person, and any other name as third person.
        if(player.transform.name == "Wilderness Character")
        {
            FirstP = true;
        }

        else
        {
            ThrdP = true;
        }
        

        // Finds the background again while it is still active and then hides it, so the menu is
        // closed until the first toggle.
        menuObject = GameObject.Find("MapMenu_Background");
        menuObject.SetActive(false);

    }
    /// <summary>
    /// Runs once per frame in a fixed order: visibility toggle, label copy, B1–B7 handlers, then
    /// label restaging. The handlers share the page flags and run one after another, so a page
    /// change made by an earlier button already applies to a later one in the same frame. For
    /// example, with B1 and B2 both set on the Settlement Menu, B1 opens Rank 1 Districts and B2
    /// then loads FishScene in that same Update.
    /// </summary>
    void Update()
    {

        // GetKeyUp is true only on the frame M is released, so one press toggles once. Only the
        // visuals change, so reopening returns to the page that was last shown.
        if (Input.GetKeyUp(KeyCode.M) || Back_MapMenu == true)
        {
            // The toggle reads the background's own active flag, so each trigger flips whatever
            // state it last had.
            if (menuObject.activeSelf == true)
            {
                menuObject.SetActive(false);
            }
            else
            {
                menuObject.SetActive(true);
            }
        }


        // Copies the strings staged at the end of the previous Update. It runs even while menuOpen
        // is false or the menu is hidden, so the labels keep whatever was last staged. On the very
        // first Update the strings are still null, because the main-page block below has not run
        // yet.
        headerText.GetComponent<TextMesh>().text = headerString;
        buttonText1.GetComponent<TextMesh>().text = opt1String;
        buttonText2.GetComponent<TextMesh>().text = opt2String;
        buttonText3.GetComponent<TextMesh>().text = opt3String;
        buttonText4.GetComponent<TextMesh>().text = opt4String;
        buttonText5.GetComponent<TextMesh>().text = opt5String;
        buttonText6.GetComponent<TextMesh>().text = opt6String;
        buttonText7.GetComponent<TextMesh>().text = opt7String;






        // B1 is the first option row. On an overview page it opens the first rank of that group
        // (1, 6 or 10), and on a rank page it loads that rank's first district. The overview
        // checks come first in the chain, so no rank flag is consulted while an overview flag is
        // set.
        if (B1_triggered == true)
        {
            // Going one page deeper only swaps page flags; menuOpen stays true, so the label block
            // at the end of this Update stages the new rank page.
            if (mainMenu == true)
            {
                Debug.Log("Rank 1 Districts");
                rank1Menu = true;
                mainMenu = false;
                B1_triggered = false;
            }
            else if (mainMenu2 == true)
            {
                Debug.Log("Rank 6 Districts");
                rank6Menu = true;
                mainMenu2 = false;
                B1_triggered = false;
            }
            else if (mainMenu3 == true)
            {
                Debug.Log("Rank 10 Districts");
                rank10Menu = true;
                mainMenu3 = false;
                B1_triggered = false;
            }

            else if (rank1Menu == true)
            {
                // Choosing a district clears the rank flag, leaves every page flag false and sets
                // menuOpen false before the scene is requested. With no page flag left, later
                // B1–B5 presses match no branch and stay pending, B6 falls through to its last
                // branch and restores the Settlement Menu, and B7 is ignored while menuOpen is
                // false.
                Debug.Log("R1 Fields");
                rank1Menu = false;
                mainMenu = false;
                menuOpen = false;
                // The scene is named by a fixed string, which must match a scene included in the
                // build. Execution continues after the request, so the flag is still cleared and
                // the rest of this Update, including the B2–B7 handlers, still runs.
                Application.LoadLevel("FieldsScene");
                B1_triggered = false;
            }
            else if (rank2Menu == true)
            {
                Debug.Log("R2 Town Square");
                rank2Menu = false;
                mainMenu = false;
                menuOpen = false;
                Application.LoadLevel("TownSqScene");
                B1_triggered = false;
            }
            else if (rank3Menu == true)
            {
                Debug.Log("R3 Marketplace");
                rank3Menu = false;
                mainMenu = false;
                menuOpen = false;
                Application.LoadLevel("MktPlcScene");
                B1_triggered = false;
            }
            else if (rank4Menu == true)
            {
                Debug.Log("R4 Inner Courtyard");
                rank4Menu = false;
                mainMenu = false;
                menuOpen = false;
                Application.LoadLevel("InnCourtScene");
                B1_triggered = false;
            }
            else if (rank5Menu == true)
            {
                Debug.Log("R5 Internal Roads");
                rank5Menu = false;
                mainMenu = false;
                menuOpen = false;
                Application.LoadLevel("IntRoadsScene");
                B1_triggered = false;
            }
            else if (rank6Menu == true)
            {
                Debug.Log("R6 Service Sector");
                rank6Menu = false;
                mainMenu = false;
                menuOpen = false;
                Application.LoadLevel("ServSectScene");
                B1_triggered = false;
            }
            else if (rank7Menu == true)
            {
                Debug.Log("R7 Mid-Town Dist");
                rank7Menu = false;
                mainMenu = false;
                menuOpen = false;
                Application.LoadLevel("MidTownScene");
                B1_triggered = false;
            }
            else if (rank8Menu == true)
            {
                Debug.Log("R8 Downtown");
                rank8Menu = false;
                mainMenu = false;
                menuOpen = false;
                Application.LoadLevel("DowntownScene");
                B1_triggered = false;
            }
            else if (rank9Menu == true)
            {
                Debug.Log("R9 External Roads");
                rank9Menu = false;
                mainMenu = false;
                menuOpen = false;
                Application.LoadLevel("ExtRoadsScene");
                B1_triggered = false;
            }
            else if (rank10Menu == true)
            {
                Debug.Log("R10 Acropolis");
                rank10Menu = false;
                mainMenu = false;
                menuOpen = false;
                Application.LoadLevel("AcropolisScene");
                B1_triggered = false;
            }
            else if (rank11Menu == true)
            {
                Debug.Log("R11 Highways");
                rank11Menu = false;
                mainMenu = false;
                menuOpen = false;
                Application.LoadLevel("HighwaysScene");
                B1_triggered = false;
            }
            else if (rank12Menu == true)
            {
                Debug.Log("R12 Capitoline Hill");
                rank12Menu = false;
                mainMenu = false;
                menuOpen = false;
                Application.LoadLevel("CapHillScene");
                B1_triggered = false;
            }
            else if (rank13Menu == true)
            {
                Debug.Log("R13 Palatine Hill");
                rank13Menu = false;
                mainMenu = false;
                menuOpen = false;
                Application.LoadLevel("PalHillScene");
                B1_triggered = false;
            }
        }



         // B2 follows B1's pattern one row down: on an overview page it opens rank 2, 7 or 11, and
         // on a rank page it loads that rank's second district.
         if (B2_triggered == true)
            {
                if (mainMenu == true)
                {
                    Debug.Log("Rank 2 Districts");
                    rank2Menu = true;
                    mainMenu = false;
                    B2_triggered = false;
                }
                else if (mainMenu2 == true)
                {
                    Debug.Log("Rank 7 Districts");
                    rank7Menu = true;
                    mainMenu2 = false;
                    B2_triggered = false;
                }
                else if (mainMenu3 == true)
                {
                    Debug.Log("Rank 11 Districts");
                    rank11Menu = true;
                    mainMenu3 = false;
                    B2_triggered = false;
                }

                else if (rank1Menu == true)
                {
                    // Trace: on Rank 1 Districts the staged option 2 label is "Fishing Outpost",
                    // and this branch loads FishScene. The on-screen text and the loaded scene
                    // agree only while the label blocks and these branches keep the same order.
                    Debug.Log("R1 Fishing Outpost");
                    rank1Menu = false;
                    mainMenu = false;
                    menuOpen = false;
                    Application.LoadLevel("FishScene");
                    B2_triggered = false;
                }
                else if (rank2Menu == true)
                {
                    Debug.Log("R2 High Street");
                    rank2Menu = false;
                    mainMenu = false;
                    menuOpen = false;
                    Application.LoadLevel("HighStScene");
                    B2_triggered = false;
                }
                else if (rank3Menu == true)
                {
                    Debug.Log("R3 Temple");
                    rank3Menu = false;
                    mainMenu = false;
                    menuOpen = false;
                    Application.LoadLevel("TempleScene");
                    B2_triggered = false;
                }
                else if (rank4Menu == true)
                {
                    Debug.Log("R4 Central Commons");
                    rank4Menu = false;
                    mainMenu = false;
                    menuOpen = false;
                    Application.LoadLevel("CentCommScene");
                    B2_triggered = false;
                }
                else if (rank5Menu == true)
                {
                    Debug.Log("R5 Champaigne Faire");
                    rank5Menu = false;
                    mainMenu = false;
                    menuOpen = false;
                    Application.LoadLevel("ChampFaireScene");
                    B2_triggered = false;
                }
                else if (rank6Menu == true)
                {
                    Debug.Log("R6 Entertainment Dist");
                    rank6Menu = false;
                    mainMenu = false;
                    menuOpen = false;
                    Application.LoadLevel("EntScene");
                    B2_triggered = false;
                }
                else if (rank7Menu == true)
                {
                    Debug.Log("R7 Boulevard Dist");
                    rank7Menu = false;
                    mainMenu = false;
                    menuOpen = false;
                    Application.LoadLevel("BlvdScene");
                    B2_triggered = false;
                }
                else if (rank8Menu == true)
                {
                    Debug.Log("R8 Commercial Dist");
                    rank8Menu = false;
                    mainMenu = false;
                    menuOpen = false;
                    Application.LoadLevel("CommercialScene");
                    B2_triggered = false;
                }
                else if (rank9Menu == true)
                {
                    Debug.Log("R9 Outer Walls");
                    rank9Menu = false;
                    mainMenu = false;
                    menuOpen = false;
                    Application.LoadLevel("OutWallsScene");
                    B2_triggered = false;
                }
                else if (rank10Menu == true)
                {
                    Debug.Log("R10 De Beurs");
                    rank10Menu = false;
                    mainMenu = false;
                    menuOpen = false;
                    Application.LoadLevel("DeBeursScene");
                    B2_triggered = false;
                }
                else if (rank11Menu == true)
                {
                    Debug.Log("R11 Defensive Tunnels");
                    rank11Menu = false;
                    mainMenu = false;
                    menuOpen = false;
                    Application.LoadLevel("DefTunnelsScene");
                    B2_triggered = false;
                }
                else if (rank12Menu == true)
                {
                    Debug.Log("R12 Artillery Towers");
                    rank12Menu = false;
                    mainMenu = false;
                    menuOpen = false;
                    Application.LoadLevel("ArtTowScene");
                    B2_triggered = false;
                }
                else if (rank13Menu == true)
                {
                    Debug.Log("R13 Aventine Hill");
                    rank13Menu = false;
                    mainMenu = false;
                    menuOpen = false;
                    Application.LoadLevel("AveHillScene");
                    B2_triggered = false;
                }
            }



            // B3 opens rank 3, 8 or 12 from an overview page, or loads the third district of the
            // current rank page.
            if (B3_triggered == true)
            {
                if (mainMenu == true)
                {
                    Debug.Log("Rank 3 Districts");
                    rank3Menu = true;
                    mainMenu = false;
                    B3_triggered = false;
                }
                else if (mainMenu2 == true)
                {
                    Debug.Log("Rank 8 Districts");
                    rank8Menu = true;
                    mainMenu2 = false;
                    B3_triggered = false;
                }
                else if (mainMenu3 == true)
                {
                    Debug.Log("Rank 12 Districts");
                    rank12Menu = true;
                    mainMenu3 = false;
                    B3_triggered = false;
                }

                else if (rank1Menu == true)
                {
                    Debug.Log("R1 Forest Outpost");
                    rank1Menu = false;
                    mainMenu = false;
                    menuOpen = false;
                    Application.LoadLevel("ForestScene");
                    B3_triggered = false;
                }
                else if (rank2Menu == true)
                {
                    Debug.Log("R2 Mines");
                    rank2Menu = false;
                    mainMenu = false;
                    menuOpen = false;
                    Application.LoadLevel("MinesScene");
                    B3_triggered = false;
                }
                else if (rank3Menu == true)
                {
                    Debug.Log("R3 Plaza");
                    rank3Menu = false;
                    mainMenu = false;
                    menuOpen = false;
                    Application.LoadLevel("PlazaScene");
                    B3_triggered = false;
                }
                else if (rank4Menu == true)
                {
                    Debug.Log("R4 Military Port");
                    rank4Menu = false;
                    mainMenu = false;
                    menuOpen = false;
                    Application.LoadLevel("MilPortScene");
                    B3_triggered = false;
                }
                else if (rank5Menu == true)
                {
                    Debug.Log("R5 Inner Walls");
                    rank5Menu = false;
                    mainMenu = false;
                    menuOpen = false;
                    Application.LoadLevel("InnWallsScene");
                    B3_triggered = false;
                }
                else if (rank6Menu == true)
                {
                    Debug.Log("R6 Park");
                    rank6Menu = false;
                    mainMenu = false;
                    menuOpen = false;
                    Application.LoadLevel("ParkScene");
                    B3_triggered = false;
                }
                else if (rank7Menu == true)
                {
                    Debug.Log("R7 Catacombs");
                    rank7Menu = false;
                    mainMenu = false;
                    menuOpen = false;
                    Application.LoadLevel("CatacombsScene");
                    B3_triggered = false;
                }
                else if (rank8Menu == true)
                {
                    Debug.Log("R8 Industrial Dist");
                    rank8Menu = false;
                    mainMenu = false;
                    menuOpen = false;
                    Application.LoadLevel("IndustrialScene");
                    B3_triggered = false;
                }
                else if (rank9Menu == true)
                {
                    Debug.Log("R9 Banking Dist");
                    rank9Menu = false;
                    mainMenu = false;
                    menuOpen = false;
                    Application.LoadLevel("BankingScene");
                    B3_triggered = false;
                }
                else if (rank10Menu == true)
                {
                    Debug.Log("R10 Esquiline Hill");
                    rank10Menu = false;
                    mainMenu = false;
                    menuOpen = false;
                    Application.LoadLevel("EsqHillScene");
                    B3_triggered = false;
                }
                else if (rank11Menu == true)
                {
                    Debug.Log("R11 Printing District");
                    rank11Menu = false;
                    mainMenu = false;
                    menuOpen = false;
                    Application.LoadLevel("PrintingScene");
                    B3_triggered = false;
                }
                else if (rank12Menu == true)
                {
                    Debug.Log("R12 Grand Promenade");
                    rank12Menu = false;
                    mainMenu = false;
                    menuOpen = false;
                    Application.LoadLevel("GrandPromScene");
                    B3_triggered = false;
                }
                else if (rank13Menu == true)
                {
                    Debug.Log("R13 Piazza della Signoria");
                    rank13Menu = false;
                    mainMenu = false;
                    menuOpen = false;
                    Application.LoadLevel("PiazSigScene");
                    B3_triggered = false;
                }
            }



            // B4 opens rank 4, 9 or 13. The 10–13 overview page has only four ranks, so B4 is its
            // last rank entry and the only way to reach Rank 13 Districts.
            if (B4_triggered == true)
            {
                if (mainMenu == true)
                {
                    Debug.Log("Rank 4 Districts");
                    rank4Menu = true;
                    mainMenu = false;
                    B4_triggered = false;
                }
                else if (mainMenu2 == true)
                {
                    Debug.Log("Rank 9 Districts");
                    rank9Menu = true;
                    mainMenu2 = false;
                    B4_triggered = false;
                }
                else if (mainMenu3 == true)
                {
                    Debug.Log("Rank 13 Districts");
                    rank13Menu = true;
                    mainMenu3 = false;
                    B4_triggered = false;
                }

                else if (rank1Menu == true)
                {
                    Debug.Log("R1 Residential");
                    rank1Menu = false;
                    mainMenu = false;
                    menuOpen = false;
                    Application.LoadLevel("ResidentialScene");
                    B4_triggered = false;
                }
                else if (rank2Menu == true)
                {
                    Debug.Log("R2 Stockyards");
                    rank2Menu = false;
                    mainMenu = false;
                    menuOpen = false;
                    Application.LoadLevel("StockYdScene");
                    B4_triggered = false;
                }
                else if (rank3Menu == true)
                {
                    Debug.Log("R3 Spotting Towers");
                    rank3Menu = false;
                    mainMenu = false;
                    menuOpen = false;
                    Application.LoadLevel("SpottingScene");
                    B4_triggered = false;
                }
                else if (rank4Menu == true)
                {
                    Debug.Log("R4 Port");
                    rank4Menu = false;
                    mainMenu = false;
                    menuOpen = false;
                    Application.LoadLevel("PortScene");
                    B4_triggered = false;
                }
                else if (rank5Menu == true)
                {
                    Debug.Log("R5 Poor Quarter");
                    rank5Menu = false;
                    mainMenu = false;
                    menuOpen = false;
                    Application.LoadLevel("PoorQtScene");
                    B4_triggered = false;
                }
                else if (rank6Menu == true)
                {
                    Debug.Log("R6 Merchant Quarter");
                    rank6Menu = false;
                    mainMenu = false;
                    menuOpen = false;
                    Application.LoadLevel("MerchQtScene");
                    B4_triggered = false;
                }
                else if (rank7Menu == true)
                {
                    Debug.Log("R7 Ranged Towers");
                    rank7Menu = false;
                    mainMenu = false;
                    menuOpen = false;
                    Application.LoadLevel("RangeTowScene");
                    B4_triggered = false;
                }
                else if (rank8Menu == true)
                {
                    Debug.Log("R8 Leisure Dist");
                    rank8Menu = false;
                    mainMenu = false;
                    menuOpen = false;
                    Application.LoadLevel("LeisureScene");
                    B4_triggered = false;
                }
                else if (rank9Menu == true)
                {
                    Debug.Log("R9 Foreign Dist");
                    rank9Menu = false;
                    mainMenu = false;
                    menuOpen = false;
                    Application.LoadLevel("ForeignScene");
                    B4_triggered = false;
                }
                else if (rank10Menu == true)
                {
                    Debug.Log("R10 Shipyard");
                    rank10Menu = false;
                    mainMenu = false;
                    menuOpen = false;
                    Application.LoadLevel("ShipyardScene");
                    B4_triggered = false;
                }
                else if (rank11Menu == true)
                {
                    Debug.Log("R11 Rail Network");
                    rank11Menu = false;
                    mainMenu = false;
                    menuOpen = false;
                    Application.LoadLevel("RailNetScene");
                    B4_triggered = false;
                }
                else if (rank12Menu == true)
                {
                    Debug.Log("R12 Monument District");
                    rank12Menu = false;
                    mainMenu = false;
                    menuOpen = false;
                    Application.LoadLevel("MonumentScene");
                    B4_triggered = false;
                }
                else if (rank13Menu == true)
                {
                    Debug.Log("R13 Star Fortifications");
                    rank13Menu = false;
                    mainMenu = false;
                    menuOpen = false;
                    Application.LoadLevel("StarFortScene");
                    B4_triggered = false;
                }
            }



            // B5 does a different job on each kind of page. On the Settlement Menu it opens Rank 5
            // Districts, on the two higher overview pages it steps one overview page down, and on
            // a rank page it loads the fifth district.
            if (B5_triggered == true)
            {
                if (mainMenu == true)
                {
                    Debug.Log("Rank 5 Districts");
                    rank5Menu = true;
                    mainMenu = false;
                    B5_triggered = false;
                }
                else if (mainMenu2 == true)
                {
                    // Steps from the 6–9 page back to the Settlement Menu, which matches the
                    // "Lower Rank Districts" label staged for option 5 on that page.
                    Debug.Log("Lower Rank Districts");
                    mainMenu = true;
                    mainMenu2 = false;
                    B5_triggered = false;
                }
                else if (mainMenu3 == true)
                {
                    // Steps from the 10–13 page to the 6–9 page, one level down rather than all
                    // the way back to the Settlement Menu.
                    Debug.Log("Lower Rank Districts");
                    mainMenu2 = true;
                    mainMenu3 = false;
                    B5_triggered = false;
                }

                else if (rank1Menu == true)
                {
                    // On a rank page, option 5 is a district, so the same B5 flag that navigates
                    // on overview pages loads a scene here.
                    Debug.Log("R1 Palisade");
                    rank1Menu = false;
                    mainMenu = false;
                    menuOpen = false;
                    Application.LoadLevel("PalisadeScene");
                    B5_triggered = false;
                }
                else if (rank2Menu == true)
                {
                    Debug.Log("R2 Main Gate");
                    rank2Menu = false;
                    mainMenu = false;
                    menuOpen = false;
                    Application.LoadLevel("MainGateScene");
                    B5_triggered = false;
                }
                else if (rank3Menu == true)
                {
                    Debug.Log("R3 Canal");
                    rank3Menu = false;
                    mainMenu = false;
                    menuOpen = false;
                    Application.LoadLevel("CanalScene");
                    B5_triggered = false;
                }
                else if (rank4Menu == true)
                {
                    Debug.Log("R4 Field of Mars");
                    rank4Menu = false;
                    mainMenu = false;
                    menuOpen = false;
                    Application.LoadLevel("FieldMarsScene");
                    B5_triggered = false;
                }
                else if (rank5Menu == true)
                {
                    Debug.Log("R5 Parade Grounds");
                    rank5Menu = false;
                    mainMenu = false;
                    menuOpen = false;
                    Application.LoadLevel("ParadeGrdScene");
                    B5_triggered = false;
                }
                else if (rank6Menu == true)
                {
                    Debug.Log("R6 Siege Works");
                    rank6Menu = false;
                    mainMenu = false;
                    menuOpen = false;
                    Application.LoadLevel("SiegeWorksScene");
                    B5_triggered = false;
                }
                else if (rank7Menu == true)
                {
                    Debug.Log("R7 Sewer");
                    rank7Menu = false;
                    mainMenu = false;
                    menuOpen = false;
                    Application.LoadLevel("SewerScene");
                    B5_triggered = false;
                }
                else if (rank8Menu == true)
                {
                    Debug.Log("R8 Militia Compound");
                    rank8Menu = false;
                    mainMenu = false;
                    menuOpen = false;
                    Application.LoadLevel("MilitiaCompScene");
                    B5_triggered = false;
                }
                else if (rank9Menu == true)
                {
                    Debug.Log("R9 Suburban Dist");
                    rank9Menu = false;
                    mainMenu = false;
                    menuOpen = false;
                    Application.LoadLevel("SuburbScene");
                    B5_triggered = false;
                }
                else if (rank10Menu == true)
                {
                    Debug.Log("R10 University Dist");
                    rank10Menu = false;
                    mainMenu = false;
                    menuOpen = false;
                    Application.LoadLevel("UniversityScene");
                    B5_triggered = false;
                }
                else if (rank11Menu == true)
                {
                    Debug.Log("R11 Steamworks");
                    rank11Menu = false;
                    mainMenu = false;
                    menuOpen = false;
                    Application.LoadLevel("SteamScene");
                    B5_triggered = false;
                }
                else if (rank12Menu == true)
                {
                    Debug.Log("R12 Warehouse District");
                    rank12Menu = false;
                    mainMenu = false;
                    menuOpen = false;
                    Application.LoadLevel("WarehouseScene");
                    B5_triggered = false;
                }
                else if (rank13Menu == true)
                {
                    Debug.Log("R13 Vatican Hill");
                    rank13Menu = false;
                    mainMenu = false;
                    menuOpen = false;
                    Application.LoadLevel("VatHillScene");
                    B5_triggered = false;
                }
            }

            // B6 only navigates and never loads a scene. On the overview pages it moves forward
            // and wraps: Settlement Menu to 6–9, 6–9 to 10–13, and 10–13 back to the Settlement
            // Menu. Every other state returns to the Settlement Menu.
            if (B6_triggered == true)
            {
                if (mainMenu == true)
                {
                    // Moves from the ranks 1–5 page to the ranks 6–9 page; option 6 on the
                    // Settlement Menu is labelled "Higher Rank Districts" to match.
                    Debug.Log("Higher Rank Districts");
                    mainMenu2 = true;
                    mainMenu = false;
                    B6_triggered = false;
                }
                else if (mainMenu2 == true)
                {
                    Debug.Log("Higher Rank Districts");
                    mainMenu3 = true;
                    mainMenu2 = false;
                    B6_triggered = false;
                }
                else if (mainMenu3 == true)
                {
                    // The wrap-around step: from the last overview page straight back to the
                    // first, which matches the "Lowest Rank Districts" label staged for option 6
                    // there.
                    Debug.Log("Lowest Rank Districts");
                    mainMenu = true;
                    mainMenu3 = false;
                    B6_triggered = false;
                }
                else if (mainMenu == false && mainMenu2 == false && mainMenu3 == false)
                {
                    // The condition is exactly the case the first three branches leave, so
                    // whenever B6 is set it always ends up cleared. This branch runs on any rank
                    // page and also when no page flag is set at all, as after a district was
                    // chosen. That makes B6 the one button that can always restore a page. All
                    // thirteen rank flags are cleared, not just the current one.
                    Debug.Log("Back to Main");
                    rank1Menu = false;
                    rank2Menu = false;
                    rank3Menu = false;
                    rank4Menu = false;
                    rank5Menu = false;
                    rank6Menu = false;
                    rank7Menu = false;
                    rank8Menu = false;
                    rank9Menu = false;
                    rank10Menu = false;
                    rank11Menu = false;
                    rank12Menu = false;
                    rank13Menu = false;
                    mainMenu = true;
                    B6_triggered = false;
                }

            }

            // B7 closes only while menuOpen is true; otherwise the flag stays set until a frame
            // where menuOpen is true. Closing hides the visuals without resetting any page flag,
            // just like the M toggle, so the next open shows the same page.
            if (B7_triggered == true && menuOpen == true)
            {
                Debug.Log("Closing Menu");
                menuObject.SetActive(false);
                B7_triggered = false;
            }






        // Restages the labels for whichever page flag is set. These blocks run after the handlers,
        // so a page chosen this frame gets its strings staged here. With no page flag set, nothing
        // is restaged and the previous labels stay.
        if (menuOpen == true)
        {
            
            //----------------------------------------------Main Menu
            if (mainMenu == true)
            {
                // Overview pages stage their strings and then write them straight to the
                // TextMeshes, so moving to an overview page shows up in the same frame, unlike the
                // rank pages below.
                headerString = "Settlement Menu";
                opt1String = "Rank 1 Districts";
                opt2String = "Rank 2 Districts";
                opt3String = "Rank 3 Districts";
                opt4String = "Rank 4 Districts";
                opt5String = "Rank 5 Districts";
                opt6String = "Higher Rank Districts";
                // Option 7 is the B7 row that closes the menu, and option 6 is B6's forward step
                // to the 6–9 page.
                opt7String = "Click or 'M' to Close";

                headerText.GetComponent<TextMesh>().text = headerString;
                buttonText1.GetComponent<TextMesh>().text = opt1String;
                buttonText2.GetComponent<TextMesh>().text = opt2String;
                buttonText3.GetComponent<TextMesh>().text = opt3String;
                buttonText4.GetComponent<TextMesh>().text = opt4String;
                buttonText5.GetComponent<TextMesh>().text = opt5String;
                buttonText6.GetComponent<TextMesh>().text = opt6String;
                buttonText7.GetComponent<TextMesh>().text = opt7String;
                
            }

            // On this page and the next, option 5 is the downward step handled by B5's overview
            // branches and option 6 is the step handled by B6.
            if (mainMenu2 == true)
            {
                headerString = "To District...(6-9)";
                opt1String = "Rank 6 Districts";
                opt2String = "Rank 7 Districts";
                opt3String = "Rank 8 Districts";
                opt4String = "Rank 9 Districts";
                opt5String = "Lower Rank Districts";
                opt6String = "Higher Rank Districts";
                opt7String = "Click or 'M' to Close";

                headerText.GetComponent<TextMesh>().text = headerString;
                buttonText1.GetComponent<TextMesh>().text = opt1String;
                buttonText2.GetComponent<TextMesh>().text = opt2String;
                buttonText3.GetComponent<TextMesh>().text = opt3String;
                buttonText4.GetComponent<TextMesh>().text = opt4String;
                buttonText5.GetComponent<TextMesh>().text = opt5String;
                buttonText6.GetComponent<TextMesh>().text = opt6String;
                buttonText7.GetComponent<TextMesh>().text = opt7String;

            }

            // Options 1–4 here are the only entries for ranks 10–13 and match B1–B4's mainMenu3
            // branches; there is no fifth rank in this group.
            if (mainMenu3 == true)
            {
                headerString = "To District...(10-13)";
                opt1String = "Rank 10 Districts";
                opt2String = "Rank 11 Districts";
                opt3String = "Rank 12 Districts";
                opt4String = "Rank 13 Districts";
                opt5String = "Lower Rank Districts";
                opt6String = "Lowest Rank Districts";
                opt7String = "Click or 'M' to Close";

                headerText.GetComponent<TextMesh>().text = headerString;
                buttonText1.GetComponent<TextMesh>().text = opt1String;
                buttonText2.GetComponent<TextMesh>().text = opt2String;
                buttonText3.GetComponent<TextMesh>().text = opt3String;
                buttonText4.GetComponent<TextMesh>().text = opt4String;
                buttonText5.GetComponent<TextMesh>().text = opt5String;
                buttonText6.GetComponent<TextMesh>().text = opt6String;
                buttonText7.GetComponent<TextMesh>().text = opt7String;

            }



            //----------------------------------------------Rank 1 District Menu
            if (rank1Menu == true)
            {
                // Rank pages write the strings first and restage them afterwards, so on the frame
                // a rank page opens, the previous page's labels are written again. The new text
                // reaches the screen through the copy at the top of the next Update. Trace:
                // pressing B1 on the Settlement Menu in frame n stages "Rank 1 Districts" at the
                // end of frame n, and frame n+1 shows it.
                headerText.GetComponent<TextMesh>().text = headerString;
                buttonText1.GetComponent<TextMesh>().text = opt1String;
                buttonText2.GetComponent<TextMesh>().text = opt2String;
                buttonText3.GetComponent<TextMesh>().text = opt3String;
                buttonText4.GetComponent<TextMesh>().text = opt4String;
                buttonText5.GetComponent<TextMesh>().text = opt5String;
                buttonText6.GetComponent<TextMesh>().text = opt6String;
                buttonText7.GetComponent<TextMesh>().text = opt7String;

                // Options 1–5 follow the order of the rank 1 branches in the B1–B5 handlers, which
                // load FieldsScene, FishScene, ForestScene, ResidentialScene and PalisadeScene.
                // Option 6 is B6's return to the Settlement Menu.
                headerString = "Rank 1 Districts";
                opt1String = "Fields";
                opt2String = "Fishing Outpost";
                opt3String = "Forest Outpost";
                opt4String = "Residential";
                opt5String = "Palisade";
                opt6String = "Go Back";
                // Rank pages label option 7 differently from the overview pages, but the B7
                // handler does not check the page and closes the menu the same way on both.
                opt7String = "Hit M to Close Menu";



            }

            //----------------------------------------------Rank 2 District Menu
            if (rank2Menu == true)
            {
                // Same write-then-restage order as Rank 1. B1–B5 on this page load TownSqScene,
                // HighStScene, MinesScene, StockYdScene and MainGateScene, in the order of the
                // labels below.
                headerText.GetComponent<TextMesh>().text = headerString;
                buttonText1.GetComponent<TextMesh>().text = opt1String;
                buttonText2.GetComponent<TextMesh>().text = opt2String;
                buttonText3.GetComponent<TextMesh>().text = opt3String;
                buttonText4.GetComponent<TextMesh>().text = opt4String;
                buttonText5.GetComponent<TextMesh>().text = opt5String;
                buttonText6.GetComponent<TextMesh>().text = opt6String;
                buttonText7.GetComponent<TextMesh>().text = opt7String;

                headerString = "Rank 2 Districts";
                opt1String = "Town Square";
                opt2String = "High Street";
                opt3String = "Mines";
                opt4String = "Stockyards";
                opt5String = "Main Gate";
                opt6String = "Go Back";
                opt7String = "Hit M to Close Menu";



            }

            //----------------------------------------------Rank 3 District Menu
            if (rank3Menu == true)
            {
                // Reached by B3 from the Settlement Menu. B1–B5 here load MktPlcScene,
                // TempleScene, PlazaScene, SpottingScene and CanalScene.
                headerText.GetComponent<TextMesh>().text = headerString;
                buttonText1.GetComponent<TextMesh>().text = opt1String;
                buttonText2.GetComponent<TextMesh>().text = opt2String;
                buttonText3.GetComponent<TextMesh>().text = opt3String;
                buttonText4.GetComponent<TextMesh>().text = opt4String;
                buttonText5.GetComponent<TextMesh>().text = opt5String;
                buttonText6.GetComponent<TextMesh>().text = opt6String;
                buttonText7.GetComponent<TextMesh>().text = opt7String;

                headerString = "Rank 3 Districts";
                opt1String = "Marketplace";
                opt2String = "Temple District";
                opt3String = "Plaza";
                opt4String = "Spotting Towers";
                opt5String = "Canal District";
                opt6String = "Go Back";
                opt7String = "Hit M to Close Menu";

            }

            //----------------------------------------------Rank 4 District Menu
            if (rank4Menu == true)
            {
                // Reached by B4 from the Settlement Menu. B1–B5 here load InnCourtScene,
                // CentCommScene, MilPortScene, PortScene and FieldMarsScene.
                headerText.GetComponent<TextMesh>().text = headerString;
                buttonText1.GetComponent<TextMesh>().text = opt1String;
                buttonText2.GetComponent<TextMesh>().text = opt2String;
                buttonText3.GetComponent<TextMesh>().text = opt3String;
                buttonText4.GetComponent<TextMesh>().text = opt4String;
                buttonText5.GetComponent<TextMesh>().text = opt5String;
                buttonText6.GetComponent<TextMesh>().text = opt6String;
                buttonText7.GetComponent<TextMesh>().text = opt7String;

                headerString = "Rank 4 Districts";
                opt1String = "Inner Courtyard";
                opt2String = "Central Commons";
                opt3String = "Military Port";
                opt4String = "Port District";
                opt5String = "Field of Mars";
                opt6String = "Go Back";
                opt7String = "Hit M to Close Menu";

            }

            //----------------------------------------------Rank 5 District Menu
            if (rank5Menu == true)
            {
                // Reached by B5 from the Settlement Menu, the one overview entry on option 5 that
                // opens a rank rather than stepping down. B1–B5 here load IntRoadsScene,
                // ChampFaireScene, InnWallsScene, PoorQtScene and ParadeGrdScene.
                headerText.GetComponent<TextMesh>().text = headerString;
                buttonText1.GetComponent<TextMesh>().text = opt1String;
                buttonText2.GetComponent<TextMesh>().text = opt2String;
                buttonText3.GetComponent<TextMesh>().text = opt3String;
                buttonText4.GetComponent<TextMesh>().text = opt4String;
                buttonText5.GetComponent<TextMesh>().text = opt5String;
                buttonText6.GetComponent<TextMesh>().text = opt6String;
                buttonText7.GetComponent<TextMesh>().text = opt7String;

                headerString = "Rank 5 Districts";
                opt1String = "Internal Roads";
                opt2String = "Champaign Faire";
                opt3String = "Inner Walls";
                opt4String = "Poor Quarter";
                opt5String = "Parade Grounds";
                opt6String = "Go Back";
                opt7String = "Hit M to Close Menu";

            }

            //----------------------------------------------Rank 6 District Menu
            if (rank6Menu == true)
            {
                // Reached by B1 from the 6–9 page. B1–B5 here load ServSectScene, EntScene,
                // ParkScene, MerchQtScene and SiegeWorksScene.
                headerText.GetComponent<TextMesh>().text = headerString;
                buttonText1.GetComponent<TextMesh>().text = opt1String;
                buttonText2.GetComponent<TextMesh>().text = opt2String;
                buttonText3.GetComponent<TextMesh>().text = opt3String;
                buttonText4.GetComponent<TextMesh>().text = opt4String;
                buttonText5.GetComponent<TextMesh>().text = opt5String;
                buttonText6.GetComponent<TextMesh>().text = opt6String;
                buttonText7.GetComponent<TextMesh>().text = opt7String;

                headerString = "Rank 6 Districts";
                opt1String = "Service Sector";
                opt2String = "Entertainment District";
                opt3String = "Park";
                opt4String = "Merchant Quarter";
                opt5String = "Siege Works";
                opt6String = "Go Back";
                opt7String = "Hit M to Close Menu";

            }

            //----------------------------------------------Rank 7 District Menu
            if (rank7Menu == true)
            {
                // Reached by B2 from the 6–9 page. B1–B5 here load MidTownScene, BlvdScene,
                // CatacombsScene, RangeTowScene and SewerScene.
                headerText.GetComponent<TextMesh>().text = headerString;
                buttonText1.GetComponent<TextMesh>().text = opt1String;
                buttonText2.GetComponent<TextMesh>().text = opt2String;
                buttonText3.GetComponent<TextMesh>().text = opt3String;
                buttonText4.GetComponent<TextMesh>().text = opt4String;
                buttonText5.GetComponent<TextMesh>().text = opt5String;
                buttonText6.GetComponent<TextMesh>().text = opt6String;
                buttonText7.GetComponent<TextMesh>().text = opt7String;

                headerString = "Rank 7 Districts";
                opt1String = "Mid-Town District";
                opt2String = "Boulevard District";
                opt3String = "Catacombs";
                opt4String = "Ranged Towers";
                opt5String = "Sewer";
                opt6String = "Go Back";
                opt7String = "Hit M to Close Menu";

            }

            //----------------------------------------------Rank 8 District Menu
            if (rank8Menu == true)
            {
                // Reached by B3 from the 6–9 page. B1–B5 here load DowntownScene, CommercialScene,
                // IndustrialScene, LeisureScene and MilitiaCompScene.
                headerText.GetComponent<TextMesh>().text = headerString;
                buttonText1.GetComponent<TextMesh>().text = opt1String;
                buttonText2.GetComponent<TextMesh>().text = opt2String;
                buttonText3.GetComponent<TextMesh>().text = opt3String;
                buttonText4.GetComponent<TextMesh>().text = opt4String;
                buttonText5.GetComponent<TextMesh>().text = opt5String;
                buttonText6.GetComponent<TextMesh>().text = opt6String;
                buttonText7.GetComponent<TextMesh>().text = opt7String;

                headerString = "Rank 8 Districts";
                opt1String = "Downtown";
                opt2String = "Commercial District";
                opt3String = "Industrial District";
                opt4String = "Leisure District";
                opt5String = "Militia Compound";
                opt6String = "Go Back";
                opt7String = "Hit M to Close Menu";

            }

            //----------------------------------------------Rank 9 District Menu
            if (rank9Menu == true)
            {
                // Reached by B4 from the 6–9 page, the last rank in that group. B1–B5 here load
                // ExtRoadsScene, OutWallsScene, BankingScene, ForeignScene and SuburbScene.
                headerText.GetComponent<TextMesh>().text = headerString;
                buttonText1.GetComponent<TextMesh>().text = opt1String;
                buttonText2.GetComponent<TextMesh>().text = opt2String;
                buttonText3.GetComponent<TextMesh>().text = opt3String;
                buttonText4.GetComponent<TextMesh>().text = opt4String;
                buttonText5.GetComponent<TextMesh>().text = opt5String;
                buttonText6.GetComponent<TextMesh>().text = opt6String;
                buttonText7.GetComponent<TextMesh>().text = opt7String;

                headerString = "Rank 9 Districts";
                opt1String = "External Roads";
                opt2String = "Outer Walls";
                opt3String = "Banking District";
                opt4String = "Foreign District";
                opt5String = "Suburban District";
                opt6String = "Go Back";
                opt7String = "Hit M to Close Menu";

            }

            //----------------------------------------------Rank 10 District Menu
            if (rank10Menu == true)
            {
                // Reached by B1 from the 10–13 page; B6 from here returns to the Settlement Menu,
                // not to the 10–13 page it came from.
                headerText.GetComponent<TextMesh>().text = headerString;
                buttonText1.GetComponent<TextMesh>().text = opt1String;
                buttonText2.GetComponent<TextMesh>().text = opt2String;
                buttonText3.GetComponent<TextMesh>().text = opt3String;
                buttonText4.GetComponent<TextMesh>().text = opt4String;
                buttonText5.GetComponent<TextMesh>().text = opt5String;
                buttonText6.GetComponent<TextMesh>().text = opt6String;
                buttonText7.GetComponent<TextMesh>().text = opt7String;

                // The order must match the rank 10 branches of the handlers: Acropolis, De Beurs,
                // Esquiline Hill, Shipyard, University.
                headerString = "Rank 10 Districts";
                opt1String = "Acropolis";
                opt2String = "De Beurs";
                opt3String = "Esquiline Hill";
                opt4String = "Shipyard";
                opt5String = "University District";
                opt6String = "Go Back";
                opt7String = "Hit M to Close Menu";

            }

            //----------------------------------------------Rank 11 District Menu
            if (rank11Menu == true)
            {
                // Ranks 11–13 only stage strings and do not write the TextMeshes here. They depend
                // entirely on the copy at the top of the next Update, which gives the same
                // one-frame delay as the other rank pages. Reached by B2 from the 10–13 page, with
                // B1–B5 loading HighwaysScene, DefTunnelsScene, PrintingScene, RailNetScene and
                // SteamScene.
                headerString = "Rank 11 Districts";
                opt1String = "Highways";
                opt2String = "Defensive Tunnels";
                opt3String = "Printing District";
                opt4String = "Rail Network";
                opt5String = "Steamworks";
                opt6String = "Go Back";
                opt7String = "Hit M to Close Menu";
            }

            //----------------------------------------------Rank 12 District Menu
            if (rank12Menu == true)
            {
                // Reached by B3 from the 10–13 page. B1–B5 here load CapHillScene, ArtTowScene,
                // GrandPromScene, MonumentScene and WarehouseScene, in the order of these labels.
                headerString = "Rank 12 Districts";
                opt1String = "Capitoline Hill";
                opt2String = "Artillery Towers";
                opt3String = "Grand Promenade";
                opt4String = "Monument District";
                opt5String = "Warehouse District";
                opt6String = "Go Back";
                opt7String = "Hit M to Close Menu";
            }

            //----------------------------------------------Rank 13 District Menu
            if (rank13Menu == true)
            {
                // Reached only by B4 from the 10–13 page. B1–B5 here load PalHillScene,
                // AveHillScene, PiazSigScene, StarFortScene and VatHillScene, and B6 clears this
                // flag along with all the other rank flags.
                headerString = "Rank 13 Districts";
                opt1String = "Palatine Hill";
                opt2String = "Aventine Hill";
                opt3String = "Piazza della Signoria";
                opt4String = "Star Fortifications";
                opt5String = "Vatican Hill";
                opt6String = "Go Back";
                opt7String = "Hit M to Close Menu";
            }


        }

         


    }
}
