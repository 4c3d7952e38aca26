/*
 * Shows a character's eighteen attribute scores on child TextMesh labels. Start caches the
 * eighteen child objects whose names are each attribute plus "Score", then starts FetchID. FetchID
 * waits one second, reads the character ID from the parent's RetrieveCharID component and starts
 * CallInfo. CallInfo downloads that character's attributes as JSON and stores each value as a
 * string in the matching text field. Update copies those strings into the labels every frame, so
 * new scores appear on the frame after the download finishes.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using MiniJSON2;

public class AttributesSheet : MonoBehaviour {

	public int ID;

	public GameObject hasID;
	public GameObject AttribSheet;
	public GameObject might;
	public GameObject celerity;
	public GameObject toughness;
	public GameObject charm;
	public GameObject guile;
	public GameObject mettle;
	public GameObject arithmetic;
	public GameObject management;
	public GameObject acumen;
	public GameObject fervor;
	public GameObject philosophy;
	public GameObject grace;
	public GameObject reason;
	public GameObject creativity;
	public GameObject judgement;
	public GameObject oratory;
	public GameObject influence;
	public GameObject leadership;

	public string mightText;
	public string celerityText;
	public string toughnessText;
	public string charmText;
	public string guileText;
	public string mettleText;
	public string arithmeticText;
	public string managementText;
	public string acumenText;
	public string fervorText;
	public string philosophyText;
	public string graceText;
	public string reasonText;
	public string creativityText;
	public string judgementText;
	public string oratoryText;
	public string influenceText;
	public string leadershipText;

	/// <summary>
	/// Set false in Start and true only at the end of CallInfo, after all eighteen strings are
	/// assigned; it stays false when the download fails or times out.
	/// </summary>
	public bool doneSetting;

	void Start () {

		doneSetting = false;

		// transform.Find with a plain name searches direct children only, so each label must be an
		// immediate child of this object or Find returns null and the .gameObject access throws.
		AttribSheet = gameObject;

		might = AttribSheet.transform.Find ("MightScore").gameObject;
		celerity = AttribSheet.transform.Find ("CelerityScore").gameObject;
		toughness = AttribSheet.transform.Find ("ToughnessScore").gameObject;
		charm = AttribSheet.transform.Find ("CharmScore").gameObject;
		guile = AttribSheet.transform.Find ("GuileScore").gameObject;
		mettle = AttribSheet.transform.Find ("MettleScore").gameObject;
		arithmetic = AttribSheet.transform.Find ("ArithmeticScore").gameObject;
		management = AttribSheet.transform.Find ("ManagementScore").gameObject;
		acumen = AttribSheet.transform.Find ("AcumenScore").gameObject;
		fervor = AttribSheet.transform.Find ("FervorScore").gameObject;
		philosophy = AttribSheet.transform.Find ("PhilosophyScore").gameObject;
		grace = AttribSheet.transform.Find ("GraceScore").gameObject;
		reason = AttribSheet.transform.Find ("ReasonScore").gameObject;
		creativity = AttribSheet.transform.Find ("CreativityScore").gameObject;
		judgement = AttribSheet.transform.Find ("JudgementScore").gameObject;
		oratory = AttribSheet.transform.Find ("OratoryScore").gameObject;
		influence = AttribSheet.transform.Find ("InfluenceScore").gameObject;
		leadership = AttribSheet.transform.Find ("LeadershipScore").gameObject;

		StartCoroutine (FetchID ());

	}
	
	public IEnumerator FetchID()
	{

		// The ID is read only after this one-second delay, so the parent's RetrieveCharID.charID
		// must be set by then, and this object must have a parent.
		yield return new WaitForSeconds (1);

		hasID = transform.parent.gameObject;
		ID = hasID.GetComponent<RetrieveCharID> ().charID;

		StartCoroutine (CallInfo ());

	}

	void Update () {

		// Runs every frame whether or not doneSetting is true, so the labels show whatever the
		// text fields hold, including values from before the download completes.
		might.GetComponent<TextMesh> ().text = mightText;
		celerity.GetComponent<TextMesh> ().text = celerityText;
		toughness.GetComponent<TextMesh> ().text = toughnessText;
		charm.GetComponent<TextMesh> ().text = charmText;
		guile.GetComponent<TextMesh> ().text = guileText;
		mettle.GetComponent<TextMesh> ().text = mettleText;
		arithmetic.GetComponent<TextMesh> ().text = arithmeticText;
		management.GetComponent<TextMesh> ().text = managementText;
		acumen.GetComponent<TextMesh> ().text = acumenText;
		fervor.GetComponent<TextMesh> ().text = fervorText;
		philosophy.GetComponent<TextMesh> ().text = philosophyText;
		grace.GetComponent<TextMesh> ().text = graceText;
		reason.GetComponent<TextMesh> ().text = reasonText;
		creativity.GetComponent<TextMesh> ().text = creativityText;
		judgement.GetComponent<TextMesh> ().text = judgementText;
		oratory.GetComponent<TextMesh> ().text = oratoryText;
		influence.GetComponent<TextMesh> ().text = influenceText;
		leadership.GetComponent<TextMesh> ().text = leadershipText;

	}
	
	public IEnumerator CallInfo()
	{

		// The numeric ID is appended as the last path segment, so ID 42 makes the request path end
		// in /42.
		string url = "http://belritix.com/unity/attributes/" + ID;
		
		WWW www = new WWW(url);
		float elapsedTime = 0.0f;	// optional... hack to adjust timeout
		
		// Wait for download to complete
		while (!www.isDone)
		{
			// Time.deltaTime is added once per frame, so the wait gives up after about ten seconds
			// of frames even if the request is still running.
			elapsedTime += Time.deltaTime;
			if (elapsedTime >= 10f) {
				break;
			}
			
			yield return null;
		}
		
		// Covers both a timeout, where the request is still unfinished, and a finished request
		// that reported an error; in either case no field changes and doneSetting stays false.
		if (!www.isDone || !string.IsNullOrEmpty(www.error))
		{
			Debug.LogError(string.Format("Fail Whale!\n{0}", www.error));
			yield break;
		}
		
		// Use response
		string response = www.text;
		Debug.Log(elapsedTime + " : " + response);
		
		// The response must be a JSON object, because any other top-level value makes the cast
		// yield null and the key lookups below then throw.
		var search = Json.Deserialize (response) as IDictionary;
		
		var Might = search["Might"];
		var Celerity = search ["Celerity"];
		var Toughness = search ["Toughness"];
		var Charm = search["Charm"];
		var Guile = search ["Guile"];
		var Mettle = search["Mettle"];
		var Arithmetic = search["Arithmetic"];
		var Management = search ["Management"];
		var Acumen = search["Acumen"];
		var Fervor = search["Fervor"];
		var Philosophy = search["Philosophy"];
		var Grace = search ["Grace"];
		var Reason = search ["Reason"];
		var Creativity = search["Creativity"];
		var Judgement = search["Judgement"];
		var Oratory = search["Oratory"];
		var Influence = search["Influence"];
		var Leadership = search ["Leadership"];

		// ToString is called on every looked-up value, so all eighteen keys need a non-null value,
		// and each value's own ToString decides the text shown on its label.
		mightText = Might.ToString ();
		Debug.Log (mightText);
		celerityText = Celerity.ToString ();
		toughnessText = Toughness.ToString ();
		charmText = Charm.ToString ();
		guileText = Guile.ToString ();
		mettleText = Mettle.ToString ();
		arithmeticText = Arithmetic.ToString ();
		managementText = Management.ToString (); 
		acumenText = Acumen.ToString ();
		fervorText = Fervor.ToString ();
		philosophyText = Philosophy.ToString ();
		graceText = Grace.ToString ();
		reasonText = Reason.ToString ();
		creativityText = Creativity.ToString ();
		judgementText = Judgement.ToString ();
		oratoryText = Oratory.ToString ();
		influenceText = Influence.ToString ();
		leadershipText = Leadership.ToString ();

		doneSetting = true;
		
	}

}
