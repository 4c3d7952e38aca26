using UnityEngine;
using System.Collections;

public class TestMenu : MonoBehaviour {

    public GameObject building1;
    public GameObject lot1; //Top of lot
    public GameObject highlight; //Get highlight
    public GameObject label; // Label text for building

    public float upY; //Up Y
    public Vector3 newUp; //Position above
    public string labelText; //Current Text of the label

    public string buildingName;

	void Start () {
        // This object must sit under a lot parent, or transform.parent is null and Start throws.
        lot1 = transform.parent.gameObject; //Get top of lot y 
        // A lot at y 2.0 gives a point at y 2.45, keeping the lot's x and z.
        upY = lot1.transform.position.y + 0.45f; // shift it up
        newUp = new Vector3(lot1.transform.position.x, upY, lot1.transform.position.z);
        
		highlight = this.gameObject;
        building1.SetActive(false); //Set Building invisible

        // Find only sees active objects, so buildingText must be active when Start runs.
        label = GameObject.Find("buildingText"); //text move to position
        labelText = label.GetComponent<TextMesh>().text; //Set correct Current label to this text.

        buildingName = "1 to Build";
        StartCoroutine("offLabel");
    }



    void OnMouseEnter()
    { //over the plane
		highlight.GetComponent<Renderer>().enabled = true; //Set the Highlight on
        label.SetActive(true); //Show the label
		// Once the label is hidden, Find returns null here and the next hover throws on SetActive.
		label = GameObject.Find("buildingText"); //text move to position
    }

    void OnMouseOver()
    {
		highlight.GetComponent<Renderer>().enabled = true; //Set the Highlight on
        label.SetActive(true); //Show the label
		label = GameObject.Find("buildingText"); //text move to position
    }

    public IEnumerator offLabel()
    {
        yield return new WaitForSeconds(2);
        label.SetActive(false); //Hide the label until hovered
    }

	
	void Update () {
        //Check If they pressed it.
        if (Input.GetKeyDown(KeyCode.Keypad1))
        {
            // Number-pad 1 works anywhere, with no hover needed, and sets the shared label text.
            highlight.SetActive(true);
            building1.SetActive(true); //Shot the 3d building.
            label.GetComponent<TextMesh>().text = buildingName;
        }
	}
}
