/*
 * Collects the scene's district objects into one ordered list. Start looks up each district
 * GameObject by its scene name and stores it in a public field. It then appends each one to
 * distIndex in a fixed order of 20 entries, so a position in distIndex identifies a district. The
 * public string fields hold fixed building names whose field names mirror the district fields, and
 * Start does not read them.
 */
using UnityEngine;
using System.Collections;
using MiniJSON2;


public class DistrictIndex : MonoBehaviour	
{
	public GameObject Fields;
	public GameObject Fish;
	public GameObject Forest;
	public GameObject Palisade;
	public GameObject Res;
	public GameObject HighSt;
	public GameObject MainGate;
	public GameObject Mines;
	public GameObject Stockyd;
	public GameObject TownSq;
	public GameObject Canal;
	public GameObject MktPlace;
	public GameObject Plaza;
	public GameObject Spott;
	public GameObject Temple;
	public GameObject CentComm;
	public GameObject FieldMars;
	public GameObject InnCourt;
	public GameObject MilPort;
	public GameObject Port;
	
	/// <summary>
	/// Entries follow the order of the Add calls in Start, so index 0 is Fields, index 9 is TownSq
	/// and index 19 is Port.
	/// </summary>
	public ArrayList distIndex = new ArrayList ();
	
	/// <summary>
	/// Because these fields are public, values serialized in the inspector replace these initial
	/// strings.
	/// </summary>
	public string fields = "Granary";
	public string fish = "Boat Launch";
	public string forest = "Lodge";
	
	public string pal = "Palisade Line";
	
	public string res = "Community Center";
	public string highSt = "General Store";
	public string mainGate = "Barbican";
	public string mines = "Sorting Station";
	public string stockYd = "Auction House";
	public string townSq = "Courthouse";
	
	public string canal = "Canal Infrustructure";
	public string mktPlace = "Forum";
	public string plaza = "Central Fountain";
	public string spott = "Cartographer's Tent";
	public string temple = "Pantheon";
	
	public string centComm = "Dining Hall";
	public string fieldMars = "Piazza Navona";
	public string innCourt = "Great Hall";
	
	public string milPort = "Harbor";
	
	public string port = "Port Authority Office";
	
	// Use this for initialization
	void Start ()
	{
		// GameObject.Find returns null when no active object has that name, so a missing or
		// inactive district leaves a null field and a null slot in distIndex.
		Fields = GameObject.Find ("Fields");
		Fish = GameObject.Find ("Fishing Outpost");
		Forest = GameObject.Find ("Forest Outpost");

		Palisade = GameObject.Find ("Palisade");
		Res = GameObject.Find ("Residential");
		HighSt = GameObject.Find ("High Street");
		MainGate = GameObject.Find ("Main Gate");
		Mines = GameObject.Find ("Mines");
		Stockyd = GameObject.Find ("Stockyards");
		TownSq = GameObject.Find ("Town Square");
		
		Canal = GameObject.Find ("Canal");
		MktPlace = GameObject.Find ("Marketplace");
		Plaza = GameObject.Find ("Plaza");
		Spott = GameObject.Find ("Spotting Towers");
		Temple = GameObject.Find ("Temple District");
		
		CentComm = GameObject.Find ("Central Commons");
		FieldMars = GameObject.Find ("Field of Mars");
		InnCourt = GameObject.Find ("Inner Courtyard");
		
		MilPort = GameObject.Find ("MilPort District");
		
		Port = GameObject.Find ("Port District");

		distIndex.Add (Fields);
		distIndex.Add (Fish);
		distIndex.Add (Forest);
		distIndex.Add (Palisade);
		distIndex.Add (Res);
		distIndex.Add (HighSt);
		distIndex.Add (MainGate);
		distIndex.Add (Mines);
		distIndex.Add (Stockyd);
		distIndex.Add (TownSq);
		distIndex.Add (Canal);
		distIndex.Add (MktPlace);
		distIndex.Add (Plaza);
		distIndex.Add (Spott);
		distIndex.Add (Temple);
		distIndex.Add (CentComm);
		distIndex.Add (FieldMars);
		distIndex.Add (InnCourt);
		distIndex.Add (MilPort);
		distIndex.Add (Port);
		
		Debug.Log(distIndex);
		}
	}
