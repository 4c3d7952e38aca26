using UnityEngine;

/// <summary>
/// Overlay text shown while the settlement lookup runs.
/// </summary>
public class SettCallText : MonoBehaviour {
	/// <summary>
	/// The position is fixed when the object is created, so a later window resize does not move it.
	/// </summary>
	private int barX = Screen.width/2-50;
	private int barY = Screen.height/2-00;

	public GUIStyle labelStyle;

	// Use this for initialization
	void Start () {
	}
	void OnGUI() {
		
		GUI.Label(new Rect(barX, barY, 203, 53), "Finding Your Settlement", labelStyle);
		GUI.Label(new Rect(barX, barY+50, 203, 53), "Please Wait", labelStyle);

	}
}
