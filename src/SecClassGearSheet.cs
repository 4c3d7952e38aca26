/*
 * Shows the character's secondary gear in up to six slots, each with an icon, a name text and a
 * slot label. Start finds the scene objects by name, saves each name mesh's starting text and
 * takes each icon's material, then FetchCharID waits one second, reads the character ID from the
 * "Character Sheet" object and starts CallGearInfo. CallGearInfo collects the equipped item IDs
 * into SecSlots and starts one SecEqData request per item, with slots numbered in list order. Each
 * SecEqData passes its results to ShowSlot, which stores them in fields. Update copies those
 * fields onto the materials and text meshes every frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class SecClassGearSheet : MonoBehaviour {

    /// <summary>
    /// Stays at its default until FetchCharID copies it from RetrieveCharID; CallGearInfo appends
    /// it to the gear request address.
    /// </summary>
    public int charID;
    public GameObject hasCharID;
    public GameObject player;

    /// <summary>
    /// Icon and name objects for slots 1 to 6, looked up by name in Start. Update writes a texture
    /// onto each icon's material and a text onto each name mesh every frame.
    /// </summary>
    public GameObject sec1Icon;
    public GameObject sec1Name;
    public GameObject sec2Icon;
    public GameObject sec2Name;
    public GameObject sec3Icon;
    public GameObject sec3Name;
    public GameObject sec4Icon;
    public GameObject sec4Name;
    public GameObject sec5Icon;
    public GameObject sec5Name;
    public GameObject sec6Icon;
    public GameObject sec6Name;

    /// <summary>
    /// Slot label meshes, found under the names "SecSlot1Name" to "SecSlot6Name". ShowSlot writes
    /// their text at once, not through Update.
    /// </summary>
    public GameObject secSlot1;
    public GameObject secSlot2;
    public GameObject secSlot3;
    public GameObject secSlot4;
    public GameObject secSlot5;
    public GameObject secSlot6;

    /// <summary>
    /// The text Update puts on each name mesh. It starts as the mesh's own text and is replaced by
    /// ShowSlot.
    /// </summary>
    public string sec1NameText;
    public string sec2NameText;
    public string sec3NameText;
    public string sec4NameText;
    public string sec5NameText;
    public string sec6NameText;

    /// <summary>
    /// The icon materials Update writes the textures onto.
    /// </summary>
    public Material sec1Mat;
    public Material sec2Mat;
    public Material sec3Mat;
    public Material sec4Mat;
    public Material sec5Mat;
    public Material sec6Mat;

    /// <summary>
    /// Null until ShowSlot sets them. Update assigns these every frame, so a null value leaves the
    /// icon's material with no main texture.
    /// </summary>
    public Texture sec1Tex;
    public Texture sec2Tex;
    public Texture sec3Tex;
    public Texture sec4Tex;
    public Texture sec5Tex;
    public Texture sec6Tex;

    /// <summary>
    /// Equipped item IDs in the fixed order Accessory, Emblem, Retainer, Companion, Symbol, Book,
    /// with empty categories left out. An ID's position plus one is its slot number.
    /// </summary>
    public List<int> SecSlots = new List<int>();
    /// <summary>
    /// Name texts as they were at Start, where index 0 belongs to slot 1. They refill slots that
    /// have no item.
    /// </summary>
    string[] startNameTexts;

    // Use this for initialization
    void Start() {

        // GameObject.Find returns null for a name that is missing or on an inactive object. The
        // GetComponent calls below would then throw, so all of these objects must be active when
        // Start runs.
        sec1Icon = GameObject.Find("Sec1Icon");
        sec1Name = GameObject.Find("Sec1Name");
        sec2Icon = GameObject.Find("Sec2Icon");
        sec2Name = GameObject.Find("Sec2Name");
        sec3Icon = GameObject.Find("Sec3Icon");
        sec3Name = GameObject.Find("Sec3Name");
        sec4Icon = GameObject.Find("Sec4Icon");
        sec4Name = GameObject.Find("Sec4Name");
        sec5Icon = GameObject.Find("Sec5Icon");
        sec5Name = GameObject.Find("Sec5Name");
        sec6Icon = GameObject.Find("Sec6Icon");
        sec6Name = GameObject.Find("Sec6Name");

        secSlot1 = GameObject.Find("SecSlot1Name");
        secSlot2 = GameObject.Find("SecSlot2Name");
        secSlot3 = GameObject.Find("SecSlot3Name");
        secSlot4 = GameObject.Find("SecSlot4Name");
        secSlot5 = GameObject.Find("SecSlot5Name");
        secSlot6 = GameObject.Find("SecSlot6Name");

        // These are read before anything writes to the meshes, so startNameTexts keeps the scene's
        // original texts.
        sec1NameText = sec1Name.GetComponent<TextMesh>().text;
        sec2NameText = sec2Name.GetComponent<TextMesh>().text;
        sec3NameText = sec3Name.GetComponent<TextMesh>().text;
        sec4NameText = sec4Name.GetComponent<TextMesh>().text;
        sec5NameText = sec5Name.GetComponent<TextMesh>().text;
        sec6NameText = sec6Name.GetComponent<TextMesh>().text;
        startNameTexts = new string[] { sec1NameText, sec2NameText, sec3NameText, sec4NameText, sec5NameText, sec6NameText };

        sec1Mat = sec1Icon.GetComponent<Renderer>().material;
        sec2Mat = sec2Icon.GetComponent<Renderer>().material;
        sec3Mat = sec3Icon.GetComponent<Renderer>().material;
        sec4Mat = sec4Icon.GetComponent<Renderer>().material;
        sec5Mat = sec5Icon.GetComponent<Renderer>().material;
        sec6Mat = sec6Icon.GetComponent<Renderer>().material;

        hasCharID = GameObject.Find("Character Sheet").gameObject;

        Debug.Log("About to fetch Char ID in Start");
        // The character ID is not read here. It is read after FetchCharID's one-second wait.
        StartCoroutine(FetchCharID());

    }

    public IEnumerator FetchCharID()
    {
        Debug.Log("About to fetch Char ID in FetchCharID");
        // If RetrieveCharID has not set its charID within this second, the gear request uses
        // whatever value it holds.
        yield return new WaitForSeconds(1.0f);
        charID = hasCharID.GetComponent<RetrieveCharID>().charID;
        StartCoroutine(CallGearInfo());
        Debug.Log("About to call Gear Info");

    }

    /// <summary>
    /// Because the fields are copied every frame, coroutines only change fields, and the result
    /// appears on the next frame.
    /// </summary>
    void Update() {
        sec1Mat.mainTexture = sec1Tex;
        sec2Mat.mainTexture = sec2Tex;
        sec3Mat.mainTexture = sec3Tex;
        sec4Mat.mainTexture = sec4Tex;
        sec5Mat.mainTexture = sec5Tex;
        sec6Mat.mainTexture = sec6Tex;

        sec1Name.GetComponent<TextMesh>().text = sec1NameText;
        sec2Name.GetComponent<TextMesh>().text = sec2NameText;
        sec3Name.GetComponent<TextMesh>().text = sec3NameText;
        sec4Name.GetComponent<TextMesh>().text = sec4NameText;
        sec5Name.GetComponent<TextMesh>().text = sec5NameText;
        sec6Name.GetComponent<TextMesh>().text = sec6NameText;

    }

    /// <summary>
    /// Fetches the character's secondary gear and starts one SecEqData request for each equipped
    /// item. SecSlots is emptied first, so a second call lists only the items of its own answer.
    /// </summary>
    public IEnumerator CallGearInfo() {
        Debug.Log("Calling Gear Info");

        string url = "http://game.example/unity/char_gear/" + charID;
        WWW www = new WWW(url);

        // Adds up frame time while polling. After 10 seconds the loop stops, and the unfinished
        // request is handled as a failure below.
        float elapsedTime = 0.0f;

        while (!www.isDone)
        {
            elapsedTime += Time.deltaTime;

            if (elapsedTime >= 10.0f)
            {
                break;
            }

            yield return null;
        }
        
        // On a timeout or an error the coroutine ends here. SecSlots and every slot keep their
        // previous contents.
        if (!www.isDone || !string.IsNullOrEmpty(www.error))
        {
            Debug.LogError(string.Format("Fail Whale!\n{0}", www.error));
            yield break;
        }

        string response = www.text;

        Debug.Log("About to print Json");
        Debug.Log(elapsedTime + " : " + response);

        var search = MiniJSON2.Json.Deserialize(response) as IDictionary;

        var Accessory = search["Secondary Accessory"];
        var Emblem = search["Secondary Emblem"];
        var Retainer = search["Secondary Retainer"];
        var Companion = search["Secondary Companion"];
        var Symbol = search["Secondary Symbol"];
        var Book = search["Secondary Book"];
        // The list is cleared only after a successful response, so a failed reload leaves the old
        // list in place.
        SecSlots.Clear();

        // A category is skipped when its value is null or the string "none". Otherwise its text
        // goes through Convert.ToInt32, so a number 12 or the string "12" both become 12.
        // Non-numeric text throws FormatException, which ends the coroutine.
        if (Accessory == null)
        {
            Debug.Log("no secondary accessory");
        }
        else
        {
            string accessoryCall = Accessory.ToString();

            if (accessoryCall == "none")
            {
                Debug.Log("no secondary accessory");
            }
            else
            {
                Debug.Log("Adding SecAccessory with ID " + accessoryCall);
                int accessoryInt = System.Convert.ToInt32(accessoryCall);
                SecSlots.Add(accessoryInt);
            }

        }

        if (Emblem == null)
        {
            Debug.Log("no secondary emblem");
        }
        else
        {
            string emblemCall = Emblem.ToString();

            if (emblemCall == "none")
            {
                Debug.Log("no secondary emblem");
            }
            else
            {
                Debug.Log("Adding SecEmblem with ID " + emblemCall);
                int emblemInt = System.Convert.ToInt32(emblemCall);
                SecSlots.Add(emblemInt);
            }

        }

        if (Retainer == null)
        {
            Debug.Log("no secondary retainer");
        }
        else
        {
            string retainerCall = Retainer.ToString();

            if (retainerCall == "none")
            {
                Debug.Log("no secondary retainer");
            }
            else
            {
                Debug.Log("Adding SecRetainer with ID " + retainerCall);
                int retainerInt = System.Convert.ToInt32(retainerCall);
                SecSlots.Add(retainerInt);
            }
        }

        if (Companion == null)
        {
            Debug.Log("no secondary companion");
        }
        else
        {
            string companionCall = Companion.ToString();

            if (companionCall == "none")
            {
                Debug.Log("no secondary companion");
            }
            else
            {
                Debug.Log("Adding SecCompanion with ID " + companionCall);
                int companionInt = System.Convert.ToInt32(companionCall);
                SecSlots.Add(companionInt);
            }
        }

        if (Symbol == null)
        {
            Debug.Log("no secondary symbol");
        }
        else
        {
            string symbolCall = Symbol.ToString();

            if (symbolCall == "none")
            {
                Debug.Log("no secondary symbol");
            }
            else
            {
                Debug.Log("Adding SecSymbol with ID " + symbolCall);
                int symbolInt = System.Convert.ToInt32(symbolCall);
                SecSlots.Add(symbolInt);
            }
        }

        if (Book == null)
        {
            Debug.Log("no secondary book");
        }
        else
        {
            string bookCall = Book.ToString();

            if (bookCall == "none")
            {
                Debug.Log("no secondary book");
            }
            else
            {
                Debug.Log("Adding SecBook with ID " + bookCall);
                int bookInt = System.Convert.ToInt32(bookCall);
                SecSlots.Add(bookInt);
            }
        }

        Debug.Log("Secondary Equip = " + SecSlots);

        // Example: if only Emblem and Book are set, SecSlots holds two IDs, which fill slots 1 and
        // 2. The loop below then resets slots 3 to 6.
        int slot = 1;

        foreach (int equip in SecSlots)
        {
            Debug.Log("Sending ID equip to become Equipment");
            // These requests run side by side and may finish in any order. Each one writes only
            // its own slot number.
            StartCoroutine(SecEqData(equip, slot));
            slot += 1;
        }
        // The slots past the list are emptied: their start text, no icon and no slot label.
        for (; slot <= 6; slot++)
        {
            // slot - 1 turns the slot number into an array index. For example, slot 3 takes
            // startNameTexts[2].
            ShowSlot(slot, "", startNameTexts[slot - 1], null);
        }

    }

    /// <summary>
    /// Uses the same 10-second polling rule as CallGearInfo. On failure the slot keeps what it
    /// showed before.
    /// </summary>
    public IEnumerator SecEqData(int EquipID, int slot)
    {
        Debug.Log("Starting Secondary Equipment Call Data");

        string url = "http://game.example/unity/gear_data/" + EquipID;
        WWW www = new WWW(url);

        float elapsedTime = 0.0f;

        while (!www.isDone)
        {
            elapsedTime += Time.deltaTime;

            if (elapsedTime >= 10.0f)
            {
                break;
            }

            yield return null;
        }

        if (!www.isDone || !string.IsNullOrEmpty(www.error))
        {
            Debug.LogError(string.Format("Fail Whale!\n{0}", www.error));
            yield break;
        }

        string response = www.text;

        Debug.Log(elapsedTime + " : " + response);


        var search = MiniJSON2.Json.Deserialize(response) as IDictionary;

        // A value that is not a string comes back null from "as string". Rank is converted with
        // ToString instead, so a numeric rank also works.
        string eqName = search["name"] as string;
        string eqType = search["type"] as string;
        var eqRank = search["rank"];
        string eqRating = search["rating"] as string;
        string eqSlot = search["slot"] as string;

        var rankName = eqRank.ToString();

        Debug.Log("Rank " + rankName + " " + eqName);
        // For example, rank 2 with the name Sword gives "Rank 2 Sword".
        string eqText = "Rank " + rankName + " " + eqName;

        string textureCall = "GameTextures/Equipment/" + eqName;
        Debug.Log(textureCall);
        // Resources.Load searches Resources folders by path and returns null when no asset
        // matches. In that case the icon goes blank on the next Update.
        var eqTexLoad = Resources.Load(textureCall) as Texture;
        ShowSlot(slot, eqSlot, eqText, eqTexLoad);
    }

    /// <summary>
    /// A slot number outside 1 to 6 changes nothing. The label is written immediately, while the
    /// text and texture wait for Update.
    /// </summary>
    public void ShowSlot(int slot, string eqSlot, string eqText, Texture eqTexLoad)
    {
        if (slot == 1)
        {
            secSlot1.GetComponent<TextMesh>().text = eqSlot;
            sec1NameText = eqText;
            sec1Tex = eqTexLoad;
        }

        if (slot == 2)
        {
            secSlot2.GetComponent<TextMesh>().text = eqSlot;
            sec2NameText = eqText;
            sec2Tex = eqTexLoad;
        }

        if (slot == 3)
        {
            secSlot3.GetComponent<TextMesh>().text = eqSlot;
            sec3NameText = eqText;
            sec3Tex = eqTexLoad;
        }

        if (slot == 4)
        {
            secSlot4.GetComponent<TextMesh>().text = eqSlot;
            sec4NameText = eqText;
            sec4Tex = eqTexLoad;
        }

        if (slot == 5)
        {
            secSlot5.GetComponent<TextMesh>().text = eqSlot;
            sec5NameText = eqText;
            sec5Tex = eqTexLoad;
        }

        if (slot == 6)
        {
            secSlot6.GetComponent<TextMesh>().text = eqSlot;
            sec6NameText = eqText;
            sec6Tex = eqTexLoad;
        }
    }


}
