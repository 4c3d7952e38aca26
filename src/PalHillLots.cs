/*
 * Finds the PalHill lot objects by their scene names and gathers them into one indexed list when
 * the component starts. GetLots is the only worker: it assigns the main lot, lots 1 to 49 and
 * emptyLot from GameObject.Find, then rebuilds lots from those fields in a fixed order. Because of
 * that order, lot n sits at index n, the main lot at index 0 and emptyLot at the final index, 50.
 * The list holds references found at the last call, so scene changes made later only show up after
 * GetLots runs again.
 */
using UnityEngine;
using System.Collections;

public class PalHillLots : MonoBehaviour {

    public int index;
    public GameObject LotMain, Lot1, Lot2, Lot3, Lot4, Lot5, Lot6, Lot7, Lot8, Lot9, Lot10, Lot11, Lot12, Lot13, Lot14, Lot15, Lot16, Lot17, Lot18, Lot19, Lot20, Lot21, Lot22, Lot23, Lot24, Lot25, Lot26, Lot27, Lot28, Lot29, Lot30, Lot31, Lot32, Lot33, Lot34, Lot35, Lot36, Lot37, Lot38, Lot39, Lot40, Lot41, Lot42, Lot43, Lot44, Lot45,Lot46, Lot47, Lot48, Lot49;
    public GameObject emptyLot;
    /// <summary>
    /// Holds GameObject references as object; callers cast entries back, and null entries stand for
    /// lots whose names were not found among active objects.
    /// </summary>
    public ArrayList lots = new ArrayList();
    public Vector3 Lot1Pos;
    public Quaternion Lot1Rot;
    void Start()
    {
		// Runs once when Unity starts this component, so lots is empty before this point.
		GetLots ();
    }


	/// <summary>
	/// Each call rebuilds lots, so it always holds 51 entries.
	/// </summary>
	public void GetLots()
	{
		// Each Find returns the first active object with exactly this name, or null; a missing lot
		// does not stop the remaining lookups.
		LotMain = GameObject.Find ("PalHill Main Lot");
        Lot1 = GameObject.Find("PalHill Lot 1");
        Lot2 = GameObject.Find("PalHill Lot 2");
        Lot3 = GameObject.Find("PalHill Lot 3");
        Lot4 = GameObject.Find("PalHill Lot 4");
        Lot5 = GameObject.Find("PalHill Lot 5");
        Lot6 = GameObject.Find("PalHill Lot 6");
        Lot7 = GameObject.Find("PalHill Lot 7");
        Lot8 = GameObject.Find("PalHill Lot 8");
        Lot9 = GameObject.Find("PalHill Lot 9");
        Lot10 = GameObject.Find("PalHill Lot 10");
        Lot11= GameObject.Find("PalHill Lot 11");
        Lot12 = GameObject.Find("PalHill Lot 12");
        Lot13 = GameObject.Find("PalHill Lot 13");
        Lot14 = GameObject.Find("PalHill Lot 14");
        Lot15 = GameObject.Find("PalHill Lot 15");
        Lot16 = GameObject.Find("PalHill Lot 16");
        Lot17 = GameObject.Find("PalHill Lot 17");
        Lot18 = GameObject.Find("PalHill Lot 18");
        Lot19 = GameObject.Find("PalHill Lot 19");
        Lot20 = GameObject.Find("PalHill Lot 20");
        Lot21 = GameObject.Find("PalHill Lot 21");
        Lot22 = GameObject.Find("PalHill Lot 22");
        Lot23 = GameObject.Find("PalHill Lot 23");
        Lot24 = GameObject.Find("PalHill Lot 24");
        Lot25 = GameObject.Find("PalHill Lot 25");
        Lot26 = GameObject.Find("PalHill Lot 26");
        Lot27 = GameObject.Find("PalHill Lot 27");
        Lot28 = GameObject.Find("PalHill Lot 28");
        Lot29 = GameObject.Find("PalHill Lot 29");
        Lot30 = GameObject.Find("PalHill Lot 30");
        Lot31 = GameObject.Find("PalHill Lot 31");
        Lot32 = GameObject.Find("PalHill Lot 32");
        Lot33 = GameObject.Find("PalHill Lot 33");
        Lot34 = GameObject.Find("PalHill Lot 34");
        Lot35 = GameObject.Find("PalHill Lot 35");
        Lot36 = GameObject.Find("PalHill Lot 36");
        Lot37 = GameObject.Find("PalHill Lot 37");
        Lot38 = GameObject.Find("PalHill Lot 38");
        Lot39 = GameObject.Find("PalHill Lot 39");
        Lot40 = GameObject.Find("PalHill Lot 40");
        Lot41 = GameObject.Find("PalHill Lot 41");
        Lot42 = GameObject.Find("PalHill Lot 42");
        Lot43 = GameObject.Find("PalHill Lot 43");
        Lot44 = GameObject.Find("PalHill Lot 44");
        Lot45 = GameObject.Find("PalHill Lot 45");
        Lot46 = GameObject.Find("PalHill Lot 46");
        Lot47 = GameObject.Find("PalHill Lot 47");
        Lot48 = GameObject.Find("PalHill Lot 48");
        Lot49 = GameObject.Find("PalHill Lot 49");


        // Same name as LotMain, so indices 0 and 50 end up holding the same reference, or null in
        // both places.
        emptyLot = GameObject.Find("PalHill Main Lot");


        // Clear makes GetLots repeatable; a second call without it would leave 102 entries, with
        // every lot appearing twice.
        lots.Clear();
        // Order defines the index mapping: LotMain at 0, then Lot1 through Lot49 at indices 1
        // through 49.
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
        lots.Add(Lot49);
        // Final entry at index 50; null is accepted by Add, so the entry is present even if the
        // lookup failed.
        lots.Add(emptyLot);

        // Passes the list object itself, so the console shows ArrayList's ToString output, its
        // type name, rather than the lots.
        Debug.Log(lots);




	}


}
