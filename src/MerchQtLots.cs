/*
 * Finds a fixed set of scene objects by their names and stores them both in numbered fields and in
 * one ordered list that other code can index. Start calls GetLots once. That call first assigns
 * every field from the scene and only then clears and refills the list, so the list reflects the
 * fields as they are at that moment. The first and last list slots come from the same name lookup,
 * so they name the same scene object.
 */
using UnityEngine;
using System.Collections;

public class MerchQtLots : MonoBehaviour
{
    public int index;
    /// <summary>
    /// Index 0 of the list. It is overwritten by GetLots, so an Inspector assignment here does not
    /// survive Start.
    /// </summary>
    public GameObject LotMain;
    /// <summary>
    /// The numbered fields map one to one onto list indices 1 through 42. Adding a lot means adding
    /// a field, a lookup and an add in matching position, or later indices shift.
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
    /// <summary>
    /// Looked up with the same name as LotMain, so it mirrors that field, including being null when
    /// the lookup fails.
    /// </summary>
    public GameObject emptyLot;

    /// <summary>
    /// The list accepts nulls, so a missing scene object still takes its slot and keeps later
    /// indices aligned.
    /// </summary>
    public ArrayList lots = new ArrayList();

    public Vector3 Lot1Pos = new Vector3();
    public Quaternion Lot1Rot = new Quaternion();

    /// <summary>
    /// Start runs once before the component's first frame update, so code reading the list earlier
    /// finds it empty.
    /// </summary>
    void Start()
    {
        GetLots();
    }

    /// <summary>
    /// Each call rebuilds the list, so it always holds 44 entries and indices match lot numbers.
    /// </summary>
    public void GetLots()
    {
        // GameObject.Find searches only active objects and returns null on no match, so a disabled
        // or misnamed lot leaves its field null.
        LotMain = GameObject.Find("MerchQt Main Lot");
        Lot1 = GameObject.Find("MerchQt Lot 1");
        Lot2 = GameObject.Find("MerchQt Lot 2");
        Lot3 = GameObject.Find("MerchQt Lot 3");
        Lot4 = GameObject.Find("MerchQt Lot 4");
        Lot5 = GameObject.Find("MerchQt Lot 5");
        Lot6 = GameObject.Find("MerchQt Lot 6");
        Lot7 = GameObject.Find("MerchQt Lot 7");
        Lot8 = GameObject.Find("MerchQt Lot 8");
        Lot9 = GameObject.Find("MerchQt Lot 9");
        Lot10 = GameObject.Find("MerchQt Lot 10");
        Lot11 = GameObject.Find("MerchQt Lot 11");
        Lot12 = GameObject.Find("MerchQt Lot 12");
        Lot13 = GameObject.Find("MerchQt Lot 13");
        Lot14 = GameObject.Find("MerchQt Lot 14");
        Lot15 = GameObject.Find("MerchQt Lot 15");
        Lot16 = GameObject.Find("MerchQt Lot 16");
        Lot17 = GameObject.Find("MerchQt Lot 17");
        Lot18 = GameObject.Find("MerchQt Lot 18");
        Lot19 = GameObject.Find("MerchQt Lot 19");
        Lot20 = GameObject.Find("MerchQt Lot 20");
        Lot21 = GameObject.Find("MerchQt Lot 21");
        Lot22 = GameObject.Find("MerchQt Lot 22");
        Lot23 = GameObject.Find("MerchQt Lot 23");
        Lot24 = GameObject.Find("MerchQt Lot 24");
        Lot25 = GameObject.Find("MerchQt Lot 25");
        Lot26 = GameObject.Find("MerchQt Lot 26");
        Lot27 = GameObject.Find("MerchQt Lot 27");
        Lot28 = GameObject.Find("MerchQt Lot 28");
        Lot29 = GameObject.Find("MerchQt Lot 29");
        Lot30 = GameObject.Find("MerchQt Lot 30");
        Lot31 = GameObject.Find("MerchQt Lot 31");
        Lot32 = GameObject.Find("MerchQt Lot 32");
        Lot33 = GameObject.Find("MerchQt Lot 33");
        Lot34 = GameObject.Find("MerchQt Lot 34");
        Lot35 = GameObject.Find("MerchQt Lot 35");
        Lot36 = GameObject.Find("MerchQt Lot 36");
        Lot37 = GameObject.Find("MerchQt Lot 37");
        Lot38 = GameObject.Find("MerchQt Lot 38");
        Lot39 = GameObject.Find("MerchQt Lot 39");
        Lot40 = GameObject.Find("MerchQt Lot 40");
        Lot41 = GameObject.Find("MerchQt Lot 41");
        Lot42 = GameObject.Find("MerchQt Lot 42");
        // Same string as the LotMain lookup, so this returns the same object.
        emptyLot = GameObject.Find("MerchQt Main Lot");

        // Without the clear, a second call would append 44 more entries after the existing ones.
        lots.Clear();
        // Each add takes the next index: LotMain at 0, Lot1 at 1, and on to Lot42 at 42.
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
        // Lands at index 43, the last slot, and holds the same object as index 0.
        lots.Add(emptyLot);

        // ArrayList has no ToString override, so the log line shows the type name, not the lot
        // objects.
        Debug.Log(lots);
    }
}
