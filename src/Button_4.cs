/*
 * While the mouse or an object named "PointCollider" is over this button, its highlight shows, and
 * a left mouse release or the gamepad leftClick flag during that time sets B4_triggered on the
 * gPad_MapMasterMenu of "MapMasterMenu". OnTriggerEnter and OnMouseOver set triggered, the exit
 * callbacks and OnDisable clear it, and Update reads it every frame.
 */
using UnityEngine;

public class Button_4 : MonoBehaviour
{
    public GameObject masterMenu;
    public GameObject highlight;
    public GameObject buttonText;
    public bool triggered;
		public bool GamepadSelect;

    private string highlightName;
    private string textName;
    public string buildingName;
    public gPad_MapMasterMenu masterScript;

    private GameObject me;
		private GameObject parent;

		public RewiredFirstP gamepadScript;

    /// <summary>
    /// Looks up partners by name, so a button named X needs "XHL" and "XText"; a missing
    /// "MapMasterMenu" or "XHL", or no parent transform, makes the GetComponent calls throw.
    /// </summary>
    void Start()
    {
        masterMenu = GameObject.Find("MapMasterMenu");
        masterScript = masterMenu.GetComponent<gPad_MapMasterMenu>();
	
        highlightName = transform.name + "HL";
        highlight = GameObject.Find(highlightName);

        textName = transform.name + "Text";		
        buttonText = GameObject.Find(textName);

        highlight.GetComponent<Renderer>().enabled = false;
        triggered = false;

			me = gameObject;	
			parent =  me.transform.parent.root.gameObject;
			gamepadScript = parent.GetComponent<RewiredFirstP> ();


    }

    void OnTriggerEnter(Collider other)
    {
			if(other.transform.name == "PointCollider"){
				highlight.GetComponent<Renderer>().enabled = true;
				triggered = true;		
			}

    }

    /// <summary>
    /// Clears state for every collider that leaves, not only PointCollider.
    /// </summary>
    void OnTriggerExit(Collider other)
    {

        highlight.GetComponent<Renderer>().enabled = false;
        triggered = false;
    }
    void OnMouseOver()
    {
        highlight.GetComponent<Renderer>().enabled = true;
        triggered = true;
    }
    void OnMouseExit()
    {
        highlight.GetComponent<Renderer>().enabled = false;
        triggered = false;
    }

    void OnDisable()
    {
        triggered = false;
    }


    void Update()
    {
			// Refreshed each frame before the triggered test, so it always holds the current
			// gamepad value.
			GamepadSelect = gamepadScript.leftClick;
        if (triggered == true)
        {
            // Mouse selection fires on one release frame, while GamepadSelect sets the flag again
            // on every frame leftClick stays true.
            if (Input.GetMouseButtonUp(0) || GamepadSelect == true)
            {
                masterScript.B4_triggered = true;
            }
        }
    }


}
