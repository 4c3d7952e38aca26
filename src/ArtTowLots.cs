/*
 * Finds the ArtTow lot objects in the open scene by exact name and stores them both in numbered
 * fields and in one ordered list. Start triggers the lookup once, and the public GetLots can be
 * called again to refresh everything. The fields are assigned first; the list is then cleared and
 * rebuilt from them in a fixed order. Index 0 is the main lot, indices 1 to 48 equal the lot
 * numbers, and index 49 is a second entry for the main lot, stored under the emptyLot field.
 */
using UnityEngine;
using System.Collections;
public class ArtTowLots : MonoBehaviour{
	public int index;
	/// <summary>
	/// Reassigned from the scene on every GetLots call, so an Inspector value does not survive past
	/// Start.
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
	public GameObject Lot47;
	public GameObject Lot48;
	/// <summary>
	/// Found under the same name as LotMain, so list indices 0 and 49 carry the same lookup result.
	/// </summary>
	public GameObject emptyLot;
	/// <summary>
	/// Starts empty; each call to GetLots rebuilds the list, so it always holds 50 entries.
	/// </summary>
	public System.Collections.ArrayList lots = new System.Collections.ArrayList(); 
	
	public Vector3 Lot1Pos = new Vector3();
	public Quaternion Lot1Rot = new Quaternion();
		
	/// <summary>
	/// Runs once, before the first frame update of this object. Until then the list is empty, so
	/// readers must not index it from an earlier callback.
	/// </summary>
	void Start(){
		GetLots();
	}
	
	public void GetLots(){
		// When no active object has this name, Find returns null, and the field stays null without
		// any exception; inactive lots are not found either.
		LotMain = GameObject.Find ("ArtTow Main Lot");
		Lot1 = GameObject.Find ("ArtTow Lot 1");
		Lot2 = GameObject.Find ("ArtTow Lot 2");
		Lot3 = GameObject.Find ("ArtTow Lot 3");
		Lot4 = GameObject.Find ("ArtTow Lot 4");
		Lot5 = GameObject.Find ("ArtTow Lot 5");
		Lot6 = GameObject.Find ("ArtTow Lot 6");
		Lot7 = GameObject.Find ("ArtTow Lot 7");
		Lot8 = GameObject.Find ("ArtTow Lot 8");
		Lot9 = GameObject.Find ("ArtTow Lot 9");
		Lot10 = GameObject.Find ("ArtTow Lot 10");
		Lot11 = GameObject.Find ("ArtTow Lot 11");
		Lot12 = GameObject.Find ("ArtTow Lot 12");
		Lot13 = GameObject.Find ("ArtTow Lot 13");
		Lot14 = GameObject.Find ("ArtTow Lot 14");
		Lot15 = GameObject.Find ("ArtTow Lot 15");
		Lot16 = GameObject.Find ("ArtTow Lot 16");
		Lot17 = GameObject.Find ("ArtTow Lot 17");
		Lot18 = GameObject.Find ("ArtTow Lot 18");
		Lot19 = GameObject.Find ("ArtTow Lot 19");
		Lot20 = GameObject.Find ("ArtTow Lot 20");
		Lot21 = GameObject.Find ("ArtTow Lot 21");
		Lot22 = GameObject.Find ("ArtTow Lot 22");
		Lot23 = GameObject.Find ("ArtTow Lot 23");
		Lot24 = GameObject.Find ("ArtTow Lot 24");
		Lot25 = GameObject.Find ("ArtTow Lot 25");
		Lot26 = GameObject.Find ("ArtTow Lot 26");
		Lot27 = GameObject.Find ("ArtTow Lot 27");
		Lot28 = GameObject.Find ("ArtTow Lot 28");
		Lot29 = GameObject.Find ("ArtTow Lot 29");
		Lot30 = GameObject.Find ("ArtTow Lot 30");
		Lot31 = GameObject.Find ("ArtTow Lot 31");
		Lot32 = GameObject.Find ("ArtTow Lot 32");
		Lot33 = GameObject.Find ("ArtTow Lot 33");
		Lot34 = GameObject.Find ("ArtTow Lot 34");
		Lot35 = GameObject.Find ("ArtTow Lot 35");
		Lot36 = GameObject.Find ("ArtTow Lot 36");
		Lot37 = GameObject.Find ("ArtTow Lot 37");
		Lot38 = GameObject.Find ("ArtTow Lot 38");
		Lot39 = GameObject.Find ("ArtTow Lot 39");
		Lot40 = GameObject.Find ("ArtTow Lot 40");
		Lot41 = GameObject.Find ("ArtTow Lot 41");
		Lot42 = GameObject.Find ("ArtTow Lot 42");
		Lot43 = GameObject.Find ("ArtTow Lot 43");
		Lot44 = GameObject.Find ("ArtTow Lot 44");
		Lot45 = GameObject.Find ("ArtTow Lot 45");
		Lot46 = GameObject.Find ("ArtTow Lot 46");
		Lot47 = GameObject.Find ("ArtTow Lot 47");
		Lot48 = GameObject.Find ("ArtTow Lot 48");
		emptyLot = GameObject.Find ("ArtTow Main Lot");


	
		// Without this Clear, a second GetLots call would append another 50 entries and shift
		// nothing, leaving stale references at the front. The adds must run after the lookups
		// because the list stores the object references current at that moment.
		lots.Clear();
		lots.Add(LotMain);
		// Null references are accepted, so a missing lot keeps its slot; for example, if lot 3 is
		// absent, index 3 holds null and lot 4 is still at index 4.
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
		lots.Add (emptyLot);
		Debug.Log (lots);
	}
	
}
