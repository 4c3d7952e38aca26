/*
 * Runs the game's player, option, loading and diagnostic components inside the test host. Each
 * test builds a small scene of named objects with Make and feeds it keys, clicks or pad input. It
 * then advances time with Host.Frame, Frames, RunFor or RunUntil and checks positions, rotations,
 * active flags, logs and files. Pad input goes through player 0 of Rewired, and keys and mouse
 * through Input. Scene loads are filled by the handler set on Host.OnSceneLoad.
 */
using System.IO;
using UnityEngine;
using Xunit;

// Walking and looking, the sound options, the loading overlays and timers,
// the leftovers and the scene roster.
public class PlayerAndOptionsTests : GameTest {
	/// <summary>
	/// Compares vectors by distance with a 0.01 tolerance, because positions reached by stepping
	/// through frames carry float rounding; on failure the message shows both values.
	/// </summary>
	static void Near(Vector3 expected, Vector3 actual) {
		Assert.True(Vector3.Distance(expected, actual) < 0.01f, "expected " + expected + ", was " + actual);
	}

	[Fact]
	public void FirstPersonWalksForwardTurnsAndTheMinimapFollows() {
		GameObject body = Make("Player", typeof(CharacterController), typeof(QETurning));
		body.tag = "Player";
		Make("Player/Player Camera/PointerCam/Pointer");
		Make("Player/Gamepad Map");
		Make("Player/LooksAtMap Cam");
		Make("Player/Character Sheet", typeof(CharSheetControl)).SetActive(false);
		Camera mini = Make("Minimap Follow Cam", typeof(Camera), typeof(MinimapCamFollow)).GetComponent<Camera>();
		// The controller is added last, after the child objects and the minimap camera already
		// exist in the scene.
		body.AddComponent<RewiredFirstP>();
		Rewired.Player pad = Rewired.ReInput.players.GetPlayer(0);

		// Full forward for one second must end at z = 3, a walk speed of three units per second.
		// The minimap camera is expected at (0, 40, 3): it tracks the body's x and z at a height
		// of 40.
		pad.SetAxis("Move Vertical", 1);
		Host.RunFor(1f);
		Near(new Vector3(0, 0, 3), body.transform.position);
		Near(new Vector3(0, 40, 3), mini.transform.position);

		pad.SetAxis("Move Vertical", 0);
		// Half a second of Turn Left must end at a yaw of 270, a 90 degree turn to the left. The 4
		// degree tolerance absorbs where the last frame falls.
		pad.SetButton("Turn Left", true);
		Host.RunFor(0.5f);
		Assert.Equal(270.0, body.transform.eulerAngles.y, 4.0);

		// Scrolling down must set the minimap size to 5, and left control must then set it to 15.
		Input.SetAxis("Mouse ScrollWheel", -1);
		Host.Frame();
		Assert.Equal(5f, mini.orthographicSize);
		Input.PressKey(KeyCode.LeftControl);
		Host.Frame();
		Assert.Equal(15f, mini.orthographicSize);
	}

	[Fact]
	public void ThirdPersonWalksOnKeysAndPadAndTheCameraFollowsBehind() {
		Make("ThrdPCamera/PointerCam/Pointer");
		GameObject cam = Make("ThrdPersonCam", typeof(CharCamFollow));
		GameObject body = Make("FemCaster", typeof(Animator), typeof(CharAnim), typeof(RewiredThirdP));
		// One second of W must carry the body to z = 5, with the follow camera at z = -5, ten
		// units behind. The walk flag must be set while moving.
		Input.PressKey(KeyCode.W);
		Host.RunFor(1f);
		Assert.Equal(5.0, body.transform.position.z, 0.2);
		Assert.Equal(-5.0, cam.transform.position.z, 0.2);
		Assert.True(body.GetComponent<Animator>().GetBool("walk"));

		Input.ReleaseKey(KeyCode.W);
		// Switching from keys to the pad, full reverse for one second must bring the body back to
		// z = 0, so both inputs move at five units per second.
		Rewired.Player pad = Rewired.ReInput.players.GetPlayer(0);
		pad.SetAxis("Move Vertical", -1);
		Host.RunFor(1f);
		Assert.Equal(0.0, body.transform.position.z, 0.2);
		pad.SetAxis("Move Vertical", 0);
		// E held for half a second turns right to a yaw of 90. With no movement input, the walk
		// flag must be cleared.
		Input.PressKey(KeyCode.E);
		Host.RunFor(0.5f);
		Assert.Equal(90.0, body.transform.eulerAngles.y, 4.0);
		Assert.False(body.GetComponent<Animator>().GetBool("walk"));
	}

	[Fact]
	public void WithTheMaleBodyTheCameraFollowsItAndTheTowerCompassFacesNorth() {
		Make("ThrdPCamera/PointerCam/Pointer");
		GameObject compass = Make("ThrdPCamera/Hud/Compass", typeof(CompassSpin));
		// North sits on the +x axis, so after one frame the compass must face (1, 0, 0). The male
		// body must then walk and be followed like the female one, with no errors logged.
		Make("North").transform.position = new Vector3(100, 0, 0);
		GameObject cam = Make("ThrdPersonCam", typeof(CharCamFollow));
		GameObject body = Make("MaleCommander", typeof(Animator), typeof(CharAnim), typeof(RewiredThirdP));
		Host.Frame();
		Near(new Vector3(1, 0, 0), compass.transform.forward);
		Input.PressKey(KeyCode.W);
		Host.RunFor(1f);
		Assert.Equal(5.0, body.transform.position.z, 0.2);
		Assert.Equal(-5.0, cam.transform.position.z, 0.2);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void OculusRigTurnsWalksTheBodyAndSwitchesModes() {
		GameObject rig = Make("Oculus Player/OVRPlayerController1", typeof(Collider), typeof(CharacterModes.CharacterBinder), typeof(OVRPlayerController_R));
		GameObject pointer = Make("Oculus Player/OVRPlayerController1/OVRCameraRig/RightEyeAnchor/Pointer");
		Make("Oculus Player/OVRPlayerController1/OVRCameraRig/CameraRight");
		GameObject body = Make("Oculus Player/First Person Controller Oc1", typeof(CharacterController), typeof(TurningWithOc2));
		body.AddComponent<RewiredOcP>();
		Rewired.Player pad = Rewired.ReInput.players.GetPlayer(0);

		// Half a second of Turn Left brings the rig to 270. The two frames after release give the
		// body time to take on the rig's yaw before the two are compared.
		pad.SetButton("Turn Left", true);
		Host.RunFor(0.5f);
		pad.SetButton("Turn Left", false);
		Host.Frames(2);
		Assert.Equal(270.0, rig.transform.eulerAngles.y, 4.0);
		Assert.Equal(rig.transform.eulerAngles.y, body.transform.eulerAngles.y, 0.1);

		// At yaw 270 forward points along -x, so a second of walking must move the body past x =
		// -2.5 while it stays at y = 0. The rig must be carried along to the body's position.
		pad.SetAxis("Move Vertical", 1);
		Host.RunFor(1f);
		pad.SetAxis("Move Vertical", 0);
		Host.Frame();
		Assert.Equal(0.0, body.transform.position.y, 0.01);
		Assert.True(body.transform.position.x < -2.5f, "walked " + body.transform.position);
		Near(body.transform.position, rig.transform.position);

		// The pointer starts hidden; Alpha3 must show it and CapsLock hide it again.
		Assert.False(pointer.activeSelf);
		Input.TapKey(KeyCode.Alpha3);
		Host.Frame();
		Assert.True(pointer.activeSelf);
		Input.TapKey(KeyCode.CapsLock);
		Host.Frame();
		Assert.False(pointer.activeSelf);
	}

	[Fact]
	public void OculusPointerModeTurnsTheHeadOnQAndStopsWhenTheButtonIsLetGo() {
		GameObject rig = Make("Oculus Player/OVRPlayerController1", typeof(Collider), typeof(CharacterModes.CharacterBinder), typeof(OVRPlayerController_R));
		Make("Oculus Player/OVRPlayerController1/OVRCameraRig/RightEyeAnchor/Pointer");
		Make("Oculus Player/First Person Controller Oc1", typeof(CharacterController)).AddComponent<RewiredOcP>();
		Rewired.Player pad = Rewired.ReInput.players.GetPlayer(0);
		pad.SetButton("Turn Left", true);
		Host.Frame();
		// Alpha3 is tapped while Turn Left is still held, so pointer mode is entered in the middle
		// of a turn.
		Input.TapKey(KeyCode.Alpha3);
		Host.Frames(2);
		pad.SetButton("Turn Left", false);
		Host.Frame();
		// After the button is let go, the yaw sampled here must not change over a further second,
		// so the turn must stop rather than keep running in pointer mode.
		float yaw = rig.transform.eulerAngles.y;
		Host.RunFor(1f);
		Assert.Equal(yaw, rig.transform.eulerAngles.y, 0.1);

		// Q held for half a second turns the head 90 degrees left. The modulo keeps the
		// expectation in the 0 to 360 range that eulerAngles reports; for example, a yaw of 10
		// gives 280.
		Input.PressKey(KeyCode.Q);
		Host.RunFor(0.5f);
		Input.ReleaseKey(KeyCode.Q);
		Host.RunFor(1f);
		Assert.Equal((yaw + 270) % 360, rig.transform.eulerAngles.y, 4.0);
	}

	[Fact]
	public void CompassKeepsFacingNorthAsThePlayerTurns() {
		// The compass is a child of the player's Hud, with North again on the +x axis.
		GameObject player = Make("Wilderness Character");
		GameObject compass = Make("Wilderness Character/Hud/Compass", typeof(CompassSpin));
		Make("North").transform.position = new Vector3(100, 0, 0);
		Host.Frame();
		Near(new Vector3(1, 0, 0), compass.transform.forward);
		// Turning the parent player to 270 must leave the compass's world forward unchanged.
		player.transform.rotation = Quaternion.Euler(0, 270, 0);
		Host.Frame();
		Near(new Vector3(1, 0, 0), compass.transform.forward);
	}

	[Fact]
	public void LookingHelpersFollowThePlayerTheirKeysAndTheHeadset() {
		GameObject player = Make("Player");
		player.tag = "Player";
		player.transform.position = new Vector3(5, 2, 7);
		GameObject north = Make("North", typeof(NorthPoint));
		north.transform.position = new Vector3(0, 30, 0);
		Make("LookCollider");
		Make("Hud", typeof(NoTriggers), typeof(CursorToggle));
		GameObject cam = Make("Main Camera");
		cam.transform.rotation = Quaternion.Euler(30, 0, 0);
		GameObject headset = Make("OVRCameraRig");
		headset.transform.rotation = Quaternion.Euler(0, 90, 0);
		GetOVR_Rotation copy = Make("Rotation").AddComponent<GetOVR_Rotation>();
		copy.mainCamera = cam;
		copy.OVRControl = headset;
		Host.Frame();
		// With the player at (5, 2, 7) and North starting at (0, 30, 0), one frame must give (5,
		// 30, 107). North keeps its height and moves to the player's x and to 100 past the
		// player's z.
		Near(new Vector3(5, 30, 107), north.transform.position);
		// The camera must take the headset's yaw of 90 and keep its 30 degree pitch: Euler(30, 90,
		// 0) looks along (cos 30, -sin 30, 0) = (0.866, -0.5, 0).
		Near(new Vector3(0.866f, -0.5f, 0), cam.transform.forward);

		// Z must remove LookCollider and left Alt must hide the cursor, both checked after two
		// frames. Right Alt must then lock the cursor.
		Input.TapKey(KeyCode.Z);
		Input.TapKey(KeyCode.LeftAlt);
		Host.Frames(2);
		Assert.Null(GameObject.Find("LookCollider"));
		Assert.False(Cursor.visible);
		Input.TapKey(KeyCode.RightAlt);
		Host.Frame();
		Assert.Equal(CursorLockMode.Locked, Cursor.lockState);
	}

	[Fact]
	public void SoundPanelTogglesOnOAndTheOptionsSceneSetsVolumeAndPause() {
		Host.Reset("MainMenu");
		Make("Main Camera/SoundOptions");
		// DontDestroyOnLoad keeps the music object, with its Sound_Master, through the later
		// LoadLevel.
		Object.DontDestroyOnLoad(Make("Looping Music", typeof(SoundOptions.Sound_Master)));
		ClientAPI.SetPlayerObject(Make("Player"));
		Host.Frame();
		// After the first frame the menu's sound panel must be hidden, and O must bring it back.
		Assert.Null(GameObject.Find("SoundOptions"));
		Input.TapKey(KeyCode.O);
		Host.Frame();
		Assert.NotNull(GameObject.Find("SoundOptions"));

		// Builds the options scene's panel, volume display, volume buttons and mute button when
		// LoadLevel loads it.
		Host.OnSceneLoad = scene => {
			Make("Main Camera/SoundOptions");
			Make("VolumeDisplay", typeof(TextMesh));
			Make("VDown", typeof(volumeControl.VolumeDown));
			Make("VUp", typeof(VolumeUp));
			Make("Mute", typeof(MeshRenderer), typeof(Sound_Button));
		};
		Application.LoadLevel("OptionsScene");
		Host.Frames(2);
		Assert.NotNull(GameObject.Find("SoundOptions"));
		TextMesh display = GameObject.Find("VolumeDisplay").GetComponent<TextMesh>();
		// Volume starts at 5/10. One click on VUp must show 6/10 and set the listener volume to
		// 0.6, a tenth per step.
		Assert.Equal("5/10", display.text);
		Host.Hover(GameObject.Find("VUp"));
		Input.Click();
		Host.Frames(2);
		Assert.Equal("6/10", display.text);
		Assert.Equal(0.6f, AudioListener.volume, 3);

		GameObject mute = GameObject.Find("Mute");
		Host.Hover(mute);
		Input.Click();
		Host.Frames(2);
		// Mute must pause the audio listener and swap the button to its NoSound material.
		Assert.True(AudioListener.pause);
		Assert.Equal("NoSound Button", mute.GetComponent<Renderer>().material.name);

		GameObject panel = GameObject.Find("SoundOptions");
		// Once SoundSceneStayOn holds the panel, O must no longer hide it.
		Make("Keep", typeof(SoundSceneStayOn)).GetComponent<SoundSceneStayOn>().soundOptions = panel;
		Input.TapKey(KeyCode.O);
		Host.Frames(2);
		Assert.True(panel.activeSelf);
	}

	[Fact]
	public void AfterARigSwitchOOpensAndClosesTheSoundPanelOfTheRigInUse() {
		Host.Reset("MainMenu");
		Make("Main Camera/SoundOptions");
		Object.DontDestroyOnLoad(Make("Looping Music", typeof(SoundOptions.Sound_Master)));
		GameObject first = null, third = null;
		// Each rig in the fields scene gets its own panel, and the third-person rig starts
		// switched off.
		Host.OnSceneLoad = scene => {
			first = Make("Wilderness Character/LooksAtMap Cam/SoundOptions");
			third = Make("ThrdPCamera/LooksAtMap Cam/SoundOptions");
			third.transform.root.gameObject.SetActive(false);
		};
		Application.LoadLevel("FieldsStartScene");
		Host.Frames(2);
		// Switching rigs: one frame after its rig is turned on, the third-person panel must be
		// off. O must open it (activeInHierarchy also needs the rig on), and a second O must close
		// it.
		first.transform.root.gameObject.SetActive(false);
		third.transform.root.gameObject.SetActive(true);
		Host.Frame();
		Assert.False(third.activeSelf);
		Input.TapKey(KeyCode.O);
		Host.Frame();
		Assert.True(third.activeInHierarchy);
		Input.TapKey(KeyCode.O);
		Host.Frame();
		Assert.False(third.activeSelf);
	}

	[Fact]
	public void LoadingOverlaysFillThenHideThemselves() {
		GameObject loading = Make("Loading");
		LoadingBar bar = Make("Loading/Bar", typeof(LoadingBar), typeof(SettCallText)).GetComponent<LoadingBar>();
		// The bar and the radial timer are each given the overlay they must switch off when done.
		bar.wrapper = loading;
		GameObject loadingOc = Make("LoadingOc");
		Make("LoadingOc/Radial", typeof(MeshRenderer), typeof(LoadTimerOc)).GetComponent<LoadTimerOc>().wrapper = loadingOc;
		Material ring = Make("Ring", typeof(MeshRenderer), typeof(CircularProgress)).GetComponent<Renderer>().material;
		GameObject hint = Make("Hint", typeof(TurnSelfOff));
		GameObject buildText = Make("BuildText", typeof(BuildTextOff));
		Make("Desks", typeof(OnEnableDisable));

		// Times add up across the RunFor calls. Just past 3 s the bar must read 100, the ring must
		// be about half way (cutoff 0.5) and the radial overlay must still be on.
		Host.RunFor(3.01f);
		Assert.Equal(100f, bar.progress);
		Assert.Equal(0.5, ring.GetFloat("_Cutoff"), 0.02);
		Assert.True(loadingOc.activeSelf);
		// Past 5.1 s the radial overlay and the build text must be gone and the extra desks clone
		// must exist, while Loading stays. Past 8.1 s Loading must be off, the ring full and the
		// hint still on; past 10.1 s the hint must be off.
		Host.RunFor(2.1f);
		Assert.False(loadingOc.activeSelf);
		Assert.False(buildText.activeSelf);
		Assert.NotNull(GameObject.Find("Off Extra Desks(Clone)"));
		Assert.True(loading.activeSelf);
		Host.RunFor(3f);
		Assert.False(loading.activeSelf);
		Assert.True(ring.GetFloat("_Cutoff") >= 1f);
		Assert.True(hint.activeSelf);
		Host.RunFor(2f);
		Assert.False(hint.activeSelf);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void LeftoversGoAndTheSceneRosterIsPostedThenReadBack() {
		Serve("roster");
		Make("HoldingtheID");
		Make("AtavismCore");
		ClientAPI.SetPlayerObject(Make("MMO Player"));
		Make("Cleaner", typeof(DestroyLeftovers));
		SceneRoster roster = Make("Roster", typeof(SceneRoster)).GetComponent<SceneRoster>();
		// One frame must be enough for the login's id holder, the core and the player object to be
		// destroyed.
		Host.Frame();
		Assert.Null(GameObject.Find("HoldingtheID"));
		Assert.Null(GameObject.Find("AtavismCore"));
		Assert.Null(GameObject.Find("MMO Player"));

		// The roster for settlement 7 must be read back within the RunUntil limit of 50. Exactly
		// one form must have been posted, carrying the id and Scene1.txt, and the text must appear
		// at the end of a log line.
		Assert.True(Host.RunUntil(() => roster.fileGuts == "Scene1 roster: settlement 7\n", 50));
		Stubs.GameServer.PostedForm post = Assert.Single(server.Posts);
		Assert.Equal("/multiplayer/process.pl", post.Path);
		Assert.Equal("7", post.Fields["sentID"]);
		Assert.Equal("Scene1.txt", post.Fields["fileName"]);
		Assert.Contains(Host.Log, l => l.EndsWith(" : Scene1 roster: settlement 7\n"));

		// With no player yet, the core still goes.
		Host.Reset();
		ClientAPI.Reset();
		Make("AtavismCore");
		Make("Cleaner", typeof(DestroyLeftovers));
		Host.Frame();
		Assert.Null(GameObject.Find("AtavismCore"));
	}

	[Fact]
	public void DiagnosticsAreWrittenAndWhatIsSeenIsLogged() {
		Make("Diagnostics", typeof(GetSysInfo), typeof(PrintCachePath));
		Make("Player Camera", typeof(Camera), typeof(WhatMouseHits));
		GameObject door = Make("Door", typeof(Collider), typeof(CollisionTest));
		// Rays are made to hit the Door's collider, so WhatMouseHits reports it on the first
		// frame.
		Physics.RayHit = door.GetComponent<Collider>();
		Host.Frame();
		// The diagnostics file must begin with a line break and the operating system line, and the
		// cache path must appear in the log.
		Assert.StartsWith("\r\nOperating System: ", File.ReadAllText(Path.Combine(dataPath, "BruneDiag.txt")));
		Assert.Contains(Application.temporaryCachePath, Host.Log);
		Assert.Contains("Hit new Door", Host.Log);

		// OnTriggerEnter is delivered straight to the door with a hand collider; the logged line
		// must carry the door's name.
		Host.Deliver(door, "OnTriggerEnter", Make("Hand", typeof(Collider)).GetComponent<Collider>());
		Assert.Contains("Trigger At EnterDoor", Host.Log);
	}
}
