/*
 * Puts a character's flag image on this object's mesh. Start takes the character id from the
 * BuildingData on the hierarchy root and runs two coroutines side by side. One is a 10-second
 * fallback. The other is a chain that asks the server for the character's flag name, then
 * downloads that image into myTex for a new material. A flag name of "none", or the fallback
 * finding flagSet still false, puts the NoFlag material on instead.
 */
using UnityEngine;
using System.Collections;


public class MinisterFlag: MonoBehaviour {

	public int flagCharID;
	public string flagLocID;

	public GameObject me;
	public GameObject rootParent;
	public Building_Data.BuildingData dataScript;
	
	public Material myMat;
	public Material noFlag;
	public Texture2D myTex;
	
	public bool flagSet;

	void Start () {
		me = gameObject;
		// The object needs a parent, and the root of its hierarchy must carry BuildingData.
		rootParent = me.transform.parent.root.gameObject;
		dataScript = rootParent.GetComponent<Building_Data.BuildingData>();
		flagCharID = dataScript.distFlagID;
		myTex = new Texture2D(400, 200);
		noFlag = Resources.Load("Materials/NoFlag") as Material;
		StartCoroutine(IfError());
		StartCoroutine(GetFlagLocation());
		
	}
		
	 public IEnumerator GetFlagLocation() {
		Debug.Log("Getting Minister Flag ID for charID " + flagCharID);
		
		string url ="http://game.example/unity/character_flag/" + flagCharID;
		WWW www = new WWW(url);
		
		float elapsedTime = 0.0f;

		// Wait for download to complete
		while (!www.isDone)
		{
			elapsedTime += Time.deltaTime;
			// The limit counts scaled game time, so at 60 frames per second the loop gives up
			// after about 600 frames.
			if (elapsedTime >= 10f)
				break;
 
   			yield return null;
		}
		 
		// Error?
		if (!www.isDone || !string.IsNullOrEmpty(www.error))
		{
    		Debug.LogError(string.Format("Fail Whale!\n{0}", www.error));
    		// Stopping here leaves flagSet false, so the check in IfError is what puts on NoFlag.
    		yield break;
		}
		
		string response = www.text;
		  
		
		
		Debug.Log( elapsedTime + " : " + response );
		  object search = MiniJSON2.Json.Deserialize(response) as System.Collections.IDictionary;
	      string locID = (search as System.Collections.IDictionary)["flag_name"] as string;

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
	
	/// <summary>
	/// There is no flagSet check here, so an image that arrives after the fallback still replaces
	/// NoFlag.
	/// </summary>
	public void SetMyMat()
	{
		myMat = new Material(Shader.Find("Diffuse"));
		myMat.mainTexture = myTex;
		myMat.color = Color.white;		
		me.GetComponent<MeshRenderer>().material = myMat;
		flagSet = true;
		Debug.Log("Minister Flag should be set");
	}
	
	public void SetNoFlag(){
		me.GetComponent<MeshRenderer>().material = noFlag;
		flagSet = true;
		Debug.Log("Minister had no flag");
	}

	public IEnumerator IfError() {
  		yield return new WaitForSeconds(10);
  		if (!flagSet){
  		SetNoFlag();
  		}
  	}

	
	// Update is called once per frame
	void Update () {
		
	}
}
