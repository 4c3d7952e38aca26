/*
 * Highlights while hovered. On the first click it spawns a "Holding_dID" object carrying this
 * sign's dID and loads the SeeDistrictView scene.
 */
using UnityEngine;

public class InfoSign_WebButton : MonoBehaviour {

	public int dID;
	public bool onlyOnce;
	public bool seeWebDistrict;
	public bool loading;

	public GameObject sendID;

	// Use this for initialization
	void Start () {

		GetComponent<Renderer>().enabled = false;
		onlyOnce = true;
		loading = false;
		seeWebDistrict = false;
	
	}
	
	void OnMouseOver()
	{

		GetComponent<Renderer>().enabled = true;

	}

	void OnMouseExit()
	{

		GetComponent<Renderer>().enabled = false;

	}

	void OnMouseDown () {
	
		if (onlyOnce) 
		{

			seeWebDistrict = true;

		}

	}

	void Update()
	{

		// onlyOnce is cleared here, so later clicks never spawn another holder; loading stays
		// true, so LoadLevel is requested every frame until the scene changes.
		if (onlyOnce && seeWebDistrict) 
		{

			onlyOnce = false;

			sendID = Instantiate (Resources.Load ("Holding_dID")) as GameObject;
			sendID.GetComponent<DistrictID>().dID = dID;

			loading = true;

		}

		if (loading) {

			Application.LoadLevel("SeeDistrictView");

		}

	}

}
