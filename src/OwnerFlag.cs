/*
 * Fetches the flag of a building's owner and shows it on this object's MeshRenderer. The owner's
 * character id comes from ownerFlagID on the BuildingData at the hierarchy root. GetFlagLocation
 * turns that id into a flag name, and GetFlag downloads the image; each request gets about 10
 * seconds. IfError starts alongside them and applies the NoFlag material after 10 seconds unless
 * SetMyMat or SetNoFlag has already set flagSet.
 */
using UnityEngine;
using System.Collections;


public class OwnerFlag: MonoBehaviour {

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
		rootParent = me.transform.parent.root.gameObject;
		dataScript = rootParent.GetComponent<Building_Data.BuildingData>();
		flagCharID = dataScript.ownerFlagID;
		// This is only a starting size, because LoadImageIntoTexture resizes the texture to the
		// downloaded image.
		myTex = new Texture2D(400, 200);
		// Needs a Materials/NoFlag material under a Resources folder, or the cast leaves noFlag
		// null.
		noFlag = Resources.Load("Materials/NoFlag") as Material;
		StartCoroutine(IfError());
		StartCoroutine(GetFlagLocation());
		
	}
		
	 public IEnumerator GetFlagLocation() {
		Debug.Log("Getting Owner Flag ID for charID " + flagCharID);
		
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

	      // This is an exact, case-sensitive match: only the string "none" counts as no flag, and
	      // any other value is treated as an image name.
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
		// Each success makes a new Material on the built-in Diffuse shader, tinted white so the
		// texture shows its own colours.
		myMat = new Material(Shader.Find("Diffuse"));
		myMat.mainTexture = myTex;
		myMat.color = Color.white;		
		me.GetComponent<MeshRenderer>().material = myMat;
		flagSet = true;
		Debug.Log("Owner Flag should be set");
	}
	
	public void SetNoFlag(){
		me.GetComponent<MeshRenderer>().material = noFlag;
		flagSet = true;
		Debug.Log("Owner had no flag");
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
