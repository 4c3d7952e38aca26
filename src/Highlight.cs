using UnityEngine;

public class Highlight : MonoBehaviour {

	void OnMouseEnter()
	{
		// The object turns red on first hover and nothing here changes it back.
		this.GetComponent<Renderer>().material.color = Color.red;	
	}

	void Update () {
	
	}
}
