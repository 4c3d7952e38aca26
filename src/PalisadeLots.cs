/*
 * Collects the Palisade lot objects into one ordered list by looking each one up by scene name
 * when the component starts. GetLots assigns the main lot and lots 1 to 37 through
 * GameObject.Find, then rebuilds lots with the main lot at index 0, lot n at index n and emptyLot
 * at index 38. GetLots never assigns emptyLot, so that last entry is whatever the field holds at
 * the time of the call, such as a value set in the Inspector, or null.
 */
using UnityEngine;
using System.Collections;

public class PalisadeLots : MonoBehaviour {

    public int index;
    public GameObject LotMain, Lot1, Lot2, Lot3, Lot4, Lot5, Lot6, Lot7, Lot8, Lot9, Lot10, Lot11, Lot12, Lot13, Lot14, Lot15, Lot16, Lot17, Lot18, Lot19, Lot20, Lot21, Lot22, Lot23, Lot24, Lot25, Lot26, Lot27, Lot28, Lot29, Lot30, Lot31, Lot32, Lot33, Lot34, Lot35, Lot36, Lot37;
    public GameObject emptyLot;
    public ArrayList lots = new ArrayList();
    public Vector3 Lot1Pos;
    public Quaternion Lot1Rot;
    void Start()
    {
		// Unity calls Start once per enabled component before its first update, which is when the
		// list is first filled.
		GetLots ();
    }


	/// <summary>
	/// Each call rebuilds lots, so the count is always 39.
	/// </summary>
	public void GetLots()
	{
		// Find searches active objects for this exact name and yields null when none matches, so
		// each field is either the found object or null.
		LotMain = GameObject.Find ("Palisade Main Lot");
        Lot1 = GameObject.Find("Palisade Lot 1");
        Lot2 = GameObject.Find("Palisade Lot 2");
        Lot3 = GameObject.Find("Palisade Lot 3");
        Lot4 = GameObject.Find("Palisade Lot 4");
        Lot5 = GameObject.Find("Palisade Lot 5");
        Lot6 = GameObject.Find("Palisade Lot 6");
        Lot7 = GameObject.Find("Palisade Lot 7");
        Lot8 = GameObject.Find("Palisade Lot 8");
        Lot9 = GameObject.Find("Palisade Lot 9");
        Lot10 = GameObject.Find("Palisade Lot 10");
        Lot11 = GameObject.Find("Palisade Lot 11");
        Lot12 = GameObject.Find("Palisade Lot 12");
        Lot13 = GameObject.Find("Palisade Lot 13");
        Lot14 = GameObject.Find("Palisade Lot 14");
        Lot15 = GameObject.Find("Palisade Lot 15");
        Lot16 = GameObject.Find("Palisade Lot 16");
        Lot17 = GameObject.Find("Palisade Lot 17");
        Lot18 = GameObject.Find("Palisade Lot 18");
        Lot19 = GameObject.Find("Palisade Lot 19");
        Lot20 = GameObject.Find("Palisade Lot 20");
        Lot21 = GameObject.Find("Palisade Lot 21");
        Lot22 = GameObject.Find("Palisade Lot 22");
        Lot23 = GameObject.Find("Palisade Lot 23");
        Lot24 = GameObject.Find("Palisade Lot 24");
        Lot25 = GameObject.Find("Palisade Lot 25");
        Lot26 = GameObject.Find("Palisade Lot 26");
        Lot27 = GameObject.Find("Palisade Lot 27");
        Lot28 = GameObject.Find("Palisade Lot 28");
        Lot29 = GameObject.Find("Palisade Lot 29");
        Lot30 = GameObject.Find("Palisade Lot 30");
        Lot31 = GameObject.Find("Palisade Lot 31");
        Lot32 = GameObject.Find("Palisade Lot 32");
        Lot33 = GameObject.Find("Palisade Lot 33");
        Lot34 = GameObject.Find("Palisade Lot 34");
        Lot35 = GameObject.Find("Palisade Lot 35");
        Lot36 = GameObject.Find("Palisade Lot 36");
        Lot37 = GameObject.Find("Palisade Lot 37");
        

        
        
        

        // Emptied before refilling so each call yields the same layout; without this a second call
        // would produce 78 entries.
        lots.Clear();
        // Index follows insertion order: LotMain at 0, and for example Lot20 at 20.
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
        // emptyLot is not looked up in GetLots, so index 38 holds the field's current value, which
        // may be null; Add keeps it either way.
        lots.Add(emptyLot);

        // The log shows the ArrayList's ToString result, the type name, not the individual lots.
        Debug.Log(lots);
	}


}
