/*
 * Waits 20 seconds after Start, then hands this object's name to CollectBuildings on the
 * BuildingSaver of the active "Play Assets" object, which must exist when Start runs.
 */
using UnityEngine;
using System.Collections;

public class GetMyBuildings : MonoBehaviour
{
	public string myName;
	public GameObject playAssets;
	public BuildingSaver saveScript;
	
	void Start () {
		myName = this.gameObject.name;
		playAssets = GameObject.Find("Play Assets");
		saveScript = playAssets.GetComponent<BuildingSaver>();
		StartCoroutine(waitThenGet());
		
	}
	
	public IEnumerator waitThenGet() {
		
  		yield return new WaitForSeconds(20);
		 
		saveScript.CollectBuildings(myName);
  	}
	

	
	// Update is called once per frame
	void Update ()
	{

	}
}
