/*
 * Collects the EsqHill lot markers from the loaded scene into one ordered list when the component
 * starts. Start hands off to GetLots, which searches the scene for each marker by name, stores
 * each result in the matching field, then empties lots and refills it from those fields. Index 0
 * and index 47 both come from the EsqHill Main Lot name, and indexes 1 to 46 hold the numbered
 * lots, so readers can use a lot number directly as the index.
 */
using UnityEngine;
using System.Collections;

public class EsqHillLots : MonoBehaviour {
	// lot markers in the scene
	public int index;
	/// <summary>
	/// Inspector assignments here are replaced at Start, since GetLots sets this field and each
	/// numbered lot field from GameObject.Find.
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
	public GameObject emptyLot;

	// array of lots 
	public ArrayList lots = new ArrayList ();

	// 1st lot location ( position and rotation )
	public Vector3 Lot1Pos;
	public Quaternion Lot1Rot;

	// Use this for initialization
	void Start () {
		// Other components that read lots before this Start runs see an empty list; no entries
		// exist until GetLots completes.
		GetLots ();
	}

	/// <summary>
	/// Each name must match the scene object exactly, and the object must be active, or Find
	/// returns null. The null is still added, so index n keeps meaning lot n. Each call rebuilds
	/// lots, so it always holds 48 entries.
	/// </summary>
	public void GetLots () {
		// Each Find searches the active scene objects, so one call to GetLots does 48 searches,
		// and calling it repeatedly repeats all of them.
		LotMain = GameObject.Find ("EsqHill Main Lot");
		Lot1 = GameObject.Find ("EsqHill Lot 1");
		Lot2 = GameObject.Find ("EsqHill Lot 2");
		Lot3 = GameObject.Find ("EsqHill Lot 3");
		Lot4 = GameObject.Find ("EsqHill Lot 4");
		Lot5 = GameObject.Find ("EsqHill Lot 5");
		Lot6 = GameObject.Find ("EsqHill Lot 6");
		Lot7 = GameObject.Find ("EsqHill Lot 7");
		Lot8 = GameObject.Find ("EsqHill Lot 8");
		Lot9 = GameObject.Find ("EsqHill Lot 9");
		Lot10 = GameObject.Find ("EsqHill Lot 10");
		Lot11 = GameObject.Find ("EsqHill Lot 11");
		Lot12 = GameObject.Find ("EsqHill Lot 12");
		Lot13 = GameObject.Find ("EsqHill Lot 13");
		Lot14 = GameObject.Find ("EsqHill Lot 14");
		Lot15 = GameObject.Find ("EsqHill Lot 15");
		Lot16 = GameObject.Find ("EsqHill Lot 16");
		Lot17 = GameObject.Find ("EsqHill Lot 17");
		Lot18 = GameObject.Find ("EsqHill Lot 18");
		Lot19 = GameObject.Find ("EsqHill Lot 19");
		Lot20 = GameObject.Find ("EsqHill Lot 20");
		Lot21 = GameObject.Find ("EsqHill Lot 21");
		Lot22 = GameObject.Find ("EsqHill Lot 22");
		Lot23 = GameObject.Find ("EsqHill Lot 23");
		Lot24 = GameObject.Find ("EsqHill Lot 24");
		Lot25 = GameObject.Find ("EsqHill Lot 25");
		Lot26 = GameObject.Find ("EsqHill Lot 26");
		Lot27 = GameObject.Find ("EsqHill Lot 27");
		Lot28 = GameObject.Find ("EsqHill Lot 28");
		Lot29 = GameObject.Find ("EsqHill Lot 29");
		Lot30 = GameObject.Find ("EsqHill Lot 30");
		Lot31 = GameObject.Find ("EsqHill Lot 31");
		Lot32 = GameObject.Find ("EsqHill Lot 32");
		Lot33 = GameObject.Find ("EsqHill Lot 33");
		Lot34 = GameObject.Find ("EsqHill Lot 34");
		Lot35 = GameObject.Find ("EsqHill Lot 35");
		Lot36 = GameObject.Find ("EsqHill Lot 36");
		Lot37 = GameObject.Find ("EsqHill Lot 37");
		Lot38 = GameObject.Find ("EsqHill Lot 38");
		Lot39 = GameObject.Find ("EsqHill Lot 39");
		Lot40 = GameObject.Find ("EsqHill Lot 40");
		Lot41 = GameObject.Find ("EsqHill Lot 41");
		Lot42 = GameObject.Find ("EsqHill Lot 42");
		Lot43 = GameObject.Find ("EsqHill Lot 43");
		Lot44 = GameObject.Find ("EsqHill Lot 44");
		Lot45 = GameObject.Find ("EsqHill Lot 45");
		Lot46 = GameObject.Find ("EsqHill Lot 46");
		// Looks up the same name as LotMain, so emptyLot and LotMain end up as the same object, or
		// both null.
		emptyLot = GameObject.Find ("EsqHill Main Lot");

		// Clearing before the adds keeps lots at 48 entries on repeated calls. Skipping it would
		// leave the previous entries at indexes 0 to 47 and append the new ones after them.
		lots.Clear ();
		// add lots into the array
		lots.Add (LotMain);
		// The order of the adds defines the index: lots[12], for example, is what Find returned
		// for EsqHill Lot 12.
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
		// Lot 46 is the highest numbered marker, so it lands at index 46, just before the closing
		// main lot entry.
		lots.Add (Lot46);
		lots.Add (emptyLot);

		// Passing the ArrayList itself logs its type name rather than its contents, so this line
		// cannot show which of the 48 markers were null.
		Debug.Log (lots);
	}
}
