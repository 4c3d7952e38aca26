/*
 * Finds a fixed set of scene objects by name when the component starts and gathers them, in
 * numbered order, into one public list that other code can index. Start runs GetLots once. GetLots
 * fills each named field from the scene, then clears and rebuilds the list from those fields, so
 * right after a call the fields and the list agree. The object for the first slot is looked up a
 * second time for the last slot, so both ends of the list point to the same scene object.
 */
using UnityEngine;
using System.Collections;

public class MainGateLots : MonoBehaviour
{
    public int index;
    /// <summary>
    /// Slot 0 of the list. GetLots fills it by name lookup, so any value set in the Inspector is
    /// replaced when the component starts.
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
    /// <summary>
    /// Found under the same name as LotMain, so after GetLots it refers to the same object as
    /// LotMain, or both are null.
    /// </summary>
    public GameObject emptyLot;

    /// <summary>
    /// Holds untyped entries, so callers must cast each element back to GameObject. A lookup that
    /// fails adds a null entry instead of shortening the list.
    /// </summary>
    public ArrayList lots = new ArrayList();

    public Vector3 Lot1Pos = new Vector3();
    public Quaternion Lot1Rot= new Quaternion();

    /// <summary>
    /// Unity calls Start once, before the first frame update of this enabled component, so the list
    /// stays empty until then.
    /// </summary>
    void Start ()
    {
        GetLots();
    }

    /// <summary>
    /// Each call rebuilds the list, so it always holds 40 entries and indices match lot numbers.
    /// </summary>
    public void GetLots() {
        // GameObject.Find returns only active objects and gives null when none matches, so an
        // inactive or renamed lot leaves its field null.
        LotMain = GameObject.Find("Main Gate Main Lot");
        Lot1 = GameObject.Find("Main Gate Lot 1");
        Lot2 = GameObject.Find("Main Gate Lot 2");
        Lot3 = GameObject.Find("Main Gate Lot 3");
        Lot4 = GameObject.Find("Main Gate Lot 4");
        Lot5 = GameObject.Find("Main Gate Lot 5");
        Lot6 = GameObject.Find("Main Gate Lot 6");
        Lot7 = GameObject.Find("Main Gate Lot 7");
        Lot8 = GameObject.Find("Main Gate Lot 8");
        Lot9 = GameObject.Find("Main Gate Lot 9");
        Lot10 = GameObject.Find("Main Gate Lot 10");
        Lot11 = GameObject.Find("Main Gate Lot 11");
        Lot12 = GameObject.Find("Main Gate Lot 12");
        Lot13 = GameObject.Find("Main Gate Lot 13");
        Lot14 = GameObject.Find("Main Gate Lot 14");
        Lot15 = GameObject.Find("Main Gate Lot 15");
        Lot16 = GameObject.Find("Main Gate Lot 16");
        Lot17 = GameObject.Find("Main Gate Lot 17");
        Lot18 = GameObject.Find("Main Gate Lot 18");
        Lot19 = GameObject.Find("Main Gate Lot 19");
        Lot20 = GameObject.Find("Main Gate Lot 20");
        Lot21 = GameObject.Find("Main Gate Lot 21");
        Lot22 = GameObject.Find("Main Gate Lot 22");
        Lot23 = GameObject.Find("Main Gate Lot 23");
        Lot24 = GameObject.Find("Main Gate Lot 24");
        Lot25 = GameObject.Find("Main Gate Lot 25");
        Lot26 = GameObject.Find("Main Gate Lot 26");
        Lot27 = GameObject.Find("Main Gate Lot 27");
        Lot28 = GameObject.Find("Main Gate Lot 28");
        Lot29 = GameObject.Find("Main Gate Lot 29");
        Lot30 = GameObject.Find("Main Gate Lot 30");
        Lot31 = GameObject.Find("Main Gate Lot 31");
        Lot32 = GameObject.Find("Main Gate Lot 32");
        Lot33 = GameObject.Find("Main Gate Lot 33");
        Lot34 = GameObject.Find("Main Gate Lot 34");
        Lot35 = GameObject.Find("Main Gate Lot 35");
        Lot36 = GameObject.Find("Main Gate Lot 36");
        Lot37 = GameObject.Find("Main Gate Lot 37");
        Lot38 = GameObject.Find("Main Gate Lot 38");
        // Uses the same lookup string as LotMain, so this slot repeats the first one.
        emptyLot = GameObject.Find("Main Gate Main Lot");

        // Clearing first stops a repeated call from appending a second set after the first.
        lots.Clear();
        // The order of the adds sets each index: LotMain lands at 0 and LotN at N, for example
        // Lot17 at 17 and Lot38 at 38.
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
        // This closing slot is index 39, so lots[0] and lots[39] hold the same object.
        lots.Add(emptyLot);

        // ArrayList does not override ToString, so this logs the type name rather than the
        // entries.
        Debug.Log(lots);
    }
}
