/*
 * Three near-identical Unity button behaviours, one per district column, send the player to a
 * district chosen by the highest unlocked rank flag when clicked or pointer-selected. Start finds
 * the character root, decides once between Oculus, multiplayer and default mode, and caches the
 * DistrictActionsMenu that owns the Rank1 to Rank13 flags. Update then copies those flags into
 * local fields every frame, and OnMouseDown reads the copies. Depending on mode, a click loads a
 * scene, or sets an action on DistrictActionAnims and then loads a scene or sends a chat command.
 * Apart from OnMouseDown's scene names, action numbers and /goto targets, the classes share their
 * code, so a change to common behaviour must be repeated in all three.
 */
using UnityEngine;

/// <summary>
/// First button of the set, using action numbers 1, 6, 11 ... 61, so Action = 1 + 5 × (rank − 1);
/// for rank 3 that is 1 + 10 = 11.
/// </summary>
public class DistrictButton1 : MonoBehaviour
{
    /// <summary>
    /// Cached in Start and used for every texture swap; the renderer is fetched from it on each
    /// call instead of being stored.
    /// </summary>
    public GameObject me;
    /// <summary>
    /// Whatever is assigned in the Inspector is overwritten in Start by Resources.Load, so these
    /// can't be set per button in the editor.
    /// </summary>
    public Texture normal, hover, click;
    public GameObject myChar;
    /// <summary>
    /// Mirrors of hasRanks.Rank1 to Rank13, rewritten every Update, so edits made in the Inspector
    /// at runtime last at most one frame.
    /// </summary>
    public bool rank1, rank2, rank3, rank4, rank5, rank6, rank7, rank8, rank9, rank10, rank11, rank12, rank13;
    /// <summary>
    /// Set in Start and never cleared; Start's if/else-if chain can set at most one of them, and
    /// neither means default single-player mode.
    /// </summary>
    public bool Oculus, multiplayer;

    /// <summary>
    /// Name of the scene that was active when Start ran; it only decides whether multiplayer mode
    /// applies.
    /// </summary>
    public string sceneName;
    /// <summary>
    /// Looked up in every mode but read only in the multiplayer click branch, where SendMessage is
    /// called on it.
    /// </summary>
    public GameObject playAssets;
    public GameObject ActionHolder;
    /// <summary>
    /// Left null in Oculus mode, since Start's Oculus branch assigns neither ActionHolder nor
    /// animScript; the Oculus click branch therefore never touches it.
    /// </summary>
    public DistrictActionAnims animScript;

    public GameObject DA;
    /// <summary>
    /// Must be found in every mode, because Update dereferences it each frame without a null check.
    /// </summary>
    public DistrictActionsMenu hasRanks;

    /// <summary>
    /// True while a "PointCollider" stays inside this button's trigger; lets Update fire a click on
    /// mouse-button release without a real mouse hover.
    /// </summary>
    public bool triggered;

    /// <summary>
    /// Runs once before the first Update, so hasRanks is in place before Update first reads it.
    /// </summary>
    void Start()
    {
        me = this.gameObject;
        // Application.loadedLevelName gives the scene active at Start; a later scene change
        // doesn't update it.
        sceneName = Application.loadedLevelName;
        playAssets = GameObject.Find("Play Assets");

        // Paths are relative to a Resources folder; a missing asset or a non-Texture asset makes
        // the "as" cast yield null, leaving the material untextured.
        normal = Resources.Load("DistrictActions/Buttons/DA_Button") as Texture;
        hover = Resources.Load("DistrictActions/Buttons/DA_ButtonHL") as Texture;
        click = Resources.Load("DistrictActions/Buttons/DA_ButtonClick") as Texture;
        // Reading .material gives this renderer its own material instance, so texture changes
        // affect only this button.
        me.GetComponent<Renderer>().material.mainTexture = normal;

        // Takes the topmost transform of the hierarchy; a button with no parent makes .parent null
        // and this line throws.
        myChar = me.transform.parent.root.gameObject;

        // check what type of char
        if (myChar.transform.name == "Oculus Player Sing")
        {
            // The root-name check comes before the scene check, so an Oculus character counts as
            // Oculus even in the multiplayer start scene.
            Oculus = true;
            // The sheet is searched only under the Oculus rig's right-eye anchor; Find returns
            // null if the path doesn't match, and .gameObject then throws.
            DA = myChar.transform.Find("OVRPlayerController1/OVRCameraRig/RightEyeAnchor/Character Sheet/DistrictActionsSheet").gameObject;
            hasRanks = DA.GetComponent<DistrictActionsMenu>();
        }
        else if (sceneName == "FieldsStartScene_At")
        {
            // Here the sheet and ActionHolder are searched across the whole scene by name, not
            // under the character root, so the first object with that name is used.
            multiplayer = true;
            DA = GameObject.Find("DistrictActionsSheet");
            hasRanks = DA.GetComponent<DistrictActionsMenu>();
            ActionHolder = GameObject.Find("ActionHolder");
            animScript = ActionHolder.GetComponent<DistrictActionAnims>();
        }
        else
        {
            // Default mode looks for the sheet directly under the character root, and for
            // ActionHolder anywhere in the scene.
            DA = myChar.transform.Find("Character Sheet/DistrictActionsSheet").gameObject;
            hasRanks = DA.GetComponent<DistrictActionsMenu>();
            ActionHolder = GameObject.Find("ActionHolder");
            animScript = ActionHolder.GetComponent<DistrictActionAnims>();
        }
    }

    /// <summary>
    /// Unity calls this every frame while the cursor is over the collider, so the hover texture
    /// keeps replacing the click texture set in OnMouseDown one frame later.
    /// </summary>
    void OnMouseOver()
    {
        me.GetComponent<Renderer>().material.mainTexture = hover;
        
    }

    /// <summary>
    /// Restores the idle texture when the cursor leaves the collider.
    /// </summary>
    void OnMouseExit()
    {
        me.GetComponent<Renderer>().material.mainTexture = normal;
    }

    /// <summary>
    /// Called by Unity on a mouse press over the collider and also from Update on button release
    /// while triggered, so both paths run the same navigation.
    /// </summary>
    void OnMouseDown()
    {
        // The click texture is set before the enabled check, so a hidden button still changes
        // texture but does nothing else.
        me.GetComponent<Renderer>().material.mainTexture = click;

        // Mouse events come from the collider, not the renderer, so this check is what keeps a
        // button with a disabled renderer from navigating.
        if (GetComponent<Renderer>().enabled)
        {
            // Within each mode the else-if chain picks the lowest-numbered true flag; if ranks 2
            // and 5 are both true, rank 2 wins. With no flag set, nothing happens beyond the
            // texture change.
            if (!Oculus && !multiplayer)
            {
                if (rank1)
                {
                    // actNow and Action are set before the scene load is requested, so
                    // DistrictActionAnims sees the new action in the same frame.
                    animScript.actNow = true;
                    animScript.Action = 1;
                    // Application.LoadLevel loads by scene name, so each name must be in the
                    // build's scene list.
                    Application.LoadLevel("FieldsScene");
                }
                else if (rank2)
                {
                    animScript.actNow = true;
                    animScript.Action = 6;
                    Application.LoadLevel("TownSqScene");
                }
                else if (rank3)
                {
                    animScript.actNow = true;
                    animScript.Action = 11;
                    Application.LoadLevel("MktPlcScene");
                }
                else if (rank4)
                {
                    animScript.actNow = true;
                    animScript.Action = 16;
                    Application.LoadLevel("InnCourtScene");
                }
                else if (rank5)
                {
                    animScript.actNow = true;
                    animScript.Action = 21;
                    Application.LoadLevel("IntRoadsScene");
                }
                else if (rank6)
                {
                    animScript.actNow = true;
                    animScript.Action = 26;
                    Application.LoadLevel("ServSectScene");
                }
                else if (rank7)
                {
                    animScript.actNow = true;
                    animScript.Action = 31;
                    Application.LoadLevel("MidTownScene");
                }
                else if (rank8)
                {
                    animScript.actNow = true;
                    animScript.Action = 36;
                    Application.LoadLevel("DowntownScene");
                }
                else if (rank9)
                {
                    animScript.actNow = true;
                    animScript.Action = 41;
                    Application.LoadLevel("ExtRoadsScene");
                }
                else if (rank10)
                {
                    animScript.actNow = true;
                    animScript.Action = 46;
                    Application.LoadLevel("AcropolisScene");
                }
                else if (rank11)
                {
                    animScript.actNow = true;
                    animScript.Action = 51;
                    Application.LoadLevel("HighwaysScene");
                }
                else if (rank12)
                {
                    animScript.actNow = true;
                    animScript.Action = 56;
                    Application.LoadLevel("CapHillScene");
                }
                else if (rank13)
                {
                    animScript.actNow = true;
                    animScript.Action = 61;
                    Application.LoadLevel("PalHillScene");
                }
            }
            else if (Oculus)
            {
                // Oculus mode only loads the "Oc" variant of each scene and sets no animation
                // action, since animScript was never assigned in this mode.
                if (rank1) Application.LoadLevel("FieldsSceneOc");
                else if (rank2) Application.LoadLevel("TownSqSceneOc");
                else if (rank3) Application.LoadLevel("MktPlcSceneOc");
                else if (rank4) Application.LoadLevel("InnCourtSceneOc");
                else if (rank5) Application.LoadLevel("IntRoadsSceneOc");
                else if (rank6) Application.LoadLevel("ServSectSceneOc");
                else if (rank7) Application.LoadLevel("MidTownSceneOc");
                else if (rank8) Application.LoadLevel("DowntownSceneOc");
                else if (rank9) Application.LoadLevel("ExtRoadsSceneOc");
                else if (rank10) Application.LoadLevel("AcropolisSceneOc");
                else if (rank11) Application.LoadLevel("HighwaysSceneOc");
                else if (rank12) Application.LoadLevel("CapHillSceneOc");
                else if (rank13) Application.LoadLevel("PalHillSceneOc");
            }
            else if (multiplayer)
            {
                // Multiplayer keeps the same action numbers as default mode but moves the player
                // through a chat command instead of loading a scene.
                if (rank1)
                {
                    animScript.actNow = true;
                    animScript.Action = 1;
                    // SendMessage calls any HackTheChat method on playAssets' components with the
                    // command string; by default, a missing receiver only logs an error. These
                    // targets are kept apart from the scene names: "spawn" pairs with FieldsScene,
                    // so renaming a scene doesn't rename its command.
                    playAssets.SendMessage("HackTheChat", "/goto spawn");
                }
                else if (rank2)
                {
                    animScript.actNow = true;
                    animScript.Action = 6;
                    playAssets.SendMessage("HackTheChat", "/goto TownSq"); 
                }
                else if (rank3)
                {
                    animScript.actNow = true;
                    animScript.Action = 11;
                    playAssets.SendMessage("HackTheChat", "/goto Marketplace"); 
                }
                else if (rank4)
                {
                    animScript.actNow = true;
                    animScript.Action = 16;
                    playAssets.SendMessage("HackTheChat", "/goto InnCourt"); 
                }
                else if (rank5)
                {
                    animScript.actNow = true;
                    animScript.Action = 21;
                    playAssets.SendMessage("HackTheChat", "/goto IntRoads"); 
                }
                else if (rank6)
                {
                    animScript.actNow = true;
                    animScript.Action = 26;
                    playAssets.SendMessage("HackTheChat", "/goto ServSect"); 
                }
                else if (rank7)
                {
                    animScript.actNow = true;
                    animScript.Action = 31;
                    playAssets.SendMessage("HackTheChat", "/goto MidTown");
                }
                else if (rank8)
                {
                    animScript.actNow = true;
                    animScript.Action = 36;
                    playAssets.SendMessage("HackTheChat", "/goto Downtown");
                }
                else if (rank9)
                {
                    animScript.actNow = true;
                    animScript.Action = 41;
                    playAssets.SendMessage("HackTheChat", "/goto ExtRoads");
                }
                else if (rank10)
                {
                    animScript.actNow = true;
                    animScript.Action = 46;
                    playAssets.SendMessage("HackTheChat", "/goto Acropolis");
                }
                else if (rank11)
                {
                    animScript.actNow = true;
                    animScript.Action = 51;
                    playAssets.SendMessage("HackTheChat", "/goto Highways");
                }
                else if (rank12)
                {
                    animScript.actNow = true;
                    animScript.Action = 56;
                    playAssets.SendMessage("HackTheChat", "/goto CapHill");
                }
                else if (rank13)
                {
                    animScript.actNow = true;
                    animScript.Action = 61;
                    playAssets.SendMessage("HackTheChat", "/goto PalHill");
                }
            }
        }
    }

    /// <summary>
    /// Copies the sheet's rank flags every frame before checking for a pointer click, so a release
    /// handled here uses this frame's ranks.
    /// </summary>
    void Update()
    {
        // Any DistrictActionsMenu change shows up in the button within one frame; a null hasRanks
        // throws here on every frame.
        rank1 = hasRanks.Rank1;
        rank2 = hasRanks.Rank2;
        rank3 = hasRanks.Rank3;
        rank4 = hasRanks.Rank4;
        rank5 = hasRanks.Rank5;
        rank6 = hasRanks.Rank6;
        rank7 = hasRanks.Rank7;
        rank8 = hasRanks.Rank8;
        rank9 = hasRanks.Rank9;
        rank10 = hasRanks.Rank10;
        rank11 = hasRanks.Rank11;
        rank12 = hasRanks.Rank12;
        rank13 = hasRanks.Rank13;

        // Lets a pointer collider stand in for the mouse: while it overlaps, releasing mouse
        // button 0 runs the click logic.
        if (triggered)
        {
            // GetMouseButtonUp is true only in the frame the button is released, so one release
            // gives one call.
            if (Input.GetMouseButtonUp(0))
            {
                OnMouseDown();
            }
        }
    }

    /// <summary>
    /// Entering only resets the texture; triggered is set later by OnTriggerStay, which runs while
    /// the overlap lasts.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (other.transform.name == "PointCollider")
        {
            // Only an object named exactly "PointCollider" counts; all other colliders are ignored
            // by all three trigger handlers.
            me.GetComponent<Renderer>().material.mainTexture = normal;
        }
    }

    /// <summary>
    /// Sets the flag on each physics step of the overlap, so it is true again right after entry.
    /// </summary>
    void OnTriggerStay(Collider other)
    {
        if (other.transform.name == "PointCollider")
        {
            triggered = true;
        }
    }

    /// <summary>
    /// Clears the flag and idle texture together, so a release after the pointer leaves does
    /// nothing.
    /// </summary>
    void OnTriggerExit(Collider other)
    {
        if (other.transform.name == "PointCollider")
        {
            triggered = false;
            me.GetComponent<Renderer>().material.mainTexture = normal;
        }
    }
}

/// <summary>
/// Second button of the set; same structure as the first, with action numbers 2, 7, 12 ... 62
/// (Action = 2 + 5 × (rank − 1)).
/// </summary>
public class DistrictButton2 : MonoBehaviour
{
    public GameObject me;
    public Texture normal, hover, click;
    public GameObject myChar;
    public bool rank1, rank2, rank3, rank4, rank5, rank6, rank7, rank8, rank9, rank10, rank11, rank12, rank13;
    public bool Oculus, multiplayer;

    public string sceneName;
    public GameObject playAssets;

    public GameObject DA;
    public DistrictActionsMenu hasRanks;

    public GameObject ActionHolder;
    public DistrictActionAnims animScript;

    public bool triggered;

    /// <summary>
    /// Same set-up as the first button: mode chosen once, textures loaded, rank source and
    /// animation script found by name.
    /// </summary>
    void Start()
    {
        me = this.gameObject;
        sceneName = Application.loadedLevelName;
        playAssets = GameObject.Find("Play Assets");

        normal = Resources.Load("DistrictActions/Buttons/DA_Button") as Texture;
        hover = Resources.Load("DistrictActions/Buttons/DA_ButtonHL") as Texture;
        click = Resources.Load("DistrictActions/Buttons/DA_ButtonClick") as Texture;
        me.GetComponent<Renderer>().material.mainTexture = normal;

        myChar = me.transform.parent.root.gameObject;

        // check what type of char
        if (myChar.transform.name == "Oculus Player Sing")
        {
            // As in every button, Oculus mode leaves animScript null, so only scene loads follow a
            // click in that mode.
            Oculus = true;
            DA = myChar.transform.Find("OVRPlayerController1/OVRCameraRig/RightEyeAnchor/Character Sheet/DistrictActionsSheet").gameObject;
            hasRanks = DA.GetComponent<DistrictActionsMenu>();
        }
        else if (sceneName == "FieldsStartScene_At")
        {
            // Found by global name search, so with several "DistrictActionsSheet" objects in the
            // scene any one of them may be picked.
            multiplayer = true;
            DA = GameObject.Find("DistrictActionsSheet");
            hasRanks = DA.GetComponent<DistrictActionsMenu>();
            ActionHolder = GameObject.Find("ActionHolder");
            animScript = ActionHolder.GetComponent<DistrictActionAnims>();
        }
        else
        {
            DA = myChar.transform.Find("Character Sheet/DistrictActionsSheet").gameObject;
            hasRanks = DA.GetComponent<DistrictActionsMenu>();
            ActionHolder = GameObject.Find("ActionHolder");
            animScript = ActionHolder.GetComponent<DistrictActionAnims>();
        }
    }

    void OnMouseOver()
    {
        me.GetComponent<Renderer>().material.mainTexture = hover;

    }

    void OnMouseExit()
    {
        me.GetComponent<Renderer>().material.mainTexture = normal;
    }

    /// <summary>
    /// Tables for this button: default mode loads a scene, Oculus loads its "Oc" twin, multiplayer
    /// sends a /goto command; all three use the first true rank.
    /// </summary>
    void OnMouseDown()
    {
        me.GetComponent<Renderer>().material.mainTexture = click;

        if (GetComponent<Renderer>().enabled)
        {
            // With two flags true, for example rank 4 and rank 9, the rank 4 branch runs and the
            // rest are skipped.
            if (!Oculus && !multiplayer)
            {
                if (rank1)
                {
                    animScript.actNow = true;
                    // Worked example: rank 1 gives 2 + 5 × 0 = 2, and rank 4 below gives 2 + 5 × 3
                    // = 17.
                    animScript.Action = 2;
                    Application.LoadLevel("FishScene");
                }
                else if (rank2)
                {
                    animScript.actNow = true;
                    animScript.Action = 7;
                    Application.LoadLevel("HighStScene");
                }
                else if (rank3)
                {
                    animScript.actNow = true;
                    animScript.Action = 12;
                    Application.LoadLevel("CanalScene");
                }
                else if (rank4)
                {
                    animScript.actNow = true;
                    animScript.Action = 17;
                    Application.LoadLevel("CentCommScene");
                }
                else if (rank5)
                {
                    animScript.actNow = true;
                    animScript.Action = 22;
                    Application.LoadLevel("ChampFaireScene");
                }
                else if (rank6)
                {
                    animScript.actNow = true;
                    animScript.Action = 27;
                    Application.LoadLevel("EntScene");
                }
                else if (rank7)
                {
                    animScript.actNow = true;
                    animScript.Action = 32;
                    Application.LoadLevel("BlvdScene");
                }
                else if (rank8)
                {
                    animScript.actNow = true;
                    animScript.Action = 37;
                    Application.LoadLevel("CommercialScene");
                }
                else if (rank9)
                {
                    animScript.actNow = true;
                    animScript.Action = 42;
                    Application.LoadLevel("BankingScene");
                }
                else if (rank10)
                {
                    animScript.actNow = true;
                    animScript.Action = 47;
                    Application.LoadLevel("DeBeursScene");
                }
                else if (rank11)
                {
                    animScript.actNow = true;
                    animScript.Action = 52;
                    Application.LoadLevel("PrintingScene");
                }
                else if (rank12)
                {
                    animScript.actNow = true;
                    animScript.Action = 57;
                    Application.LoadLevel("GrandPromScene");
                }
                else if (rank13)
                {
                    animScript.actNow = true;
                    animScript.Action = 62;
                    Application.LoadLevel("AveHillScene");
                }
            }
            else if (Oculus)
            {
                // Each Oculus scene name is the default name plus "Oc"; adding a district means
                // adding both scenes to the build.
                if (rank1) Application.LoadLevel("FishSceneOc");
                else if (rank2) Application.LoadLevel("HighStSceneOc");
                else if (rank3) Application.LoadLevel("CanalSceneOc");
                else if (rank4) Application.LoadLevel("CentCommSceneOc");
                else if (rank5) Application.LoadLevel("ChampFaireSceneOc");
                else if (rank6) Application.LoadLevel("EntSceneOc");
                else if (rank7) Application.LoadLevel("BlvdSceneOc");
                else if (rank8) Application.LoadLevel("CommercialSceneOc");
                else if (rank9) Application.LoadLevel("BankingSceneOc");
                else if (rank10) Application.LoadLevel("DeBeursSceneOc");
                else if (rank11) Application.LoadLevel("PrintingSceneOc");
                else if (rank12) Application.LoadLevel("GrandPromSceneOc");
                else if (rank13) Application.LoadLevel("AveHillSceneOc");
            }
            else if (multiplayer)
            {
                if (rank1)
                {
                    animScript.actNow = true;
                    animScript.Action = 2;
                    // The /goto targets match the default scene names minus "Scene" here, but they
                    // are separate strings and must be edited separately.
                    playAssets.SendMessage("HackTheChat", "/goto Fish");
                }
                else if (rank2)
                {
                    animScript.actNow = true;
                    animScript.Action = 7;
                    playAssets.SendMessage("HackTheChat", "/goto HighSt");
                }
                else if (rank3)
                {
                    animScript.actNow = true;
                    animScript.Action = 12;
                    playAssets.SendMessage("HackTheChat", "/goto Canal");
                }
                else if (rank4)
                {
                    animScript.actNow = true;
                    animScript.Action = 17;
                    playAssets.SendMessage("HackTheChat", "/goto CentComm");
                }
                else if (rank5)
                {
                    animScript.actNow = true;
                    animScript.Action = 22;
                    playAssets.SendMessage("HackTheChat", "/goto ChampFaire");
                }
                else if (rank6)
                {
                    animScript.actNow = true;
                    animScript.Action = 27;
                    playAssets.SendMessage("HackTheChat", "/goto Ent");
                }
                else if (rank7)
                {
                    animScript.actNow = true;
                    animScript.Action = 32;
                    playAssets.SendMessage("HackTheChat", "/goto Blvd");
                }
                else if (rank8)
                {
                    animScript.actNow = true;
                    animScript.Action = 37;
                    playAssets.SendMessage("HackTheChat", "/goto Commercial");
                }
                else if (rank9)
                {
                    animScript.actNow = true;
                    animScript.Action = 42;
                    playAssets.SendMessage("HackTheChat", "/goto Banking");
                }
                else if (rank10)
                {
                    animScript.actNow = true;
                    animScript.Action = 47;
                    playAssets.SendMessage("HackTheChat", "/goto DeBeurs");
                }
                else if (rank11)
                {
                    animScript.actNow = true;
                    animScript.Action = 52;
                    playAssets.SendMessage("HackTheChat", "/goto Printing");
                }
                else if (rank12)
                {
                    animScript.actNow = true;
                    animScript.Action = 57;
                    playAssets.SendMessage("HackTheChat", "/goto GrandProm");
                }
                else if (rank13)
                {
                    animScript.actNow = true;
                    animScript.Action = 62;
                    playAssets.SendMessage("HackTheChat", "/goto AveHill");
                }
            }
        }
    }

    /// <summary>
    /// Same per-frame copy of the rank flags as in the first button; this button reads hasRanks on
    /// its own, not through another button.
    /// </summary>
    void Update()
    {
        rank1 = hasRanks.Rank1;
        rank2 = hasRanks.Rank2;
        rank3 = hasRanks.Rank3;
        rank4 = hasRanks.Rank4;
        rank5 = hasRanks.Rank5;
        rank6 = hasRanks.Rank6;
        rank7 = hasRanks.Rank7;
        rank8 = hasRanks.Rank8;
        rank9 = hasRanks.Rank9;
        rank10 = hasRanks.Rank10;
        rank11 = hasRanks.Rank11;
        rank12 = hasRanks.Rank12;
        rank13 = hasRanks.Rank13;

        // A release while the pointer collider overlaps runs the same OnMouseDown as a real mouse
        // press.
        if (triggered)
        {
            if (Input.GetMouseButtonUp(0))
            {
                OnMouseDown();
            }
        }
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.transform.name == "PointCollider")
        {
            me.GetComponent<Renderer>().material.mainTexture = normal;
        }
    }

    /// <summary>
    /// Sets triggered on every physics step of the overlap; leaving is the only thing that clears
    /// it.
    /// </summary>
    void OnTriggerStay(Collider other)
    {
        if (other.transform.name == "PointCollider")
        {
            triggered = true;
        }
    }

    /// <summary>
    /// Exit clears triggered and restores the idle texture in one step.
    /// </summary>
    void OnTriggerExit(Collider other)
    {
        if (other.transform.name == "PointCollider")
        {
            triggered = false;
            me.GetComponent<Renderer>().material.mainTexture = normal;
        }
    }
}

/// <summary>
/// Third button of the set, using action numbers 3, 8, 13 ... 63 (Action = 3 + 5 × (rank − 1));
/// rank 13 gives 3 + 60 = 63.
/// </summary>
public class DistrictButton3 : MonoBehaviour
{
    public GameObject me;
    public Texture normal, hover, click;
    public GameObject myChar;
    public bool rank1, rank2, rank3, rank4, rank5, rank6, rank7, rank8, rank9, rank10, rank11, rank12, rank13;
    public bool Oculus, multiplayer;


    public string sceneName;
    public GameObject playAssets;

    public GameObject DA;
    public DistrictActionsMenu hasRanks;

    public GameObject ActionHolder;
    public DistrictActionAnims animScript;

    public bool triggered;

    /// <summary>
    /// Same start-up as the other buttons, so it has the same needs: a parent transform, and in
    /// Oculus or default mode the matching sheet path under the character root.
    /// </summary>
    void Start()
    {
        me = this.gameObject;
        sceneName = Application.loadedLevelName;
        playAssets = GameObject.Find("Play Assets");

        normal = Resources.Load("DistrictActions/Buttons/DA_Button") as Texture;
        hover = Resources.Load("DistrictActions/Buttons/DA_ButtonHL") as Texture;
        click = Resources.Load("DistrictActions/Buttons/DA_ButtonClick") as Texture;
        me.GetComponent<Renderer>().material.mainTexture = normal;

        myChar = me.transform.parent.root.gameObject;

        // check what type of char
        if (myChar.transform.name == "Oculus Player Sing")
        {
            // Only the character root's name marks Oculus mode; a rig with another root name falls
            // through to the scene-name check.
            Oculus = true;
            DA = myChar.transform.Find("OVRPlayerController1/OVRCameraRig/RightEyeAnchor/Character Sheet/DistrictActionsSheet").gameObject;
            hasRanks = DA.GetComponent<DistrictActionsMenu>();
        }
        else if (sceneName == "FieldsStartScene_At")
        {
            multiplayer = true;
            DA = GameObject.Find("DistrictActionsSheet");
            hasRanks = DA.GetComponent<DistrictActionsMenu>();
            ActionHolder = GameObject.Find("ActionHolder");
            animScript = ActionHolder.GetComponent<DistrictActionAnims>();
        }
        else
        {
            DA = myChar.transform.Find("Character Sheet/DistrictActionsSheet").gameObject;
            hasRanks = DA.GetComponent<DistrictActionsMenu>();
            ActionHolder = GameObject.Find("ActionHolder");
            animScript = ActionHolder.GetComponent<DistrictActionAnims>();
        }
    }

    void OnMouseOver()
    {
        me.GetComponent<Renderer>().material.mainTexture = hover;

    }

    void OnMouseExit()
    {
        me.GetComponent<Renderer>().material.mainTexture = normal;
    }

    /// <summary>
    /// Laid out like the other buttons, except that the multiplayer block follows the Oculus block
    /// as its own if rather than an else-if.
    /// </summary>
    void OnMouseDown()
    {
        me.GetComponent<Renderer>().material.mainTexture = click;

        if (GetComponent<Renderer>().enabled)
        {
            if (!Oculus && !multiplayer)
            {
                if (rank1)
                {
                    animScript.actNow = true;
                    // Rank 1 gives 3, rank 2 gives 8; with five numbers per rank these buttons use
                    // only the first three of each group.
                    animScript.Action = 3;
                    Application.LoadLevel("ForestScene");
                }
                else if (rank2)
                {
                    animScript.actNow = true;
                    animScript.Action = 8;
                    Application.LoadLevel("StockYdScene");
                }
                else if (rank3)
                {
                    animScript.actNow = true;
                    animScript.Action = 13;
                    Application.LoadLevel("PlazaScene");
                }
                else if (rank4)
                {
                    animScript.actNow = true;
                    animScript.Action = 18;
                    Application.LoadLevel("FieldMarsScene");
                }
                else if (rank5)
                {
                    animScript.actNow = true;
                    animScript.Action = 23;
                    Application.LoadLevel("InnWallsScene");
                }
                else if (rank6)
                {
                    animScript.actNow = true;
                    animScript.Action = 28;
                    Application.LoadLevel("MerchQtScene");
                }
                else if (rank7)
                {
                    animScript.actNow = true;
                    animScript.Action = 33;
                    Application.LoadLevel("CatacombsScene");
                }
                else if (rank8)
                {
                    animScript.actNow = true;
                    animScript.Action = 38;
                    Application.LoadLevel("IndustrialScene");
                }
                else if (rank9)
                {
                    animScript.actNow = true;
                    animScript.Action = 43;
                    Application.LoadLevel("OutWallsScene");
                }
                else if (rank10)
                {
                    animScript.actNow = true;
                    animScript.Action = 48;
                    Application.LoadLevel("EsqHillScene");
                }
                else if (rank11)
                {
                    animScript.actNow = true;
                    animScript.Action = 53;
                    Application.LoadLevel("RailNetScene");
                }
                else if (rank12)
                {
                    animScript.actNow = true;
                    animScript.Action = 58;
                    Application.LoadLevel("MonumentScene");
                }
                else if (rank13)
                {
                    animScript.actNow = true;
                    animScript.Action = 63;
                    Application.LoadLevel("PiazSigScene");
                }
            }
            else if (Oculus)
            {
                // Oculus branch: scene load only, first true rank wins, no action set.
                if (rank1) Application.LoadLevel("ForestSceneOc");
                else if (rank2) Application.LoadLevel("StockYdSceneOc");
                else if (rank3) Application.LoadLevel("PlazaSceneOc");
                else if (rank4) Application.LoadLevel("FieldMarsSceneOc");
                else if (rank5) Application.LoadLevel("InnWallsSceneOc");
                else if (rank6) Application.LoadLevel("MerchQtSceneOc");
                else if (rank7) Application.LoadLevel("CatacombsSceneOc");
                else if (rank8) Application.LoadLevel("IndustrialSceneOc");
                else if (rank9) Application.LoadLevel("OutWallsSceneOc");
                else if (rank10) Application.LoadLevel("EsqHillSceneOc");
                else if (rank11) Application.LoadLevel("RailNetSceneOc");
                else if (rank12) Application.LoadLevel("MonumentSceneOc");
                else if (rank13) Application.LoadLevel("PiazSigSceneOc");
            }
            // Start never sets both Oculus and multiplayer, so this separate if behaves like the
            // else-if in the other two buttons: at most one mode block runs per click.
            if (multiplayer)
            {
                if (rank1)
                {
                    animScript.actNow = true;
                    animScript.Action = 3;
                    // Same action numbers as default mode, so a change to one table needs the same
                    // change in the other.
                    playAssets.SendMessage("HackTheChat", "/goto Forest");
                }
                else if (rank2)
                {
                    animScript.actNow = true;
                    animScript.Action = 8;
                    // The command target "Stockyards" differs from the scene name "StockYdScene",
                    // so these strings can't be derived from the scene names.
                    playAssets.SendMessage("HackTheChat", "/goto Stockyards");
                }
                else if (rank3)
                {
                    animScript.actNow = true;
                    animScript.Action = 13;
                    playAssets.SendMessage("HackTheChat", "/goto Plaza");
                }
                else if (rank4)
                {
                    animScript.actNow = true;
                    animScript.Action = 18;
                    playAssets.SendMessage("HackTheChat", "/goto FieldMars");
                }
                else if (rank5)
                {
                    animScript.actNow = true;
                    animScript.Action = 23;
                    playAssets.SendMessage("HackTheChat", "/goto InnWalls");
                }
                else if (rank6)
                {
                    animScript.actNow = true;
                    animScript.Action = 28;
                    playAssets.SendMessage("HackTheChat", "/goto MerchQt");
                }
                else if (rank7)
                {
                    animScript.actNow = true;
                    animScript.Action = 33;
                    playAssets.SendMessage("HackTheChat", "/goto Catacombs");
                }
                else if (rank8)
                {
                    animScript.actNow = true;
                    animScript.Action = 38;
                    playAssets.SendMessage("HackTheChat", "/goto Industrial");
                }
                else if (rank9)
                {
                    animScript.actNow = true;
                    animScript.Action = 43;
                    playAssets.SendMessage("HackTheChat", "/goto OutWalls");
                }
                else if (rank10)
                {
                    animScript.actNow = true;
                    animScript.Action = 48;
                    playAssets.SendMessage("HackTheChat", "/goto EsqHill");
                }
                else if (rank11)
                {
                    animScript.actNow = true;
                    animScript.Action = 53;
                    playAssets.SendMessage("HackTheChat", "/goto RailNet");
                }
                else if (rank12)
                {
                    animScript.actNow = true;
                    animScript.Action = 58;
                    playAssets.SendMessage("HackTheChat", "/goto Monument");
                }
                else if (rank13)
                {
                    animScript.actNow = true;
                    animScript.Action = 63;
                    playAssets.SendMessage("HackTheChat", "/goto PiazSig");
                }
            }
        }
    }

    /// <summary>
    /// Per-frame copy of the rank flags before the pointer-release check, as in the other two
    /// buttons.
    /// </summary>
    void Update()
    {
        rank1 = hasRanks.Rank1;
        rank2 = hasRanks.Rank2;
        rank3 = hasRanks.Rank3;
        rank4 = hasRanks.Rank4;
        rank5 = hasRanks.Rank5;
        rank6 = hasRanks.Rank6;
        rank7 = hasRanks.Rank7;
        rank8 = hasRanks.Rank8;
        rank9 = hasRanks.Rank9;
        rank10 = hasRanks.Rank10;
        rank11 = hasRanks.Rank11;
        rank12 = hasRanks.Rank12;
        rank13 = hasRanks.Rank13;

        // Only a release of mouse button 0 in a triggered frame fires the click; holding the
        // button does not repeat it.
        if (triggered)
        {
            if (Input.GetMouseButtonUp(0))
            {
                OnMouseDown();
            }
        }
    }

    /// <summary>
    /// Only the texture is reset on entry, in case it was left showing hover or click.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (other.transform.name == "PointCollider")
        {
            me.GetComponent<Renderer>().material.mainTexture = normal;
        }
    }

    void OnTriggerStay(Collider other)
    {
        if (other.transform.name == "PointCollider")
        {
            triggered = true;
        }
    }

    /// <summary>
    /// Clearing triggered here ends pointer clicks; they resume only after a new OnTriggerStay from
    /// a "PointCollider".
    /// </summary>
    void OnTriggerExit(Collider other)
    {
        if (other.transform.name == "PointCollider")
        {
            triggered = false;
            me.GetComponent<Renderer>().material.mainTexture = normal;
        }
    }
}
