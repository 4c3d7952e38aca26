/*
 * Collects the mine district's lot objects from the scene into one indexed list. On Start, GetLots
 * finds each lot by its exact name, stores it in a matching public field, and then refills the
 * lots list from those fields in a fixed order. A lot that is missing or inactive is stored as
 * null, and its list slot is kept. The list is empty until GetLots has run.
 */
using System.Collections;
using UnityEngine;

public class MinesLots : MonoBehaviour
{
    /// <summary>
    /// Starts at 0, and neither method here reads or changes it.
    /// </summary>
    public int index;

    /// <summary>
    /// These are public, so they appear in the Inspector, but GetLots assigns each of them and
    /// replaces any value set there. A name that does not match gives null.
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

    /// <summary>
    /// Uses the same scene name as LotMain, so when found it is the same object as lots[0].
    /// </summary>
    public GameObject emptyLot;
    /// <summary>
    /// GetLots does not assign this field, so it keeps whatever value it was given from outside
    /// this class, or null.
    /// </summary>
    public GameObject District;
    /// <summary>
    /// Created empty, so code that reads it before Start sees zero entries instead of null. Entries
    /// come out as object and need a cast to GameObject.
    /// </summary>
    public ArrayList lots = new ArrayList();

    /// <summary>
    /// Starts with all components zero, and GetLots does not set it.
    /// </summary>
    public Vector3 Lot1Pos = new Vector3();

    /// <summary>
    /// All four components start at zero, and GetLots does not set it.
    /// </summary>
    public Quaternion Lot1Rot = new Quaternion();

    
    // Start is called before the first frame update
    void Start()
    {
        // Runs once before the first frame update. Other scripts' Start order is not fixed, so
        // they may read lots before it is filled unless they call GetLots.
        GetLots();
    }

    //add lots to list
    public void GetLots()
    {
        // Each GameObject.Find call searches the scene for an active object with exactly this
        // name, 40 searches per GetLots call. A renamed or inactive lot yields null.
        LotMain = GameObject.Find("Mines Main Lot");
        Lot1 = GameObject.Find("Mines Lot 1");
        Lot2 = GameObject.Find("Mines Lot 2");
        Lot3 = GameObject.Find("Mines Lot 3");
        Lot4 = GameObject.Find("Mines Lot 4");
        Lot5 = GameObject.Find("Mines Lot 5");
        Lot6 = GameObject.Find("Mines Lot 6");
        Lot7 = GameObject.Find("Mines Lot 7");
        Lot8 = GameObject.Find("Mines Lot 8");
        Lot9 = GameObject.Find("Mines Lot 9");
        Lot10 = GameObject.Find("Mines Lot 10");
        Lot11 = GameObject.Find("Mines Lot 11");
        Lot12 = GameObject.Find("Mines Lot 12");
        Lot13 = GameObject.Find("Mines Lot 13");
        Lot14 = GameObject.Find("Mines Lot 14");
        Lot15 = GameObject.Find("Mines Lot 15");
        Lot16 = GameObject.Find("Mines Lot 16");
        Lot17 = GameObject.Find("Mines Lot 17");
        Lot18 = GameObject.Find("Mines Lot 18");
        Lot19 = GameObject.Find("Mines Lot 19");
        Lot20 = GameObject.Find("Mines Lot 20");
        Lot21 = GameObject.Find("Mines Lot 21");
        Lot22 = GameObject.Find("Mines Lot 22");
        Lot23 = GameObject.Find("Mines Lot 23");
        Lot24 = GameObject.Find("Mines Lot 24");
        Lot25 = GameObject.Find("Mines Lot 25");
        Lot26 = GameObject.Find("Mines Lot 26");
        Lot27 = GameObject.Find("Mines Lot 27");
        Lot28 = GameObject.Find("Mines Lot 28");
        Lot29 = GameObject.Find("Mines Lot 29");
        Lot30 = GameObject.Find("Mines Lot 30");
        Lot31 = GameObject.Find("Mines Lot 31");
        Lot32 = GameObject.Find("Mines Lot 32");
        Lot33 = GameObject.Find("Mines Lot 33");
        Lot34 = GameObject.Find("Mines Lot 34");
        Lot35 = GameObject.Find("Mines Lot 35");
        Lot36 = GameObject.Find("Mines Lot 36");
        Lot37 = GameObject.Find("Mines Lot 37");
        Lot38 = GameObject.Find("Mines Lot 38");

        // Same lookup as LotMain, so both ends of the list point at one object.
        emptyLot = GameObject.Find("Mines Main Lot");

        lots.Clear ();
        // The list is index 0 for the main lot, indexes 1 to 38 for the matching lot numbers, and
        // index 39 for emptyLot, 40 entries in all. Each GetLots call rebuilds the list.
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
        // ArrayList accepts null, so a null here still fills the last slot and lots.Count stays
        // 40.
        lots.Add (emptyLot);

        // The argument is the ArrayList object, so the log shows its ToString text rather than
        // each lot.
        Debug.Log (lots);
    }
}
