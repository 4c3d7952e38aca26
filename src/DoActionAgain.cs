/*
 * Runs a button that asks the shared DistrictActionAnims on ActionHolder to repeat its action
 * through DoItAgain. It fires on a mouse press or on a left release while the pointer collider is
 * inside, and in Oculus mode a press does nothing.
 */
using UnityEngine;

public class DoActionAgain : MonoBehaviour {

	public GameObject me;
	
	public Texture normal;
	public Texture hover;
	public Texture click;
	
	public GameObject myChar;
	public bool Oculus;
	
	public GameObject ActionHolder;
	public DistrictActionAnims animScript;
	
	public bool triggered;
	
	// Use this for initialization
	void Start () {
		me = this.gameObject;
		normal = Resources.Load ("DistrictActions/Buttons/ModelCurrentButton") as Texture;
		hover = Resources.Load ("DistrictActions/Buttons/ModelCurrentButtonHL") as Texture;
		click = Resources.Load ("DistrictActions/Buttons/ModelCurrentButtonClick") as Texture;
		ActionHolder = GameObject.Find ("ActionHolder");
		animScript = ActionHolder.GetComponent<DistrictActionAnims>();
		me.GetComponent<Renderer>().material.mainTexture = normal;	
		// The button must have a parent. Only the root's name decides Oculus mode here, while the
		// district buttons also check the scene.
		myChar = me.transform.parent.root.gameObject;
		if (myChar.transform.name == "Oculus Player Sing") {
			Oculus = true;
		}
	}
	
	void OnMouseOver () {
		me.GetComponent<Renderer>().material.mainTexture = hover;	
	}
	
	void OnMouseExit () {
		me.GetComponent<Renderer>().material.mainTexture = normal;	
	}
	
	/// <summary>
	/// Unlike the district buttons, this press neither checks whether the renderer is shown nor
	/// changes the texture.
	/// </summary>
	void OnMouseDown () {
		if (Oculus == false){
			animScript.DoItAgain();
		}
	} 
	
	void Update () {
		// A left release while PointCollider is inside counts as a press.
		if (triggered == true && Input.GetMouseButtonUp(0)){
			OnMouseDown();
		}
	}
	
	void OnTriggerEnter(Collider other) {
	    if (other.transform.name == "PointCollider") {
	       me.GetComponent<Renderer>().material.mainTexture = normal;
	    }
	}
	
	void OnTriggerStay (Collider other) {
	   if (other.transform.name == "PointCollider") {
	       triggered = true;
	   }
	}
	
	void OnTriggerExit(Collider other) {
	   if (other.transform.name == "PointCollider") {
	       triggered = false;
	       me.GetComponent<Renderer>().material.mainTexture = normal;
	   }
	}
}
