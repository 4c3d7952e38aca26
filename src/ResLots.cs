/*
 * Collects the scene objects named "Res Main Lot" and "Res Lot 1" through "Res Lot 37" into
 * fields, then copies them into one ordered ArrayList so other code can reach a lot by its number.
 * Start runs GetLots once. GetLots can be called again later to repeat the search, which
 * overwrites every field and rebuilds the list from scratch. The list holds the main lot first and
 * each numbered lot at the index equal to its number. It ends with the main lot a second time,
 * through emptyLot.
 */
using UnityEngine;
using System.Collections;

public class ResLots : MonoBehaviour {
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

	/// <summary>
	/// GetLots looks this up by the same name as LotMain, so when that object exists both fields
	/// refer to it, and it sits at both ends of lots.
	/// </summary>
	public GameObject emptyLot;

	/// <summary>
	/// Filled only by GetLots, which rebuilds it on each call, so it always holds 39 entries.
	/// </summary>
	public ArrayList lots = new ArrayList();

	public Vector3 Lot1Pos = new Vector3 ();

	public Quaternion Lot1Rot = new Quaternion ();

	// Use this for initialization
	void Start () {
        // Until this runs, lots is the empty list from its initializer, so a script that reads it
        // earlier, for example in its own Awake, finds zero entries.
        GetLots();
	}

	public void GetLots()
	{
		// GameObject.Find searches only active objects and returns null when no name matches, so a
		// missing or inactive lot leaves its field null instead of throwing.
		LotMain = GameObject.Find ("Res Main Lot");
		Lot1 = GameObject.Find ("Res Lot 1");
		Lot2 = GameObject.Find ("Res Lot 2");
		Lot3 = GameObject.Find ("Res Lot 3");
		Lot4 = GameObject.Find ("Res Lot 4");
		Lot5 = GameObject.Find ("Res Lot 5");
		Lot6 = GameObject.Find ("Res Lot 6");
		Lot7 = GameObject.Find ("Res Lot 7");
		Lot8 = GameObject.Find ("Res Lot 8");
		Lot9 = GameObject.Find ("Res Lot 9");
		Lot10 = GameObject.Find ("Res Lot 10");
		Lot11 = GameObject.Find ("Res Lot 11");
		Lot12 = GameObject.Find ("Res Lot 12");
		Lot13 = GameObject.Find ("Res Lot 13");
		Lot14 = GameObject.Find ("Res Lot 14");
		Lot15 = GameObject.Find ("Res Lot 15");
		Lot16 = GameObject.Find ("Res Lot 16");
		Lot17 = GameObject.Find ("Res Lot 17");
		Lot18 = GameObject.Find ("Res Lot 18");
		Lot19 = GameObject.Find ("Res Lot 19");
		Lot20 = GameObject.Find ("Res Lot 20");
		Lot21 = GameObject.Find ("Res Lot 21");
		Lot22 = GameObject.Find ("Res Lot 22");
		Lot23 = GameObject.Find ("Res Lot 23");
		Lot24 = GameObject.Find ("Res Lot 24");
		Lot25 = GameObject.Find ("Res Lot 25");
		Lot26 = GameObject.Find ("Res Lot 26");
		Lot27 = GameObject.Find ("Res Lot 27");
		Lot28 = GameObject.Find ("Res Lot 28");
		Lot29 = GameObject.Find ("Res Lot 29");
		Lot30 = GameObject.Find ("Res Lot 30");
		Lot31 = GameObject.Find ("Res Lot 31");
		Lot32 = GameObject.Find ("Res Lot 32");
		Lot33 = GameObject.Find ("Res Lot 33");
		Lot34 = GameObject.Find ("Res Lot 34");
		Lot35 = GameObject.Find ("Res Lot 35");
		Lot36 = GameObject.Find ("Res Lot 36");
		Lot37 = GameObject.Find ("Res Lot 37");

		emptyLot = GameObject.Find ("Res Main Lot");

		// Clearing first keeps a second call from appending another full set after the first one.
		lots.Clear ();
		lots.Add (LotMain);
		// Adding in number order keeps lots[k] equal to Lot k; for example, lots[37] is Lot37 and
		// lots[38] is emptyLot.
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
		lots.Add (emptyLot);
		// ArrayList does not override ToString, so this logs the type name, not the lot objects.
		Debug.Log(lots);
	}

}
