/*
 * Gathers the VatHill lot objects from the loaded scene into a single list indexed by lot number.
 * Start calls GetLots, which finds every lot by its exact scene name, keeps each one in a matching
 * public field, and then clears and rebuilds lots from those fields in a fixed order. The main lot
 * is placed both first and last, and lots 1 to 49 sit at the index equal to their number. Until
 * Start runs, lots is empty and the fields keep their Inspector values.
 */
using UnityEngine;
using System.Collections;

public class VatHillLots : MonoBehaviour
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
	public GameObject Lot47;
	public GameObject Lot48;
	public GameObject Lot49;

	/// <summary>
	/// GetLots fills this from the same name as LotMain, so it is the main lot again under a second
	/// field.
	/// </summary>
	public GameObject emptyLot;
	/// <summary>
	/// Rebuilt by GetLots: index 0 is the main lot, index N holds lot N for N from 1 to 49, and
	/// index 50 is emptyLot. Entries are stored as plain objects and must be cast to GameObject
	/// when read.
	/// </summary>
	public System.Collections.ArrayList lots = new System.Collections.ArrayList();

	public Vector3 Lot1Pos = new Vector3();
	public Quaternion Lot1Rot = new Quaternion();

	/// <summary>
	/// Unity runs Start once per component, before its first frame update, so the scene is searched
	/// once unless GetLots is called again.
	/// </summary>
	void Start()
	{
		GetLots();
	}

	public void GetLots()
	{
		// GameObject.Find returns only an active object whose name matches exactly, and null
		// otherwise; a lot that is renamed, missing or inactive leaves its field null. Each
		// assignment also overwrites what the Inspector set.
		LotMain = GameObject.Find("VatHill Main Lot");
		Lot1 = GameObject.Find("VatHill Lot 1");
		Lot2 = GameObject.Find("VatHill Lot 2");
		Lot3 = GameObject.Find("VatHill Lot 3");
		Lot4 = GameObject.Find("VatHill Lot 4");
		Lot5 = GameObject.Find("VatHill Lot 5");
		Lot6 = GameObject.Find("VatHill Lot 6");
		Lot7 = GameObject.Find("VatHill Lot 7");
		Lot8 = GameObject.Find("VatHill Lot 8");
		Lot9 = GameObject.Find("VatHill Lot 9");
		Lot10 = GameObject.Find("VatHill Lot 10");
		Lot11 = GameObject.Find("VatHill Lot 11");
		Lot12 = GameObject.Find("VatHill Lot 12");
		Lot13 = GameObject.Find("VatHill Lot 13");
		Lot14 = GameObject.Find("VatHill Lot 14");
		Lot15 = GameObject.Find("VatHill Lot 15");
		Lot16 = GameObject.Find("VatHill Lot 16");
		Lot17 = GameObject.Find("VatHill Lot 17");
		Lot18 = GameObject.Find("VatHill Lot 18");
		Lot19 = GameObject.Find("VatHill Lot 19");
		Lot20 = GameObject.Find("VatHill Lot 20");
		Lot21 = GameObject.Find("VatHill Lot 21");
		Lot22 = GameObject.Find("VatHill Lot 22");
		Lot23 = GameObject.Find("VatHill Lot 23");
		Lot24 = GameObject.Find("VatHill Lot 24");
		Lot25 = GameObject.Find("VatHill Lot 25");
		Lot26 = GameObject.Find("VatHill Lot 26");
		Lot27 = GameObject.Find("VatHill Lot 27");
		Lot28 = GameObject.Find("VatHill Lot 28");
		Lot29 = GameObject.Find("VatHill Lot 29");
		Lot30 = GameObject.Find("VatHill Lot 30");
		Lot31 = GameObject.Find("VatHill Lot 31");
		Lot32 = GameObject.Find("VatHill Lot 32");
		Lot33 = GameObject.Find("VatHill Lot 33");
		Lot34 = GameObject.Find("VatHill Lot 34");
		Lot35 = GameObject.Find("VatHill Lot 35");
		Lot36 = GameObject.Find("VatHill Lot 36");
		Lot37 = GameObject.Find("VatHill Lot 37");
		Lot38 = GameObject.Find("VatHill Lot 38");
		Lot39 = GameObject.Find("VatHill Lot 39");
		Lot40 = GameObject.Find("VatHill Lot 40");
		Lot41 = GameObject.Find("VatHill Lot 41");
		Lot42 = GameObject.Find("VatHill Lot 42");
		Lot43 = GameObject.Find("VatHill Lot 43");
		Lot44 = GameObject.Find("VatHill Lot 44");
		Lot45 = GameObject.Find("VatHill Lot 45");
		Lot46 = GameObject.Find("VatHill Lot 46");
		Lot47 = GameObject.Find("VatHill Lot 47");
		Lot48 = GameObject.Find("VatHill Lot 48");
		Lot49 = GameObject.Find("VatHill Lot 49");
		emptyLot = GameObject.Find("VatHill Main Lot");

		lots.Clear();
		// Each call rebuilds the list, so calling GetLots again still leaves 51 entries.
		lots.Add(LotMain);
		// Null results are still added, so the positions stay fixed: lots[49] is the result for
		// "VatHill Lot 49" whether or not earlier lots were found.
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
		lots.Add(Lot49);
		// Index 50 is the main lot again, the same object as lots[0], because both lookups use
		// "VatHill Main Lot".
		lots.Add(emptyLot);


		// Since ArrayList does not override ToString, this prints the type name rather than the 51
		// entries.
		Debug.Log(lots);
	}
}
