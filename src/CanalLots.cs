/*
 * Builds the Canal district's lot list at Start by finding the main lot and lots 1 to 39 by scene
 * name. GetLots both fills the named fields and mirrors them, in numeric order, into lots, so list
 * index N holds Canal Lot N.
 */
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine;

public class CanalLots : MonoBehaviour{
	public int index;
	public GameObject LotMain;
	/// <summary>
	/// This district stops at Lot39. Code that indexes lots should use lots.Count rather than
	/// assume a fixed size, since the other district classes hold more.
	/// </summary>
	public GameObject Lot1,Lot2,Lot3,Lot4,Lot5,Lot6,Lot7,Lot8,Lot9,Lot10,Lot11,Lot12,Lot13,Lot14,Lot15,Lot16,Lot17,Lot18,Lot19,Lot20,Lot21,Lot22,Lot23,Lot24,Lot25,Lot26,Lot27,Lot28,Lot29,Lot30,Lot31,Lot32,Lot33,Lot34,Lot35,Lot36,Lot37,Lot38,Lot39;
	public GameObject emptyLot;

	public Vector3 Lot1Pos = new Vector3();
	public Quaternion Lot1Rot = new Quaternion();

	/// <summary>
	/// Holds untyped references, including null wherever a named object was missing or inactive
	/// when GetLots ran.
	/// </summary>
	public ArrayList lots = new ArrayList();

	void Start () {
		GetLots();
	}
		
	/// <summary>
	/// The list ends up with 41 entries: the main lot at index 0, lots 1 to 39 at indices 1 to 39,
	/// and emptyLot at index 40. Each call rebuilds the list, discarding entries from earlier
	/// calls.
	/// </summary>
	public void GetLots(){
		// Find returns null unless an active object carries exactly this name, so scene renames
		// must be matched here.
		LotMain = GameObject.Find ("Canal Main Lot");
		Lot1 = GameObject.Find ("Canal Lot 1");
		Lot2 = GameObject.Find ("Canal Lot 2");
		Lot3 = GameObject.Find ("Canal Lot 3");
		Lot4 = GameObject.Find ("Canal Lot 4");
		Lot5 = GameObject.Find ("Canal Lot 5");
		Lot6 = GameObject.Find ("Canal Lot 6");
		Lot7 = GameObject.Find ("Canal Lot 7");
		Lot8 = GameObject.Find ("Canal Lot 8");
		Lot9 = GameObject.Find ("Canal Lot 9");

		Lot10 = GameObject.Find ("Canal Lot 10");
		Lot11 = GameObject.Find ("Canal Lot 11");
		Lot12 = GameObject.Find ("Canal Lot 12");
		Lot13 = GameObject.Find ("Canal Lot 13");
		Lot14 = GameObject.Find ("Canal Lot 14");
		Lot15 = GameObject.Find ("Canal Lot 15");
		Lot16 = GameObject.Find ("Canal Lot 16");
		Lot17 = GameObject.Find ("Canal Lot 17");
		Lot18 = GameObject.Find ("Canal Lot 18");
		Lot19 = GameObject.Find ("Canal Lot 19");

		Lot20 = GameObject.Find ("Canal Lot 20");
		Lot21 = GameObject.Find ("Canal Lot 21");
		Lot22 = GameObject.Find ("Canal Lot 22");
		Lot23 = GameObject.Find ("Canal Lot 23");
		Lot24 = GameObject.Find ("Canal Lot 24");
		Lot25 = GameObject.Find ("Canal Lot 25");
		Lot26 = GameObject.Find ("Canal Lot 26");
		Lot27 = GameObject.Find ("Canal Lot 27");
		Lot28 = GameObject.Find ("Canal Lot 28");
		Lot29 = GameObject.Find ("Canal Lot 29");

		Lot30 = GameObject.Find ("Canal Lot 30");
		Lot31 = GameObject.Find ("Canal Lot 31");
		Lot32 = GameObject.Find ("Canal Lot 32");
		Lot33 = GameObject.Find ("Canal Lot 33");
		Lot34 = GameObject.Find ("Canal Lot 34");
		Lot35 = GameObject.Find ("Canal Lot 35");
		Lot36 = GameObject.Find ("Canal Lot 36");
		Lot37 = GameObject.Find ("Canal Lot 37");
		Lot38 = GameObject.Find ("Canal Lot 38");
		Lot39 = GameObject.Find ("Canal Lot 39");

		// This is looked up under the same name as LotMain. For example, lots[40] and lots[0] are
		// the same object when that lookup succeeds.
		emptyLot = GameObject.Find ("Canal Main Lot");


		// Without this reset, a second call would grow the list to 82 entries, and the trailing
		// emptyLot would no longer be at index 40.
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
		lots.Add (emptyLot);

		// This prints the list's type name, not its contents, since ArrayList keeps the default
		// ToString.
		Debug.Log (lots);
	}
}
