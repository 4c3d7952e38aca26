/*
 * Shows a help panel of control hints for ten seconds after the object wakes, and always draws
 * "Press H for Help" at the top. H or Escape toggles the panel. showInfo is the only state: the
 * coroutine clears it once, and the key handlers flip it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using SettText;

public class StartupSingleplayer : MonoBehaviour {

	public GUIStyle helpStyle;
	public GUIStyle subtleStyle;
	public GUIStyle menuStyle;
	public bool showInfo;

	void Awake () {
		showInfo = true;
		StartCoroutine("WaitaBit");


	}

	void OnGUI() {
		// Labels start 250 left of center so the 500-wide labels sit centered; at 1920 by 1080,
		// topX is 710 and topY is 455.
		int topX = Screen.width/2-250;
		int topY = Screen.height/2-85;
		float width = 600;
		// The box is 600 wide and 80% of the screen tall, centered; at 1920 by 1080 it spans x 660
		// to 1260 and y 108 to 972.
		float height = Screen.height*0.8f;
		float posX = (Screen.width - width) / 2;
		float posY = (Screen.height - height) / 2;
		if (showInfo) {
			GUI.Box (new Rect (posX, posY, width, height), string.Empty, menuStyle);
			GUI.Label(new Rect(topX, topY-100, 500, 100), "M for Settlement Map", helpStyle);
			GUI.Label(new Rect(topX, topY-50, 500, 100), "Double-Click in and out of Web Views", helpStyle);
			GUI.Label(new Rect(topX, topY, 500, 100), "Shift binds/unbinds your camera to your mouse.", helpStyle);
			GUI.Label(new Rect(topX, topY+50, 500, 100), "Tab summons/dismises your cursor. Caps Lock to toggle both.", helpStyle);
			GUI.Label(new Rect(topX, topY+100, 500, 100), "Buildings build best one at a time in Singleplayer.", helpStyle);
			GUI.Label(new Rect(topX, topY+150, 500, 100), "Larger settlements in Presentation will cause lag.", helpStyle);
			GUI.Label(new Rect(topX, topY+200, 500, 100), " Hit \'H\' to see this again.", helpStyle);

		}
		GUI.Label(new Rect(topX, 0, 500, 100), "Press H for Help",subtleStyle);
	}

	IEnumerator WaitaBit() {
		// This clears showInfo after ten seconds even if the player has toggled the panel before
		// then.
		yield return new WaitForSeconds(10);
		showInfo = false;
	}

	// Update is called once per frame
	void Update () {

		if (Input.GetKeyUp (KeyCode.H)) {
			if (showInfo) {
				showInfo = false;
			} else {
				showInfo = true;
			}
		}

		if (Input.GetKeyUp (KeyCode.Escape)) {
			if (showInfo) {
				showInfo = false;
			} else {
				showInfo = true;
			}
		}
	}
}
