/*
 * Looks up the OutWalls lot objects in the scene by name and collects them into one ordered list.
 * Start calls GetLots once when the component starts. GetLots first fills the named lot fields,
 * then copies them into lots, so the list reflects the scene as it was at that call. Each list
 * index matches its lot number: index 0 is the main lot, index n is lot n for 1 to 45, and the
 * last index, 46, holds emptyLot.
 */
using UnityEngine;
using System.Collections;

public class OutWallsLots : MonoBehaviour {

    public int index;
    public GameObject LotMain, Lot1, Lot2, Lot3, Lot4, Lot5, Lot6, Lot7, Lot8, Lot9, Lot10, Lot11, Lot12, Lot13, Lot14, Lot15, Lot16, Lot17, Lot18, Lot19, Lot20, Lot21, Lot22, Lot23, Lot24, Lot25, Lot26, Lot27, Lot28, Lot29, Lot30, Lot31, Lot32, Lot33, Lot34, Lot35, Lot36, Lot37, Lot38, Lot39, Lot40, Lot41, Lot42, Lot43, Lot44, Lot45;
    public GameObject emptyLot;
    /// <summary>
    /// Non-generic list of GameObject references in a fixed order; readers must cast entries back
    /// to GameObject, and an entry is null when its lookup found nothing.
    /// </summary>
    public ArrayList lots = new ArrayList();
    public Vector3 Lot1Pos;
    public Quaternion Lot1Rot;

    void Start()
    {
		// Unity calls Start once before the first frame update, so lots stays empty until then;
		// objects renamed or activated later are only picked up if GetLots is called again.
		GetLots ();
    }


	/// <summary>
	/// Each call rebuilds lots, so it always holds 47 entries.
	/// </summary>
	public void GetLots()
	{
		// GameObject.Find matches an exact name among active objects and returns null when none
		// matches, so an inactive or renamed lot leaves its field null instead of raising an
		// error.
		LotMain = GameObject.Find ("OutWalls Main Lot");
        Lot1 = GameObject.Find("OutWalls Lot 1");
        Lot2 = GameObject.Find("OutWalls Lot 2");
        Lot3 = GameObject.Find("OutWalls Lot 3");
        Lot4 = GameObject.Find("OutWalls Lot 4");
        Lot5 = GameObject.Find("OutWalls Lot 5");
        Lot6 = GameObject.Find("OutWalls Lot 6");
        Lot7 = GameObject.Find("OutWalls Lot 7");
        Lot8 = GameObject.Find("OutWalls Lot 8");
        Lot9 = GameObject.Find("OutWalls Lot 9");
        Lot10 = GameObject.Find("OutWalls Lot 10");
        Lot11 = GameObject.Find("OutWalls Lot 11");
        Lot12 = GameObject.Find("OutWalls Lot 12");
        Lot13 = GameObject.Find("OutWalls Lot 13");
        Lot14 = GameObject.Find("OutWalls Lot 14");
        Lot15 = GameObject.Find("OutWalls Lot 15");
        Lot16 = GameObject.Find("OutWalls Lot 16");
        Lot17 = GameObject.Find("OutWalls Lot 17");
        Lot18 = GameObject.Find("OutWalls Lot 18");
        Lot19 = GameObject.Find("OutWalls Lot 19");
        Lot20 = GameObject.Find("OutWalls Lot 20");
        Lot21 = GameObject.Find("OutWalls Lot 21");
        Lot22 = GameObject.Find("OutWalls Lot 22");
        Lot23 = GameObject.Find("OutWalls Lot 23");
        Lot24 = GameObject.Find("OutWalls Lot 24");
        Lot25 = GameObject.Find("OutWalls Lot 25");
        Lot26 = GameObject.Find("OutWalls Lot 26");
        Lot27 = GameObject.Find("OutWalls Lot 27");
        Lot28 = GameObject.Find("OutWalls Lot 28");
        Lot29 = GameObject.Find("OutWalls Lot 29");
        Lot30 = GameObject.Find("OutWalls Lot 30");
        Lot31 = GameObject.Find("OutWalls Lot 31");
        Lot32 = GameObject.Find("OutWalls Lot 32");
        Lot33 = GameObject.Find("OutWalls Lot 33");
        Lot34 = GameObject.Find("OutWalls Lot 34");
        Lot35 = GameObject.Find("OutWalls Lot 35");
        Lot36 = GameObject.Find("OutWalls Lot 36");
        Lot37 = GameObject.Find("OutWalls Lot 37");
        Lot38 = GameObject.Find("OutWalls Lot 38");
        Lot39 = GameObject.Find("OutWalls Lot 39");
        Lot40 = GameObject.Find("OutWalls Lot 40");
        Lot41 = GameObject.Find("OutWalls Lot 41");
        Lot42 = GameObject.Find("OutWalls Lot 42");
        Lot43 = GameObject.Find("OutWalls Lot 43");
        Lot44 = GameObject.Find("OutWalls Lot 44");
        Lot45 = GameObject.Find("OutWalls Lot 45");
        
        

        // Uses the same name as LotMain, so emptyLot and the first list entry refer to the same
        // object, or are both null.
        emptyLot = GameObject.Find("OutWalls Main Lot");



        // Clearing first stops repeated calls from appending; without it a second call would grow
        // the list from 47 to 94 entries.
        lots.Clear();
        // Insertion order sets each index, so LotMain lands at 0 and, for example, Lot7 lands at
        // 7.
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
        // Appended at index 46; Add accepts null, so the count does not depend on whether the
        // lookups succeeded.
        lots.Add(emptyLot);

        // Logging the ArrayList prints its ToString, which is the type name, not the entries.
        Debug.Log(lots);

        


	}


}
