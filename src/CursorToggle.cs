/*
 * Each frame, Left Alt flips cursor visibility and Right Alt sets the lock mode from the current
 * visibility; the public flag mirrors visibility.
 */
using UnityEngine;

public class CursorToggle : MonoBehaviour {

    public bool visible;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        if(Input.GetKeyDown(KeyCode.LeftAlt)) {
            if(Cursor.visible){
                Cursor.visible = false;
            } else {
                Cursor.visible = true;
            }
        }

        // A visible cursor is unlocked and a hidden one locked; if both keys go down in the same
        // frame, this sees the visibility Left Alt just set.
        if(Input.GetKeyDown(KeyCode.RightAlt)) {
            if(Cursor.visible){
                Cursor.lockState = CursorLockMode.None;
            } else {
                Cursor.lockState = CursorLockMode.Locked;
            }
        }
        if(Cursor.visible) {
            visible = true;
        }
        else {
            visible = false;
        }
    }
}
