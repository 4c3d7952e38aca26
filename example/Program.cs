// The start: the host's part, no more. It serves data/ from the game server stand-in, logs in through
// the settlement web view as a user would, and, when the game loads the settlement scene, lays out
// the objects that scene holds. The game's own classes then build the settlement; the host prints it.
using System;
using System.IO;
using System.Linq;
using Stubs;
using UnityEngine;

static class Program {
	// The page the login reaches: its address ends in the settlement's id.
	const string LoginPage = "http://game.example/p/settlement/12";

	// The districts of the data: scene object, the name its lots carry, its lots component, the tag
	// its buildings get, and where it lies.
	static readonly (string name, string lotName, Type lots, string tag, float x)[] Districts = {
		("Fields", "Fields", typeof(FieldsLots), "Fields", 0f),
		("Residential", "Res", typeof(ResLots), "Res", 600f),
	};
	const int LotsPerDistrict = 4;
	// The map pieces that the scene's MapSheet finds under it, one a district.
	const string MapPieces = "Fields Fish Forest Residential Palisade TownSq HighSt Mines StockYd MainGate MktPlc Temple Plaza Spott Canal InnCourt CentComm MilPort Port FieldMars IntRoads ChampFaire PoorQt InnWalls ParadeGrd ServSect Ent Park MerchQt SiegeWorks MidTown Blvd RangeTow Downtown Commercial Industrial Leisure MilitiaComp ExtRoads OutWalls Banking Foreign Suburb Acropolis DeBeurs EsqHill Shipyard University DefTunnels Highways Printing RailNet Steam CapHill ArtTow GrandProm Monument Warehouse PalHill AveHill PiazSig StarFort VatHill";

	static int Main() {
		using GameServer server = new GameServer(Path.Combine(AppContext.BaseDirectory, "data"));
		Environment.SetEnvironmentVariable("GAME_SERVER", server.Url);

		// The login scene: the saver, the object that carries the ids on, and the web view.
		Host.Reset("SettCallView_Full");
		Host.OnSceneLoad = scene => { if (scene == "FieldsStartScene") SettlementScene(); };
		new GameObject("Saver").AddComponent<LoginSaver>();
		GameObject holding = new GameObject("HoldingtheID") { tag = "Holding" };
		holding.AddComponent<GimmeURL.URLtoSettID>();
		holding.AddComponent<GetCharID>();
		GameObject view = new GameObject("SettCallView");
		view.AddComponent<CoherentUIView>();
		view.AddComponent<CurrentPage>().myHolding = holding;
		Host.RunFor(1f);
		view.GetComponent<CoherentUIView>().View.Load(LoginPage);

		if (!Host.RunUntil(() => Host.Scene == "FieldsStartScene", 1000)) {
			Console.WriteLine("The login never reached the settlement scene.");
			return 1;
		}
		Host.RunUntil(() => Built().Length > 0, 500);
		Host.RunFor(1f);

		var buildings = Built();
		Console.WriteLine();
		Console.WriteLine("Settlement " + holding.GetComponent<GimmeURL.URLtoSettID>().sett_ID + ": " + buildings.Length + " buildings");
		foreach (var b in buildings) {
			Building_Data.BuildingData d = b.GetComponent<Building_Data.BuildingData>();
			Console.WriteLine("  " + d.district + " (district " + d.dID + "), lot " + d.Lot + ": " + b.name
				+ ", rank " + d.dataLevel + ", owner " + d.dataOwner + ", building id " + d.dataID
				+ string.Format(", at ({0:0.##}, {1:0.##}, {2:0.##})", b.transform.position.x, b.transform.position.y, b.transform.position.z));
		}
		return buildings.Length > 0 ? 0 : 1;
	}

	// What the settlement scene holds for the code to find.
	static void SettlementScene() {
		new GameObject("Play Assets").AddComponent<NoUnusedDistricts.OffUnusedDistricts>();
		GameObject map = new GameObject("MapSheet");
		map.AddComponent<MapSheet>();
		foreach (string piece in MapPieces.Split(' ')) new GameObject("SettMap_" + piece).transform.parent = map.transform;
		new GameObject("Player") { tag = "Player" };
		foreach (var d in Districts) {
			GameObject district = new GameObject(d.name);
			district.transform.position = new Vector3(d.x, 0, 0);
			for (int i = 0; i < LotsPerDistrict; i++) {
				GameObject lot = new GameObject(d.lotName + (i == 0 ? " Main Lot" : " Lot " + i));
				lot.AddComponent<MeshRenderer>();
				lot.transform.parent = district.transform;
				lot.transform.localPosition = new Vector3(i * 20f, 0, 0);
			}
			district.AddComponent<DistTrigger>();
		}
		GameObject json = new GameObject("Json Instructions");
		json.AddComponent<DistrictIndex>();
		json.AddComponent<SettTempSave>();
		foreach (var d in Districts) json.AddComponent(d.lots);
		json.AddComponent<BuildDistrict>();
		json.AddComponent<BuildComplete>();
	}

	static GameObject[] Built() {
		return Districts.SelectMany(d => GameObject.FindGameObjectsWithTag(d.tag)).ToArray();
	}
}
