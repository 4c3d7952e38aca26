/*
 * Runs an in-world teleport menu with three index pages and thirteen rank pages, each showing
 * seven labelled buttons. A choice on a rank page moves the player onto one of 65 scene objects
 * that are looked up by name. Start finds the player, the CharacterBinder, the label objects and
 * every destination, then hides the menu. Each frame, Update handles the M key, then the seven
 * public trigger flags in order, then rewrites the header and labels from whichever page flag is
 * on. Opening and closing switch the binder's movement flags, and a teleport closes the menu one
 * second later through TurnOff.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Sett_3DMenu
{
    /// <summary>
    /// Menu state is kept as one boolean per page rather than a page index. The code expects at
    /// most one of mainMenu, mainMenu2, mainMenu3 and rank1Menu to rank13Menu to be true, and every
    /// transition turns one flag off as it turns another on. When none is on, button 6 falls to its
    /// go-back branch and buttons 1 to 5 match nothing. No label block runs in that state either,
    /// so the TextMesh labels keep their last text.
    /// </summary>
    public class SettMasterMenu : MonoBehaviour
    {
        /// <summary>
        /// Transform of the object tagged OculusPlayer. Every teleport writes a destination's world
        /// position straight into its position, so this object moves, together with anything
        /// parented under it.
        /// </summary>
        private Transform player;
        /// <summary>
        /// Object named OVRPlayerController1, read only once in Start to fetch the CharacterBinder
        /// component from it.
        /// </summary>
        private GameObject bindHolder;

        //Parent prefab
        public GameObject menuObject;

        //Buttons
        GameObject header;
        GameObject button1;
        GameObject button2;
        GameObject button3;
        GameObject button4;
        GameObject button5;
        GameObject button6;
        GameObject button7;
            
        //Text
        public GameObject headerText;

        /// <summary>
        /// Label objects for the seven buttons, filled in Start by name. Slot n always shows the
        /// label for the button whose trigger is Bn_triggered. Each object needs a TextMesh
        /// component, because Update calls GetComponent&lt;TextMesh&gt;() on it in every frame that
        /// a page flag is on. A missing object or component throws there, not in Start.
        /// </summary>
        public GameObject buttonText1;
        public GameObject buttonText2;
        public GameObject buttonText3;
        public GameObject buttonText4;
        public GameObject buttonText5;
        public GameObject buttonText6;
        public GameObject buttonText7;

        //Strings
        string headerString;
        /// <summary>
        /// Working copies of the header and the seven labels for the current page. A label block
        /// sets all eight and copies them into the TextMesh objects in the same frame, so no value
        /// here is read in a later frame.
        /// </summary>
        string opt1String;
        string opt2String;
        string opt3String;
        string opt4String;
        string opt5String;
        string opt6String;
        string opt7String;
        
        /// <summary>
        /// Set true in Start and again on every opening with M.
        /// </summary>
        public bool menuOpen;

        /// <summary>
        /// Index pages: mainMenu lists ranks 1 to 5, mainMenu2 ranks 6 to 9, and mainMenu3 ranks 10
        /// to 13. Button 6 moves forward through them in a loop from 1 to 2 to 3 and back to 1.
        /// Button 5 moves back one page from page 2 or page 3, and on page 1 it opens rank 5
        /// instead.
        /// </summary>
        public bool mainMenu;
        public bool mainMenu2;
        public bool mainMenu3;

        /// <summary>
        /// One flag per rank page. On each rank page, buttons 1 to 5 lead to five destinations and
        /// button 6 returns to page 1. A teleport clears its rank flag, leaving no page flag on
        /// until M reopens the menu or button 6 is pressed.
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

        //Set to receive input from Input manager
        public bool B1_triggered;
        /// <summary>
        /// Public triggers that this class never sets true itself. Update checks them in order from
        /// B1 to B7 once per frame, and the branch that handles a trigger sets it back to false. A
        /// trigger from 1 to 5 raised while no page branch matches stays true. For example, B1
        /// raised during the second after a teleport waits, and when M reopens the menu at page 1
        /// it opens rank 1 in that same frame.
        /// </summary>
        public bool B2_triggered;
        public bool B3_triggered;
        public bool B4_triggered;
        public bool B5_triggered;
        public bool B6_triggered;
        public bool B7_triggered;

        public bool goBack;

        //teleports
        public CharacterModes.CharacterBinder binder;

        /// <summary>
        /// Teleport destinations, five for each rank page. Only each object's transform.position is
        /// read, and only at the moment of the teleport, so moving one in the scene moves where the
        /// player lands. The fields are public, but Start overwrites all of them with
        /// GameObject.Find results, so anything assigned to them beforehand is replaced.
        /// </summary>
        public GameObject teleFields;
        public GameObject teleFish;
        public GameObject teleForest;
        public GameObject teleRes;

        public GameObject telePalsd;
        public GameObject teleTS;
        public GameObject teleHighSt;
        public GameObject teleMines;

        public GameObject teleStockYd;
        public GameObject teleMainGate;
        public GameObject teleMktPlc;
        public GameObject teleSpotting;

        public GameObject teleCanal;
        public GameObject telePlaza;
        public GameObject teleTemple;
        public GameObject teleInnCourt;

        public GameObject teleCentComm;
        public GameObject teleMilPort;
        public GameObject telePort;
        public GameObject teleFieldMars;

        public GameObject teleIntRoads;
        public GameObject teleChampFaire;
        public GameObject teleInnWalls;
        public GameObject telePoorQt;

        public GameObject teleParadeGrd;
        public GameObject teleServSect;
        public GameObject teleEnt;
        public GameObject telePark;
            
        public GameObject teleMerchQt;
        public GameObject teleSiegeWorks;
        public GameObject teleMidTown;
        public GameObject teleSewer;

        public GameObject teleBlvd;
        public GameObject teleCatacombs;
        public GameObject teleRangeTow;

        public GameObject teleDowntown;
        public GameObject teleCommercial;
        public GameObject teleIndustrial;
        public GameObject teleLeisure;

        public GameObject teleMilitiaComp;
        public GameObject teleExtRoads;
        public GameObject teleOutWalls;
        public GameObject teleBanking;

        public GameObject teleForeign;
        public GameObject teleSuburb;

        public GameObject teleAcropolis;
        public GameObject teleDeBeurs;
        public GameObject teleEsqHill;
        public GameObject teleShipyard;

        public GameObject teleUniversity;

        public GameObject teleHighways;
        public GameObject teleDefTunnels;
        public GameObject telePrinting;
        public GameObject teleRailNet;
        public GameObject teleSteam;

        public GameObject teleCapHill;
        public GameObject teleArtTow;
        public GameObject teleGrandProm;
        public GameObject teleMonument;
        public GameObject teleWarehouse;

        public GameObject telePalHill;
        public GameObject teleAveHill;
        public GameObject telePiazSig;
        public GameObject teleStarFort;

        public GameObject teleVatHill;
            
  
        // Use this for initialization
        void Start()
        {
            // Page 1 is on from the first frame. Update therefore writes its labels into the
            // TextMesh objects even while the menu is still hidden, and the first press of M shows
            // page 1 with its text already in place.
            menuOpen = true;
            mainMenu = true;

            //Find text for each menu 
            headerText = GameObject.Find("HeaderText");

            // GameObject.Find searches only active objects by their exact name, so these lookups
            // must run before menuObject is deactivated at the end of Start if the labels sit
            // under it. A name that is not found leaves the field null, and the first label write
            // in Update then throws.
            buttonText1 = GameObject.Find("Option1Text");
            buttonText2 = GameObject.Find("Option2Text");
            buttonText3 = GameObject.Find("Option3Text");
            buttonText4 = GameObject.Find("Option4Text");
            buttonText5 = GameObject.Find("Option5Text");
            buttonText6 = GameObject.Find("Option6Text");
            buttonText7 = GameObject.Find("Option7Text");

            // FindWithTag returns null when no active object carries the tag. Reading .transform
            // from null then throws here, which stops Start before the menu is hidden.
            player = GameObject.FindWithTag("OculusPlayer").transform;
            // This binder's four flags (look_walk, mouse_walk, look_point, freeze_point) are
            // switched on every open and close. Each of those paths leaves exactly one of the four
            // true: freeze_point while the menu is open, look_walk once it is closed.
            bindHolder = GameObject.Find("OVRPlayerController1");
            binder = bindHolder.GetComponent<CharacterModes.CharacterBinder>();

            // Looks up all 65 destinations by name, matching the five labels on each of the
            // thirteen rank pages. A missing or inactive name leaves its field null. That shows
            // only when its own button is used, because the teleport branch then reads .transform
            // from the null field.
            teleFields = GameObject.Find("Behind Fields Desk");
            teleFish = GameObject.Find("Behind Fish Desk");
            teleForest = GameObject.Find("Behind Forest Desk");
            teleRes = GameObject.Find("Behind Res Desk");

            telePalsd = GameObject.Find("Behind Palisade Desk");
            teleTS = GameObject.Find("Behind TownSq Desk");
            teleHighSt = GameObject.Find("Behind HighSt Desk");
            teleMainGate = GameObject.Find("Behind MainGate Desk");

            teleMines = GameObject.Find("Behind Mines Desk");
            teleStockYd = GameObject.Find("Behind Stockyd Desk");
            teleMktPlc = GameObject.Find("Behind MktPlc Desk");
            telePlaza = GameObject.Find("Behind Plaza Desk");

            teleSpotting = GameObject.Find("Behind Spotting Desk");
            teleCanal = GameObject.Find("Behind Canal Desk");
            teleTemple = GameObject.Find("Behind Temple Desk");
            teleInnCourt = GameObject.Find("Behind InnCourt Desk");

            teleCentComm = GameObject.Find("Behind CentComm Desk");
            teleMilPort = GameObject.Find("Behind MilPort Desk");
            telePort = GameObject.Find("Behind Port Desk");
            teleFieldMars = GameObject.Find("Behind FieldMars Desk");

            teleIntRoads = GameObject.Find("Behind IntRoads Desk");
            teleChampFaire = GameObject.Find("Behind ChampFaire Desk");
            teleInnWalls = GameObject.Find("Behind InnWalls Desk");
            telePoorQt = GameObject.Find("Behind PoorQt Desk");

            teleParadeGrd = GameObject.Find("Behind ParadeGrd Desk");
            teleServSect = GameObject.Find("Behind ServSect Desk");
            teleEnt = GameObject.Find("Behind Ent Desk");
            telePark = GameObject.Find("Behind Park Desk");

            teleMerchQt = GameObject.Find("Behind MerchQt Desk");
            teleSiegeWorks = GameObject.Find("Behind SiegeWorks Desk");
            teleMidTown = GameObject.Find("Behind MidTown Desk");
            teleBlvd = GameObject.Find("Behind Blvd Desk");

            teleCatacombs = GameObject.Find("Behind Catacombs Desk");
            teleRangeTow = GameObject.Find("Behind RangeTow Desk");
            teleSewer = GameObject.Find("Behind Sewer Desk");
            teleDowntown = GameObject.Find("Behind Downtown Desk");

            teleCommercial = GameObject.Find("Behind Commercial Desk");
            teleIndustrial = GameObject.Find("Behind Industrial Desk");
            teleLeisure = GameObject.Find("Behind Leisure Desk");
            teleMilitiaComp = GameObject.Find("Behind MilitiaComp Desk");

            teleExtRoads = GameObject.Find("Behind ExtRoads Desk");
            teleOutWalls = GameObject.Find("Behind OutWalls Desk");
            teleBanking = GameObject.Find("Behind Banking Desk");
            teleForeign = GameObject.Find("Behind Foreign Desk");

            teleSuburb = GameObject.Find("Behind Suburb Desk");
            teleAcropolis = GameObject.Find("Behind Acropolis Desk");
            teleDeBeurs = GameObject.Find("Behind DeBeurs Desk");
            teleEsqHill = GameObject.Find("Behind EsqHill Desk");

            teleShipyard = GameObject.Find("Behind Shipyard Desk");
            teleUniversity = GameObject.Find("Behind University Desk");

            teleDefTunnels = GameObject.Find("Behind DefTunnels Desk");
            teleHighways = GameObject.Find("Behind Highways Desk");
            telePrinting = GameObject.Find("Behind Printing Desk");
            teleRailNet = GameObject.Find("Behind RailNet Desk");

            teleSteam = GameObject.Find("Behind Steam Desk");
            teleArtTow = GameObject.Find("Behind ArtTow Desk");
            teleCapHill = GameObject.Find("Behind CapHill Desk");
            teleGrandProm = GameObject.Find("Behind GrandProm Desk");

            teleMonument = GameObject.Find("Behind Monument Desk");
            teleWarehouse = GameObject.Find("Behind Warehouse Desk");
            telePalHill = GameObject.Find("Behind PalHill Desk");
            teleAveHill = GameObject.Find("Behind AveHill Desk");

            telePiazSig = GameObject.Find("Behind PiazSig Desk");
            teleStarFort = GameObject.Find("Behind StarFort Desk");
            teleVatHill = GameObject.Find("Behind VatHill Desk");

            // Found last and only then deactivated, because an inactive object can no longer be
            // found by GameObject.Find. Update relies on this reference and its activeSelf for
            // every open and close.
            menuObject = GameObject.Find("OcMenu_Background");
            //Close Option Menu to start
            menuObject.SetActive(false);
        }


        /// <summary>
        /// Runs in three phases each frame, and their order matters: the M toggle, then button
        /// triggers 1 to 7, then the label blocks. The phases share the page flags, so every later
        /// step sees a change made earlier in the same frame. A page chosen by a button therefore
        /// shows its labels in that frame.
        /// </summary>
        void Update()
        {
            //Manual Listener

            if (Input.GetKeyUp(KeyCode.M))
            {
                // activeSelf is the menu object's own active flag, so M switches between the two
                // branches below. Pressing M twice within the second after a teleport reopens the
                // menu, and the pending TurnOff then closes it when its wait ends.
                if (menuObject.activeSelf == true)
                {
                    // Closing restores walking mode: look_walk on and the other three flags off.
                    // The same four assignments appear in the B7 branch and in TurnOff, so a
                    // change to the walking mode has to be made in all three places.
                    menuObject.SetActive(false);
                    binder.look_walk = true;
                    binder.mouse_walk = false;
                    binder.look_point = false;
                    binder.freeze_point = false;
                }
                else
                {
                    // Opening shows the menu and puts the binder in freeze_point mode, which is
                    // the only one of the four flags left true while the menu is up.
                    menuObject.SetActive(true);
                    binder.freeze_point = true;
                    binder.look_walk = false;
                    binder.look_point = false;
                    binder.mouse_walk = false;

                    // Opening always forces page 1 on and clears the rank and other page flags.
                    menuOpen = true;
                    mainMenu = true;
                    mainMenu2 = mainMenu3 = false;
                    rank1Menu = rank2Menu = rank3Menu = rank4Menu = rank5Menu = rank6Menu = rank7Menu = false;
                    rank8Menu = rank9Menu = rank10Menu = rank11Menu = rank12Menu = rank13Menu = false;
                }

            }

                // Button 1 on each page. On an index page it opens the first rank listed there
                // (rank 1, 6 or 10). On a rank page it moves the player to that page's first
                // destination. The else-if chain takes the first flag that is on, so with
                // exclusive page flags only one branch runs.
                if (B1_triggered == true)
                {
                    // From page 1, pressing button 1 sets rank1Menu and clears mainMenu. Later in
                    // the same frame the rank 1 label block runs instead of the page 1 block, so
                    // the labels change to Fields, Fishing Outpost and the rest without waiting a
                    // frame.
                    if (mainMenu == true)
                    {
                        UnityEngine.Debug.Log("Rank 1 Districts");
                        rank1Menu = true;
                        mainMenu = false;
                        B1_triggered = false;

                    }
                else if (mainMenu2 == true)
                    {
                        // Page 2 lists ranks 6 to 9, so button n on it opens rank n + 5; here
                        // button 1 gives rank 6. On page 3, button n opens rank n + 9.
                        UnityEngine.Debug.Log("Rank 6 Districts");
                        rank6Menu = true;
                        mainMenu2 = false;
                        B1_triggered = false;
                    }
                else if (mainMenu3 == true)
                    {
                        UnityEngine.Debug.Log("Rank 10 Districts");
                        rank10Menu = true;
                        mainMenu3 = false;
                        B1_triggered = false;
                    }
                else if (rank1Menu == true)
                    {
                        // A teleport branch clears its rank flag, and the mainMenu assignment
                        // keeps page 1 off as well. Afterwards no page flag is on, so the label
                        // blocks stop running and the menu keeps showing this page's labels until
                        // TurnOff hides it one second later.
                        UnityEngine.Debug.Log("R1 Fields");
                        rank1Menu = false;
                        mainMenu = false;
                        // Only the position is copied; the player's rotation stays as it was. The
                        // destination's transform is read at this moment, so a destination that
                        // has moved gives its current place.
                        player.position = teleFields.transform.position;
                        B1_triggered = false;
                        // TurnOff runs as a coroutine on this component, so the menu closes one
                        // second after the move. Each teleport starts its own coroutine, so two
                        // teleports within one second start two, and each closes the menu when its
                        // wait ends.
                        StartCoroutine(TurnOff());
                    
                    }
                else if (rank2Menu == true)
                    {
                        UnityEngine.Debug.Log("R2 Town Square");
                        rank2Menu = false;
                        mainMenu = false;
                        player.position = teleTS.transform.position;
                        B1_triggered = false;
                        StartCoroutine(TurnOff());
                    }
                else if (rank3Menu == true)
                    {
                        UnityEngine.Debug.Log("R3 Marketplace");
                        rank3Menu = false;
                        mainMenu = false;
                        player.position = teleMktPlc.transform.position;
                        B1_triggered = false;
                        StartCoroutine(TurnOff());
                    }
                else if (rank4Menu == true)
                    {
                        UnityEngine.Debug.Log("R4 Inner Courtyard");
                        rank4Menu = false;
                        mainMenu = false;
                        player.position = teleInnCourt.transform.position;
                        B1_triggered = false;
                        StartCoroutine(TurnOff());
                    }
                else if (rank5Menu == true)
                    {
                        UnityEngine.Debug.Log("R5 Internal Roads");
                        rank5Menu = false;
                        mainMenu = false;
                        player.position = teleIntRoads.transform.position;
                        B1_triggered = false;
                        StartCoroutine(TurnOff());
                    }
                else if (rank6Menu == true)
                    {
                        UnityEngine.Debug.Log("R6 Service Sector");
                        rank6Menu = false;
                        mainMenu = false;
                        player.position = teleServSect.transform.position;
                        B1_triggered = false;
                        StartCoroutine(TurnOff());
                    }
                else if (rank7Menu == true)
                    {
                        UnityEngine.Debug.Log("R7 Mid-Town District");
                        rank7Menu = false;
                        mainMenu = false;
                        player.position = teleMidTown.transform.position;
                        B1_triggered = false;
                        StartCoroutine(TurnOff());
                    }

                else if (rank8Menu == true)
                    {
                        UnityEngine.Debug.Log("R8 Downtown");
                        rank8Menu = false;
                        mainMenu = false;
                        player.position = teleDowntown.transform.position;
                        B1_triggered = false;
                        StartCoroutine(TurnOff());
                    }
                else if (rank9Menu == true)
                    {
                        UnityEngine.Debug.Log("R9 External Roads");
                        rank9Menu = false;
                        mainMenu = false;
                        player.position = teleExtRoads.transform.position;
                        B1_triggered = false;
                        StartCoroutine(TurnOff());
                    }
                else if (rank10Menu == true)
                    {
                        UnityEngine.Debug.Log("R10 Acropolis");
                        rank10Menu = false;
                        mainMenu = false;
                        player.position = teleAcropolis.transform.position;
                        B1_triggered = false;
                        StartCoroutine(TurnOff());
                    }
                else if (rank11Menu == true)
                    {
                        UnityEngine.Debug.Log("R11 Highways");
                        rank11Menu = false;
                        mainMenu = false;
                        player.position = teleHighways.transform.position;
                        B1_triggered = false;
                        StartCoroutine(TurnOff());
                    }
                else if (rank12Menu == true)
                    {
                        UnityEngine.Debug.Log("R12 Capitoline Hill");
                        rank12Menu = false;
                        mainMenu = false;
                        player.position = teleCapHill.transform.position;
                        B1_triggered = false;
                        StartCoroutine(TurnOff());
                    }
                else if (rank13Menu == true)
                    {
                        UnityEngine.Debug.Log("R13 Palatine Hill");
                        rank13Menu = false;
                        mainMenu = false;
                        player.position = telePalHill.transform.position;
                        B1_triggered = false;
                        StartCoroutine(TurnOff());
                    }
                }
                // Button 2 follows the same pattern one slot down: rank 2, 7 or 11 from the index
                // pages, or the second destination on a rank page. It is checked after button 1 in
                // the same frame. If both triggers are true on page 1, button 1 first opens rank
                // 1, and button 2 then sees rank1Menu and teleports to the Fishing Outpost object.
                if (B2_triggered == true)
                {
                    if (mainMenu == true)
                    {
                        UnityEngine.Debug.Log("Rank 2 Districts");
                        rank2Menu = true;
                        mainMenu = false;
                        B2_triggered = false;

                    }
                else if (mainMenu2 == true)
                    {
                        UnityEngine.Debug.Log("Rank 7 Districts");
                        rank7Menu = true;
                        mainMenu2 = false;
                        B2_triggered = false;
                    }
                else if (mainMenu3 == true)
                    {
                        UnityEngine.Debug.Log("Rank 11 Districts");
                        rank11Menu = true;
                        mainMenu3 = false;
                        B2_triggered = false;
                    }
                else if (rank1Menu == true)
                    {
                        // The destination read here matches the second label, Fishing Outpost,
                        // written by the rank 1 label block, so the visible label and the landing
                        // spot stay paired only while both lists keep the same order.
                        UnityEngine.Debug.Log("R1 Fishing Outpost");
                        rank1Menu = false;
                        mainMenu = false;
                        player.position = teleFish.transform.position;
                        B2_triggered = false;
                        StartCoroutine(TurnOff());
                    }
                else if (rank2Menu == true)
                    {
                        UnityEngine.Debug.Log("R2 High Street");
                        rank2Menu = false;
                        mainMenu = false;
                        player.position = teleHighSt.transform.position;
                        B2_triggered = false;
                        StartCoroutine(TurnOff());
                    }

                else if (rank3Menu == true)
                    {
                        UnityEngine.Debug.Log("R3 Temple");
                        rank3Menu = false;
                        mainMenu = false;
                        player.position = teleTemple.transform.position;
                        B2_triggered = false;
                        B2_triggered = false;
                        StartCoroutine(TurnOff());
                    }
                else if (rank4Menu == true)
                    {
                        UnityEngine.Debug.Log("R4 Central Commons");
                        rank4Menu = false;
                        mainMenu = false;
                        player.position = teleCentComm.transform.position;
                        B2_triggered = false;
                        B2_triggered = false;
                        StartCoroutine(TurnOff());
                    }
                else if (rank5Menu == true)
                    {
                        UnityEngine.Debug.Log("R5 Champaign Faire");
                        rank5Menu = false;
                        mainMenu = false;
                        player.position = teleChampFaire.transform.position;
                        B2_triggered = false;
                        B2_triggered = false;
                        StartCoroutine(TurnOff());

                    }
                else if (rank6Menu == true)
                    {
                        UnityEngine.Debug.Log("R6 Entertainment District");
                        rank6Menu = false;
                        mainMenu = false;
                        player.position = teleEnt.transform.position;
                        B2_triggered = false;
                        B2_triggered = false;
                        StartCoroutine(TurnOff());

                    }
                else if (rank7Menu == true)
                    {
                        UnityEngine.Debug.Log("R7 Boulevard");
                        rank7Menu = false;
                        mainMenu = false;
                        player.position = teleBlvd.transform.position;
                        B2_triggered = false;
                        B2_triggered = false;
                        StartCoroutine(TurnOff());

                    }
                else if (rank8Menu == true)
                    {
                        UnityEngine.Debug.Log("R8 Commercial District");
                        rank8Menu = false;
                        mainMenu = false;
                        player.position = teleCommercial.transform.position;
                        B2_triggered = false;
                        B2_triggered = false;
                        StartCoroutine(TurnOff());

                    }
                else if (rank9Menu == true)
                    {
                        UnityEngine.Debug.Log("R9 Outer Walls");
                        rank9Menu = false;
                        mainMenu = false;
                        player.position = teleOutWalls.transform.position;
                        B2_triggered = false;
                        B2_triggered = false;
                        StartCoroutine(TurnOff());
                    }
                else if (rank10Menu == true)
                    {
                        UnityEngine.Debug.Log("R10 De Beurs");
                        rank10Menu = false;
                        mainMenu = false;
                        player.position = teleDeBeurs.transform.position;
                        B2_triggered = false;
                        B2_triggered = false;
                        StartCoroutine(TurnOff());

                    }
                else if (rank11Menu == true)
                    {
                        UnityEngine.Debug.Log("R11 Defensive Tunnels");
                        rank11Menu = false;
                        mainMenu = false;
                        player.position = teleDefTunnels.transform.position;
                        B2_triggered = false;
                        B2_triggered = false;
                        StartCoroutine(TurnOff());

                    }
                else if (rank12Menu == true)
                    {
                        UnityEngine.Debug.Log("R12 Artillery Towers");
                        rank12Menu = false;
                        mainMenu = false;
                        player.position = teleArtTow.transform.position;
                        B2_triggered = false;
                        B2_triggered = false;
                        StartCoroutine(TurnOff());

                    }
                else if (rank13Menu == true)
                    {
                        UnityEngine.Debug.Log("R13 Aventine Hill");
                        rank13Menu = false;
                        mainMenu = false;
                        player.position = teleAveHill.transform.position;
                        B2_triggered = false;
                        B2_triggered = false;
                        StartCoroutine(TurnOff());

                    }

                }
                // Button 3 opens rank 3, 8 or 12 from the index pages, and on a rank page it
                // teleports to the third destination, with the same clear-then-close steps as
                // buttons 1 and 2.
                if (B3_triggered == true)
                {

                    if (mainMenu == true)
                    {
                        UnityEngine.Debug.Log("Rank 3 Districts");
                        rank3Menu = true;
                        mainMenu = false;
                        B3_triggered = false;

                    }
                else if (mainMenu2 == true)
                    {
                        UnityEngine.Debug.Log("Rank 8 Districts");
                        rank8Menu = true;
                        mainMenu2 = false;
                        B3_triggered = false;
                    }
                else if (mainMenu3 == true)
                    {
                        UnityEngine.Debug.Log("Rank 12 Districts");
                        rank12Menu = true;
                        mainMenu3 = false;
                        B3_triggered = false;
                    }
                else if (rank1Menu == true)
                    {
                        UnityEngine.Debug.Log("R1 Forest Outpost");
                        rank1Menu = false;
                        mainMenu = false;
                        player.position = teleForest.transform.position;
                        B3_triggered = false;
                        StartCoroutine(TurnOff());
                    }

                else if (rank2Menu == true)
                    {
                        UnityEngine.Debug.Log("R2 Mines");
                        rank2Menu = false;
                        mainMenu = false;
                        player.position = teleMines.transform.position;
                        B3_triggered = false;
                        StartCoroutine(TurnOff());
                    }

                else if (rank3Menu == true)
                    {
                        UnityEngine.Debug.Log("R3 Plaza");
                        rank3Menu = false;
                        mainMenu = false;
                        player.position = telePlaza.transform.position;
                        B3_triggered = false;
                        StartCoroutine(TurnOff());
                    }

                else if (rank4Menu == true)
                    {
                        UnityEngine.Debug.Log("R4 Military Port");
                        rank4Menu = false;
                        mainMenu = false;
                        player.position = teleMilPort.transform.position;
                        B3_triggered = false;
                        StartCoroutine(TurnOff());
                    }
                else if (rank5Menu == true)
                    {
                        UnityEngine.Debug.Log("R5 Inner Walls");
                        rank5Menu = false;
                        mainMenu = false;
                        player.position = teleInnWalls.transform.position;
                        B3_triggered = false;
                        StartCoroutine(TurnOff());

                    }
                else if (rank6Menu == true)
                    {
                        UnityEngine.Debug.Log("R6 Park");
                        rank6Menu = false;
                        mainMenu = false;
                        player.position = telePark.transform.position;
                        B3_triggered = false;
                        StartCoroutine(TurnOff());

                    }
                else if (rank7Menu == true)
                    {
                        UnityEngine.Debug.Log("R7 Catacombs");
                        rank7Menu = false;
                        mainMenu = false;
                        player.position = teleCatacombs.transform.position;
                        B3_triggered = false;
                        StartCoroutine(TurnOff());

                    }
                else if (rank8Menu == true)
                    {
                        UnityEngine.Debug.Log("R8 Industrial District");
                        rank8Menu = false;
                        mainMenu = false;
                        player.position = teleIndustrial.transform.position;
                        B3_triggered = false;
                        StartCoroutine(TurnOff());

                    }
                else if (rank9Menu == true)
                    {
                        UnityEngine.Debug.Log("R9 Banking District");
                        rank9Menu = false;
                        mainMenu = false;
                        player.position = teleBanking.transform.position;
                        B3_triggered = false;
                        StartCoroutine(TurnOff());

                    }
                else if (rank10Menu == true)
                    {
                        UnityEngine.Debug.Log("R10 Esquiline Hill");
                        rank10Menu = false;
                        mainMenu = false;
                        player.position = teleEsqHill.transform.position;
                        B3_triggered = false;
                        StartCoroutine(TurnOff());

                    }
                else if (rank11Menu == true)
                    {
                        UnityEngine.Debug.Log("R11 Printing District");
                        rank11Menu = false;
                        mainMenu = false;
                        player.position = telePrinting.transform.position;
                        B3_triggered = false;
                        StartCoroutine(TurnOff());

                    }
                else if (rank12Menu == true)
                    {
                        UnityEngine.Debug.Log("R12 Grand Promenade");
                        rank12Menu = false;
                        mainMenu = false;
                        player.position = teleGrandProm.transform.position;
                        B3_triggered = false;
                        StartCoroutine(TurnOff());

                    }
                else if (rank13Menu == true)
                    {
                        UnityEngine.Debug.Log("R13 Piazza della Signoria");
                        rank13Menu = false;
                        mainMenu = false;
                        player.position = telePiazSig.transform.position;
                        B3_triggered = false;
                        StartCoroutine(TurnOff());

                    }

                }
                // Button 4 is the last slot that opens a rank on pages 2 and 3 (ranks 9 and 13).
                // Those pages therefore have four rank choices and use button 5 for going back.
                if (B4_triggered == true)
                {

                    if (mainMenu == true)
                    {
                        UnityEngine.Debug.Log("Rank 4 Districts");
                        rank4Menu = true;
                        mainMenu = false;
                        B4_triggered = false;
                    }
                else if (mainMenu2 == true)
                    {
                        UnityEngine.Debug.Log("Rank 9 Districts");
                        rank9Menu = true;
                        mainMenu2 = false;
                        B4_triggered = false;
                    }
                else if (mainMenu3 == true)
                    {
                        UnityEngine.Debug.Log("Rank 13 Districts");
                        rank13Menu = true;
                        mainMenu3 = false;
                        B4_triggered = false;
                    }
                else if (rank1Menu == true)
                    {
                        UnityEngine.Debug.Log("R1 Residential");
                        rank1Menu = false;
                        mainMenu = false;
                        player.position = teleRes.transform.position;
                        B4_triggered = false;
                        StartCoroutine(TurnOff());
                    }

                else if (rank2Menu == true)
                    {
                        UnityEngine.Debug.Log("R2 Stockyards");
                        rank2Menu = false;
                        mainMenu = false;
                        player.position = teleStockYd.transform.position;
                        B4_triggered = false;
                        StartCoroutine(TurnOff());
                    }

                else if (rank3Menu == true)
                    {
                        UnityEngine.Debug.Log("R3 Spotting Towers");
                        rank3Menu = false;
                        mainMenu = false;
                        player.position = teleSpotting.transform.position;
                        B4_triggered = false;
                        StartCoroutine(TurnOff());
                    }

                else if (rank4Menu == true)
                    {
                        UnityEngine.Debug.Log("R4 Port");
                        rank4Menu = false;
                        mainMenu = false;
                        player.position = telePort.transform.position;
                        B4_triggered = false;
                        StartCoroutine(TurnOff());
                    }
                else if (rank5Menu == true)
                    {
                        UnityEngine.Debug.Log("R5 Poor Quarter");
                        rank5Menu = false;
                        mainMenu = false;
                        player.position = telePoorQt.transform.position;
                        B4_triggered = false;
                        StartCoroutine(TurnOff());

                    }
                else if (rank6Menu == true)
                    {
                        UnityEngine.Debug.Log("R6 Merchant Quarter");
                        rank6Menu = false;
                        mainMenu = false;
                        player.position = teleMerchQt.transform.position;
                        B4_triggered = false;
                        StartCoroutine(TurnOff());

                    }
                else if (rank7Menu == true)
                    {
                        UnityEngine.Debug.Log("R7 Ranged Towers");
                        rank7Menu = false;
                        mainMenu = false;
                        player.position = teleRangeTow.transform.position;
                        B4_triggered = false;
                        StartCoroutine(TurnOff());

                    }
                else if (rank8Menu == true)
                    {
                        UnityEngine.Debug.Log("R8 Leisure District");
                        rank8Menu = false;
                        mainMenu = false;
                        player.position = teleLeisure.transform.position;
                        B4_triggered = false;
                        StartCoroutine(TurnOff());

                    }
                else if (rank9Menu == true)
                    {
                        UnityEngine.Debug.Log("R9 Foreign District");
                        rank9Menu = false;
                        mainMenu = false;
                        player.position = teleForeign.transform.position;
                        B4_triggered = false;
                        StartCoroutine(TurnOff());

                    }
                else if (rank10Menu == true)
                    {
                        UnityEngine.Debug.Log("R10 Shipyard");
                        rank10Menu = false;
                        mainMenu = false;
                        player.position = teleShipyard.transform.position;
                        B4_triggered = false;
                        StartCoroutine(TurnOff());

                    }
                else if (rank11Menu == true)
                    {
                        UnityEngine.Debug.Log("R11 RailNetwork");
                        rank11Menu = false;
                        mainMenu = false;
                        player.position = teleRailNet.transform.position;
                        B4_triggered = false;
                        StartCoroutine(TurnOff());

                    }
                else if (rank12Menu == true)
                    {
                        UnityEngine.Debug.Log("R12 Monument District");
                        rank12Menu = false;
                        mainMenu = false;
                        player.position = teleMonument.transform.position;
                        B4_triggered = false;
                        StartCoroutine(TurnOff());

                    }
                else if (rank13Menu == true)
                    {
                        UnityEngine.Debug.Log("R13 Star Fortifications");
                        rank13Menu = false;
                        mainMenu = false;
                        player.position = teleStarFort.transform.position;
                        B4_triggered = false;
                        StartCoroutine(TurnOff());

                    }
                }
                // Button 5 has three roles. On page 1 it opens rank 5. On pages 2 and 3 it steps
                // back one index page. On a rank page it teleports to the fifth destination.
                if (B5_triggered == true)
                {

                    if (mainMenu == true)
                    {
                        UnityEngine.Debug.Log("Rank 4 Districts");
                        rank5Menu = true;
                        mainMenu = false;
                        B5_triggered = false;
                    }
                else if (mainMenu2 == true)
                    {
                        UnityEngine.Debug.Log("Lower Rank Districts");
                        // Going back only swaps two page flags and leaves every rank flag
                        // untouched, since none of them is on while an index page is showing.
                        mainMenu = true;
                        mainMenu2 = false;
                        B5_triggered = false;
                    }
                else if (mainMenu3 == true)
                    {
                        // From page 3, button 5 returns to page 2, not page 1; only button 6 wraps
                        // from page 3 straight to page 1.
                        UnityEngine.Debug.Log("Lower Rank Districts");
                        mainMenu2 = true;
                        mainMenu3 = false;
                        B5_triggered = false;
                    }
                else if (rank1Menu == true)
                    {
                        UnityEngine.Debug.Log("R1 Palisade");
                        rank1Menu = false;
                        mainMenu = false;
                        player.position = telePalsd.transform.position;
                        B5_triggered = false;
                        StartCoroutine(TurnOff());
                    }

                else if (rank2Menu == true)
                    {
                        UnityEngine.Debug.Log("R2 Main Gate");
                        rank2Menu = false;
                        mainMenu = false;
                        player.position = teleMainGate.transform.position;
                        B5_triggered = false;
                        StartCoroutine(TurnOff());
                    }

                else if (rank3Menu == true)
                    {
                        UnityEngine.Debug.Log("R3 Canal");
                        rank3Menu = false;
                        mainMenu = false;
                        player.position = teleCanal.transform.position;
                        B5_triggered = false;
                        StartCoroutine(TurnOff());
                    }

                else if (rank4Menu == true)
                    {
                        UnityEngine.Debug.Log("R4 Field of Mars");
                        rank4Menu = false;
                        mainMenu = false;
                        player.position = teleFieldMars.transform.position;
                        B5_triggered = false;
                        StartCoroutine(TurnOff());
                    }
                else if (rank5Menu == true)
                    {
                        UnityEngine.Debug.Log("R5 Parade Grounds");
                        rank5Menu = false;
                        mainMenu = false;
                        player.position = teleParadeGrd.transform.position;
                        B5_triggered = false;
                        StartCoroutine(TurnOff());

                    }
                else if (rank6Menu == true)
                    {
                        UnityEngine.Debug.Log("R6 Siege Works");
                        rank6Menu = false;
                        mainMenu = false;
                        player.position = teleSiegeWorks.transform.position;
                        B5_triggered = false;
                        StartCoroutine(TurnOff());

                    }
                else if (rank7Menu == true)
                    {
                        UnityEngine.Debug.Log("R7 Sewer");
                        rank7Menu = false;
                        mainMenu = false;
                        player.position = teleSewer.transform.position;
                        B5_triggered = false;
                        StartCoroutine(TurnOff());

                    }
                else if (rank8Menu == true)
                    {
                        UnityEngine.Debug.Log("R8 Militia Compound");
                        rank8Menu = false;
                        mainMenu = false;
                        player.position = teleMilitiaComp.transform.position;
                        B5_triggered = false;
                        StartCoroutine(TurnOff());

                    }
                else if (rank9Menu == true)
                    {
                        UnityEngine.Debug.Log("R9 Suburban District");
                        rank9Menu = false;
                        mainMenu = false;
                        player.position = teleSuburb.transform.position;
                        B5_triggered = false;
                        StartCoroutine(TurnOff());

                    }
                else if (rank10Menu == true)
                    {
                        UnityEngine.Debug.Log("R10 University District");
                        rank10Menu = false;
                        mainMenu = false;
                        player.position = teleUniversity.transform.position;
                        B5_triggered = false;
                        StartCoroutine(TurnOff());

                    }
                else if (rank11Menu == true)
                    {
                        UnityEngine.Debug.Log("R11 Steamworks");
                        rank11Menu = false;
                        mainMenu = false;
                        player.position = teleSteam.transform.position;
                        B5_triggered = false;
                        StartCoroutine(TurnOff());

                    }
                else if (rank12Menu == true)
                    {
                        UnityEngine.Debug.Log("R12 Warehouse District");
                        rank12Menu = false;
                        mainMenu = false;
                        player.position = teleWarehouse.transform.position;
                        B5_triggered = false;
                        StartCoroutine(TurnOff());

                    }
                else if (rank13Menu == true)
                    {
                        UnityEngine.Debug.Log("R13 Vatican Hill");
                        rank13Menu = false;
                        mainMenu = false;
                        player.position = teleVatHill.transform.position;
                        B5_triggered = false;
                        StartCoroutine(TurnOff());

                    }

                }
                //Intentionally skipping button 6 because it does double duty as go back button here.
                //This helps so not to have to clickevery back button manually at different screen states


                if (B6_triggered == true)
                {
                    // Button 6 moves forward through the index pages and, in any other state,
                    // returns to page 1. Pressing it in three separate frames from page 1 goes to
                    // page 2, then page 3, then back to page 1. One step happens per frame in
                    // which the trigger is set.
                    if (mainMenu == true)
                    {
                        UnityEngine.Debug.Log("Higher Rank Districts");
                        mainMenu2 = true;
                        mainMenu = false;
                        B6_triggered = false;
                    }
                else if (mainMenu2 == true)
                    {
                        UnityEngine.Debug.Log("Higher Rank Districts");
                        mainMenu3 = true;
                        mainMenu2 = false;
                        B6_triggered = false;
                    }
                else if (mainMenu3 == true)
                    {
                        // The wrap from page 3 to page 1 closes the loop of index pages. Button 5
                        // walks the same loop backwards but stops at page 1, where it opens rank 5
                        // instead.
                        UnityEngine.Debug.Log("Lowest Rank Districts");
                        mainMenu = true;
                        mainMenu3 = false;
                        B6_triggered = false;
                    }
                //This implements the code to return back to the Main Menu nicely
                //From any of these screens it will return back to main menu
                else if ((mainMenu == false) && (mainMenu2 == false) && (mainMenu3 == false))
                    { 
						// Reached when no index page is on. That covers every rank page, and also
						// the second after a teleport when no flag is on at all, in which case
						// page 1 shows until TurnOff hides the menu. All thirteen rank flags are
						// cleared at once, so the flags end exclusive whichever rank page was
						// open.
						UnityEngine.Debug.Log("Back to Main");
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
                        mainMenu2 = false;
                        mainMenu3 = false;
                        B6_triggered = false;
                }
                }
                //Turns Off Menu with same movements as opening menu
                if (B7_triggered == true)
                {
                    // Closes right away, unlike a teleport, which waits a second. The page flags
                    // are left as they are until reopening with M resets them to page 1.
                    UnityEngine.Debug.Log("Closing Menu");
                    //Close Option Menu to leave
                    menuObject.SetActive(false);
                    // Closes with the same walking-mode flags as the M key and TurnOff. This
                    // branch checks no flag but its own, so it acts on every page and also while
                    // the menu is already hidden.
                    binder.look_walk = true;
                    binder.mouse_walk = false;
                    binder.look_point = false;
                    binder.freeze_point = false;
                    B7_triggered = false;
                }


            //Main Menu Text
            //		"Settlement Menu"
            //		"Rank 1 Districts"
            //		"Rank 2 Districts"
            //		"Rank 3 Districts"
            //		"Rank 4 Districts"
            //		"Rank 5 Districts"
            //		"Higher Rank Districts"
            if (mainMenu == true)
                {
                    // Each label block is a plain if, not an else-if. With exclusive page flags
                    // exactly one runs; if two flags were on, the later block in this order would
                    // write last and its text would show. Page 1 puts ranks 1 to 5 on buttons 1 to
                    // 5, the next index page on button 6 and closing on button 7.
                    headerString = "Settlement Menu";
                    opt1String = "Rank 1 Districts";
                    opt2String = "Rank 2 Districts";
                    opt3String = "Rank 3 Districts";
                    opt4String = "Rank 4 Districts";
                    opt5String = "Rank 5 Districts";
                    opt6String = "Higher Rank Districts";
                    opt7String = "Click or 'M' to Close";

                    // GetComponent<TextMesh>() is looked up again on every write, eight times per
                    // frame, for as long as a page flag is on, including while the menu object is
                    // hidden.
                    headerText.GetComponent<TextMesh>().text = headerString;
                buttonText1.GetComponent<TextMesh>().text = opt1String;
                    buttonText2.GetComponent<TextMesh>().text = opt2String;
                buttonText3.GetComponent<TextMesh>().text = opt3String;
                    buttonText4.GetComponent<TextMesh>().text = opt4String;
                buttonText5.GetComponent<TextMesh>().text = opt5String;
                    buttonText6.GetComponent<TextMesh>().text = opt6String;
                buttonText7.GetComponent<TextMesh>().text = opt7String;
                }
            //2nd Main Menu
            //		"To District...(6-9)"
            //		"Rank 6 Districts"
            //		"Rank 7 Districts"
            //		"Rank 8 Districts"
            //		"Rank 9 Districts"
            //		"Lower Rank Districts"
            //		"Higher Rank Districts"
            if (mainMenu2 == true)
                {
                    // Page 2: buttons 1 to 4 open ranks 6 to 9, button 5 goes back to page 1, and
                    // button 6 moves on to page 3.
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
            //3rd Main Menu
            //		"To District...(10-13)"
            //		"Rank 10 Districts"
            //		"Rank 11 Districts"
            //		"Rank 12 Districts"
            //		"Rank 13 Districts"
            //		"Lower Rank Districts"
            //		"Lowest Rank Districts"
            if (mainMenu3 == true)
                {
                    // Page 3: buttons 1 to 4 open ranks 10 to 13, button 5 goes back to page 2,
                    // and button 6 wraps round to page 1, which is why its label names the lowest
                    // ranks.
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
            //Rank 1 Text
            //		"Rank 1 Districts"
            //		"Fields," teleports player to exact coords
            //		"Fishing Outpost," teleports player to exact coords
            //		"Forest Outpost," teleports player to exact coords
            //		"Residential," teleports player to exact coords
            //		"Palisade Line," teleports player to exact coords
            //		"Go Back," returns player back to Main Menu
            if (rank1Menu == true)
                {

                    // Destination labels follow the order of the teleport branches: button n here
                    // lands on the object read in the rank1Menu branch of the Bn_triggered
                    // handler. Reordering labels must therefore reorder those branches too.
                    // Buttons 1 to 5 reach teleFields, teleFish, teleForest, teleRes and
                    // telePalsd.
                    headerString = "Rank 1 Districts";
                    opt1String = "Fields";
                    opt2String = "Fishing Outpost";
                    opt3String = "Forest Outpost";
                    opt4String = "Residential";
                    opt5String = "Palisade Line";
                    opt6String = "Go Back";
                    // Button 7 still closes the menu on this page through the B7 handler, which
                    // has no page check; M closes it as well.
                    opt7String = "Hit M to Close Menu";

                    headerText.GetComponent<TextMesh>().text = headerString;
                buttonText1.GetComponent<TextMesh>().text = opt1String;
                    buttonText2.GetComponent<TextMesh>().text = opt2String;
                buttonText3.GetComponent<TextMesh>().text = opt3String;
                    buttonText4.GetComponent<TextMesh>().text = opt4String;
                buttonText5.GetComponent<TextMesh>().text = opt5String;
                    buttonText6.GetComponent<TextMesh>().text = opt6String;
                buttonText7.GetComponent<TextMesh>().text = opt7String;
            }
            //Rank 2 Text
            //		"Rank 2 Districts"
            //		"Town Square," teleports player to exact coords
            //		"High Street," teleports player to exact coords
            //		"Mines" teleports player to exact coords
            //		"Stockyards," teleports player to exact coords
            //		"Main Gate," teleports player to exact coords					
            if (rank2Menu == true)
                {
                    // Rank 2 is opened by button 2 on page 1. Its buttons 1 to 5 land on teleTS,
                    // teleHighSt, teleMines, teleStockYd and teleMainGate, and button 6 returns to
                    // page 1.
                    headerString = "Rank 2 Districts";
                    opt1String = "Town Square";
                    opt2String = "High Street";
                    opt3String = "Mines";
                    opt4String = "Stockyards";
                    opt5String = "Main Gate";
                    opt6String = "Go Back";
                    opt7String = "Hit M to Close Menu";

                    headerText.GetComponent<TextMesh>().text = headerString;
                buttonText1.GetComponent<TextMesh>().text = opt1String;
                    buttonText2.GetComponent<TextMesh>().text = opt2String;
                buttonText3.GetComponent<TextMesh>().text = opt3String;
                    buttonText4.GetComponent<TextMesh>().text = opt4String;
                buttonText5.GetComponent<TextMesh>().text = opt5String;
                    buttonText6.GetComponent<TextMesh>().text = opt6String;
                buttonText7.GetComponent<TextMesh>().text = opt7String;
            }
            //Rank 3 Text
            //		"Rank 3 Districts"
            //		"Marketplace," teleports player to exact coords
            //		"Temple," teleports player to exact coords
            //		"Plaza" teleports player to exact coords
            //		"Spotting Towers," teleports player to exact coords
            //		"Canal," teleports player to exact coords			
            if (rank3Menu == true)
                {
                    // Rank 3 is opened by button 3 on page 1. Its buttons 1 to 5 land on
                    // teleMktPlc, teleTemple, telePlaza, teleSpotting and teleCanal.
                    headerString = "Rank 3 Districts";
                    opt1String = "Marketplace";
                    opt2String = "Temple";
                    opt3String = "Plaza";
                    opt4String = "Spotting Towers";
                    opt5String = "Canal";
                    opt6String = "Go Back";
                    opt7String = "Hit M to Close Menu";

                    headerText.GetComponent<TextMesh>().text = headerString;
                buttonText1.GetComponent<TextMesh>().text = opt1String;
                    buttonText2.GetComponent<TextMesh>().text = opt2String;
                buttonText3.GetComponent<TextMesh>().text = opt3String;
                    buttonText4.GetComponent<TextMesh>().text = opt4String;
                buttonText5.GetComponent<TextMesh>().text = opt5String;
                    buttonText6.GetComponent<TextMesh>().text = opt6String;
                buttonText7.GetComponent<TextMesh>().text = opt7String;
            }
            //Rank 4 Text
            //		"Rank 4 Districts"
            //		"Inner Courtyard" teleports player to exact coords
            //		"Central Commons," teleports player to exact coords
            //		"Military Port," teleports player to exact coords
            //		"Port," teleports player to exact coords
            //		"Field of Mars" teleports player to exact coords
            //		"Go Back," returns player back to Main Menu		
            if (rank4Menu == true)
                {
                    // Rank 4 is opened by button 4 on page 1. Its buttons 1 to 5 land on
                    // teleInnCourt, teleCentComm, teleMilPort, telePort and teleFieldMars.
                    headerString = "Rank 4 Districts";
                    opt1String = "Inner Courtyard";
                    opt2String = "Central Commons";
                    opt3String = "Military Port";
                    opt4String = "Port";
                    opt5String = "Field of Mars";
                    opt6String = "Go Back";
                    opt7String = "Hit M to Close Menu";

                    headerText.GetComponent<TextMesh>().text = headerString;
                buttonText1.GetComponent<TextMesh>().text = opt1String;
                    buttonText2.GetComponent<TextMesh>().text = opt2String;
                buttonText3.GetComponent<TextMesh>().text = opt3String;
                    buttonText4.GetComponent<TextMesh>().text = opt4String;
                buttonText5.GetComponent<TextMesh>().text = opt5String;
                    buttonText6.GetComponent<TextMesh>().text = opt6String;
                buttonText7.GetComponent<TextMesh>().text = opt7String;
            }
            //Rank 5 Text
            //		"Rank 5 Districts"
            //		"Internal Roads," teleports player to exact coords
            //		"Champaign Faire," teleports player to exact coords
            //		"Inner Walls," teleports player to exact coords
            //		"Poor Quarter," teleports player to exact coords
            //		"Parade Grounds" teleports player to exact coords
            //		"Go Back," returns player back to Main Menu		
            if (rank5Menu == true)
                {
                    // Rank 5 is opened by button 5 on page 1, the only rank reached through button
                    // 5. Its buttons 1 to 5 land on teleIntRoads, teleChampFaire, teleInnWalls,
                    // telePoorQt and teleParadeGrd.
                    headerString = "Rank 5 Districts";
                    opt1String = "Internal Roads";
                    opt2String = "Champaign Faire";
                    opt3String = "Inner Walls";
                    opt4String = "Poor Quarter";
                    opt5String = "Parade Grounds";
                    opt6String = "Go Back";
                    opt7String = "Hit M to Close Menu";

                    headerText.GetComponent<TextMesh>().text = headerString;
                buttonText1.GetComponent<TextMesh>().text = opt1String;
                    buttonText2.GetComponent<TextMesh>().text = opt2String;
                buttonText3.GetComponent<TextMesh>().text = opt3String;
                    buttonText4.GetComponent<TextMesh>().text = opt4String;
                buttonText5.GetComponent<TextMesh>().text = opt5String;
                    buttonText6.GetComponent<TextMesh>().text = opt6String;
                buttonText7.GetComponent<TextMesh>().text = opt7String;
            }
            //Rank 6 Text
            //		"Rank 6 Districts"
            //		"Service Sector" teleports player to exact coords
            //		"Entertainment District," teleports player to exact coords
            //		"Park," teleports player to exact coords
            //		"Merchant Quarter" teleports player to exact coords
            //		"Siege Works," teleports player to exact coords		
            if (rank6Menu == true)
                {
                    // Rank 6 is opened by button 1 on page 2. Its buttons 1 to 5 land on
                    // teleServSect, teleEnt, telePark, teleMerchQt and teleSiegeWorks. Button 6
                    // here returns to page 1, not to page 2, where it was opened.
                    headerString = "Rank 6 Districts";
                    opt1String = "Service Sector";
                    opt2String = "Entertainment District";
                    opt3String = "Park";
                    opt4String = "Merchant Quarter";
                    opt5String = "Siege Works";
                    opt6String = "Go Back";
                    opt7String = "Hit M to Close Menu";

                    headerText.GetComponent<TextMesh>().text = headerString;
                buttonText1.GetComponent<TextMesh>().text = opt1String;
                    buttonText2.GetComponent<TextMesh>().text = opt2String;
                buttonText3.GetComponent<TextMesh>().text = opt3String;
                    buttonText4.GetComponent<TextMesh>().text = opt4String;
                buttonText5.GetComponent<TextMesh>().text = opt5String;
                    buttonText6.GetComponent<TextMesh>().text = opt6String;
                buttonText7.GetComponent<TextMesh>().text = opt7String;
            }
            //Rank 7 Text
            //		"Rank 7 Districts"
            //		"Mid-Town District" teleports player to exact coords
            //		"Boulevard," teleports player to exact coords
            //		"Catacombs" teleports player to exact coords
            //		"Ranged Towers," teleports player to exact coords
            //		"Sewer," teleports player to exact coords			
            if (rank7Menu == true)
                {
                    // Rank 7 is opened by button 2 on page 2. Its buttons 1 to 5 land on
                    // teleMidTown, teleBlvd, teleCatacombs, teleRangeTow and teleSewer.
                    headerString = "Rank 7 Districts";
                    opt1String = "Mid-Town District";
                    opt2String = "Boulevard District";
                    opt3String = "Catacombs";
                    opt4String = "Ranged Towers";
                    opt5String = "Sewer";
                    opt6String = "Go Back";
                    opt7String = "Hit M to Close Menu";

                    headerText.GetComponent<TextMesh>().text = headerString;
                buttonText1.GetComponent<TextMesh>().text = opt1String;
                    buttonText2.GetComponent<TextMesh>().text = opt2String;
                buttonText3.GetComponent<TextMesh>().text = opt3String;
                    buttonText4.GetComponent<TextMesh>().text = opt4String;
                buttonText5.GetComponent<TextMesh>().text = opt5String;
                    buttonText6.GetComponent<TextMesh>().text = opt6String;
                buttonText7.GetComponent<TextMesh>().text = opt7String;
            }
            //Rank 8 Text
            //		"Rank 8 Districts"
            //		"Downtown" teleports player to exact coords
            //		"Commercial District," teleports player to exact coords
            //		"Industrial District" teleports player to exact coords
            //		"Leisure District," teleports player to exact coords
            //		"Militia Compound," teleports player to exact coords			
            if (rank8Menu == true)
                {
                    // Rank 8 is opened by button 3 on page 2. Its buttons 1 to 5 land on
                    // teleDowntown, teleCommercial, teleIndustrial, teleLeisure and
                    // teleMilitiaComp.
                    headerString = "Rank 8 Districts";
                    opt1String = "Downtown";
                    opt2String = "Commercial District";
                    opt3String = "Industrial District";
                    opt4String = "Leisure District";
                    opt5String = "Militia Compound";
                    opt6String = "Go Back";
                    opt7String = "Hit M to Close Menu";

                    headerText.GetComponent<TextMesh>().text = headerString;
                buttonText1.GetComponent<TextMesh>().text = opt1String;
                    buttonText2.GetComponent<TextMesh>().text = opt2String;
                buttonText3.GetComponent<TextMesh>().text = opt3String;
                    buttonText4.GetComponent<TextMesh>().text = opt4String;
                buttonText5.GetComponent<TextMesh>().text = opt5String;
                    buttonText6.GetComponent<TextMesh>().text = opt6String;
                buttonText7.GetComponent<TextMesh>().text = opt7String;
            }
            //Rank 9 Text
            //		"Rank 9 Districts"
            //		"External Roads," teleports player to exact coords
            //		"Outer Walls," teleports player to exact coords
            //		"Banking District," teleports player to exact coords
            //		"Foreign District," teleports player to exact coords
            //		"Suburban District," teleports player to exact coords			
            if (rank9Menu == true)
                {
                    // Rank 9 is opened by button 4 on page 2. Its buttons 1 to 5 land on
                    // teleExtRoads, teleOutWalls, teleBanking, teleForeign and teleSuburb.
                    headerString = "Rank 9 Districts";
                    opt1String = "External Roads";
                    opt2String = "Outer Walls";
                    opt3String = "Banking District";
                    opt4String = "Foreign District";
                    opt5String = "Suburban District";
                    opt6String = "Go Back";
                    opt7String = "Hit M to Close Menu";

                    headerText.GetComponent<TextMesh>().text = headerString;
                buttonText1.GetComponent<TextMesh>().text = opt1String;
                    buttonText2.GetComponent<TextMesh>().text = opt2String;
                buttonText3.GetComponent<TextMesh>().text = opt3String;
                    buttonText4.GetComponent<TextMesh>().text = opt4String;
                buttonText5.GetComponent<TextMesh>().text = opt5String;
                    buttonText6.GetComponent<TextMesh>().text = opt6String;
                buttonText7.GetComponent<TextMesh>().text = opt7String;
            }
            //Rank 10 Text
            //		"Rank 10 Districts"
            //		"Acropolis" teleports player to exact coords
            //		"De Beurs," teleports player to exact coords
            //		"Esquiline Hill" teleports player to exact coords
            //		"Shipyard," teleports player to exact coords
            //		"University District," teleports player to exact coords			
            if (rank10Menu == true)
                {
                    // Rank 10 is opened by button 1 on page 3. Its buttons 1 to 5 land on
                    // teleAcropolis, teleDeBeurs, teleEsqHill, teleShipyard and teleUniversity.
                    headerString = "Rank 10 Districts";
                    opt1String = "Acropolis";
                    opt2String = "De Beurs";
                    opt3String = "Esquiline Hill";
                    opt4String = "Shipyard";
                    opt5String = "University District";
                    opt6String = "Go Back";
                    opt7String = "Hit M to Close Menu";

                    headerText.GetComponent<TextMesh>().text = headerString;
                buttonText1.GetComponent<TextMesh>().text = opt1String;
                    buttonText2.GetComponent<TextMesh>().text = opt2String;
                buttonText3.GetComponent<TextMesh>().text = opt3String;
                    buttonText4.GetComponent<TextMesh>().text = opt4String;
                buttonText5.GetComponent<TextMesh>().text = opt5String;
                    buttonText6.GetComponent<TextMesh>().text = opt6String;
                buttonText7.GetComponent<TextMesh>().text = opt7String;
            }
            //Rank 11 Text
            //		"Rank 11 Districts"
            //		"Highways" teleports player to exact coords
            //		"Defensive Tunnels," teleports player to exact coords
            //		"Printing District" teleports player to exact coords
            //		"Rail Network," teleports player to exact coords
            //		"Steamworks," teleports player to exact coords			
            if (rank11Menu == true)
                {
                    // Rank 11 is opened by button 2 on page 3. Its buttons 1 to 5 land on
                    // teleHighways, teleDefTunnels, telePrinting, teleRailNet and teleSteam.
                    headerString = "Rank 11 Districts";
                    opt1String = "Highways";
                    opt2String = "Defensive Tunnels";
                    opt3String = "Printing District";
                    opt4String = "Rail Network";
                    opt5String = "Steamworks";
                    opt6String = "Go Back";
                    opt7String = "Hit M to Close Menu";

                    headerText.GetComponent<TextMesh>().text = headerString;
                buttonText1.GetComponent<TextMesh>().text = opt1String;
                    buttonText2.GetComponent<TextMesh>().text = opt2String;
                buttonText3.GetComponent<TextMesh>().text = opt3String;
                    buttonText4.GetComponent<TextMesh>().text = opt4String;
                buttonText5.GetComponent<TextMesh>().text = opt5String;
                    buttonText6.GetComponent<TextMesh>().text = opt6String;
                buttonText7.GetComponent<TextMesh>().text = opt7String;
            }
            //Rank 12 Text
            //		"Rank 12 Districts"
            //		"Capitoline Hill" teleports player to exact coords
            //		"Artillery Towers," teleports player to exact coords
            //		"Grand Promenade" teleports player to exact coords
            //		"Monument District," teleports player to exact coords
            //		"Warehouse District," teleports player to exact coords			
            if (rank12Menu == true)
                {
                    // Rank 12 is opened by button 3 on page 3. Its buttons 1 to 5 land on
                    // teleCapHill, teleArtTow, teleGrandProm, teleMonument and teleWarehouse.
                    headerString = "Rank 12 Districts";
                    opt1String = "Capitoline Hill";
                    opt2String = "Artillery Towers";
                    opt3String = "Grand Promenade";
                    opt4String = "Monument District";
                    opt5String = "Warehouse District";
                    opt6String = "Go Back";
                    opt7String = "Hit M to Close Menu";

                    headerText.GetComponent<TextMesh>().text = headerString;
                buttonText1.GetComponent<TextMesh>().text = opt1String;
                    buttonText2.GetComponent<TextMesh>().text = opt2String;
                buttonText3.GetComponent<TextMesh>().text = opt3String;
                    buttonText4.GetComponent<TextMesh>().text = opt4String;
                buttonText5.GetComponent<TextMesh>().text = opt5String;
                    buttonText6.GetComponent<TextMesh>().text = opt6String;
                buttonText7.GetComponent<TextMesh>().text = opt7String;
            }
            //Rank 13 Text
            //		"Rank 13 Districts"
            //		"Palatine Hill" teleports player to exact coords
            //		"Aventine Hill," teleports player to exact coords
            //		"Piazza della Signoria" teleports player to exact coords
            //		"Star Fortifications," teleports player to exact coords
            //		"Vatican Hill," teleports player to exact coords
            if (rank13Menu == true)
            {
                // Rank 13 is opened by button 4 on page 3. Its buttons 1 to 5 land on telePalHill,
                // teleAveHill, telePiazSig, teleStarFort and teleVatHill. As the last block, it
                // would write last if another page flag were also on.
                headerString = "Rank 13 Districts";
                opt1String = "Palatine Hill";
                opt2String = "Aventine Hill";
                opt3String = "Piazza della Signoria";
                opt4String = "Star Fortifications";
                opt5String = "Vatican Hill";
                opt6String = "Go Back";
                opt7String = "Hit M to Close Menu";

                headerText.GetComponent<TextMesh>().text = headerString;
                buttonText1.GetComponent<TextMesh>().text = opt1String;
                buttonText2.GetComponent<TextMesh>().text = opt2String;
                buttonText3.GetComponent<TextMesh>().text = opt3String;
                buttonText4.GetComponent<TextMesh>().text = opt4String;
                buttonText5.GetComponent<TextMesh>().text = opt5String;
                buttonText6.GetComponent<TextMesh>().text = opt6String;
                buttonText7.GetComponent<TextMesh>().text = opt7String;
            }
            
        }
       
        /// <summary>
        /// Started by every teleport branch. It keeps the menu visible for one second after the
        /// move, then hides it and restores walking mode like the other close paths. WaitForSeconds
        /// counts scaled game time, so with Time.timeScale at 0 the close never comes. The
        /// coroutine belongs to this component and stops if the component is disabled or destroyed
        /// first.
        /// </summary>
        public IEnumerator TurnOff()
        {
            // Yielding suspends only this coroutine while Update keeps running, so M and the
            // button triggers are still handled during the wait.
            yield return new WaitForSeconds(1f);
            //Close Option Menu to leave
            menuObject.SetActive(false);
            // Same four flag values as the M close and the B7 branch. It leaves the page flags
            // alone, since the teleport branch that started it has already cleared them.
            binder.look_walk = true;
            binder.mouse_walk = false;
            binder.look_point = false;
            binder.freeze_point = false;
        }
    }
}
