/*
 * Keeps one district's contents shown only while the player is near, and gets its buildings built
 * the first time it turns on with none in the scene. Start maps the object's name to a tag and a
 * district ID read from SettTempSave, snapshots the object's children and finds the player. Each
 * frame Update measures the player's distance and calls TurnOnDist or TurnOffDist across a 50-unit
 * band, re-reads the ID while it is zero, and gathers tagged buildings once the district is on.
 * When none stand yet, getBuildings asks the matching lots component, then BuildComplete, for this
 * district's data.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Shows or hides one district's children and buildings by the player's distance, and fetches the
/// district's buildings the first time it turns on with none standing.
/// </summary>
public class DistTrigger : MonoBehaviour {

    /// <summary>
    /// Set to this GameObject in Start; its position is the point Update measures the player's
    /// distance from.
    /// </summary>
    public GameObject me;
    public GameObject player;
    /// <summary>
    /// Player-to-district distance, recomputed every Update.
    /// </summary>
    public float distance;
    /// <summary>
    /// Turn-on radius; Start replaces zero with 300, and the district turns off only past this
    /// value plus 50.
    /// </summary>
    public float triggerDistance;
    /// <summary>
    /// Set only by TurnOnDist with a nonzero dID and cleared by TurnOffDist; Update checks it so
    /// neither call repeats every frame.
    /// </summary>
    public bool districtOn;
    /// <summary>
    /// Direct children captured once in Start; children added later are not shown or hidden by this
    /// script.
    /// </summary>
    public List<Transform> myThings;
    /// <summary>
    /// Every active object carrying myTag, gathered by Update once the district is on; kept when
    /// the district turns off so TurnOnDist can reactivate the same objects.
    /// </summary>
    public List<GameObject> myBuildings;
    public GameObject fPlayer;
    public GameObject tPlayer;
    public GameObject oPlayer;
    public GameObject atPlayer;
    public GameObject jsonInst;
    public SettTempSave saveScript;
    GameObject playAssets;
    /// <summary>
    /// Building tag chosen by FindMyTag from myName; it stays unset for a name that matches no
    /// district.
    /// </summary>
    public string myTag;
    public string myName;
    public string sceneName;
    /// <summary>
    /// Set by TurnOnDist when dID is zero; Update resets it at the start of every frame.
    /// </summary>
    public bool notActive;
    /// <summary>
    /// District ID, copied from this district's SettTempSave field by FindMyTag or set through
    /// GetDID; zero means no ID yet.
    /// </summary>
    public int dID;

    /// <summary>
    /// Awake runs before any Start, so both lists exist before Start fills myThings or another
    /// script reads them.
    /// </summary>
    public void Awake()
    {
        myThings = new List<Transform>();
        myBuildings = new List<GameObject>();
    }
    // Use this for initialization
    void Start () {

        me = gameObject;
		// The object's name is the key FindMyTag matches against, so renaming the object changes
		// which district it belongs to.
		myName = me.transform.name;

		// Read once; it only decides how Start finds the player.
		sceneName = Application.loadedLevelName;


		jsonInst = GameObject.Find ("Json Instructions");
		// saveScript must be set here because FindMyTag, called at the end of Start, reads the
		// district ID from it.
		saveScript = jsonInst.GetComponent<SettTempSave>();

        // In this scene the player comes from ClientAPI instead of the tag lookup; the local
        // atPlayer is a Player and is distinct from the GameObject field of the same name.
        if (sceneName == "FieldsStartScene_At")
        {
            Player atPlayer = ClientAPI.GetPlayerObject();
            player = atPlayer.GameObject;

        }
        else
        {

            player = GameObject.FindGameObjectWithTag("Player");

        }


        // Example: left at 0 it becomes 300, so the district turns on under 300 units and off
        // beyond 350.
        if (triggerDistance == 0)
        {
            triggerDistance = 300f;
        }

        // Iterating a Transform yields only its direct children, not deeper descendants.
        foreach (Transform child in me.transform)
        {

            myThings.Add(child);

        }

        // False reads the tag and ID only; lots are requested later, from getBuildings.
        FindMyTag(false);
       
        

    }

    /// <summary>
    /// Each block compares myName exactly and is independent of the others; on a match it sets
    /// myTag, copies this district's ID from saveScript and, when LotsPlease is true, calls GetLots
    /// on the district's lots component on the "Json Instructions" object. For example "Fishing
    /// Outpost" gives tag "Fish", dID = saveScript.fish and, with true, FishLots.GetLots(). A name
    /// with no block leaves myTag and dID unchanged. The local jsonInst hides the field of the same
    /// name.
    /// </summary>
    public void FindMyTag(bool LotsPlease)
    {
        GameObject jsonInst = GameObject.Find("Json Instructions");

        // Fields sets only its tag and ID and requests no lots; getBuildings also skips Fields
        // entirely.
        if (myName == "Fields") {
			myTag = "Fields";
			dID = saveScript.fields;
		}
		if (myName == "Fishing Outpost") {
			myTag = "Fish";
			dID = saveScript.fish;
			FishLots lots = jsonInst.GetComponent ("FishLots") as FishLots;
			{ if (LotsPlease) {lots.GetLots();} }
		}
		if (myName == "Forest Outpost") {
			myTag = "Forest";
			dID = saveScript.forest;
			ForestLots lots = jsonInst.GetComponent ("ForestLots") as ForestLots;
			{ if (LotsPlease) {lots.GetLots();} }
		}
		if (myName == "Residential") {
			myTag = "Res";
			dID = saveScript.res;
			ResLots lots = jsonInst.GetComponent ("ResLots") as ResLots;
			{ if (LotsPlease) {lots.GetLots();} }
		}
		if (myName == "Town Square") {
			myTag = "TownSq";
			dID = saveScript.townSq;
			TownSqLots lots = jsonInst.GetComponent ("TownSqLots") as TownSqLots;
			{ if (LotsPlease) {lots.GetLots();} }
		}
		if (myName == "High Street") {

			myTag = "HighSt";
			dID = saveScript.highSt;
			HighStLots lots = jsonInst.GetComponent ("HighStLots") as HighStLots;
			{ if (LotsPlease) {lots.GetLots();} }


		}
		if (myName == "Mines") {
			myTag = "Mines";
			dID = saveScript.mines;
			MinesLots lots = jsonInst.GetComponent ("MinesLots") as MinesLots;
			{ if (LotsPlease) {lots.GetLots();} }
		}
		if (myName == "Stockyards") {
			myTag = "StockYd";
			dID = saveScript.stockYd;
			StockydLots lots = jsonInst.GetComponent ("StockydLots") as StockydLots;
			{ if (LotsPlease) {lots.GetLots();} }
		}
		if (myName == "Main Gate") {
			myTag = "MainGate";
			dID = saveScript.mainGate;
			MainGateLots lots = jsonInst.GetComponent ("MainGateLots") as MainGateLots;
			{ if (LotsPlease) {lots.GetLots();} }
		}
		if (myName == "Marketplace") {
			myTag = "MktPlc";
			dID = saveScript.mktPlc;
			MktPlaceLots lots = jsonInst.GetComponent ("MktPlaceLots") as MktPlaceLots;
			{ if (LotsPlease) {lots.GetLots();} }
		}
		if (myName == "Temple District") {
			myTag = "Temple";
			dID = saveScript.temple;
			TempleLots lots = jsonInst.GetComponent ("TempleLots") as TempleLots;
			{ if (LotsPlease) {lots.GetLots();} }
		}
		if (myName == "Plaza") {
			myTag = "Plaza";
			dID = saveScript.plaza;
			PlazaLots lots = jsonInst.GetComponent ("PlazaLots") as PlazaLots;
			{ if (LotsPlease) {lots.GetLots();} }
		}
		if (myName == "Canal") {
			myTag = "Canal";
			dID = saveScript.canal;
			CanalLots lots = jsonInst.GetComponent ("CanalLots") as CanalLots;
			{ if (LotsPlease) {lots.GetLots();} }
		}
		if (myName == "Inner Courtyard") {
			myTag = "InnCourt";
			dID = saveScript.innCourt;
			InnCourtLots lots = jsonInst.GetComponent ("InnCourtLots") as InnCourtLots;
			{ if (LotsPlease) {lots.GetLots();} }
		}
		if (myName == "Central Commons") {
			myTag = "CentComm";
			dID = saveScript.centComm;
			CentCommLots lots = jsonInst.GetComponent ("CentCommLots") as CentCommLots;
			{ if (LotsPlease) {lots.GetLots();} }
		}
		if (myName == "MilPort District") {
			myTag = "MilPort";
			dID = saveScript.milPort;
			MilPortLots lots = jsonInst.GetComponent ("MilPortLots") as MilPortLots;
			{ if (LotsPlease) {lots.GetLots();} }
		}
		if (myName == "Port District") {
			myTag = "Port";
			dID = saveScript.port;
			PortLots lots = jsonInst.GetComponent ("PortLots") as PortLots;
			{ if (LotsPlease) {lots.GetLots();} }
		}
		if (myName == "Field of Mars") {
			myTag = "FieldMars";
			dID = saveScript.fieldMars;
			FieldMarsLots lots = jsonInst.GetComponent ("FieldMarsLots") as FieldMarsLots;
			{ if (LotsPlease) {lots.GetLots();} }
		}
		if (myName == "Champaign Faire") {
			myTag = "ChampFaire";
			dID = saveScript.champFaire;
			ChampFaireLots lots = jsonInst.GetComponent ("ChampFaireLots") as ChampFaireLots;
			{ if (LotsPlease) {lots.GetLots();} }
		}
		if (myName == "Poor Quarter") {
			myTag = "PoorQt";
			dID = saveScript.poorQt;
			PoorQtLots lots = jsonInst.GetComponent ("PoorQtLots") as PoorQtLots;
			{ if (LotsPlease) {lots.GetLots();} }
		}
		if (myName == "Parade Grounds") {
			myTag = "ParadeGrd";
			dID = saveScript.paradeGrd;
			ParadeGrdLots lots = jsonInst.GetComponent ("ParadeGrdLots") as ParadeGrdLots;
			{ if (LotsPlease) {lots.GetLots();} }
		}
		if (myName == "Service Sector") {
			myTag = "ServSect";
			dID = saveScript.servSect;
			ServSectLots lots = jsonInst.GetComponent ("ServSectLots") as ServSectLots;
			{ if (LotsPlease) {lots.GetLots();} }
		}
		if (myName == "Siege Works") {
			myTag = "SiegeWorks";
			dID = saveScript.siegeWorks;
			SiegeWorksLots lots = jsonInst.GetComponent ("SiegeWorksLots") as SiegeWorksLots;
			{ if (LotsPlease) {lots.GetLots();} }
		}
		if (myName == "Merchant Quarter") {
			myTag = "MerchQt";
			dID = saveScript.merchQt;
			MerchQtLots lots = jsonInst.GetComponent ("MerchQtLots") as MerchQtLots;
			{ if (LotsPlease) {lots.GetLots();} }
		}
		if (myName == "Park") {
			myTag = "Park";
			dID = saveScript.park;
			ParkLots lots = jsonInst.GetComponent ("ParkLots") as ParkLots;
			{ if (LotsPlease) {lots.GetLots();} }
		}
		if (myName == "Entertainment District") {
			myTag = "Ent";
			dID = saveScript.ent;
			EntLots lots = jsonInst.GetComponent ("EntLots") as EntLots;
			{ if (LotsPlease) {lots.GetLots();} }
		}
		if (myName == "Mid-Town District") {
			myTag = "MidTown";
			dID = saveScript.midTown;
			MidTownLots lots = jsonInst.GetComponent ("MidTownLots") as MidTownLots;
			{ if (LotsPlease) {lots.GetLots();} }
		}
		if (myName == "Boulevard District") {
			myTag = "Blvd";
			dID = saveScript.blvd;
			BlvdLots lots = jsonInst.GetComponent ("BlvdLots") as BlvdLots;
			{ if (LotsPlease) {lots.GetLots();} }
		}

        if (myName == "Catacombs")
        {
            myTag = "Catacombs";
            dID = saveScript.catacombs;
            CatacombsLots lots = jsonInst.GetComponent("CatacombsLots") as CatacombsLots;
            { if (LotsPlease) { lots.GetLots(); } }
        }
        if (myName == "Ranged Towers")
        {
            myTag = "RangeTow";
            dID = saveScript.rangeTow;
            RangeTowLots lots = jsonInst.GetComponent("RangeTowLots") as RangeTowLots;
            { if (LotsPlease) { lots.GetLots(); } }
        }
        if (myName == "Sewer")
        {
            myTag = "Sewer";
            dID = saveScript.sewer;
            SewerLots lots = jsonInst.GetComponent("SewerLots") as SewerLots;
            { if (LotsPlease) { lots.GetLots(); } }
        }
        if (myName == "Downtown")
        {
            myTag = "Downtown";
            dID = saveScript.downtown;
            DowntownLots lots = jsonInst.GetComponent("DowntownLots") as DowntownLots;
            { if (LotsPlease) { lots.GetLots(); } }
        }
        if (myName == "Commercial District")
        {
            myTag = "Commercial";
            dID = saveScript.commercial;
            CommercialLots lots = jsonInst.GetComponent("CommercialLots") as CommercialLots;
            { if (LotsPlease) { lots.GetLots(); } }
        }
        if (myName == "Industrial District")
        {
            myTag = "Industrial";
            dID = saveScript.industrial;
            IndustrialLots lots = jsonInst.GetComponent("IndustrialLots") as IndustrialLots;
            { if (LotsPlease) { lots.GetLots(); } }
        }
        if (myName == "Leisure District")
        {
            myTag = "Leisure";
            dID = saveScript.leisure;
            LeisureLots lots = jsonInst.GetComponent("LeisureLots") as LeisureLots;
            { if (LotsPlease) { lots.GetLots(); } }
        }
        if (myName == "Militia Compound")
        {
            myTag = "MilitiaComp";
            dID = saveScript.militiaComp;
            MilitiaCompLots lots = jsonInst.GetComponent("MilitiaCompLots") as MilitiaCompLots;
            { if (LotsPlease) { lots.GetLots(); } }
        }
        if (myName == "Outer Walls")
        {
            myTag = "OutWalls";
            dID = saveScript.outWalls;
            OutWallsLots lots = jsonInst.GetComponent("OutWallsLots") as OutWallsLots;
            { if (LotsPlease) { lots.GetLots(); } }
        }
        if (myName == "Banking District")
        {
            myTag = "Banking";
            dID = saveScript.banking;
            BankingLots lots = jsonInst.GetComponent("BankingLots") as BankingLots;
            { if (LotsPlease) { lots.GetLots(); } }
        }
        if (myName == "Foreign District")
        {
            myTag = "Foreign";
            dID = saveScript.foreign;
            ForeignLots lots = jsonInst.GetComponent("ForeignLots") as ForeignLots;
            { if (LotsPlease) { lots.GetLots(); } }
        }
        if (myName == "Suburban District")
        {
            myTag = "Suburb";
            dID = saveScript.suburb;
            SuburbLots lots = jsonInst.GetComponent("SuburbLots") as SuburbLots;
            { if (LotsPlease) { lots.GetLots(); } }
        }
        if (myName == "Acropolis")
        {
            myTag = "Acropolis";
            dID = saveScript.acropolis;
            AcropolisLots lots = jsonInst.GetComponent("AcropolisLots") as AcropolisLots;
            { if (LotsPlease) { lots.GetLots(); } }
        }
        if (myName == "De Beurs")
        {
            myTag = "DeBeurs";
            dID = saveScript.deBeurs;
            DeBeursLots lots = jsonInst.GetComponent("DeBeursLots") as DeBeursLots;
            { if (LotsPlease) { lots.GetLots(); } }
        }
        if (myName == "Esquiline Hill")
        {
            myTag = "EsqHill";
            dID = saveScript.esqHill;
            EsqHillLots lots = jsonInst.GetComponent("EsqHillLots") as EsqHillLots;
            { if (LotsPlease) { lots.GetLots(); } }
        }
        if (myName == "Shipyard")
        {
            myTag = "Shipyard";
            dID = saveScript.shipyard;
            ShipyardLots lots = jsonInst.GetComponent("ShipyardLots") as ShipyardLots;
            { if (LotsPlease) { lots.GetLots(); } }
        }
        if (myName == "University District")
        {
            myTag = "University";
            dID = saveScript.university;
            UniversityLots lots = jsonInst.GetComponent("UniversityLots") as UniversityLots;
            { if (LotsPlease) { lots.GetLots(); } }
        }
        if (myName == "Highways")
        {
            myTag = "Highways";
            dID = saveScript.highways;
            HighwaysLots lots = jsonInst.GetComponent("HighwaysLots") as HighwaysLots;
            { if (LotsPlease) { lots.GetLots(); } }
        }
        if (myName == "Defensive Tunnels")
        {
            myTag = "DefTunnels";
            dID = saveScript.defTunnels;
            DefTunnelsLots lots = jsonInst.GetComponent("DefTunnelsLots") as DefTunnelsLots;
            { if (LotsPlease) { lots.GetLots(); } }
        }
        if (myName == "Printing District")
        {
            myTag = "Printing";
            dID = saveScript.printing;
            PrintingLots lots = jsonInst.GetComponent("PrintingLots") as PrintingLots;
            { if (LotsPlease) { lots.GetLots(); } }
        }
        if (myName == "Rail Network")
        {
            myTag = "RailNet";
            dID = saveScript.railNet;
            RailNetLots lots = jsonInst.GetComponent("RailNetLots") as RailNetLots;
            { if (LotsPlease) { lots.GetLots(); } }
        }
        if (myName == "Steamworks")
        {
            myTag = "Steam";
            dID = saveScript.steam;
            SteamLots lots = jsonInst.GetComponent("SteamLots") as SteamLots;
            { if (LotsPlease) { lots.GetLots(); } }
        }
        if (myName == "Capitoline Hill")
        {
            myTag = "CapHill";
            dID = saveScript.capHill;
            CapHillLots lots = jsonInst.GetComponent("CapHillLots") as CapHillLots;
            { if (LotsPlease) { lots.GetLots(); } }
        }
        if (myName == "Artillery Towers")
        {
            myTag = "ArtTow";
            dID = saveScript.artTow;
            ArtTowLots lots = jsonInst.GetComponent("ArtTowLots") as ArtTowLots;
            { if (LotsPlease) { lots.GetLots(); } }
        }
        if (myName == "Grand Promenade")
        {
            myTag = "GrandProm";
            dID = saveScript.grandProm;
            GrandPromLots lots = jsonInst.GetComponent("GrandPromLots") as GrandPromLots;
            { if (LotsPlease) { lots.GetLots(); } }
        }
        if (myName == "Monument District")
        {
            myTag = "Monument";
            dID = saveScript.monument;
            MonumentLots lots = jsonInst.GetComponent("MonumentLots") as MonumentLots;
            { if (LotsPlease) { lots.GetLots(); } }
        }
        if (myName == "Warehouse District")
        {
            myTag = "Warehouse";
            dID = saveScript.warehouse;
            WarehouseLots lots = jsonInst.GetComponent("WarehouseLots") as WarehouseLots;
            { if (LotsPlease) { lots.GetLots(); } }
        }
        if (myName == "Palatine Hill")
        {
            myTag = "PalHill";
            dID = saveScript.palHill;
            PalHillLots lots = jsonInst.GetComponent("PalHillLots") as PalHillLots;
            { if (LotsPlease) { lots.GetLots(); } }
        }
        if (myName == "Aventine Hill")
        {
            myTag = "AveHill";
            dID = saveScript.aveHill;
            AveHillLots lots = jsonInst.GetComponent("AveHillLots") as AveHillLots;
            { if (LotsPlease) { lots.GetLots(); } }
        }
        if (myName == "Piazza della Signoria")
        {
            myTag = "PiazSig";
            dID = saveScript.piazSig;
            PiazSigLots lots = jsonInst.GetComponent("PiazSigLots") as PiazSigLots;
            { if (LotsPlease) { lots.GetLots(); } }
        }
        if (myName == "Star Fortifications")
        {
            myTag = "StarFort";
            dID = saveScript.starFort;
            StarFortLots lots = jsonInst.GetComponent("StarFortLots") as StarFortLots;
            { if (LotsPlease) { lots.GetLots(); } }
        }
        if (myName == "Vatican Hill")
        {
            myTag = "VatHill";
            dID = saveScript.vatHill;
            VatHillLots lots = jsonInst.GetComponent("VatHillLots") as VatHillLots;
            { if (LotsPlease) { lots.GetLots(); } }
        }


    }

    /// <summary>
    /// Hides the children from Start and any collected buildings but keeps both lists, so a later
    /// TurnOnDist shows the same objects again.
    /// </summary>
    public void TurnOffDist()
    {

        districtOn = false;
        Debug.Log(myName + " Turning Off");

        foreach (Transform child in myThings)
        {

            child.gameObject.SetActive(false);

        }
        if (myBuildings.Count >= 1)
        {

            foreach (GameObject child in myBuildings)
            {

                child.SetActive(false);

            }

        }
    }

    /// <summary>
    /// A nonzero value set here survives Update, which re-reads the ID only while it is zero;
    /// getBuildings still overwrites it from saveScript through FindMyTag(true) when myName has a
    /// block.
    /// </summary>
    public void GetDID(int distID)
    {

        dID = distID;

    }

    /// <summary>
    /// Shows the district, or leaves it off when there is no ID yet.
    /// </summary>
    public void TurnOnDist()
    {

        // districtOn stays false, so while the player remains in range Update calls TurnOnDist
        // again on each frame until dID is nonzero.
        if (dID == 0)
        {
            notActive = true;

        }
        else
        {
            districtOn = true;
            Debug.Log(myName + " Turning On");

            foreach (Transform child in myThings)
            {
                child.gameObject.SetActive(true);
            }

            // Buildings already collected are shown again, as are those already standing (the
            // settlement's load places them); only with none standing are they requested.
            if (myBuildings.Count >= 1 || GameObject.FindGameObjectsWithTag(myTag).Length >= 1)
            {

                // If buildings stand but none were collected yet, this loop is empty; Update then
                // gathers them by tag on the next frame because districtOn is now true and
                // myBuildings is still empty.
                foreach (GameObject child in myBuildings)
                {

                    child.SetActive(true);

                }

            }
            else
            {

                Debug.Log("Getting buildings for " + myName);
                // Runs as a coroutine so the three-second wait inside it does not stall this
                // frame.
                StartCoroutine(getBuildings());

            }

        }

    }

    /// <summary>
    /// The order is fixed: FindMyTag(true) refreshes dID and asks for the district's lots, then
    /// after 3 seconds BuildComplete.GetBuildingData is started with that dID.
    /// </summary>
    public IEnumerator getBuildings()
    {

        // Fields has no lots component in FindMyTag, so no buildings are requested for it.
        if (myName != "Fields") {
			
			FindMyTag (true);
			
			yield return new WaitForSeconds (3f);
			
			Debug.Log ("Trying to get buildings from District" + myName + " " + dID);
			
			GameObject JsonStuff = GameObject.Find ("Json Instructions");
			BuildComplete getScript = JsonStuff.GetComponent ("BuildComplete") as BuildComplete;
			// Started on getScript, so the coroutine runs under the BuildComplete component rather
			// than this district's object.
			getScript.StartCoroutine(getScript.GetBuildingData(dID));
			
			}
	}
	
	// Update is called once per frame
	void Update () {

        // notActive is reset every frame, so the block below runs on every Update regardless of
        // what TurnOnDist set.
        notActive = false;

        if (!notActive)
        {

            // Re-reads the ID each frame until the save script holds a nonzero value for this
            // district.
            if (dID == 0)
            {

                FindMyTag(false);

            }

            // FindGameObjectsWithTag returns only active objects; if none are found the list stays
            // empty and this search and the CollectBuildings call repeat on the next frame.
            if (districtOn && myBuildings.Count ==0)
            {

                myBuildings = GameObject.FindGameObjectsWithTag(myTag).ToList();

                // Passes the district name, not the tag, to the save script.
                saveScript.CollectBuildings(myName);

            }

            // Re-finds the player by tag whenever the reference was destroyed or deactivated, in
            // the ClientAPI scene as well.
            if (player == null || !player.activeSelf){

                player = GameObject.FindGameObjectWithTag("Player");
                 
            }

            // Example with 300: at 290 the district turns on; at 320 nothing changes; at 360 it
            // turns off; back at 320 it stays off.
            distance = Vector3.Distance(me.transform.position, player.transform.position);

            if (distance < triggerDistance)
            {

                if (!districtOn)
                {
                    TurnOnDist();

                }

            }
            else if (distance > triggerDistance + 50f)
            {

                if (districtOn)
                {
                    TurnOffDist();

                }
            }

        }

    }
}
