using UnityEngine;

public class Highlight : MonoBehaviour {

	Color startColor;

	void OnMouseEnter()
	{
		// The object turns red while hovered and takes its own color back when the pointer leaves.
		startColor = this.GetComponent<Renderer>().material.color;
		this.GetComponent<Renderer>().material.color = Color.red;	
	}

	void OnMouseExit()
	{
		this.GetComponent<Renderer>().material.color = startColor;
	}

	void Update () {
	
	}
}
