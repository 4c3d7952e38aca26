/*
 * Looks up the scene's lot marker objects by name once at startup and keeps them in a list that
 * other code can index. Start calls GetLots, which fills LotMain, Lot1 to Lot42 and emptyLot from
 * the scene, then rebuilds lots from those fields in a fixed order. Index 0 is the main lot, 1 to
 * 42 are the numbered lots and 43 is a second reference to the main lot, 44 entries in all.
 */
using UnityEngine;
using System.Collections;

public class EntLots : MonoBehaviour {
	// lot markers in the scene
	public int index;
	/// <summary>
	/// Values set on these fields in the Inspector do not last past Start, because GetLots assigns
	/// each of them from a scene search.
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
	/// <summary>
	/// Filled from the same name as LotMain, so it holds the same object, or null when that marker
	/// is missing.
	/// </summary>
	public GameObject emptyLot;

	// array of lots 
	public ArrayList lots = new ArrayList ();

	// 1st lot location ( position and rotation )
	public Vector3 Lot1Pos;
	public Quaternion Lot1Rot;

	// Use this for initialization
	void Start () {
		// Runs once, before this object's first frame. Until then lots is empty, so another
		// component that reads it in Awake finds no entries.
		GetLots ();
	}

	/// <summary>
	/// GameObject.Find matches by exact name and only finds active objects. A renamed, missing or
	/// inactive marker leaves its field null, and that null is still added, so the positions of
	/// later lots do not shift. Each call rebuilds lots, discarding entries from earlier calls.
	/// </summary>
	public void GetLots () {
		LotMain = GameObject.Find ("Ent Main Lot");
		Lot1 = GameObject.Find ("Ent Lot 1");
		Lot2 = GameObject.Find ("Ent Lot 2");
		Lot3 = GameObject.Find ("Ent Lot 3");
		Lot4 = GameObject.Find ("Ent Lot 4");
		Lot5 = GameObject.Find ("Ent Lot 5");
		Lot6 = GameObject.Find ("Ent Lot 6");
		Lot7 = GameObject.Find ("Ent Lot 7");
		Lot8 = GameObject.Find ("Ent Lot 8");
		Lot9 = GameObject.Find ("Ent Lot 9");
		Lot10 = GameObject.Find ("Ent Lot 10");
		Lot11 = GameObject.Find ("Ent Lot 11");
		Lot12 = GameObject.Find ("Ent Lot 12");
		Lot13 = GameObject.Find ("Ent Lot 13");
		Lot14 = GameObject.Find ("Ent Lot 14");
		Lot15 = GameObject.Find ("Ent Lot 15");
		Lot16 = GameObject.Find ("Ent Lot 16");
		Lot17 = GameObject.Find ("Ent Lot 17");
		Lot18 = GameObject.Find ("Ent Lot 18");
		Lot19 = GameObject.Find ("Ent Lot 19");
		Lot20 = GameObject.Find ("Ent Lot 20");
		Lot21 = GameObject.Find ("Ent Lot 21");
		Lot22 = GameObject.Find ("Ent Lot 22");
		Lot23 = GameObject.Find ("Ent Lot 23");
		Lot24 = GameObject.Find ("Ent Lot 24");
		Lot25 = GameObject.Find ("Ent Lot 25");
		Lot26 = GameObject.Find ("Ent Lot 26");
		Lot27 = GameObject.Find ("Ent Lot 27");
		Lot28 = GameObject.Find ("Ent Lot 28");
		Lot29 = GameObject.Find ("Ent Lot 29");
		Lot30 = GameObject.Find ("Ent Lot 30");
		Lot31 = GameObject.Find ("Ent Lot 31");
		Lot32 = GameObject.Find ("Ent Lot 32");
		Lot33 = GameObject.Find ("Ent Lot 33");
		Lot34 = GameObject.Find ("Ent Lot 34");
		Lot35 = GameObject.Find ("Ent Lot 35");
		Lot36 = GameObject.Find ("Ent Lot 36");
		Lot37 = GameObject.Find ("Ent Lot 37");
		Lot38 = GameObject.Find ("Ent Lot 38");
		Lot39 = GameObject.Find ("Ent Lot 39");
		Lot40 = GameObject.Find ("Ent Lot 40");
		Lot41 = GameObject.Find ("Ent Lot 41");
		Lot42 = GameObject.Find ("Ent Lot 42");
		emptyLot = GameObject.Find ("Ent Main Lot");

		// Clearing first keeps the count at 44 when GetLots is called again. Without it, each call
		// would append 44 more entries behind the old ones, which would stay at indexes 0 to 43.
		lots.Clear ();
		// add lots into the array
		lots.Add (LotMain);
		// Adding in lot-number order is what makes lots[n] refer to marker n; for example, lots[7]
		// is the object named Ent Lot 7.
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
		lots.Add (emptyLot);

		// Debug.Log prints the list's ToString, which for ArrayList is the type name, so the log
		// shows that the call ran but not which markers were found.
		Debug.Log (lots);
	}
}
