/*
 * Finds "Fish Main Lot" and "Fish Lot 1" to "Fish Lot 37" by name and packs them into lots, with
 * index 0 for the main lot and index n for lot n. Start does this once, and GetLots can be run
 * again. Each run refreshes the public fields before copying them into the list. The final entry
 * is looked up with the same name as the main lot, so the list begins and ends with the same
 * object when that object exists.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

public class FishLots : MonoBehaviour
{
    public int index;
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
    /// <summary>
    /// Filled from the same name as LotMain, so both fields normally refer to one object.
    /// </summary>
    public GameObject emptyLot;



    /// <summary>
    /// After GetLots runs, lots[0] is the main lot, lots[1] to lots[37] are the numbered lots and
    /// lots[38] is emptyLot. When the main lot is present, lots[0] and lots[38] are the same
    /// object.
    /// </summary>
    public ArrayList lots = new ArrayList();

    public Vector3 Lot1Pos;
    public Quaternion Lot1Rot;


    void Start()
    {
        GetLots();
    }

    /// <summary>
    /// Each call rebuilds lots, so it always holds 39 entries.
    /// </summary>
    public void GetLots()
    {
        // These assignments replace any Inspector values. Find returns null for a name with no
        // active match, and that null is passed on into lots.
        LotMain = GameObject.Find("Fish Main Lot");
        Lot1 = GameObject.Find("Fish Lot 1");
        Lot2 = GameObject.Find("Fish Lot 2");
        Lot3 = GameObject.Find("Fish Lot 3");
        Lot4 = GameObject.Find("Fish Lot 4");
        Lot5 = GameObject.Find("Fish Lot 5");
        Lot6 = GameObject.Find("Fish Lot 6");
        Lot7 = GameObject.Find("Fish Lot 7");
        Lot8 = GameObject.Find("Fish Lot 8");
        Lot9 = GameObject.Find("Fish Lot 9");
        Lot10 = GameObject.Find("Fish Lot 10");
        Lot11 = GameObject.Find("Fish Lot 11");
        Lot12 = GameObject.Find("Fish Lot 12");
        Lot13 = GameObject.Find("Fish Lot 13");
        Lot14 = GameObject.Find("Fish Lot 14");
        Lot15 = GameObject.Find("Fish Lot 15");
        Lot16 = GameObject.Find("Fish Lot 16");
        Lot17 = GameObject.Find("Fish Lot 17");
        Lot18 = GameObject.Find("Fish Lot 18");
        Lot19 = GameObject.Find("Fish Lot 19");
        Lot20 = GameObject.Find("Fish Lot 20");
        Lot21 = GameObject.Find("Fish Lot 21");
        Lot22 = GameObject.Find("Fish Lot 22");
        Lot23 = GameObject.Find("Fish Lot 23");
        Lot24 = GameObject.Find("Fish Lot 24");
        Lot25 = GameObject.Find("Fish Lot 25");
        Lot26 = GameObject.Find("Fish Lot 26");
        Lot27 = GameObject.Find("Fish Lot 27");
        Lot28 = GameObject.Find("Fish Lot 28");
        Lot29 = GameObject.Find("Fish Lot 29");
        Lot30 = GameObject.Find("Fish Lot 30");
        Lot31 = GameObject.Find("Fish Lot 31");
        Lot32 = GameObject.Find("Fish Lot 32");
        Lot33 = GameObject.Find("Fish Lot 33");
        Lot34 = GameObject.Find("Fish Lot 34");
        Lot35 = GameObject.Find("Fish Lot 35");
        Lot36 = GameObject.Find("Fish Lot 36");
        Lot37 = GameObject.Find("Fish Lot 37");
        emptyLot = GameObject.Find("Fish Main Lot");

        // Without this Clear, each repeat call would append 39 more entries after the existing
        // ones.
        lots.Clear();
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
        // Appended after the numbered lots, so they keep indices 1 to 37.
        lots.Add(emptyLot);
        // Prints only the ArrayList type name, not the entries.
        Debug.Log(lots);
    }
}
