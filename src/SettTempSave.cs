/*
 * Holds, for each city district, an Inspector reference to its GameObject, an int, and a list of
 * the scene objects that carry that district's tag. Start finds the scene object named "Play
 * Assets" and caches its OffUnusedDistricts component. CollectBuildings is the only method that
 * fills the lists: given a district's display name, it picks the matching tag and replaces that
 * district's list with a fresh list of every active object tagged with it. Code in this file never
 * reads the district ints, the district GameObjects or the cached component; they are kept as
 * public state for the Inspector and for other scripts.
 */
using System.Collections.Generic;
using UnityEngine;
using NoUnusedDistricts;

public class SettTempSave : MonoBehaviour
{
    [Header("District Script")]
    public DistTrigger triggerScript;
    /// <summary>
    /// Public so it can be set in the Inspector, but Start overwrites it with the result of a name
    /// lookup, so an Inspector value only lasts until Start runs.
    /// </summary>
    [Header("Unused Districts")]
    public GameObject unusedDist;
    /// <summary>
    /// Filled in Start from unusedDist and null until then, so code that reads it in an Awake
    /// method, which Unity runs before Start for objects loaded with the scene, sees null.
    /// </summary>
    public OffUnusedDistricts UDScript;

    #region districts and their buildings
    /// <summary>
    /// One reference per district, matched by name stem to an int and a list below, for example
    /// fieldsDist, fields and fieldsThings. AveHillDist keeps its capital letter while its int and
    /// list are aveHill and aveHillThings. Because these are public serialized fields, renaming any
    /// of them drops the value assigned in the Inspector unless FormerlySerializedAs keeps the old
    /// name.
    /// </summary>
    [Header("Districts")]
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

    /// <summary>
    /// All these ints are declared in one statement and start at 0; this file never assigns them,
    /// so any value comes from the Inspector or from other scripts.
    /// </summary>
    [Header("ints")]
    public int fields, forest, fish,
        res, palsd, townSq, highSt, mines, stockYd, mainGate, mktPlc, temple, plaza, spotting, canal, innCourt, centComm, 
            milPort, port, fieldMars, intRoads, champFaire, poorQt, innWalls, paradeGrd, servSect, ent, park, merchQt, siegeWorks, 
                midTown, blvd, catacombs, rangeTow, sewer, downtown, commercial, industrial, leisure, militiaComp, extRoads, outWalls,
                    banking, foreign, suburb, acropolis, deBeurs, esqHill, shipyard, university, defTunnels, highways, printing, railNet,
                        steam, capHill, artTow, grandProm, monument, warehouse, palHill, aveHill, piazSig, starFort, vatHill;

    /// <summary>
    /// Each list starts empty rather than null, so other scripts can read Count or iterate before
    /// CollectBuildings has run for that district. CollectBuildings assigns a new list instead of
    /// clearing this one, so a reference to the old list taken elsewhere keeps the old contents and
    /// does not see later collections. Because the lists are public and serialized, whatever the
    /// Inspector shows is replaced on the next collection for that district.
    /// </summary>
    public List<GameObject> fieldsThings = new List<GameObject>(), fishThings = new List<GameObject>(), forestThings = new List<GameObject>(),
        resThings = new List<GameObject>(), palsdThings = new List<GameObject>(), townSqThings = new List<GameObject>(), highStThings = new List<GameObject>(), minesThings = new List<GameObject>(), stockYdThings = new List<GameObject>(), mainGateThings = new List<GameObject>(), mktPlcThings = new List<GameObject>(), templeThings = new List<GameObject>(), plazaThings = new List<GameObject>(), spottingThings = new List<GameObject>(), canalThings = new List<GameObject>(), innCourtThings = new List<GameObject>(), centCommThings = new List<GameObject>(),
            milPortThings = new List<GameObject>(), portThings = new List<GameObject>(), fieldMarsThings = new List<GameObject>(), intRoadsThings = new List<GameObject>(), champFaireThings = new List<GameObject>(), poorQtThings = new List<GameObject>(), innWallsThings = new List<GameObject>(), paradeGrdThings = new List<GameObject>(), servSectThings = new List<GameObject>(), entThings = new List<GameObject>(), parkThings = new List<GameObject>(), merchQtThings = new List<GameObject>(), siegeWorksThings = new List<GameObject>(),
                midTownThings = new List<GameObject>(), blvdThings = new List<GameObject>(), catacombsThings = new List<GameObject>(), rangeTowThings = new List<GameObject>(), sewerThings = new List<GameObject>(), downtownThings = new List<GameObject>(), commercialThings = new List<GameObject>(), industrialThings = new List<GameObject>(), leisureThings = new List<GameObject>(), militiaCompThings = new List<GameObject>(), extRoadsThings = new List<GameObject>(), outWallsThings = new List<GameObject>(),
                    bankingThings = new List<GameObject>(), foreignThings = new List<GameObject>(), suburbThings = new List<GameObject>(), acropolisThings = new List<GameObject>(), deBeursThings = new List<GameObject>(), esqHillThings = new List<GameObject>(), shipyardThings = new List<GameObject>(), universityThings = new List<GameObject>(), defTunnelsThings = new List<GameObject>(), highwaysThings = new List<GameObject>(), printingThings = new List<GameObject>(), railNetThings = new List<GameObject>(),
                        steamThings = new List<GameObject>(), capHillThings = new List<GameObject>(), artTowThings = new List<GameObject>(), grandPromThings = new List<GameObject>(), monumentThings = new List<GameObject>(), warehouseThings = new List<GameObject>(), palHillThings = new List<GameObject>(), aveHillThings = new List<GameObject>(), piazSigThings = new List<GameObject>(), starFortThings = new List<GameObject>(), vatHillThings = new List<GameObject>();
    #endregion

    /// <summary>
    /// Unity calls Start once, before this component's first Update and only while it is enabled.
    /// </summary>
    void Start()
    {
        // GameObject.Find matches the exact name among active objects only, so an inactive or
        // renamed "Play Assets" yields null and the next line then throws a
        // NullReferenceException. If several objects share the name, which one is returned is not
        // defined.
        unusedDist = GameObject.Find("Play Assets");
        // GetComponent returns null when "Play Assets" has no OffUnusedDistricts, in which case
        // UDScript stays null without any error at this point.
        UDScript = unusedDist.GetComponent<OffUnusedDistricts>();
    }

    /// <summary>
    /// Matches distName against a fixed set of display names with case-sensitive, exact string
    /// equality, testing the branches top to bottom and acting on the first hit. Names carry spaces
    /// and suffixes exactly as written, so "Temple District" matches but "Temple" or "temple
    /// district" falls through. An unmatched or null name changes nothing and raises no error. Each
    /// successful call searches the whole scene for the tag, so its cost grows with the number of
    /// objects.
    /// </summary>
    public void CollectBuildings(string distName)
    {
        // Holds the tag for the chosen branch; it is assigned only inside a branch and read on the
        // next line, so it never carries a value between calls or branches.
        string s;
        #region ifs

        // For Fields the display name and the tag are the same string; in most other branches the
        // tag is a shortened form that differs from the name passed in.
        if (distName == "Fields")
        {
            s = "Fields";
            // FindGameObjectsWithTag returns only active objects with the tag, in no guaranteed
            // order, and an empty array when none exist; the list built from it replaces
            // fieldsThings whole. If the tag is not defined in the project's Tag Manager, Unity
            // throws an exception and the list is left as it was.
            fieldsThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(s));
        }
        else if (distName == "Fishing Outpost")
        {
            // Example: CollectBuildings("Fishing Outpost") sets s to "Fish" and fills fishThings,
            // while passing "Fish" itself matches no branch and does nothing.
            s = "Fish";
            fishThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(s));
        }
        else if (distName == "Forest Outpost")
        {
            s = "Forest";
            forestThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(s));
        }

        else if (distName == "Residential")
        {
            s = "Res";
            resThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(s));
        }
        else if (distName == "Palisade")
        {
            s = "Palsd";
            palsdThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(s));
        }
        else if (distName == "Town Square")
        {
            s = "TownSq";
            townSqThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(s));
        }
        else if (distName == "Main Gate")
        {
            // Branches do not follow the field order (Main Gate is tested before High Street);
            // since every display name is distinct, the order never changes which branch runs.
            s = "MainGate";
            mainGateThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(s));
        }
        else if (distName == "High Street")
        {
            s = "HighSt";
            highStThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(s));
        }
        else if (distName == "Mines")
        {
            s = "Mines";
            minesThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(s));
        }
        else if (distName == "Stockyards")
        {
            s = "StockYd";
            stockYdThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(s));
        }
        else if (distName == "Marketplace")
        {
            s = "MktPlc";
            mktPlcThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(s));
        }
        else if (distName == "Spotting Towers")
        {
            // "Spotting Towers" maps to the tag "Spotting", so the plural and the word Towers
            // exist only in the display name.
            s = "Spotting";
            spottingThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(s));
        }
        else if (distName == "Canal")
        {
            s = "Canal";
            canalThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(s));
        }
        else if (distName == "Plaza")
        {
            s = "Plaza";
            plazaThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(s));
        }
        else if (distName == "Temple District")
        {
            s = "Temple";
            templeThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(s));
        }
        else if (distName == "Inner Courtyard")
        {
            s = "InnCourt";
            innCourtThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(s));
        }
        else if (distName == "MilPort District")
        {
            // The display name here is "MilPort District" with no space inside "MilPort", so a
            // caller must pass exactly that spelling.
            s = "MilPort";
            milPortThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(s));
        }
        else if (distName == "Central Commons")
        {
            s = "CentComm";
            centCommThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(s));
        }
        else if (distName == "Field of Mars")
        {
            s = "FieldMars";
            fieldMarsThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(s));
        }
        else if (distName == "Port District")
        {
            s = "Port";
            portThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(s));
        }
        else if (distName == "Internal Roads")
        {
            s = "IntRoads";
            intRoadsThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(s));
        }
        else if (distName == "Champaign Faire")
        {
            // "Champaign Faire" is matched as spelled; the tag and list use the stem ChampFaire.
            s = "ChampFaire";
            champFaireThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(s));
        }
        else if (distName == "Poor Quarter")
        {
            s = "PoorQt";
            poorQtThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(s));
        }
        else if (distName == "Inner Walls")
        {
            s = "InnWalls";
            innWallsThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(s));
        }
        else if (distName == "Parade Grounds")
        {
            s = "ParadeGrd";
            paradeGrdThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(s));
        }
        else if (distName == "Service Sector")
        {
            s = "ServSect";
            servSectThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(s));
        }
        else if (distName == "Entertainment District")
        {
            // "Entertainment District" maps to the short tag "Ent" and to entThings, which pairs
            // with entDist and the int ent.
            s = "Ent";
            entThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(s));
        }
        else if (distName == "Park")
        {
            s = "Park";
            parkThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(s));
        }
        else if (distName == "Merchant Quarter")
        {
            s = "MerchQt";
            merchQtThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(s));
        }
        else if (distName == "Siege Works")
        {
            s = "SiegeWorks";
            siegeWorksThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(s));
        }
        else if (distName == "Mid-Town District")
        {
            // The hyphen in "Mid-Town District" is part of the match; "Mid Town District" or
            // "MidTown District" finds nothing.
            s = "MidTown";
            midTownThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(s));
        }
        else if (distName == "Boulevard District")
        {
            s = "Blvd";
            blvdThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(s));
        }
        else if (distName == "Catacombs")
        {
            s = "Catacombs";
            catacombsThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(s));
        }
        else if (distName == "Ranged Towers")
        {
            s = "RangeTow";
            rangeTowThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(s));
        }
        else if (distName == "Sewer")
        {
            s = "Sewer";
            sewerThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(s));
        }
        else if (distName == "Downtown")
        {
            s = "Downtown";
            downtownThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(s));
        }
        else if (distName == "Commercial District")
        {
            s = "Commercial";
            commercialThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(s));
        }
        else if (distName == "Industrial District")
        {
            s = "Industrial";
            industrialThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(s));
        }
        else if (distName == "Leisure District")
        {
            s = "Leisure";
            leisureThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(s));
        }
        else if (distName == "Militia Compound")
        {
            s = "MilitiaComp";
            militiaCompThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(s));
        }
        else if (distName == "External Roads")
        {
            s = "ExtRoads";
            extRoadsThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(s));
        }
        else if (distName == "Outer Walls")
        {
            s = "OutWalls";
            outWallsThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(s));
        }
        else if (distName == "Banking District")
        {
            s = "Banking";
            bankingThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(s));
        }
        else if (distName == "Foreign District")
        {
            s = "Foreign";
            foreignThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(s));
        }
        else if (distName == "Suburban District")
        {
            // "Suburban District" maps to the tag "Suburb" and fills suburbThings.
            s = "Suburb";
            suburbThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(s));
        }
        else if (distName == "Acropolis")
        {
            s = "Acropolis";
            acropolisThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(s));
        }
        else if (distName == "De Beurs")
        {
            s = "DeBeurs";
            deBeursThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(s));
        }
        else if (distName == "Esquiline Hill")
        {
            s = "EsqHill";
            esqHillThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(s));
        }
        else if (distName == "Shipyard")
        {
            s = "Shipyard";
            shipyardThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(s));
        }
        else if (distName == "University District")
        {
            s = "University";
            universityThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(s));
        }
        else if (distName == "Defensive Tunnels")
        {
            s = "DefTunnels";
            defTunnelsThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(s));
        }
        else if (distName == "Highways")
        {
            s = "Highways";
            highwaysThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(s));
        }
        else if (distName == "Printing District")
        {
            s = "Printing";
            printingThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(s));
        }
        else if (distName == "Rail Network")
        {
            s = "RailNet";
            railNetThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(s));
        }
        else if (distName == "Steamworks")
        {
            // "Steamworks" maps to the tag "Steam" and fills steamThings.
            s = "Steam";
            steamThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(s));
        }
        else if (distName == "Capitoline Hill")
        {
            s = "CapHill";
            capHillThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(s));
        }
        else if (distName == "Artillery Towers")
        {
            s = "ArtTow";
            artTowThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(s));
        }
        else if (distName == "Grand Promenade")
        {
            s = "GrandProm";
            grandPromThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(s));
        }
        else if (distName == "Monument District")
        {
            s = "Monument";
            monumentThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(s));
        }
        else if (distName == "Warehouse District")
        {
            s = "Warehouse";
            warehouseThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(s));
        }
        else if (distName == "Palatine Hill")
        {
            s = "PalHill";
            palHillThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(s));
        }
        else if (distName == "Aventine Hill")
        {
            // "Aventine Hill" maps to the tag "AveHill" and the lower-case list aveHillThings,
            // while the district reference above is AveHillDist.
            s = "AveHill";
            aveHillThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(s));
        }
        else if (distName == "Piazza della Signoria")
        {
            // The lower-case "della" is part of the exact match.
            s = "PiazSig";
            piazSigThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(s));
        }
        else if (distName == "Star Fortifications")
        {
            s = "StarFort";
            starFortThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(s));
        }
        else if (distName == "Vatican Hill")
        {
            // Last branch; any name not listed above leaves every list as it was.
            s = "VatHill";
            vatHillThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(s));
        }
        #endregion
    }

    /// <summary>
    /// Empty; Unity still calls it once per frame while the component is enabled.
    /// </summary>
    void Update()
    {

    }
}
