/*
 * Draws a centred loading bar and two labels with the immediate-mode GUI. A coroutine widens the
 * fill in steps over six seconds, and two seconds later it hides the wrapper object.
 */
using UnityEngine;
using System.Collections;

public class LoadingBar : MonoBehaviour {

    public GUIStyle emptyProgressBar; 
    public GUIStyle fullProgressBar;
    public GUIStyle labelStyle;

    public float progress;
    public GameObject wrapper;

    /// <summary>
    /// Computed once when the component is created, so resizing the screen later does not move the
    /// bar.
    /// </summary>
    private int barX = Screen.width / 2 - 50;
    private int barY = Screen.height / 2;


    // Use this for initialization
    void Start () {
        StartCoroutine("countDown");
    }
    
    /// <summary>
    /// progress is a width in pixels, not a percentage: 200 nearly fills the 203-pixel background
    /// box.
    /// </summary>
    public IEnumerator countDown() {
        yield return new WaitForSeconds(1f);
        progress = 33.3f;
        yield return new WaitForSeconds(1f);
        progress = 66.6f;
        yield return new WaitForSeconds(1f);
        progress = 100f;
        yield return new WaitForSeconds(1f);
        progress = 133.3f;
        yield return new WaitForSeconds(1f);
        progress = 166.6f;
        yield return new WaitForSeconds(1f);
        progress = 200f;
        yield return new WaitForSeconds(2f);
        wrapper.SetActive(false);
    }
    
    void OnGUI () {
        // draw the background:
            GUI.Box(new Rect(barX,barY,203, 53), string.Empty, emptyProgressBar);
         
        // draw the filled-in part:
            GUI.Box(new Rect(barX,barY,progress, 50), string.Empty, fullProgressBar);
            
        GUI.Label(new Rect(barX,barY+50,203, 53), "Building Your Settlement", labelStyle);
        GUI.Label(new Rect(barX,barY+100,203, 53), "You May See Some Strange Things", labelStyle);

    }
}
