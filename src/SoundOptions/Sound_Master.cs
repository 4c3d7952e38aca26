/*
 * Manages a sound options menu found by the name SoundOptions. Start halves master volume and
 * hides the menu, each scene load finds the menu again along with the player holding it, and
 * Update matches the menu's active state to showMenu, which the O key toggles. When canSwap is
 * set, Update follows whichever player rig is still active.
 */
using UnityEngine;

namespace SoundOptions {
public class Sound_Master : MonoBehaviour {

	public bool showMenu;
	public GameObject overMenu;
	public GameObject player;
	public string sceneName; 
	public bool sceneHasMenu;
	public bool canSwap;
	
	// Use this for initialization
	void Start () {
		AudioListener.volume = .5f;
		overMenu = GameObject.Find ("SoundOptions");
		sceneHasMenu = true;
		showMenu = false; 
		overMenu.SetActive (false);
	}

	/// <summary>
	/// sceneHasMenu and canSwap are cleared first, so a scene without a SoundOptions object skips
	/// all menu handling in Update.
	/// </summary>
	void OnLevelWasLoaded()
	{
		sceneHasMenu = false;
		canSwap = false;
		sceneName = Application.loadedLevelName;
		overMenu = GameObject.Find ("SoundOptions");
		if (overMenu != null) {
			sceneHasMenu = true;
		} 

		if (sceneHasMenu) {
			// Where the menu sits picks the branch: under a Main Camera root the player comes from
			// ClientAPI; under LooksAtMap Cam the menu is taken from Wilderness Character and rig
			// swapping is turned on.
			if (overMenu.transform.parent.root.name == "Main Camera") {
				Player currPlayer = ClientAPI.GetPlayerObject ();

				player = currPlayer.GameObject;
			} 
			else if(overMenu.transform.parent.name == "LooksAtMap Cam"){

				canSwap = true;
				player = GameObject.Find ("Wilderness Character");
				overMenu = player.transform.Find ("LooksAtMap Cam/SoundOptions").gameObject;
			}
			// Only the two options scenes keep the menu shown.
			if (sceneName != "OptionsScene" && sceneName != "OptionsSceneOc") {
				showMenu = false;
				overMenu.SetActive (false);
			} else {
				showMenu = true; 
			}



		}
	}
	
	// Update is called once per frame
	void Update () {

		if (canSwap) {
			// Once the tracked rig goes inactive, the other rig and its copy of the menu are
			// looked up by name.
			if (!player.activeSelf) {

				if(player.transform.name == "Wilderness Character"){
					player = GameObject.Find ("ThrdPCamera");
					overMenu = player.transform.Find ("LooksAtMap Cam/SoundOptions").gameObject;
				}
				else{
					player = GameObject.Find ("Wilderness Character");
					overMenu = player.transform.Find ("LooksAtMap Cam/SoundOptions").gameObject;
				}


				if (sceneName != "OptionsScene" && sceneName != "OptionsSceneOc") {
					showMenu = false;
					overMenu.SetActive (false);
				} else {
					showMenu = true; 
				}

				if (sceneHasMenu) {
					if (overMenu.transform.parent.name == "LooksAtMap Cam") {
						
						canSwap = true;
					} 
					else
						if(overMenu.transform.parent.name == "RightEyeAnchor"){
						player  = GameObject.Find("Oculus Player Sing/OVRPlayerController1/OVRCameraRig/RightEyeAnchor"); 
						//If player not active, we have to find the other eye then look for the options scene
						overMenu = player.transform.Find ("SoundOptions").gameObject; 
					}
				}
			}
		}

		if (sceneHasMenu) {
			
			if(overMenu.activeSelf && !showMenu) {

				overMenu.SetActive (false);
				}

			if (showMenu && !overMenu.activeSelf) {

				overMenu.SetActive (true);
			} 

			if(Input.GetKeyUp(KeyCode.O)){

					Debug.Log ("You Hit O!");
					if (showMenu) {
						overMenu.SetActive(false);
						showMenu = false;
					}
					else{
						overMenu.SetActive(true);
						showMenu=true;
					}
				
				}
		}
	}
}
}
