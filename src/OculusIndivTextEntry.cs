/*
 * Lets the player type a settlement name and checks it against a list fetched from a web service.
 * On a match it writes the id and name into the SendtoNextLevel component on HoldingtheID and then
 * loads "FieldsSceneOc". Update mirrors the GUIText buffer into the SettName TextMesh, edits the
 * buffer from keyboard input and starts one CheckSettID once Enter sets nameGot. The coroutine
 * answers through the shared flags tryAgain and nameSet, which Update turns into a retry prompt or
 * the scene change.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using MiniJSON2;

public class OculusIndivTextEntry : MonoBehaviour
{
	
	// Display Info:
	public GameObject victoryObject;
	public string infoString;
	
	// Name Entry:
	
	public GameObject enterName;
	public string settNameText;
	public string settName;
	public bool isTyping;
	public bool nameCurrent;
	public bool nameGot;
	public bool tryAgain;
	
	private int index;
	private int lot;
	
	public int settID;
	public int newSettID;
	public string settText;
	public string nameSett;
	public string newNameSett;
	
	/// <summary>
	/// Holds every dictionary parsed by CheckSettID; each lookup adds entries, and this class never
	/// removes any.
	/// </summary>
	private ArrayList settlements = new ArrayList();
	
	
	public bool nameSet;
	public bool onlyOnce;
	
	
	
	// Use this for initialization

	void Start () {
		enterName = GameObject.Find("SettName");

		isTyping = true;	
		nameCurrent = true;
		nameSet = false;
		onlyOnce = true;
		victoryObject.GetComponent<TextMesh>().text = "Type Settlement Name and Hit Enter";
		
	}
	
	// Update is called once per frame
	void Update () {
		if(nameCurrent)
		{
			enterName.GetComponent<TextMesh>().text = GetComponent<GUIText>().text;

		}

		// onlyOnce allows a single lookup per Enter; it is set again by the retry branch below
		// and by a failed lookup.
		if(nameGot==true && onlyOnce)
		{
			// The TextMesh holds the typed text because nameCurrent stays true.
			settName = enterName.GetComponent<TextMesh>().text;
			Debug.Log("Checking "+settName);
			StartCoroutine(CheckSettID(settName));
			onlyOnce = false;
		}
		if(tryAgain==true)
		{
			victoryObject.GetComponent<TextMesh>().text = "Invalid Settlement. Please Try Again";
			onlyOnce = true;
			nameGot = false;
			GetComponent<GUIText>().text = string.Empty;
			tryAgain = false;
		}
		
		
		// This runs after the tryAgain branch in the same frame, so its message wins when both
		// flags are set.
		if(nameSet==true)
		{
			
			victoryObject.GetComponent<TextMesh>().text = "Got it! Building Your Settlement...";
			StartCoroutine("WaitaBitBefore");
		}
		
		
		if(isTyping==true){
			
			foreach (char c in Input.inputString) {
				// Backspace drops one character and is ignored on an empty buffer. Enter submits
				// without clearing the text. Any other character is appended.
				if (c == "\b"[0]) {
					if (GetComponent<GUIText>().text.Length != 0) {
						GetComponent<GUIText>().text = GetComponent<GUIText>().text.Substring(0, GetComponent<GUIText>().text.Length - 1);
					}
				} else {
					if (c == "\n"[0] || c == "\r"[0]) // "\n" for Mac, "\r" for windows.
					{
						print("User entered his name: " + GetComponent<GUIText>().text);
						nameGot = true;
						
					} else {
						
						GetComponent<GUIText>().text += c;
					}
				}
			}
		}

		
	}
	
	public IEnumerator CheckSettID(string settText){
		
		Debug.Log(settText);
		
		WWW www = new WWW("http://game.example/unity/sett_ids");
		
		float elapsedTime = 0.0f;
		
		// Wait for download to complete
		while(!www.isDone){
			elapsedTime += Time.deltaTime;
			
			// Summing Time.deltaTime counts game time, and after 10 seconds the wait stops.
			if(elapsedTime >= 10.0f){
				//took more than 10 seconds
				break;
			}
			yield return null;
		}
		
		// On timeout or a network error the coroutine ends, leaving nameSet false and rearming
		// the lookup for the next Enter.
		if(!www.isDone || !string.IsNullOrEmpty(www.error)){
			Debug.LogError((string.Format("Fail Whale!\n{0}", www.error)));
			nameGot = false;
			onlyOnce = true;
			yield break;
		}
		
		
		string response = www.text; // response
		Debug.Log(elapsedTime + " : " + response);
		
		List<object> list = Json.Deserialize(response) as List<object>;
		
		print(list[0].GetType());
		
		{
			foreach (IDictionary each in list) 
			{
				settlements.Add(each);
			}
		}
		
		GameObject JsonStuff  = GameObject.Find("HoldingtheID");
		SendtoNextLevel getScript = JsonStuff.GetComponent("SendtoNextLevel") as SendtoNextLevel;
		Debug.Log(getScript.sett_ID);

		foreach (IDictionary sett in settlements)
		{
			string settName = sett["name"] as string;
			object settIdVar = sett["id"];
			int thisIdInt = System.Convert.ToInt32(settIdVar);
			settID = thisIdInt;
			nameSett = settName;


			// Every entry is compared, so a name that matches one entry still sets tryAgain from
			// the others. For example, with entries A and B and input B, A sets tryAgain and B
			// sets nameSet.
			if(settText!=settName)
			{
				tryAgain=true;

			}

			// The test is exact, case-sensitive equality, and with duplicate names the last match
			// wins.
			if(settText==settName)
			{
				
				getScript.sett_ID = settID;
				Debug.Log(settID);
				newSettID=settID;
				Debug.Log(newSettID);
				newNameSett = settName;
				nameSet=true;
			}

		}

		// If nothing matched, these writes repeat an earlier match or the fields' starting values.
		getScript.sett_ID = newSettID;
		getScript.sett_name = newNameSett;
		Debug.Log(getScript.sett_ID);
		
	}
	/// <summary>
	/// Leaves the success message on screen for five seconds before the scene loads.
	/// </summary>
	public IEnumerator WaitaBitBefore() 
	{
		yield return new WaitForSeconds(5);
		Application.LoadLevel ("FieldsSceneOc");
	}
}
