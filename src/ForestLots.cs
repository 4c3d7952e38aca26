/*
 * Finds "Forest Main Lot" and "Forest Lot 1" to "Forest Lot 37" by name and collects them into
 * lots, with index 0 for the main lot and index n for lot n. Start triggers GetLots once, and each
 * later call redoes every lookup and rebuilds the list from the refreshed fields. The closing
 * entry comes from the main lot's name again, so the list begins and ends with the same object
 * when it exists.
 */
using UnityEngine;

public class ForestLots : MonoBehaviour
{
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
    /// Found by the main lot's name, so it normally refers to the same object as LotMain.
    /// </summary>
    public GameObject emptyLot;


    /// <summary>
    /// Written with the full namespace because only UnityEngine is imported. After GetLots runs, it
    /// has 39 entries, and lots[38] equals lots[0] when the main lot exists.
    /// </summary>
    public System.Collections.ArrayList lots = new System.Collections.ArrayList();

    public Vector3 Lot1Pos;
    public Quaternion Lot1Rot;


    void Start()
    {
        GetLots();
    }

    /// <summary>
    /// Each call rebuilds lots, so it always holds 39 entries.
    /// </summary>
    public void GetLots()
    {
        // These lookups overwrite Inspector-assigned values. An inactive or missing object yields
        // null, which is still added to lots below.
        LotMain = GameObject.Find("Forest Main Lot");
        Lot1 = GameObject.Find("Forest Lot 1");
        Lot2 = GameObject.Find("Forest Lot 2");
        Lot3 = GameObject.Find("Forest Lot 3");
        Lot4 = GameObject.Find("Forest Lot 4");
        Lot5 = GameObject.Find("Forest Lot 5");
        Lot6 = GameObject.Find("Forest Lot 6");
        Lot7 = GameObject.Find("Forest Lot 7");
        Lot8 = GameObject.Find("Forest Lot 8");
        Lot9 = GameObject.Find("Forest Lot 9");
        Lot10 = GameObject.Find("Forest Lot 10");
        Lot11 = GameObject.Find("Forest Lot 11");
        Lot12 = GameObject.Find("Forest Lot 12");
        Lot13 = GameObject.Find("Forest Lot 13");
        Lot14 = GameObject.Find("Forest Lot 14");
        Lot15 = GameObject.Find("Forest Lot 15");
        Lot16 = GameObject.Find("Forest Lot 16");
        Lot17 = GameObject.Find("Forest Lot 17");
        Lot18 = GameObject.Find("Forest Lot 18");
        Lot19 = GameObject.Find("Forest Lot 19");
        Lot20 = GameObject.Find("Forest Lot 20");
        Lot21 = GameObject.Find("Forest Lot 21");
        Lot22 = GameObject.Find("Forest Lot 22");
        Lot23 = GameObject.Find("Forest Lot 23");
        Lot24 = GameObject.Find("Forest Lot 24");
        Lot25 = GameObject.Find("Forest Lot 25");
        Lot26 = GameObject.Find("Forest Lot 26");
        Lot27 = GameObject.Find("Forest Lot 27");
        Lot28 = GameObject.Find("Forest Lot 28");
        Lot29 = GameObject.Find("Forest Lot 29");
        Lot30 = GameObject.Find("Forest Lot 30");
        Lot31 = GameObject.Find("Forest Lot 31");
        Lot32 = GameObject.Find("Forest Lot 32");
        Lot33 = GameObject.Find("Forest Lot 33");
        Lot34 = GameObject.Find("Forest Lot 34");
        Lot35 = GameObject.Find("Forest Lot 35");
        Lot36 = GameObject.Find("Forest Lot 36");
        Lot37 = GameObject.Find("Forest Lot 37");
        // A separate Find call with the main lot's name, which gives the same object as LotMain
        // when only one active object has that name.
        emptyLot = GameObject.Find("Forest Main Lot");

        // Clearing first keeps the list at 39 entries. Without it, each repeat call would append
        // another 39.
        lots.Clear();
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
        // Appended after the numbered lots, so Lot1 to Lot37 stay at indices 1 to 37.
        lots.Add(emptyLot);

        // Logs the ArrayList type name, not the lot objects.
        Debug.Log(lots);
    }
}
