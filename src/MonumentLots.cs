/*
 * Collects the monument district's lot objects into a list that other code can index. Start calls
 * GetLots, which finds each lot by its exact scene name, saves it in a matching public field, and
 * then clears and refills lots from those fields in order. Lookups that fail store null, so every
 * lot still keeps its slot and the indexes stay fixed. Before GetLots runs, the list exists but
 * holds nothing.
 */
using System.Collections;
using UnityEngine;

public class MonumentLots : MonoBehaviour
{
    /// <summary>
    /// Starts at 0, and neither method here reads or changes it.
    /// </summary>
    public int index;

    /// <summary>
    /// These are public, so they can be set in the Inspector, but GetLots assigns every one of
    /// them. A value set there is replaced on Start, with null if no object has the matching name.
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
    public GameObject Lot45;
    public GameObject Lot46;
    public GameObject Lot47;
    public GameObject Lot48;


    /// <summary>
    /// Looked up with the same name as LotMain, so when found it is the same object that sits at
    /// index 0.
    /// </summary>
    public GameObject emptyLot;
    /// <summary>
    /// Built empty with the component, so it is never null. Readers before Start get Count 0, and
    /// entries must be cast from object to GameObject.
    /// </summary>
    public ArrayList lots = new ArrayList();

    /// <summary>
    /// Starts with all components zero, and GetLots does not set it.
    /// </summary>
    public Vector3 Lot1Pos = new Vector3();

    /// <summary>
    /// Starts with all four components zero, and GetLots does not set it.
    /// </summary>
    public Quaternion Lot1Rot = new Quaternion();

    
    // Start is called before the first frame update
    void Start()
    {
        // Unity calls this once before the first frame update. Other scripts' Start order is not
        // fixed, so they may see an empty list unless they call GetLots first.
        GetLots();
    }

    //add lots to list
    public void GetLots()
    {
        // Each GameObject.Find call searches the scene for an active object with exactly this
        // name, 50 searches per GetLots call. A renamed or inactive lot gives null.
        LotMain = GameObject.Find("Monument Main Lot");
        Lot1 = GameObject.Find("Monument Lot 1");
        Lot2 = GameObject.Find("Monument Lot 2");
        Lot3 = GameObject.Find("Monument Lot 3");
        Lot4 = GameObject.Find("Monument Lot 4");
        Lot5 = GameObject.Find("Monument Lot 5");
        Lot6 = GameObject.Find("Monument Lot 6");
        Lot7 = GameObject.Find("Monument Lot 7");
        Lot8 = GameObject.Find("Monument Lot 8");
        Lot9 = GameObject.Find("Monument Lot 9");
        Lot10 = GameObject.Find("Monument Lot 10");
        Lot11 = GameObject.Find("Monument Lot 11");
        Lot12 = GameObject.Find("Monument Lot 12");
        Lot13 = GameObject.Find("Monument Lot 13");
        Lot14 = GameObject.Find("Monument Lot 14");
        Lot15 = GameObject.Find("Monument Lot 15");
        Lot16 = GameObject.Find("Monument Lot 16");
        Lot17 = GameObject.Find("Monument Lot 17");
        Lot18 = GameObject.Find("Monument Lot 18");
        Lot19 = GameObject.Find("Monument Lot 19");
        Lot20 = GameObject.Find("Monument Lot 20");
        Lot21 = GameObject.Find("Monument Lot 21");
        Lot22 = GameObject.Find("Monument Lot 22");
        Lot23 = GameObject.Find("Monument Lot 23");
        Lot24 = GameObject.Find("Monument Lot 24");
        Lot25 = GameObject.Find("Monument Lot 25");
        Lot26 = GameObject.Find("Monument Lot 26");
        Lot27 = GameObject.Find("Monument Lot 27");
        Lot28 = GameObject.Find("Monument Lot 28");
        Lot29 = GameObject.Find("Monument Lot 29");
        Lot30 = GameObject.Find("Monument Lot 30");
        Lot31 = GameObject.Find("Monument Lot 31");
        Lot32 = GameObject.Find("Monument Lot 32");
        Lot33 = GameObject.Find("Monument Lot 33");
        Lot34 = GameObject.Find("Monument Lot 34");
        Lot35 = GameObject.Find("Monument Lot 35");
        Lot36 = GameObject.Find("Monument Lot 36");
        Lot37 = GameObject.Find("Monument Lot 37");
        Lot38 = GameObject.Find("Monument Lot 38");
        Lot39 = GameObject.Find("Monument Lot 39");
        Lot40 = GameObject.Find("Monument Lot 40");
        Lot41 = GameObject.Find("Monument Lot 41");
        Lot42 = GameObject.Find("Monument Lot 42");
        Lot43 = GameObject.Find("Monument Lot 43");
        Lot44 = GameObject.Find("Monument Lot 44");
        Lot45 = GameObject.Find("Monument Lot 45");
        Lot46 = GameObject.Find("Monument Lot 46");
        Lot47 = GameObject.Find("Monument Lot 47");
        Lot48 = GameObject.Find("Monument Lot 48");


        emptyLot = GameObject.Find("Monument Main Lot");

        // Clearing keeps repeated GetLots calls from stacking copies. The layout is index 0 for
        // the main lot, index n for lot n from 1 to 48, and index 49 for emptyLot, 50 entries in
        // all. For example, lots[48] is "Monument Lot 48".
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
        lots.Add (Lot45);
        lots.Add (Lot46);
        lots.Add (Lot47);
        lots.Add (Lot48);
        // ArrayList takes null, so this last slot exists even if the lookup failed, and lots.Count
        // is 50 after every call.
        lots.Add (emptyLot);

        // Passes the ArrayList itself, so the console shows its ToString text rather than the lot
        // names.
        Debug.Log (lots);
    }
}
