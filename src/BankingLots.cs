/*
 * Collects the Banking district's lot objects from the loaded scene into one indexed list when the
 * component starts. Start calls GetLots once. GetLots looks up each object by its exact scene
 * name, stores it in a named field, then rebuilds the lots list so that each lot's number equals
 * its list position. After that, the public fields and the list hold the same references, so other
 * code can use either.
 */
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine;

public class BankingLots : MonoBehaviour{
	public int index;
	public GameObject LotMain;
	/// <summary>
	/// These public fields appear in the Inspector, but GetLots overwrites every one with the
	/// result of its name lookup, so references assigned there do not survive Start.
	/// </summary>
	public GameObject Lot1,Lot2,Lot3,Lot4,Lot5,Lot6,Lot7,Lot8,Lot9,Lot10,Lot11,Lot12,Lot13,Lot14,Lot15,Lot16,Lot17,Lot18,Lot19,Lot20,Lot21,Lot22,Lot23,Lot24,Lot25,Lot26,Lot27,Lot28,Lot29,Lot30,Lot31,Lot32,Lot33,Lot34,Lot35,Lot36,Lot37,Lot38,Lot39,Lot40,Lot41,Lot42,Lot43,Lot44,Lot45;
	public GameObject emptyLot;

	public Vector3 Lot1Pos = new Vector3();
	public Quaternion Lot1Rot = new Quaternion();

	/// <summary>
	/// Entries are stored as object, so readers must cast them back to GameObject. A lookup that
	/// failed still takes up its slot as null, which keeps later indices aligned.
	/// </summary>
	public ArrayList lots = new ArrayList();

	void Start () {
		GetLots();
	}
		
	/// <summary>
	/// The list ends up with 47 entries: the main lot at index 0, lots 1 to 45 at indices 1 to 45,
	/// and emptyLot at index 46. Each call rebuilds the list, discarding entries from earlier
	/// calls.
	/// </summary>
	public void GetLots(){
		// GameObject.Find matches only active objects with exactly this name and returns null when
		// none matches. A renamed or disabled lot therefore leaves its field null without any
		// error at this point.
		LotMain = GameObject.Find ("Banking Main Lot");
		Lot1 = GameObject.Find ("Banking Lot 1");
		Lot2 = GameObject.Find ("Banking Lot 2");
		Lot3 = GameObject.Find ("Banking Lot 3");
		Lot4 = GameObject.Find ("Banking Lot 4");
		Lot5 = GameObject.Find ("Banking Lot 5");
		Lot6 = GameObject.Find ("Banking Lot 6");
		Lot7 = GameObject.Find ("Banking Lot 7");
		Lot8 = GameObject.Find ("Banking Lot 8");
		Lot9 = GameObject.Find ("Banking Lot 9");

		Lot10 = GameObject.Find ("Banking Lot 10");
		Lot11 = GameObject.Find ("Banking Lot 11");
		Lot12 = GameObject.Find ("Banking Lot 12");
		Lot13 = GameObject.Find ("Banking Lot 13");
		Lot14 = GameObject.Find ("Banking Lot 14");
		Lot15 = GameObject.Find ("Banking Lot 15");
		Lot16 = GameObject.Find ("Banking Lot 16");
		Lot17 = GameObject.Find ("Banking Lot 17");
		Lot18 = GameObject.Find ("Banking Lot 18");
		Lot19 = GameObject.Find ("Banking Lot 19");

		Lot20 = GameObject.Find ("Banking Lot 20");
		Lot21 = GameObject.Find ("Banking Lot 21");
		Lot22 = GameObject.Find ("Banking Lot 22");
		Lot23 = GameObject.Find ("Banking Lot 23");
		Lot24 = GameObject.Find ("Banking Lot 24");
		Lot25 = GameObject.Find ("Banking Lot 25");
		Lot26 = GameObject.Find ("Banking Lot 26");
		Lot27 = GameObject.Find ("Banking Lot 27");
		Lot28 = GameObject.Find ("Banking Lot 28");
		Lot29 = GameObject.Find ("Banking Lot 29");

		Lot30 = GameObject.Find ("Banking Lot 30");
		Lot31 = GameObject.Find ("Banking Lot 31");
		Lot32 = GameObject.Find ("Banking Lot 32");
		Lot33 = GameObject.Find ("Banking Lot 33");
		Lot34 = GameObject.Find ("Banking Lot 34");
		Lot35 = GameObject.Find ("Banking Lot 35");
		Lot36 = GameObject.Find ("Banking Lot 36");
		Lot37 = GameObject.Find ("Banking Lot 37");
		Lot38 = GameObject.Find ("Banking Lot 38");
		Lot39 = GameObject.Find ("Banking Lot 39");

		Lot40 = GameObject.Find ("Banking Lot 40");
		Lot41 = GameObject.Find ("Banking Lot 41");
		Lot42 = GameObject.Find ("Banking Lot 42");
		Lot43 = GameObject.Find ("Banking Lot 43");
		Lot44 = GameObject.Find ("Banking Lot 44");
		Lot45 = GameObject.Find ("Banking Lot 45");

		// This uses the same name as LotMain, so the first and last list entries resolve to the
		// same scene object.
		emptyLot = GameObject.Find ("Banking Main Lot");


		// Clearing first stops a repeated call from appending a second set, which would push the
		// count past 47 and break the mapping where, for example, lots[12] is "Banking Lot 12".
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
		lots.Add (emptyLot);

		// ArrayList does not override ToString, so this logs the collection's type name rather
		// than the individual lots.
		Debug.Log (lots);
	}
}
