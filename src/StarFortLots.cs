/*
 * Looks up the StarFort lots in the current scene and arranges them in a single list indexed by
 * lot number. When the component starts, GetLots finds the main lot and lots 1 to 49 by their
 * exact names and keeps each reference in its own public field. It then rebuilds lots from those
 * fields in order: the main lot at index 0, Lot n at index n, and emptyLot at index 50. Because
 * emptyLot is found under the main lot's name, the first and last entries refer to the same
 * object.
 */
using System.Collections;
using UnityEngine;

public class StarFortLots : MonoBehaviour
{
    public int index;
    /// <summary>
    /// Assigned by GetLots at Start, so anything set on these fields in the Inspector is replaced
    /// by what the scene search returns.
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
    public GameObject Lot44;
    public GameObject Lot45;
    public GameObject Lot46;
    public GameObject Lot47;
    public GameObject Lot48;
    public GameObject Lot49;
    /// <summary>
    /// Shares its lookup name with LotMain, so it refers to that same object, or is null whenever
    /// LotMain is null.
    /// </summary>
    public GameObject emptyLot;
    /// <summary>
    /// An ArrayList stores entries as object, so each element needs a cast to GameObject before
    /// use, and any lot not found is stored as null.
    /// </summary>
    public ArrayList lots = new ArrayList();
    public Vector3 Lot1Pos = new Vector3();
    public Quaternion Lot1Rot = new Quaternion();

    // Start is called before the first frame update
    void Start()
    {
        // Fills the fields and the list once at startup; lots spawned or renamed afterwards are
        // only seen after GetLots is called again.
        GetLots();

    }

    /// <summary>
    /// Each call rebuilds lots, so lots.Count stays 51 however often it is called.
    /// </summary>
    public void GetLots()
    {
        // GameObject.Find needs the exact full name and skips inactive objects. A name that
        // matches nothing returns null, and that null flows into both the field and the list.
        LotMain = GameObject.Find("StarFort Main Lot");
        Lot1 = GameObject.Find("StarFort Lot 1");
        Lot2 = GameObject.Find("StarFort Lot 2");
        Lot3 = GameObject.Find("StarFort Lot 3");
        Lot4 = GameObject.Find("StarFort Lot 4");
        Lot5 = GameObject.Find("StarFort Lot 5");
        Lot6 = GameObject.Find("StarFort Lot 6");
        Lot7 = GameObject.Find("StarFort Lot 7");
        Lot8 = GameObject.Find("StarFort Lot 8");
        Lot9 = GameObject.Find("StarFort Lot 9");
        Lot10 = GameObject.Find("StarFort Lot 10");
        Lot11 = GameObject.Find("StarFort Lot 11");
        Lot12 = GameObject.Find("StarFort Lot 12");
        Lot13 = GameObject.Find("StarFort Lot 13");
        Lot14 = GameObject.Find("StarFort Lot 14");
        Lot15 = GameObject.Find("StarFort Lot 15");
        Lot16 = GameObject.Find("StarFort Lot 16");
        Lot17 = GameObject.Find("StarFort Lot 17");
        Lot18 = GameObject.Find("StarFort Lot 18");
        Lot19 = GameObject.Find("StarFort Lot 19");
        Lot20 = GameObject.Find("StarFort Lot 20");
        Lot21 = GameObject.Find("StarFort Lot 21");
        Lot22 = GameObject.Find("StarFort Lot 22");
        Lot23 = GameObject.Find("StarFort Lot 23");
        Lot24 = GameObject.Find("StarFort Lot 24");
        Lot25 = GameObject.Find("StarFort Lot 25");
        Lot26 = GameObject.Find("StarFort Lot 26");
        Lot27 = GameObject.Find("StarFort Lot 27");
        Lot28 = GameObject.Find("StarFort Lot 28");
        Lot29 = GameObject.Find("StarFort Lot 29");
        Lot30 = GameObject.Find("StarFort Lot 30");
        Lot31 = GameObject.Find("StarFort Lot 31");
        Lot32 = GameObject.Find("StarFort Lot 32");
        Lot33 = GameObject.Find("StarFort Lot 33");
        Lot34 = GameObject.Find("StarFort Lot 34");
        Lot35 = GameObject.Find("StarFort Lot 35");
        Lot36 = GameObject.Find("StarFort Lot 36");
        Lot37 = GameObject.Find("StarFort Lot 37");
        Lot38 = GameObject.Find("StarFort Lot 38");
        Lot39 = GameObject.Find("StarFort Lot 39");
        Lot40 = GameObject.Find("StarFort Lot 40");
        Lot41 = GameObject.Find("StarFort Lot 41");
        Lot42 = GameObject.Find("StarFort Lot 42");
        Lot43 = GameObject.Find("StarFort Lot 43");
        Lot44 = GameObject.Find("StarFort Lot 44");
        Lot45 = GameObject.Find("StarFort Lot 45");
        Lot46 = GameObject.Find("StarFort Lot 46");
        Lot47 = GameObject.Find("StarFort Lot 47");
        Lot48 = GameObject.Find("StarFort Lot 48");
        Lot49 = GameObject.Find("StarFort Lot 49");
        emptyLot = GameObject.Find("StarFort Main Lot");

        // Clearing before refilling keeps the list from growing with duplicates on repeated calls.
        // The list captures the current references, so later field assignments leave it unchanged.
        lots.Clear();
        // Putting the main lot first offsets the numbered lots by one, so lots[n] is Lot n; for
        // example, lots[49] is Lot49.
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
        lots.Add(Lot48);
        lots.Add(Lot49);
        // Added at index 50, the final slot, so lots[0] and lots[lots.Count - 1] are the same
        // object.
        lots.Add(emptyLot);
		// The log line prints the ArrayList's ToString, which is its type name, so the 51 entries
		// are not listed one by one.
		Debug.Log(lots);
    }



}
