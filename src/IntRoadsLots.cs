/*
 * Finds the IntRoads main lot and lots 1 to 41 in the scene by exact name and collects them into
 * one list ordered by lot number. When Start runs, GetLots fills a field per lot from
 * GameObject.Find, empties the lots list, then appends the main lot, each numbered lot, and the
 * main lot once more. Callers can index the list or read the fields; both refer to the same
 * objects.
 */
using System.Collections;
using UnityEngine;


public class IntRoadsLots : MonoBehaviour {
    public int index=0;
    public GameObject LotMain = null;
    /// <summary>
    /// Each of Lot1 through Lot41 is replaced by GetLots, so Inspector values are lost at Start; a
    /// lot with no active object of the matching name stays null.
    /// </summary>
    public GameObject Lot1 = null;
    public GameObject Lot2 = null;
    public GameObject Lot3 = null;
    public GameObject Lot4 = null;
    public GameObject Lot5 = null;
    public GameObject Lot6 = null;
    public GameObject Lot7 = null;
    public GameObject Lot8 = null;
    public GameObject Lot9 = null;
    public GameObject Lot10 = null;
    public GameObject Lot11 = null;
    public GameObject Lot12 = null;
    public GameObject Lot13 = null;
    public GameObject Lot14 = null;
    public GameObject Lot15 = null;
    public GameObject Lot16 = null;
    public GameObject Lot17 = null;
    public GameObject Lot18 = null;
    public GameObject Lot19 = null;
    public GameObject Lot20 = null;
    public GameObject Lot21 = null;
    public GameObject Lot22 = null;
    public GameObject Lot23 = null;
    public GameObject Lot24 = null;
    public GameObject Lot25 = null;
    public GameObject Lot26 = null;
    public GameObject Lot27 = null;
    public GameObject Lot28 = null;
    public GameObject Lot29 = null;
    public GameObject Lot30 = null;
    public GameObject Lot31 = null;
    public GameObject Lot32 = null;
    public GameObject Lot33 = null;
    public GameObject Lot34 = null;
    public GameObject Lot35 = null;
    public GameObject Lot36 = null;
    public GameObject Lot37 = null;
    public GameObject Lot38 = null;
    public GameObject Lot39 = null;
    public GameObject Lot40 = null;
    public GameObject Lot41 = null;
    /// <summary>
    /// Uses the main lot's name, so it holds the same object as LotMain and repeats it as the final
    /// list entry.
    /// </summary>
    public GameObject emptyLot = null;

    /// <summary>
    /// Elements are objects needing a cast to GameObject; index 0 is the main lot, index n is lot n
    /// for n from 1 to 41, and index 42 is emptyLot.
    /// </summary>
    public ArrayList lots = new ArrayList();
    public Vector3 Lot1Pos = new Vector3();
    /// <summary>
    /// Starts with zero components, as Lot1Pos does, until something assigns a value.
    /// </summary>
    public Quaternion Lot1Rot = new Quaternion();
    // Start is called before the first frame update
    void Start() {
        // Only this call fills the fields and list, so lots enabled after Start need GetLots to be
        // called again.
        GetLots();
    }
        
    public void GetLots() {
        // Names must match exactly, prefix "IntRoads" included, and only active objects are found;
        // otherwise the field and its slot hold null.
        LotMain = GameObject.Find("IntRoads Main Lot");
        Lot1 = GameObject.Find("IntRoads Lot 1");
        Lot2 = GameObject.Find("IntRoads Lot 2");
        Lot3 = GameObject.Find("IntRoads Lot 3");
        Lot4 = GameObject.Find("IntRoads Lot 4");
        Lot5 = GameObject.Find("IntRoads Lot 5");
        Lot6 = GameObject.Find("IntRoads Lot 6");
        Lot7 = GameObject.Find("IntRoads Lot 7");
        Lot8 = GameObject.Find("IntRoads Lot 8");
        Lot9 = GameObject.Find("IntRoads Lot 9");
        Lot10 = GameObject.Find("IntRoads Lot 10");
        Lot11 = GameObject.Find("IntRoads Lot 11");
        Lot12 = GameObject.Find("IntRoads Lot 12");
        Lot13 = GameObject.Find("IntRoads Lot 13");
        Lot14 = GameObject.Find("IntRoads Lot 14");
        Lot15 = GameObject.Find("IntRoads Lot 15");
        Lot16 = GameObject.Find("IntRoads Lot 16");
        Lot17 = GameObject.Find("IntRoads Lot 17");
        Lot18 = GameObject.Find("IntRoads Lot 18");
        Lot19 = GameObject.Find("IntRoads Lot 19");
        Lot20 = GameObject.Find("IntRoads Lot 20");
        Lot21 = GameObject.Find("IntRoads Lot 21");
        Lot22 = GameObject.Find("IntRoads Lot 22");
        Lot23 = GameObject.Find("IntRoads Lot 23");
        Lot24 = GameObject.Find("IntRoads Lot 24");
        Lot25 = GameObject.Find("IntRoads Lot 25");
        Lot26 = GameObject.Find("IntRoads Lot 26");
        Lot27 = GameObject.Find("IntRoads Lot 27");
        Lot28 = GameObject.Find("IntRoads Lot 28");
        Lot29 = GameObject.Find("IntRoads Lot 29");
        Lot30 = GameObject.Find("IntRoads Lot 30");
        Lot31 = GameObject.Find("IntRoads Lot 31");
        Lot32 = GameObject.Find("IntRoads Lot 32");
        Lot33 = GameObject.Find("IntRoads Lot 33");
        Lot34 = GameObject.Find("IntRoads Lot 34");
        Lot35 = GameObject.Find("IntRoads Lot 35");
        Lot36 = GameObject.Find("IntRoads Lot 36");
        Lot37 = GameObject.Find("IntRoads Lot 37");
        Lot38 = GameObject.Find("IntRoads Lot 38");
        Lot39 = GameObject.Find("IntRoads Lot 39");
        Lot40 = GameObject.Find("IntRoads Lot 40");
        Lot41 = GameObject.Find("IntRoads Lot 41");
        emptyLot = GameObject.Find("IntRoads Main Lot");
        // Without this, a second call would append a further 43 entries after the old ones, so
        // index 43 would hold the main lot again.
        lots.Clear();
        // Each call rebuilds the list, so it always holds 43 entries in lot-number order.
        lots.Add(LotMain);
        // Null lookups are still added, which keeps every lot at the index equal to its number,
        // for example lot 7 at index 7.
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
        lots.Add(emptyLot);
        // The list is logged as a single object, so the output is its type name, not its entries.
        Debug.Log(lots);
    }
}
