/*
 * Looks up a fixed set of scene objects by name and stores them, in a set order, in one list that
 * can be indexed by lot number. Start calls GetLots once. GetLots first assigns every public field
 * from GameObject.Find and only then copies those references into lots, so the list holds whatever
 * each field held at that moment. The first and last positions both come from the main lot name,
 * and Lot n sits at position n between them.
 */
using UnityEngine;
using System.Collections;

public class SteamLots : MonoBehaviour {
	/// <summary>
	/// Nothing in this class reads or writes this value, so it keeps whatever the Inspector or
	/// other code sets.
	/// </summary>
	public int index;

	public GameObject LotMain;

	/// <summary>
	/// Each numbered field lands at the same index in lots, because LotMain takes index 0. For
	/// example, Lot47 ends up at lots[47].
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
	public GameObject Lot40;
	public GameObject Lot41;
	public GameObject Lot42;
	public GameObject Lot43;
	public GameObject Lot44;
	public GameObject Lot45;
	public GameObject Lot46;
	public GameObject Lot47;
	/// <summary>
	/// This is looked up under the same name as LotMain, so lots[0] and lots[48] are the same
	/// object, or are both null.
	/// </summary>
	public GameObject emptyLot;
	/// <summary>
	/// ArrayList stores plain objects, so readers must cast each entry back to GameObject and allow
	/// for null entries.
	/// </summary>
	public ArrayList lots = new ArrayList();
	public Vector3 Lot1Pos = new Vector3();
	public Quaternion Lot1Rot = new Quaternion();

	/// <summary>
	/// Unity runs Start once, before the object's first frame update. Code that reads lots earlier,
	/// for example in another component's Awake, sees an empty list.
	/// </summary>
	private void Start()
	{
		GetLots();
	}

	/// <summary>
	/// Each call rebuilds the list, so a second call still leaves 49 entries.
	/// </summary>
	public void GetLots()
	{
		// Find matches the exact name among active objects only. A renamed or inactive lot yields
		// null here with no error.
		LotMain = GameObject.Find("Steam Main Lot");
		Lot1 = GameObject.Find("Steam Lot 1");
		Lot2 = GameObject.Find("Steam Lot 2");
		Lot3 = GameObject.Find("Steam Lot 3");
		Lot4 = GameObject.Find("Steam Lot 4");
		Lot5 = GameObject.Find("Steam Lot 5");
		Lot6 = GameObject.Find("Steam Lot 6");
		Lot7 = GameObject.Find("Steam Lot 7");
		Lot8 = GameObject.Find("Steam Lot 8");
		Lot9 = GameObject.Find("Steam Lot 9");
		Lot10 = GameObject.Find("Steam Lot 10");
		Lot11 = GameObject.Find("Steam Lot 11");
		Lot12 = GameObject.Find("Steam Lot 12");
		Lot13 = GameObject.Find("Steam Lot 13");
		Lot14 = GameObject.Find("Steam Lot 14");
		Lot15 = GameObject.Find("Steam Lot 15");
		Lot16 = GameObject.Find("Steam Lot 16");
		Lot17 = GameObject.Find("Steam Lot 17");
		Lot18 = GameObject.Find("Steam Lot 18");
		Lot19 = GameObject.Find("Steam Lot 19");
		Lot20 = GameObject.Find("Steam Lot 20");
		Lot21 = GameObject.Find("Steam Lot 21");
		Lot22 = GameObject.Find("Steam Lot 22");
		Lot23 = GameObject.Find("Steam Lot 23");
		Lot24 = GameObject.Find("Steam Lot 24");
		Lot25 = GameObject.Find("Steam Lot 25");
		Lot26 = GameObject.Find("Steam Lot 26");
		Lot27 = GameObject.Find("Steam Lot 27");
		Lot28 = GameObject.Find("Steam Lot 28");
		Lot29 = GameObject.Find("Steam Lot 29");
		Lot30 = GameObject.Find("Steam Lot 30");
		Lot31 = GameObject.Find("Steam Lot 31");
		Lot32 = GameObject.Find("Steam Lot 32");
		Lot33 = GameObject.Find("Steam Lot 33");
		Lot34 = GameObject.Find("Steam Lot 34");
		Lot35 = GameObject.Find("Steam Lot 35");
		Lot36 = GameObject.Find("Steam Lot 36");
		Lot37 = GameObject.Find("Steam Lot 37");
		Lot38 = GameObject.Find("Steam Lot 38");
		Lot39 = GameObject.Find("Steam Lot 39");
		Lot40 = GameObject.Find("Steam Lot 40");
		Lot41 = GameObject.Find("Steam Lot 41");
		Lot42 = GameObject.Find("Steam Lot 42");
		Lot43 = GameObject.Find("Steam Lot 43");
		Lot44 = GameObject.Find("Steam Lot 44");
		Lot45 = GameObject.Find("Steam Lot 45");
		Lot46 = GameObject.Find("Steam Lot 46");
		Lot47 = GameObject.Find("Steam Lot 47");
		emptyLot = GameObject.Find("Steam Main Lot");
		
		// Clearing first stops a repeat call from appending a second run of entries after the
		// first.
		lots.Clear();
		// The order of these calls fixes every index. Inserting or reordering a line shifts all
		// later lot numbers by one.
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
		lots.Add(Lot44);
		lots.Add(Lot45);
		lots.Add(Lot46);
		lots.Add(Lot47);
		lots.Add(emptyLot);

		// Debug.Log prints the list through ArrayList.ToString, which gives the type name, not the
		// entries.
		Debug.Log(lots);
	}
}
