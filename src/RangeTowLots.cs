using UnityEngine;
using System.Collections;

public class RangeTowLots : MonoBehaviour
{
	public int index;
	/// <summary>
	/// Set from the "RangeTow Main Lot" lookup; it becomes lots[0], and any Inspector value here is
	/// replaced at Start.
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
	/// <summary>
	/// Uses the same lookup name as LotMain, so this is the main lot again and becomes the last
	/// entry.
	/// </summary>
	public GameObject emptyLot;
	/// <summary>
	/// Created with the component and filled only by GetLots; each entry is a GameObject or null,
	/// in lot-number order.
	/// </summary>
	public ArrayList lots = new ArrayList();

	public Vector3 Lot1Pos;
	public Quaternion Lot1Rot;

	/// <summary>
	/// Start fills the list once; until then lots is empty unless another script calls GetLots
	/// first.
	/// </summary>
	void Start(){
		GetLots();
	}

	/// <summary>
	/// Each call rebuilds the list, so Count is 45 however often it is called.
	/// </summary>
	public void GetLots(){
		// A null result from Find, for a missing or inactive object, is stored as is, and nothing
		// here checks it.
		LotMain = GameObject.Find("RangeTow Main Lot");
		Lot1 = GameObject.Find("RangeTow Lot 1");
		Lot2 = GameObject.Find("RangeTow Lot 2");
		Lot3 = GameObject.Find("RangeTow Lot 3");
		Lot4 = GameObject.Find("RangeTow Lot 4");
		Lot5 = GameObject.Find("RangeTow Lot 5");
		Lot6 = GameObject.Find("RangeTow Lot 6");
		Lot7 = GameObject.Find("RangeTow Lot 7");
		Lot8 = GameObject.Find("RangeTow Lot 8");
		Lot9 = GameObject.Find("RangeTow Lot 9");
		Lot10 = GameObject.Find("RangeTow Lot 10");
		Lot11 = GameObject.Find("RangeTow Lot 11");
		Lot12 = GameObject.Find("RangeTow Lot 12");
		Lot13 = GameObject.Find("RangeTow Lot 13");
		Lot14 = GameObject.Find("RangeTow Lot 14");
		Lot15 = GameObject.Find("RangeTow Lot 15");
		Lot16 = GameObject.Find("RangeTow Lot 16");
		Lot17 = GameObject.Find("RangeTow Lot 17");
		Lot18 = GameObject.Find("RangeTow Lot 18");
		Lot19 = GameObject.Find("RangeTow Lot 19");
		Lot20 = GameObject.Find("RangeTow Lot 20");
		Lot21 = GameObject.Find("RangeTow Lot 21");
		Lot22 = GameObject.Find("RangeTow Lot 22");
		Lot23 = GameObject.Find("RangeTow Lot 23");
		Lot24 = GameObject.Find("RangeTow Lot 24");
		Lot25 = GameObject.Find("RangeTow Lot 25");
		Lot26 = GameObject.Find("RangeTow Lot 26");
		Lot27 = GameObject.Find("RangeTow Lot 27");
		Lot28 = GameObject.Find("RangeTow Lot 28");
		Lot29 = GameObject.Find("RangeTow Lot 29");
		Lot30 = GameObject.Find("RangeTow Lot 30");
		Lot31 = GameObject.Find("RangeTow Lot 31");
		Lot32 = GameObject.Find("RangeTow Lot 32");
		Lot33 = GameObject.Find("RangeTow Lot 33");
		Lot34 = GameObject.Find("RangeTow Lot 34");
		Lot35 = GameObject.Find("RangeTow Lot 35");
		Lot36 = GameObject.Find("RangeTow Lot 36");
		Lot37 = GameObject.Find("RangeTow Lot 37");
		Lot38 = GameObject.Find("RangeTow Lot 38");
		Lot39 = GameObject.Find("RangeTow Lot 39");
		Lot40 = GameObject.Find("RangeTow Lot 40");
		Lot41 = GameObject.Find("RangeTow Lot 41");
		Lot42 = GameObject.Find("RangeTow Lot 42");
		Lot43 = GameObject.Find("RangeTow Lot 43");
		emptyLot = GameObject.Find("RangeTow Main Lot");

		// Reuses the same ArrayList object rather than creating a new one, so references to lots
		// held elsewhere stay valid.
		lots.Clear();
		// For example, lots[0] is the main lot, lots[43] is "RangeTow Lot 43", and lots[44] is the
		// main lot again.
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
		lots.Add(Lot40);
		lots.Add(Lot41);
		lots.Add(Lot42);
		lots.Add(Lot43);
		lots.Add(emptyLot);
		// Logs once per call, so the console shows one message each time the list is rebuilt.
		Debug.Log (lots);
	}
}
