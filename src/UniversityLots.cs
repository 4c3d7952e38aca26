/*
 * Gathers the university's lot objects from the loaded scene into one list whose positions match
 * the lot numbers. Start calls GetLots, which looks up every lot by its exact scene name, keeps
 * each result in a matching public field, then clears and refills lots from those fields in a
 * fixed order. The main lot is placed at both ends of the list. Until Start has run, lots is empty
 * and the fields hold only Inspector values.
 */
using UnityEngine;
using System.Collections;

public class UniversityLots : MonoBehaviour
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
	public GameObject Lot39;
	public GameObject Lot40;
	public GameObject Lot41;
	public GameObject Lot42;
	public GameObject Lot43;
	public GameObject Lot44;
	public GameObject Lot45;
	public GameObject Lot46;

	/// <summary>
	/// Assigned by GetLots from the same name as LotMain, so it is the main lot under a second
	/// field.
	/// </summary>
	public GameObject emptyLot;
	/// <summary>
	/// Written only by GetLots, in order: main lot at 0, lots 1 through 46 at their own numbers,
	/// emptyLot at 47. It stores plain objects, so each entry must be cast to GameObject when read.
	/// </summary>
	public System.Collections.ArrayList lots = new System.Collections.ArrayList();

	public Vector3 Lot1Pos = new Vector3();
	public Quaternion Lot1Rot = new Quaternion();

	/// <summary>
	/// Unity calls Start once, before the first frame update of this component, so the lookups
	/// happen once unless GetLots is called again.
	/// </summary>
	void Start()
	{
		GetLots();
	}

	public void GetLots()
	{
		// Each GameObject.Find call matches the full name exactly among active objects and returns
		// null if nothing matches; a missing lot therefore leaves a null field rather than
		// stopping the method. Any Inspector references in these fields are replaced here.
		LotMain = GameObject.Find("University Main Lot");
		Lot1 = GameObject.Find("University Lot 1");
		Lot2 = GameObject.Find("University Lot 2");
		Lot3 = GameObject.Find("University Lot 3");
		Lot4 = GameObject.Find("University Lot 4");
		Lot5 = GameObject.Find("University Lot 5");
		Lot6 = GameObject.Find("University Lot 6");
		Lot7 = GameObject.Find("University Lot 7");
		Lot8 = GameObject.Find("University Lot 8");
		Lot9 = GameObject.Find("University Lot 9");
		Lot10 = GameObject.Find("University Lot 10");
		Lot11 = GameObject.Find("University Lot 11");
		Lot12 = GameObject.Find("University Lot 12");
		Lot13 = GameObject.Find("University Lot 13");
		Lot14 = GameObject.Find("University Lot 14");
		Lot15 = GameObject.Find("University Lot 15");
		Lot16 = GameObject.Find("University Lot 16");
		Lot17 = GameObject.Find("University Lot 17");
		Lot18 = GameObject.Find("University Lot 18");
		Lot19 = GameObject.Find("University Lot 19");
		Lot20 = GameObject.Find("University Lot 20");
		Lot21 = GameObject.Find("University Lot 21");
		Lot22 = GameObject.Find("University Lot 22");
		Lot23 = GameObject.Find("University Lot 23");
		Lot24 = GameObject.Find("University Lot 24");
		Lot25 = GameObject.Find("University Lot 25");
		Lot26 = GameObject.Find("University Lot 26");
		Lot27 = GameObject.Find("University Lot 27");
		Lot28 = GameObject.Find("University Lot 28");
		Lot29 = GameObject.Find("University Lot 29");
		Lot30 = GameObject.Find("University Lot 30");
		Lot31 = GameObject.Find("University Lot 31");
		Lot32 = GameObject.Find("University Lot 32");
		Lot33 = GameObject.Find("University Lot 33");
		Lot34 = GameObject.Find("University Lot 34");
		Lot35 = GameObject.Find("University Lot 35");
		Lot36 = GameObject.Find("University Lot 36");
		Lot37 = GameObject.Find("University Lot 37");
		Lot38 = GameObject.Find("University Lot 38");
		Lot39 = GameObject.Find("University Lot 39");
		Lot40 = GameObject.Find("University Lot 40");
		Lot41 = GameObject.Find("University Lot 41");
		Lot42 = GameObject.Find("University Lot 42");
		Lot43 = GameObject.Find("University Lot 43");
		Lot44 = GameObject.Find("University Lot 44");
		Lot45 = GameObject.Find("University Lot 45");
		Lot46 = GameObject.Find("University Lot 46");
		emptyLot = GameObject.Find("University Main Lot");

		lots.Clear();
		// Each call rebuilds the list, so it always holds 48 entries at indexes 0 to 47.
		lots.Add(LotMain);
		// Nulls are added like any other value, so the numbering never shifts: lots[30] is always
		// the result for "University Lot 30", even if lot 29 was not found.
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
		// Index 47 refers to the same object as index 0, since both come from "University Main
		// Lot".
		lots.Add(emptyLot);


		// Logs the list object itself; ArrayList's ToString gives the type name, not the contents.
		Debug.Log(lots);
	}
}
