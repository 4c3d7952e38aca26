using UnityEngine;

/// <summary>
/// Overlay text shown while the settlement lookup runs.
/// </summary>
public class SettCallText : MonoBehaviour {
	/// <summary>
	/// The position is fixed when the component starts, so a later window resize does not move it.
	/// </summary>
	private int barX;
	private int barY;

	public GUIStyle labelStyle;

	// Use this for initialization
	void Start () {
		barX = Screen.width/2-50;
		barY = Screen.height/2-00;
	}
	void OnGUI() {
		
		GUI.Label(new Rect(barX, barY, 203, 53), "Finding Your Settlement", labelStyle);
		GUI.Label(new Rect(barX, barY+50, 203, 53), "Please Wait", labelStyle);

	}
}
