using UnityEngine;


public class NoTriggers : MonoBehaviour {

	public GameObject probiscus;
	public bool canTrigger;

	// Use this for initialization
	void Start () {
		probiscus = GameObject.Find ("LookCollider");
		canTrigger = true;
	}
	
	// Update is called once per frame
	void Update () {

		if (canTrigger)
		{
			probiscus.SetActive(true);
		}
		else
		{
			probiscus.SetActive(false);			
		}

		// The toggled value reaches probiscus on the next frame, because SetActive runs above this
		// check.
		if (Input.GetKeyUp (KeyCode.Z)) {
		
			if (canTrigger)
			{
				canTrigger = false;
			}
			else
			{
				canTrigger = true;
			}
		}


	}
}
