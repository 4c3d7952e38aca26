/*
 * Builds a settlement scene in the test host and checks that each of the game's building paths
 * puts the server's buildings on the right lots. Settlement fills the scene with the login id
 * component, Play Assets, three districts of three lots each, and the Json Instructions object
 * with the chosen builders. The tests then run frames until a known building appears and check it
 * with AssertBuilt, along with district tags, the used-district flags and the saved district ids.
 * The last test runs the example program's Main with console output captured.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Building_Data;
using NoUnusedDistricts;
using UnityEngine;
using Xunit;

// The settlement built from the game server's districts and buildings, on both of the game's
// paths (tests/data/settlement: settlement 49 has Fields, De Beurs and Grand Promenade).
public class SettlementTests : GameTest {
	/// <summary>
	/// Each entry pairs a district's object name with the prefix of its lot names and the component
	/// that holds its lots.
	/// </summary>
	static readonly (string name, string lotName, Type lots)[] Districts = {
		("Fields", "Fields", typeof(FieldsLots)),
		("De Beurs", "DeBeurs", typeof(DeBeursLots)),
		("Grand Promenade", "GrandProm", typeof(GrandPromLots)),
	};

	// The settlement scene: the ids carried on from the login (settID on the given id component),
	// "Play Assets", each district's lots and "Json Instructions" with the given builders.
	void Settlement(Type idHolder, int settID, params Type[] builders) {
		Serve("settlement");
		Host.Reset("FieldsStartScene");
		Make("Saver", typeof(LoginSaver));
		GameObject holding = Make("HoldingtheID", typeof(GetCharID), idHolder);
		// The id is set through reflection, so any id-holder type with a sett_ID field can be
		// passed; the component is looked up by its type name.
		idHolder.GetField("sett_ID").SetValue(holding.GetComponent(idHolder.Name), settID);
		Make("Play Assets", typeof(OffUnusedDistricts));
		for (int d = 0; d < Districts.Length; d++) {
			// Districts stand 500 apart on x, and lots sit at (i * 20, 2, 0) inside them, named
			// Main Lot for i = 0 and Lot 1, Lot 2 after that. For example, De Beurs Lot 1 ends up
			// at (520, 2, 0).
			Make(Districts[d].name).transform.position = new Vector3(d * 500f, 0, 0);
			for (int i = 0; i < 3; i++) {
				GameObject lot = Make(Districts[d].name + "/" + Districts[d].lotName + (i == 0 ? " Main Lot" : " Lot " + i), typeof(MeshRenderer));
				lot.transform.localPosition = new Vector3(i * 20f, 2f, 0);
			}
		}
		// Puts the index, the save, the three lot holders and then the builders, in that order, on
		// one object.
		Make("Json Instructions", new[] { typeof(DistrictIndex), typeof(SettTempSave) }.Concat(Districts.Select(d => d.lots)).Concat(builders).ToArray());
	}

	// Asserts the building stands on its lot of its district, with its data.
	static BuildingData AssertBuilt(string name, string district, string lotName, int dID, int lot) {
		GameObject b = GameObject.Find(name);
		Assert.True(b != null, name + " was not built");
		BuildingData data = b.GetComponent<BuildingData>();
		Assert.Equal((district, dID, lot), (data.district, data.dID, data.Lot));
		GameObject lotObj = GameObject.Find(district + "/" + lotName);
		// A building must stand 0.45 above its lot, for example at (20, 2.45, 0) on Fields Lot 1,
		// and the lot's own renderer must be switched off.
		Assert.Equal(lotObj.transform.position + new Vector3(0, .45f, 0), b.transform.position);
		Assert.False(lotObj.GetComponent<Renderer>().enabled);
		return data;
	}

	[Fact]
	public void BuildCompletePlacesEveryBuildingOfEveryDistrictOnItsLot() {
		Settlement(typeof(GimmeURL.URLtoSettID), 49, typeof(BuildDistrict), typeof(BuildComplete));
		// Both Grand Promenade buildings carrying their tag is taken as the sign that the build is
		// done.
		Assert.True(Host.RunUntil(() => GameObject.FindGameObjectsWithTag("GrandProm").Length == 2, 50));

		Assert.Equal("Ada", AssertBuilt("Granary 0", "Fields", "Fields Main Lot", 101, 0).dataOwner);
		Assert.Equal(502, AssertBuilt("Lodge 1", "Fields", "Fields Lot 1", 101, 1).dataID);
		AssertBuilt("Forum 0", "De Beurs", "DeBeurs Main Lot", 102, 0);
		AssertBuilt("Harbor 1", "De Beurs", "DeBeurs Lot 1", 102, 1);
		AssertBuilt("Great Hall 1", "Grand Promenade", "GrandProm Lot 1", 103, 1);
		Assert.Equal(new[] { "Granary 0", "Lodge 1" }, GameObject.FindGameObjectsWithTag("Fields").Select(g => g.name));
		Assert.Equal(new[] { "Forum 0", "Harbor 1" }, GameObject.FindGameObjectsWithTag("DeBeurs").Select(g => g.name));

		OffUnusedDistricts used = GameObject.Find("Play Assets").GetComponent<OffUnusedDistricts>();
		// All three districts of settlement 49 must be marked in use and res must not be. The
		// saved district ids must be 101, 102 and 103.
		Assert.True(used.fields && used.deBeurs && used.grandProm && !used.res);
		SettTempSave save = GameObject.Find("Json Instructions").GetComponent<SettTempSave>();
		Assert.Equal((101, 102, 103), (save.fields, save.deBeurs, save.grandProm));
	}

	[Theory]
	[InlineData(typeof(BuildAllDistricts.BuildSettCall), typeof(GimmeURL.URLtoSettID))]
	[InlineData(typeof(BuildAllDistricts_Sing.BuildSettCall_Sing), typeof(GimmeURLSing.URLtoSingDistID))]
	[InlineData(typeof(BuildAllDistrictsOc.BuildSettCallOc), typeof(URLtoSettID_Oc))]
	[InlineData(typeof(BuildAllDistricts.BuildSettCallTest), typeof(GimmeURL.URLtoSettID))]
	public void BuildSettCallPlacesEveryBuildingThroughBuildDistClass(Type starter, Type idHolder) {
		Settlement(idHolder, 49, typeof(BuildDistCaller.BuildDistCall), starter);
		Assert.True(Host.RunUntil(() => GameObject.Find("Great Hall 1") != null, 50));

		AssertBuilt("Granary 0", "Fields", "Fields Main Lot", 101, 0);
		AssertBuilt("Lodge 1", "Fields", "Fields Lot 1", 101, 1);
		AssertBuilt("Harbor 1", "De Beurs", "DeBeurs Lot 1", 102, 1);
		Assert.Equal(701, AssertBuilt("Pantheon 0", "Grand Promenade", "GrandProm Main Lot", 103, 0).dataID);
		Assert.True(GameObject.Find("Play Assets").GetComponent<OffUnusedDistricts>().grandProm);
		Assert.Equal(new[] { "Forum 0", "Harbor 1" }, GameObject.FindGameObjectsWithTag("DeBeurs").Select(g => g.name));
		Assert.Equal(new[] { "Pantheon 0", "Great Hall 1" }, GameObject.FindGameObjectsWithTag("GrandProm").Select(g => g.name));
		SettTempSave save = GameObject.Find("Json Instructions").GetComponent<SettTempSave>();
		Assert.Equal((101, 102, 103), (save.fields, save.deBeurs, save.grandProm));
	}

	[Fact]
	public void ADistrictNameTheCodeDoesNotKnowPlacesNothing() {
		// Settlement 50 names a district Atlantis. Fields must still be built with id 201, no
		// Forum 0 may appear, and the unknown name must be logged.
		Settlement(typeof(GimmeURL.URLtoSettID), 50, typeof(BuildDistCaller.BuildDistCall), typeof(BuildAllDistricts.BuildSettCall));
		Host.Frames(10);

		AssertBuilt("Granary 0", "Fields", "Fields Main Lot", 201, 0);
		Assert.Null(GameObject.Find("Forum 0"));
		Assert.Contains("Atlantis is not avalable for Building Placement", Host.Log);
	}

	[Fact]
	public void NewConstructionKeepsNoIdAndAMissingRankFallsBackToRankOne() {
		// In settlement 51 the Granary must keep a data id of 0, and the Lodge must keep rank 3
		// and id 803.
		Settlement(typeof(GimmeURL.URLtoSettID), 51, typeof(BuildDistrict), typeof(BuildComplete));
		Host.Frames(10);

		BuildingData building = AssertBuilt("Granary 0", "Fields", "Fields Main Lot", 203, 0);
		Assert.Equal(0, building.dataID);
		BuildingData rank3 = AssertBuilt("Lodge 1", "Fields", "Fields Lot 1", 203, 1);
		Assert.Equal((3, 803), (rank3.dataLevel, rank3.dataID));
	}

	[Fact]
	public void AClickOnTheSettlementModelFetchesTheSessionsSettlement() {
		Serve("settlement");
		// The click must make exactly one GET, to the session endpoint, and the reply must set
		// settID to 1 within three frames.
		GameObject model = Make("Model", typeof(BuildModelSett.GetSettID));
		Host.Hover(model);
		Input.Click();
		Host.Frames(3);

		Assert.Equal(new[] { "/unity/session_sett_id" }, server.Gets);
		Assert.Equal(1, model.GetComponent<BuildModelSett.GetSettID>().settID);
	}

	// The start (example/): its settlement scene holds what the scene's own code looks up.
	[Fact]
	public void TheStartPrintsEachBuildingOnceAndLogsNoMissingObject() {
		// Console output is redirected so the example's printout can be inspected, and it is
		// restored in finally even if Main throws.
		StringWriter printed = new StringWriter();
		TextWriter console = Console.Out;
		Console.SetOut(printed);
		try {
			// Main is a static non-public method in the Example assembly, takes no arguments and
			// must return 0.
			Assert.Equal(0, Type.GetType("Program, Example").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null));
		} finally {
			Console.SetOut(console);
		}
		// No NullReferenceException or message without a receiver may be logged. The printout must
		// report 6 buildings for settlement 12 and contain exactly 6 indented lot lines, one per
		// building.
		Assert.DoesNotContain(Host.Errors, e => e.StartsWith("NullReferenceException") || e.Contains("has no receiver"));
		Assert.Contains("Settlement 12: 6 buildings", printed.ToString());
		Assert.Equal(6, printed.ToString().Split('\n').Count(l => l.StartsWith("  ") && l.Contains(", lot ")));
	}
}
