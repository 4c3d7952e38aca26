/*
 * Finds "Foreign Main Lot" and "Foreign Lot 1" to "Foreign Lot 45" by name and stores them in lots
 * by number: index 0 is the main lot and index n is lot n. Start calls GetLots once, and later
 * calls repeat the whole lookup. Each run overwrites the public fields and then rebuilds the list
 * from them, so the fields and lots match after each call. The last entry comes from a second
 * lookup of the main lot's name, so the list begins and ends with the same object when that object
 * exists.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

public class ForeignLots : MonoBehaviour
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
    public GameObject Lot38;
    public GameObject Lot39;
    public GameObject Lot40;
    public GameObject Lot41;
    public GameObject Lot42;
    public GameObject Lot43;
    public GameObject Lot44;
    public GameObject Lot45;
    /// <summary>
    /// Looked up with the main lot's name, so it normally holds the same object as LotMain.
    /// </summary>
    public GameObject emptyLot;

    

    /// <summary>
    /// After GetLots runs, the list has 1 + 45 + 1 = 47 entries. lots[0] is the main lot, lots[1]
    /// to lots[45] are the numbered lots and lots[46] is emptyLot, which matches lots[0].
    /// </summary>
    public ArrayList lots = new ArrayList();

    public Vector3 Lot1Pos;
    public Quaternion Lot1Rot;


    void Start()
    {
        GetLots();
    }

    /// <summary>
    /// Each call rebuilds lots, so it always holds 47 entries.
    /// </summary>
    public void GetLots()
    {
        // Find matches only active objects, and any name with no match stores null, replacing
        // whatever the Inspector held.
        LotMain = GameObject.Find("Foreign Main Lot");
        Lot1 = GameObject.Find("Foreign Lot 1");
        Lot2 = GameObject.Find("Foreign Lot 2");
        Lot3 = GameObject.Find("Foreign Lot 3");
        Lot4 = GameObject.Find("Foreign Lot 4");
        Lot5 = GameObject.Find("Foreign Lot 5");
        Lot6 = GameObject.Find("Foreign Lot 6");
        Lot7 = GameObject.Find("Foreign Lot 7");
        Lot8 = GameObject.Find("Foreign Lot 8");
        Lot9 = GameObject.Find("Foreign Lot 9");
        Lot10 = GameObject.Find("Foreign Lot 10");
        Lot11 = GameObject.Find("Foreign Lot 11");
        Lot12 = GameObject.Find("Foreign Lot 12");
        Lot13 = GameObject.Find("Foreign Lot 13");
        Lot14 = GameObject.Find("Foreign Lot 14");
        Lot15 = GameObject.Find("Foreign Lot 15");
        Lot16 = GameObject.Find("Foreign Lot 16");
        Lot17 = GameObject.Find("Foreign Lot 17");
        Lot18 = GameObject.Find("Foreign Lot 18");
        Lot19 = GameObject.Find("Foreign Lot 19");
        Lot20 = GameObject.Find("Foreign Lot 20");
        Lot21 = GameObject.Find("Foreign Lot 21");
        Lot22 = GameObject.Find("Foreign Lot 22");
        Lot23 = GameObject.Find("Foreign Lot 23");
        Lot24 = GameObject.Find("Foreign Lot 24");
        Lot25 = GameObject.Find("Foreign Lot 25");
        Lot26 = GameObject.Find("Foreign Lot 26");
        Lot27 = GameObject.Find("Foreign Lot 27");
        Lot28 = GameObject.Find("Foreign Lot 28");
        Lot29 = GameObject.Find("Foreign Lot 29");
        Lot30 = GameObject.Find("Foreign Lot 30");
        Lot31 = GameObject.Find("Foreign Lot 31");
        Lot32 = GameObject.Find("Foreign Lot 32");
        Lot33 = GameObject.Find("Foreign Lot 33");
        Lot34 = GameObject.Find("Foreign Lot 34");
        Lot35 = GameObject.Find("Foreign Lot 35");
        Lot36 = GameObject.Find("Foreign Lot 36");
        Lot37 = GameObject.Find("Foreign Lot 37");
        Lot38 = GameObject.Find("Foreign Lot 38");
        Lot39 = GameObject.Find("Foreign Lot 39");
        Lot40 = GameObject.Find("Foreign Lot 40");
        Lot41 = GameObject.Find("Foreign Lot 41");
        Lot42 = GameObject.Find("Foreign Lot 42");
        Lot43 = GameObject.Find("Foreign Lot 43");
        Lot44 = GameObject.Find("Foreign Lot 44");
        Lot45 = GameObject.Find("Foreign Lot 45");
        // Find runs a second time here instead of copying LotMain. When exactly one active object
        // has that name, both fields get it.
        emptyLot = GameObject.Find("Foreign Main Lot");

        // Clearing keeps the count at 47. Without it, each extra call would append another 47
        // entries.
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
        lots.Add(Lot38);
        lots.Add(Lot39);
        lots.Add(Lot40);
        lots.Add(Lot41);
        lots.Add(Lot42);
        lots.Add(Lot43);
        lots.Add(Lot44);
        lots.Add(Lot45);
        // Appended last, at index 46, so lots 1 to 45 keep their numbered positions.
        lots.Add(emptyLot);
        // Prints the ArrayList type name rather than its contents.
        Debug.Log(lots);
    }
}
