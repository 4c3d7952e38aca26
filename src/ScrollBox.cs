/*
 * Draws a fixed demo scroll view of title buttons with the immediate-mode GUI; clicks on the
 * buttons are not read.
 */
using UnityEngine;

public class ScrollBox : MonoBehaviour {


    public Vector2 scrollPosition;
    public float screenX;
    public float screenY;
    public Vector2 position;
    
    public string longString = "This is a long-ish string";
    // Use this for initialization
    void Start () {
        // The 200-pixel offsets roughly centre the 420 by 300 view; they are computed once, so a
        // later resize does not move it.
        screenX = Screen.width / 2 - 200;
        screenY = Screen.height / 2 - 200;
    }
    
    // Update is called once per frame
    void Update () {
	
	}

    void OnGUI () {
        // The 280 by 500 content is taller than the 300-pixel view, so a vertical scrollbar
        // appears; the returned scrollPosition must be stored each frame to keep the scroll
        // offset.
        scrollPosition = GUI.BeginScrollView(new Rect(screenX,screenY,420,300), scrollPosition, new Rect (0,0,280,500));
        GUI.Button(new Rect(0,0,180,18), "This is a title");
        GUI.Button(new Rect(200,0,180,18), "This is a title");
        GUI.Button(new Rect(0,20,180,18), "This is a title");
        GUI.Button(new Rect(200,20,180,18), "This is a title");
        GUI.Button(new Rect(0,40,180,18), "This is a title");
        GUI.Button(new Rect(0,60,180,18), "This is a title");
        GUI.Button(new Rect(0,80,180,18), "This is a title");
        GUI.Button(new Rect(0,100,180,18), "This is a title");
        GUI.Button(new Rect(0,120,180,18), "This is a title");
        GUI.Button(new Rect(0,140,180,18), "This is a title");
        GUI.Button(new Rect(0,160,180,18), "This is a title");
        GUI.Button(new Rect(0,180,180,18), "This is a title");
        GUI.Button(new Rect(0,200,180,18), "This is a title");
        GUI.Button(new Rect(0,220,180,18), "This is a title");
        GUI.Button(new Rect(0,240,180,18), "This is a title");
        // The last button sits at y 480, near the bottom of the 500-pixel content, leaving a gap
        // after y 258 so there is room to scroll.
        GUI.Button(new Rect(0,480,180,18), "This is a title");
        
        
        
        GUI.EndScrollView();
    }
}
