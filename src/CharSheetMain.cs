/*
 * Fills the first page of the character sheet with one character's data from a web service. Start
 * finds the display children, then FetchCharID waits one second, reads the ID from the parent's
 * RetrieveCharID and starts CallCharInfo on that component. CallCharInfo requests the report and
 * parses its JSON into the text fields. The set methods then write some fields as TextMesh text
 * and turn the rest into textures by matching names in the texture arrays. doneSetting turns true
 * only after all of this has run.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class CharSheetMain : MonoBehaviour {

	public int charID;
	public GameObject hasCharID;
	public GameObject Sheet1;
	public GameObject portrait;
	public GameObject titleName;
	public GameObject level;
	public GameObject rank;
	public GameObject imp;
	public GameObject exp;
	public GameObject local;
	public GameObject culture;
	public GameObject phil;
	public GameObject religion;
	public GameObject season;
	public GameObject zodiac;
	public GameObject lunar;
	public GameObject day;
	public GameObject color1;
	public GameObject color2;

	public string titleNameText;
	public string levelText;
	public string genderText;
	public string rankText;
	public string impText;
	public string expText;
	public string localText;
	public string cultureText;
	public string philText;
	public string religionText;
	public string seasonText;
	public string zodiacText;
	public string lunarText;
	public string dayText;
	public string color1Text;
	public string color2Text;

	public Material portraitMat;
	public Texture portraitPic;

	public string PortraitCallString;

	public bool doneSetting;

	/// <summary>
	/// These sizes are defaults; what the inspector puts in each array decides what the set methods
	/// can match, and every entry must be assigned since each loop reads its name.
	/// </summary>
	public Texture[] Phases = new Texture[8];
	public Texture[] Days = new Texture[7];
	public Texture[] Colors = new Texture[18];
	public Texture[] Seasons = new Texture[4];
	public Texture[] Zodiacs = new Texture[13];
	public Texture[] Religions = new Texture[15];
	public Texture[] Philosophies = new Texture[18];
	public Texture[] Cultures = new Texture[12];

	public Texture none;

	// Use this for initialization
	void Start () {
		doneSetting = false;

		Sheet1 = this.gameObject;
		portrait = Sheet1.transform.Find ("Portrait").gameObject;
		titleName = Sheet1.transform.Find ("TitleName").gameObject;
		level = Sheet1.transform.Find ("Level").gameObject;
		rank = Sheet1.transform.Find ("Rank").gameObject;
		imp = Sheet1.transform.Find ("Imp").gameObject;
		local = Sheet1.transform.Find ("SettName").gameObject;
		culture = Sheet1.transform.Find ("Culture").gameObject;
		phil = Sheet1.transform.Find ("Philosophy").gameObject;
		religion = Sheet1.transform.Find ("Religion").gameObject;
		season = Sheet1.transform.Find ("Season").gameObject;
		zodiac = Sheet1.transform.Find ("Zodiac").gameObject;
		lunar = Sheet1.transform.Find ("Lunar").gameObject;
		day = Sheet1.transform.Find ("Day").gameObject;
		color1 = Sheet1.transform.Find ("Color1").gameObject;
		color2 = Sheet1.transform.Find ("Color2").gameObject;
		// Reading .material gives this renderer its own material instance, so changes do not reach
		// other objects sharing the asset.
		portraitMat = portrait.GetComponent<MeshRenderer> ().material;

		Debug.Log ("Starting character sheet");
		StartCoroutine (FetchCharID());

	}

	public IEnumerator FetchCharID(){
		// The ID is read once, after this wait; a later change to RetrieveCharID's charID does not
		// reach this sheet.
		yield return new WaitForSeconds (1f);
		hasCharID = this.transform.parent.gameObject;
		charID = hasCharID.GetComponent<RetrieveCharID> ().charID;
		Debug.Log ("Got the Char ID " + charID);
		// The request runs on the parent, which stays active, so CharSheetControl hiding Sheet1
		// two seconds in does not end it.
		hasCharID.GetComponent<RetrieveCharID> ().StartCoroutine (CallCharInfo ());
	}

	void Update () {
	}


	public IEnumerator CallCharInfo() {
		
		// The character ID becomes the last path segment; for example, ID 42 gives a path ending
		// in /character_report/42.
		string url = "http://game.example/unity/character_report/" + charID;
		WWW www = new WWW (url);
		
		float elapsedTime = 0.0f; 
		
		//Wait for the request to complete or timeout
		while (!www.isDone) {
			// deltaTime is summed once per frame, so the ten-second limit is counted in scaled
			// game time.
			elapsedTime += Time.deltaTime; 
			
			if (elapsedTime >= 10f) { 
				break; 
			} 
			
			yield return null; 
		} 
		
		// abort if timeout
		if (! www.isDone || ! string.IsNullOrEmpty (www.error)) {
			Debug.LogError (string.Format ("Fail Whale!\n{0}", www.error));
			yield break; 
		} 
		
		// read response
		string response = www.text;
		Debug.Log (elapsedTime + " : " + response);
		
		// MiniJSON gives numbers as long or double, so level, rank, imp and exp are kept untyped
		// and turned to text with ToString below.
		var search = MiniJSON2.Json.Deserialize(response) as IDictionary;
		
		string charTitle = search["title"] as string;
		string charName = search["name"] as string;
		var charLevel = search["level"];
		Debug.Log (charLevel);
		string charGender = search["gender"] as string;
		var charRank = search["rank"];
		Debug.Log (charRank);
		var charImp = search["imp"];
		Debug.Log (charImp);
		string charClassData = search["class"] as string;
		var charExp = search["exp"];
		Debug.Log (charExp);
		
		string charCitizenship = search["citizenship"] as string;
		string charLocation = search["location"] as string;
		string charLiege = search["liege"] as string;
		
		//These are the random values
		
		string charCulture = search["Culture"] as string;
		string charPhilosophy = search["Philosophy"] as string;
		string charReligion = search["Religion"] as string;
		string charSeason = search["Season"] as string;
		string charZodiac = search["Zodiac"] as string;
		string charLunar = search["Phase"] as string;
		string charDay = search["Day"] as string;
		string charColor1 = search["Primary Color"] as string;
		string charColor2 = search["Secondary Color"] as string;

		
		//InfoText in Second Tab

		string charPledge1 = search["pledge1"] as string;
		string charPledge2 = search["pledge2"] as string;
		string charPledge3 = search["pledge3"] as string;
		
		string charBond1 = search["bond1"] as string;
		string charBond2 = search["bond2"] as string;
		string charBond3 = search["bond3"] as string;


		// Example: title "Baron" and name "Oden" give "Baron Oden"; a gender of "f" becomes "F",
		// which the portrait path then uses.
		titleNameText = charTitle + " " + charName;
		levelText = charLevel.ToString();
		genderText = charGender.ToUpper();
		rankText = charRank.ToString();
		impText = charImp.ToString();
		localText = charLocation;
		cultureText = charCulture;
		philText = charPhilosophy;
		religionText = charReligion;
		seasonText = charSeason;
		zodiacText = charZodiac;
		lunarText = charLunar;
		dayText = charDay;
		color1Text = charColor1;
		color2Text = charColor2;

		// These calls must come after the fields above are filled, since each method reads the
		// fields rather than the parsed values.
		setTextParts ();
		setPortrait (charClassData, genderText);
		setZodiac ();
		setSeason ();
		setLunar ();
		setDay ();
		setColors ();
		setReligion ();
		setCulture ();
		setPhilosophy ();

		//Set so don't have to keep calling
		doneSetting = true;
	}


	/// <summary>
	/// Only title, level, rank, imp and location are written as text; the other values are shown
	/// through textures.
	/// </summary>
	public void setTextParts(){
		titleName.GetComponent<TextMesh> ().text = titleNameText;
		level.GetComponent<TextMesh> ().text = levelText;
		rank.GetComponent<TextMesh> ().text = rankText;
		imp.GetComponent<TextMesh> ().text = impText;
		local.GetComponent<TextMesh> ().text = localText;
		
		Debug.Log ("Set Text Parts");
	}
	
	/// <summary>
	/// The five lord classes load from a folder named after the class, keyed by rank; any other
	/// class loads from Portraits, keyed by class. Example: class "Trader Lord", rank "2" and
	/// gender "F" give GameTextures/Trader Lord/2_F.
	/// </summary>
	public void setPortrait(string charClass, string gender){
		if(charClass == "Commander Lord"){
			PortraitCallString = "GameTextures/Commander Lord/" + rankText + "_" + gender;
		} else if (charClass == "Noble Lord"){
			PortraitCallString = "GameTextures/Noble Lord/" + rankText + "_" + gender;
		} else if (charClass == "Trader Lord"){
			PortraitCallString = "GameTextures/Trader Lord/" + rankText + "_" + gender;
		} else if (charClass == "Clergy Lord"){
			PortraitCallString = "GameTextures/Clergy Lord/" + rankText + "_" + gender;
		} else if (charClass == "Caster Lord") {
			PortraitCallString = "GameTextures/Caster Lord/" + rankText + "_" + gender;
		} else {
			PortraitCallString = "GameTextures/Portraits/" + charClass + "_" + gender;
		} 
		Debug.Log (PortraitCallString);
		// Resources.Load returns null when no asset sits at the path, and the portrait is then
		// left with no texture.
		portraitPic = Resources.Load (PortraitCallString) as Texture;
		portrait.GetComponent<Renderer> ().material.
		         mainTexture = portraitPic;
		Debug.Log ("Set Portrait");
	}

	public void setZodiac(){
		// Every entry is compared, so if two textures share a name the last one wins, and with no
		// match the zodiac keeps its current texture; the set methods below all follow this
		// pattern.
		foreach (Texture zT in Zodiacs) {
			if (zT.name == zodiacText) {
				zodiac.GetComponent<MeshRenderer> ().material.mainTexture = zT;
			} 
		}
		Debug.Log ("Set Zodiac");
	}

	public void setSeason(){
		foreach (Texture sT in Seasons) {
			if (sT.name == seasonText) {
				season.GetComponent<MeshRenderer> ().material.mainTexture = sT;
			} 
		}
		Debug.Log ("Set Season");
	}

	public void setLunar(){
		foreach (Texture lT in Phases) {
			if (lT.name == lunarText) {
				lunar.GetComponent<MeshRenderer> ().material.mainTexture = lT;
			} 
		}
		Debug.Log ("Set Phases");
	}

	public void setDay(){
		foreach (Texture dT in Days){
			if (dT.name == dayText) {
				day.GetComponent<MeshRenderer> ().material.mainTexture = dT;
			} 
		}
		Debug.Log ("Set Day");
	}

	public void setColors(){
		// The primary and secondary colors are looked up in the same array, so both may show the
		// same texture.
		foreach (Texture c1T in Colors){
			if (c1T.name == color1Text) {
				color1.GetComponent<MeshRenderer> ().material.mainTexture = c1T;
			} 
		}
		foreach (Texture c2T in Colors) {
			if (c2T.name == color2Text) {
				color2.GetComponent<MeshRenderer> ().material.mainTexture = c2T;
			} 
		}
		Debug.Log ("Set Colors");
	}

	public void setReligion(){
		foreach (Texture reT in Religions){
			if (reT.name == religionText) {
				religion.GetComponent<MeshRenderer> ().material.mainTexture = reT;
			} 
		}
		Debug.Log ("Set Religion");
	}

	public void setCulture(){
		foreach (Texture cuT in Cultures){
			if (cuT.name == cultureText) {
				culture.GetComponent<MeshRenderer> ().material.mainTexture = cuT;
			} 
		}
		Debug.Log ("Set Culture");
	}

	public void setPhilosophy(){
		foreach (Texture pT in Philosophies){
			if (pT.name == philText) {
				phil.GetComponent<MeshRenderer> ().material.mainTexture = pT;
			} 
		}
		Debug.Log ("Set Philosophy");
	}

}
