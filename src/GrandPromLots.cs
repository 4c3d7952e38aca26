/*
 * Finds the GrandProm lot objects in the scene by name and gathers them into the lots list,
 * ordered so that a list index matches the lot number. Start calls GetLots once. GetLots fills the
 * public lot fields with GameObject.Find results, then rebuilds lots from those fields: the main
 * lot first, lots 1 to 48 next, and the main lot again last. Until Start runs, lots is empty.
 */
using System.Collections;
using UnityEngine;

public class GrandPromLots : MonoBehaviour
{
    public int index;
    /// <summary>
    /// Set by GetLots from the object named GrandProm Main Lot, which replaces any value given in
    /// the Inspector; it becomes entry 0 of lots.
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
    /// Found by the same name as LotMain, so it is looked up exactly like the main lot; it fills
    /// the last slot of lots, index 49.
    /// </summary>
    public GameObject emptyLot;
    /// <summary>
    /// Untyped list of GameObject or null entries, so readers must cast each element; for example
    /// (GameObject)lots[7] gives the object named GrandProm Lot 7.
    /// </summary>
    public ArrayList lots = new ArrayList();
    public Vector3 Lot1Pos = new Vector3();
    public Quaternion Lot1Rot = new Quaternion();


    public GrandPromLots()
    {

    }

    // Use this for initialization
    void Start()
    {

        // GameObject.Find only sees active objects, so any lot that is inactive when Start runs is
        // stored as null until GetLots is called again.
        GetLots();

    }

    /// <summary>
    /// Each call rebuilds the list, so it always holds 50 entries and index N is the only entry for
    /// lot N.
    /// </summary>
    public void GetLots()
    {
        // Each lookup matches the exact object name and yields null when no active object has it,
        // so a missing or renamed lot leaves a null field rather than raising an error.
        LotMain = GameObject.Find("GrandProm Main Lot");
        Lot1 = GameObject.Find("GrandProm Lot 1");
        Lot2 = GameObject.Find("GrandProm Lot 2");
        Lot3 = GameObject.Find("GrandProm Lot 3");
        Lot4 = GameObject.Find("GrandProm Lot 4");
        Lot5 = GameObject.Find("GrandProm Lot 5");
        Lot6 = GameObject.Find("GrandProm Lot 6");
        Lot7 = GameObject.Find("GrandProm Lot 7");
        Lot8 = GameObject.Find("GrandProm Lot 8");
        Lot9 = GameObject.Find("GrandProm Lot 9");
        Lot10 = GameObject.Find("GrandProm Lot 10");
        Lot11 = GameObject.Find("GrandProm Lot 11");
        Lot12 = GameObject.Find("GrandProm Lot 12");
        Lot13 = GameObject.Find("GrandProm Lot 13");
        Lot14 = GameObject.Find("GrandProm Lot 14");
        Lot15 = GameObject.Find("GrandProm Lot 15");
        Lot16 = GameObject.Find("GrandProm Lot 16");
        Lot17 = GameObject.Find("GrandProm Lot 17");
        Lot18 = GameObject.Find("GrandProm Lot 18");
        Lot19 = GameObject.Find("GrandProm Lot 19");
        Lot20 = GameObject.Find("GrandProm Lot 20");
        Lot21 = GameObject.Find("GrandProm Lot 21");
        Lot22 = GameObject.Find("GrandProm Lot 22");
        Lot23 = GameObject.Find("GrandProm Lot 23");
        Lot24 = GameObject.Find("GrandProm Lot 24");
        Lot25 = GameObject.Find("GrandProm Lot 25");
        Lot26 = GameObject.Find("GrandProm Lot 26");
        Lot27 = GameObject.Find("GrandProm Lot 27");
        Lot28 = GameObject.Find("GrandProm Lot 28");
        Lot29 = GameObject.Find("GrandProm Lot 29");
        Lot30 = GameObject.Find("GrandProm Lot 30");
        Lot31 = GameObject.Find("GrandProm Lot 31");
        Lot32 = GameObject.Find("GrandProm Lot 32");
        Lot33 = GameObject.Find("GrandProm Lot 33");
        Lot34 = GameObject.Find("GrandProm Lot 34");
        Lot35 = GameObject.Find("GrandProm Lot 35");
        Lot36 = GameObject.Find("GrandProm Lot 36");
        Lot37 = GameObject.Find("GrandProm Lot 37");
        Lot38 = GameObject.Find("GrandProm Lot 38");
        Lot39 = GameObject.Find("GrandProm Lot 39");
        Lot40 = GameObject.Find("GrandProm Lot 40");
        Lot41 = GameObject.Find("GrandProm Lot 41");
        Lot42 = GameObject.Find("GrandProm Lot 42");
        Lot43 = GameObject.Find("GrandProm Lot 43");
        Lot44 = GameObject.Find("GrandProm Lot 44");
        Lot45 = GameObject.Find("GrandProm Lot 45");
        Lot46 = GameObject.Find("GrandProm Lot 46");
        Lot47 = GameObject.Find("GrandProm Lot 47");
        Lot48 = GameObject.Find("GrandProm Lot 48");
        emptyLot = GameObject.Find("GrandProm Main Lot");

        // Clearing first stops a repeat call from appending a second batch behind the first;
        // without it, a second call would leave 100 entries with every lot in the list twice.
        lots.Clear();
        // The order of these Add calls fixes each index: the main lot at 0, then Lot1 at 1 through
        // Lot48 at 48.
        lots.Add(LotMain);
        lots.Add(Lot1);
        lots.Add(Lot2);
        lots.Add(Lot3);
        lots.Add(Lot4);
        lots.Add(Lot5);
        lots.Add(Lot6);
        lots.Add(Lot7);
        lots.Add(Lot8);
        lots.Add(Lot9);
        lots.Add(Lot10);
        lots.Add(Lot11);
        lots.Add(Lot12);
        lots.Add(Lot13);
        lots.Add(Lot14);
        lots.Add(Lot15);
        lots.Add(Lot16);
        lots.Add(Lot17);
        lots.Add(Lot18);
        lots.Add(Lot19);
        lots.Add(Lot20);
        lots.Add(Lot21);
        lots.Add(Lot22);
        lots.Add(Lot23);
        lots.Add(Lot24);
        lots.Add(Lot25);
        lots.Add(Lot26);
        lots.Add(Lot27);
        lots.Add(Lot28);
        lots.Add(Lot29);
        lots.Add(Lot30);
        lots.Add(Lot31);
        lots.Add(Lot32);
        lots.Add(Lot33);
        lots.Add(Lot34);
        lots.Add(Lot35);
        lots.Add(Lot36);
        lots.Add(Lot37);
        lots.Add(Lot38);
        lots.Add(Lot39);
        lots.Add(Lot40);
        lots.Add(Lot41);
        lots.Add(Lot42);
        lots.Add(Lot43);
        lots.Add(Lot44);
        lots.Add(Lot45);
        lots.Add(Lot46);
        lots.Add(Lot47);
        lots.Add(Lot48);
        // ArrayList accepts null, so the entry count does not shrink when lookups fail; callers
        // must check an entry for null before using it.
        lots.Add(emptyLot);

        // Debug.Log calls ToString on the ArrayList, which returns its type name, so this line
        // records that a rebuild ran but not which lots were found.
        Debug.Log(lots);

    }

}
