/*
 * Drives a rank-based district actions panel on a character sheet. Start finds the tab objects and
 * child panels by fixed hierarchy paths, copies 65 district flags from an OffUnusedDistricts
 * component on "Play Assets", and fills texture arrays from Resources folders sorted by name. Each
 * Update first switches between the single-district view and the rank panel according to
 * thisDistAction. It then takes the first true flag among ChooseRank and Rank1 to Rank13 to set
 * the header texture and, for a rank, five panel and label textures and which of the five slots
 * are shown. The district flags are copied again at the end of every frame, after the panel has
 * been set.
 */
using UnityEngine;
using System.Linq;
using NoUnusedDistricts;
using Rewired;

/// <summary>
/// Unity calls Start once before the first Update, so every lookup and texture array below is in
/// place before Update first reads them.
/// </summary>
public class DistrictActionsMenu : MonoBehaviour
{

    /// <summary>
    /// Set in Start when the root of the hierarchy is "Oculus Player Sing". Nothing else in this
    /// class reads it.
    /// </summary>
    public bool Oculus;

    /// <summary>
    /// Slot 0 holds the header used while ChooseRank is true. Ranks 1 to 9 read slots 5 to 13 (rank
    /// plus four), and ranks 10 to 13 read slots 1 to 4 (rank minus nine), so all 14 slots are
    /// read. Unity serializes public arrays, so the length saved in the scene can replace this
    /// initializer. Start writes from index 0 upward and throws IndexOutOfRangeException if the
    /// folder holds more textures than the array has slots.
    /// </summary>
    public Texture[] HeaderTextures = new Texture[14];
    /// <summary>
    /// Filled in Start from the "DistrictActions/RankText" folder in sorted name order. It has 13
    /// slots, and a folder with more textures than that makes Start throw.
    /// </summary>
    public Texture[] RankTextTextures = new Texture[13];
    /// <summary>
    /// Each rank reads five of these slots, and the thirteen ranks together read indices 0 through
    /// 64, each exactly once. For example, Rank1 reads 0, 11, 22, 33 and 44, while Rank3 reads the
    /// consecutive block 1 to 5.
    /// </summary>
    public Texture[] DistPanelTextures = new Texture[66];
    public Texture[] ButtonTextures = new Texture[15];
    /// <summary>
    /// Every slot reads this array with the same index it uses for DistPanelTextures. The "Action
    /// Names" and "District Slides" folders must therefore sort into matching order, or a panel
    /// will be paired with another district's action label.
    /// </summary>
    public Texture[] ActionTextTextures = new Texture[66];

    /// <summary>
    /// Start sets this to the component's own GameObject, and every child path in Start is resolved
    /// relative to it.
    /// </summary>
    public GameObject me;
    /// <summary>
    /// Found under the character sheet's Tabs in Start. Update shows it whenever thisDistAction is
    /// false and hides it otherwise, always the opposite of secTab.
    /// </summary>
    public GameObject myTab;
    /// <summary>
    /// Shown exactly when thisDistAction is true. Update sets it every frame, so a value assigned
    /// in the inspector lasts only until the first Update.
    /// </summary>
    public GameObject secTab;
    /// <summary>
    /// The "RankHeader" child. Its renderer's main texture is set each frame to the choose-rank
    /// header or to the chosen rank's header. Update also hides it while thisDistAction is true.
    /// </summary>
    public GameObject HeaderObj;
    /// <summary>
    /// Start and the thisDistAction branch hide it. Only the ChooseRank branch turns it on.
    /// </summary>
    public GameObject RankMenu;
    /// <summary>
    /// The parent of the five district slots. Start hides it, and Update never sets it active;
    /// Update only hides it again in the thisDistAction branch.
    /// </summary>
    public GameObject ActionsMenu;
    /// <summary>
    /// The "ThisDistrict" child. Update makes it active exactly when thisDistAction is true.
    /// </summary>
    public GameObject ActionView;
    /// <summary>
    /// Start replaces any inspector value with the child RankMenu/RankNButton. Transform.Find
    /// returns null for a path that does not match, and reading .gameObject on that null throws, so
    /// all thirteen buttons must exist under RankMenu.
    /// </summary>
    public GameObject Rank1Button;
    public GameObject Rank2Button;
    public GameObject Rank3Button;
    public GameObject Rank4Button;
    public GameObject Rank5Button;
    public GameObject Rank6Button;
    public GameObject Rank7Button;
    public GameObject Rank8Button;
    public GameObject Rank9Button;
    public GameObject Rank10Button;
    public GameObject Rank11Button;
    public GameObject Rank12Button;
    public GameObject Rank13Button;
    /// <summary>
    /// Located the same way as the rank buttons, from RankMenu/RankNText. A missing child makes
    /// Start throw before the remaining lookups and the texture loading run.
    /// </summary>
    public GameObject Rank1Text;
    public GameObject Rank2Text;
    public GameObject Rank3Text;
    public GameObject Rank4Text;
    public GameObject Rank5Text;
    public GameObject Rank6Text;
    public GameObject Rank7Text;
    public GameObject Rank8Text;
    public GameObject Rank9Text;
    public GameObject Rank10Text;
    public GameObject Rank11Text;
    public GameObject Rank12Text;
    public GameObject Rank13Text;
    /// <summary>
    /// The five district panel quads ActionsMenu/District1 to District5. Each one's renderer
    /// receives a DistPanelTextures entry whenever a rank branch runs. A slot's panel, button and
    /// action label are always switched on and off together.
    /// </summary>
    public GameObject Dist1Obj;
    public GameObject Dist2Obj;
    public GameObject Dist3Obj;
    public GameObject Dist4Obj;
    public GameObject Dist5Obj;

    /// <summary>
    /// The per-slot buttons ActionsMenu/Button1 to Button5. They get no texture here; only their
    /// active state follows the slot's district flag.
    /// </summary>
    public GameObject Dist1Button;
    public GameObject Dist2Button;
    public GameObject Dist3Button;
    public GameObject Dist4Button;
    public GameObject Dist5Button;
    /// <summary>
    /// The per-slot action labels ActionsMenu/Action1 to Action5. Each receives the
    /// ActionTextTextures entry with the same index as its panel.
    /// </summary>
    public GameObject Dist1Action;
    public GameObject Dist2Action;
    public GameObject Dist3Action;
    public GameObject Dist4Action;
    public GameObject Dist5Action;

    /// <summary>
    /// These hold the raw Resources.LoadAll results, which are replaced by name-sorted copies
    /// before being copied into the public texture arrays. Only Start uses them.
    /// </summary>
    Object[] HeaderFolder;
    Object[] RankTextFolder;
    Object[] DistPanelFolder;
    Object[] ButtonFolder;
    Object[] ActionTextFolder;

    /// <summary>
    /// Chooses the view. When true, the tabs swap and the single-district view replaces the header
    /// and the menus. Start clears it, so the panel view is what shows first.
    /// </summary>
    public bool thisDistAction;
    /// <summary>
    /// Tested before every rank flag. While it is true no rank branch runs, so the five slots keep
    /// whatever textures and visibility the last rank branch gave them.
    /// </summary>
    public bool ChooseRank;
    /// <summary>
    /// The rank flags form an else-if chain in Update, and the lowest true rank wins. For example,
    /// with Rank4 and Rank9 both true, Rank4's textures and district flags are used. When no rank
    /// is true and ChooseRank is false, Update changes neither the header texture nor any slot.
    /// </summary>
    public bool Rank1;
    public bool Rank2;
    public bool Rank3;
    public bool Rank4;
    public bool Rank5;
    public bool Rank6;
    public bool Rank7;
    public bool Rank8;
    public bool Rank9;
    public bool Rank10;
    public bool Rank11;
    public bool Rank12;
    public bool Rank13;
    public bool selected;

    /// <summary>
    /// Rank1's flags, copied from OffUnusedDistricts in Start and after every Update. Rank1 reads
    /// them by slot as fields, fish, forest, res, palsd, so fish drives slot 2 and forest slot 3.
    /// False hides that slot's panel, button and label; true shows them.
    /// </summary>
    public bool fields;
    public bool forest;
    public bool fish;
    public bool res;
    public bool palsd;
    /// <summary>
    /// Rank2's flags. The slot order is townSq, highSt, stockYd, mines, mainGate, so stockYd drives
    /// slot 3 and mines slot 4, the reverse of their declaration order.
    /// </summary>
    public bool townSq;
    public bool highSt;
    public bool mines;
    public bool stockYd;
    public bool mainGate;
    /// <summary>
    /// Rank3's flags. The slot order is mktPlc, canal, plaza, temple, spotting, so canal drives
    /// slot 2 even though it is declared last.
    /// </summary>
    public bool mktPlc;
    public bool temple;
    public bool plaza;
    public bool spotting;
    public bool canal;
    /// <summary>
    /// Rank4's flags. The slot order is innCourt, centComm, fieldMars, milPort, port, so fieldMars
    /// drives slot 3.
    /// </summary>
    public bool innCourt;
    public bool centComm;
    public bool milPort;
    public bool port;
    public bool fieldMars;
    /// <summary>
    /// Rank5's flags. The slot order is intRoads, champFaire, innWalls, paradeGrd, poorQt, so
    /// poorQt drives slot 5.
    /// </summary>
    public bool intRoads;
    public bool champFaire;
    public bool poorQt;
    public bool innWalls;
    public bool paradeGrd;
    /// <summary>
    /// Rank6's flags. The slot order is servSect, ent, merchQt, park, siegeWorks, so merchQt drives
    /// slot 3 and park slot 4.
    /// </summary>
    public bool servSect;
    public bool ent;
    public bool park;
    public bool merchQt;
    public bool siegeWorks;
    /// <summary>
    /// Rank7's flags, read in declaration order: midTown for slot 1 through sewer for slot 5.
    /// </summary>
    public bool midTown;
    public bool blvd;
    public bool catacombs;
    public bool rangeTow;
    public bool sewer;
    /// <summary>
    /// Rank8's flags, read in declaration order: downtown for slot 1 through militiaComp for slot
    /// 5.
    /// </summary>
    public bool downtown;
    public bool commercial;
    public bool industrial;
    public bool leisure;
    public bool militiaComp;
    /// <summary>
    /// Rank9's flags. The slot order is extRoads, banking, outWalls, foreign, suburb, so outWalls
    /// drives slot 3 and foreign slot 4.
    /// </summary>
    public bool extRoads;
    public bool banking;
    public bool foreign;
    public bool outWalls;
    public bool suburb;
    /// <summary>
    /// Rank10's flags, read in declaration order: acropolis for slot 1 through university for slot
    /// 5.
    /// </summary>
    public bool acropolis;
    public bool deBeurs;
    public bool esqHill;
    public bool shipyd;
    public bool university;
    /// <summary>
    /// Rank11's flags, read in declaration order: highway for slot 1 through defTunnels for slot 5.
    /// </summary>
    public bool highway;
    public bool printing;
    public bool railNet;
    public bool steam;
    public bool defTunnels;
    /// <summary>
    /// Rank12's flags. The slot order is capHill, grandProm, monument, warehouse, artTow, so artTow
    /// drives slot 5 even though it is declared second.
    /// </summary>
    public bool capHill;
    public bool artTow;
    public bool grandProm;
    public bool monument;
    public bool warehouse;
    /// <summary>
    /// Rank13's flags, read in declaration order: palHill for slot 1 through vatHill for slot 5.
    /// </summary>
    public bool palHill;
    public bool avenHill;
    public bool piazDelSig;
    public bool starFort;
    public bool vatHill;

    /// <summary>
    /// The result of GameObject.Find("Play Assets"), which returns only active objects. When it is
    /// null, Start copies nothing and the district flags keep their serialized values.
    /// </summary>
    public GameObject unusedDist;

    /// <summary>
    /// The source of every district flag. It is public, so a value set in the inspector survives
    /// when Play Assets is not found, and Update then still refreshes the flags from it whenever it
    /// is non-null.
    /// </summary>
    public OffUnusedDistricts UDScript;


    // Use this for initialization
    void Start()
    {
        // Every Transform.Find below runs relative to this object, so the child names must match
        // exactly.
        me = this.gameObject;
        // The object needs a parent, because transform.parent is dereferenced before .root is
        // read. Since the parent shares this object's hierarchy, the result is the topmost object
        // of that hierarchy.
        GameObject RootObj = me.transform.parent.root.gameObject;
        // The root's name decides how the character sheet is reached: by a scene-wide search, or
        // as a direct child of the root.
        if (RootObj.transform.name == "Oculus Player Sing")
        {
            Oculus = true;
            // GameObject.Find searches the whole scene by name and returns null for inactive or
            // absent objects. The sheet must therefore be active when Start runs, or the
            // .gameObject access throws.
            GameObject CharSheet = GameObject.Find("Character Sheet").gameObject;
            myTab = CharSheet.transform.Find("Tabs/DistActionsTab").gameObject;
            secTab = CharSheet.transform.Find("Tabs/AllDistActionsTab").gameObject;
        }
        else
        {
            // On this path "Character Sheet" must be a direct child of the root, with both tabs
            // under its "Tabs" child.
            myTab = RootObj.transform.Find("Character Sheet/Tabs/DistActionsTab").gameObject;
            secTab = RootObj.transform.Find("Character Sheet/Tabs/AllDistActionsTab").gameObject;
        }
        // These four children must exist directly under this object. Each Find that fails makes
        // the following .gameObject access throw and stops Start there.
        HeaderObj = me.transform.Find("RankHeader").gameObject;
        RankMenu = me.transform.Find("RankMenu").gameObject;
        ActionsMenu = me.transform.Find("ActionsMenu").gameObject;
        ActionView = me.transform.Find("ThisDistrict").gameObject;

        // Clearing both flags discards inspector values, so the first Update takes the panel-view
        // branch and skips ChooseRank.
        ChooseRank = false;
        thisDistAction = false;

        // The thirteen rank buttons are looked up by numbered path. Adding a rank means another
        // field, another lookup and another branch in Update.
        Rank1Button = me.transform.Find("RankMenu/Rank1Button").gameObject;
        Rank2Button = me.transform.Find("RankMenu/Rank2Button").gameObject;
        Rank3Button = me.transform.Find("RankMenu/Rank3Button").gameObject;
        Rank4Button = me.transform.Find("RankMenu/Rank4Button").gameObject;
        Rank5Button = me.transform.Find("RankMenu/Rank5Button").gameObject;
        Rank6Button = me.transform.Find("RankMenu/Rank6Button").gameObject;
        Rank7Button = me.transform.Find("RankMenu/Rank7Button").gameObject;
        Rank8Button = me.transform.Find("RankMenu/Rank8Button").gameObject;
        Rank9Button = me.transform.Find("RankMenu/Rank9Button").gameObject;
        Rank10Button = me.transform.Find("RankMenu/Rank10Button").gameObject;
        Rank11Button = me.transform.Find("RankMenu/Rank11Button").gameObject;
        Rank12Button = me.transform.Find("RankMenu/Rank12Button").gameObject;
        Rank13Button = me.transform.Find("RankMenu/Rank13Button").gameObject;

        Rank1Text = me.transform.Find("RankMenu/Rank1Text").gameObject;
        Rank2Text = me.transform.Find("RankMenu/Rank2Text").gameObject;
        Rank3Text = me.transform.Find("RankMenu/Rank3Text").gameObject;
        Rank4Text = me.transform.Find("RankMenu/Rank4Text").gameObject;
        Rank5Text = me.transform.Find("RankMenu/Rank5Text").gameObject;
        Rank6Text = me.transform.Find("RankMenu/Rank6Text").gameObject;
        Rank7Text = me.transform.Find("RankMenu/Rank7Text").gameObject;
        Rank8Text = me.transform.Find("RankMenu/Rank8Text").gameObject;
        Rank9Text = me.transform.Find("RankMenu/Rank9Text").gameObject;
        Rank10Text = me.transform.Find("RankMenu/Rank10Text").gameObject;
        Rank11Text = me.transform.Find("RankMenu/Rank11Text").gameObject;
        Rank12Text = me.transform.Find("RankMenu/Rank12Text").gameObject;
        Rank13Text = me.transform.Find("RankMenu/Rank13Text").gameObject;

        // The slot panels live under ActionsMenu as District1 to District5, matched to the buttons
        // and action labels with the same number.
        Dist1Obj = me.transform.Find("ActionsMenu/District1").gameObject;
        Dist2Obj = me.transform.Find("ActionsMenu/District2").gameObject;
        Dist3Obj = me.transform.Find("ActionsMenu/District3").gameObject;
        Dist4Obj = me.transform.Find("ActionsMenu/District4").gameObject;
        Dist5Obj = me.transform.Find("ActionsMenu/District5").gameObject;

        Dist1Button = me.transform.Find("ActionsMenu/Button1").gameObject;
        Dist2Button = me.transform.Find("ActionsMenu/Button2").gameObject;
        Dist3Button = me.transform.Find("ActionsMenu/Button3").gameObject;
        Dist4Button = me.transform.Find("ActionsMenu/Button4").gameObject;
        Dist5Button = me.transform.Find("ActionsMenu/Button5").gameObject;
        Dist1Action = me.transform.Find("ActionsMenu/Action1").gameObject;
        Dist2Action = me.transform.Find("ActionsMenu/Action2").gameObject;
        Dist3Action = me.transform.Find("ActionsMenu/Action3").gameObject;
        Dist4Action = me.transform.Find("ActionsMenu/Action4").gameObject;
        Dist5Action = me.transform.Find("ActionsMenu/Action5").gameObject;

        // This is only the state before the first frame. With thisDistAction false, the first
        // Update hides ActionView again and shows the header and myTab, while ActionsMenu and
        // RankMenu stay hidden unless ChooseRank turns RankMenu on.
        ActionsMenu.SetActive(false);
        RankMenu.SetActive(false);
        ActionView.SetActive(true);

        // If no active "Play Assets" object exists, the copy below is skipped entirely and no
        // exception is raised.
        unusedDist = GameObject.Find("Play Assets");

        
        // Every rank's flags are copied here from OffUnusedDistricts.
        if (unusedDist != null)
        {
            // GetComponent returns null when the object lacks OffUnusedDistricts, and the reads
            // that follow require the component to be there.
            UDScript = unusedDist.GetComponent<OffUnusedDistricts>();

            // Each flag takes the value of the source field of the same or a similar name.
            fields = UDScript.fields;
            fish = UDScript.fish;
            forest = UDScript.forest;
            res = UDScript.res;
            palsd = UDScript.palsd;
            townSq = UDScript.townSq;
            highSt = UDScript.highSt;
            mines = UDScript.mines;
            stockYd = UDScript.stockYd;
            mainGate = UDScript.mainGate;
            mktPlc = UDScript.mktPlc;
            temple = UDScript.temple;
            plaza = UDScript.plaza;
            spotting = UDScript.spotting;
            canal = UDScript.canal;
            innCourt = UDScript.innCourt;
            centComm = UDScript.centComm;
            milPort = UDScript.milPort;
            port = UDScript.port;
            fieldMars = UDScript.fieldMars;
            intRoads = UDScript.intRoads;
            champFaire = UDScript.champFaire;
            poorQt = UDScript.poorQt;
            innWalls = UDScript.innWalls;
            paradeGrd = UDScript.paradeGrd;
            servSect = UDScript.servSect;
            ent = UDScript.ent;
            park = UDScript.park;
            merchQt = UDScript.merchQt;
            siegeWorks = UDScript.siegeWorks;
            midTown = UDScript.midTown;
            blvd = UDScript.blvd;
            catacombs = UDScript.catacombs;
            rangeTow = UDScript.rangeTow;
            sewer = UDScript.sewer;
            downtown = UDScript.downtown;
            commercial = UDScript.commercial;
            industrial = UDScript.industrial;
            leisure = UDScript.leisure;
            militiaComp = UDScript.militiaComp;
            extRoads = UDScript.extRoads;
            outWalls = UDScript.outWalls;
            banking = UDScript.banking;
            foreign = UDScript.foreign;
            suburb = UDScript.suburb;
            acropolis = UDScript.acropolis;
            deBeurs = UDScript.deBeurs;
            esqHill = UDScript.esqHill;
            // The local and source names differ here, and also for highway, avenHill and
            // piazDelSig, so a text search by one name will miss the other.
            shipyd = UDScript.shipyard;
            university = UDScript.university;
            highway = UDScript.highways;
            printing = UDScript.printing;
            railNet = UDScript.railNet;
            steam = UDScript.steam;
            defTunnels = UDScript.defTunnels;
            capHill = UDScript.capHill;
            artTow = UDScript.artTow;
            grandProm = UDScript.grandProm;
            monument = UDScript.monument;
            warehouse = UDScript.warehouse;
            palHill = UDScript.palHill;
            avenHill = UDScript.aveHill;
            piazDelSig = UDScript.piazSig;
            starFort = UDScript.starFort;
            vatHill = UDScript.vatHill;
            
        }

        //Arrangind headers alphabetically and associating textures with texture array
        HeaderFolder = Resources.LoadAll("DistrictActions/Rank Headers", typeof(Texture));
        // Texture slots are filled in name order. Each rank's hard-coded index in Update depends
        // on that order.
        HeaderFolder = HeaderFolder.OrderBy(go => go.name).ToArray();
        // The counter writes sorted textures into slots 0, 1, 2 and so on. With fewer textures
        // than slots, the trailing slots stay null, and a rank that reads one assigns a null main
        // texture to that renderer.
        int i = 0;
        // The foreach casts each element to Texture, which holds because LoadAll was asked only
        // for Texture assets.
        foreach (Texture go in HeaderFolder)
        {
            HeaderTextures[i] = go as Texture;
            i += 1;
        }

        //Arrangind RankTextFolder alphabetically and associating textures with texture array
        RankTextFolder = Resources.LoadAll("DistrictActions/RankText", typeof(Texture));
        // OrderBy with the default string comparer compares text, not numeric value. A name ending
        // in "10" therefore sorts before the same name ending in "2".
        RankTextFolder = RankTextFolder.OrderBy(go => go.name).ToArray();
        // RankTextTextures has 13 slots, so a fourteenth texture in this folder throws in this
        // loop.
        int j = 0;
        foreach (Texture go in RankTextFolder)
        {
            RankTextTextures[j] = go as Texture;
            j += 1;
        }

        //Arrangind DistPanelFolder alphabetically and associating textures with texture array
        DistPanelFolder = Resources.LoadAll("DistrictActions/District Slides", typeof(Texture));
        // The sorted order fixes the hard-coded panel indices in Update. Renaming or adding a
        // slide file can shift every later index by one.
        DistPanelFolder = DistPanelFolder.OrderBy(go => go.name).ToArray();
        // DistPanelTextures has 66 slots, and Update reads indices 0 to 64.
        int k = 0;
        foreach (Texture go in DistPanelFolder)
        {
            DistPanelTextures[k] = go as Texture;
            k += 1;
        }

        //Arrangind ActionTextFolder alphabetically and associating textures with texture array
        ActionTextFolder = Resources.LoadAll("DistrictActions/Action Names", typeof(Texture));
        // This must produce the same order as the District Slides sort, since Update pairs the two
        // arrays by index.
        ActionTextFolder = ActionTextFolder.OrderBy(go => go.name).ToArray();
        // ActionTextTextures has 66 slots and fills the same way as the panel array.
        int n = 0;
        foreach (Texture go in ActionTextFolder)
        {
            ActionTextTextures[n] = go as Texture;
            n += 1;
        }
        
    }
    

    // Update is called once per frame
    void Update()
    {

        // Active states are set every frame, so a change to thisDistAction shows on the next
        // Update.
        if (thisDistAction) // checks the bool this is panel or all others is the parent
        {
            // Entering the single-district view hides both menus and the header and swaps which
            // tab is shown.
            myTab.SetActive(false);
            secTab.SetActive(true);
            HeaderObj.SetActive(false);
            RankMenu.SetActive(false);
            ActionsMenu.SetActive(false);
            ActionView.SetActive(true);
        }
        else
        {
            // This branch leaves RankMenu and ActionsMenu as they are. Only the ChooseRank step
            // below and the thisDistAction branch change them.
            myTab.SetActive(true);
            secTab.SetActive(false);
            HeaderObj.SetActive(true);
            ActionView.SetActive(false);
        }

        // This chain runs whatever thisDistAction is, and after the block above. In a frame where
        // both flags are true, RankMenu therefore ends up active and HeaderObj, though inactive,
        // still gets its texture.
        if (ChooseRank)//turns the header for the panel into the 'Choose your rank' option and turns on and off the prupper submenus
        {
            // Renderer.material gives this renderer its own material instance, so changing its
            // main texture does not reach other objects that share the material. GetComponent runs
            // again every frame.
            HeaderObj.GetComponent<Renderer>().material.mainTexture = HeaderTextures[0];
            // This branch leaves the five district slots unchanged.
            RankMenu.SetActive(true);
        }


        else if (Rank1)//changes panel based on bool being checked
        {
            // The header index follows the sorted order. Ranks 1 to 9 use rank plus four, so Rank1
            // gives 5 and Rank9 gives 13. Ranks 10 to 13 use rank minus nine, so Rank10 gives 1.
            HeaderObj.GetComponent<Renderer>().material.mainTexture = HeaderTextures[5];

            // Unlike the other ranks, Rank1 takes every eleventh panel texture, 0, 11, 22, 33 and
            // 44, rather than a consecutive block.
            Dist1Obj.GetComponent<Renderer>().material.mainTexture = DistPanelTextures[0];
            Dist2Obj.GetComponent<Renderer>().material.mainTexture = DistPanelTextures[11];
            Dist3Obj.GetComponent<Renderer>().material.mainTexture = DistPanelTextures[22];
            Dist4Obj.GetComponent<Renderer>().material.mainTexture = DistPanelTextures[33];
            Dist5Obj.GetComponent<Renderer>().material.mainTexture = DistPanelTextures[44];
            // The same five indices as the panels, so each action label matches its panel.
            Dist1Action.GetComponent<Renderer>().material.mainTexture = ActionTextTextures[0];
            Dist2Action.GetComponent<Renderer>().material.mainTexture = ActionTextTextures[11];
            Dist3Action.GetComponent<Renderer>().material.mainTexture = ActionTextTextures[22];
            Dist4Action.GetComponent<Renderer>().material.mainTexture = ActionTextTextures[33];
            Dist5Action.GetComponent<Renderer>().material.mainTexture = ActionTextTextures[44];

            // The textures were set before these checks, and GetComponent also works on inactive
            // objects, so a hidden slot already holds the current rank's texture when it is shown
            // again.
            if (!fields)
            {
                Dist1Obj.SetActive(false);
                Dist1Action.SetActive(false);
                Dist1Button.SetActive(false);
            }
            else
            {
                Dist1Obj.SetActive(true);
                Dist1Action.SetActive(true);
                Dist1Button.SetActive(true);
            }

            // Slot 2 follows fish, although forest is declared before it.
            if (!fish)
            {
                Dist2Obj.SetActive(false);
                Dist2Action.SetActive(false);
                Dist2Button.SetActive(false);
            }
            else
            {
                Dist2Obj.SetActive(true);
                Dist2Action.SetActive(true);
                Dist2Button.SetActive(true);
            }

            if (!forest)
            {
                Dist3Obj.SetActive(false);
                Dist3Action.SetActive(false);
                Dist3Button.SetActive(false);
            }
            else
            {
                Dist3Obj.SetActive(true);
                Dist3Action.SetActive(true);
                Dist3Button.SetActive(true);
            }

            if (!res)
            {
                Dist4Obj.SetActive(false);
                Dist4Action.SetActive(false);
                Dist4Button.SetActive(false);
            }
            else
            {
                Dist4Obj.SetActive(true);
                Dist4Action.SetActive(true);
                Dist4Button.SetActive(true);
            }

            if (!palsd)
            {
                Dist5Obj.SetActive(false);
                Dist5Action.SetActive(false);
                Dist5Button.SetActive(false);
            }
            else
            {
                Dist5Obj.SetActive(true);
                Dist5Action.SetActive(true);
                Dist5Button.SetActive(true);
            }
        }

        else if (Rank2)
        {
            // Header index 6 is Rank2 plus four. The panels are 55 and then the block 61 to 64,
            // the only rank whose five indices are split like this.
            HeaderObj.GetComponent<Renderer>().material.mainTexture = HeaderTextures[6];

            Dist1Obj.GetComponent<Renderer>().material.mainTexture = DistPanelTextures[55];
            Dist2Obj.GetComponent<Renderer>().material.mainTexture = DistPanelTextures[61];
            Dist3Obj.GetComponent<Renderer>().material.mainTexture = DistPanelTextures[62];
            Dist4Obj.GetComponent<Renderer>().material.mainTexture = DistPanelTextures[63];
            Dist5Obj.GetComponent<Renderer>().material.mainTexture = DistPanelTextures[64];
            Dist1Action.GetComponent<Renderer>().material.mainTexture = ActionTextTextures[55];
            Dist2Action.GetComponent<Renderer>().material.mainTexture = ActionTextTextures[61];
            Dist3Action.GetComponent<Renderer>().material.mainTexture = ActionTextTextures[62];
            Dist4Action.GetComponent<Renderer>().material.mainTexture = ActionTextTextures[63];
            Dist5Action.GetComponent<Renderer>().material.mainTexture = ActionTextTextures[64];

            // For this rank, slot 3 follows stockYd and slot 4 follows mines.
            if (!townSq)
            {
                Dist1Obj.SetActive(false);
                Dist1Action.SetActive(false);
                Dist1Button.SetActive(false);
            }
            else
            {
                Dist1Obj.SetActive(true);
                Dist1Action.SetActive(true);
                Dist1Button.SetActive(true);
            }

            if (!highSt)
            {
                Dist2Obj.SetActive(false);
                Dist2Action.SetActive(false);
                Dist2Button.SetActive(false);
            }
            else
            {
                Dist2Obj.SetActive(true);
                Dist2Action.SetActive(true);
                Dist2Button.SetActive(true);
            }

            if (!stockYd)
            {
                Dist3Obj.SetActive(false);
                Dist3Action.SetActive(false);
                Dist3Button.SetActive(false);
            }
            else
            {
                Dist3Obj.SetActive(true);
                Dist3Action.SetActive(true);
                Dist3Button.SetActive(true);
            }

            if (!mines)
            {
                Dist4Obj.SetActive(false);
                Dist4Action.SetActive(false);
                Dist4Button.SetActive(false);
            }
            else
            {
                Dist4Obj.SetActive(true);
                Dist4Action.SetActive(true);
                Dist4Button.SetActive(true);
            }

            if (!mainGate)
            {
                Dist5Obj.SetActive(false);
                Dist5Action.SetActive(false);
                Dist5Button.SetActive(false);
            }
            else
            {
                Dist5Obj.SetActive(true);
                Dist5Action.SetActive(true);
                Dist5Button.SetActive(true);
            }
        }

        else if (Rank3)
        {
            // Header 7. The panels are the block 1 to 5, which sits right after Rank1's index 0.
            HeaderObj.GetComponent<Renderer>().material.mainTexture = HeaderTextures[7];

            Dist1Obj.GetComponent<Renderer>().material.mainTexture = DistPanelTextures[1];
            Dist2Obj.GetComponent<Renderer>().material.mainTexture = DistPanelTextures[2];
            Dist3Obj.GetComponent<Renderer>().material.mainTexture = DistPanelTextures[3];
            Dist4Obj.GetComponent<Renderer>().material.mainTexture = DistPanelTextures[4];
            Dist5Obj.GetComponent<Renderer>().material.mainTexture = DistPanelTextures[5];
            Dist1Action.GetComponent<Renderer>().material.mainTexture = ActionTextTextures[1];
            Dist2Action.GetComponent<Renderer>().material.mainTexture = ActionTextTextures[2];
            Dist3Action.GetComponent<Renderer>().material.mainTexture = ActionTextTextures[3];
            Dist4Action.GetComponent<Renderer>().material.mainTexture = ActionTextTextures[4];
            Dist5Action.GetComponent<Renderer>().material.mainTexture = ActionTextTextures[5];

            // Slot 2 here follows canal, not temple.
            if (!mktPlc)
            {
                Dist1Obj.SetActive(false);
                Dist1Action.SetActive(false);
                Dist1Button.SetActive(false);
            }
            else
            {
                Dist1Obj.SetActive(true);
                Dist1Action.SetActive(true);
                Dist1Button.SetActive(true);
            }

            if (!canal)
            {
                Dist2Obj.SetActive(false);
                Dist2Action.SetActive(false);
                Dist2Button.SetActive(false);
            }
            else
            {
                Dist2Obj.SetActive(true);
                Dist2Action.SetActive(true);
                Dist2Button.SetActive(true);
            }

            if (!plaza)
            {
                Dist3Obj.SetActive(false);
                Dist3Action.SetActive(false);
                Dist3Button.SetActive(false);
            }
            else
            {
                Dist3Obj.SetActive(true);
                Dist3Action.SetActive(true);
                Dist3Button.SetActive(true);
            }

            if (!temple)
            {
                Dist4Obj.SetActive(false);
                Dist4Action.SetActive(false);
                Dist4Button.SetActive(false);
            }
            else
            {
                Dist4Obj.SetActive(true);
                Dist4Action.SetActive(true);
                Dist4Button.SetActive(true);
            }

            if (!spotting)
            {
                Dist5Obj.SetActive(false);
                Dist5Action.SetActive(false);
                Dist5Button.SetActive(false);
            }
            else
            {
                Dist5Obj.SetActive(true);
                Dist5Action.SetActive(true);
                Dist5Button.SetActive(true);
            }
        }

        else if (Rank4)
        {
            // Header 8. The panels are the block 6 to 10, which ends just before Rank1's index 11.
            HeaderObj.GetComponent<Renderer>().material.mainTexture = HeaderTextures[8];

            Dist1Obj.GetComponent<Renderer>().material.mainTexture = DistPanelTextures[6];
            Dist2Obj.GetComponent<Renderer>().material.mainTexture = DistPanelTextures[7];
            Dist3Obj.GetComponent<Renderer>().material.mainTexture = DistPanelTextures[8];
            Dist4Obj.GetComponent<Renderer>().material.mainTexture = DistPanelTextures[9];
            Dist5Obj.GetComponent<Renderer>().material.mainTexture = DistPanelTextures[10];
            Dist1Action.GetComponent<Renderer>().material.mainTexture = ActionTextTextures[6];
            Dist2Action.GetComponent<Renderer>().material.mainTexture = ActionTextTextures[7];
            Dist3Action.GetComponent<Renderer>().material.mainTexture = ActionTextTextures[8];
            Dist4Action.GetComponent<Renderer>().material.mainTexture = ActionTextTextures[9];
            Dist5Action.GetComponent<Renderer>().material.mainTexture = ActionTextTextures[10];

            if (!innCourt)
            {
                Dist1Obj.SetActive(false);
                Dist1Action.SetActive(false);
                Dist1Button.SetActive(false);
            }
            else
            {
                Dist1Obj.SetActive(true);
                Dist1Action.SetActive(true);
                Dist1Button.SetActive(true);
            }

            if (!centComm)
            {
                Dist2Obj.SetActive(false);
                Dist2Action.SetActive(false);
                Dist2Button.SetActive(false);
            }
            else
            {
                Dist2Obj.SetActive(true);
                Dist2Action.SetActive(true);
                Dist2Button.SetActive(true);
            }

            // Slot 3 follows fieldMars, which is declared last in this rank's group.
            if (!fieldMars)
            {
                Dist3Obj.SetActive(false);
                Dist3Action.SetActive(false);
                Dist3Button.SetActive(false);
            }
            else
            {
                Dist3Obj.SetActive(true);
                Dist3Action.SetActive(true);
                Dist3Button.SetActive(true);
            }

            if (!milPort)
            {
                Dist4Obj.SetActive(false);
                Dist4Action.SetActive(false);
                Dist4Button.SetActive(false);
            }
            else
            {
                Dist4Obj.SetActive(true);
                Dist4Action.SetActive(true);
                Dist4Button.SetActive(true);
            }

            if (!port)
            {
                Dist5Obj.SetActive(false);
                Dist5Action.SetActive(false);
                Dist5Button.SetActive(false);
            }
            else
            {
                Dist5Obj.SetActive(true);
                Dist5Action.SetActive(true);
                Dist5Button.SetActive(true);
            }
        }

        else if (Rank5)
        {
            // Header 9. The panels are 12 to 16, which skips 11 because Rank1 uses it.
            HeaderObj.GetComponent<Renderer>().material.mainTexture = HeaderTextures[9];

            Dist1Obj.GetComponent<Renderer>().material.mainTexture = DistPanelTextures[12];
            Dist2Obj.GetComponent<Renderer>().material.mainTexture = DistPanelTextures[13];
            Dist3Obj.GetComponent<Renderer>().material.mainTexture = DistPanelTextures[14];
            Dist4Obj.GetComponent<Renderer>().material.mainTexture = DistPanelTextures[15];
            Dist5Obj.GetComponent<Renderer>().material.mainTexture = DistPanelTextures[16];
            Dist1Action.GetComponent<Renderer>().material.mainTexture = ActionTextTextures[12];
            Dist2Action.GetComponent<Renderer>().material.mainTexture = ActionTextTextures[13];
            Dist3Action.GetComponent<Renderer>().material.mainTexture = ActionTextTextures[14];
            Dist4Action.GetComponent<Renderer>().material.mainTexture = ActionTextTextures[15];
            Dist5Action.GetComponent<Renderer>().material.mainTexture = ActionTextTextures[16];

            if (!intRoads)
            {
                Dist1Obj.SetActive(false);
                Dist1Action.SetActive(false);
                Dist1Button.SetActive(false);
            }
            else
            {
                Dist1Obj.SetActive(true);
                Dist1Action.SetActive(true);
                Dist1Button.SetActive(true);
            }

            if (!champFaire)
            {
                Dist2Obj.SetActive(false);
                Dist2Action.SetActive(false);
                Dist2Button.SetActive(false);
            }
            else
            {
                Dist2Obj.SetActive(true);
                Dist2Action.SetActive(true);
                Dist2Button.SetActive(true);
            }

            if (!innWalls)
            {
                Dist3Obj.SetActive(false);
                Dist3Action.SetActive(false);
                Dist3Button.SetActive(false);
            }
            else
            {
                Dist3Obj.SetActive(true);
                Dist3Action.SetActive(true);
                Dist3Button.SetActive(true);
            }

            if (!paradeGrd)
            {
                Dist4Obj.SetActive(false);
                Dist4Action.SetActive(false);
                Dist4Button.SetActive(false);
            }
            else
            {
                Dist4Obj.SetActive(true);
                Dist4Action.SetActive(true);
                Dist4Button.SetActive(true);
            }

            // Slot 5 follows poorQt, which is declared third in the group.
            if (!poorQt)
            {
                Dist5Obj.SetActive(false);
                Dist5Action.SetActive(false);
                Dist5Button.SetActive(false);
            }
            else
            {
                Dist5Obj.SetActive(true);
                Dist5Action.SetActive(true);
                Dist5Button.SetActive(true);
            }
        }

        else if (Rank6)
        {
            // Header 10. The panels are 17 to 21.
            HeaderObj.GetComponent<Renderer>().material.mainTexture = HeaderTextures[10];

            Dist1Obj.GetComponent<Renderer>().material.mainTexture = DistPanelTextures[17];
            Dist2Obj.GetComponent<Renderer>().material.mainTexture = DistPanelTextures[18];
            Dist3Obj.GetComponent<Renderer>().material.mainTexture = DistPanelTextures[19];
            Dist4Obj.GetComponent<Renderer>().material.mainTexture = DistPanelTextures[20];
            Dist5Obj.GetComponent<Renderer>().material.mainTexture = DistPanelTextures[21];
            Dist1Action.GetComponent<Renderer>().material.mainTexture = ActionTextTextures[17];
            Dist2Action.GetComponent<Renderer>().material.mainTexture = ActionTextTextures[18];
            Dist3Action.GetComponent<Renderer>().material.mainTexture = ActionTextTextures[19];
            Dist4Action.GetComponent<Renderer>().material.mainTexture = ActionTextTextures[20];
            Dist5Action.GetComponent<Renderer>().material.mainTexture = ActionTextTextures[21];

            if (!servSect)
            {
                Dist1Obj.SetActive(false);
                Dist1Action.SetActive(false);
                Dist1Button.SetActive(false);
            }
            else
            {
                Dist1Obj.SetActive(true);
                Dist1Action.SetActive(true);
                Dist1Button.SetActive(true);
            }

            if (!ent)
            {
                Dist2Obj.SetActive(false);
                Dist2Action.SetActive(false);
                Dist2Button.SetActive(false);
            }
            else
            {
                Dist2Obj.SetActive(true);
                Dist2Action.SetActive(true);
                Dist2Button.SetActive(true);
            }

            // For this rank, slot 3 follows merchQt and slot 4 follows park.
            if (!merchQt)
            {
                Dist3Obj.SetActive(false);
                Dist3Action.SetActive(false);
                Dist3Button.SetActive(false);
            }
            else
            {
                Dist3Obj.SetActive(true);
                Dist3Action.SetActive(true);
                Dist3Button.SetActive(true);
            }

            if (!park)
            {
                Dist4Obj.SetActive(false);
                Dist4Action.SetActive(false);
                Dist4Button.SetActive(false);
            }
            else
            {
                Dist4Obj.SetActive(true);
                Dist4Action.SetActive(true);
                Dist4Button.SetActive(true);
            }

            if (!siegeWorks)
            {
                Dist5Obj.SetActive(false);
                Dist5Action.SetActive(false);
                Dist5Button.SetActive(false);
            }
            else
            {
                Dist5Obj.SetActive(true);
                Dist5Action.SetActive(true);
                Dist5Button.SetActive(true);
            }
        }

        else if (Rank7)
        {
            // Header 11. The panels are 23 to 27, which skips 22 because Rank1 uses it.
            HeaderObj.GetComponent<Renderer>().material.mainTexture = HeaderTextures[11];

            Dist1Obj.GetComponent<Renderer>().material.mainTexture = DistPanelTextures[23];
            Dist2Obj.GetComponent<Renderer>().material.mainTexture = DistPanelTextures[24];
            Dist3Obj.GetComponent<Renderer>().material.mainTexture = DistPanelTextures[25];
            Dist4Obj.GetComponent<Renderer>().material.mainTexture = DistPanelTextures[26];
            Dist5Obj.GetComponent<Renderer>().material.mainTexture = DistPanelTextures[27];
            Dist1Action.GetComponent<Renderer>().material.mainTexture = ActionTextTextures[23];
            Dist2Action.GetComponent<Renderer>().material.mainTexture = ActionTextTextures[24];
            Dist3Action.GetComponent<Renderer>().material.mainTexture = ActionTextTextures[25];
            Dist4Action.GetComponent<Renderer>().material.mainTexture = ActionTextTextures[26];
            Dist5Action.GetComponent<Renderer>().material.mainTexture = ActionTextTextures[27];

            if (!midTown)
            {
                Dist1Obj.SetActive(false);
                Dist1Action.SetActive(false);
                Dist1Button.SetActive(false);
            }
            else
            {
                Dist1Obj.SetActive(true);
                Dist1Action.SetActive(true);
                Dist1Button.SetActive(true);
            }

            if (!blvd)
            {
                Dist2Obj.SetActive(false);
                Dist2Action.SetActive(false);
                Dist2Button.SetActive(false);
            }
            else
            {
                Dist2Obj.SetActive(true);
                Dist2Action.SetActive(true);
                Dist2Button.SetActive(true);
            }

            if (!catacombs)
            {
                Dist3Obj.SetActive(false);
                Dist3Action.SetActive(false);
                Dist3Button.SetActive(false);
            }
            else
            {
                Dist3Obj.SetActive(true);
                Dist3Action.SetActive(true);
                Dist3Button.SetActive(true);
            }

            if (!rangeTow)
            {
                Dist4Obj.SetActive(false);
                Dist4Action.SetActive(false);
                Dist4Button.SetActive(false);
            }
            else
            {
                Dist4Obj.SetActive(true);
                Dist4Action.SetActive(true);
                Dist4Button.SetActive(true);
            }

            if (!sewer)
            {
                Dist5Obj.SetActive(false);
                Dist5Action.SetActive(false);
                Dist5Button.SetActive(false);
            }
            else
            {
                Dist5Obj.SetActive(true);
                Dist5Action.SetActive(true);
                Dist5Button.SetActive(true);
            }
        }

        else if (Rank8)
        {
            // Header 12. The panels are 28 to 32.
            HeaderObj.GetComponent<Renderer>().material.mainTexture = HeaderTextures[12];

            Dist1Obj.GetComponent<Renderer>().material.mainTexture = DistPanelTextures[28];
            Dist2Obj.GetComponent<Renderer>().material.mainTexture = DistPanelTextures[29];
            Dist3Obj.GetComponent<Renderer>().material.mainTexture = DistPanelTextures[30];
            Dist4Obj.GetComponent<Renderer>().material.mainTexture = DistPanelTextures[31];
            Dist5Obj.GetComponent<Renderer>().material.mainTexture = DistPanelTextures[32];
            Dist1Action.GetComponent<Renderer>().material.mainTexture = ActionTextTextures[28];
            Dist2Action.GetComponent<Renderer>().material.mainTexture = ActionTextTextures[29];
            Dist3Action.GetComponent<Renderer>().material.mainTexture = ActionTextTextures[30];
            Dist4Action.GetComponent<Renderer>().material.mainTexture = ActionTextTextures[31];
            Dist5Action.GetComponent<Renderer>().material.mainTexture = ActionTextTextures[32];

            if (!downtown)
            {
                Dist1Obj.SetActive(false);
                Dist1Action.SetActive(false);
                Dist1Button.SetActive(false);
            }
            else
            {
                Dist1Obj.SetActive(true);
                Dist1Action.SetActive(true);
                Dist1Button.SetActive(true);
            }

            if (!commercial)
            {
                Dist2Obj.SetActive(false);
                Dist2Action.SetActive(false);
                Dist2Button.SetActive(false);
            }
            else
            {
                Dist2Obj.SetActive(true);
                Dist2Action.SetActive(true);
                Dist2Button.SetActive(true);
            }

            if (!industrial)
            {
                Dist3Obj.SetActive(false);
                Dist3Action.SetActive(false);
                Dist3Button.SetActive(false);
            }
            else
            {
                Dist3Obj.SetActive(true);
                Dist3Action.SetActive(true);
                Dist3Button.SetActive(true);
            }

            if (!leisure)
            {
                Dist4Obj.SetActive(false);
                Dist4Action.SetActive(false);
                Dist4Button.SetActive(false);
            }
            else
            {
                Dist4Obj.SetActive(true);
                Dist4Action.SetActive(true);
                Dist4Button.SetActive(true);
            }

            if (!militiaComp)
            {
                Dist5Obj.SetActive(false);
                Dist5Action.SetActive(false);
                Dist5Button.SetActive(false);
            }
            else
            {
                Dist5Obj.SetActive(true);
                Dist5Action.SetActive(true);
                Dist5Button.SetActive(true);
            }
        }

        else if (Rank9)
        {
            // Header 13, the last header slot. The panels are 34 to 38, which skips 33 because
            // Rank1 uses it.
            HeaderObj.GetComponent<Renderer>().material.mainTexture = HeaderTextures[13];

            Dist1Obj.GetComponent<Renderer>().material.mainTexture = DistPanelTextures[34];
            Dist2Obj.GetComponent<Renderer>().material.mainTexture = DistPanelTextures[35];
            Dist3Obj.GetComponent<Renderer>().material.mainTexture = DistPanelTextures[36];
            Dist4Obj.GetComponent<Renderer>().material.mainTexture = DistPanelTextures[37];
            Dist5Obj.GetComponent<Renderer>().material.mainTexture = DistPanelTextures[38];
            Dist1Action.GetComponent<Renderer>().material.mainTexture = ActionTextTextures[34];
            Dist2Action.GetComponent<Renderer>().material.mainTexture = ActionTextTextures[35];
            Dist3Action.GetComponent<Renderer>().material.mainTexture = ActionTextTextures[36];
            Dist4Action.GetComponent<Renderer>().material.mainTexture = ActionTextTextures[37];
            Dist5Action.GetComponent<Renderer>().material.mainTexture = ActionTextTextures[38];

            if (!extRoads)
            {
                Dist1Obj.SetActive(false);
                Dist1Action.SetActive(false);
                Dist1Button.SetActive(false);
            }
            else
            {
                Dist1Obj.SetActive(true);
                Dist1Action.SetActive(true);
                Dist1Button.SetActive(true);
            }

            if (!banking)
            {
                Dist2Obj.SetActive(false);
                Dist2Action.SetActive(false);
                Dist2Button.SetActive(false);
            }
            else
            {
                Dist2Obj.SetActive(true);
                Dist2Action.SetActive(true);
                Dist2Button.SetActive(true);
            }

            // For this rank, slot 3 follows outWalls and slot 4 follows foreign.
            if (!outWalls)
            {
                Dist3Obj.SetActive(false);
                Dist3Action.SetActive(false);
                Dist3Button.SetActive(false);
            }
            else
            {
                Dist3Obj.SetActive(true);
                Dist3Action.SetActive(true);
                Dist3Button.SetActive(true);
            }

            if (!foreign)
            {
                Dist4Obj.SetActive(false);
                Dist4Action.SetActive(false);
                Dist4Button.SetActive(false);
            }
            else
            {
                Dist4Obj.SetActive(true);
                Dist4Action.SetActive(true);
                Dist4Button.SetActive(true);
            }

            if (!suburb)
            {
                Dist5Obj.SetActive(false);
                Dist5Action.SetActive(false);
                Dist5Button.SetActive(false);
            }
            else
            {
                Dist5Obj.SetActive(true);
                Dist5Action.SetActive(true);
                Dist5Button.SetActive(true);
            }
        }

        else if (Rank10)
        {
            // Ranks 10 to 13 read headers 1 to 4, so Rank10 takes 1. The panels are 39 to 43.
            HeaderObj.GetComponent<Renderer>().material.mainTexture = HeaderTextures[1];

            Dist1Obj.GetComponent<Renderer>().material.mainTexture = DistPanelTextures[39];
            Dist2Obj.GetComponent<Renderer>().material.mainTexture = DistPanelTextures[40];
            Dist3Obj.GetComponent<Renderer>().material.mainTexture = DistPanelTextures[41];
            Dist4Obj.GetComponent<Renderer>().material.mainTexture = DistPanelTextures[42];
            Dist5Obj.GetComponent<Renderer>().material.mainTexture = DistPanelTextures[43];
            Dist1Action.GetComponent<Renderer>().material.mainTexture = ActionTextTextures[39];
            Dist2Action.GetComponent<Renderer>().material.mainTexture = ActionTextTextures[40];
            Dist3Action.GetComponent<Renderer>().material.mainTexture = ActionTextTextures[41];
            Dist4Action.GetComponent<Renderer>().material.mainTexture = ActionTextTextures[42];
            Dist5Action.GetComponent<Renderer>().material.mainTexture = ActionTextTextures[43];

            if (!acropolis)
            {
                Dist1Obj.SetActive(false);
                Dist1Action.SetActive(false);
                Dist1Button.SetActive(false);
            }
            else
            {
                Dist1Obj.SetActive(true);
                Dist1Action.SetActive(true);
                Dist1Button.SetActive(true);
            }

            if (!deBeurs)
            {
                Dist2Obj.SetActive(false);
                Dist2Action.SetActive(false);
                Dist2Button.SetActive(false);
            }
            else
            {
                Dist2Obj.SetActive(true);
                Dist2Action.SetActive(true);
                Dist2Button.SetActive(true);
            }

            if (!esqHill)
            {
                Dist3Obj.SetActive(false);
                Dist3Action.SetActive(false);
                Dist3Button.SetActive(false);
            }
            else
            {
                Dist3Obj.SetActive(true);
                Dist3Action.SetActive(true);
                Dist3Button.SetActive(true);
            }

            if (!shipyd)
            {
                Dist4Obj.SetActive(false);
                Dist4Action.SetActive(false);
                Dist4Button.SetActive(false);
            }
            else
            {
                Dist4Obj.SetActive(true);
                Dist4Action.SetActive(true);
                Dist4Button.SetActive(true);
            }

            if (!university)
            {
                Dist5Obj.SetActive(false);
                Dist5Action.SetActive(false);
                Dist5Button.SetActive(false);
            }
            else
            {
                Dist5Obj.SetActive(true);
                Dist5Action.SetActive(true);
                Dist5Button.SetActive(true);
            }
        }
        else if (Rank11)
        {
            // Header 2. The panels are 45 to 49, which skips 44 because Rank1 uses it.
            HeaderObj.GetComponent<Renderer>().material.mainTexture = HeaderTextures[2];

            Dist1Obj.GetComponent<Renderer>().material.mainTexture = DistPanelTextures[45];
            Dist2Obj.GetComponent<Renderer>().material.mainTexture = DistPanelTextures[46];
            Dist3Obj.GetComponent<Renderer>().material.mainTexture = DistPanelTextures[47];
            Dist4Obj.GetComponent<Renderer>().material.mainTexture = DistPanelTextures[48];
            Dist5Obj.GetComponent<Renderer>().material.mainTexture = DistPanelTextures[49];
            Dist1Action.GetComponent<Renderer>().material.mainTexture = ActionTextTextures[45];
            Dist2Action.GetComponent<Renderer>().material.mainTexture = ActionTextTextures[46];
            Dist3Action.GetComponent<Renderer>().material.mainTexture = ActionTextTextures[47];
            Dist4Action.GetComponent<Renderer>().material.mainTexture = ActionTextTextures[48];
            Dist5Action.GetComponent<Renderer>().material.mainTexture = ActionTextTextures[49];

            if (!highway)
            {
                Dist1Obj.SetActive(false);
                Dist1Action.SetActive(false);
                Dist1Button.SetActive(false);
            }
            else
            {
                Dist1Obj.SetActive(true);
                Dist1Action.SetActive(true);
                Dist1Button.SetActive(true);
            }

            if (!printing)
            {
                Dist2Obj.SetActive(false);
                Dist2Action.SetActive(false);
                Dist2Button.SetActive(false);
            }
            else
            {
                Dist2Obj.SetActive(true);
                Dist2Action.SetActive(true);
                Dist2Button.SetActive(true);
            }

            if (!railNet)
            {
                Dist3Obj.SetActive(false);
                Dist3Action.SetActive(false);
                Dist3Button.SetActive(false);
            }
            else
            {
                Dist3Obj.SetActive(true);
                Dist3Action.SetActive(true);
                Dist3Button.SetActive(true);
            }

            if (!steam)
            {
                Dist4Obj.SetActive(false);
                Dist4Action.SetActive(false);
                Dist4Button.SetActive(false);
            }
            else
            {
                Dist4Obj.SetActive(true);
                Dist4Action.SetActive(true);
                Dist4Button.SetActive(true);
            }

            if (!defTunnels)
            {
                Dist5Obj.SetActive(false);
                Dist5Action.SetActive(false);
                Dist5Button.SetActive(false);
            }
            else
            {
                Dist5Obj.SetActive(true);
                Dist5Action.SetActive(true);
                Dist5Button.SetActive(true);
            }
        }
        else if (Rank12)
        {
            // Header 3. The panels are 50 to 54, which ends just before Rank2's index 55.
            HeaderObj.GetComponent<Renderer>().material.mainTexture = HeaderTextures[3];

            Dist1Obj.GetComponent<Renderer>().material.mainTexture = DistPanelTextures[50];
            Dist2Obj.GetComponent<Renderer>().material.mainTexture = DistPanelTextures[51];
            Dist3Obj.GetComponent<Renderer>().material.mainTexture = DistPanelTextures[52];
            Dist4Obj.GetComponent<Renderer>().material.mainTexture = DistPanelTextures[53];
            Dist5Obj.GetComponent<Renderer>().material.mainTexture = DistPanelTextures[54];
            Dist1Action.GetComponent<Renderer>().material.mainTexture = ActionTextTextures[50];
            Dist2Action.GetComponent<Renderer>().material.mainTexture = ActionTextTextures[51];
            Dist3Action.GetComponent<Renderer>().material.mainTexture = ActionTextTextures[52];
            Dist4Action.GetComponent<Renderer>().material.mainTexture = ActionTextTextures[53];
            Dist5Action.GetComponent<Renderer>().material.mainTexture = ActionTextTextures[54];

            if (!capHill)
            {
                Dist1Obj.SetActive(false);
                Dist1Action.SetActive(false);
                Dist1Button.SetActive(false);
            }
            else
            {
                Dist1Obj.SetActive(true);
                Dist1Action.SetActive(true);
                Dist1Button.SetActive(true);
            }

            if (!grandProm)
            {
                Dist2Obj.SetActive(false);
                Dist2Action.SetActive(false);
                Dist2Button.SetActive(false);
            }
            else
            {
                Dist2Obj.SetActive(true);
                Dist2Action.SetActive(true);
                Dist2Button.SetActive(true);
            }

            if (!monument)
            {
                Dist3Obj.SetActive(false);
                Dist3Action.SetActive(false);
                Dist3Button.SetActive(false);
            }
            else
            {
                Dist3Obj.SetActive(true);
                Dist3Action.SetActive(true);
                Dist3Button.SetActive(true);
            }

            if (!warehouse)
            {
                Dist4Obj.SetActive(false);
                Dist4Action.SetActive(false);
                Dist4Button.SetActive(false);
            }
            else
            {
                Dist4Obj.SetActive(true);
                Dist4Action.SetActive(true);
                Dist4Button.SetActive(true);
            }

            // Slot 5 follows artTow, which is declared second in this rank's group.
            if (!artTow)
            {
                Dist5Obj.SetActive(false);
                Dist5Action.SetActive(false);
                Dist5Button.SetActive(false);
            }
            else
            {
                Dist5Obj.SetActive(true);
                Dist5Action.SetActive(true);
                Dist5Button.SetActive(true);
            }
        }
        else if (Rank13)
        {
            // Header 4. The panels are 56 to 60, between Rank2's index 55 and its block 61 to 64.
            HeaderObj.GetComponent<Renderer>().material.mainTexture = HeaderTextures[4];

            Dist1Obj.GetComponent<Renderer>().material.mainTexture = DistPanelTextures[56];
            Dist2Obj.GetComponent<Renderer>().material.mainTexture = DistPanelTextures[57];
            Dist3Obj.GetComponent<Renderer>().material.mainTexture = DistPanelTextures[58];
            Dist4Obj.GetComponent<Renderer>().material.mainTexture = DistPanelTextures[59];
            Dist5Obj.GetComponent<Renderer>().material.mainTexture = DistPanelTextures[60];
            Dist1Action.GetComponent<Renderer>().material.mainTexture = ActionTextTextures[56];
            Dist2Action.GetComponent<Renderer>().material.mainTexture = ActionTextTextures[57];
            Dist3Action.GetComponent<Renderer>().material.mainTexture = ActionTextTextures[58];
            Dist4Action.GetComponent<Renderer>().material.mainTexture = ActionTextTextures[59];
            Dist5Action.GetComponent<Renderer>().material.mainTexture = ActionTextTextures[60];

            if (!palHill)
            {
                Dist1Obj.SetActive(false);
                Dist1Action.SetActive(false);
                Dist1Button.SetActive(false);
            }
            else
            {
                Dist1Obj.SetActive(true);
                Dist1Action.SetActive(true);
                Dist1Button.SetActive(true);
            }

            if (!avenHill)
            {
                Dist2Obj.SetActive(false);
                Dist2Action.SetActive(false);
                Dist2Button.SetActive(false);
            }
            else
            {
                Dist2Obj.SetActive(true);
                Dist2Action.SetActive(true);
                Dist2Button.SetActive(true);
            }

            if (!piazDelSig)
            {
                Dist3Obj.SetActive(false);
                Dist3Action.SetActive(false);
                Dist3Button.SetActive(false);
            }
            else
            {
                Dist3Obj.SetActive(true);
                Dist3Action.SetActive(true);
                Dist3Button.SetActive(true);
            }

            if (!starFort)
            {
                Dist4Obj.SetActive(false);
                Dist4Action.SetActive(false);
                Dist4Button.SetActive(false);
            }
            else
            {
                Dist4Obj.SetActive(true);
                Dist4Action.SetActive(true);
                Dist4Button.SetActive(true);
            }

            if (!vatHill)
            {
                Dist5Obj.SetActive(false);
                Dist5Action.SetActive(false);
                Dist5Button.SetActive(false);
            }
            else
            {
                Dist5Obj.SetActive(true);
                Dist5Action.SetActive(true);
                Dist5Button.SetActive(true);
            }
        }

        // The refresh runs after the rank branch, so a change in UDScript appears one frame later.
        // Every rank's flags are refreshed here.
        if (UDScript != null)
        {
            // This copy matches the one in Start field for field, including the renamed sources. A
            // flag added to one list needs the same line in the other, or it will change only at
            // startup or only after the first frame.
            fields = UDScript.fields;
            fish = UDScript.fish;
            forest = UDScript.forest;
            res = UDScript.res;
            palsd = UDScript.palsd;
            townSq = UDScript.townSq;
            highSt = UDScript.highSt;
            mines = UDScript.mines;
            stockYd = UDScript.stockYd;
            mainGate = UDScript.mainGate;
            mktPlc = UDScript.mktPlc;
            temple = UDScript.temple;
            plaza = UDScript.plaza;
            spotting = UDScript.spotting;
            canal = UDScript.canal;
            innCourt = UDScript.innCourt;
            centComm = UDScript.centComm;
            milPort = UDScript.milPort;
            port = UDScript.port;
            fieldMars = UDScript.fieldMars;
            intRoads = UDScript.intRoads;
            champFaire = UDScript.champFaire;
            poorQt = UDScript.poorQt;
            innWalls = UDScript.innWalls;
            paradeGrd = UDScript.paradeGrd;
            servSect = UDScript.servSect;
            ent = UDScript.ent;
            park = UDScript.park;
            merchQt = UDScript.merchQt;
            siegeWorks = UDScript.siegeWorks;
            midTown = UDScript.midTown;
            blvd = UDScript.blvd;
            catacombs = UDScript.catacombs;
            rangeTow = UDScript.rangeTow;
            sewer = UDScript.sewer;
            downtown = UDScript.downtown;
            commercial = UDScript.commercial;
            industrial = UDScript.industrial;
            leisure = UDScript.leisure;
            militiaComp = UDScript.militiaComp;
            extRoads = UDScript.extRoads;
            outWalls = UDScript.outWalls;
            banking = UDScript.banking;
            foreign = UDScript.foreign;
            suburb = UDScript.suburb;
            acropolis = UDScript.acropolis;
            deBeurs = UDScript.deBeurs;
            esqHill = UDScript.esqHill;
            // As in Start, shipyd reads shipyard, and highway, avenHill and piazDelSig also read
            // differently named sources.
            shipyd = UDScript.shipyard;
            university = UDScript.university;
            highway = UDScript.highways;
            printing = UDScript.printing;
            railNet = UDScript.railNet;
            steam = UDScript.steam;
            defTunnels = UDScript.defTunnels;
            capHill = UDScript.capHill;
            artTow = UDScript.artTow;
            grandProm = UDScript.grandProm;
            monument = UDScript.monument;
            warehouse = UDScript.warehouse;
            palHill = UDScript.palHill;
            avenHill = UDScript.aveHill;
            piazDelSig = UDScript.piazSig;
            starFort = UDScript.starFort;
            vatHill = UDScript.vatHill;
        }

    }
}
