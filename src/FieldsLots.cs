/*
 * Finds the scene objects named "Fields Main Lot" and "Fields Lot 1" through "Fields Lot 37" by
 * name and gathers them into one list ordered by lot number. Start runs the lookup once, and
 * GetLots can be called again to redo it. Each run overwrites the individual fields first and then
 * copies them into lots, so the fields and the list agree after every call. Index 0 of lots is the
 * main lot and index n is lot n, so a caller can reach a lot by its number.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

public class FieldsLots : MonoBehaviour
{
    int index;
    /// <summary>
    /// Unity serializes this public field, but GetLots replaces any value set in the Inspector with
    /// the result of a name lookup. That result is null when no object matches.
    /// </summary>
    public GameObject FieldsLotMain;

    public GameObject FieldsLot1;
    public GameObject FieldsLot2;
    public GameObject FieldsLot3;
    public GameObject FieldsLot4;
    public GameObject FieldsLot5;
    public GameObject FieldsLot6;
    public GameObject FieldsLot7;
    public GameObject FieldsLot8;
    public GameObject FieldsLot9;
    public GameObject FieldsLot10;
    public GameObject FieldsLot11;
    public GameObject FieldsLot12;
    public GameObject FieldsLot13;
    public GameObject FieldsLot14;
    public GameObject FieldsLot15;
    public GameObject FieldsLot16;
    public GameObject FieldsLot17;
    public GameObject FieldsLot18;
    public GameObject FieldsLot19;
    public GameObject FieldsLot20;
    public GameObject FieldsLot21;
    public GameObject FieldsLot22;
    public GameObject FieldsLot23;
    public GameObject FieldsLot24;
    public GameObject FieldsLot25;
    public GameObject FieldsLot26;
    public GameObject FieldsLot27;
    public GameObject FieldsLot28;
    public GameObject FieldsLot29;
    public GameObject FieldsLot30;
    public GameObject FieldsLot31;
    public GameObject FieldsLot32;
    public GameObject FieldsLot33;
    public GameObject FieldsLot34;
    public GameObject FieldsLot35;
    public GameObject FieldsLot36;
    public GameObject FieldsLot37;

    /// <summary>
    /// The list is untyped, so readers must cast entries back to GameObject. Entry 0 is the main
    /// lot and entry k is FieldsLot k; for example, lots[5] holds the object named "Fields Lot 5".
    /// </summary>
    public ArrayList lots = new ArrayList();

    public Vector3 FieldsLot1Pos;
    public Quaternion FieldsLot1Rot;

    void Start()
    {
        // Runs once before the first Update. Other components that read lots in their own Start
        // may find it empty or filled, depending on script execution order.
        GetLots();
    }

    /// <summary>
    /// Each call rebuilds lots, so it always holds 38 entries.
    /// </summary>
    public void GetLots()
    {
        // GameObject.Find matches only active objects. An inactive or renamed lot gives null here
        // instead of raising an error.
        FieldsLotMain = GameObject.Find("Fields Main Lot");

        FieldsLot1 = GameObject.Find("Fields Lot 1");
        FieldsLot2 = GameObject.Find("Fields Lot 2");
        FieldsLot3 = GameObject.Find("Fields Lot 3");
        FieldsLot4 = GameObject.Find("Fields Lot 4");
        FieldsLot5 = GameObject.Find("Fields Lot 5");
        FieldsLot6 = GameObject.Find("Fields Lot 6");
        FieldsLot7 = GameObject.Find("Fields Lot 7");
        FieldsLot8 = GameObject.Find("Fields Lot 8");
        FieldsLot9 = GameObject.Find("Fields Lot 9");
        FieldsLot10 = GameObject.Find("Fields Lot 10");
        FieldsLot11 = GameObject.Find("Fields Lot 11");
        FieldsLot12 = GameObject.Find("Fields Lot 12");
        FieldsLot13 = GameObject.Find("Fields Lot 13");
        FieldsLot14 = GameObject.Find("Fields Lot 14");
        FieldsLot15 = GameObject.Find("Fields Lot 15");
        FieldsLot16 = GameObject.Find("Fields Lot 16");
        FieldsLot17 = GameObject.Find("Fields Lot 17");
        FieldsLot18 = GameObject.Find("Fields Lot 18");
        FieldsLot19 = GameObject.Find("Fields Lot 19");
        FieldsLot20 = GameObject.Find("Fields Lot 20");
        FieldsLot21 = GameObject.Find("Fields Lot 21");
        FieldsLot22 = GameObject.Find("Fields Lot 22");
        FieldsLot23 = GameObject.Find("Fields Lot 23");
        FieldsLot24 = GameObject.Find("Fields Lot 24");
        FieldsLot25 = GameObject.Find("Fields Lot 25");
        FieldsLot26 = GameObject.Find("Fields Lot 26");
        FieldsLot27 = GameObject.Find("Fields Lot 27");
        FieldsLot28 = GameObject.Find("Fields Lot 28");
        FieldsLot29 = GameObject.Find("Fields Lot 29");
        FieldsLot30 = GameObject.Find("Fields Lot 30");
        FieldsLot31 = GameObject.Find("Fields Lot 31");
        FieldsLot32 = GameObject.Find("Fields Lot 32");
        FieldsLot33 = GameObject.Find("Fields Lot 33");
        FieldsLot34 = GameObject.Find("Fields Lot 34");
        FieldsLot35 = GameObject.Find("Fields Lot 35");
        FieldsLot36 = GameObject.Find("Fields Lot 36");
        FieldsLot37 = GameObject.Find("Fields Lot 37");

        // Clearing first keeps the count at 38 however many times this runs. Without it, a second
        // call would append 38 more entries after the old ones.
        lots.Clear();
        // These adds must come after all the lookups above, because ArrayList stores each field's
        // current value. A null from a failed lookup is stored as well, so every later lot keeps
        // its numbered index.
        lots.Add(FieldsLotMain);

        lots.Add(FieldsLot1);
        lots.Add(FieldsLot2);
        lots.Add(FieldsLot3);
        lots.Add(FieldsLot4);
        lots.Add(FieldsLot5);
        lots.Add(FieldsLot6);
        lots.Add(FieldsLot7);
        lots.Add(FieldsLot8);
        lots.Add(FieldsLot9);
        lots.Add(FieldsLot10);
        lots.Add(FieldsLot11);
        lots.Add(FieldsLot12);
        lots.Add(FieldsLot13);
        lots.Add(FieldsLot14);
        lots.Add(FieldsLot15);
        lots.Add(FieldsLot16);
        lots.Add(FieldsLot17);
        lots.Add(FieldsLot18);
        lots.Add(FieldsLot19);
        lots.Add(FieldsLot20);
        lots.Add(FieldsLot21);
        lots.Add(FieldsLot22);
        lots.Add(FieldsLot23);
        lots.Add(FieldsLot24);
        lots.Add(FieldsLot25);
        lots.Add(FieldsLot26);
        lots.Add(FieldsLot27);
        lots.Add(FieldsLot28);
        lots.Add(FieldsLot29);
        lots.Add(FieldsLot30);
        lots.Add(FieldsLot31);
        lots.Add(FieldsLot32);
        lots.Add(FieldsLot33);
        lots.Add(FieldsLot34);
        lots.Add(FieldsLot35);
        lots.Add(FieldsLot36);
        lots.Add(FieldsLot37);
        // ArrayList does not override ToString, so this prints the collection's type name, not the
        // count or the lot objects.
        Debug.Log(lots);
    }
}
