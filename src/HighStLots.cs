/*
 * Collects the HS lot objects from the scene into the lots list so that index N holds lot N. Start
 * calls GetLots once. GetLots sets each public lot field with GameObject.Find, then refills lots
 * from those fields: the main lot at 0, lots 1 to 38 after it, and the main lot again at the end.
 * Reading lots before Start gives an empty list.
 */
using System.Collections;
using UnityEngine;

public class HighStLots : MonoBehaviour
{
    public int index;
    /// <summary>
    /// Overwritten by GetLots with the object named HS Main Lot, so an Inspector value does not
    /// survive Start; it is entry 0 of lots.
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
    /// Looked up with the same name as LotMain, so the list ends with the main lot again, at index
    /// 39.
    /// </summary>
    public GameObject emptyLot;
    /// <summary>
    /// Holds GameObject or null entries as plain objects; (GameObject)lots[38] is the object named
    /// HS Lot 38.
    /// </summary>
    public ArrayList lots = new ArrayList();
    public Vector3 Lot1Pos = new Vector3();
    public Quaternion Lot1Rot = new Quaternion();


    public HighStLots()
    {

    }

    // Use this for initialization
    void Start()
    {

        // The lookups happen here once; an HS lot that is inactive at this point is stored as
        // null, since GameObject.Find skips inactive objects.
        GetLots();

    }

    /// <summary>
    /// Each call rebuilds the list, so it always holds 40 entries.
    /// </summary>
    public void GetLots()
    {
        // Find returns null when no active object has this exact name, so a renamed lot shows up
        // as a null field and a null list entry, not as an exception.
        LotMain = GameObject.Find("HS Main Lot");
        Lot1 = GameObject.Find("HS Lot 1");
        Lot2 = GameObject.Find("HS Lot 2");
        Lot3 = GameObject.Find("HS Lot 3");
        Lot4 = GameObject.Find("HS Lot 4");
        Lot5 = GameObject.Find("HS Lot 5");
        Lot6 = GameObject.Find("HS Lot 6");
        Lot7 = GameObject.Find("HS Lot 7");
        Lot8 = GameObject.Find("HS Lot 8");
        Lot9 = GameObject.Find("HS Lot 9");
        Lot10 = GameObject.Find("HS Lot 10");
        Lot11 = GameObject.Find("HS Lot 11");
        Lot12 = GameObject.Find("HS Lot 12");
        Lot13 = GameObject.Find("HS Lot 13");
        Lot14 = GameObject.Find("HS Lot 14");
        Lot15 = GameObject.Find("HS Lot 15");
        Lot16 = GameObject.Find("HS Lot 16");
        Lot17 = GameObject.Find("HS Lot 17");
        Lot18 = GameObject.Find("HS Lot 18");
        Lot19 = GameObject.Find("HS Lot 19");
        Lot20 = GameObject.Find("HS Lot 20");
        Lot21 = GameObject.Find("HS Lot 21");
        Lot22 = GameObject.Find("HS Lot 22");
        Lot23 = GameObject.Find("HS Lot 23");
        Lot24 = GameObject.Find("HS Lot 24");
        Lot25 = GameObject.Find("HS Lot 25");
        Lot26 = GameObject.Find("HS Lot 26");
        Lot27 = GameObject.Find("HS Lot 27");
        Lot28 = GameObject.Find("HS Lot 28");
        Lot29 = GameObject.Find("HS Lot 29");
        Lot30 = GameObject.Find("HS Lot 30");
        Lot31 = GameObject.Find("HS Lot 31");
        Lot32 = GameObject.Find("HS Lot 32");
        Lot33 = GameObject.Find("HS Lot 33");
        Lot34 = GameObject.Find("HS Lot 34");
        Lot35 = GameObject.Find("HS Lot 35");
        Lot36 = GameObject.Find("HS Lot 36");
        Lot37 = GameObject.Find("HS Lot 37");
        Lot38 = GameObject.Find("HS Lot 38");
        emptyLot = GameObject.Find("HS Main Lot");

        // Without this Clear, a second call would append behind the old entries, giving 80 entries
        // and putting Lot1 at both index 1 and index 41.
        lots.Clear();
        // Adding in this order makes index N equal lot number N: 0 for the main lot, 1 to 38 for
        // Lot1 to Lot38.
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
        // The count stays the same on failed lookups because ArrayList stores the null; any code
        // that indexes lots must test for it.
        lots.Add(emptyLot);

    }

}
