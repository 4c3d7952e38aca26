/*
 * Reads a typed settlement name, looks it up in a JSON list downloaded from a web service, and on
 * a match stores the id and name in the SendtoNextLevel component on HoldingtheID before loading
 * "OculusModelSett". Update edits the GUIText buffer from keyboard input and copies it into the
 * SettName TextMesh. Enter sets nameGot, which starts a single CheckSettID. That coroutine sets
 * tryAgain or nameSet, and Update reacts to them on later frames.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using MiniJSON2;

public class OculusTextEntry : MonoBehaviour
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
	/// Collects the parsed entries of every lookup; this class only ever adds to it.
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

		// Only one lookup runs per submission until the retry branch or a failed lookup resets
		// onlyOnce.
		if(nameGot==true && onlyOnce)
		{
			// The name comes from the TextMesh, which mirrors the buffer while nameCurrent is
			// true.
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
		
		
		// Checked after tryAgain, so when one lookup sets both flags, the success text replaces
		// the retry text within the frame.
		if(nameSet==true)
		{

			victoryObject.GetComponent<TextMesh>().text = "Got it! Building Your Settlement...";

			StartCoroutine("WaitaBitBefore");
		}
		
		
		if(isTyping==true){
			
			foreach (char c in Input.inputString) {
				// Backspace removes the last character unless the buffer is empty. Enter only
				// raises nameGot and leaves the text in place.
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
			
			// The timeout sums per-frame deltaTime, so it measures game time rather than wall
			// time.
			if(elapsedTime >= 10.0f){
				//took more than 10 seconds
				break;
			}
			yield return null;
		}
		
		// Any failure ends the lookup and rearms it for the next Enter.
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
			// Each array element must be a dictionary with name and id keys; the id is converted
			// to int below.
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


			// Each entry is tested, so a valid name still sets tryAgain from the non-matching
			// entries. For example, with entries X and Y and input Y, X sets tryAgain and Y sets
			// nameSet.
			if(settText!=settName)
			{
				tryAgain=true;

			}

			// Uses exact, case-sensitive equality; with duplicate names the last matching id is
			// kept.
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

		// When no entry matched, these keep any earlier match or the starting values.
		getScript.sett_ID = newSettID;
		getScript.sett_name = newNameSett;
		Debug.Log(getScript.sett_ID);
		
	}
	/// <summary>
	/// Waits five seconds so the success message stays visible, then loads OculusModelSett.
	/// </summary>
	public IEnumerator WaitaBitBefore() 
	{
		yield return new WaitForSeconds(5);
		Application.LoadLevel ("OculusModelSett");
	}
}
