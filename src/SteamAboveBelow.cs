/*
 * Keeps one persistent object across scene loads that turns above, below and inside requests into
 * travel to the steamworks. On start and whenever the loaded level name changes, CheckScene picks
 * a mode from the scene name and, unless sleeping, removes duplicate AboveBelow objects and looks
 * up the three position markers and the players. Update then either loads the normal or Oc steam
 * scene, or, inside a steam scene, moves the matching players to a marker and clears the request.
 */
using UnityEngine;

public class SteamAboveBelow : MonoBehaviour {
	public GameObject[] abs;
	public GameObject me;
	/// <summary>
	/// below, above and inside are requests written by portal scripts; CheckScene never resets
	/// them, so a request survives a scene load.
	/// </summary>
	public bool below;
	public bool above;
	public bool inside;

	public GameObject AboveSteam;
	public GameObject BelowSteam;
	public GameObject InsideSteam;
	public GameObject player1st;
	public GameObject player3rd;
	public Transform playerOc;

	public bool NormPerson;
	public bool OcPerson;

	public string curName;
	public bool OcPath;

	public bool dontRun;
	public bool sleep;

	public bool goesToSteam;
	public bool goesToSteamOc;
	public bool inSteam;
	public bool inSteamOc;

	private void LevelWasLoaded() {
		sleep = false;
		dontRun = false;
		me = this.gameObject;
		curName = Application.loadedLevelName;
		CheckScene ();
	}

	void Start () {
		dontRun = false;
		me = this.gameObject;
		curName = Application.loadedLevelName;
		CheckScene ();
	}

	private void CheckScene(){
		sleep = false;
		inSteam = false;
		inSteamOc = false;
		goesToSteam = false;
		goesToSteamOc = false;
		Debug.Log ("Checking scene");
		// Example: SewerScene sets goesToSteam; any name outside these four branches sets sleep
		// and skips the lookups below.
		if (curName == "SteamScene") {
			inSteam = true;
		} else if (curName == "SteamSceneOc") {
			inSteamOc = true;
		} else if (curName == "SewerScene" || curName == "CatacombsScene") {
			goesToSteam = true;
		} else if (curName == "SewerSceneOc" || curName == "CatacombsSceneOc") {
			goesToSteamOc = true;
		} else {
			sleep = true;
		}

		if (sleep == false) {
			CheckForClones ();
			GetPositions ();
			FindEveryone ();
		}
	}

	/// <summary>
	/// Awake runs before Start, so the object itself is passed here rather than me.
	/// </summary>
	void Awake() {
		DontDestroyOnLoad (this.gameObject);
	}

	private void GetPositions () {
		Debug.Log ("Getting positions");
		AboveSteam = GameObject.Find ("Above Steam");
		BelowSteam = GameObject.Find ("Below Steam");
		InsideSteam = GameObject.Find ("Inside Steam");
	}

	private void FindEveryone () {
		Debug.Log ("Finding Everyone");
		player1st = GameObject.Find ("Wilderness Character");
		player3rd = GameObject.Find ("FemCaster");
		// Falls back to the second character name when the first is not in the scene.
		if (player3rd == null) {
			player3rd = GameObject.Find ("MaleCommander");
		}
		// Left null if no object is tagged OculusPlayer.
		GameObject oc = GameObject.FindWithTag ("OculusPlayer");
		playerOc = oc != null ? oc.transform : null;
	}

	private void CheckForClones () {
		// Every object tagged AboveBelow other than this one is destroyed, leaving a single
		// instance to handle the requests.
		abs = GameObject.FindGameObjectsWithTag ("AboveBelow");
		foreach (GameObject a in abs) {
			if (a != me) {
				Destroy (a);
			}
		}
	}

	void Update () {
		// A level change re-runs CheckScene, which clears the mode flags of the earlier scene.
		if (Application.loadedLevelName != curName) {
			curName = Application.loadedLevelName;
			CheckScene ();
		}

		if (sleep == true) {

		} else {
			// Handled first: if below and above are both true in one frame, this block clears
			// above and inside, so below wins.
			if (below == true) {
				above = false;
				inside = false;
				if (goesToSteam == true) {
					// below stays set while the scene loads; after the load CheckScene sets
					// inSteam, and this same flag then moves the players to the Below Steam
					// marker.
					Application.LoadLevel ("SteamScene");
				} else if (goesToSteamOc == true) {
					Application.LoadLevel ("SteamSceneOc");
				} else if (inSteam == true) {
					below = false;
					// Both the first and third person characters are moved, so FindEveryone must
					// have found both.
					player1st.transform.position = BelowSteam.transform.position;
					player3rd.transform.position = BelowSteam.transform.position;
					Debug.Log ("Norm Players Going Below Steamworks");
				} else if (inSteamOc == true) {
					below = false;
					playerOc.transform.position = BelowSteam.transform.position;
					Debug.Log ("Oc Player Going Below Steamworks");
				}
			} 

			if (above == true) {
				below = false;
				inside = false;
				if (goesToSteam == true) {
					Application.LoadLevel ("SteamScene");
				} else if (goesToSteamOc == true) {
					Application.LoadLevel ("SteamSceneOc");
				} else if (inSteam == true) {
					above = false;
					player1st.transform.position = AboveSteam.transform.position;
					player3rd.transform.position = AboveSteam.transform.position;
					Debug.Log ("Norm Players Going Above Steamworks");
				} else if (inSteamOc == true) {
					above = false;
					playerOc.transform.position = AboveSteam.transform.position;
					Debug.Log ("Oc Player Going Above Steamworks");
				}
			}

			// Checked last, so inside acts only when neither below nor above was set this frame,
			// since either block clears it.
			if (inside == true) {
				above = false;
				below = false;
				if (goesToSteam == true) {
					Application.LoadLevel ("SteamScene");
				} else if (goesToSteamOc == true) {
					Application.LoadLevel ("SteamSceneOc");
				} else if (inSteam == true) {
					inside = false;
					player1st.transform.position = InsideSteam.transform.position;
					player3rd.transform.position = InsideSteam.transform.position;
					Debug.Log ("Norm Players Going Inside Steamworks");
				} else if (inSteamOc == true) {
					inside = false;
					playerOc.transform.position = InsideSteam.transform.position;
					Debug.Log ("Oc Player Going Inside Steamworks");
				}
		}
	}
}
}
