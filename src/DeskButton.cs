/*
 * Makes this sprite act as a desk-menu button. Hovering with the mouse, or touching a collider
 * named PointCollider, sets trigger. A mouse release while triggered marks it selected and calls
 * Button, which sets view flags on the parent's DeskMenu according to this object's name. The
 * sprite shows while hovered or selected, except on the back button, whose sprite is never toggled
 * here.
 */
using UnityEngine;

public class DeskButton : MonoBehaviour {

    public GameObject me;
    public GameObject menuObj;
    public DeskMenu menuScript;
    public bool trigger;
    public bool selected;
    public string myName;
    public bool backButton;

	void Start () {
        me = gameObject;
        // Precondition: the parent object must carry a DeskMenu component.
        menuObj = me.transform.parent.gameObject;
        menuScript = menuObj.GetComponent<DeskMenu>();
        myName = me.transform.name;

        if(myName == "Pot Back"){
                backButton = true;
            }
	}

    void OnMouseOver() {
        trigger = true;
    }
    
    void OnMouseExit() {
        trigger = false;

    }

    /// <summary>
    /// Clearing here keeps a hover from lasting while the object is inactive.
    /// </summary>
    void OnDisable() {
        trigger = false;
    }

    void OnTriggerEnter(Collider col){
        
        if(col.transform.name == "PointCollider"){
            trigger = true;
        }
    }
    void OnTriggerExit(Collider col){
        if(col.transform.name == "PointCollider"){
            trigger = false;
        }
    }

    /// <summary>
    /// Names must match exactly, and an unmatched name changes nothing. Settings and back also
    /// clear the selected flag that Update has just set, so their highlight drops once the pointer
    /// leaves.
    /// </summary>
    void Button(){
        if(myName == "Filigree Sett") {
            menuScript.settView = true;
            menuScript.webView = false;
            menuScript.mapView = false;
            selected = false;
            
        }
        if(myName == "Filigree Web") {
            menuScript.settView = false;
            menuScript.webView = true;
            menuScript.mapView = false;
        }

        if(myName == "Filigree Map") {
            menuScript.settView = false;
            menuScript.webView = false;
            menuScript.mapView = true;
        }

        if(myName == "Pot Back") {
            Debug.Log("Headed Back");
            menuScript.settView = false;
            menuScript.webView = false;
            menuScript.mapView = false;
            menuScript.atDesk = false;
            selected = false;
        }

    }

    void Update() {
        if(trigger == true || selected == true){
            if(backButton == false) {
                me.GetComponent<SpriteRenderer>().enabled = true;
            }
        }

        if((trigger == false) && (selected == false) && (backButton == false)){
            me.GetComponent<SpriteRenderer>().enabled = false;
        }

        if(trigger == true) {
            if(Input.GetMouseButtonUp(0)) {
                selected = true;
                Button();
            }
        }
        else if(Input.GetMouseButtonUp(0)) {
            selected = false;
        }
    }
}
