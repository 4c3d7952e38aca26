/*
 * Builds an ordered list of the militia compound's lot objects in the scene. Start calls GetLots
 * once, and GetLots looks up each lot object by its exact scene name and stores it in its own
 * public field. It then rebuilds the shared lots list from those fields in a fixed order, so other
 * code can reach a lot by its index. Lookups that find nothing leave null in both the field and
 * the list. The list stays empty until GetLots has run.
 */
using System.Collections;
using UnityEngine;

public class MilitiaCompLots : MonoBehaviour
{
    /// <summary>
    /// Starts at 0, and neither Start nor GetLots reads or changes it.
    /// </summary>
    public int index;

    /// <summary>
    /// These fields are public, so they show in the Inspector, but GetLots assigns every one of
    /// them. Any value set there lasts only until Start runs, and a name that Find does not match
    /// replaces it with null.
    /// </summary>
    public GameObject LotMain;
    public GameObject Lot1;
    public GameObject Lot2;
    public GameObject Lot3;
    public GameObject Lot4;
    public GameObject Lot5;
    public GameObject Lot6;
    public GameObject Lot7;
    public GameObject Lot8;
    public GameObject Lot9;
    public GameObject Lot10;
    public GameObject Lot11;
    public GameObject Lot12;
    public GameObject Lot13;
    public GameObject Lot14;
    public GameObject Lot15;
    public GameObject Lot16;
    public GameObject Lot17;
    public GameObject Lot18;
    public GameObject Lot19;
    public GameObject Lot20;
    public GameObject Lot21;
    public GameObject Lot22;
    public GameObject Lot23;
    public GameObject Lot24;
    public GameObject Lot25;
    public GameObject Lot26;
    public GameObject Lot27;
    public GameObject Lot28;
    public GameObject Lot29;
    public GameObject Lot30;
    public GameObject Lot31;
    public GameObject Lot32;
    public GameObject Lot33;
    public GameObject Lot34;
    public GameObject Lot35;
    public GameObject Lot36;
    public GameObject Lot37;
    public GameObject Lot38;
    public GameObject Lot39;
    public GameObject Lot40;
    public GameObject Lot41;
    public GameObject Lot42;
    public GameObject Lot43;
    public GameObject Lot44;

    /// <summary>
    /// Looked up under the same scene name as LotMain, so when that object exists this is the same
    /// object, and it appears at both the first and the last index of lots.
    /// </summary>
    public GameObject emptyLot;
    /// <summary>
    /// Created empty with the component, so a reader that runs before Start gets a list with Count
    /// 0 rather than null. Entries are typed as object and must be cast back to GameObject.
    /// </summary>
    public ArrayList lots = new ArrayList();

    /// <summary>
    /// Starts with all components zero, and GetLots does not set it.
    /// </summary>
    public Vector3 Lot1Pos = new Vector3();

    /// <summary>
    /// Like Lot1Pos, it starts with all four components zero, and GetLots does not set it.
    /// </summary>
    public Quaternion Lot1Rot = new Quaternion();

    
    // Start is called before the first frame update
    void Start()
    {
        // Unity calls Start once before this object's first frame update. Another script's Start
        // may run earlier, so a reader there can see an empty list unless it calls GetLots itself.
        GetLots();
    }

    //add lots to list
    public void GetLots()
    {
        // GameObject.Find matches only active objects by exact name and searches the scene on each
        // call, so this method makes 46 searches. A renamed or inactive lot comes back null.
        LotMain = GameObject.Find("MilitiaComp Main Lot");
        Lot1 = GameObject.Find("MilitiaComp Lot 1");
        Lot2 = GameObject.Find("MilitiaComp Lot 2");
        Lot3 = GameObject.Find("MilitiaComp Lot 3");
        Lot4 = GameObject.Find("MilitiaComp Lot 4");
        Lot5 = GameObject.Find("MilitiaComp Lot 5");
        Lot6 = GameObject.Find("MilitiaComp Lot 6");
        Lot7 = GameObject.Find("MilitiaComp Lot 7");
        Lot8 = GameObject.Find("MilitiaComp Lot 8");
        Lot9 = GameObject.Find("MilitiaComp Lot 9");
        Lot10 = GameObject.Find("MilitiaComp Lot 10");
        Lot11 = GameObject.Find("MilitiaComp Lot 11");
        Lot12 = GameObject.Find("MilitiaComp Lot 12");
        Lot13 = GameObject.Find("MilitiaComp Lot 13");
        Lot14 = GameObject.Find("MilitiaComp Lot 14");
        Lot15 = GameObject.Find("MilitiaComp Lot 15");
        Lot16 = GameObject.Find("MilitiaComp Lot 16");
        Lot17 = GameObject.Find("MilitiaComp Lot 17");
        Lot18 = GameObject.Find("MilitiaComp Lot 18");
        Lot19 = GameObject.Find("MilitiaComp Lot 19");
        Lot20 = GameObject.Find("MilitiaComp Lot 20");
        Lot21 = GameObject.Find("MilitiaComp Lot 21");
        Lot22 = GameObject.Find("MilitiaComp Lot 22");
        Lot23 = GameObject.Find("MilitiaComp Lot 23");
        Lot24 = GameObject.Find("MilitiaComp Lot 24");
        Lot25 = GameObject.Find("MilitiaComp Lot 25");
        Lot26 = GameObject.Find("MilitiaComp Lot 26");
        Lot27 = GameObject.Find("MilitiaComp Lot 27");
        Lot28 = GameObject.Find("MilitiaComp Lot 28");
        Lot29 = GameObject.Find("MilitiaComp Lot 29");
        Lot30 = GameObject.Find("MilitiaComp Lot 30");
        Lot31 = GameObject.Find("MilitiaComp Lot 31");
        Lot32 = GameObject.Find("MilitiaComp Lot 32");
        Lot33 = GameObject.Find("MilitiaComp Lot 33");
        Lot34 = GameObject.Find("MilitiaComp Lot 34");
        Lot35 = GameObject.Find("MilitiaComp Lot 35");
        Lot36 = GameObject.Find("MilitiaComp Lot 36");
        Lot37 = GameObject.Find("MilitiaComp Lot 37");
        Lot38 = GameObject.Find("MilitiaComp Lot 38");
        Lot39 = GameObject.Find("MilitiaComp Lot 39");
        Lot40 = GameObject.Find("MilitiaComp Lot 40");
        Lot41 = GameObject.Find("MilitiaComp Lot 41");
        Lot42 = GameObject.Find("MilitiaComp Lot 42");
        Lot43 = GameObject.Find("MilitiaComp Lot 43");
        Lot44 = GameObject.Find("MilitiaComp Lot 44");

        emptyLot = GameObject.Find("MilitiaComp Main Lot");

        // Clearing first means a second GetLots call replaces the list instead of appending
        // another 46 entries. The layout is index 0 for the main lot, index n for lot n from 1 to
        // 44, and index 45 for emptyLot. For example, lots[44] holds "MilitiaComp Lot 44" and
        // lots.Count is 46.
        lots.Clear ();
        lots.Add (LotMain);
        lots.Add (Lot1);
        lots.Add (Lot2);
        lots.Add (Lot3);
        lots.Add (Lot4);
        lots.Add (Lot5);
        lots.Add (Lot6);
        lots.Add (Lot7);
        lots.Add (Lot8);
        lots.Add (Lot9);
        lots.Add (Lot10);
        lots.Add (Lot11);
        lots.Add (Lot12);
        lots.Add (Lot13);
        lots.Add (Lot14);
        lots.Add (Lot15);
        lots.Add (Lot16);
        lots.Add (Lot17);
        lots.Add (Lot18);
        lots.Add (Lot19);
        lots.Add (Lot20);
        lots.Add (Lot21);
        lots.Add (Lot22);
        lots.Add (Lot23);
        lots.Add (Lot24);
        lots.Add (Lot25);
        lots.Add (Lot26);
        lots.Add (Lot27);
        lots.Add (Lot28);
        lots.Add (Lot29);
        lots.Add (Lot30);
        lots.Add (Lot31);
        lots.Add (Lot32);
        lots.Add (Lot33);
        lots.Add (Lot34);
        lots.Add (Lot35);
        lots.Add (Lot36);
        lots.Add (Lot37);
        lots.Add (Lot38);
        lots.Add (Lot39);
        lots.Add (Lot40);
        lots.Add (Lot41);
        lots.Add (Lot42);
        lots.Add (Lot43);
        lots.Add (Lot44);
        // ArrayList accepts null, so a lot that was not found still takes up its slot and later
        // indexes do not shift.
        lots.Add (emptyLot);

        // Debug.Log is given the ArrayList itself, so the console shows the list object's ToString
        // text, not the lot names.
        Debug.Log (lots);
        
    }
}
