/*
 * Shows the flag of the sovereign above a building's owner. Start reads the owner's character id
 * from BuildingData at the hierarchy root. GetSovID asks the server for that character's report
 * and takes its sov_id. GetFlagLocation and GetFlag then fetch that sovereign's flag name and
 * image, so there are three chained requests of up to about 10 seconds each. IfError timers apply
 * the NoFlag material whenever flagSet is still false after 10 seconds.
 */
using UnityEngine;
using System.Collections;


public class SettlementFlag: MonoBehaviour {

	public int flagCharID;
	public string flagLocID;
	/// <summary>
	/// Holds the owner's character id, used only to look up the sovereign; flagCharID then holds
	/// the sovereign's id.
	/// </summary>
	public int charID;

	public GameObject me;
	public GameObject rootParent;
	public Building_Data.BuildingData dataScript;
	
	public Material myMat;
	public Material noFlag;
	public Texture2D myTex;
	
	public bool flagSet;

	void Start () {
		me = gameObject;
		rootParent = me.transform.parent.root.gameObject;
		dataScript = rootParent.GetComponent<Building_Data.BuildingData>();
		charID = dataScript.ownerFlagID;
		myTex = new Texture2D(400, 200);
		noFlag = Resources.Load("Materials/NoFlag") as Material;
		StartCoroutine(IfError());
		StartCoroutine(GetSovID());
	}
	
	 public IEnumerator GetSovID() {
		
		string url ="http://game.example/unity/character_report/" + charID;
		WWW www = new WWW(url);
		
		float elapsedTime = 0.0f;

		// Wait for download to complete
		while (!www.isDone)
		{
			elapsedTime += Time.deltaTime;
			if (elapsedTime >= 10f)
				break;
 
   			yield return null;
		}
		 
		// Error?
		if (!www.isDone || !string.IsNullOrEmpty(www.error))
		{
    		Debug.LogError(string.Format("Fail Whale!\n{0}", www.error));
    		yield break;
		}
		
		string response = www.text;
		  
		
		
		Debug.Log( elapsedTime + " : " + response );
		  object search = MiniJSON2.Json.Deserialize(response) as System.Collections.IDictionary;
	      object sovID = (search as System.Collections.IDictionary)["sov_id"];


			// Convert.ToInt32 takes whatever numeric type the parser returns, and a fractional
			// value such as 7.6 rounds to 8.
			flagCharID = System.Convert.ToInt32( sovID );
			


			// A second fallback starts here and counts 10 seconds from this point, while the one
			// from Start keeps running; the first to find flagSet false applies NoFlag.
			StartCoroutine(IfError());
		StartCoroutine(GetFlagLocation());
		
	}
		
	 public IEnumerator GetFlagLocation() {
		Debug.Log("Getting Sovereign Flag ID for charID " + flagCharID);
		
		string url ="http://game.example/unity/character_flag/" + flagCharID;
		WWW www = new WWW(url);
		
		float elapsedTime = 0.0f;

		// Wait for download to complete
		while (!www.isDone)
		{
			elapsedTime += Time.deltaTime;
			if (elapsedTime >= 10f)
				break;
 
   			yield return null;
		}
		 
		// Error?
		if (!www.isDone || !string.IsNullOrEmpty(www.error))
		{
    		Debug.LogError(string.Format("Fail Whale!\n{0}", www.error));
    		yield break;
		}
		
		string response = www.text;
		  
		
		
		Debug.Log( elapsedTime + " : " + response );
		  object search = MiniJSON2.Json.Deserialize(response) as System.Collections.IDictionary;
	      string locID = (search as System.Collections.IDictionary)["flag_name"] as string;

	      // A flag name of "none" means the sovereign has no flag, so NoFlag goes on at once
	      // without a second download.
	      if (locID == "none"){
	      	SetNoFlag();
	      	}else{
	      		flagLocID = locID;
	      			StartCoroutine(GetFlag());
	      			}
	}
	
	public IEnumerator GetFlag() {

		
		string url ="https://game.example/bundles/gameui/img/Flags/" + flagLocID;
		WWW www = new WWW(url);
		
		
		float elapsedTime = 0.0f;

		// Wait for download to complete
		while (!www.isDone)
		{
			elapsedTime += Time.deltaTime;
			if (elapsedTime >= 10f)
				break;
 
   			yield return null;
		}
		 
		// Error?
		if (!www.isDone || !string.IsNullOrEmpty(www.error))
		{
    		Debug.LogError(string.Format("Fail Whale!\n{0}", www.error));
    		yield break;
		}
		
		www.LoadImageIntoTexture(myTex);
		
		SetMyMat();
		
	}
	
	public void SetMyMat()
	{
		// Each call makes a new Material that takes the downloaded texture, and setting flagSet
		// stops any later fallback from swapping it for NoFlag.
		myMat = new Material(Shader.Find("Diffuse"));
		myMat.mainTexture = myTex;
		myMat.color = Color.white;		
		me.GetComponent<MeshRenderer>().material = myMat;
		flagSet = true;
		Debug.Log("Sovereign Flag should be set");
	}
	
	public void SetNoFlag(){
		me.GetComponent<MeshRenderer>().material = noFlag;
		flagSet = true;
		Debug.Log("Sovereign had no flag");
	}

	public IEnumerator IfError() {
  		yield return new WaitForSeconds(10);
  		if (!flagSet){
  		Debug.Log("Sov flag ran out of time");
  		SetNoFlag();
  		}
  	}

	
	// Update is called once per frame
	void Update () {
		
	}
}
