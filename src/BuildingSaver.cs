/*
 * Keeps one list of scene objects per named district and refills a list on request by looking up
 * the objects that carry that district's tag. Start caches a component from the object named "Play
 * Assets" into UDScript. CollectBuildings is the only method here that writes the district lists.
 * Callers pass a display name such as "Town Square"; the method turns it into a shorter tag such
 * as "TownSq", asks Unity for every active object with that tag, and stores the result in the
 * matching field. Other components can then read the public lists, which hold whatever the latest
 * call for that district found.
 */
using UnityEngine;
using System.Collections.Generic;

public class BuildingSaver : MonoBehaviour {

    public DistTrigger triggerScript;
    /// <summary>
    /// Overwritten in Start with the result of a scene search by name, so any value set in the
    /// Inspector only lasts until Start runs.
    /// </summary>
    public GameObject unusedDist;
    /// <summary>
    /// Cached from unusedDist in Start. Until Start has run it keeps its Inspector value, or null
    /// if none was set.
    /// </summary>
    public NoUnusedDistricts.OffUnusedDistricts UDScript;

    /// <summary>
    /// Each list belongs to one district. It starts empty, or with Inspector entries, since Unity
    /// serializes public lists. Each call to CollectBuildings replaces the list for one district
    /// with a new list object rather than clearing or appending. Code that kept a reference to the
    /// old list still sees the old contents.
    /// </summary>
    public List<GameObject> fieldsThings = new List<GameObject>();
    public List<GameObject> fishThings = new List<GameObject>();
    public List<GameObject> forestThings = new List<GameObject>();
    public List<GameObject> resThings = new List<GameObject>();
    public List<GameObject> palsdThings = new List<GameObject>();
    public List<GameObject> townSqThings = new List<GameObject>();
    public List<GameObject> highStThings = new List<GameObject>();
    public List<GameObject> minesThings = new List<GameObject>();
    public List<GameObject> stockYdThings = new List<GameObject>();
    public List<GameObject> mainGateThings = new List<GameObject>();
    public List<GameObject> mktPlcThings = new List<GameObject>();
    public List<GameObject> templeThings = new List<GameObject>();
    public List<GameObject> plazaThings = new List<GameObject>();
    /// <summary>
    /// Declaration order does not match the branch order in CollectBuildings. Each field is tied to
    /// its district only by the branch that assigns it.
    /// </summary>
    public List<GameObject> spottingThings = new List<GameObject>();
    public List<GameObject> canalThings = new List<GameObject>();
    public List<GameObject> innCourtThings = new List<GameObject>();
    public List<GameObject> centCommThings = new List<GameObject>();
    public List<GameObject> milPortThings = new List<GameObject>();
    public List<GameObject> portThings = new List<GameObject>();
    public List<GameObject> fieldMarsThings = new List<GameObject>();
    public List<GameObject> intRoadsThings = new List<GameObject>();
    public List<GameObject> champFaireThings = new List<GameObject>();
    public List<GameObject> poorQtThings = new List<GameObject>();
    public List<GameObject> innWallsThings = new List<GameObject>();
    public List<GameObject> paradeGrdThings = new List<GameObject>();
    public List<GameObject> servSectThings = new List<GameObject>();
    public List<GameObject> entThings = new List<GameObject>();
    public List<GameObject> parkThings = new List<GameObject>();
    public List<GameObject> merchQtThings = new List<GameObject>();
    public List<GameObject> siegeWorksThings = new List<GameObject>();
    public List<GameObject> midTownThings = new List<GameObject>();
    public List<GameObject> blvdThings = new List<GameObject>();
    public List<GameObject> catacombsThings = new List<GameObject>();
    public List<GameObject> rangeTowThings = new List<GameObject>();
    public List<GameObject> sewerThings = new List<GameObject>();
    public List<GameObject> downtownThings = new List<GameObject>();
    public List<GameObject> commercialThings = new List<GameObject>();
    public List<GameObject> industrialThings = new List<GameObject>();
    public List<GameObject> leisureThings = new List<GameObject>();
    public List<GameObject> militiaCompThings = new List<GameObject>();
    public List<GameObject> extRoadsThings = new List<GameObject>();
    public List<GameObject> outWallsThings = new List<GameObject>();
    public List<GameObject> bankingThings = new List<GameObject>();
    public List<GameObject> foreignThings = new List<GameObject>();
    public List<GameObject> suburbThings = new List<GameObject>();
    public List<GameObject> acropolisThings = new List<GameObject>();
    public List<GameObject> deBeursThings = new List<GameObject>();
    public List<GameObject> esqHillThings = new List<GameObject>();
    public List<GameObject> shipyardThings = new List<GameObject>();
    public List<GameObject> universityThings = new List<GameObject>();
    public List<GameObject> defTunnelsThings = new List<GameObject>();
    public List<GameObject> highwaysThings = new List<GameObject>();
    public List<GameObject> printingThings = new List<GameObject>();
    public List<GameObject> railNetThings = new List<GameObject>();
    public List<GameObject> steamThings = new List<GameObject>();
    public List<GameObject> capHillThings = new List<GameObject>();
    public List<GameObject> artTowThings = new List<GameObject>();
    public List<GameObject> grandPromThings = new List<GameObject>();
    public List<GameObject> monumentThings = new List<GameObject>();
    public List<GameObject> warehouseThings = new List<GameObject>();
    public List<GameObject> palHillThings = new List<GameObject>();
    public List<GameObject> aveHillThings = new List<GameObject>();
    public List<GameObject> piazSigThings = new List<GameObject>();
    public List<GameObject> starFortThings = new List<GameObject>();
    public List<GameObject> vatHillThings = new List<GameObject>();

    /// <summary>
    /// Unity calls this once, before the first Update of this component. An active object named
    /// exactly "Play Assets" must exist when it runs. GameObject.Find skips inactive objects and
    /// returns null when nothing matches. GetComponent on that null then throws, and UDScript stays
    /// unset.
    /// </summary>
    void Start ()
    {
        unusedDist = GameObject.Find("Play Assets");
        UDScript = unusedDist.GetComponent<NoUnusedDistricts.OffUnusedDistricts>();
    }

    /// <summary>
    /// Chooses one branch by an exact, case-sensitive comparison of distName with a display name,
    /// then rebuilds that one district's list. A name that matches no branch, including null, falls
    /// through all of them. Every list stays unchanged and no error is raised.
    /// </summary>
    public void CollectBuildings (string distName)
    {
        
        // Assigned inside each branch just before it is read. A call that matches no branch never
        // reads it, so it needs no starting value.
        string distTag;

        // Here the display name and the tag are the same text. In most later branches the tag is a
        // shortened form, for example "Residential" becomes "Res".
        if (distName == "Fields")
        {
            distTag = "Fields";
            // FindGameObjectsWithTag returns only active objects, so a disabled building is left
            // out of the new list. If no active object has the tag, the list is empty. If the tag
            // is not defined in the project's tag list, Unity throws a UnityException and the old
            // list stays in place.
            fieldsThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(distTag));
        }

        else if (distName == "Fishing Outpost")
        {
            // Example: CollectBuildings("Fishing Outpost") reaches this branch, queries tag "Fish"
            // and replaces fishThings. fieldsThings and every other list keep what they already
            // held.
            distTag = "Fish";
            fishThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(distTag));
        }

        else if (distName == "Forest Outpost")
        {
            distTag = "Forest";
            forestThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(distTag));
        }

        else if (distName == "Residential")
        {
            distTag = "Res";
            resThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(distTag));
        }

        else if (distName == "Palisade")
        {
            distTag = "Palsd";
            palsdThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(distTag));
        }

        else if (distName == "Town Square")
        {
            // The display name "Town Square" has a space, but the tag "TownSq" does not. Passing
            // the tag itself as distName matches no branch.
            distTag = "TownSq";
            townSqThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(distTag));
        }

        else if (distName == "Main Gate")
        {
            // Main Gate is tested before High Street, although their fields are declared the other
            // way round. Branch order has no effect on the result, because no two display names
            // are equal.
            distTag = "MainGate";
            mainGateThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(distTag));
        }

        else if (distName == "High Street")
        {
            distTag = "HighSt";
            highStThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(distTag));
        }

        else if (distName == "Mines")
        {
            distTag = "Mines";
            minesThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(distTag));
        }

        else if (distName == "Stockyards")
        {
            distTag = "StockYd";
            stockYdThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(distTag));
        }

        else if (distName == "Marketplace")
        {
            distTag = "MktPlc";
            mktPlcThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(distTag));
        }

        else if (distName == "Spotting Towers")
        {
            // The tag "Spotting" drops the word "Towers", so tags cannot be derived from display
            // names by any single rule. Each pair has to be kept in step by hand with the tags set
            // on the scene objects.
            distTag = "Spotting";
            spottingThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(distTag));
        }

        else if (distName == "Canal")
        {
            distTag = "Canal";
            canalThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(distTag));
        }

        else if (distName == "Plaza")
        {
            distTag = "Plaza";
            plazaThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(distTag));
        }

        else if (distName == "Temple District")
        {
            distTag = "Temple";
            templeThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(distTag));
        }

        else if (distName == "Inner Courtyard")
        {
            distTag = "InnCourt";
            innCourtThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(distTag));
        }

        else if (distName == "MilPort District")
        {
            // The display name includes "District" but the tag is "MilPort". A call with just
            // "MilPort" falls through every branch and changes nothing.
            distTag = "MilPort";
            milPortThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(distTag));
        }

        else if (distName == "Central Commons")
        {
            distTag = "CentComm";
            centCommThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(distTag));
        }

        else if (distName == "Field of Mars")
        {
            distTag = "FieldMars";
            fieldMarsThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(distTag));
        }

        else if (distName == "Port District")
        {
            // "Port District" and "MilPort District" are separate branches with separate tags and
            // lists. Refreshing one never touches the other.
            distTag = "Port";
            portThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(distTag));
        }

        else if (distName == "Internal Roads")
        {
            distTag = "IntRoads";
            intRoadsThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(distTag));
        }
        else if (distName == "Champaign Faire")
        {
            distTag = "ChampFaire";
            champFaireThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(distTag));
        }

        else if (distName == "Poor Quarter")
        {
            distTag = "PoorQt";
            poorQtThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(distTag));
        }

        else if (distName == "Inner Walls")
        {
            distTag = "InnWalls";
            innWallsThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(distTag));
        }

        else if (distName == "Parade Grounds")
        {
            distTag = "ParadeGrd";
            paradeGrdThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(distTag));
        }

        else if (distName == "Service Sector")
        {
            distTag = "ServSect";
            servSectThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(distTag));
        }

        else if (distName == "Entertainment District")
        {
            // "Entertainment District" is cut to the tag "Ent". The list it fills is entThings.
            distTag = "Ent";
            entThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(distTag));
        }

        else if (distName == "Park")
        {
            distTag = "Park";
            parkThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(distTag));
        }

        else if (distName == "Merchant Quarter")
        {
            distTag = "MerchQt";
            merchQtThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(distTag));
        }

        else if (distName == "Siege Works")
        {
            distTag = "SiegeWorks";
            siegeWorksThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(distTag));
        }

        else if (distName == "Mid-Town District")
        {
            // The hyphen in "Mid-Town District" is part of the comparison, so "Mid Town District"
            // or "MidTown District" matches nothing.
            distTag = "MidTown";
            midTownThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(distTag));
        }

        else if (distName == "Boulevard District")
        {
            distTag = "Blvd";
            blvdThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(distTag));
        }

        else if (distName == "Catacombs")
        {
            distTag = "Catacombs";
            catacombsThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(distTag));
        }

        else if (distName == "Ranged Towers")
        {
            distTag = "RangeTow";
            rangeTowThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(distTag));
        }

        else if (distName == "Sewer")
        {
            distTag = "Sewer";
            sewerThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(distTag));
        }

        else if (distName == "Downtown")
        {
            // Here the display name and the tag are the same text again. An object tagged
            // "Downtown" is collected only by this branch.
            distTag = "Downtown";
            downtownThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(distTag));
        }

        else if (distName == "Commercial District")
        {
            distTag = "Commercial";
            commercialThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(distTag));
        }

        else if (distName == "Industrial District")
        {
            distTag = "Industrial";
            industrialThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(distTag));
        }

        else if (distName == "Leisure District")
        {
            distTag = "Leisure";
            leisureThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(distTag));
        }

        else if (distName == "Militia Compound")
        {
            distTag = "MilitiaComp";
            militiaCompThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(distTag));
        }

        else if (distName == "External Roads")
        {
            distTag = "ExtRoads";
            extRoadsThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(distTag));
        }

        else if (distName == "Outer Walls")
        {
            distTag = "OutWalls";
            outWallsThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(distTag));
        }

        else if (distName == "Banking District")
        {
            distTag = "Banking";
            bankingThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(distTag));
        }

        else if (distName == "Foreign District")
        {
            distTag = "Foreign";
            foreignThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(distTag));
        }

        else if (distName == "Suburban District")
        {
            distTag = "Suburb";
            suburbThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(distTag));
        }

        else if (distName == "Acropolis")
        {
            distTag = "Acropolis";
            acropolisThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(distTag));
        }

        else if (distName == "De Beurs")
        {
            // "De Beurs" keeps its capitals but loses the space, so the tag is "DeBeurs".
            distTag = "DeBeurs";
            deBeursThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(distTag));
        }

        else if (distName == "Esquiline Hill")
        {
            distTag = "EsqHill";
            esqHillThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(distTag));
        }

        else if (distName == "Shipyard")
        {
            distTag = "Shipyard";
            shipyardThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(distTag));
        }

        else if (distName == "University District")
        {
            // Example: CollectBuildings("University District") queries tag "University". If three
            // active objects carry that tag, universityThings becomes a new list of those three,
            // in whatever order Unity returns them.
            distTag = "University";
            universityThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(distTag));
        }

        else if (distName == "Defensive Tunnels")
        {
            distTag = "DefTunnels";
            defTunnelsThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(distTag));
        }

        else if (distName == "Highways")
        {
            distTag = "Highways";
            highwaysThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(distTag));
        }

        else if (distName == "Printing District")
        {
            distTag = "Printing";
            printingThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(distTag));
        }

        else if (distName == "Rail Network")
        {
            distTag = "RailNet";
            railNetThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(distTag));
        }

        else if (distName == "Steamworks")
        {
            distTag = "Steam";
            steamThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(distTag));
        }

        else if (distName == "Capitoline Hill")
        {
            distTag = "CapHill";
            capHillThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(distTag));
        }

        else if (distName == "Artillery Towers")
        {
            distTag = "ArtTow";
            artTowThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(distTag));
        }

        else if (distName == "Grand Promenade")
        {
            distTag = "GrandProm";
            grandPromThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(distTag));
        }

        else if (distName == "Monument District")
        {
            distTag = "Monument";
            monumentThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(distTag));
        }

        else if (distName == "Warehouse District")
        {
            distTag = "Warehouse";
            warehouseThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(distTag));
        }

        else if (distName == "Palatine Hill")
        {
            distTag = "PalHill";
            palHillThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(distTag));
        }

        else if (distName == "Aventine Hill")
        {
            distTag = "AveHill";
            aveHillThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(distTag));
        }

        else if (distName == "Piazza della Signoria")
        {
            // The comparison is case-sensitive, so the lowercase "della" must match exactly.
            // "Piazza Della Signoria" would fall through every branch.
            distTag = "PiazSig";
            piazSigThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(distTag));
        }

        else if (distName == "Star Fortifications")
        {
            distTag = "StarFort";
            starFortThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(distTag));
        }

        else if (distName == "Vatican Hill")
        {
            // This is the last branch. A new district needs three things: a list field, a branch
            // here with its display name and tag, and that tag defined in Unity's tag list. If the
            // branch is missing, calls with the new name change nothing and raise no error. If the
            // tag is undefined, the query throws.
            distTag = "VatHill";
            vatHillThings = new List<GameObject>(GameObject.FindGameObjectsWithTag(distTag));
        }

    }
    
    /// <summary>
    /// Has no body, so this component does no per-frame work.
    /// </summary>
    void Update ()
    {
    
    }
   
}
