/*
 * Gathers the Blvd district's main lot and lots 1 to 43 from the scene by name into fields and an
 * ordered list, once at Start. Each list position matches the lot number in the object's name, and
 * the list ends with a trailing emptyLot entry.
 */
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine;

public class BlvdLots : MonoBehaviour{
	public int index;
	public GameObject LotMain;
	/// <summary>
	/// The fields run to Lot43, two fewer than the Banking version, so list indices and counts
	/// differ between districts.
	/// </summary>
	public GameObject Lot1,Lot2,Lot3,Lot4,Lot5,Lot6,Lot7,Lot8,Lot9,Lot10,Lot11,Lot12,Lot13,Lot14,Lot15,Lot16,Lot17,Lot18,Lot19,Lot20,Lot21,Lot22,Lot23,Lot24,Lot25,Lot26,Lot27,Lot28,Lot29,Lot30,Lot31,Lot32,Lot33,Lot34,Lot35,Lot36,Lot37,Lot38,Lot39,Lot40,Lot41,Lot42,Lot43;
	public GameObject emptyLot;

	public Vector3 Lot1Pos = new Vector3();
	public Quaternion Lot1Rot = new Quaternion();

	/// <summary>
	/// A slot can hold null when its lookup failed. Callers should check entries before using them
	/// as GameObject.
	/// </summary>
	public ArrayList lots = new ArrayList();

	void Start () {
		GetLots();
	}
		
	/// <summary>
	/// The list ends up with 45 entries: the main lot at index 0, lots 1 to 43 at indices 1 to 43,
	/// and emptyLot at index 44. Each call rebuilds the list, discarding entries from earlier
	/// calls.
	/// </summary>
	public void GetLots(){
		// Each lookup depends on the scene object being active and named exactly "Blvd Lot N". Any
		// mismatch yields null for that field.
		LotMain = GameObject.Find ("Blvd Main Lot");
		Lot1 = GameObject.Find ("Blvd Lot 1");
		Lot2 = GameObject.Find ("Blvd Lot 2");
		Lot3 = GameObject.Find ("Blvd Lot 3");
		Lot4 = GameObject.Find ("Blvd Lot 4");
		Lot5 = GameObject.Find ("Blvd Lot 5");
		Lot6 = GameObject.Find ("Blvd Lot 6");
		Lot7 = GameObject.Find ("Blvd Lot 7");
		Lot8 = GameObject.Find ("Blvd Lot 8");
		Lot9 = GameObject.Find ("Blvd Lot 9");

		Lot10 = GameObject.Find ("Blvd Lot 10");
		Lot11 = GameObject.Find ("Blvd Lot 11");
		Lot12 = GameObject.Find ("Blvd Lot 12");
		Lot13 = GameObject.Find ("Blvd Lot 13");
		Lot14 = GameObject.Find ("Blvd Lot 14");
		Lot15 = GameObject.Find ("Blvd Lot 15");
		Lot16 = GameObject.Find ("Blvd Lot 16");
		Lot17 = GameObject.Find ("Blvd Lot 17");
		Lot18 = GameObject.Find ("Blvd Lot 18");
		Lot19 = GameObject.Find ("Blvd Lot 19");

		Lot20 = GameObject.Find ("Blvd Lot 20");
		Lot21 = GameObject.Find ("Blvd Lot 21");
		Lot22 = GameObject.Find ("Blvd Lot 22");
		Lot23 = GameObject.Find ("Blvd Lot 23");
		Lot24 = GameObject.Find ("Blvd Lot 24");
		Lot25 = GameObject.Find ("Blvd Lot 25");
		Lot26 = GameObject.Find ("Blvd Lot 26");
		Lot27 = GameObject.Find ("Blvd Lot 27");
		Lot28 = GameObject.Find ("Blvd Lot 28");
		Lot29 = GameObject.Find ("Blvd Lot 29");

		Lot30 = GameObject.Find ("Blvd Lot 30");
		Lot31 = GameObject.Find ("Blvd Lot 31");
		Lot32 = GameObject.Find ("Blvd Lot 32");
		Lot33 = GameObject.Find ("Blvd Lot 33");
		Lot34 = GameObject.Find ("Blvd Lot 34");
		Lot35 = GameObject.Find ("Blvd Lot 35");
		Lot36 = GameObject.Find ("Blvd Lot 36");
		Lot37 = GameObject.Find ("Blvd Lot 37");
		Lot38 = GameObject.Find ("Blvd Lot 38");
		Lot39 = GameObject.Find ("Blvd Lot 39");

		Lot40 = GameObject.Find ("Blvd Lot 40");
		Lot41 = GameObject.Find ("Blvd Lot 41");
		Lot42 = GameObject.Find ("Blvd Lot 42");
		Lot43 = GameObject.Find ("Blvd Lot 43");

		// This resolves the same name as LotMain, so lots[0] and lots[44] end up referring to one
		// object.
		emptyLot = GameObject.Find ("Blvd Main Lot");


		// Emptying the list before adding keeps its length at 45 no matter how often GetLots runs.
		// Without this, a second call would leave lots[45] as another copy of the main lot.
		lots.Clear ();
		lots.Add (LotMain);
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
		lots.Add (emptyLot);

		// Only the ArrayList type name reaches the console, because ArrayList does not override
		// ToString.
		Debug.Log (lots);
	}
}
