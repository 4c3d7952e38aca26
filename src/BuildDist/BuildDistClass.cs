/*
 * Places one building from a decoded data dictionary onto a numbered lot of a city district in the
 * Unity scene. The BuildAllBuildings constructor does all the work. It reads the building's
 * fields, matches the district name to that district's lot-list component, and marks the district
 * on OffUnusedDistricts and SettTempSave. It then loads the best prefab it can find from
 * Resources, places it on the chosen lot's hex, and writes the building's data onto that prefab's
 * BuildingData. It relies on scene objects named "Json Instructions", "Play Assets" and
 * "HoldingtheID" carrying the right components, and leaves the district id on GetCharID after each
 * call.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using Random = UnityEngine.Random;
using System.Security.Cryptography.X509Certificates;
using System.Collections;
using NoUnusedDistricts;
using Building_Data;


namespace BuildDist

{
    /// <summary>
    /// MonoBehaviour whose only member is the nested BuildAllBuildings type; being nested here lets
    /// that plain class call the inherited static Instantiate without a prefix.
    /// </summary>
    public class BuildDistClass : MonoBehaviour

    {
        /// <summary>
        /// Plain class whose constructor places one building; each construction has scene side
        /// effects (instantiated objects, flags, renderer changes) and the instance itself holds no
        /// state.
        /// </summary>
        public class BuildAllBuildings
        {
        
            /// <summary>
            /// data must hold the keys id, name, level, type, district, owner and
            /// under_construction, with owner itself a dictionary holding name; lot indexes the
            /// district's lot list and distID is stored on every object touched.
            /// </summary>
            public BuildAllBuildings(System.Collections.IDictionary data, int lot, int distID)
            {
                object idNumber = data["id"];
                

                // Reading id with as string gives null when the id is a number, so the New
                // Construction test below passes and the numeric id is converted; only the literal
                // string New Construction leaves iD at 0.
                var id = data["id"] as string;
                
                var BuildName = data["name"] as string;
                
               
                // Kept as object so Convert.ToInt32 can take either a boxed number or a numeric
                // string; a null level converts to 0.
                var Lvl = data["level"] as object;
                var Type = data["type"] as string;
                var district = data["district"] as string;
                var owner = data["owner"] as object;
                // Only the exact string yes counts as under construction; null or any other value
                // means the finished building is placed.
                var underC = data["under_construction"] as string;
                // The cast throws InvalidCastException if owner is not a dictionary; a null owner
                // casts to null and then throws NullReferenceException on the next line.
                System.Collections.IDictionary ownerD = (System.Collections.IDictionary)owner;
                var lName = ownerD["name"] as string;

              
                // Example: a level value of 3 gives lvl 3, which is spliced into the Rank 3 prefab
                // paths below.
                int lvl = System.Convert.ToInt32(Lvl);
                int iD = 0;
                if (id != "New Construction")
                {
                    // Convert.ToInt32 on the raw object, so an id of 42 yields iD 42 whether it
                    // arrived as a number or as the string "42".
                    iD = System.Convert.ToInt32(idNumber);
                }
                // Starts empty so that a district name matching no branch leaves Count at 0 and
                // falls into the not-available log further down.
                System.Collections.ArrayList list = new System.Collections.ArrayList();    //empty list
                Debug.Log(Type + " Level " + lvl + " " + BuildName + " on lot " + lot);   //tells you the type, level, name and lot
             

                // The three strings Type is compared against: Default and Exclusive select prefab
                // folders, and empty marks a bonus lot with no building.
                string config = "Default";
                string exc = "Exclusive";
                string mt = "empty";
                // pC ends up holding the current-level building path, pS the rank 1 building path,
                // gC the current-level terrain path and gS the rank 1 terrain path, as filled in
                // by the type branches.
                string gS = string.Empty;
                string gC = string.Empty;
                string pS = string.Empty;
                string pC = string.Empty;
                gS = string.Empty;
                gC = string.Empty;
                pS = string.Empty;
                pC = string.Empty;
                // Keeps Lost only when no district matched, and then the empty list stops any tag
                // from being applied.
                string prefabString = "Lost";
                string distinct = string.Empty;
                
                // GameObject.Find returns null when no active object has this name, and the
                // GetComponent calls would then throw NullReferenceException.
                GameObject findObj = GameObject.Find("Json Instructions");
                // GetComponent by type name returns a Component, hence the explicit casts; a
                // missing component yields null and fails on first field access.
                DistrictIndex di = (DistrictIndex)findObj.GetComponent("DistrictIndex");
                SettTempSave st = (SettTempSave)findObj.GetComponent("SettTempSave");
                List<GameObject> soul = new List<GameObject>();
                GameObject fake = GameObject.Find("Play Assets");
                // OffUnusedDistricts lives on a different scene object than the lot lists, so both
                // lookups must succeed.
                OffUnusedDistricts oud = (OffUnusedDistricts)fake.GetComponent("OffUnusedDistricts");

                // Each branch marks its district as used on OffUnusedDistricts, takes that
                // district's lot list, sets the tag its buildings get and records distID on
                // SettTempSave, as BuildDistrict's branch of the same district does.
                if (district == "Fields")
                {
                    // District names are matched with exact, case-sensitive equality, so a value
                    // such as fields or one with a trailing space selects no branch.
                    FieldsLots fL = (FieldsLots)findObj.GetComponent("FieldsLots");
                    oud.fields = true;
                    list = fL.lots;
                    prefabString = "Fields";
                    st.fields = distID;
                } else if (district == "Fishing Outpost")
                {
                    FishLots fL = (FishLots)findObj.GetComponent("FishLots");
                    oud.fish = true;
                    list = fL.lots;
                    prefabString = "Fish";
                    st.fish = distID;
                } else if (district == "Forest Outpost")
                {
                    ForestLots fL = (ForestLots)findObj.GetComponent("ForestLots");
                    oud.forest = true;
                    list = fL.lots;
                    prefabString = "Forest";
                    st.forest = distID;
                } else if (district == "Residential")
                {
                    ResLots rL = (ResLots)findObj.GetComponent("ResLots");
                    oud.res = true;
                    list = rL.lots;
                    prefabString = "Res";
                    st.res = distID;
                } else if (district == "Palisade")
                {
                    PalisadeLots pL = (PalisadeLots)findObj.GetComponent("PalisadeLots");
                    oud.palsd = true;
                    list = pL.lots;
                    prefabString = "Palsd";
                    st.palsd = distID;
                } else if (district == "Town Square")
                {
                    TownSqLots tL = (TownSqLots)findObj.GetComponent("TownSqLots");
                    oud.townSq = true;
                    list = tL.lots;
                    prefabString = "TownSq";
                    st.townSq = distID;
                } else if (district == "Main Gate")
                {
                    MainGateLots mG = (MainGateLots)findObj.GetComponent("MainGateLots");
                    oud.mainGate = true;
                    list = mG.lots;
                    prefabString = "MainGate";
                    st.mainGate = distID;
                } else if (district == "High Street")
                {
                    HighStLots hS = (HighStLots)findObj.GetComponent("HighStLots");
                    oud.highSt = true;
                    list = hS.lots;
                    prefabString = "HighSt";
                    st.highSt = distID;
                } else if (district == "Mines")
                {
                    MinesLots mi = (MinesLots)findObj.GetComponent("MinesLots");
                    oud.mines = true;
                    list = mi.lots;
                    prefabString = "Mines";
                    st.mines = distID;
                } else if (district == "Stockyards")
                {
                    StockydLots sY = (StockydLots)findObj.GetComponent("StockydLots");
                    oud.stockYd = true;
                    list = sY.lots;
                    prefabString = "StockYd";
                    st.stockYd = distID;
                } else if (district == "Marketplace")
                {
                    MktPlaceLots mL = (MktPlaceLots)findObj.GetComponent("MktPlaceLots");
                    oud.mktPlc = true;
                    list = mL.lots;
                    prefabString = "MktPlc";
                    st.mktPlc = distID;
                } else if (district == "Spotting Towers")
                {
                    SpottLots sL = (SpottLots)findObj.GetComponent("SpottLots");
                    oud.spotting = true;
                    list = sL.lots;
                    prefabString = "Spotting";
                    st.spotting = distID;
                } else if (district == "Canal District")
                {
                    CanalLots cl = (CanalLots)findObj.GetComponent("CanalLots");
                    oud.canal = true;
                    list = cl.lots;
                    prefabString = "Canal";
                    st.canal = distID;
                } else if (district == "Plaza")
                {
                    PlazaLots pl = (PlazaLots)findObj.GetComponent("PlazaLots");
                    oud.plaza = true;
                    list = pl.lots;
                    prefabString = "Plaza";
                    st.plaza = distID;
                } else if (district == "Temple District")
                {
                    TempleLots tl = (TempleLots)findObj.GetComponent("TempleLots");
                    oud.temple = true;
                    list = tl.lots;
                    prefabString = "Temple";
                    st.temple = distID;
                } else if (district == "Inner Courtyard")
                {
                    InnCourtLots icL = (InnCourtLots)findObj.GetComponent("InnCourtLots");
                    oud.innCourt = true;
                    list = icL.lots;
                    prefabString = "InnCourt";
                    st.innCourt = distID;

                } else if (district == "Military Port")
                {
                    MilPortLots mpL = (MilPortLots)findObj.GetComponent("MilPortLots");
                    oud.milPort = true;
                    list = mpL.lots;
                    prefabString = "MilPort";
                    st.milPort = distID;

                } else if (district == "Central Commons")
                {
                    CentCommLots ccL = (CentCommLots)findObj.GetComponent("CentCommLots");
                    oud.centComm = true;
                    list = ccL.lots;
                    prefabString = "CentComm";
                    st.centComm = distID;

                }
                else if (district == "Field of Mars")
                {
                    FieldMarsLots fmL = (FieldMarsLots)findObj.GetComponent("FieldMarsLots");
                    oud.fieldMars = true;
                    list = fmL.lots;
                    prefabString = "FieldMars";
                    st.fieldMars = distID;

                }
                else if (district == "Port District")
                {
                    PortLots poL = (PortLots)findObj.GetComponent("PortLots");
                    oud.port = true;
                    list = poL.lots;
                    prefabString = "Port";
                    st.port = distID;

                }
                else if (district == "Internal Roads")
                {
                    IntRoadsLots irL = (IntRoadsLots)findObj.GetComponent("IntRoadsLots");
                    oud.intRoads = true;
                    list = irL.lots;
                    prefabString = "IntRoads";
                    st.intRoads = distID;

                }
                else if (district == "Champaign Faire")
                {
                    ChampFaireLots cfL = (ChampFaireLots)findObj.GetComponent("ChampFaireLots");
                    oud.champFaire = true;
                    list = cfL.lots;
                    prefabString = "ChampFaire";
                    st.champFaire = distID;

                }
                else if (district == "Poor Quarter")
                {
                    PoorQtLots pqL = (PoorQtLots)findObj.GetComponent("PoorQtLots");
                    oud.poorQt = true;
                    list = pqL.lots;
                    prefabString = "PoorQt";
                    st.poorQt = distID;

                }
                else if (district == "Inner Walls")
                {
                    InnWallsLots iwL = (InnWallsLots)findObj.GetComponent("InnWallsLots");
                    oud.innWalls = true;
                    list = iwL.lots;
                    prefabString = "InnWalls";
                    st.innWalls = distID;

                }
                else if (district == "Parade Grounds")
                {
                    ParadeGrdLots pgL = (ParadeGrdLots)findObj.GetComponent("ParadeGrdLots");
                    oud.paradeGrd = true;
                    list = pgL.lots;
                    prefabString = "ParadeGrd";
                    st.paradeGrd = distID;

                }
                else if (district == "Service Sector")
                {
                    ServSectLots ssL = (ServSectLots)findObj.GetComponent("ServSectLots");
                    oud.servSect = true;
                    list = ssL.lots;
                    prefabString = "ServSect";
                    st.servSect = distID;

                }
                else if (district == "Entertainment District")
                {
                    EntLots eL = (EntLots)findObj.GetComponent("EntLots");
                    oud.ent = true;
                    list = eL.lots;
                    prefabString = "Ent";
                    st.ent = distID;

                }
                else if (district == "Park")
                {
                    ParkLots paL = (ParkLots)findObj.GetComponent("ParkLots");
                    oud.park = true;
                    list = paL.lots;
                    prefabString = "Park";
                    st.park = distID;

                }
                else if (district == "Merchant Quarter")
                {
                    MerchQtLots mqL = (MerchQtLots)findObj.GetComponent("MerchQtLots");
                    oud.merchQt = true;
                    list = mqL.lots;
                    prefabString = "MerchQt";
                    st.merchQt = distID;
                }
                else if (district == "Siege Works")
                {
                    SiegeWorksLots swL = (SiegeWorksLots)findObj.GetComponent("SiegeWorksLots");
                    oud.siegeWorks = true;
                    list = swL.lots;
                    prefabString = "SiegeWorks";
                    st.siegeWorks = distID;
                }
                else if (district == "Mid-Town District")
                {
                    MidTownLots mtL = (MidTownLots)findObj.GetComponent("MidTownLots");
                    oud.midTown = true;
                    list = mtL.lots;
                    prefabString = "MidTown";
                    st.midTown = distID;
                }
                else if (district == "Boulevard District")
                {
                    BlvdLots blL = (BlvdLots)findObj.GetComponent("BlvdLots");
                    oud.blvd = true;
                    list = blL.lots;
                    prefabString = "Blvd";
                    st.blvd = distID;
                }
                else if (district == "Catacombs")
                {
                    CatacombsLots caL = (CatacombsLots)findObj.GetComponent("CatacombsLots");
                    oud.catacombs = true;
                    list = caL.lots;
                    prefabString = "Catacombs";
                    st.catacombs = distID;
                }
                else if (district == "Ranged Towers")
                {
                    RangeTowLots rtL = (RangeTowLots)findObj.GetComponent("RangeTowLots");
                    oud.rangeTow = true;
                    list = rtL.lots;
                    prefabString = "RangeTow";
                    st.rangeTow = distID;
                }
                else if (district == "Sewer")
                {
                    SewerLots seL = (SewerLots)findObj.GetComponent("SewerLots");
                    oud.sewer = true;
                    list = seL.lots;
                    prefabString = "Sewer";
                    st.sewer = distID;
                }
                else if (district == "Downtown")
                {
                    DowntownLots dL = (DowntownLots)findObj.GetComponent("DowntownLots");
                    oud.downtown = true;
                    list = dL.lots;
                    prefabString = "Downtown";
                    st.downtown = distID;
                }
                else if (district == "Commercial District")
                {
                    CommercialLots ccL = (CommercialLots)findObj.GetComponent("CommercialLots");
                    oud.commercial = true;
                    list = ccL.lots;
                    prefabString = "Commercial";
                    st.commercial = distID;
                }
                else if (district == "Industrial District")
                {
                    IndustrialLots ilL = (IndustrialLots)findObj.GetComponent("IndustrialLots");
                    oud.industrial = true;
                    list = ilL.lots;
                    prefabString = "Industrial";
                    st.industrial = distID;
                }
                else if (district == "Leisure District")
                {
                    LeisureLots leL = (LeisureLots)findObj.GetComponent("LeisureLots");
                    oud.leisure = true;
                    list = leL.lots;
                    prefabString = "Leisure";
                    st.leisure = distID;
                }
                else if (district == "Militia Compound")
                {
                    MilitiaCompLots mcL = (MilitiaCompLots)findObj.GetComponent("MilitiaCompLots");
                    oud.militiaComp = true;
                    list = mcL.lots;
                    prefabString = "MilitiaComp";
                    st.militiaComp = distID;
                }
                else if (district == "External Roads")
                {
                    ExtRoadsLots erL = (ExtRoadsLots)findObj.GetComponent("ExtRoadsLots");
                    oud.extRoads = true;
                    list = erL.lots;
                    prefabString = "ExtRoads";
                    st.extRoads = distID;
                }
                else if (district == "Outer Walls")
                {
                    OutWallsLots owL = (OutWallsLots)findObj.GetComponent("OutWallsLots");
                    oud.outWalls = true;
                    list = owL.lots;
                    prefabString = "OutWalls";
                    st.outWalls = distID;
                }
                else if (district == "Banking District")
                {
                    BankingLots baL = (BankingLots)findObj.GetComponent("BankingLots");
                    oud.banking = true;
                    list = baL.lots;
                    prefabString = "Banking";
                    st.banking = distID;
                }
                else if (district == "Foreign District")
                {
                    ForeignLots foL = (ForeignLots)findObj.GetComponent("ForeignLots");
                    oud.foreign = true;
                    list = foL.lots;
                    prefabString = "Foreign";
                    st.foreign = distID;
                }
                else if (district == "Suburban District")
                {
                    SuburbLots suL = (SuburbLots)findObj.GetComponent("SuburbLots");
                    oud.suburb = true;
                    list = suL.lots;
                    prefabString = "Suburb";
                    st.suburb = distID;
                }
                else if (district == "Acropolis")
                {
                    AcropolisLots aL = (AcropolisLots)findObj.GetComponent("AcropolisLots");
                    oud.acropolis = true;
                    list = aL.lots;
                    prefabString = "Acropolis";
                    st.acropolis = distID;
                }else if(district == "De Beurs")
                {
                    DeBeursLots dbL = (DeBeursLots)findObj.GetComponent("DeBeursLots");
                    oud.deBeurs = true;
                    list = dbL.lots;
                    prefabString = "DeBeurs";
                    st.deBeurs = distID;
                }else if(district == "Esquiline Hill")
                {
                    EsqHillLots ehL = (EsqHillLots)findObj.GetComponent("EsqHillLots");
                    oud.esqHill = true;
                    list = ehL.lots;
                    prefabString = "EsqHill";
                    st.esqHill = distID;
                }else if(district == "Shipyard")
                {
                    ShipyardLots syL = (ShipyardLots)findObj.GetComponent("ShipyardLots");
                    oud.shipyard = true;
                    list = syL.lots;
                    prefabString = "Shipyard";
                    st.shipyard = distID;
                }else if(district == "University District")
                {
                    UniversityLots uL = (UniversityLots)findObj.GetComponent("UniversityLots");
                    oud.university = true;
                    list = uL.lots;
                    prefabString = "University";
                    st.university = distID;
                }else if(district == "Defensive Tunnels")
                {
                    DefTunnelsLots dtL = (DefTunnelsLots)findObj.GetComponent("DefTunnelsLots");
                    oud.defTunnels = true;
                    list = dtL.lots;
                    prefabString = "DefTunnels";
                    st.defTunnels = distID;
                }else if(district == "Highways")
                {
                    HighwaysLots hwL = (HighwaysLots)findObj.GetComponent("HighwaysLots");
                    oud.highways = true;
                    list = hwL.lots;
                    prefabString = "Highways";
                    st.highways = distID;
                }else if(district == "Printing District")
                {
                    PrintingLots pL = (PrintingLots)findObj.GetComponent("PrintingLots");
                    oud.printing = true;
                    list = pL.lots;
                    prefabString = "Printing";
                    st.printing = distID;
                }else if(district == "Rail Network")
                {
                    RailNetLots rnL = (RailNetLots)findObj.GetComponent("RailNetLots");
                    oud.railNet = true;
                    list = rnL.lots;
                    prefabString = "RailNet";
                    st.railNet = distID;
                }else if(district == "Steamworks")
                {
                    SteamLots sL = (SteamLots)findObj.GetComponent("SteamLots");
                    oud.steam = true;
                    list = sL.lots;
                    prefabString = "Steam";
                    st.steam = distID;
                }else if(district == "Capitoline Hill")
                {
                    CapHillLots chL = (CapHillLots)findObj.GetComponent("CapHillLots");
                    oud.capHill = true;
                    list = chL.lots;
                    prefabString = "CapHill";
                    st.capHill = distID;
                }else if(district == "Artillery Towers")
                {
                    ArtTowLots atL = (ArtTowLots)findObj.GetComponent("ArtTowLots");
                    oud.artTow = true;
                    list = atL.lots;
                    prefabString = "ArtTow";
                    st.artTow = distID;
                }else if(district == "Grand Promenade")
                {
                    GrandPromLots gpL = (GrandPromLots)findObj.GetComponent("GrandPromLots");
                    oud.grandProm = true;
                    list = gpL.lots;
                    prefabString = "GrandProm";
                    st.grandProm = distID;
                }else if(district == "Monument District")
                {
                    MonumentLots mL = (MonumentLots)findObj.GetComponent("MonumentLots");
                    oud.monument = true;
                    list = mL.lots;
                    prefabString = "Monument";
                    st.monument = distID;
                }else if(district == "Warehouse District")
                {
                    WarehouseLots wL = (WarehouseLots)findObj.GetComponent("WarehouseLots");
                    oud.warehouse = true;
                    list = wL.lots;
                    prefabString = "Warehouse";
                    st.warehouse = distID;
                }else if(district == "Palatine Hill")
                {
                    PalHillLots phL = (PalHillLots)findObj.GetComponent("PalHillLots");
                    oud.palHill = true;
                    list = phL.lots;
                    prefabString = "PalHill";
                    st.palHill = distID;
                }else if(district == "Aventine Hill")
                {
                    AveHillLots ahL = (AveHillLots)findObj.GetComponent("AveHillLots");
                    oud.aveHill = true;
                    list = ahL.lots;
                    prefabString = "AveHill";
                    st.aveHill = distID;
                }else if(district == "Piazza della Signoria")
                {
                    PiazSigLots psiL = (PiazSigLots)findObj.GetComponent("PiazSigLots");
                    oud.piazSig = true;
                    list = psiL.lots;
                    prefabString = "PiazSig";
                    st.piazSig = distID;
                }else if(district == "Star Fortifications")
                {
                    StarFortLots sfL = (StarFortLots)findObj.GetComponent("StarFortLots");
                    oud.starFort = true;
                    list = sfL.lots;
                    prefabString = "StarFort";
                    st.starFort = distID;
                }else if(district == "Vatican Hill")
                {
                    VatHillLots vhL = (VatHillLots)findObj.GetComponent("VatHillLots");
                    oud.vatHill = true;
                    list = vhL.lots;
                    prefabString = "VatHill";
                    st.vatHill = distID;
                }
       


                // The short-circuit || keeps list[0] from being read on an empty list; a null
                // first slot is treated as a district with no lots set up.
                if (list.Count == 0 || list[0] == null)
                {
                    Debug.Log(district + " is not avalable for Building Placement");
                }
                else
                {
                    GameObject districtObj;
                    DistTrigger distTrig;
                    Vector3 myPosition = new Vector3();
                    Quaternion rotation = new Quaternion();
                    // lot must be below list.Count or ArrayList throws
                    // ArgumentOutOfRangeException; an element that is not a GameObject becomes
                    // null and fails on the parent lookup.
                    GameObject hexHolder = list[lot] as GameObject;
                    bool notActive = false;
                    // The lot hex's parent is taken as the district object, so every lot hex must
                    // sit directly under its district in the hierarchy.
                    districtObj = (hexHolder.transform.parent).gameObject;
                    distTrig = districtObj.GetComponent<DistTrigger>();
                    // Only the call for lot 0 announces the district, so the district object hears
                    // GetDID once per district, assuming lot 0 is built.
                    if (lot == 0)
                    {
                        Debug.Log("The Current District is " + districtObj.transform.name);
                        // SendMessage calls GetDID on every script of the district object; with
                        // the default option Unity logs an error if no script has that method.
                        districtObj.SendMessage("GetDID", distID);
                    }
                    myPosition = hexHolder.transform.position;
                    // Lifts the building 0.45 units above the hex; a hex at y 2.0 puts the
                    // building at y 2.45.
                    myPosition[1] = myPosition[1] + .45f;
                    // Buildings take the hex's rotation, while terrain pieces below are placed
                    // with Quaternion.identity.
                    rotation = hexHolder.transform.rotation;

                    
                    // The construction frame path is the first value of pC. The Default,
                    // Exclusive and linked branches below overwrite it, so it is set again
                    // after those branches.
                    if (underC == "yes")
                    {
                        pC = "Prefabs/Construction Frame 3";
                    }



                    // Type is compared with ordinary string equality, so a null Type matches none
                    // of the three named cases and goes to the last branch.
                    if (Type == config)

                    {
                        // Example: lvl 3 and name Forge give Prefabs/Complete Plots/Defaults/Rank
                        // 3 Forge.
                        pC = "Prefabs/Complete Plots/Defaults/Rank " + lvl + " " + BuildName;     // Sets path for prefab
                        // The rank 1 path is the fallback used when no prefab exists for the
                        // current rank.
                        pS = "Prefabs/Complete Plots/Defaults/Rank 1 " + BuildName;
                        // The Default branch is the only one that fills gC, the current-rank
                        // terrain path.
                        gC = "Prefabs/Complete Plots/Defaults/Rank " + lvl + " " + BuildName + " Terrain";
                        gS = "Prefabs/Complete Plots/Defaults/Rank 1 " + BuildName + " Terrain";
                    }else if (Type == exc)
                    {
                        // Exclusive buildings have no current-rank terrain path, so gC keeps the
                        // value it was given above.
                        pC = "Prefabs/Complete Plots/Exclusives/Rank " + lvl + " " + BuildName;     // Sets path for prefab
                        pS = "Prefabs/Complete Plots/Exclusives/Rank 1 " + BuildName;
                        gS = "Prefabs/Complete Plots/Exclusives/Rank 1 " + BuildName + " Terrain";
                    }


                    else if (Type == mt)
                    {
                        // An empty bonus lot gets no building: its hex is made visible and no
                        // prefab path is set here.
                        Debug.Log("Activating Empty Bonus Lot " + hexHolder.transform.name);
                        hexHolder.GetComponent<Renderer>().enabled = true;
                        // Stops the renderer on this hex from being switched off at the end.
                        notActive = true;
                    }
                    else
                    {
                        // Any Type other than Default, Exclusive or empty, including null, uses
                        // the Linked Rank 1 folder.
                        pC = "Prefabs/Complete Plots/Linked Rank 1/Rank " + lvl + " " + BuildName;     // Sets path for prefab
                        pS = "Prefabs/Complete Plots/Linked Rank 1/Rank 1 " + BuildName;
                        gS = "Prefabs/Complete Plots/Linked Rank 1/Rank 1 " + BuildName + " Terrain";
                    }

                    // Applied after the type branches so the construction frame is tried first; pS
                    // still holds the rank 1 building as the fallback if the frame cannot be
                    // loaded.
                    if (underC == "yes")
                    {
                        pC = "Prefabs/Construction Frame 3";
                    }

                    // These values go to the error log channel, so they appear as errors in the
                    // console on every placement.
                    Debug.LogError(lvl);
                    Debug.LogError(BuildName);
                    Debug.LogError(lName);

                    
                    // Fallback order is current-rank building, rank 1 building, current-rank
                    // terrain, rank 1 terrain; only the first path that loads is instantiated and
                    // receives the building data and tag.
                    if (Resources.Load(pC) != null)     //if there's a prefab 
                    {
                        // The loaded prefab must carry a BuildingData component, or each of the
                        // following assignments throws NullReferenceException.
                        GameObject setting = Instantiate(Resources.Load(pC), myPosition, rotation) as GameObject;
                        setting.name = BuildName + " " + lot;
                        // These fields copy the decoded record onto the scene object so later code
                        // can read its level, name, owner, district id, record id, lot and
                        // district from BuildingData.
                        setting.GetComponent<BuildingData>().dataLevel = lvl;
                        setting.GetComponent<BuildingData>().dataName = BuildName;
                        setting.GetComponent<BuildingData>().dataOwner = lName;
                        setting.GetComponent<BuildingData>().dID = distID;
                        setting.GetComponent<BuildingData>().dataID = iD;
                        setting.GetComponent<BuildingData>().Lot = lot;
                        setting.GetComponent<BuildingData>().district = district;

                        // Unity throws when assigning a tag that is not defined in the project's
                        // tag list, so every value used here must exist there.
                        setting.tag = prefabString;

                    }else if (Resources.Load(pS) != null)     //if there's a prefab 
                    {
                        // Same data transfer as above, for the rank 1 building used when the
                        // current-rank prefab is absent.
                        GameObject setting = Instantiate(Resources.Load(pS), myPosition, rotation) as GameObject;
                        setting.name = BuildName + " " + lot;

                        setting.GetComponent<BuildingData>().dataLevel = lvl;
                        setting.GetComponent<BuildingData>().dataName = BuildName;
                        setting.GetComponent<BuildingData>().dataOwner = lName;
                        setting.GetComponent<BuildingData>().dID = distID;
                        setting.GetComponent<BuildingData>().dataID = iD;
                        setting.GetComponent<BuildingData>().Lot = lot;
                        setting.GetComponent<BuildingData>().district = district;

                        setting.tag = prefabString;

                    }
                    else if (Resources.Load(gC) != null)     //if there's a prefab 
                    {
                        
                        // Terrain prefabs ignore the hex rotation and are placed at the identity
                        // rotation.
                        GameObject setting = Instantiate(Resources.Load(gC), myPosition, Quaternion.identity) as GameObject;
                        setting.name = BuildName + " Terrain " + lot;
                        // Only this later name assignment remains, giving names such as Forge 4.
                        setting.name = BuildName + " " + lot;
                        setting.GetComponent<BuildingData>().dataLevel = lvl;
                        setting.GetComponent<BuildingData>().dataName = BuildName;
                        setting.GetComponent<BuildingData>().dataOwner = lName;
                        setting.GetComponent<BuildingData>().dID = distID;
                        setting.GetComponent<BuildingData>().dataID = iD;
                        setting.GetComponent<BuildingData>().Lot = lot;
                        setting.GetComponent<BuildingData>().district = district;

                        setting.tag = prefabString;

                    }else if(Resources.Load(gS) !=null)
                    {
                        
                        // Last fallback: with no building prefab, the rank 1 terrain carries the
                        // building data and tag itself.
                        GameObject setting = Instantiate(Resources.Load(gS), myPosition, Quaternion.identity) as GameObject;
                        setting.name = BuildName + " Terrain " + lot;
                        setting.name = BuildName + " Terrain " + lot;
                        // The earlier two assignments are replaced, so the object ends up named
                        // BuildName, a space and the lot, as in the other branches.
                        setting.name = BuildName + " "+ lot;

                        setting.GetComponent<BuildingData>().dataLevel = lvl;
                        setting.GetComponent<BuildingData>().dataName = BuildName;
                        setting.GetComponent<BuildingData>().dataOwner = lName;
                        setting.GetComponent<BuildingData>().dID = distID;
                        setting.GetComponent<BuildingData>().dataID = iD;
                        setting.GetComponent<BuildingData>().Lot = lot;
                        setting.GetComponent<BuildingData>().district = district;

                        setting.tag = prefabString;
                    }
                    // Runs regardless of which prefab the chain above used, adding a separate
                    // terrain object at the same position.
                    if(Resources.Load(gC) != null)
                    {
                        
                        GameObject setting = Instantiate(Resources.Load(gC), myPosition, Quaternion.identity) as GameObject;
                        // Terrain objects are named with Terrain before the lot, for example Forge
                        // Terrain 4, and get no BuildingData values or tag.
                        setting.name = BuildName + " Terrain " + lot;
                    }
                    else if(Resources.Load(gS) != null)
                    {
                        
                        GameObject setting = Instantiate(Resources.Load(gS), myPosition, Quaternion.identity) as GameObject;
                        setting.name = BuildName + " Terrain " + lot;
                    }
                   
                    // Every placement except an empty bonus lot hides the hex under the new
                    // building.
                    if (!notActive)
                    {
                        hexHolder.GetComponent<Renderer>().enabled = false; //empty ground plane set to off
                        
                    }

                    // Written on every call, so after several buildings GetCharID holds the distID
                    // of the most recent one; the object must exist and be active for Find to
                    // return it.
                    GameObject er = GameObject.Find("HoldingtheID");
                    GetCharID gID = er.GetComponent<GetCharID>();
                    gID.dID = distID;

                }

            }

        }
    }
}
