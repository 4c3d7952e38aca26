using UnityEngine;

public class SoundSceneStayOn : MonoBehaviour {

	public GameObject soundOptions;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// The object is reactivated every frame, so anything that hides it is undone by the next
		// Update.
		soundOptions.SetActive (true);
	}
}
