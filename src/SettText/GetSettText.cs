/*
 * Shows a text field and a button for looking up a settlement by name. Pressing Return with text
 * in the field, or clicking the button, starts CheckSettID. That coroutine downloads a JSON list
 * of settlements, matches the typed name against each entry's "name", and writes the match into
 * the SendtoNextLevel component on "HoldingtheID". OnGUI then reads the result flags: victoryText
 * shows the success object, tryAgain shows the retry object, and nameSet starts a five-second wait
 * before "OculusModelSett" loads.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


namespace SettText {
	public class GetSettText : MonoBehaviour {

		public GUIStyle thisButton;
		public GUIStyle theseLabels;

		/// <summary>
		/// Field initializers run when the component is created, so the field's position is fixed
		/// to the screen size at that moment.
		/// </summary>
		private int setX = Screen.width/2-100;
		private int setY = Screen.height/2-75;
		private int index;
		private int lot;

		public int settID;
		public int newSettID;

		public string settText;
		public string nameSett;
		public string newNameSett;
		ArrayList settlements = new ArrayList ();

		public bool nameSet;
		public bool tryAgain;
		public bool victoryText;

		public GameObject tryThatAgain;
		public GameObject victoryObject;

		// Use this for initialization
		void Start () {

			tryThatAgain.SetActive (false);
			victoryObject.SetActive (false);

		}


		public void OnGUI() {
			string whatsTyped = "Your Settlement's Name";

			settText = GUI.TextField (new Rect (setX, setY, 250, 25), settText, 50);
			whatsTyped = settText;

			if (settText!=string.Empty&&(Event.current.keyCode==KeyCode.Return)) {
				Debug.Log ("Loading " + whatsTyped);
				StartCoroutine (CheckSettID (whatsTyped));
			}



			if (GUI.Button (new Rect (setX-110, setY+100, 500, 150), string.Empty, thisButton)) {
				Debug.Log ("Loading " + whatsTyped);
				StartCoroutine (CheckSettID (whatsTyped));
			} 
			if (victoryText) {
				victoryObject.SetActive (true);
				tryAgain = false;
			}

			if (tryAgain) {
				tryThatAgain.SetActive (true);
			} else {
				tryThatAgain.SetActive (false);
			}
			if (nameSet) {
				StartCoroutine ("WaitaBitBefore");
			}



		}
		

		public IEnumerator CheckSettID(string settText) {
			Debug.Log (settText);
			WWW www = new WWW("http://settlements.example/unity/sett_ids");
			float elapsedTime = 0.0f;

			// Wait for download to complete
			while (!www.isDone)
			{

				// The wait gives up after about ten seconds of frame time, and a request still
				// running then takes the failure branch.
				elapsedTime += Time.deltaTime;

				if (elapsedTime >= 10f) break;

				yield return null;
			}

			// Something went wrong 
			if (!www.isDone || !string.IsNullOrEmpty(www.error))
			{
				Debug.LogError(string.Format("Fail Whale!\n{0}", www.error));
				tryAgain = true;
				yield break;
			}

			// Parse loaded JSON
			string response = www.text;

			Debug.Log (elapsedTime+" : "+response);

			// The response should deserialize to a list whose entries are dictionaries holding
			// "name" and "id". The foreach cast throws on any entry that is not an IDictionary.
			List<object> results = MiniJSON2.Json.Deserialize (response) as List<object>;
			print (results [0].GetType ());

			foreach (IDictionary each in results) {
				// Entries build up in the settlements field across lookups, since nothing here
				// clears it.
				settlements.Add (each);
			}
			GameObject JsonStuff = GameObject.Find ("HoldingtheID");
			SendtoNextLevel getScript = JsonStuff.GetComponent("SendtoNextLevel") as SendtoNextLevel;
			Debug.Log (getScript.sett_ID);
			foreach(IDictionary sett in settlements) {
				string settName = sett["name"] as string;

				object settIdVar = sett["id"];


				int thisIdInt = System.Convert.ToInt32 (settIdVar);
				// settID and nameSett end up holding the last entry in the list. The matched
				// values are kept in newSettID and newNameSett.
				settID = thisIdInt;
				nameSett = settName;



				// Matching is exact and case-sensitive, and with duplicate names the last match
				// wins.
				if (settText == settName) {
					getScript.sett_ID = settID;
					victoryText = true;
					Debug.Log (settID);
					newSettID = settID;
					Debug.Log (newSettID);
					newNameSett = nameSett;
					nameSet = true;
				}



			}
			// If nothing matched, newSettID keeps its earlier value. That is 0 until a first
			// success, so a failed first lookup writes 0 into sett_ID.
			getScript.sett_ID = newSettID;
			getScript.sett_name = newNameSett;
			// Asked only once the lookup is done, so the prompt answers this name.
			if (newSettID == 0) {
				tryAgain = true;
			}
			Debug.Log (getScript.sett_ID);
		}
		public IEnumerator WaitaBitBefore() {
			yield return new WaitForSeconds (5);
			Application.LoadLevel ("OculusModelSett");
		}
	}
}
