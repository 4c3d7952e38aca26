/*
 * Gathers the town-square lot objects from the loaded scene into one list ordered by lot number.
 * Start calls GetLots, which looks up each lot by its exact scene name, stores it in its own
 * field, then refills lots from those fields. Until Start runs, lots is empty and the Lot fields
 * hold only what the Inspector set.
 */
using UnityEngine;
using System.Collections;

public class TownSqLots : MonoBehaviour
{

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

	/// <summary>
	/// GetLots sets this to the same scene object as LotMain, so the list begins and ends with the
	/// main lot.
	/// </summary>
	public GameObject emptyLot;
	/// <summary>
	/// Filled only by GetLots: index 0 is the main lot, index N is lot N for N from 1 to 38, and
	/// index 39 is emptyLot. Entries are untyped, so readers cast each one back to GameObject.
	/// </summary>
	public System.Collections.ArrayList lots = new System.Collections.ArrayList();

	public Vector3 Lot1Pos = new Vector3();
	public Quaternion Lot1Rot = new Quaternion();

	void Start()
	{
		GetLots();
	}

	public void GetLots()
	{
		// GameObject.Find searches active objects for this exact name and returns null when none
		// matches, so a renamed or inactive lot leaves its field null. These assignments also
		// replace any references set in the Inspector.
		LotMain = GameObject.Find("TS Main Lot");
		Lot1 = GameObject.Find("TS Lot 1");
		Lot2 = GameObject.Find("TS Lot 2");
		Lot3 = GameObject.Find("TS Lot 3");
		Lot4 = GameObject.Find("TS Lot 4");
		Lot5 = GameObject.Find("TS Lot 5");
		Lot6 = GameObject.Find("TS Lot 6");
		Lot7 = GameObject.Find("TS Lot 7");
		Lot8 = GameObject.Find("TS Lot 8");
		Lot9 = GameObject.Find("TS Lot 9");
		Lot10 = GameObject.Find("TS Lot 10");
		Lot11 = GameObject.Find("TS Lot 11");
		Lot12 = GameObject.Find("TS Lot 12");
		Lot13 = GameObject.Find("TS Lot 13");
		Lot14 = GameObject.Find("TS Lot 14");
		Lot15 = GameObject.Find("TS Lot 15");
		Lot16 = GameObject.Find("TS Lot 16");
		Lot17 = GameObject.Find("TS Lot 17");
		Lot18 = GameObject.Find("TS Lot 18");
		Lot19 = GameObject.Find("TS Lot 19");
		Lot20 = GameObject.Find("TS Lot 20");
		Lot21 = GameObject.Find("TS Lot 21");
		Lot22 = GameObject.Find("TS Lot 22");
		Lot23 = GameObject.Find("TS Lot 23");
		Lot24 = GameObject.Find("TS Lot 24");
		Lot25 = GameObject.Find("TS Lot 25");
		Lot26 = GameObject.Find("TS Lot 26");
		Lot27 = GameObject.Find("TS Lot 27");
		Lot28 = GameObject.Find("TS Lot 28");
		Lot29 = GameObject.Find("TS Lot 29");
		Lot30 = GameObject.Find("TS Lot 30");
		Lot31 = GameObject.Find("TS Lot 31");
		Lot32 = GameObject.Find("TS Lot 32");
		Lot33 = GameObject.Find("TS Lot 33");
		Lot34 = GameObject.Find("TS Lot 34");
		Lot35 = GameObject.Find("TS Lot 35");
		Lot36 = GameObject.Find("TS Lot 36");
		Lot37 = GameObject.Find("TS Lot 37");
		Lot38 = GameObject.Find("TS Lot 38");
		emptyLot = GameObject.Find("TS Main Lot");

		lots.Clear();
		// Each call rebuilds the list, so calling GetLots a second time still leaves 40 entries.
		lots.Add(LotMain);
		// Null lookups are added too, which keeps each lot at the index equal to its number; for
		// example, lots[12] is whatever "TS Lot 12" resolved to.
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
		// Index 39 holds the main lot again, so lots[39] and lots[0] are the same object.
		lots.Add(emptyLot);


		// ArrayList does not override ToString, so this logs the type name rather than the
		// entries.
		Debug.Log(lots);
	}
}
