/*
 * Fills six primary gear slots on the character sheet with data from the game server. Start finds
 * the slot objects by name, keeps their starting name texts and icon materials, then waits one
 * second and reads the character ID. CallGearInfo uses that ID to get the character's gear IDs. It
 * gives each present item the next free slot and starts PrimEqData for it, which fetches the item
 * and passes its label, text and texture to ShowSlot. ShowSlot only stores the text and texture in
 * fields, and Update copies them to the meshes and materials every frame.
 */
using UnityEngine;
using System.Collections;
using MiniJSON2;
using System.Collections.Generic;

public class ClassGearSheet : MonoBehaviour {

	public int charID;
	public GameObject hasCharID;

	public GameObject player;

	public GameObject prim1Icon;
	public GameObject prim1Name;
	public GameObject prim2Icon;
	public GameObject prim2Name;
	public GameObject prim3Icon;
	public GameObject prim3Name;
	public GameObject prim4Icon;
	public GameObject prim4Name;
	public GameObject prim5Icon;
	public GameObject prim5Name;
	public GameObject prim6Icon;
	public GameObject prim6Name;
	public GameObject primSlot1;
	public GameObject primSlot2;
	public GameObject primSlot3;
	public GameObject primSlot4;
	public GameObject primSlot5;
	public GameObject primSlot6;

	public string prim1NameText;
	public string prim2NameText;
	public string prim3NameText;
	public string prim4NameText;
	public string prim5NameText;
	public string prim6NameText;

	public Material prim1Mat;
	public Material prim2Mat;
	public Material prim3Mat;
	public Material prim4Mat;
	public Material prim5Mat;
	public Material prim6Mat;

	public Texture prim1Tex;
	public Texture prim2Tex;
	public Texture prim3Tex;
	public Texture prim4Tex;
	public Texture prim5Tex;
	public Texture prim6Tex;

	public List<int> PrimSlots = new List<int>();
	/// <summary>
	/// The name texts the six name meshes had at Start; CallGearInfo puts them back on slots that
	/// end up with no item.
	/// </summary>
	string[] startNameTexts;

	void Start(){
		// GameObject.Find only finds active objects, so every object named here must be active
		// when Start runs.
		prim1Icon = GameObject.Find ("Prim1Icon");
		prim1Name = GameObject.Find ("Prim1Name");
		prim2Icon = GameObject.Find ("Prim2Icon");
		prim2Name = GameObject.Find ("Prim2Name");
		prim3Icon = GameObject.Find ("Prim3Icon");
		prim3Name = GameObject.Find ("Prim3Name");
		prim4Icon = GameObject.Find ("Prim4Icon");
		prim4Name = GameObject.Find ("Prim4Name");
		prim5Icon = GameObject.Find ("Prim5Icon");
		prim5Name = GameObject.Find ("Prim5Name");
		prim6Icon = GameObject.Find ("Prim6Icon");
		prim6Name = GameObject.Find ("Prim6Name");
		primSlot1 = GameObject.Find ("PrimSlot1Name");
		primSlot2 = GameObject.Find ("PrimSlot2Name");
		primSlot3 = GameObject.Find ("PrimSlot3Name");
		primSlot4 = GameObject.Find ("PrimSlot4Name");
		primSlot5 = GameObject.Find ("PrimSlot5Name");
		primSlot6 = GameObject.Find ("PrimSlot6Name");
		prim1NameText = prim1Name.GetComponent <TextMesh>().text;
		prim2NameText = prim2Name.GetComponent <TextMesh>().text;
		prim3NameText = prim3Name.GetComponent <TextMesh>().text;
		prim4NameText = prim4Name.GetComponent <TextMesh>().text;
		prim5NameText = prim5Name.GetComponent <TextMesh>().text;
		prim6NameText = prim6Name.GetComponent <TextMesh>().text;
		startNameTexts = new string[] { prim1NameText, prim2NameText, prim3NameText, prim4NameText, prim5NameText, prim6NameText };
		// Renderer.material gives each icon its own material instance, so setting its mainTexture
		// in Update changes only that icon.
		prim1Mat = prim1Icon.GetComponent<Renderer>().material;
		prim2Mat = prim2Icon.GetComponent<Renderer>().material;
		prim3Mat = prim3Icon.GetComponent<Renderer>().material;
		prim4Mat = prim4Icon.GetComponent<Renderer>().material;
		prim5Mat = prim5Icon.GetComponent<Renderer>().material;
		prim6Mat = prim6Icon.GetComponent<Renderer>().material;
		hasCharID = GameObject.Find("Character Sheet").gameObject;
		Debug.Log ("About to fetch Char ID in Start");
		StartCoroutine (FetchCharID());
	}

	/// <summary>
	/// Waits one second, then reads charID from RetrieveCharID on the Character Sheet. Until then
	/// charID keeps its default of 0, so CallGearInfo should start only after this finishes.
	/// </summary>
	public IEnumerator FetchCharID(){
		Debug.Log ("About to fetch Char ID in FetchCharID");
		yield return new WaitForSeconds (1);
		charID = hasCharID.GetComponent<RetrieveCharID>().charID;
	}

	// Update is called once per frame
	void Update () {
		// Pushing the fields every frame makes names and textures set by ShowSlot appear on the
		// next frame. It also overwrites any other change made to these meshes or materials.
		prim1Mat.mainTexture = prim1Tex;
		prim2Mat.mainTexture = prim2Tex;
		prim3Mat.mainTexture = prim3Tex;
		prim4Mat.mainTexture = prim4Tex;
		prim5Mat.mainTexture = prim5Tex;
		prim6Mat.mainTexture = prim6Tex;
		prim1Name.GetComponent <TextMesh>().text = prim1NameText;
		prim2Name.GetComponent <TextMesh>().text = prim2NameText;
		prim3Name.GetComponent <TextMesh>().text = prim3NameText;
		prim4Name.GetComponent <TextMesh>().text = prim4NameText;
		prim5Name.GetComponent <TextMesh>().text = prim5NameText;
		prim6Name.GetComponent <TextMesh>().text = prim6NameText;
	}

	/// <summary>
	/// Requests the character's gear by charID and reads six categories in a fixed order:
	/// Accessory, Emblem, Retainer, Companion, Symbol, Book. A null value or the string "none"
	/// skips a category, and any other value is parsed as an integer gear ID.
	/// </summary>
	public IEnumerator CallGearInfo(){
		Debug.Log ("Calling Gear Info");
		string url = "http://game-server.example/unity/char_gear/" + charID;
		WWW www = new WWW (url);
		float elapsedTime = 0.0f;
		// Polls once per frame, adding up frame times until the request finishes or ten seconds
		// have passed.
		while(!www.isDone){
			//Increment the elapsed time by the amount of time that has passed since the last frame
			elapsedTime += Time.deltaTime;
			//If Time.deltaTime keeps getting called and is now longer than our timeout amount then end the loop and take the appropriate actions
			if(elapsedTime >= 10f){
				//Break out of the while loop, timeout has been reached
				break;
			}
			yield return null;
		}
		// A timeout or an error ends the coroutine before PrimSlots is cleared, so every slot
		// keeps what it showed before.
		if(!www.isDone || !string.IsNullOrEmpty(www.error)){
			Debug.LogError(string.Format("Fail Whale!\n{0}", www.error));
			yield break;
		}
		string response = www.text;
		Debug.Log ("About to print Json");
		Debug.Log(elapsedTime+" : "+response);
		IDictionary search = Json.Deserialize (response) as IDictionary;
		object Accessory = search["Accessory"];
		object Emblem = search["Emblem"];
		object Retainer = search["Retainer"];
		object Companion = search["Companion"];
		object Symbol = search["Symbol"];
		object Book = search["Book"];
		PrimSlots.Clear ();
		if(Accessory == null){
			Debug.Log ("no primary accessory");
		}
		else{
			string accessoryCall = Accessory.ToString ();
			if(accessoryCall == "none"){
				Debug.Log ("no primary accessory");
			}
			else{
				Debug.Log ("Calling Accessory at ID "+accessoryCall);
				// A value that is not an integer string makes Convert.ToInt32 throw, which stops
				// the coroutine before any slot is updated.
				int accessoryInt = System.Convert.ToInt32(accessoryCall);
				PrimSlots.Add (accessoryInt);
			}
		}
		if(Emblem == null){
			Debug.Log ("no primary emblem");
		}
		else{
			string emblemCall = Emblem.ToString ();
			if(emblemCall == "none"){
				Debug.Log ("no primary emblem");
			}
			else{
				Debug.Log ("Calling emblem at ID "+emblemCall);
				int emblemInt = System.Convert.ToInt32(emblemCall);
				PrimSlots.Add (emblemInt);
			}
		}
		if(Retainer == null){
			Debug.Log ("no primary retainer");
		}
		else{
			string retainerCall = Retainer.ToString ();
			if(retainerCall == "none"){
				Debug.Log ("no primary retainer");
			}
			else{
				Debug.Log ("Calling retainer at ID "+retainerCall);
				int retainerInt = System.Convert.ToInt32(retainerCall);
				PrimSlots.Add (retainerInt);
			}
		}
		if(Companion == null){
			Debug.Log ("no primary companion");
		}
		else{
			string companionCall = Companion.ToString ();
			if(companionCall == "none"){
				Debug.Log ("no primary companion");
			}
			else{
				Debug.Log ("Calling companion at ID "+companionCall);
				int companionInt = System.Convert.ToInt32(companionCall);
				PrimSlots.Add (companionInt);
			}
		}
		if(Symbol == null){
			Debug.Log ("no primary symbol");
		}
		else{
			string symbolCall = Symbol.ToString ();
			if(symbolCall == "none"){
				Debug.Log ("no primary symbol");
			}
			else{
				Debug.Log ("Calling symbol at ID "+symbolCall);
				int symbolInt = System.Convert.ToInt32(symbolCall);
				PrimSlots.Add (symbolInt);
			}
		}
		if(Book == null){
			Debug.Log ("no primary book");
		}
		else{
			string bookCall = Book.ToString ();
			if(bookCall == "none"){
				Debug.Log ("no primary book");
			}
			else{
				Debug.Log ("Calling book at ID "+bookCall);
				int bookInt = System.Convert.ToInt32(bookCall);
				PrimSlots.Add (bookInt);
			}
		}
		// Present items are packed into slots from 1 upward and empty categories are skipped. For
		// example, Accessory 12, Emblem "none", Retainer null, Companion 7 and no Symbol or Book
		// give PrimSlots [12, 7]. Gear 12 then goes to slot 1, gear 7 to slot 2, and slots 3 to 6
		// are reset below.
		int slot = 1;
		foreach(int equip in PrimSlots)
		{
			// Each item is fetched in its own coroutine, and these may finish in any order. Each
			// one writes only to the slot number it was given.
			StartCoroutine(PrimEqData (equip, slot));
			slot = slot + 1;
		}
		// The slots past the list are emptied: their start text, no icon and no slot label.
		for(; slot <= 6; slot++){
			ShowSlot (slot, "", startNameTexts [slot - 1], null);
		}
	}

	/// <summary>
	/// Fetches one gear item by ID and shows it in the given slot. The text is "Rank ", the rank
	/// value and the name, so rank 3 with name X gives "Rank 3 X". The icon is loaded from
	/// Resources under GameTextures/Equipment by the item's name and is null if no such resource
	/// exists, which leaves the icon blank.
	/// </summary>
	public IEnumerator PrimEqData(int EquipID, int slot){
		Debug.Log ("Starting Primary Equipment Call Data");
		string url = "http://game-server.example/unity/gear_data/" + EquipID;
		WWW www = new WWW (url);
		float elapsedTime = 0.0f;
		while(!www.isDone){
			//Increment the elapsed time by the amount of time that has passed since the last frame
			elapsedTime += Time.deltaTime;
			//If Time.deltaTime keeps getting called and is now longer than our timeout amount then end the loop and take the appropriate actions
			if(elapsedTime >= 10f){
				//Break out of the while loop, timeout has been reached
				break;
			}
			yield return null;
		}
		// On a timeout or an error, this slot keeps whatever it showed before.
		if(!www.isDone || !string.IsNullOrEmpty(www.error)){
			Debug.LogError(string.Format("Fail Whale!\n{0}", www.error));
			yield break;
		}
		string response = www.text;
		Debug.Log(elapsedTime+" : "+response);
		IDictionary search = Json.Deserialize (response) as IDictionary;
		string eqName = search ["name"] as string;
		string eqType = search ["type"] as string;
		object eqRank = search ["rank"];
		string eqRating = search ["rating"] as string;
		string eqSlot = search ["slot"] as string;
		string rankName = eqRank.ToString ();
		Debug.Log ("Rank "+rankName+" "+eqName);
		string eqText = "Rank "+rankName+" "+eqName;
		string textureCall = "GameTextures/Equipment/"+eqName;
		Debug.Log (textureCall);
		Texture eqTexLoad = Resources.Load(textureCall) as Texture;
		ShowSlot (slot, eqSlot, eqText, eqTexLoad);
	}

	/// <summary>
	/// Writes the slot label text at once but only stores the name text and texture, which Update
	/// later copies to the mesh and material. A slot number outside 1 to 6 changes nothing.
	/// </summary>
	public void ShowSlot(int slot, string eqSlot, string eqText, Texture eqTexLoad){
		if(slot == 1){
			primSlot1.GetComponent <TextMesh>().text = eqSlot;
			prim1NameText = eqText;
			prim1Tex = eqTexLoad;
		}
		if(slot == 2){
			primSlot2.GetComponent <TextMesh>().text = eqSlot;
			prim2NameText = eqText;
			prim2Tex = eqTexLoad;
		}
		if(slot == 3){
			primSlot3.GetComponent <TextMesh>().text = eqSlot;
			prim3NameText = eqText;
			prim3Tex = eqTexLoad;
		}
		if(slot == 4){
			primSlot4.GetComponent <TextMesh>().text = eqSlot;
			prim4NameText = eqText;
			prim4Tex = eqTexLoad;
		}
		if(slot == 5){
			primSlot5.GetComponent <TextMesh>().text = eqSlot;
			prim5NameText = eqText;
			prim5Tex = eqTexLoad;
		}
		if(slot == 6){
			primSlot6.GetComponent <TextMesh>().text = eqSlot;
			prim6NameText = eqText;
			prim6Tex = eqTexLoad;
		}
	}
}
