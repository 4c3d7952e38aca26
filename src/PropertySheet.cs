/*
 * Fills six property slots, each an icon quad and a TextMesh label, with data fetched for the
 * player's character. Start finds the slot objects by scene name and seeds the name and texture
 * arrays from the current labels and the inspector textures. It then starts FetchCharID, which
 * waits one second, reads the character ID and starts CallGearInfo. CallGearInfo downloads a JSON
 * list of property IDs and starts one PropData coroutine per ID. Each PropData writes only
 * propNames and propTextures at its slot index, and Update copies those arrays onto the materials
 * and labels every frame.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using MiniJSON2;

public class PropertySheet : MonoBehaviour {

	public int charID;
	public GameObject hasCharID;
	public GameObject player;
	public GameObject prop1Icon;
	public GameObject prop1Name;
	public GameObject prop2Icon;
	public GameObject prop2Name;
	public GameObject prop3Icon;
	public GameObject prop3Name;
	public GameObject prop4Icon;
	public GameObject prop4Name;
	public GameObject prop5Icon;
	public GameObject prop5Name;
	public GameObject prop6Icon;
	public GameObject prop6Name;
	public GameObject [] propIcons = new GameObject[6];
	public string prop1NameText;
	public string prop2NameText;
	public string prop3NameText;
	public string prop4NameText;
	public string prop5NameText;
	public string prop6NameText;
	/// <summary>
	/// Label text per slot. PropData writes here and Update pushes it to the TextMeshes, so this
	/// array, not the TextMesh, holds the current value.
	/// </summary>
	public string [] propNames = new string[6];
	public Material prop1Mat;
	public Material prop2Mat;
	public Material prop3Mat;
	public Material prop4Mat;
	public Material prop5Mat;
	public Material prop6Mat;
	public Texture prop1Tex;
	public Texture prop2Tex;
	public Texture prop3Tex;
	public Texture prop4Tex;
	public Texture prop5Tex;
	public Texture prop6Tex;
	/// <summary>
	/// Texture per slot, read by Update every frame. Start seeds it from prop1Tex to prop6Tex, and
	/// PropData replaces entries.
	/// </summary>
	public Texture [] propTextures = new Texture[6];
	
	void Start () {
		prop1Icon = GameObject.Find ("Prop1");
		propIcons [0] = prop1Icon;
		prop1Name = GameObject.Find ("Prop1Name");
		prop2Icon = GameObject.Find ("Prop2");
		propIcons [1] = prop2Icon;
		prop2Name = GameObject.Find ("Prop2Name");
		prop3Icon = GameObject.Find ("Prop3");
		propIcons [2] = prop3Icon;
		prop3Name = GameObject.Find ("Prop3Name");
		prop4Icon = GameObject.Find ("Prop4");
		propIcons [3] = prop4Icon;
		prop4Name = GameObject.Find ("Prop4Name");
		prop5Icon = GameObject.Find ("Prop5");
		propIcons [4] = prop5Icon;
		prop5Name = GameObject.Find ("Prop5Name");
		prop6Icon = GameObject.Find ("Prop6");
		propIcons [5] = prop6Icon;
		prop6Name = GameObject.Find ("Prop6Name");
		
		// Seeding from the labels' current text means Update rewrites the same text until PropData
		// replaces an entry.
		prop1NameText = prop1Name.GetComponent<TextMesh> ().text;
		prop2NameText = prop2Name.GetComponent<TextMesh> ().text;
		prop3NameText = prop3Name.GetComponent<TextMesh> ().text;
		prop4NameText = prop4Name.GetComponent<TextMesh> ().text;
		prop5NameText = prop5Name.GetComponent<TextMesh> ().text;
		prop6NameText = prop6Name.GetComponent<TextMesh> ().text;
		
		propNames [0] = prop1NameText; 
		propNames [1] = prop2NameText; 
		propNames [2] = prop3NameText; 
		propNames [3] = prop4NameText; 
		propNames [4] = prop5NameText; 
		propNames [5] = prop6NameText;
		
		// Renderer.material gives each renderer its own material instance, so setting mainTexture
		// later changes only that icon.
		prop1Mat = prop1Icon.GetComponent<Renderer> ().material;
		prop2Mat = prop2Icon.GetComponent<Renderer> ().material;
		prop3Mat = prop3Icon.GetComponent<Renderer> ().material;
		prop4Mat = prop4Icon.GetComponent<Renderer> ().material;
		prop5Mat = prop5Icon.GetComponent<Renderer> ().material;
		prop6Mat = prop6Icon.GetComponent<Renderer> ().material;
		
		propTextures[0] = prop1Tex;
		propTextures[1] = prop2Tex;
		propTextures[2] = prop3Tex;
		propTextures[3] = prop4Tex;
		propTextures[4] = prop5Tex;
		propTextures[5] = prop6Tex;
		
		player = GameObject.FindWithTag ("Player");
		// The player needs a child named Character Sheet that carries RetrieveCharID, whose charID
		// FetchCharID reads.
		hasCharID = player.transform.Find ("Character Sheet").gameObject;
		Debug.Log ("About to fetch Char ID in Start");
		StartCoroutine (FetchCharID ());
	}
	
	public IEnumerator FetchCharID(){
		Debug.Log ("About to fetch Char ID in FetchCharID");
		// The wait gives RetrieveCharID.Start, which fills its charID, time to run before the
		// value is read. Reading earlier could yield the default 0.
		yield return new WaitForSeconds (1);
		charID = hasCharID.GetComponent<RetrieveCharID> ().charID;
		StartCoroutine (CallGearInfo ());
		Debug.Log ("About to call Gear Info");
	}
	
	void Update () {
		
		// Runs every frame, so slot data filled in by coroutines shows up without PropData
		// touching the renderers or labels.
		prop1Mat.mainTexture = propTextures[0];
		prop2Mat.mainTexture = propTextures[1];
		prop3Mat.mainTexture = propTextures[2];
		prop4Mat.mainTexture = propTextures[3];
		prop5Mat.mainTexture = propTextures[4];
		prop6Mat.mainTexture = propTextures[5];
		
		prop1Name.GetComponent<TextMesh> ().text = propNames [0];
		prop2Name.GetComponent<TextMesh> ().text = propNames [1];
		prop3Name.GetComponent<TextMesh> ().text = propNames [2];
		prop4Name.GetComponent<TextMesh> ().text = propNames [3];
		prop5Name.GetComponent<TextMesh> ().text = propNames [4];
		prop6Name.GetComponent<TextMesh> ().text = propNames [5];
	}

	public IEnumerator CallGearInfo(){
		Debug.Log ("Calling Gear Info");
		// Start a download of the given URL
		string url = "http://game-server.example/unity/property/" + charID;
		WWW www = new WWW (url);
		
		// Wait for done or timeout
		float elapsedTime = 0.0f;
		// Time.deltaTime is summed each frame, so at 60 frames per second the loop gives up after
		// about 600 frames, once 10 seconds have passed.
		while (!www.isDone) {
			elapsedTime += Time.deltaTime;
			if (elapsedTime >= 10f) {
				// Abort!
				break;            // Exit the while loop
			}
			yield return null;
		}
		
		// error
		if (!www.isDone || !string.IsNullOrEmpty(www.error)) {
			Debug.LogError(string.Format("Fail Whale!\n{0}", www.error));
			yield break;
		}
		
		// response
		string response = www.text;
		//Here I am printing out the response
		Debug.Log ("About to print Json");
		Debug.Log(elapsedTime + " : " + response);
		List<object> search = Json.Deserialize(response) as List<object>;
		
		int i = 0;
		// Each ID's position in the array becomes its slot index, so the first ID fills slot 0.
		// The PropData coroutines run concurrently and may finish in any order.
		foreach (var prop in search) {
			int thisOne = Convert.ToInt32(prop);
			StartCoroutine (PropData (thisOne, i));
			Debug.Log (thisOne + " " + i);
			i++; 
		}
	}
	
	public IEnumerator PropData(int EquipID, int propNum){
		
		string url = "http://game-server.example/unity/building_brief/" + EquipID;
		WWW www = new WWW (url);
		
		// Wait for done or timeout

		float elapsedTime = 0.0f;
		while (!www.isDone) {
			elapsedTime += Time.deltaTime;
			if (elapsedTime >= 10f) {
				// Abort!
				break;            // Exit the while loop
			}
			yield return null;
		}
		
		// error
		if (!www.isDone || !string.IsNullOrEmpty(www.error)) {
			Debug.LogError(string.Format("Fail Whale!\n{0}", www.error));
			yield break;
		}
		
		// response
		string response = www.text;
		Debug.Log(elapsedTime + " : " + response);
		//Here I am using MiniJSON to parse the reponse
		var search = Json.Deserialize(response) as IDictionary;
		// Example: a brief with name Mill and rank 3 gives the label Lvl 3 Mill and loads the
		// texture at GameTextures/Building Icons/Mill.
		string Name = search["name"] as string;
		object Rank = (object)search["rank"];
		int rank = Convert.ToInt32 (Rank);
		string propText = "Lvl " + rank + " " + Name;
		propNames [propNum] = propText;
		Debug.Log (propText + " should be the same as " + propNames [propNum]);
		
		// Resources.Load looks this path up under a Resources folder, so each icon must be stored
		// there under the exact building name.
		string textureCall = "GameTextures/Building Icons/" + Name;
		Texture propTexLoad = Resources.Load (@textureCall) as Texture;
		propTextures [propNum] = propTexLoad;
		Debug.Log (textureCall + " should call " + propTextures[propNum].name);
	}
}
