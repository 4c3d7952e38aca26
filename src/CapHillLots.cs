/*
 * Finds the CapHill district's main lot and lots 1 to 48 in the scene by exact name at Start,
 * keeping each one in a named field and in the ordered lots list. With 48 numbered lots, this is
 * the largest of the district classes. GetLots can be called again to refresh the references after
 * scene objects change. Each call replaces the whole list, so earlier indices are not kept.
 */
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine;

public class CapHillLots : MonoBehaviour{
	public int index;
	public GameObject LotMain;
	/// <summary>
	/// Any reference dragged onto these fields in the Inspector is replaced when Start runs
	/// GetLots.
	/// </summary>
	public GameObject Lot1,Lot2,Lot3,Lot4,Lot5,Lot6,Lot7,Lot8,Lot9,Lot10,Lot11,Lot12,Lot13,Lot14,Lot15,Lot16,Lot17,Lot18,Lot19,Lot20,Lot21,Lot22,Lot23,Lot24,Lot25,Lot26,Lot27,Lot28,Lot29,Lot30,Lot31,Lot32,Lot33,Lot34,Lot35,Lot36,Lot37,Lot38,Lot39,Lot40,Lot41,Lot42,Lot43,Lot44,Lot45,Lot46,Lot47,Lot48;
	public GameObject emptyLot;

	public Vector3 Lot1Pos = new Vector3();
	public Quaternion Lot1Rot = new Quaternion();

	/// <summary>
	/// Items are object-typed, so callers cast them to GameObject. A null item means that lot's
	/// name was not found among active objects.
	/// </summary>
	public ArrayList lots = new ArrayList();

	void Start () {
		GetLots();
	}
		
	/// <summary>
	/// The list ends up with 50 entries: the main lot at index 0, lots 1 to 48 at indices 1 to 48,
	/// and emptyLot at index 49. Each call rebuilds the list, discarding entries from earlier
	/// calls.
	/// </summary>
	public void GetLots(){
		// If no active object named "CapHill Main Lot" exists, this field and emptyLot both become
		// null.
		LotMain = GameObject.Find ("CapHill Main Lot");
		Lot1 = GameObject.Find ("CapHill Lot 1");
		Lot2 = GameObject.Find ("CapHill Lot 2");
		Lot3 = GameObject.Find ("CapHill Lot 3");
		Lot4 = GameObject.Find ("CapHill Lot 4");
		Lot5 = GameObject.Find ("CapHill Lot 5");
		Lot6 = GameObject.Find ("CapHill Lot 6");
		Lot7 = GameObject.Find ("CapHill Lot 7");
		Lot8 = GameObject.Find ("CapHill Lot 8");
		Lot9 = GameObject.Find ("CapHill Lot 9");

		Lot10 = GameObject.Find ("CapHill Lot 10");
		Lot11 = GameObject.Find ("CapHill Lot 11");
		Lot12 = GameObject.Find ("CapHill Lot 12");
		Lot13 = GameObject.Find ("CapHill Lot 13");
		Lot14 = GameObject.Find ("CapHill Lot 14");
		Lot15 = GameObject.Find ("CapHill Lot 15");
		Lot16 = GameObject.Find ("CapHill Lot 16");
		Lot17 = GameObject.Find ("CapHill Lot 17");
		Lot18 = GameObject.Find ("CapHill Lot 18");
		Lot19 = GameObject.Find ("CapHill Lot 19");

		Lot20 = GameObject.Find ("CapHill Lot 20");
		Lot21 = GameObject.Find ("CapHill Lot 21");
		Lot22 = GameObject.Find ("CapHill Lot 22");
		Lot23 = GameObject.Find ("CapHill Lot 23");
		Lot24 = GameObject.Find ("CapHill Lot 24");
		Lot25 = GameObject.Find ("CapHill Lot 25");
		Lot26 = GameObject.Find ("CapHill Lot 26");
		Lot27 = GameObject.Find ("CapHill Lot 27");
		Lot28 = GameObject.Find ("CapHill Lot 28");
		Lot29 = GameObject.Find ("CapHill Lot 29");

		Lot30 = GameObject.Find ("CapHill Lot 30");
		Lot31 = GameObject.Find ("CapHill Lot 31");
		Lot32 = GameObject.Find ("CapHill Lot 32");
		Lot33 = GameObject.Find ("CapHill Lot 33");
		Lot34 = GameObject.Find ("CapHill Lot 34");
		Lot35 = GameObject.Find ("CapHill Lot 35");
		Lot36 = GameObject.Find ("CapHill Lot 36");
		Lot37 = GameObject.Find ("CapHill Lot 37");
		Lot38 = GameObject.Find ("CapHill Lot 38");
		Lot39 = GameObject.Find ("CapHill Lot 39");

		Lot40 = GameObject.Find ("CapHill Lot 40");
		Lot41 = GameObject.Find ("CapHill Lot 41");
		Lot42 = GameObject.Find ("CapHill Lot 42");
		Lot43 = GameObject.Find ("CapHill Lot 43");
		Lot44 = GameObject.Find ("CapHill Lot 44");
		Lot45 = GameObject.Find ("CapHill Lot 45");
		Lot46 = GameObject.Find ("CapHill Lot 46");
		Lot47 = GameObject.Find ("CapHill Lot 47");
		Lot48 = GameObject.Find ("CapHill Lot 48");

		// Using the main lot's name again makes index 49 the same object as index 0.
		emptyLot = GameObject.Find ("CapHill Main Lot");


		// Clearing keeps the count at 50 across repeated calls, so that lots[48] stays "CapHill
		// Lot 48" and lots[49] stays the emptyLot entry.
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
		lots.Add (Lot44);
		lots.Add (Lot45);
		lots.Add (Lot46);		
		lots.Add (Lot47);
		lots.Add (Lot48);
		lots.Add (emptyLot);

		// The console shows only the ArrayList type name, because ArrayList does not override
		// ToString.
		Debug.Log (lots);
	}
}
