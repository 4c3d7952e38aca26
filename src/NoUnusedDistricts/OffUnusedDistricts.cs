/*
 * Keeps only the chosen city districts in a scene, using one boolean flag per district to mark it
 * as in use. Start looks up each district object and the MapSheet object by name, then starts a
 * coroutine that waits one second and copies every true flag onto the matching field of the
 * MapSheet component. Update repeats that copy once, when the fields flag is set. Only in the
 * scene named Terrain Map 2 does a second coroutine wait fifteen seconds and then deactivate every
 * district whose flag is false.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace NoUnusedDistricts
{
	/// <summary>
	/// The flags are public, so they can be set in the Inspector or by other scripts. What counts
	/// is their value when each coroutine resumes, not their value at Start.
	/// </summary>
	public class OffUnusedDistricts:MonoBehaviour
	{				
		/// <summary>
		/// Filled from Application.loadedLevelName in Start and compared once to decide whether
		/// cleanup runs, so changing it later has no effect.
		/// </summary>
		public string thisScene;//Variable holding the name of the current scene

		//find the objects
		public GameObject buildDist;
		/// <summary>
		/// Start overwrites each of these fields with a name lookup, so Inspector values are
		/// replaced. A district with no active object of that exact name ends up null.
		/// </summary>
		public GameObject fieldsDist;
		public GameObject fishDist;
		public GameObject forestDist;
		public GameObject resDist;
		public GameObject palsdDist;
		public GameObject townSqDist;
		public GameObject highStDist;
		public GameObject minesDist;
		public GameObject stockYdDist;
		public GameObject mainGateDist;
		public GameObject mktPlcDist;
		public GameObject templeDist;
		public GameObject plazaDist;
		public GameObject spottingDist;
		public GameObject canalDist;
		public GameObject innCourtDist;
		public GameObject centCommDist;
		public GameObject milPortDist;
		public GameObject portDist;
		public GameObject fieldMarsDist;
		public GameObject intRoadsDist;
		public GameObject champFaireDist;
		public GameObject poorQtDist;
		public GameObject innWallsDist;
		public GameObject paradeGrdDist;
		public GameObject servSectDist;
		public GameObject entDist;
		public GameObject parkDist;
		public GameObject merchQtDist;
		public GameObject siegeWorksDist;
		public GameObject midTownDist;
		public GameObject blvdDist;
		public GameObject catacombsDist;
		public GameObject rangeTowDist;
		public GameObject sewerDist;
		public GameObject downtownDist;
		public GameObject commercialDist;
		public GameObject industrialDist;
		public GameObject leisureDist;
		public GameObject militiaCompDist;
		public GameObject extRoadsDist;
		public GameObject outWallsDist;
		public GameObject bankingDist;
		public GameObject foreignDist;
		public GameObject suburbDist;
		public GameObject acropolisDist;
		public GameObject deBeursDist;
		public GameObject esqHillDist;
		public GameObject shipyardDist;
		public GameObject universityDist;
		public GameObject defTunnelsDist;
		public GameObject highwaysDist;
		public GameObject printingDist;
		public GameObject railNetDist;
		public GameObject steamDist;
		public GameObject capHillDist;
		public GameObject artTowDist;
		public GameObject grandPromDist;
		public GameObject monumentDist;
		public GameObject warehouseDist;
		public GameObject palHillDist;
		public GameObject AveHillDist;
		public GameObject piazSigDist;
		public GameObject starFortDist;
		public GameObject vatHillDist;

		//variabes used
		public bool fields = false;
		/// <summary>
		/// Each flag pairs with the district field of the same stem, for example forest with
		/// forestDist. The pairing exists only through the hand-written lines in Update, WaitAndMap
		/// and WaitAndClean, so a new district needs a field, a flag and a line in each.
		/// </summary>
		public bool forest = false;
		public bool fish = false;
		public bool res = false;
		public bool palsd = false;
		public bool townSq = false;
		public bool highSt = false;
		public bool mines = false;
		public bool stockYd = false;
		public bool mainGate = false;
		public bool mktPlc = false;	
		public bool temple = false;
		public bool plaza = false;
		public bool spotting = false;
		public bool canal = false;
		public bool innCourt = false;
		public bool centComm = false;
		public bool milPort = false;
		public bool port = false;
		public bool fieldMars = false;
		public bool intRoads = false;
		public bool champFaire = false;
		public bool poorQt = false;
		public bool innWalls = false;
		public bool paradeGrd = false;
		public bool servSect = false;
		public bool ent = false;
		public bool park = false;
		public bool merchQt = false;
		public bool siegeWorks = false;
		public bool midTown = false;
		public bool blvd = false;
		public bool catacombs = false;
		public bool rangeTow = false;
		public bool sewer = false;
		public bool downtown = false;
		public bool commercial = false;
		public bool industrial = false;
		public bool leisure = false;
		public bool militiaComp = false;
		public bool extRoads = false;
		public bool outWalls = false;
		public bool banking = false;
		public bool foreign = false;
		public bool suburb = false;
		public bool acropolis = false;
		public bool deBeurs = false;
		public bool esqHill = false;
		public bool shipyard = false;
		public bool university = false;
		public bool defTunnels = false;
		public bool highways = false;
		public bool printing = false;
		public bool railNet = false;
		public bool steam = false;
		public bool capHill = false;
		public bool artTow = false;
		public bool grandProm = false;
		public bool monument = false;
		public bool warehouse = false;
		public bool palHill = false;
		public bool aveHill = false;
		public bool piazSig = false;
		public bool starFort = false;
		public bool vatHill = false;

		//script variables
		public MapSheet mapScript;
		/// <summary>
		/// Holds the scene object named MapSheet, whose MapSheet component receives the copied
		/// flags.
		/// </summary>
		public GameObject MapSheet;
		/// <summary>
		/// Gates the one-time copy in Update. It stays false until the end of Start and is cleared
		/// the first time Update runs the copy.
		/// </summary>
		private bool checkOnce;
		// Use this for initialization
		void Start() 
		{
			//find the objects
			fieldsDist = GameObject.Find ("Fields");
			// GameObject.Find matches the full object name and skips inactive objects. A district
			// that is already inactive or named differently is therefore stored as null, and with
			// duplicate names only one match is returned.
			fishDist = GameObject.Find ("Fishing Outpost");
			forestDist = GameObject.Find ("Forest Outpost");
			resDist = GameObject.Find ("Residential");
			palsdDist = GameObject.Find ("Palisade");
			townSqDist = GameObject.Find ("Town Square");
			highStDist = GameObject.Find ("High Street");
			minesDist = GameObject.Find ("Mines");
			stockYdDist = GameObject.Find ("Stockyards");
			mainGateDist = GameObject.Find ("Main Gate");
			mktPlcDist = GameObject.Find ("Marketplace");	
			templeDist = GameObject.Find ("Temple District");
			plazaDist = GameObject.Find ("Plaza");
			spottingDist = GameObject.Find ("Spotting Towers");
			canalDist = GameObject.Find ("Canal");
			innCourtDist = GameObject.Find ("Inner Courtyard");
			centCommDist = GameObject.Find ("Central Commons");
			milPortDist = GameObject.Find ("MilPort District");
			portDist = GameObject.Find ("Port District");
			fieldMarsDist = GameObject.Find ("Field of Mars");
			intRoadsDist = GameObject.Find ("Internal Roads");
			champFaireDist = GameObject.Find ("Champaign Faire");
			poorQtDist = GameObject.Find ("Poor Quarter");
			innWallsDist = GameObject.Find ("Inner Walls");
			paradeGrdDist = GameObject.Find ("Parade Grounds");
			servSectDist = GameObject.Find ("Service Sector");
			entDist = GameObject.Find ("Entertainment District");
			parkDist = GameObject.Find ("Park");
			merchQtDist = GameObject.Find ("Merchant Quarter");
			siegeWorksDist = GameObject.Find ("SiegeWorks");
			midTownDist = GameObject.Find ("Mid Town District");
			blvdDist = GameObject.Find ("Boulevard District");
			catacombsDist = GameObject.Find ("Catacombs");
			rangeTowDist = GameObject.Find ("Ranged Towers");
			sewerDist = GameObject.Find ("Sewer District");
			downtownDist = GameObject.Find ("Downtown");
			commercialDist = GameObject.Find ("Commercial District");
			industrialDist = GameObject.Find ("Industrial District");
			leisureDist = GameObject.Find ("Leisure District");
			militiaCompDist = GameObject.Find ("Militia Compound");
			extRoadsDist = GameObject.Find ("External Roads");
			outWallsDist = GameObject.Find ("Outer Walls");
			bankingDist = GameObject.Find ("Banking District");
			foreignDist = GameObject.Find ("Foreign District");
			suburbDist = GameObject.Find ("Suburban District");
			acropolisDist = GameObject.Find ("Acropolis");
			deBeursDist = GameObject.Find ("De Beurs");
			esqHillDist = GameObject.Find ("Esquiline Hill");
			shipyardDist = GameObject.Find ("Shipyard");
			universityDist = GameObject.Find ("University District");
			defTunnelsDist = GameObject.Find ("Defensive Tunnels");
			highwaysDist = GameObject.Find ("Highways");
			printingDist = GameObject.Find ("Printing District");
			railNetDist = GameObject.Find ("Rail Network");
			steamDist = GameObject.Find ("Steamworks");
			capHillDist = GameObject.Find ("Capitoline Hill");
			artTowDist = GameObject.Find ("Artillery Towers");
			grandPromDist = GameObject.Find ("Grand Promenade");
			monumentDist = GameObject.Find ("Monument District");
			warehouseDist = GameObject.Find ("Warehouse District");
			palHillDist = GameObject.Find ("Palatine Hill");
			AveHillDist = GameObject.Find ("Aventine Hill");
			piazSigDist = GameObject.Find ("Piazza della Signoria");
			starFortDist = GameObject.Find ("Star Fortifications");
			vatHillDist = GameObject.Find ("Vatican Hill");
			MapSheet = GameObject.Find("MapSheet");
			// If no active object named MapSheet exists, this call throws, Start stops here, and
			// neither coroutine is started.
			mapScript = MapSheet.GetComponent<MapSheet>();
			// Started before checkOnce is set, but the coroutine yields first, so its copy runs
			// about a second later, after several Update calls.
			StartCoroutine (WaitAndMap());
			// loadedLevelName gives the name of the last loaded scene, so with several scenes
			// loaded additively it names only the latest one.
			thisScene = Application.loadedLevelName;
			// Only this exact scene name starts the cleanup. In any other scene every district
			// object stays active and only the flag copy happens.
			if(thisScene == "Terrain Map 2") {StartCoroutine(WaitAndClean());}
			// Start runs before the first Update, so setting this last still enables the copy on
			// the first Update.
			checkOnce = true;
		}
		
		// Update is called once per frame
		void Update() 
		{
			// The copy runs on the first frame in which fields is true while checkOnce is still
			// true. If fields only becomes true later, the copy runs then; if it never becomes
			// true, Update copies nothing.
			if (fields && checkOnce)
			{Debug.Log ("Activated Fields in OffUnusedDistricts");
			// Cleared before the copy, so later frames skip the block even though fields stays
			// true.
			checkOnce = false;
			// The copy only ever sets MapSheet fields to true, and a false flag leaves the
			// matching MapSheet field as it was. Catacombs and sewer have no line here or in
			// WaitAndMap, so they matter only to the cleanup.
			if (fields) {mapScript.fields = true;}
			// For example, with fields and mines true, the first Update sets mapScript.fields and
			// mapScript.mines. About a second later WaitAndMap sets the same two again, which
			// leaves the same result.
			if (fish) {mapScript.fish = true;}
			if (forest) {mapScript.forest = true;}
			if (res) {mapScript.res = true;}
			if (palsd) {mapScript.palsd = true;}
			if (townSq) {mapScript.townSq = true;}
			if (mines) {mapScript.mines = true;}
			if (stockYd) {mapScript.stockYd = true;}
			if (highSt) {mapScript.highSt = true;}
			if (mainGate) {mapScript.mainGate =  true;}
			if (mktPlc) {mapScript.mktPlc = true;}
			if (plaza) {mapScript.plaza = true;}
			if (canal) {mapScript.canal = true;}
			if (spotting) {mapScript.spotting = true;}
			if (temple) {mapScript.temple = true;}
			if (innCourt) {mapScript.innCourt = true;}
			if (centComm) {mapScript.centComm = true;}
			if (milPort) {mapScript.milPort = true;}
			if (port) {mapScript.port = true;}
			if (fieldMars) {mapScript.fieldMars = true;}
			if (intRoads) {mapScript.intRoads = true;}
			if (champFaire) {mapScript.champFaire = true;}
			if (poorQt) {mapScript.poorQt = true;}
			if (innWalls) {mapScript.innWalls = true;}
			if (paradeGrd) {mapScript.paradeGrd = true;}
			if (servSect) {mapScript.servSect = true;}
			if (ent) {mapScript.ent = true;}
			if (park) {mapScript.park = true;}
			if (merchQt) {mapScript.merchQt = true;}
			if (siegeWorks) {mapScript.siegeWorks = true;}
			if (midTown) {mapScript.midTown = true;}
			if (blvd) {mapScript.blvd = true;}
			if (rangeTow) {mapScript.rangeTow = true;}
			if (downtown) {mapScript.downtown = true;}
			if (commercial) {mapScript.commercial = true;}
			if (industrial) {mapScript.industrial = true;}
			if (leisure) {mapScript.leisure = true;}
			if (militiaComp) {mapScript.militiaComp = true;}
			if (extRoads) {mapScript.extRoads = true;}
			if (outWalls) {mapScript.outWalls = true;}
			if (banking) {mapScript.banking = true;}
			if (foreign) {mapScript.foreign = true;}
			if (suburb) {mapScript.suburb = true;}
			if (acropolis) {mapScript.acropolis = true;}
			if (deBeurs) {mapScript.deBeurs = true;}
			if (esqHill) {mapScript.esqHill = true;}
			if (shipyard) {mapScript.shipyard = true;}
			if (university) {mapScript.university = true;}
			if (defTunnels) {mapScript.defTunnels = true;}
			if (highways) {mapScript.highways = true;}
			if (printing) {mapScript.printing = true;}
			if (railNet) {mapScript.railNet = true;}
			if (steam) {mapScript.steam = true;}
			if (capHill) {mapScript.capHill = true;}
			if (artTow) {mapScript.artTow = true;}
			if (grandProm) {mapScript.grandProm = true;}
			if (monument) {mapScript.monument = true;}
			if (warehouse) {mapScript.warehouse = true;}
			if (palHill) {mapScript.palHill = true;}
			if (aveHill) {mapScript.aveHill = true;}
			if (piazSig) {mapScript.piazSig = true;}
			if (starFort) {mapScript.starFort = true;}
			// The closing brace of the if block sits at the end of this line, so the whole copy is
			// inside the fields check.
			if (vatHill) {mapScript.vatHill = true;}}

		}


		/// <summary>
		/// The same one-way copy as in Update, but not gated on fields, and Start launches it once.
		/// </summary>
		public IEnumerator WaitAndMap()
		{
			// WaitForSeconds uses scaled time, so with Time.timeScale at zero this copy never
			// happens. Flags changed during the wait are the ones that get copied.
			yield return new WaitForSeconds(1); //wait for 1 sec before starting the map district generating
			Debug.Log ("Starting Map Set");
			// For example, with forest and port true and all other flags false, only
			// mapScript.forest and mapScript.port are set to true.
			if (fields) {mapScript.fields = true;}
			if (fish) {mapScript.fish = true;}
			if (forest) {mapScript.forest = true;}
			if (res) {mapScript.res = true;}
			if (palsd) {mapScript.palsd = true;}
			if (townSq) {mapScript.townSq = true;}
			if (mines) {mapScript.mines = true;}
			if (stockYd) {mapScript.stockYd = true;}
			if (highSt) {mapScript.highSt = true;}
			if (mainGate) {mapScript.mainGate =  true;}
			if (mktPlc) {mapScript.mktPlc = true;}
			if (plaza) {mapScript.plaza = true;}
			if (canal) {mapScript.canal = true;}
			if (spotting) {mapScript.spotting = true;}
			if (temple) {mapScript.temple = true;}
			if (innCourt) {mapScript.innCourt = true;}
			if (centComm) {mapScript.centComm = true;}
			if (milPort) {mapScript.milPort = true;}
			if (port) {mapScript.port = true;}
			if (fieldMars) {mapScript.fieldMars = true;}
			if (intRoads) {mapScript.intRoads = true;}
			if (champFaire) {mapScript.champFaire = true;}
			if (poorQt) {mapScript.poorQt = true;}
			if (innWalls) {mapScript.innWalls = true;}
			if (paradeGrd) {mapScript.paradeGrd = true;}
			if (servSect) {mapScript.servSect = true;}
			if (ent) {mapScript.ent = true;}
			if (park) {mapScript.park = true;}
			if (merchQt) {mapScript.merchQt = true;}
			if (siegeWorks) {mapScript.siegeWorks = true;}
			if (midTown) {mapScript.midTown = true;}
			if (blvd) {mapScript.blvd = true;}
			if (rangeTow) {mapScript.rangeTow = true;}
			if (downtown) {mapScript.downtown = true;}
			if (commercial) {mapScript.commercial = true;}
			if (industrial) {mapScript.industrial = true;}
			if (leisure) {mapScript.leisure = true;}
			if (militiaComp) {mapScript.militiaComp = true;}
			if (extRoads) {mapScript.extRoads = true;}
			if (outWalls) {mapScript.outWalls = true;}
			if (banking) {mapScript.banking = true;}
			if (foreign) {mapScript.foreign = true;}
			if (suburb) {mapScript.suburb = true;}
			if (acropolis) {mapScript.acropolis = true;}
			if (deBeurs) {mapScript.deBeurs = true;}
			if (esqHill) {mapScript.esqHill = true;}
			if (shipyard) {mapScript.shipyard = true;}
			if (university) {mapScript.university = true;}
			if (defTunnels) {mapScript.defTunnels = true;}
			if (highways) {mapScript.highways = true;}
			if (printing) {mapScript.printing = true;}
			if (railNet) {mapScript.railNet = true;}
			if (steam) {mapScript.steam = true;}
			if (capHill) {mapScript.capHill = true;}
			if (artTow) {mapScript.artTow = true;}
			if (grandProm) {mapScript.grandProm = true;}
			if (monument) {mapScript.monument = true;}
			if (warehouse) {mapScript.warehouse = true;}
			if (palHill) {mapScript.palHill = true;}
			if (aveHill) {mapScript.aveHill = true;}
			if (piazSig) {mapScript.piazSig = true;}
			if (starFort) {mapScript.starFort = true;}
			if (vatHill) {mapScript.vatHill = true;}
		}

		// this IEnumerator waits for the local district to be generated and then sets the proper districts to not be generated then deactivates the unused distrticts
		public IEnumerator WaitAndClean()
		{
			// Start launches this only in the scene named Terrain Map 2.
			Debug.Log ("Starting District Cleanup Wait");
			// The fifteen seconds are scaled time, and flags changed while waiting decide which
			// districts go, so a district enabled within this window is kept.
			yield return new WaitForSeconds(15); //wait for 15 secs before starting the off deactivating unused

			Debug.Log ("Ending District Cleanup Wait");
			// From here on every check runs in the same frame, so all unused districts disappear
			// together.
			Debug.Log("Start Cancelling");
				// Each district whose flag is false is deactivated.
				if (!fields){fieldsDist.SetActive (false);Debug.Log ("Fields Deactivated");}
				if (!fish){fishDist.SetActive (false);Debug.Log ("Fish Deactivated");}
				if (!forest){forestDist.SetActive (false);Debug.Log ("Forest Deactivated");}
				if (!res){resDist.SetActive (false);Debug.Log ("Residential Deactivated");}
				if (!palsd){palsdDist.SetActive (false);Debug.Log ("Palisade Deactivated");}
				if (!townSq){townSqDist.SetActive (false);Debug.Log ("TownSq Deactivated");}
				if (!highSt){highStDist.SetActive (false);Debug.Log ("HighSt Deactivated");}
				if (!mines){minesDist.SetActive (false);Debug.Log ("Mines Deactivated");}
				if (!stockYd){stockYdDist.SetActive (false);Debug.Log ("Stockyards Deactivated");}
				if (!mainGate){mainGateDist.SetActive (false);Debug.Log ("Main Gate Deactivated");}
				if (!mktPlc){mktPlcDist.SetActive (false);Debug.Log ("Marketplace Deactivated");}
				if (!temple){templeDist.SetActive (false);Debug.Log ("Temple Deactivated");}
				if (!spotting){spottingDist.SetActive (false);Debug.Log ("Spotting Deactivated");}
				// A true flag leaves the object untouched, and nothing here reactivates a
				// district, so one already turned off elsewhere stays off.
				if (!plaza){plazaDist.SetActive (false);Debug.Log ("Plaza Deactivated");}
				if (!canal){canalDist.SetActive (false);Debug.Log ("Canal Deactivated");}
				if (!innCourt){innCourtDist.SetActive (false);Debug.Log ("Inner Courtyard Deactivated");}
				if (!centComm){centCommDist.SetActive (false);Debug.Log ("Central Commmons Deactivated");}
				if (!milPort){milPortDist.SetActive (false);Debug.Log ("Military Port Deactivated");}
				if (!port){portDist.SetActive (false);Debug.Log ("Port Deactivated");}
				if (!fieldMars){fieldMarsDist.SetActive (false);Debug.Log ("Field of Mars Deactivated");}
				if (!intRoads){intRoadsDist.SetActive (false);Debug.Log ("Internal Roads Deactivated");}
				if (!champFaire){champFaireDist.SetActive (false);Debug.Log ("Champaign Faire Deactivated");}
				if (!poorQt){poorQtDist.SetActive (false);Debug.Log ("Poor Quarter Deactivated");}
				if (!innWalls){innWallsDist.SetActive (false);Debug.Log ("Inner Walls Deactivated");}
				if (!paradeGrd){paradeGrdDist.SetActive (false);Debug.Log ("Parade Grounds Deactivated");}
				if (!servSect){servSectDist.SetActive (false);Debug.Log ("Service Sector Deactivated");}
				if (!ent){entDist.SetActive (false);Debug.Log ("Entertainment Deactivated");}
				if (!park){parkDist.SetActive (false);Debug.Log ("Park Deactivated");}
				if (!merchQt){merchQtDist.SetActive (false);Debug.Log ("Merchant Quarter Deactivated");}
				if (!siegeWorks){siegeWorksDist.SetActive (false);Debug.Log ("SiegeWorks Deactivated");}
				if (!midTown){midTownDist.SetActive (false);Debug.Log ("Mid Town Deactivated");}
				if (!blvd){blvdDist.SetActive (false);Debug.Log ("Boulevard Deactivated");}
				// Catacombs is checked only here, so its flag decides whether the object stays but
				// is never passed to MapSheet.
				if (!catacombs){catacombsDist.SetActive (false);Debug.Log ("Catacombs Deactivated");}
				if (!rangeTow){rangeTowDist.SetActive (false);Debug.Log ("Ranged Towers Deactivated");}
				if (!sewer){sewerDist.SetActive (false);Debug.Log ("Sewer Deactivated");}
				if (!downtown){downtownDist.SetActive (false);Debug.Log ("Downtown Deactivated");}
				if (!commercial){commercialDist.SetActive (false);Debug.Log ("Commercial Deactivated");}
				if (!industrial){industrialDist.SetActive (false);Debug.Log ("Industrial Deactivated");}
				if (!leisure){leisureDist.SetActive (false);Debug.Log ("Leisure Deactivated");}
				if (!militiaComp){militiaCompDist.SetActive (false);Debug.Log ("Militia Compound Deactivated");}
				if (!extRoads){extRoadsDist.SetActive (false);Debug.Log ("External Roads Deactivated");}
				if (!outWalls){outWallsDist.SetActive (false);Debug.Log ("Outer Walls Deactivated");}
				if (!banking){bankingDist.SetActive (false);Debug.Log ("Banking Deactivated");}
				if (!foreign){foreignDist.SetActive (false);Debug.Log ("Foreign Deactivated");}
				if (!suburb){suburbDist.SetActive (false);Debug.Log ("Suburban Deactivated");}
				if (!acropolis){acropolisDist.SetActive (false);Debug.Log ("Acropolis Deactivated");}
				if (!deBeurs){deBeursDist.SetActive (false);Debug.Log ("De Beurs Deactivated");}
				if (!esqHill){esqHillDist.SetActive (false);Debug.Log ("Esquiline Hill Deactivated");}
				if (!shipyard){shipyardDist.SetActive (false);Debug.Log ("Shipyard Deactivated");}
				if (!university){universityDist.SetActive (false);Debug.Log ("University Deactivated");}
				if (!defTunnels){defTunnelsDist.SetActive (false);Debug.Log ("Defensive Tunnels Deactivated");}
				if (!highways){highwaysDist.SetActive (false);Debug.Log ("Highways Deactivated");}
				if (!printing){printingDist.SetActive (false);Debug.Log ("Printing Deactivated");}
				if (!railNet){railNetDist.SetActive (false);Debug.Log ("Rail Network Deactivated");}
				if (!steam){steamDist.SetActive (false);Debug.Log ("Steamworks Deactivated");}
				if (!capHill){capHillDist.SetActive (false);Debug.Log ("Capitoline Hill Deactivated");}
				if (!artTow){artTowDist.SetActive (false);Debug.Log ("Artillery Towers Deactivated");}
				if (!grandProm){grandPromDist.SetActive (false);Debug.Log ("Grand Promenade Deactivated");}
				if (!monument){monumentDist.SetActive (false);Debug.Log ("Monument Deactivated");}
				if (!warehouse){warehouseDist.SetActive (false);Debug.Log ("Warehouse Deactivated");}
				if (!palHill){palHillDist.SetActive (false);Debug.Log ("Palatine Hill Deactivated");}
				// The flag is aveHill while the object field is AveHillDist; both belong to the
				// object Start found as Aventine Hill.
				if (!aveHill){AveHillDist.SetActive (false);Debug.Log ("Aventine Hill Deactivated");}
				if (!piazSig){piazSigDist.SetActive (false);Debug.Log ("Piazza della Signoria Deactivated");}
				if (!starFort){starFortDist.SetActive (false);Debug.Log ("Star Fortifications Deactivated");}
				// Deactivation is one-way and runs once per Start, so setting a flag to true after
				// this point does not make this class bring the district back.
				if (!vatHill){vatHillDist.SetActive (false);Debug.Log ("Vatican Hill Deactivated");}
		}
	}
}
