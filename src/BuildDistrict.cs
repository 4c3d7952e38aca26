/*
 * Places one building per call on a district lot in the Unity scene, driven by a dictionary
 * decoded from JSON. BuildAllBuildings copies the record's id, name, level, type, district and
 * owner into fields. FindDistrict maps the district name to a lot-list component on the "Json
 * Instructions" object and records the district id. NewBuilding then picks Resources paths from
 * the type and level, instantiates the prefab on the chosen lot and fills in its BuildingData.
 * Start must run first, because all three methods rely on the objects it looks up, and lot 0 is
 * special: it renews lots and sends the district id to the lot's parent.
 */
using UnityEngine; 
using System.Collections;
using System.Collections.Generic;
using System;
using NoUnusedDistricts;

/// <summary>
/// Fields are reused from one call to the next rather than reset, so a value that a branch does not
/// assign keeps what the previous building left. This applies to FlagIDDist, buildTag and lots.
/// </summary>
public class BuildDistrict : MonoBehaviour {
	public int index;
	/// <summary>
	/// After FindDistrict this points at the chosen district component's own lot list, not a copy.
	/// Entries are GameObjects indexed by lot number, and a null entry is a lot that NewBuilding
	/// reports as unavailable.
	/// </summary>
	public System.Collections.ArrayList lots = new System.Collections.ArrayList();
	public GameObject JsonStuff;
	public DistrictIndex getScriptDI;
	public SettTempSave getScriptTempSave;
	public GameObject PlayStuff;
	/// <summary>
	/// FindDistrict sets one flag here to true for each district name it matches; this class never
	/// sets any of them back to false.
	/// </summary>
	public NoUnusedDistricts.OffUnusedDistricts getScriptUS;
	/// <summary>
	/// Building id from the record's "id". It stays 0 when the id is the text "New Construction".
	/// </summary>
	public int bID;
	public string buildName; // E.g. Blacksmith
	public string buildType; //e.g. Exclusive
	/// <summary>
	/// NewBuilding compares buildType against main and excl to choose the Defaults or Exclusives
	/// prefab folder. Any other type except "empty" goes to the Linked Rank 1 folder.
	/// </summary>
	public string main = "Default";
	public string excl = "Exclusive";
	public string emptyBonus = "empty";
	/// <summary>
	/// All four paths are cleared at the start of each BuildAllBuildings call and filled by
	/// NewBuilding. The lvl pair names the prefab for the building's own rank, the plain pair the
	/// Rank 1 fallback, and each Terrain variant a separate ground prefab.
	/// </summary>
	public string resourceLoadString = String.Empty;
	public string resourceTerrainLoadString = String.Empty;
	public string lvlResourceLoadString = String.Empty;
	public string lvlResourceTerrainLoadString = String.Empty;
	/// <summary>
	/// Tag given to each spawned building. "Lost" lasts only until a district name matches in
	/// FindDistrict; after that the field keeps the last matched district's tag.
	/// </summary>
	public string buildTag = "Lost";

	public string distName; // e.g. Fields
	public string ownerName;
	public int ownerID;
	/// <summary>
	/// Copied into BuildingData.dID, into SettTempSave's per-district field and into GetCharID.dID,
	/// and sent to the district object when lot is 0.
	/// </summary>
	public int distID; //ureferencable
	public int level;
	public string construction;
	/// <summary>
	/// Index into lots for the current building; it is also appended to the names of spawned
	/// objects.
	/// </summary>
	public int lot;
	/// <summary>
	/// once becomes true on every BuildAllBuildings call and is never cleared in this class.
	/// constOnce is only ever cleared here, when a record's district differs from the previous
	/// record's.
	/// </summary>
	public bool once = false;
	public bool constOnce = false;
	public string distLots = String.Empty;
	public int FlagIDSett;
	/// <summary>
	/// FlagIDDist is set to the owner id only for Default buildings. Other types stamp BuildingData
	/// with the value from the latest Default building, or 0 if there has been none.
	/// </summary>
	public int FlagIDDist;
	public int FlagIDOwner;

	//////////////////////////////////////////////////
	//List of Districts

	public List<GameObject> distList = new List<GameObject>();

	//////////////////////////////////////////////////

	// Use this for initialization
	public void Start () {
		// GameObject.Find returns null when no active object has that name, and the GetComponent
		// call on it would then throw. These lookups run once, so both objects must exist when
		// this component starts.
		JsonStuff = GameObject.Find ("Json Instructions");
		PlayStuff = GameObject.Find ("Play Assets");
		// Components are fetched by type name and cast with as, so a missing component leaves the
		// field null here. The failure only surfaces when FindDistrict writes to it.
		getScriptUS = PlayStuff.GetComponent ("OffUnusedDistricts") as OffUnusedDistricts;
		getScriptTempSave = JsonStuff.GetComponent ("SettTempSave") as SettTempSave;
		getScriptDI = JsonStuff.GetComponent ("DistrictIndex") as DistrictIndex;
		}

	//Instantiation Options

	//1. Takes the object from Json and finds the correct building location

	public void BuildAllBuildings(IDictionary data, int myLot, int dID) {
		// Entry point for one building record. data must hold "id", "name", "level", "type",
		// "district", "owner" and "under_construction", and "owner" must itself be a dictionary
		// with "name" and "id". The lot index and district id come from the caller, not from the
		// record.
		distID = dID;
		lot = myLot;
		once = true;
		// Clearing the paths stops a type branch in NewBuilding that sets only some of them from
		// reusing paths left by the previous building. The Exclusive and linked branches never set
		// lvlResourceTerrainLoadString, so for them it stays cleared.
		resourceLoadString = String.Empty;
		resourceTerrainLoadString = String.Empty;
		lvlResourceLoadString = String.Empty;
		lvlResourceTerrainLoadString = String.Empty;

		// Lot 0 is taken as the start of a district: lots starts from a new list, so the previous
		// district's component list, which it points to after an earlier call, keeps its lots.
		if (lot == 0){
		lots = new System.Collections.ArrayList();
		}
		var id = data ["id"];
		// id is read twice: as a raw object for the numeric conversion, and as a string only to
		// detect the "New Construction" marker. A numeric id makes bidString null, which still
		// counts as not being the marker.
		var bidString = data ["id"] as string;
		var name = data ["name"] as string;
		var rank = data ["level"];
		var type = data ["type"] as string;
		var district = data ["district"] as string;
		var owner = data["owner"];
		// This local shadows the construction field, which is why the field is assigned through
		// this.construction.
		var construction = data["under_construction"] as string;
		// The cast throws InvalidCastException if "owner" holds anything other than an
		// IDictionary.
		IDictionary mydata = (IDictionary)owner;
		var ownerStr = mydata["name"] as string;
		var ownerid = mydata["id"];

		// Convert.ToInt32 accepts a boxed long or double from a JSON parser, or a numeric string.
		// It returns 0 for null and throws on non-numeric text. A level of 3 later yields the path
		// segment "Rank 3 ".
		level = Convert.ToInt32(rank);
		bID = 0;
		// This comparison runs before distName is overwritten below, so it sees the previous
		// record's district. "Fields" followed by "Mines" clears constOnce; "Fields" followed by
		// "Fields" leaves it unchanged.
		if (distName != district) constOnce = false;
		buildName = name;
		buildType = type;
		distName = district;
		ownerName = ownerStr;
		ownerID = Convert.ToInt32(ownerid);
		this.construction = construction;
		FlagIDOwner = ownerID;

		// Example: an id of "New Construction" leaves bID at 0, while an id of 42, as a number or
		// as "42", gives bID 42.
		if (bidString != "New Construction") {bID = Convert.ToInt32(id);}
		Debug.Log (buildType + " Level " + level + " " + buildName + " on lot " + lot);
		
		// FindDistrict and then NewBuilding run synchronously, so the building is already in the
		// scene when this method returns, unless its lot slot is null.
		FindDistrict ();
	}
	
	//Take District name, find Script and find the Right lot
	public void FindDistrict() {
		// Each branch does the same things for one district name. It fetches that district's lot
		// component from JsonStuff by type name, sets the district's flag on getScriptUS, points
		// lots at the component's list, chooses the buildTag for spawned objects and stores distID
		// in the matching SettTempSave field. Matching is exact and case-sensitive. If the
		// component is missing, getScript is null and reading its lots throws.
		if (distName == "Fields") {
			FieldsLots getScript = JsonStuff.GetComponent ("FieldsLots") as FieldsLots;	
			getScriptUS.fields = true;
			// lots now holds a reference to the component's list, so NewBuilding reads that list
			// directly and sees any change made to its entries.
			lots = getScript.lots;
			buildTag = "Fields";
			// SettTempSave keeps one district id per district kind, and a later record for the
			// same kind overwrites it.
			getScriptTempSave.fields = distID;
		} else if (distName == "Fishing Outpost") {
			FishLots getScript = JsonStuff.GetComponent ("FishLots") as FishLots;
			getScriptUS.fish = true;
			lots = getScript.lots;
			buildTag = "Fish";
			getScriptTempSave.fish = distID;
		} else if (distName == "Forest Outpost") {
			ForestLots getScript = JsonStuff.GetComponent ("ForestLots") as ForestLots;
			getScriptUS.forest = true;
			lots = getScript.lots;
			buildTag = "Forest";
			getScriptTempSave.forest = distID;
		} else if (distName == "Residential") {
			ResLots getScript = JsonStuff.GetComponent ("ResLots") as ResLots;
			getScriptUS.res = true;
			lots = getScript.lots;
			buildTag = "Res";
			getScriptTempSave.res = distID;
		} else if (distName == "Palisade") {
			PalisadeLots getScript = JsonStuff.GetComponent ("PalisadeLots") as PalisadeLots;
			getScriptUS.palsd = true;
			lots = getScript.lots;
			buildTag = "Palsd";
			getScriptTempSave.palsd = distID;
		} else if (distName == "Town Square") {
			TownSqLots getScript = JsonStuff.GetComponent ("TownSqLots") as TownSqLots;
			getScriptUS.townSq = true;
			lots = getScript.lots;
			buildTag = "TownSq";
			getScriptTempSave.townSq = distID;
		} else if (distName == "Main Gate") {
			MainGateLots getScript = JsonStuff.GetComponent ("MainGateLots") as MainGateLots;
			getScriptUS.mainGate = true;
			lots = getScript.lots;
			buildTag = "MainGate";
			getScriptTempSave.mainGate = distID;
		} else if (distName == "High Street") {
			HighStLots getScript = JsonStuff.GetComponent ("HighStLots") as HighStLots;
			getScriptUS.highSt = true;
			lots = getScript.lots;
			buildTag = "HighSt";
			getScriptTempSave.highSt = distID;
		} else if (distName == "Mines") {
			MinesLots getScript = JsonStuff.GetComponent ("MinesLots") as MinesLots;
			getScriptUS.mines = true;
			lots = getScript.lots;
			buildTag = "Mines";
			getScriptTempSave.mines = distID;
		} else if (distName == "Stockyards") {
			StockydLots getScript = JsonStuff.GetComponent ("StockydLots") as StockydLots;
			getScriptUS.stockYd = true;
			lots = getScript.lots;
			buildTag = "StockYd";
			getScriptTempSave.stockYd = distID;
		} else if (distName == "Marketplace") {
			MktPlaceLots getScript = JsonStuff.GetComponent ("MktPlaceLots") as MktPlaceLots;
			getScriptUS.mktPlc = true;
			lots = getScript.lots;
			buildTag = "MktPlc";
			getScriptTempSave.mktPlc = distID;
		} else if (distName == "Spotting Towers") {
			SpottLots getScript = JsonStuff.GetComponent ("SpottLots") as SpottLots;	
			getScriptUS.spotting = true;
			lots = getScript.lots;
			buildTag = "Spotting";
			getScriptTempSave.spotting = distID;
		} else if (distName == "Canal District") {
			CanalLots getScript = JsonStuff.GetComponent ("CanalLots") as CanalLots;
			getScriptUS.canal = true;
			lots = getScript.lots;
			buildTag = "Canal";
			getScriptTempSave.canal = distID;
		} else if (distName == "Plaza") {
			PlazaLots getScript = JsonStuff.GetComponent ("PlazaLots") as PlazaLots;
			getScriptUS.plaza = true;
			lots = getScript.lots;
			buildTag = "Plaza";
			getScriptTempSave.plaza = distID;
		} else if (distName == "Temple District") {
			TempleLots getScript = JsonStuff.GetComponent ("TempleLots") as TempleLots;
			getScriptUS.temple = true;
			lots = getScript.lots;
			buildTag = "Temple";
			getScriptTempSave.temple = distID;
		} else if (distName == "Inner Courtyard") {
			InnCourtLots getScript = JsonStuff.GetComponent ("InnCourtLots") as InnCourtLots;
			getScriptUS.innCourt = true;
			lots = getScript.lots;
			buildTag = "InnCourt";
			getScriptTempSave.innCourt = distID;
		} else if (distName == "Military Port") {
			MilPortLots getScript = JsonStuff.GetComponent ("MilPortLots") as MilPortLots;
			getScriptUS.milPort = true;
			lots = getScript.lots;
			buildTag = "MilPort";
			getScriptTempSave.milPort = distID;
		} else if (distName == "Central Commons") {
			CentCommLots getScript = JsonStuff.GetComponent ("CentCommLots") as CentCommLots;
			getScriptUS.centComm = true;
			lots = getScript.lots;
			buildTag = "CentComm";
			getScriptTempSave.centComm = distID;
		} else if (distName == "Field of Mars") {
			FieldMarsLots getScript = JsonStuff.GetComponent ("FieldMarsLots") as FieldMarsLots;
			getScriptUS.fieldMars = true;
			lots = getScript.lots;
			buildTag = "FieldMars";
			getScriptTempSave.fieldMars = distID;
		} else if (distName == "Port District") {
			PortLots getScript = JsonStuff.GetComponent ("PortLots") as PortLots;	
			getScriptUS.port = true;
			lots = getScript.lots;
			buildTag = "Port";
			getScriptTempSave.port = distID;
		} else if (distName == "Internal Roads") {
			IntRoadsLots getScript = JsonStuff.GetComponent ("IntRoadsLots") as IntRoadsLots;
			getScriptUS.intRoads = true;
			lots = getScript.lots;
			buildTag = "IntRoads";
			getScriptTempSave.intRoads = distID;
		} else if (distName == "Champaign Faire") {
			ChampFaireLots getScript = JsonStuff.GetComponent ("ChampFaireLots") as ChampFaireLots;
			getScriptUS.champFaire = true;
			lots = getScript.lots;
			buildTag = "ChampFaire";
			getScriptTempSave.champFaire = distID;
		} else if (distName == "Poor Quarter") {
			PoorQtLots getScript = JsonStuff.GetComponent ("PoorQtLots") as PoorQtLots;
			getScriptUS.poorQt = true;
			lots = getScript.lots;
			buildTag = "PoorQt";
			getScriptTempSave.poorQt = distID;
		} else if (distName == "Inner Walls") {
			InnWallsLots getScript = JsonStuff.GetComponent ("InnWallsLots") as InnWallsLots;
			getScriptUS.innWalls = true;
			lots = getScript.lots;
			buildTag = "InnWalls";
			getScriptTempSave.innWalls = distID;
		} else if (distName == "Parade Grounds") {
			ParadeGrdLots getScript = JsonStuff.GetComponent ("ParadeGrdLots") as ParadeGrdLots;
			getScriptUS.paradeGrd = true;
			lots = getScript.lots;
			buildTag = "ParadeGrd";
			getScriptTempSave.paradeGrd = distID;
		} else if (distName == "Service Sector") {
			ServSectLots getScript = JsonStuff.GetComponent ("ServSectLots") as ServSectLots;
			getScriptUS.servSect = true;
			lots = getScript.lots;
			buildTag = "ServSect";
			getScriptTempSave.servSect = distID;
		} else if (distName == "Entertainment District") {
			EntLots getScript = JsonStuff.GetComponent ("EntLots") as EntLots;
			getScriptUS.ent = true;
			lots = getScript.lots; 
			buildTag = "Ent";
			getScriptTempSave.ent = distID;
		} else if (distName == "Park") {
			ParkLots getScript = JsonStuff.GetComponent ("ParkLots") as ParkLots;
			getScriptUS.park = true;
			lots = getScript.lots;
			buildTag = "Park";
			getScriptTempSave.park = distID;
		} else if (distName == "Merchant Quarter") {
			MerchQtLots getScript = JsonStuff.GetComponent ("MerchQtLots") as MerchQtLots;
			getScriptUS.merchQt = true;
			lots = getScript.lots;
			buildTag = "MerchQt";
			getScriptTempSave.merchQt = distID;
		} else if (distName == "Siege Works") {
			SiegeWorksLots getScript = JsonStuff.GetComponent ("SiegeWorksLots") as SiegeWorksLots;
			getScriptUS.siegeWorks = true;
			lots = getScript.lots;
			buildTag = "SiegeWorks";
			getScriptTempSave.siegeWorks = distID;
		} else if (distName == "Mid-Town District") {
			MidTownLots getScript = JsonStuff.GetComponent ("MidTownLots") as MidTownLots;
			getScriptUS.midTown = true;
			lots = getScript.lots;
			buildTag = "MidTown";
			getScriptTempSave.midTown = distID;
		} else if (distName == "Boulevard District") {	
			BlvdLots getScript = JsonStuff.GetComponent ("BlvdLots") as BlvdLots;
			getScriptUS.blvd = true;
			lots = getScript.lots;
			buildTag = "Blvd";
			getScriptTempSave.blvd = distID;
		} else if (distName == "Catacombs") {
			CatacombsLots getScript = JsonStuff.GetComponent ("CatacombsLots") as CatacombsLots;
			getScriptUS.catacombs = true;
			lots = getScript.lots;
			buildTag = "Catacombs";
			getScriptTempSave.catacombs = distID;
		} else if (distName == "Ranged Towers") {
			RangeTowLots getScript = JsonStuff.GetComponent ("RangeTowLots") as RangeTowLots;	
			getScriptUS.rangeTow = true;
			lots = getScript.lots;
			buildTag = "RangeTow";
			getScriptTempSave.rangeTow = distID;
		} else if (distName == "Sewer") {
			SewerLots getScript = JsonStuff.GetComponent ("SewerLots") as SewerLots;
			getScriptUS.sewer = true;
			lots = getScript.lots;
			buildTag = "Sewer";
			getScriptTempSave.sewer = distID;
		} else if (distName == "Downtown") {
			DowntownLots getScript = JsonStuff.GetComponent ("DowntownLots") as DowntownLots;
			getScriptUS.downtown = true;
			lots = getScript.lots;
			buildTag = "Downtown";
			getScriptTempSave.downtown = distID;
		} else if (distName == "Commercial District") {
			CommercialLots getScript = JsonStuff.GetComponent ("CommercialLots") as CommercialLots;	
			getScriptUS.commercial = true;
			lots = getScript.lots;
			buildTag = "Commercial";
			getScriptTempSave.commercial = distID;
		} else if (distName == "Industrial District") {
			IndustrialLots getScript = JsonStuff.GetComponent ("IndustrialLots") as IndustrialLots;
			getScriptUS.industrial = true;
			lots = getScript.lots;
			buildTag = "Industrial";
			getScriptTempSave.industrial = distID;
		} else if (distName == "Leisure District") {
			LeisureLots getScript = JsonStuff.GetComponent ("LeisureLots") as LeisureLots;
			getScriptUS.leisure = true;
			lots = getScript.lots;
			buildTag = "Leisure";
			getScriptTempSave.leisure = distID;
		} else if (distName == "Militia Compound") {
			MilitiaCompLots getScript = JsonStuff.GetComponent ("MilitiaCompLots") as MilitiaCompLots;
			getScriptUS.militiaComp = true;
			lots = getScript.lots;
			buildTag = "MilitiaComp";
			getScriptTempSave.militiaComp = distID;
		} else if (distName == "External Roads") {
			ExtRoadsLots getScript = JsonStuff.GetComponent ("ExtRoadsLots") as ExtRoadsLots;	
			getScriptUS.extRoads = true;
			lots = getScript.lots;
			buildTag = "ExtRoads";
			getScriptTempSave.extRoads = distID;
		} else if (distName == "Outer Walls") {
			OutWallsLots getScript = JsonStuff.GetComponent ("OutWallsLots") as OutWallsLots;
			getScriptUS.outWalls = true;
			lots = getScript.lots;
			buildTag = "OutWalls";
			getScriptTempSave.outWalls = distID;
		} else if (distName == "Banking District") {
			BankingLots getScript = JsonStuff.GetComponent ("BankingLots") as BankingLots;
			getScriptUS.banking = true;
			lots = getScript.lots;
			buildTag = "Banking";
			getScriptTempSave.banking = distID;
		} else if (distName == "Foreign District") {
			ForeignLots getScript = JsonStuff.GetComponent ("ForeignLots") as ForeignLots;
			getScriptUS.foreign = true;
			lots = getScript.lots;
			buildTag = "Foreign";
			getScriptTempSave.foreign = distID;
		} else if (distName == "Suburban District") {
			SuburbLots getScript = JsonStuff.GetComponent ("SuburbLots") as SuburbLots;
			getScriptUS.suburb = true;
			lots = getScript.lots;
			buildTag = "Suburb";
			getScriptTempSave.suburb = distID;
		} else if (distName == "Acropolis") {
			AcropolisLots getScript = JsonStuff.GetComponent ("AcropolisLots") as AcropolisLots;	
			getScriptUS.acropolis = true;
			lots = getScript.lots;
			buildTag = "Acropolis";
			getScriptTempSave.acropolis = distID;
		} else if (distName == "De Beurs") {
			DeBeursLots getScript = JsonStuff.GetComponent ("DeBeursLots") as DeBeursLots;
			getScriptUS.deBeurs = true;
			lots = getScript.lots;
			buildTag = "DeBeurs";
			getScriptTempSave.deBeurs = distID;
		} else if (distName == "Esquiline Hill") {
			EsqHillLots getScript = JsonStuff.GetComponent ("EsqHillLots") as EsqHillLots;
			getScriptUS.esqHill = true;
			lots = getScript.lots;
			buildTag = "EsqHill";
			getScriptTempSave.esqHill = distID;
		} else if (distName == "Shipyard") {
			ShipyardLots getScript = JsonStuff.GetComponent ("ShipyardLots") as ShipyardLots;
			getScriptUS.shipyard = true;
			lots = getScript.lots;
			buildTag = "Shipyard";
			getScriptTempSave.shipyard = distID;
		} else if (distName == "University District") {
			UniversityLots getScript = JsonStuff.GetComponent ("UniversityLots") as UniversityLots;
			getScriptUS.university = true;
			lots = getScript.lots;
			buildTag = "University";
			getScriptTempSave.university = distID;
		} else if (distName == "Defensive Tunnels") {
			DefTunnelsLots getScript = JsonStuff.GetComponent ("DefTunnelsLots") as DefTunnelsLots;
			getScriptUS.defTunnels = true;
			lots = getScript.lots;
			buildTag = "DefTunnels";
			getScriptTempSave.defTunnels = distID;
		} else if (distName == "Highways") {
			HighwaysLots getScript = JsonStuff.GetComponent ("HighwaysLots") as HighwaysLots;
			getScriptUS.highways = true;
			lots = getScript.lots;
			buildTag = "Highways";
			getScriptTempSave.highways = distID;
		} else if (distName == "Printing District") {
			PrintingLots getScript = JsonStuff.GetComponent ("PrintingLots") as PrintingLots;
			getScriptUS.printing = true;
			lots = getScript.lots;
			buildTag = "Printing";
			getScriptTempSave.printing = distID;
		} else if (distName == "Rail Network") {
			RailNetLots getScript = JsonStuff.GetComponent ("RailNetLots") as RailNetLots;	
			getScriptUS.railNet = true;
			lots = getScript.lots;
			buildTag = "RailNet";
			getScriptTempSave.railNet = distID;
		} else if (distName == "Steamworks") {
			SteamLots getScript = JsonStuff.GetComponent ("SteamLots") as SteamLots;
			getScriptUS.steam = true;
			lots = getScript.lots;
			buildTag = "Steam";
			getScriptTempSave.steam = distID;
		} else if (distName == "Capitoline Hill") {
			CapHillLots getScript = JsonStuff.GetComponent ("CapHillLots") as CapHillLots;
			getScriptUS.capHill = true;
			lots = getScript.lots;
			buildTag = "CapHill";
			getScriptTempSave.capHill = distID;
		} else if (distName == "Artillery Towers") {
			ArtTowLots getScript = JsonStuff.GetComponent ("ArtTowLots") as ArtTowLots;
			getScriptUS.artTow = true;
			lots = getScript.lots;
			buildTag = "ArtTow";
			getScriptTempSave.artTow = distID;
		} else if (distName == "Grand Promenade") {
			GrandPromLots getScript = JsonStuff.GetComponent ("GrandPromLots") as GrandPromLots;
			getScriptUS.grandProm = true;
			lots = getScript.lots;
			buildTag = "GrandProm";
			getScriptTempSave.grandProm = distID;
		} else if (distName == "Monument District") {
			MonumentLots getScript = JsonStuff.GetComponent ("MonumentLots") as MonumentLots;
			getScriptUS.monument = true;
			lots = getScript.lots;
			buildTag = "Monument";
			getScriptTempSave.monument = distID;
		} else if (distName == "Warehouse District") {
			WarehouseLots getScript = JsonStuff.GetComponent ("WarehouseLots") as WarehouseLots;
			getScriptUS.warehouse = true;
			lots = getScript.lots;
			buildTag = "Warehouse";
			getScriptTempSave.warehouse = distID;
		} else if (distName == "Palatine Hill") {
			PalHillLots getScript = JsonStuff.GetComponent ("PalHillLots") as PalHillLots;
			getScriptUS.palHill = true;
			lots = getScript.lots;
			buildTag = "PalHill";
			getScriptTempSave.palHill = distID;
		} else if (distName == "Aventine Hill") {
			AveHillLots getScript = JsonStuff.GetComponent ("AveHillLots") as AveHillLots;
			getScriptUS.aveHill = true;
			lots = getScript.lots;
			buildTag = "AveHill";
			getScriptTempSave.aveHill = distID;
		} else if (distName == "Piazza della Signoria") {
			PiazSigLots getScript = JsonStuff.GetComponent ("PiazSigLots") as PiazSigLots;
			getScriptUS.piazSig = true;
			lots = getScript.lots;
			buildTag = "PiazSig";
			getScriptTempSave.piazSig = distID;
		} else if (distName == "Star Fortifications") {
			StarFortLots getScript = JsonStuff.GetComponent ("StarFortLots") as StarFortLots;	
			getScriptUS.starFort = true;
			lots = getScript.lots;
			buildTag = "StarFort";
			getScriptTempSave.starFort = distID;
		} else if (distName == "Vatican Hill") {
			VatHillLots getScript = JsonStuff.GetComponent ("VatHillLots") as VatHillLots;
			getScriptUS.vatHill = true;
			lots = getScript.lots;
			buildTag = "VatHill";
			getScriptTempSave.vatHill = distID;
				}
		// Reached whether or not a branch matched. With no match, lots and buildTag still hold
		// their earlier values, for example the fresh empty list made for lot 0.
		NewBuilding ();
		}
	
	//3. Instantiate the right building

	public void NewBuilding() {
		// Indexing an ArrayList throws ArgumentOutOfRangeException when lot is not below
		// lots.Count. This check only catches slots that exist but hold null, which the log treats
		// as a lot not available for placement.
		if (lots [lot] == null) {
			Debug.Log (distName + " Lot " + lot + " is not avalable for Building Placement");
		} else { 
			//Instantiate Tiles
			Vector3 temTranV3 = new Vector3 ();
			Quaternion temTranQu = new Quaternion ();
			// as GameObject yields null if the slot holds some other object type, and the
			// transform reads below would then throw.
			GameObject myLot = lots [lot] as GameObject;
			GameObject offBasis;
			DistTrigger getBDist;
			IntRoadsTrigger getBIntRoad;
			WallTrigger getWallScript;
			bool isEmptyBonus = false;


			// The lot's parent is treated as the district object, so every lot must be a child; a
			// lot at the root of the scene has no parent and this line throws.
			offBasis = myLot.transform.parent.gameObject;
			getBDist = offBasis.GetComponent<DistTrigger>();
			if (lot == 0) {
				Debug.Log ("The Current District is " +offBasis.transform.name);
				// Only lot 0 sends the id, so each district object is told its id once per pass.
				// SendMessage calls GetDID on every script attached to that object and, with
				// default options, logs an error if none has it.
				offBasis.SendMessage("GetDID", distID);
			}
			temTranV3 = myLot.transform.position;
			// The spawn point is the lot's position raised 0.45 units; a lot at y 2.0 spawns at y
			// 2.45. Building prefabs take the lot's rotation, while terrain prefabs below use no
			// rotation.
			temTranV3.y = temTranV3.y + .45f;
			temTranQu = myLot.transform.rotation;
			//Main Basis
			if (buildType == main) {
				// Example: level 3 and buildName "Blacksmith" give "Prefabs/Complete
				// Plots/Defaults/Rank 3 Blacksmith", with "Rank 1 Blacksmith" as the fallback and
				// " Terrain" appended for the ground pair. These paths are relative to a Resources
				// folder and have no extension, as Resources.Load expects.
				lvlResourceLoadString = "Prefabs/Complete Plots/Defaults/Rank " + level + " " + buildName;
				resourceLoadString = "Prefabs/Complete Plots/Defaults/Rank 1 " +  buildName;
				lvlResourceTerrainLoadString = "Prefabs/Complete Plots/Defaults/Rank " + level + " " + buildName +" Terrain";
				resourceTerrainLoadString = "Prefabs/Complete Plots/Defaults/Rank 1 " +  buildName + " Terrain";
				FlagIDDist = ownerID;
				}
			//Exclusives, track-by-unit
			else if (buildType == excl) {
				// Exclusive and linked types set only three paths; they have no rank-specific
				// terrain path.
				lvlResourceLoadString = "Prefabs/Complete Plots/Exclusives/Rank " + level + " " + buildName;
				resourceLoadString = "Prefabs/Complete Plots/Exclusives/Rank 1 " +  buildName;
				resourceTerrainLoadString = "Prefabs/Complete Plots/Exclusives/Rank 1 " +  buildName + " Terrain";
				}
			//Empty load active
			else if (buildType == "empty") {
				// The "empty" type sets no prefab path of its own. It shows the lot's own surface
				// and sets isEmptyBonus so that the surface stays visible at the end.
				Debug.Log("Activating Empty Bonus Lot " + myLot.transform.name);
				myLot.GetComponent<Renderer>().enabled = true;
				isEmptyBonus = true;

				}
				//Non-track by unit		
				else { 
					// Any type other than Default, Exclusive and "empty" lands here, including a
					// null type.
					lvlResourceLoadString = "Prefabs/Complete Plots/Linked Rank 1/Rank " + level + " " + buildName;
				resourceLoadString = "Prefabs/Complete Plots/Linked Rank 1/Rank 1 " +  buildName;
				resourceTerrainLoadString = "Prefabs/Complete Plots/Linked Rank 1/Rank 1 " +  buildName + " Terrain";
				}
			// The first prefab that loads wins, in this order: rank-specific building, Rank 1
			// building, rank-specific terrain, Rank 1 terrain. A level 3 building with only a Rank
			// 1 prefab falls to the second branch. Each prefab must carry
			// Building_Data.BuildingData, and buildTag must be a tag defined in the project, since
			// Unity throws on an undefined tag.
			if (Resources.Load(lvlResourceLoadString) != null) {
				GameObject tile = Instantiate(Resources.Load(lvlResourceLoadString), temTranV3, temTranQu) as GameObject;
				// Named buildName plus lot, for example "Blacksmith 4". BuildingData then receives
				// the record's level, name, owner, ids, lot, district and both flag ids.
				tile.name = buildName + " " + lot;
				tile.GetComponent<Building_Data.BuildingData>().dataLevel = level;
				tile.GetComponent<Building_Data.BuildingData>().dataName = buildName;
				tile.GetComponent<Building_Data.BuildingData>().dataOwner = ownerName;
				tile.GetComponent<Building_Data.BuildingData>().dID = distID;
				tile.GetComponent<Building_Data.BuildingData>().dataID = bID;
				tile.GetComponent<Building_Data.BuildingData>().Lot = lot;
				tile.GetComponent<Building_Data.BuildingData>().district = distName;
				tile.tag = buildTag;
				tile.GetComponent<Building_Data.BuildingData>().distFlagID = FlagIDDist;
				tile.GetComponent<Building_Data.BuildingData>().ownerFlagID = FlagIDOwner;

			} else if (Resources.Load(resourceLoadString) != null) {
				GameObject tile = Instantiate(Resources.Load(resourceLoadString), temTranV3, temTranQu) as GameObject;
				tile.name = buildName + " " + lot;
				tile.GetComponent<Building_Data.BuildingData>().dataLevel = level;
				tile.GetComponent<Building_Data.BuildingData>().dataName = buildName;
				tile.GetComponent<Building_Data.BuildingData>().dataOwner = ownerName;
				tile.GetComponent<Building_Data.BuildingData>().dID = distID;
				tile.GetComponent<Building_Data.BuildingData>().dataID = bID;
				tile.GetComponent<Building_Data.BuildingData>().Lot = lot;
				tile.GetComponent<Building_Data.BuildingData>().district = distName;
				tile.tag = buildTag;
				tile.GetComponent<Building_Data.BuildingData>().distFlagID = FlagIDDist;
				tile.GetComponent<Building_Data.BuildingData>().ownerFlagID = FlagIDOwner;
				
			} else if (Resources.Load(lvlResourceTerrainLoadString) != null) {
				// Used only when neither building prefab loads. The terrain prefab then stands in
				// as the building: it is spawned without the lot's rotation, carries BuildingData
				// and is named like a building.
				GameObject tileTerrain = Instantiate(Resources.Load(lvlResourceTerrainLoadString), temTranV3, Quaternion.identity) as GameObject;
				tileTerrain.name = buildName + " Terrain " + lot;
				// This assignment replaces the name just set, so the object ends up as "Blacksmith
				// 4", without "Terrain".
				tileTerrain.name = buildName + " " + lot;
				tileTerrain.GetComponent<Building_Data.BuildingData>().dataLevel = level;
				tileTerrain.GetComponent<Building_Data.BuildingData>().dataName = buildName;
				tileTerrain.GetComponent<Building_Data.BuildingData>().dataOwner = ownerName;
				tileTerrain.GetComponent<Building_Data.BuildingData>().dID = distID;
				tileTerrain.GetComponent<Building_Data.BuildingData>().dataID = bID;
				tileTerrain.GetComponent<Building_Data.BuildingData>().Lot = lot;
				tileTerrain.GetComponent<Building_Data.BuildingData>().district = distName;
				tileTerrain.tag = buildTag;
				tileTerrain.GetComponent<Building_Data.BuildingData>().distFlagID = FlagIDDist;
				tileTerrain.GetComponent<Building_Data.BuildingData>().ownerFlagID = FlagIDOwner;

			} else if (Resources.Load(resourceTerrainLoadString) != null) {
				GameObject tileTerrain = Instantiate(Resources.Load(resourceTerrainLoadString), temTranV3, Quaternion.identity) as GameObject;
				tileTerrain.name = buildName + " Terrain " + lot;
				tileTerrain.name = buildName + " Terrain " + lot;
				tileTerrain.name = buildName + " " + lot;
				tileTerrain.GetComponent<Building_Data.BuildingData>().dataLevel = level;
				tileTerrain.GetComponent<Building_Data.BuildingData>().dataName = buildName;
				tileTerrain.GetComponent<Building_Data.BuildingData>().dataOwner = ownerName;
				tileTerrain.GetComponent<Building_Data.BuildingData>().dID = distID;
				tileTerrain.GetComponent<Building_Data.BuildingData>().dataID = bID;
				tileTerrain.GetComponent<Building_Data.BuildingData>().Lot = lot;
				tileTerrain.GetComponent<Building_Data.BuildingData>().district = distName;
				tileTerrain.tag = buildTag;
				tileTerrain.GetComponent<Building_Data.BuildingData>().distFlagID = FlagIDDist;
				tileTerrain.GetComponent<Building_Data.BuildingData>().ownerFlagID = FlagIDOwner;

			}
			// Separately from the chain above, the terrain prefab is spawned again as a plain
			// ground piece, for example "Blacksmith Terrain 4". Its BuildingData is not filled in
			// and no tag is set. If the chain above already fell back to terrain, the same terrain
			// prefab therefore appears twice at this spot.
			if (Resources.Load(lvlResourceTerrainLoadString) != null) {
				GameObject tileTerrain = Instantiate(Resources.Load(lvlResourceTerrainLoadString), temTranV3, Quaternion.identity) as GameObject;
				tileTerrain.name = buildName + " Terrain " + lot;
			} else if (Resources.Load(resourceTerrainLoadString) != null) {
				GameObject tileTerrain = Instantiate(Resources.Load(resourceTerrainLoadString), temTranV3, Quaternion.identity) as GameObject;
				tileTerrain.name = buildName + " Terrain " + lot;
			}
			//Turn Off The Lot Surface
			if (!isEmptyBonus) {
				var foo = myLot.GetComponent<Renderer>().enabled = false;
			}


			// Runs for every lot that passes the null check, so GetCharID.dID ends up holding the
			// district id of the most recent placement. An object named "HoldingtheID" with a
			// GetCharID component must exist in the scene.
			GameObject TheIDToGive = GameObject.Find("HoldingtheID");
			GetCharID sendID = TheIDToGive.GetComponent<GetCharID>();
			sendID.dID = distID;
			}
		}
}
