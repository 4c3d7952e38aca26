/*
 * Shows, under this object, only the child overlays whose district flags are set on an
 * OffUnusedDistricts component held by the "Play Assets" object. On Start it copies those flags
 * into its own bool fields, looks up one child object per district under its own transform and
 * hides every one of them. A coroutine then waits three seconds, copies the flags again from the
 * same source and calls MapDistricts, which switches on each overlay whose flag is true. Each bool
 * field pairs with one GameObject field and one child name, so all three must stay in step when a
 * district is added.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MapSheet : MonoBehaviour
{
    /// <summary>
    /// Set to this component's own GameObject in Start, so any Inspector value is replaced; every
    /// child lookup below searches its transform.
    /// </summary>
    public GameObject thisMap;
    /// <summary>
    /// One child overlay per district, filled by name in Start. Each is hidden in Start and only
    /// MapDistricts turns it back on, so assigning one here has no visible effect until those steps
    /// run.
    /// </summary>
    public GameObject fieldsMap, forestMap, fishMap, resMap, palsdMap, townSqMap, highStMap, minesMap, stockYdMap, mainGateMap, mktPlcMap, templeMap, plazaMap, spottingMap, canalMap, innCourtMap,
        centCommMap, milPortMap, portMap, fieldMarsMap, intRoadsMap, champFaireMap, poorQtMap, innWallsMap, paradeGrdMap, servSectMap, entMap, parkMap, merchQtMap, siegeWorksMap, midTownMap, blvdMap,
        rangeTowMap, downtownMap, commercialMap, industrialMap, leisureMap, militiaCompMap, extRoadsMap, outWallsMap, bankingMap, foreignMap, suburbMap, acropolisMap, deBeursMap, esqHillMap,
        shipyardMap, universityMap, defTunnelsMap, highwaysMap, printingMap, railNetMap, steamMap, capHillMap, artTowMap, grandPromMap, monumentMap, warehouseMap, palHillMap, aveHillMap,
        piazSigMap, starFortMap, vatHillMap;

    /// <summary>
    /// District flags mirrored from OffUnusedDistricts; a true value makes MapDistricts show the
    /// overlay field with the same stem plus "Map". Start and WaitASec overwrite them, so Inspector
    /// values only survive Start when "Play Assets" is not found, and WaitASec still replaces them
    /// from UDScript.
    /// </summary>
    public bool fields, forest, fish, res, palsd, townSq, highSt, mines, stockYd, mainGate, mktPlc, temple, plaza, spotting, canal, innCourt, centComm, milPort, port, fieldMars, intRoads, champFaire, poorQt, innWalls, paradeGrd,
        servSect, ent, park, merchQt, siegeWorks, midTown, blvd, rangeTow, downtown, commercial, industrial, leisure, militiaComp, extRoads, outWalls, banking, foreign, suburb, acropolis, deBeurs, esqHill, shipyard,
        university, defTunnels, highways, printing, railNet, steam, capHill, artTow, grandProm, monument, warehouse, palHill, aveHill, piazSig, starFort, vatHill;

    /// <summary>
    /// Holder of the flag source, located by exact name with GameObject.Find, which only returns
    /// active objects; it is null when no active object has that name.
    /// </summary>
    public GameObject unusedDist;
    /// <summary>
    /// Source of all district flags. Start only assigns it when "Play Assets" is found; otherwise
    /// it keeps whatever the Inspector gave it, and WaitASec reads it without checking for null.
    /// </summary>
    public NoUnusedDistricts.OffUnusedDistricts UDScript;
  
/// <summary>
/// Runs once before the first frame update. The order matters: the child lookups must come before
/// the hiding calls, and everything is hidden before the coroutine starts, so the overlays stay
/// invisible for the whole delay and only the flagged ones reappear.
/// </summary>
void Start()
    {
        thisMap = this.gameObject;
        unusedDist = GameObject.Find("Play Assets");

        // When the holder is missing, the flags keep their current values and UDScript is not
        // assigned, but the child lookups and hiding below still run.
        if(unusedDist != null)
        {
            // If "Play Assets" has no OffUnusedDistricts, the first flag read below fails with an
            // exception, leaving the children neither looked up nor hidden and the coroutine never
            // started.
            UDScript = unusedDist.GetComponent<NoUnusedDistricts.OffUnusedDistricts>();

            // This first copy is taken before any overlay is shown; the overlays are hidden right
            // after, and what becomes visible comes from the second copy in WaitASec, so a flag
            // that changes on the source during the delay is honoured.
            fields = UDScript.fields;
            fish = UDScript.fish;
            forest = UDScript.forest;
            res = UDScript.res;
            palsd = UDScript.palsd;
            townSq = UDScript.townSq;
            highSt = UDScript.highSt;
            mines = UDScript.mines;
            stockYd = UDScript.stockYd;
            mainGate = UDScript.mainGate;
            mktPlc = UDScript.mktPlc;
            temple = UDScript.temple;
            plaza = UDScript.plaza;
            spotting = UDScript.spotting;
            canal = UDScript.canal;
            innCourt = UDScript.innCourt;
            centComm = UDScript.centComm;
            milPort = UDScript.milPort;
            port = UDScript.port;
            fieldMars = UDScript.fieldMars;
            intRoads = UDScript.intRoads;
            champFaire = UDScript.champFaire;
            poorQt = UDScript.poorQt;
            innWalls = UDScript.innWalls;
            paradeGrd = UDScript.paradeGrd;
            servSect = UDScript.servSect;
            ent = UDScript.ent;
            park = UDScript.park;
            merchQt = UDScript.merchQt;
            siegeWorks = UDScript.siegeWorks;
            midTown = UDScript.midTown;
            blvd = UDScript.blvd;
            rangeTow = UDScript.rangeTow;
            downtown = UDScript.downtown;
            commercial = UDScript.commercial;
            industrial = UDScript.industrial;
            leisure = UDScript.leisure;
            militiaComp = UDScript.militiaComp;
            extRoads = UDScript.extRoads;
            outWalls = UDScript.outWalls;
            banking = UDScript.banking;
            foreign = UDScript.foreign;
            suburb = UDScript.suburb;
            acropolis = UDScript.acropolis;
            deBeurs = UDScript.deBeurs;
            esqHill = UDScript.esqHill;
            shipyard = UDScript.shipyard;
            university = UDScript.university;
            defTunnels = UDScript.defTunnels;
            highways = UDScript.highways;
            printing = UDScript.printing;
            railNet = UDScript.railNet;
            steam = UDScript.steam;
            capHill = UDScript.capHill;
            artTow = UDScript.artTow;
            grandProm = UDScript.grandProm;
            monument = UDScript.monument;
            warehouse = UDScript.warehouse;
            palHill = UDScript.palHill;
            aveHill = UDScript.aveHill;
            piazSig = UDScript.piazSig;
            starFort = UDScript.starFort;
            vatHill = UDScript.vatHill;
        }
        
        // Transform.Find matches a direct child by exact, case-sensitive name unless the string is
        // a slash-separated path. If a name is absent, Find returns null and reading .gameObject
        // throws, which aborts Start, so the later overlays stay unassigned and in their scene
        // state and the coroutine never starts.
        fieldsMap = thisMap.transform.Find("SettMap_Fields").gameObject;
        fishMap = thisMap.transform.Find("SettMap_Fish").gameObject;
        forestMap = thisMap.transform.Find("SettMap_Forest").gameObject;
        resMap = thisMap.transform.Find("SettMap_Residential").gameObject;
        palsdMap = thisMap.transform.Find("SettMap_Palisade").gameObject;
        townSqMap = thisMap.transform.Find("SettMap_TownSq").gameObject;
        highStMap = thisMap.transform.Find("SettMap_HighSt").gameObject;
        minesMap = thisMap.transform.Find("SettMap_Mines").gameObject;
        stockYdMap = thisMap.transform.Find("SettMap_StockYd").gameObject;
        mainGateMap = thisMap.transform.Find("SettMap_MainGate").gameObject;
        mktPlcMap = thisMap.transform.Find("SettMap_MktPlc").gameObject;
        templeMap = thisMap.transform.Find("SettMap_Temple").gameObject;
        plazaMap = thisMap.transform.Find("SettMap_Plaza").gameObject;
        // The child name here is "SettMap_Spott", which differs from the field stem, so the scene
        // object must keep this exact name for the lookup to succeed.
        spottingMap = thisMap.transform.Find("SettMap_Spott").gameObject;
        canalMap = thisMap.transform.Find("SettMap_Canal").gameObject;
        innCourtMap = thisMap.transform.Find("SettMap_InnCourt").gameObject;
        centCommMap = thisMap.transform.Find("SettMap_CentComm").gameObject;
        milPortMap = thisMap.transform.Find("SettMap_MilPort").gameObject;
        portMap = thisMap.transform.Find("SettMap_Port").gameObject;
        fieldMarsMap = thisMap.transform.Find("SettMap_FieldMars").gameObject;
        intRoadsMap = thisMap.transform.Find("SettMap_IntRoads").gameObject;
        champFaireMap = thisMap.transform.Find("SettMap_ChampFaire").gameObject;
        poorQtMap = thisMap.transform.Find("SettMap_PoorQt").gameObject;
        innWallsMap = thisMap.transform.Find("SettMap_InnWalls").gameObject;
        paradeGrdMap = thisMap.transform.Find("SettMap_ParadeGrd").gameObject;
        servSectMap = thisMap.transform.Find("SettMap_ServSect").gameObject;
        entMap = thisMap.transform.Find("SettMap_Ent").gameObject;
        parkMap = thisMap.transform.Find("SettMap_Park").gameObject;
        merchQtMap = thisMap.transform.Find("SettMap_MerchQt").gameObject;
        siegeWorksMap = thisMap.transform.Find("SettMap_SiegeWorks").gameObject;
        midTownMap = thisMap.transform.Find("SettMap_MidTown").gameObject;
        blvdMap = thisMap.transform.Find("SettMap_Blvd").gameObject;
        rangeTowMap = thisMap.transform.Find("SettMap_RangeTow").gameObject;
        downtownMap = thisMap.transform.Find("SettMap_Downtown").gameObject;
        commercialMap = thisMap.transform.Find("SettMap_Commercial").gameObject;
        industrialMap = thisMap.transform.Find("SettMap_Industrial").gameObject;
        leisureMap = thisMap.transform.Find("SettMap_Leisure").gameObject;
        militiaCompMap = thisMap.transform.Find("SettMap_MilitiaComp").gameObject;
        extRoadsMap = thisMap.transform.Find("SettMap_ExtRoads").gameObject;
        outWallsMap = thisMap.transform.Find("SettMap_OutWalls").gameObject;
        bankingMap = thisMap.transform.Find("SettMap_Banking").gameObject;
        foreignMap = thisMap.transform.Find("SettMap_Foreign").gameObject;
        suburbMap = thisMap.transform.Find("SettMap_Suburb").gameObject;
        acropolisMap = thisMap.transform.Find("SettMap_Acropolis").gameObject;
        deBeursMap = thisMap.transform.Find("SettMap_DeBeurs").gameObject;
        esqHillMap = thisMap.transform.Find("SettMap_EsqHill").gameObject;
        shipyardMap = thisMap.transform.Find("SettMap_Shipyard").gameObject;
        universityMap = thisMap.transform.Find("SettMap_University").gameObject;
        defTunnelsMap = thisMap.transform.Find("SettMap_DefTunnels").gameObject;
        highwaysMap = thisMap.transform.Find("SettMap_Highways").gameObject;
        printingMap = thisMap.transform.Find("SettMap_Printing").gameObject;
        railNetMap = thisMap.transform.Find("SettMap_RailNet").gameObject;
        steamMap = thisMap.transform.Find("SettMap_Steam").gameObject;
        capHillMap = thisMap.transform.Find("SettMap_CapHill").gameObject;
        artTowMap = thisMap.transform.Find("SettMap_ArtTow").gameObject;
        grandPromMap = thisMap.transform.Find("SettMap_GrandProm").gameObject;
        monumentMap = thisMap.transform.Find("SettMap_Monument").gameObject;
        warehouseMap = thisMap.transform.Find("SettMap_Warehouse").gameObject;
        palHillMap = thisMap.transform.Find("SettMap_PalHill").gameObject;
        aveHillMap = thisMap.transform.Find("SettMap_AveHill").gameObject;
        piazSigMap = thisMap.transform.Find("SettMap_PiazSig").gameObject;
        starFortMap = thisMap.transform.Find("SettMap_StarFort").gameObject;
        vatHillMap = thisMap.transform.Find("SettMap_VatHill").gameObject;

        // Every overlay is hidden whatever its flag, so the map starts empty; this also turns off
        // any overlay left active in the scene, and hides its children along with it.
        fieldsMap.SetActive(false);       
        fishMap.SetActive(false);
        forestMap.SetActive(false);    
        resMap.SetActive(false);      
        palsdMap.SetActive(false);
        townSqMap.SetActive(false);
        highStMap.SetActive(false);
        minesMap.SetActive(false);
        stockYdMap.SetActive(false);
        mainGateMap.SetActive(false);
        mktPlcMap.SetActive(false);
        templeMap.SetActive(false);
        // Spotting is hidden before plaza here, unlike the field order; each call is independent,
        // so the order has no effect.
        spottingMap.SetActive(false);
        plazaMap.SetActive(false);
        canalMap.SetActive(false);
        innCourtMap.SetActive(false);
        centCommMap.SetActive(false);
        milPortMap.SetActive(false);
        portMap.SetActive(false);
        fieldMarsMap.SetActive(false);
        intRoadsMap.SetActive(false);
        champFaireMap.SetActive(false);
        poorQtMap.SetActive(false);
        innWallsMap.SetActive(false);
        paradeGrdMap.SetActive(false);
        servSectMap.SetActive(false);
        entMap.SetActive(false);
        parkMap.SetActive(false);
        merchQtMap.SetActive(false);
        siegeWorksMap.SetActive(false);
        midTownMap.SetActive(false);
        blvdMap.SetActive(false);
        rangeTowMap.SetActive(false);
        downtownMap.SetActive(false);
        commercialMap.SetActive(false);
        industrialMap.SetActive(false);
        leisureMap.SetActive(false);
        militiaCompMap.SetActive(false);
        extRoadsMap.SetActive(false);
        outWallsMap.SetActive(false);
        bankingMap.SetActive(false);
        foreignMap.SetActive(false);
        suburbMap.SetActive(false);
        acropolisMap.SetActive(false);
        deBeursMap.SetActive(false);
        esqHillMap.SetActive(false);
        shipyardMap.SetActive(false);
        universityMap.SetActive(false);
        defTunnelsMap.SetActive(false);
        highwaysMap.SetActive(false);
        printingMap.SetActive(false);
        railNetMap.SetActive(false);
        steamMap.SetActive(false);
        capHillMap.SetActive(false);
        artTowMap.SetActive(false);
        grandPromMap.SetActive(false);
        monumentMap.SetActive(false);
        warehouseMap.SetActive(false);
        palHillMap.SetActive(false);
        aveHillMap.SetActive(false);
        piazSigMap.SetActive(false);
        starFortMap.SetActive(false);
        vatHillMap.SetActive(false);

        // The delay is three seconds of scaled game time, so while Time.timeScale is 0 the
        // coroutine does not resume and no overlay appears. It also stops for good if this
        // GameObject is deactivated or destroyed before it resumes.
        StartCoroutine(WaitASec(3));
    }

    
    /// <summary>
    /// Public, so it can be started from elsewhere with another delay; it only runs when passed to
    /// StartCoroutine, as calling it directly just creates the iterator. Each run re-reads every
    /// flag and calls MapDistricts once, so repeated runs can add overlays but never remove any.
    /// </summary>
    public IEnumerator WaitASec(float sec)
    {
        // sec is in seconds; the 3 passed from Start means the flags are read about three seconds
        // after Start ran.
        yield return new WaitForSeconds(sec);

        // Copied again because the source may have changed since Start; these values, not the
        // Start copy, decide what MapDistricts shows. If UDScript is null here, this line throws
        // and MapDistricts is never reached, so every overlay stays hidden.
        fields = UDScript.fields;
        fish = UDScript.fish;
        forest = UDScript.forest;
        res = UDScript.res;
        palsd = UDScript.palsd;
        townSq = UDScript.townSq;
        highSt = UDScript.highSt;
        mines = UDScript.mines;
        stockYd = UDScript.stockYd;
        mainGate = UDScript.mainGate;
        mktPlc = UDScript.mktPlc;
        temple = UDScript.temple;
        plaza = UDScript.plaza;
        spotting = UDScript.spotting;
        canal = UDScript.canal;
        innCourt = UDScript.innCourt;
        centComm = UDScript.centComm;
        milPort = UDScript.milPort;
        port = UDScript.port;
        fieldMars = UDScript.fieldMars;
        intRoads = UDScript.intRoads;
        champFaire = UDScript.champFaire;
        poorQt = UDScript.poorQt;
        innWalls = UDScript.innWalls;
        paradeGrd = UDScript.paradeGrd;
        servSect = UDScript.servSect;
        ent = UDScript.ent;
        park = UDScript.park;
        merchQt = UDScript.merchQt;
        siegeWorks = UDScript.siegeWorks;
        midTown = UDScript.midTown;
        blvd = UDScript.blvd;
        rangeTow = UDScript.rangeTow;
        downtown = UDScript.downtown;
        commercial = UDScript.commercial;
        industrial = UDScript.industrial;
        leisure = UDScript.leisure;
        militiaComp = UDScript.militiaComp;
        extRoads = UDScript.extRoads;
        outWalls = UDScript.outWalls;
        banking = UDScript.banking;
        foreign = UDScript.foreign;
        suburb = UDScript.suburb;
        acropolis = UDScript.acropolis;
        deBeurs = UDScript.deBeurs;
        esqHill = UDScript.esqHill;
        shipyard = UDScript.shipyard;
        university = UDScript.university;
        defTunnels = UDScript.defTunnels;
        highways = UDScript.highways;
        printing = UDScript.printing;
        railNet = UDScript.railNet;
        steam = UDScript.steam;
        capHill = UDScript.capHill;
        artTow = UDScript.artTow;
        grandProm = UDScript.grandProm;
        monument = UDScript.monument;
        warehouse = UDScript.warehouse;
        palHill = UDScript.palHill;
        aveHill = UDScript.aveHill;
        piazSig = UDScript.piazSig;
        starFort = UDScript.starFort;
        vatHill = UDScript.vatHill;

        // Called only after every flag is refreshed, so each check below sees values read at the
        // same moment.
        MapDistricts();
    }

    /// <summary>
    /// Only ever activates overlays; a false flag leaves its overlay as it is, hidden if Start hid
    /// it. Calling it again after a flag turns false does not remove that overlay, and calling it
    /// before Start has looked up the children throws on the first true flag. The checks are
    /// independent, so any combination of districts can show at once.
    /// </summary>
    public void MapDistricts()
    {
        // One summary line per call, followed by one line for each overlay switched on.
        Debug.Log("Putting Districts on Map");

        // Example: with fields false, fish true and forest true, fieldsMap stays hidden, fishMap
        // and forestMap become active, and the log shows "Fish Added to Map" then "Forest Added to
        // Map" after the summary line.
        if (fields)
        {
            fieldsMap.SetActive(true);
            Debug.Log("Fields Added to Map");
        }
        if (fish)
        {
            fishMap.SetActive(true);
            Debug.Log("Fish Added to Map");
        }
        if (forest)
        {
            forestMap.SetActive(true);
            Debug.Log("Forest Added to Map");
        }
        if (res)
        {
            resMap.SetActive(true);
            Debug.Log("Residential Added to Map");
        }
        if (palsd)
        {
            palsdMap.SetActive(true);
            Debug.Log("Palisade Added to Map");
        }
        if (townSq)
        {
            townSqMap.SetActive(true);
            Debug.Log("TownSq Added to Map");
        }
        if (highSt)
        {
            highStMap.SetActive(true);
            Debug.Log("HighSt Added to Map");
        }
        if (mines)
        {
            minesMap.SetActive(true);
            Debug.Log("Mines Added to Map");
        }
        if (stockYd)
        {
            stockYdMap.SetActive(true);
            Debug.Log("Stockyards Added to Map");
        }
        if (mainGate)
        {
            mainGateMap.SetActive(true);
            Debug.Log("Main Gate Added to Map");
        }
        if (mktPlc)
        {
            mktPlcMap.SetActive(true);
            Debug.Log("Marketplace Added to Map");
        }
        if (temple)
        {
            templeMap.SetActive(true);
            Debug.Log("Temple Added to Map");
        }
        // Spotting is checked before plaza here, matching the hiding order in Start; the checks do
        // not depend on each other, so swapping them changes only the log order.
        if (spotting)
        {
            spottingMap.SetActive(true);
            Debug.Log("Spotting Added to Map");
        }
        if (plaza)
        {
            plazaMap.SetActive(true);
            Debug.Log("Plaza Added to Map");
        }
        if (canal)
        {
            canalMap.SetActive(true);
            Debug.Log("Canal Added to Map");
        }
        if (innCourt)
        {
            innCourtMap.SetActive(true);
            Debug.Log("Inner Courtyard Added to Map");
        }
        if (centComm)
        {
            centCommMap.SetActive(true);
            Debug.Log("Central Commmons Added to Map");
        }
        if (milPort)
        {
            milPortMap.SetActive(true);
            Debug.Log("Military Port Added to Map");
        }
        if (port)
        {
            portMap.SetActive(true);
            Debug.Log("Port Added to Map");
        }
        if (fieldMars)
        {
            fieldMarsMap.SetActive(true);
            Debug.Log("Field of Mars Added to Map");
        }
        if (intRoads)
        {
            intRoadsMap.SetActive(true);
            Debug.Log("Internal Roads Added to Map");
        }
        if (champFaire)
        {
            champFaireMap.SetActive(true);
            Debug.Log("Champaign Faire Added to Map");
        }
        if (poorQt)
        {
            poorQtMap.SetActive(true);
            Debug.Log("Poor Quarter Added to Map");
        }
        if (innWalls)
        {
            innWallsMap.SetActive(true);
            Debug.Log("Inner Walls Added to Map");
        }
        if (paradeGrd)
        {
            paradeGrdMap.SetActive(true);
            Debug.Log("Parade Grounds Added to Map");
        }
        if (servSect)
        {
            servSectMap.SetActive(true);
            Debug.Log("Service Sector Added to Map");
        }
        if (ent)
        {
            entMap.SetActive(true);
            Debug.Log("Entertainment District Added to Map");
        }
        if (park)
        {
            parkMap.SetActive(true);
            Debug.Log("Park Added to Map");
        }
        if (merchQt)
        {
            merchQtMap.SetActive(true);
            Debug.Log("Merchant Quarter Added to Map");
        }
        if (siegeWorks)
        {
            siegeWorksMap.SetActive(true);
            Debug.Log("Siege Works Added to Map");
        }
        if (midTown)
        {
            midTownMap.SetActive(true);
            Debug.Log("Mid Town District Added to Map");
        }
        if (blvd)
        {
            blvdMap.SetActive(true);
            Debug.Log("Boulevard District Added to Map");
        }
        if (rangeTow)
        {
            rangeTowMap.SetActive(true);
            Debug.Log("Ranged Towers Added to Map");
        }
        if (downtown)
        {
            downtownMap.SetActive(true);
            Debug.Log("Downtown Added to Map");
        }
        if (commercial)
        {
            commercialMap.SetActive(true);
            Debug.Log("Commercial Dist Added to Map");
        }
        if (industrial)
        {
            industrialMap.SetActive(true);
            Debug.Log("Industrial Dist Added to Map");
        }
        if (leisure)
        {
            leisureMap.SetActive(true);
            Debug.Log("Leisure Dist Added to Map");
        }
        if (militiaComp)
        {
            militiaCompMap.SetActive(true);
            Debug.Log("Militia Compound Added to Map");
        }
        if (extRoads)
        {
            extRoadsMap.SetActive(true);
            Debug.Log("External Roads Added to Map");
        }
        if (outWalls)
        {
            outWallsMap.SetActive(true);
            Debug.Log("Outer Walls Added to Map");
        }
        if (banking)
        {
            bankingMap.SetActive(true);
            Debug.Log("Banking District Added to Map");
        }
        if (foreign)
        {
            foreignMap.SetActive(true);
            Debug.Log("Foreign District Added to Map");
        }
        if (suburb)
        {
            suburbMap.SetActive(true);
            Debug.Log("Suburban District Added to Map");
        }
        if (acropolis)
        {
            acropolisMap.SetActive(true);
            Debug.Log("Acropolis Added to Map");
        }
        if (deBeurs)
        {
            deBeursMap.SetActive(true);
            Debug.Log("De Beurs Added to Map");
        }
        if (esqHill)
        {
            esqHillMap.SetActive(true);
            Debug.Log("Esquiline Hill Added to Map");
        }
        if (shipyard)
        {
            shipyardMap.SetActive(true);
            Debug.Log("Shipyard Added to Map");
        }
        if (university)
        {
            universityMap.SetActive(true);
            Debug.Log("University District Added to Map");
        }
        if (defTunnels)
        {
            defTunnelsMap.SetActive(true);
            Debug.Log("Defensive Tunnels Added to Map");
        }
        if (highways)
        {
            highwaysMap.SetActive(true);
            Debug.Log("Highways Added to Map");
        }
        if (printing)
        {
            printingMap.SetActive(true);
            Debug.Log("Printing District Added to Map");
        }
        if (railNet)
        {
            railNetMap.SetActive(true);
            Debug.Log("Rail Network Added to Map");
        }
        if (steam)
        {
            steamMap.SetActive(true);
            Debug.Log("Steamworks Added to Map");
        }
        if (capHill)
        {
            capHillMap.SetActive(true);
            Debug.Log("Capitoline Hill Added to Map");
        }
        if (artTow)
        {
            artTowMap.SetActive(true);
            Debug.Log("Artillery Towers Added to Map");
        }
        if (grandProm)
        {
            grandPromMap.SetActive(true);
            Debug.Log("Grand Promenade Added to Map");
        }
        if (monument)
        {
            monumentMap.SetActive(true);
            Debug.Log("Monument Added to Map");
        }
        if (warehouse)
        {
            warehouseMap.SetActive(true);
            Debug.Log("Warehouse District Added to Map");
        }
        if (palHill)
        {
            palHillMap.SetActive(true);
            Debug.Log("Palatine Hill Added to Map");
        }
        if (aveHill)
        {
            aveHillMap.SetActive(true);
            Debug.Log("Aventine Hill Added to Map");
        }
        if (piazSig)
        {
            piazSigMap.SetActive(true);
            Debug.Log("Piazza della Signoria Added to Map");
        }
        if (starFort)
        {
            starFortMap.SetActive(true);
            Debug.Log("Star Fortifications Added to Map");
        }
        // Last check; the method returns nothing, so callers learn what was shown only from the
        // overlays' active state or the log.
        if (vatHill)
        {
            vatHillMap.SetActive(true);
            Debug.Log("Vatican Hill Added to Map");
        }
    }

}
