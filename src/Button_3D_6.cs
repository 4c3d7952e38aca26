using UnityEngine;

/// <summary>
/// Menu tile that reports a selection to the master menu only while the pointer collider is
/// touching it.
/// </summary>
public class Button_3D_6 : MonoBehaviour {

    //Vars
    public GameObject masterMenu; //Get the master shit

    public GameObject highlight; //Get highlight
    public GameObject buttonText; //Get Text
    public bool triggered; //Set bool
    public bool GamepadeSelect;

    private string highlightName; //Name of GO
    private string textName; //Name of Text

    public string buildingName;

    //Get Master Script

	public Sett_3DMenu.SettMasterMenu masterScript;
  	
	void Start () 
	{
	//Get Master Menu and Script
	masterMenu = GameObject.Find("MasterMenu"); //Get the Master Menu
    masterScript = masterMenu.GetComponent<Sett_3DMenu.SettMasterMenu>();   	

	//Get Name of Highlight
  	highlightName = this.transform.name + "HL"; //Add HL to my name (Button_XX)
  	highlight = GameObject.Find(highlightName);
  	textName = this.transform.name + "Text"; //Add Text to my name
  	buttonText = GameObject.Find(textName);
	highlight.GetComponent<Renderer>().enabled = false; //Set highlight off
    triggered = false; //Set Triggere false
	}
	
    void OnTriggerEnter(Collider other) {
        // Only the pointer collider lights the tile, but any collider leaving clears it, so
        // another object exiting can switch off a live highlight.
        if (other.transform.name == "PointCollider") {
            highlight.GetComponent<Renderer>().enabled = true; //Enable Highlight
            triggered = true;
        }
    }

    void OnTriggerExit(Collider other) {
        highlight.GetComponent<Renderer>().enabled = false; //turn Highlight off
        triggered = false;
    }

    void OnDisable() {
        triggered = false;
    }

    void Update()
    {
        GamepadeSelect = Rewired.ReInput.players.GetPlayer(0).GetButtonDown("Left Click");
        if (triggered) 
		{	
	        // The flag stays set while held, so a mouse release or a set GamepadeSelect sends the
	        // selection again every frame.
	        if (Input.GetMouseButtonUp(0) || (GamepadeSelect)) 
			{
				masterScript.B6_triggered = true;
	        }
        }
    }
}
