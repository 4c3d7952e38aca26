/*
 * Finds the objects named "Sewer Main Lot" and "Sewer Lot 1" to "Sewer Lot 43" in the scene,
 * stores each in its own field and then lists them all, in order, in lots. GetLots does all of
 * this and is called from Start. It may also be called again at any time to repeat the lookups and
 * rebuild the list. Readers can index lots directly by lot number: entry 0 is the main lot,
 * entries 1 through 43 match Lot1 through Lot43, and entry 44 is emptyLot. emptyLot is the main
 * lot again when that object is found.
 */
using UnityEngine;
using System.Collections;

public class SewerLots : MonoBehaviour {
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

	/// <summary>
	/// Because it is found under the main lot's name, this is not a separate object; it repeats
	/// LotMain at the tail of lots.
	/// </summary>
	public GameObject emptyLot;

	/// <summary>
	/// Filled only by GetLots, which rebuilds it on each call, so it always holds 45 entries.
	/// </summary>
	public ArrayList lots = new ArrayList();

	public Vector3 Lot1Pos = new Vector3 ();

	public Quaternion Lot1Rot = new Quaternion ();

	// Use this for initialization
	void Start () {
        // The list begins empty and gets its entries only here or through a direct call to
        // GetLots, so code reading lots before this Start sees Count equal to zero.
        GetLots();
	}

	public void GetLots()
	{
		// Each Find scans the active objects in the scene by name, so one call to GetLots performs
		// 45 such scans: the main lot, 43 numbered lots and emptyLot.
		LotMain = GameObject.Find ("Sewer Main Lot");
		// A lot that is missing or inactive when this runs stays null in its field and still takes
		// its slot in lots, so indexes never shift.
		Lot1 = GameObject.Find ("Sewer Lot 1");
		Lot2 = GameObject.Find ("Sewer Lot 2");
		Lot3 = GameObject.Find ("Sewer Lot 3");
		Lot4 = GameObject.Find ("Sewer Lot 4");
		Lot5 = GameObject.Find ("Sewer Lot 5");
		Lot6 = GameObject.Find ("Sewer Lot 6");
		Lot7 = GameObject.Find ("Sewer Lot 7");
		Lot8 = GameObject.Find ("Sewer Lot 8");
		Lot9 = GameObject.Find ("Sewer Lot 9");
		Lot10 = GameObject.Find ("Sewer Lot 10");
		Lot11 = GameObject.Find ("Sewer Lot 11");
		Lot12 = GameObject.Find ("Sewer Lot 12");
		Lot13 = GameObject.Find ("Sewer Lot 13");
		Lot14 = GameObject.Find ("Sewer Lot 14");
		Lot15 = GameObject.Find ("Sewer Lot 15");
		Lot16 = GameObject.Find ("Sewer Lot 16");
		Lot17 = GameObject.Find ("Sewer Lot 17");
		Lot18 = GameObject.Find ("Sewer Lot 18");
		Lot19 = GameObject.Find ("Sewer Lot 19");
		Lot20 = GameObject.Find ("Sewer Lot 20");
		Lot21 = GameObject.Find ("Sewer Lot 21");
		Lot22 = GameObject.Find ("Sewer Lot 22");
		Lot23 = GameObject.Find ("Sewer Lot 23");
		Lot24 = GameObject.Find ("Sewer Lot 24");
		Lot25 = GameObject.Find ("Sewer Lot 25");
		Lot26 = GameObject.Find ("Sewer Lot 26");
		Lot27 = GameObject.Find ("Sewer Lot 27");
		Lot28 = GameObject.Find ("Sewer Lot 28");
		Lot29 = GameObject.Find ("Sewer Lot 29");
		Lot30 = GameObject.Find ("Sewer Lot 30");
		Lot31 = GameObject.Find ("Sewer Lot 31");
		Lot32 = GameObject.Find ("Sewer Lot 32");
		Lot33 = GameObject.Find ("Sewer Lot 33");
		Lot34 = GameObject.Find ("Sewer Lot 34");
		Lot35 = GameObject.Find ("Sewer Lot 35");
		Lot36 = GameObject.Find ("Sewer Lot 36");
		Lot37 = GameObject.Find ("Sewer Lot 37");
		Lot38 = GameObject.Find ("Sewer Lot 38");
		Lot39 = GameObject.Find ("Sewer Lot 39");
		Lot40 = GameObject.Find ("Sewer Lot 40");
		Lot41 = GameObject.Find ("Sewer Lot 41");
		Lot42 = GameObject.Find ("Sewer Lot 42");
		Lot43 = GameObject.Find ("Sewer Lot 43");

		// Same name as the LotMain lookup above, so both calls return the same result.
		emptyLot = GameObject.Find ("Sewer Main Lot");

		// Emptying the list before the Adds is what keeps the count at exactly 45 no matter how
		// many times GetLots runs.
		lots.Clear ();
		lots.Add (LotMain);
		// Lot1 goes to index 1, and so on up to Lot43 at index 43, because one object is added per
		// step after LotMain.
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
		// Added last, at index 44, so a new numbered lot must be added before this line to keep
		// index equal to lot number.
		lots.Add (emptyLot);
		// ArrayList.ToString is the inherited object version, so the log shows the type name and
		// not the list's contents.
		Debug.Log(lots);
	}

}
