/*
 * Looks up a fixed set of scene objects by name and collects them into one ordered list that other
 * code can index. On Start, GetLots fills one public field per lot with GameObject.Find, then
 * rebuilds the list from those fields in slot order. Right after a call, the fields and the list
 * refer to the same objects. The main lot object is looked up twice, so it sits at both ends of
 * the list.
 */
using UnityEngine;
using System.Collections;

public class ParkLots : MonoBehaviour {
	public int index;
	/// <summary>
	/// Unity serializes these public fields and shows them in the Inspector, but GetLots overwrites
	/// each one, so references set there are replaced once Start runs.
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
	/// <summary>
	/// Found under the same name as LotMain, so it is the same object. Index 40 of the list returns
	/// what index 0 returns.
	/// </summary>
	public GameObject emptyLot;
	/// <summary>
	/// Entries are stored as plain object and must be cast back to GameObject. Index 0 is the main
	/// lot, and index n for n from 1 to 39 is Lot n.
	/// </summary>
	public ArrayList lots = new ArrayList();

	public Vector3 Lot1Pos;
	public Quaternion Lot1Rot;

	void Start () {
		GetLots ();
	}
	
	/// <summary>
	/// Each call rebuilds the list, so it always holds 41 entries in the order above.
	/// </summary>
	public void GetLots ()
	{
		// GameObject.Find searches only active objects and returns null when none has the name. A
		// missing lot still takes its slot as a null entry, so the indices after it do not shift.
		LotMain = GameObject.Find ("Park Main Lot");
		Lot1 = GameObject.Find ("Park Lot 1");
		Lot2 = GameObject.Find ("Park Lot 2");
		Lot3 = GameObject.Find ("Park Lot 3");
		Lot4 = GameObject.Find ("Park Lot 4");
		Lot5 = GameObject.Find ("Park Lot 5");
		Lot6 = GameObject.Find ("Park Lot 6");
		Lot7 = GameObject.Find ("Park Lot 7");
		Lot8 = GameObject.Find ("Park Lot 8");
		Lot9 = GameObject.Find ("Park Lot 9");
		Lot10 = GameObject.Find ("Park Lot 10");
		Lot11 = GameObject.Find ("Park Lot 11");
		Lot12 = GameObject.Find ("Park Lot 12");
		Lot13 = GameObject.Find ("Park Lot 13");
		Lot14 = GameObject.Find ("Park Lot 14");
		Lot15 = GameObject.Find ("Park Lot 15");
		Lot16 = GameObject.Find ("Park Lot 16");
		Lot17 = GameObject.Find ("Park Lot 17");
		Lot18 = GameObject.Find ("Park Lot 18");
		Lot19 = GameObject.Find ("Park Lot 19");
		Lot20 = GameObject.Find ("Park Lot 20");
		Lot21 = GameObject.Find ("Park Lot 21");
		Lot22 = GameObject.Find ("Park Lot 22");
		Lot23 = GameObject.Find ("Park Lot 23");
		Lot24 = GameObject.Find ("Park Lot 24");
		Lot25 = GameObject.Find ("Park Lot 25");
		Lot26 = GameObject.Find ("Park Lot 26");
		Lot27 = GameObject.Find ("Park Lot 27");
		Lot28 = GameObject.Find ("Park Lot 28");
		Lot29 = GameObject.Find ("Park Lot 29");
		Lot30 = GameObject.Find ("Park Lot 30");
		Lot31 = GameObject.Find ("Park Lot 31");
		Lot32 = GameObject.Find ("Park Lot 32");
		Lot33 = GameObject.Find ("Park Lot 33");
		Lot34 = GameObject.Find ("Park Lot 34");
		Lot35 = GameObject.Find ("Park Lot 35");
		Lot36 = GameObject.Find ("Park Lot 36");
		Lot37 = GameObject.Find ("Park Lot 37");
		Lot38 = GameObject.Find ("Park Lot 38");
		Lot39 = GameObject.Find ("Park Lot 39");
		emptyLot = GameObject.Find ("Park Main Lot");
		// Emptying the list first stops a repeated call from appending a second set of entries
		// after the first.
		lots.Clear();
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
		lots.Add(emptyLot);
		// ArrayList does not override ToString, so the console shows the type name rather than the
		// entries.
		Debug.Log (lots);
	}
}
