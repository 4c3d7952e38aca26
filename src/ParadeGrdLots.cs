/*
 * Gathers the ParadeGrd lot objects from the scene by exact name and stores them in one list
 * ordered by lot number. When the component starts, Start calls GetLots, which fills the main-lot
 * and lot fields through GameObject.Find and then rebuilds lots from them. Index 0 is the main
 * lot, indices 1 to 41 are the numbered lots, and index 42 is emptyLot, which is looked up under
 * the main lot's name. Lookups happen only inside GetLots, so later scene changes need another
 * call.
 */
using UnityEngine;
using System.Collections;

public class ParadeGrdLots : MonoBehaviour {

    public int index;
    public GameObject LotMain, Lot1, Lot2, Lot3, Lot4, Lot5, Lot6, Lot7, Lot8, Lot9, Lot10, Lot11, Lot12, Lot13, Lot14, Lot15, Lot16, Lot17, Lot18, Lot19, Lot20, Lot21, Lot22, Lot23, Lot24, Lot25, Lot26, Lot27, Lot28, Lot29, Lot30, Lot31, Lot32, Lot33, Lot34, Lot35, Lot36, Lot37, Lot38, Lot39, Lot40, Lot41;
    public GameObject emptyLot;
    /// <summary>
    /// Untyped list whose entries are GameObject references or null; readers cast each entry back
    /// to GameObject.
    /// </summary>
    public ArrayList lots = new ArrayList();
    public Vector3 Lot1Pos;
    public Quaternion Lot1Rot;

    void Start()
    {
		// Start runs once, before the first frame update; until then lots is empty.
		GetLots ();
    }


	/// <summary>
	/// Each call rebuilds the list, so it always holds 43 entries.
	/// </summary>
	public void GetLots()
	{
		// Find only sees active objects and returns null when no object has this exact name, so a
		// missing lot leaves a null field without stopping later lookups.
		LotMain = GameObject.Find ("ParadeGrd Main Lot");
        Lot1 = GameObject.Find("ParadeGrd Lot 1");
        Lot2 = GameObject.Find("ParadeGrd Lot 2");
        Lot3 = GameObject.Find("ParadeGrd Lot 3");
        Lot4 = GameObject.Find("ParadeGrd Lot 4");
        Lot5 = GameObject.Find("ParadeGrd Lot 5");
        Lot6 = GameObject.Find("ParadeGrd Lot 6");
        Lot7 = GameObject.Find("ParadeGrd Lot 7");
        Lot8 = GameObject.Find("ParadeGrd Lot 8");
        Lot9 = GameObject.Find("ParadeGrd Lot 9");
        Lot10 = GameObject.Find("ParadeGrd Lot 10");
        Lot11 = GameObject.Find("ParadeGrd Lot 11");
        Lot12 = GameObject.Find("ParadeGrd Lot 12");
        Lot13 = GameObject.Find("ParadeGrd Lot 13");
        Lot14 = GameObject.Find("ParadeGrd Lot 14");
        Lot15 = GameObject.Find("ParadeGrd Lot 15");
        Lot16 = GameObject.Find("ParadeGrd Lot 16");
        Lot17 = GameObject.Find("ParadeGrd Lot 17");
        Lot18 = GameObject.Find("ParadeGrd Lot 18");
        Lot19 = GameObject.Find("ParadeGrd Lot 19");
        Lot20 = GameObject.Find("ParadeGrd Lot 20");
        Lot21 = GameObject.Find("ParadeGrd Lot 21");
        Lot22 = GameObject.Find("ParadeGrd Lot 22");
        Lot23 = GameObject.Find("ParadeGrd Lot 23");
        Lot24 = GameObject.Find("ParadeGrd Lot 24");
        Lot25 = GameObject.Find("ParadeGrd Lot 25");
        Lot26 = GameObject.Find("ParadeGrd Lot 26");
        Lot27 = GameObject.Find("ParadeGrd Lot 27");
        Lot28 = GameObject.Find("ParadeGrd Lot 28");
        Lot29 = GameObject.Find("ParadeGrd Lot 29");
        Lot30 = GameObject.Find("ParadeGrd Lot 30");
        Lot31 = GameObject.Find("ParadeGrd Lot 31");
        Lot32 = GameObject.Find("ParadeGrd Lot 32");
        Lot33 = GameObject.Find("ParadeGrd Lot 33");
        Lot34 = GameObject.Find("ParadeGrd Lot 34");
        Lot35 = GameObject.Find("ParadeGrd Lot 35");
        Lot36 = GameObject.Find("ParadeGrd Lot 36");
        Lot37 = GameObject.Find("ParadeGrd Lot 37");
        Lot38 = GameObject.Find("ParadeGrd Lot 38");
        Lot39 = GameObject.Find("ParadeGrd Lot 39");
        Lot40 = GameObject.Find("ParadeGrd Lot 40");
        Lot41 = GameObject.Find("ParadeGrd Lot 41");
        



        // Same name as LotMain, so emptyLot is the same object as the first entry, or null like
        // it.
        emptyLot = GameObject.Find("ParadeGrd Main Lot");
        


        // Without Clear, each extra call would append another full set; two calls would leave 86
        // entries.
        lots.Clear();
        // Insertion order fixes the indices: LotMain at 0, Lot1 at 1, up to Lot41 at 41.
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
        // Last entry, index 42; Add takes null, so the entry count stays the same when lookups
        // fail.
        lots.Add(emptyLot);

        // ArrayList's ToString returns the type name, so this log line does not list the lots.
        Debug.Log(lots);




	}


}
