/*
 * Displays six equipment slots (melee, ranged weapon, armor, buff, ranged spell, blessing). Each
 * slot is a scene icon, whose material texture shows the item, and a TextMesh label. Start finds
 * these objects by name, saves their starting label text as fallbacks and caches the icon
 * materials. It then waits one second before copying the character id from another object.
 * CallGearInfo requests the character's gear list; for each slot it either starts a coroutine that
 * fetches that item and writes the slot's text and texture fields, or restores the starting label
 * and clears the texture. Update copies those fields onto the scene every frame, so the coroutines
 * only change fields and the display follows one frame later.
 */
using UnityEngine;
using System.Collections;

public class GearSheet : MonoBehaviour {
	public int charID;
	public GameObject hasCharID;

	public GameObject player;
	public GameObject meleeIcon;
	public GameObject meleeName;
	public GameObject rangedWIcon;
	public GameObject rangedWName;
	public GameObject armorIcon;
	public GameObject armorName;
	public GameObject buffIcon;
	public GameObject buffName;
	public GameObject rangedSpIcon;
	public GameObject rangedSpName;
	public GameObject blessingIcon;
	public GameObject blessingName;
	public string meleeNameText;
	public string rangedWNameText;
	public string armorNameText;
	public string buffNameText;
	public string rangedSpNameText;
	public string blessingNameText;
	public Material meleeMat;
	public Material rangedWMat;
	public Material armorMat;
	public Material buffMat;
	public Material rangedSpMat;
	public Material blessingMat;
	public Texture meleeTex;
	public Texture rangedWTex;
	public Texture armorTex;
	public Texture buffTex;
	public Texture rangedSpTex;
	public Texture blessingTex;
	/// <summary>
	/// Label text each TextMesh held at Start, in the order melee, ranged weapon, armor, buff,
	/// ranged spell, blessing; CallGearInfo reads indexes 0 to 5 from it when a slot is "none".
	/// </summary>
	string[] startNameTexts;

	// Use this for initialization
	void Start () {
		// Lookups match exact object names; if an object is absent, Find returns null and the
		// GetComponent calls below throw.
		meleeIcon = GameObject.Find("MeleeIcon");
		meleeName = GameObject.Find ("MeleeName");
		rangedWIcon = GameObject.Find ("RangedWIcon");
		rangedWName = GameObject.Find ("RangedWName");
		armorIcon = GameObject.Find ("ArmorIcon");
		armorName = GameObject.Find("ArmorName");
		buffIcon = GameObject.Find ("BuffIcon");
		buffName = GameObject.Find ("BuffName");
		rangedSpIcon = GameObject.Find ("RangedSpIcon");
		rangedSpName = GameObject.Find ("RangedSpName");
		blessingIcon = GameObject.Find ("BlessingIcon");
		blessingName = GameObject.Find ("BlessingName");
		// Reading the labels here, before any coroutine writes them, captures the text placed in
		// the scene so an empty slot can be reset to it later.
		meleeNameText = meleeName.GetComponent<TextMesh> ().text;
		rangedWNameText = rangedWName.GetComponent<TextMesh> ().text;
		armorNameText = armorName.GetComponent<TextMesh> ().text;
		buffNameText = buffName.GetComponent<TextMesh> ().text;
		rangedSpNameText = rangedSpName.GetComponent<TextMesh> ().text;
		blessingNameText = blessingName.GetComponent<TextMesh> ().text;
		// The array keeps the string references as they are now, so later assignments to
		// meleeNameText and the others do not change these fallbacks.
		startNameTexts = new string[] { meleeNameText, rangedWNameText, armorNameText, buffNameText, rangedSpNameText, blessingNameText };
		// Renderer.material gives this renderer its own material instance, so setting mainTexture
		// in Update changes only this icon.
		meleeMat = meleeIcon.GetComponent<Renderer> ().material;
		rangedWMat = rangedWIcon.GetComponent<Renderer>().material;
		armorMat = armorIcon.GetComponent<Renderer>().material;
		buffMat = buffIcon.GetComponent<Renderer> ().material;
		rangedSpMat = rangedSpIcon.GetComponent<Renderer> ().material;
		blessingMat = blessingIcon.GetComponent<Renderer> ().material;

		// This object must carry a RetrieveCharID component, which FetchCharID reads after its
		// delay.
		hasCharID = GameObject.Find("Character Sheet").gameObject;
		Debug.Log ("About to fetch Char ID in Start");
		StartCoroutine (FetchCharID ());

	}

	public IEnumerator FetchCharID () {
		Debug.Log ("About to fetch Char ID in FetchCharID");
		// The one-second wait gives RetrieveCharID time to set its value; until then charID keeps
		// its default of 0.
		yield return new WaitForSeconds (1f);

		charID = hasCharID.GetComponent<RetrieveCharID>().charID;
	}

	// Update is called once per frame
	void Update () {
		// Runs every frame, so whichever texture a coroutine or the "none" branch last stored
		// appears on the next frame; a null texture clears the icon.
		meleeMat.mainTexture = meleeTex;
		rangedWMat.mainTexture = rangedWTex;
		armorMat.mainTexture = armorTex;
		buffMat.mainTexture = buffTex;
		rangedSpMat.mainTexture = rangedSpTex;
		blessingMat.mainTexture = blessingTex;

		// Labels are rewritten from the fields every frame, so a label changed directly on the
		// TextMesh is overwritten on the next frame.
		meleeName.GetComponent<TextMesh> ().text = meleeNameText;
		rangedWName.GetComponent<TextMesh> ().text = rangedWNameText;
		armorName.GetComponent<TextMesh> ().text = armorNameText;
		buffName.GetComponent<TextMesh> ().text = buffNameText;
		rangedSpName.GetComponent<TextMesh> ().text = rangedSpNameText;
		blessingName.GetComponent<TextMesh> ().text = blessingNameText;
	}


	/// <summary>
	/// Requests the gear list for the current charID, which must be set first, so a call before
	/// FetchCharID finishes uses id 0. Each slot value is then turned into a string: the literal
	/// "none" restores that slot's starting label and clears its texture, and any other value must
	/// parse as an integer item id.
	/// </summary>
	public IEnumerator CallGearInfo () {

		Debug.Log ("Calling Gear Info");

		string url = "http://gameserver.example/unity/char_gear/" + charID;
		Debug.Log (url);

		WWW www = new WWW (url);

		float elapsedTime = 0.0f;

		// Wait until request is done
		while (!www.isDone) {
			elapsedTime += Time.deltaTime;
			if (elapsedTime >= 10f) {
				break;
			}
			yield return null;
		}

		// Check if error occured
		if (!www.isDone || !string.IsNullOrEmpty (www.error)) {
			Debug.LogError (string.Format ("Fail Whale!\n{0}", www.error));
			// On failure no slot fields change, so the sheet keeps showing its previous gear.
			yield break;
		}
		string response = www.text;

		Debug.Log ("About to print Json");
		Debug.Log (elapsedTime + " : " + response);
		// The response must be a JSON object with the six slot keys shown below, including their
		// spaces.
		IDictionary search = MiniJSON2.Json.Deserialize(response) as IDictionary;
		object Melee = search["Melee Weapon"];
		object RangedW = search["Ranged Weapon"];
		object Armor = search["Armor"];
		object Buff = search["Buff Spell"];
		object RangedSp = search["Ranged Spell"];
		object Blessing = search["Blessing"];

		// A numeric id such as 42 gives "42", which Convert.ToInt32 turns into 42; a value that is
		// neither "none" nor an integer makes Convert.ToInt32 throw and stops this coroutine
		// before later slots are handled.
		string meleeCall = Melee.ToString ();
		if (meleeCall != "none") {
			Debug.Log ("Calling Melee Weapon at ID " + meleeCall);
			int meleeInt = System.Convert.ToInt32 (meleeCall);
			// Each slot's fetch runs as its own coroutine, so the six requests can finish in any
			// order; each one writes only its own slot's fields.
			StartCoroutine(MeleeData (meleeInt));
		} else {
			meleeNameText = startNameTexts [0];
			meleeTex = null;
		}
		string rangedWCall = RangedW.ToString ();
		if (rangedWCall != "none") {
			Debug.Log ("Calling Ranged Weapon at ID " + rangedWCall);
			int rangedWInt = System.Convert.ToInt32 (rangedWCall);
			StartCoroutine(RangedWData (rangedWInt));
		} else {
			Debug.Log ("No ranged weapon");
			rangedWNameText = startNameTexts [1];
			rangedWTex = null;
		}
		string armorCall = Armor.ToString ();
		if (armorCall != "none") {
			Debug.Log ("Calling Armor Weapon at ID " + armorCall);
			int armorInt = System.Convert.ToInt32 (armorCall);
			StartCoroutine(ArmorData (armorInt));
		} else {
			Debug.Log ("No armor");
			armorNameText = startNameTexts [2];
			armorTex = null;
		}
		string buffCall = Buff.ToString ();
		if (buffCall != "none") {
			Debug.Log ("Calling Buff Weapon at ID " + buffCall);
			int buffInt = System.Convert.ToInt32 (buffCall);
			StartCoroutine(BuffData (buffInt));
		} else {
			Debug.Log ("No buff");
			buffNameText = startNameTexts [3];
			buffTex = null;
		}
		string rangedSpCall = RangedSp.ToString ();
		if (rangedSpCall != "none") {
			Debug.Log ("Calling Ranged Spell at ID " + rangedSpCall);
			int rangedSpInt = System.Convert.ToInt32 (rangedSpCall);
			StartCoroutine(RangedSpData (rangedSpInt));
		} else {
			Debug.Log ("No ranged spell");
			rangedSpNameText = startNameTexts [4];
			rangedSpTex = null;
		}
		string blessingCall = Blessing.ToString ();
		if (blessingCall != "none") {
			Debug.Log ("Calling Blessing at ID " + blessingCall);
			int blessingInt = System.Convert.ToInt32 (blessingCall);
			StartCoroutine(BlessingData (blessingInt));
		} else {
			Debug.Log ("No blessing");
			blessingNameText = startNameTexts [5];
			blessingTex = null;
		}
	}

	/// <summary>
	/// Fetches one item by id and sets the melee slot. The label is built as "Rank &lt;rank&gt;
	/// &lt;name&gt;", so rank 2 and name "Longsword" give "Rank 2 Longsword". The texture is loaded
	/// from the Resources path GameTextures/Equipment/&lt;name&gt;. If the request fails or times
	/// out, the slot keeps its previous text and texture.
	/// </summary>
	public IEnumerator MeleeData(int EquipID) {
		Debug.Log ("Starting Melee Call Data");

		string url = "http://gameserver.example/unity/gear_data/" + EquipID;
		Debug.Log (url);

		WWW www = new WWW (url);

		float elapsedTime = 0.0f;

		// Wait until request is done
		while (!www.isDone) {
			elapsedTime += Time.deltaTime;
			if (elapsedTime >= 10f) {
				break;
			}
			yield return null;
		}

		// Check if error occured
		if (!www.isDone || !string.IsNullOrEmpty (www.error)) {
			Debug.LogError (string.Format ("Fail Whale!\n{0}", www.error));
			yield break;
		}
		string response = www.text;

		Debug.Log (elapsedTime + " : " + response);
		IDictionary search = MiniJSON2.Json.Deserialize(response) as IDictionary;
		string eqName = search["name"] as string;
		string eqType = search["type"] as string;
		object eqRank = search["rank"];
		string eqRating = search["rating"] as string;
		string eqSlot = search["slot"] as string;

		// rank is read as an object and turned into a string, so a number such as 3 or a string
		// such as "3" gives the same label.
		string rankName = eqRank.ToString ();
		Debug.Log ("Rank " + rankName + " " + eqName);
		string meleeText = "Rank " + rankName + " " + eqName;

		meleeNameText = meleeText;
		string textureCall = "GameTextures/Equipment/" + eqName;
		Debug.Log (textureCall);
		// Resources.Load returns null when no asset exists at the path, and the as-cast gives null
		// for a non-Texture asset; in both cases the icon is cleared in Update.
		Texture meleeTexLoad = Resources.Load (textureCall) as Texture;
		meleeTex = meleeTexLoad;
	}

	/// <summary>
	/// Same request, timeout and label and texture steps as MeleeData, but it writes the ranged
	/// weapon fields and logs less.
	/// </summary>
	public IEnumerator RangedWData(int EquipID) {

		string url = "http://gameserver.example/unity/gear_data/" + EquipID;

		WWW www = new WWW (url);

		float elapsedTime = 0.0f;

		// Wait until request is done
		while (!www.isDone) {
			elapsedTime += Time.deltaTime;
			if (elapsedTime >= 10f) {
				break;
			}
			yield return null;
		}

		// Check if error occured
		if (!www.isDone || !string.IsNullOrEmpty (www.error)) {
			Debug.LogError (string.Format ("Fail Whale!\n{0}", www.error));
			yield break;
		}
		string response = www.text;

		Debug.Log (elapsedTime + " : " + response);
		IDictionary search = MiniJSON2.Json.Deserialize(response) as IDictionary;
		string eqName = search["name"] as string;
		string eqType = search["type"] as string;
		object eqRank = search["rank"];
		string eqRating = search["rating"] as string;
		string eqSlot = search["slot"] as string;

		string rankName = eqRank.ToString ();
		string rangedWText = "Rank " + rankName + " " + eqName;

		rangedWNameText = rangedWText;
		string textureCall = "GameTextures/Equipment/" + eqName;
		Texture rangedWTexLoad = Resources.Load (textureCall) as Texture;
		rangedWTex = rangedWTexLoad;
	}

	/// <summary>
	/// Same steps as MeleeData, writing the armor slot's text and texture fields.
	/// </summary>
	public IEnumerator ArmorData(int EquipID) {

		string url = "http://gameserver.example/unity/gear_data/" + EquipID;

		WWW www = new WWW (url);

		float elapsedTime = 0.0f;

		// Wait until request is done
		while (!www.isDone) {
			elapsedTime += Time.deltaTime;
			if (elapsedTime >= 10f) {
				break;
			}
			yield return null;
		}

		// Check if error occured
		if (!www.isDone || !string.IsNullOrEmpty (www.error)) {
			Debug.LogError (string.Format ("Fail Whale!\n{0}", www.error));
			yield break;
		}
		string response = www.text;

		Debug.Log (elapsedTime + " : " + response);
		IDictionary search = MiniJSON2.Json.Deserialize(response) as IDictionary;
		string eqName = search["name"] as string;
		string eqType = search["type"] as string;
		object eqRank = search["rank"];
		string eqRating = search["rating"] as string;
		string eqSlot = search["slot"] as string;

		string rankName = eqRank.ToString ();
		string armorText = "Rank " + rankName + " " + eqName;

		armorNameText = armorText;
		string textureCall = "GameTextures/Equipment/" + eqName;
		Texture armorTexLoad = Resources.Load (textureCall) as Texture;
		armorTex = armorTexLoad;
	}

	/// <summary>
	/// Same steps as MeleeData, writing the buff slot's text and texture fields.
	/// </summary>
	public IEnumerator BuffData(int EquipID) {

		string url = "http://gameserver.example/unity/gear_data/" + EquipID;

		WWW www = new WWW (url);

		float elapsedTime = 0.0f;

		// Wait until request is done
		while (!www.isDone) {
			elapsedTime += Time.deltaTime;
			if (elapsedTime >= 10f) {
				break;
			}
			yield return null;
		}

		// Check if error occured
		if (!www.isDone || !string.IsNullOrEmpty (www.error)) {
			Debug.LogError (string.Format ("Fail Whale!\n{0}", www.error));
			yield break;
		}
		string response = www.text;

		Debug.Log (elapsedTime + " : " + response);
		IDictionary search = MiniJSON2.Json.Deserialize(response) as IDictionary;
		string eqName = search["name"] as string;
		string eqType = search["type"] as string;
		object eqRank = search["rank"];
		string eqRating = search["rating"] as string;
		string eqSlot = search["slot"] as string;

		string rankName = eqRank.ToString ();
		string buffText = "Rank " + rankName + " " + eqName;

		buffNameText = buffText;
		string textureCall = "GameTextures/Equipment/" + eqName;
		Texture buffTexLoad = Resources.Load (textureCall) as Texture;
		buffTex = buffTexLoad;
	}

	/// <summary>
	/// Same steps as MeleeData, writing the ranged spell slot's text and texture fields.
	/// </summary>
	public IEnumerator RangedSpData(int EquipID) {

		string url = "http://gameserver.example/unity/gear_data/" + EquipID;

		WWW www = new WWW (url);

		float elapsedTime = 0.0f;

		// Wait until request is done
		while (!www.isDone) {
			elapsedTime += Time.deltaTime;
			if (elapsedTime >= 10f) {
				break;
			}
			yield return null;
		}

		// Check if error occured
		if (!www.isDone || !string.IsNullOrEmpty (www.error)) {
			Debug.LogError (string.Format ("Fail Whale!\n{0}", www.error));
			yield break;
		}
		string response = www.text;

		Debug.Log (elapsedTime + " : " + response);
		IDictionary search = MiniJSON2.Json.Deserialize(response) as IDictionary;
		string eqName = search["name"] as string;
		string eqType = search["type"] as string;
		object eqRank = search["rank"];
		string eqRating = search["rating"] as string;
		string eqSlot = search["slot"] as string;

		string rankName = eqRank.ToString ();
		string rangedSpText = "Rank " + rankName + " " + eqName;

		rangedSpNameText = rangedSpText;
		string textureCall = "GameTextures/Equipment/" + eqName;
		Texture rangedSpTexLoad = Resources.Load (textureCall) as Texture;
		rangedSpTex = rangedSpTexLoad;
	}

	/// <summary>
	/// Same steps as MeleeData, writing the blessing slot's text and texture fields.
	/// </summary>
	public IEnumerator BlessingData(int EquipID) {

		string url = "http://gameserver.example/unity/gear_data/" + EquipID;

		WWW www = new WWW (url);

		float elapsedTime = 0.0f;

		// Wait until request is done
		while (!www.isDone) {
			elapsedTime += Time.deltaTime;
			if (elapsedTime >= 10f) {
				break;
			}
			yield return null;
		}

		// Check if error occured
		if (!www.isDone || !string.IsNullOrEmpty (www.error)) {
			Debug.LogError (string.Format ("Fail Whale!\n{0}", www.error));
			yield break;
		}
		string response = www.text;

		Debug.Log (elapsedTime + " : " + response);
		IDictionary search = MiniJSON2.Json.Deserialize(response) as IDictionary;
		string eqName = search["name"] as string;
		string eqType = search["type"] as string;
		object eqRank = search["rank"];
		string eqRating = search["rating"] as string;
		string eqSlot = search["slot"] as string;

		string rankName = eqRank.ToString ();
		string blessingText = "Rank " + rankName + " " + eqName;

		blessingNameText = blessingText;
		string textureCall = "GameTextures/Equipment/" + eqName;
		Texture blessingTexLoad = Resources.Load (textureCall) as Texture;
		blessingTex = blessingTexLoad;
	}


}
