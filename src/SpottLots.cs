/*
 * Collects the Spotting lot objects from the scene into one ordered list when the component
 * starts. GetLots resolves the main lot and lots 1 to 39 by their exact object names, keeps each
 * result in a matching public field, and then fills lots from those fields. Index 0 holds the main
 * lot, indices 1 to 39 hold the numbered lots, and index 40 holds emptyLot. Code elsewhere can
 * then select a lot by its number through lots.
 */
using System.Collections;
using UnityEngine;

public class SpottLots : MonoBehaviour
{
    public int index;
    /// <summary>
    /// Filled by GetLots from the scene, so a value set in the Inspector does not survive Start.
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
    /// <summary>
    /// Found by the same name as LotMain, so it refers to the same object as LotMain or, if that
    /// object is absent, is null like it.
    /// </summary>
    public GameObject emptyLot;
    /// <summary>
    /// Holds GameObject references as plain objects, so readers must cast them, and a failed lookup
    /// leaves a null element.
    /// </summary>
    public ArrayList lots = new ArrayList();
    public Vector3 Lot1Pos = new Vector3();
    public Quaternion Lot1Rot = new Quaternion();

    // Start is called before the first frame update
    void Start()
    {
        // Builds the list once at startup; objects added to the scene later need another GetLots
        // call.
        GetLots();

    }

    /// <summary>
    /// Each call rebuilds the list, so calling this again still leaves 41 entries.
    /// </summary>
    public void GetLots()
    {
        // Each Find looks for an active object with exactly this name and returns null when none
        // matches, so a typo or an inactive lot silently becomes a null field.
        LotMain = GameObject.Find("Spotting Main Lot");
        Lot1 = GameObject.Find("Spotting Lot 1");
        Lot2 = GameObject.Find("Spotting Lot 2");
        Lot3 = GameObject.Find("Spotting Lot 3");
        Lot4 = GameObject.Find("Spotting Lot 4");
        Lot5 = GameObject.Find("Spotting Lot 5");
        Lot6 = GameObject.Find("Spotting Lot 6");
        Lot7 = GameObject.Find("Spotting Lot 7");
        Lot8 = GameObject.Find("Spotting Lot 8");
        Lot9 = GameObject.Find("Spotting Lot 9");
        Lot10 = GameObject.Find("Spotting Lot 10");
        Lot11 = GameObject.Find("Spotting Lot 11");
        Lot12 = GameObject.Find("Spotting Lot 12");
        Lot13 = GameObject.Find("Spotting Lot 13");
        Lot14 = GameObject.Find("Spotting Lot 14");
        Lot15 = GameObject.Find("Spotting Lot 15");
        Lot16 = GameObject.Find("Spotting Lot 16");
        Lot17 = GameObject.Find("Spotting Lot 17");
        Lot18 = GameObject.Find("Spotting Lot 18");
        Lot19 = GameObject.Find("Spotting Lot 19");
        Lot20 = GameObject.Find("Spotting Lot 20");
        Lot21 = GameObject.Find("Spotting Lot 21");
        Lot22 = GameObject.Find("Spotting Lot 22");
        Lot23 = GameObject.Find("Spotting Lot 23");
        Lot24 = GameObject.Find("Spotting Lot 24");
        Lot25 = GameObject.Find("Spotting Lot 25");
        Lot26 = GameObject.Find("Spotting Lot 26");
        Lot27 = GameObject.Find("Spotting Lot 27");
        Lot28 = GameObject.Find("Spotting Lot 28");
        Lot29 = GameObject.Find("Spotting Lot 29");
        Lot30 = GameObject.Find("Spotting Lot 30");
        Lot31 = GameObject.Find("Spotting Lot 31");
        Lot32 = GameObject.Find("Spotting Lot 32");
        Lot33 = GameObject.Find("Spotting Lot 33");
        Lot34 = GameObject.Find("Spotting Lot 34");
        Lot35 = GameObject.Find("Spotting Lot 35");
        Lot36 = GameObject.Find("Spotting Lot 36");
        Lot37 = GameObject.Find("Spotting Lot 37");
        Lot38 = GameObject.Find("Spotting Lot 38");
        Lot39 = GameObject.Find("Spotting Lot 39");
        emptyLot = GameObject.Find("Spotting Main Lot");

        // Emptying the list first keeps the count fixed across calls. The list takes the
        // references as they are now, so later field changes are not reflected in it.
        lots.Clear();
        // The main lot sits at index 0, which makes each lot's index equal its number: lots[1] is
        // Lot1 and lots[39] is Lot39.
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
        // This is index 40, the last slot, and it holds the main lot object again.
        lots.Add(emptyLot);
        // Logs the ArrayList via ToString, which shows its type rather than the individual lots.
        Debug.Log(lots);
    }



}
