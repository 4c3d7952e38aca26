using UnityEngine;
using Xunit;

// Jobs 26, 27, 29 and 30: walking and looking, the sound options, the loading overlays and timers,
// the leftovers and the scene roster.
public class PlayerAndOptionsTests : GameTest {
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
		body.AddComponent<RewiredFirstP>();
		Rewired.Player pad = Rewired.ReInput.players.GetPlayer(0);

		pad.SetAxis("Move Vertical", 1);
		Host.RunFor(1f);
		Near(new Vector3(0, 0, 3), body.transform.position);
		Near(new Vector3(0, 40, 3), mini.transform.position);

		pad.SetAxis("Move Vertical", 0);
		pad.SetButton("Turn Left", true);
		Host.RunFor(0.5f);
		Assert.Equal(270.0, body.transform.eulerAngles.y, 4.0);

		Input.SetAxis("Mouse ScrollWheel", -1);
		Host.Frame();
		Assert.Equal(5f, mini.orthographicSize);
		Input.PressKey(KeyCode.LeftControl);
		Host.Frame();
		Assert.Equal(15f, mini.orthographicSize);
	}
}
