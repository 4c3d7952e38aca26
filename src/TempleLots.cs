/*
 * Gathers the temple lot objects from the scene by name into one ordered list when the component
 * starts. Start triggers GetLots, which first looks up every field and then appends them to lots
 * in a fixed order. The main lot appears at both ends of the list, and Lot n is at index n.
 */
using UnityEngine;
using System.Collections;

public class TempleLots : MonoBehaviour {
	/// <summary>
	/// No code here uses this value.
	/// </summary>
	public int index;

	public GameObject LotMain;

	/// <summary>
	/// Index in lots equals the number in the field name: Lot1 is lots[1] and Lot39 is lots[39].
	/// </summary>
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
	/// This is looked up by the same name as LotMain, so lots[40] repeats lots[0].
	/// </summary>
	public GameObject emptyLot;
	/// <summary>
	/// Holds untyped references, so entries need a cast to GameObject and may be null when a lookup
	/// failed.
	/// </summary>
	public ArrayList lots = new ArrayList();
	public Vector3 Lot1Pos = new Vector3();
	public Quaternion Lot1Rot = new Quaternion();

	/// <summary>
	/// Before this runs, lots holds no entries.
	/// </summary>
	private void Start()
	{
		GetLots();
	}

	/// <summary>
	/// Each call rebuilds lots, so calling this again still leaves 41 entries.
	/// </summary>
	public void GetLots()
	{
		// If a lot object is inactive or named differently, Find returns null, and that slot in
		// lots holds null.
		LotMain = GameObject.Find("Temple Main Lot");
		Lot1 = GameObject.Find("Temple Lot 1");
		Lot2 = GameObject.Find("Temple Lot 2");
		Lot3 = GameObject.Find("Temple Lot 3");
		Lot4 = GameObject.Find("Temple Lot 4");
		Lot5 = GameObject.Find("Temple Lot 5");
		Lot6 = GameObject.Find("Temple Lot 6");
		Lot7 = GameObject.Find("Temple Lot 7");
		Lot8 = GameObject.Find("Temple Lot 8");
		Lot9 = GameObject.Find("Temple Lot 9");
		Lot10 = GameObject.Find("Temple Lot 10");
		Lot11 = GameObject.Find("Temple Lot 11");
		Lot12 = GameObject.Find("Temple Lot 12");
		Lot13 = GameObject.Find("Temple Lot 13");
		Lot14 = GameObject.Find("Temple Lot 14");
		Lot15 = GameObject.Find("Temple Lot 15");
		Lot16 = GameObject.Find("Temple Lot 16");
		Lot17 = GameObject.Find("Temple Lot 17");
		Lot18 = GameObject.Find("Temple Lot 18");
		Lot19 = GameObject.Find("Temple Lot 19");
		Lot20 = GameObject.Find("Temple Lot 20");
		Lot21 = GameObject.Find("Temple Lot 21");
		Lot22 = GameObject.Find("Temple Lot 22");
		Lot23 = GameObject.Find("Temple Lot 23");
		Lot24 = GameObject.Find("Temple Lot 24");
		Lot25 = GameObject.Find("Temple Lot 25");
		Lot26 = GameObject.Find("Temple Lot 26");
		Lot27 = GameObject.Find("Temple Lot 27");
		Lot28 = GameObject.Find("Temple Lot 28");
		Lot29 = GameObject.Find("Temple Lot 29");
		Lot30 = GameObject.Find("Temple Lot 30");
		Lot31 = GameObject.Find("Temple Lot 31");
		Lot32 = GameObject.Find("Temple Lot 32");
		Lot33 = GameObject.Find("Temple Lot 33");
		Lot34 = GameObject.Find("Temple Lot 34");
		Lot35 = GameObject.Find("Temple Lot 35");
		Lot36 = GameObject.Find("Temple Lot 36");
		Lot37 = GameObject.Find("Temple Lot 37");
		Lot38 = GameObject.Find("Temple Lot 38");
		Lot39 = GameObject.Find("Temple Lot 39");
		emptyLot = GameObject.Find("Temple Main Lot");
		
		// Clearing lets GetLots be called again to pick up objects renamed or activated since the
		// last call.
		lots.Clear();
		// Adds happen in index order after all lookups, so each entry reflects the freshly found
		// object.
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

		// This logs only the list's type name, not the lots it contains.
		Debug.Log(lots);
	}
}
