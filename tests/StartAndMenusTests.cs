/*
 * Drives each start-up and menu component through the test host. A scene is reset by name, the
 * component is placed with Make, and simulated time, frames, hovers and IMGUI clicks are fed in.
 * The test then checks the scenes loaded, files written, URLs opened or quit flag. Each test
 * relies on GameTest for a fresh engine and a new, empty data folder, so the agreement file can be
 * seeded or looked for in dataPath.
 */
using System.IO;
using UnityEngine;
using Xunit;

// The start, the licence agreement and the IMGUI menus.
public class StartAndMenusTests : GameTest {
	[Fact]
	public void StartMovesOnToTheAgreementOrIntoTheWorldAfterItsWait() {
		Host.Reset("MusicStarter");
		Make("Starter", typeof(SceneChanger1));
		// The wait ends somewhere between 1.5 s and 2.1 s, so nothing loads after the first step
		// and the agreement loads after the second.
		Host.RunFor(1.5f);
		Assert.Empty(Host.LoadedScenes);
		Host.RunFor(0.6f);
		Assert.Equal(new[] { "EulaScene" }, Host.LoadedScenes);

		Host.Reset("MainWorld");
		Make("Starter", typeof(InstancePortal), typeof(SceneChanger1));
		Host.RunFor(2.1f);
		Assert.Equal(new[] { "FieldsStartScene_At" }, Host.LoadedScenes);
	}

	[Fact]
	public void AgreementWaitsForTheClickThenRecordsItAndGoesToTheMainMenu() {
		Host.Reset("EulaScene");
		GameObject button = Make("Agree", typeof(MeshRenderer), typeof(EulaAgreement));
		Host.Frames(50);
		Assert.Empty(Host.LoadedScenes);
		Assert.Empty(Directory.GetFiles(dataPath));

		// A click with nothing hovered must not count as agreeing.
		Input.Click();
		Host.Frame();
		Assert.Empty(Host.LoadedScenes);

		Host.Hover(button);
		Input.Click();
		Host.Frame();
		Assert.Equal(new[] { "MainMenu" }, Host.LoadedScenes);
		Assert.StartsWith("Eula agreed to at ", File.ReadAllText(Path.Combine(dataPath, "BruneSettings.txt")));
	}

	[Fact]
	public void AgreementOnRecordGoesStraightToTheMainMenu() {
		// Writing the record before the reset lets the agreement skip the click on its first
		// frame.
		File.WriteAllText(Path.Combine(dataPath, "BruneSettings.txt"), "Eula agreed to at earlier");
		Host.Reset("EulaScene");
		Make("Agree", typeof(MeshRenderer), typeof(EulaAgreement));
		Host.Frame();
		Assert.Equal(new[] { "MainMenu" }, Host.LoadedScenes);
	}

	[Fact]
	public void MainMenuPlayLoadsTheMapAndQuitQuits() {
		Host.Reset("MainMenu");
		Make("Menu", typeof(MainMenu));
		Input.ClickGUI(Screen.width * 0.85f, Screen.height * 0.15f);
		Host.Frame();
		Assert.Equal(new[] { "Terrain Map 2" }, Host.LoadedScenes);

		Make("Menu", typeof(MainMenu));
		Input.ClickGUI(Screen.width * 0.85f, Screen.height * 0.63f);
		Host.Frame();
		Assert.True(Host.Quit);
		// After quitting, a further click must load nothing, so the list still holds only the map.
		Input.ClickGUI(10, 10);
		Host.Frame();
		Assert.Single(Host.LoadedScenes);
	}

	[Fact]
	public void OptionsWebButtonOpensThePageAndBackButtonGoesToTheMainMenu() {
		Host.Reset("OptMenu");
		Make("Menu", typeof(OptMenu));
		Input.ClickGUI(Screen.width * 0.85f, Screen.height * 0.9f);
		Host.Frame();
		Assert.Equal(new[] { "http://www.gamestudio.example" }, Host.OpenedURLs);

		Host.Reset("Credits");
		Make("Main Camera/SoundOptions");
		Make("Looping Music", typeof(SoundOptions.Sound_Master));
		Make("Back", typeof(BackButtonGui));
		Host.Frame();
		GameObject panel = GameObject.Find("Looping Music").GetComponent<SoundOptions.Sound_Master>().overMenu;
		Assert.False(panel.activeSelf);
		// The panel starts hidden; a click at (180, 15) shows it, and one at (60, 15) goes back.
		Input.ClickGUI(180, 15);
		Host.Frame();
		Assert.True(panel.activeInHierarchy);
		Input.ClickGUI(60, 15);
		Host.Frame();
		Assert.Equal(new[] { "MainMenu" }, Host.LoadedScenes);
	}
}
