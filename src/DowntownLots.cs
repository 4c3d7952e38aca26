/*
 * Builds the downtown group's list of lot objects by finding each one in the scene by its exact
 * name. Start triggers GetLots once. GetLots stores every lookup in a dedicated public field and
 * then appends all the fields to lots in numeric order. The main lot is both the first and the
 * last entry, so the real numbered lots occupy indexes 1 through 44.
 */
using System.Collections;
using UnityEngine;

public class DowntownLots : MonoBehaviour
{
    public int index;
    /// <summary>
    /// This field is set by GetLots from "Downtown Main Lot", and the lookup replaces anything set
    /// in the Inspector. It is stored at lots[0].
    /// </summary>
    public GameObject LotMain;
    /// <summary>
    /// Lot1 through Lot44 are each filled from the name ending in the same number; for example,
    /// Lot30 comes from "Downtown Lot 30" and sits at lots[30].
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
    /// <summary>
    /// This shares the main lot's lookup name, so it references the same object as LotMain and
    /// becomes the final entry, lots[45].
    /// </summary>
    public GameObject emptyLot;
    /// <summary>
    /// The list stores plain object references, so readers cast entries to GameObject and must
    /// expect null where a lookup found nothing.
    /// </summary>
    public ArrayList lots = new ArrayList();
    public Vector3 Lot1Pos = new Vector3();
    public Quaternion Lot1Rot = new Quaternion();

    /// <summary>
    /// Start runs once when the component first becomes active, so until then lots is an empty
    /// ArrayList.
    /// </summary>
    private void Start()
    {
        GetLots();
    }

    /// <summary>
    /// Each call rebuilds the list, so it always holds 46 entries.
    /// </summary>
    public void GetLots()
    {
        // Only active scene objects whose names match exactly are returned; otherwise this yields
        // null.
        LotMain = GameObject.Find("Downtown Main Lot");
        Lot1 = GameObject.Find("Downtown Lot 1");
        Lot2 = GameObject.Find("Downtown Lot 2");
        Lot3 = GameObject.Find("Downtown Lot 3");
        Lot4 = GameObject.Find("Downtown Lot 4");
        Lot5 = GameObject.Find("Downtown Lot 5");
        Lot6 = GameObject.Find("Downtown Lot 6");
        Lot7 = GameObject.Find("Downtown Lot 7");
        Lot8 = GameObject.Find("Downtown Lot 8");
        Lot9 = GameObject.Find("Downtown Lot 9");
        Lot10 = GameObject.Find("Downtown Lot 10");
        Lot11 = GameObject.Find("Downtown Lot 11");
        Lot12 = GameObject.Find("Downtown Lot 12");
        Lot13 = GameObject.Find("Downtown Lot 13");
        Lot14 = GameObject.Find("Downtown Lot 14");
        Lot15 = GameObject.Find("Downtown Lot 15");
        Lot16 = GameObject.Find("Downtown Lot 16");
        Lot17 = GameObject.Find("Downtown Lot 17");
        Lot18 = GameObject.Find("Downtown Lot 18");
        Lot19 = GameObject.Find("Downtown Lot 19");
        Lot20 = GameObject.Find("Downtown Lot 20");
        Lot21 = GameObject.Find("Downtown Lot 21");
        Lot22 = GameObject.Find("Downtown Lot 22");
        Lot23 = GameObject.Find("Downtown Lot 23");
        Lot24 = GameObject.Find("Downtown Lot 24");
        Lot25 = GameObject.Find("Downtown Lot 25");
        Lot26 = GameObject.Find("Downtown Lot 26");
        Lot27 = GameObject.Find("Downtown Lot 27");
        Lot28 = GameObject.Find("Downtown Lot 28");
        Lot29 = GameObject.Find("Downtown Lot 29");
        Lot30 = GameObject.Find("Downtown Lot 30");
        Lot31 = GameObject.Find("Downtown Lot 31");
        Lot32 = GameObject.Find("Downtown Lot 32");
        Lot33 = GameObject.Find("Downtown Lot 33");
        Lot34 = GameObject.Find("Downtown Lot 34");
        Lot35 = GameObject.Find("Downtown Lot 35");
        Lot36 = GameObject.Find("Downtown Lot 36");
        Lot37 = GameObject.Find("Downtown Lot 37");
        Lot38 = GameObject.Find("Downtown Lot 38");
        Lot39 = GameObject.Find("Downtown Lot 39");
        Lot40 = GameObject.Find("Downtown Lot 40");
        Lot41 = GameObject.Find("Downtown Lot 41");
        Lot42 = GameObject.Find("Downtown Lot 42");
        Lot43 = GameObject.Find("Downtown Lot 43");
        Lot44 = GameObject.Find("Downtown Lot 44");
        // Reusing the main lot's name here closes the list with the same object that opens it.
        emptyLot = GameObject.Find("Downtown Main Lot");

        // Clearing first means the list always starts from zero before refilling, so calling
        // GetLots again leaves index N pointing at the fresh lookup for LotN.
        lots.Clear();
        // The add order fixes the meaning of each index, which code reading lots by position
        // depends on.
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
        lots.Add(emptyLot);

        // The ArrayList is logged as a single object, so the output is its type name, not the 46
        // entries.
        Debug.Log(lots);
    }
}
