using UnityEngine;

/// <summary>
/// The district-action holder on "ActionHolder". It is kept across scene loads; the district
/// buttons set Action (1 to 65) and actNow, and the next Update plays that action through the
/// Animator on this object as the bool "Action" + number. DoItAgain plays the last action again.
/// </summary>
public class DistrictActionAnims : MonoBehaviour {

	public int Action;
	public bool actNow;

	private int lastAction;
	private int playedFrame;

	void Awake () {
		DontDestroyOnLoad (gameObject);
	}

	void Update () {
		if (lastAction > 0 && Time.frameCount > playedFrame) {
			GetComponent<Animator> ().SetBool ("Action" + lastAction, false);
		}
		if (actNow) {
			actNow = false;
			PlayAction (Action);
		}
	}

	public void DoItAgain () {
		PlayAction (lastAction);
	}

	void PlayAction (int number) {
		Animator anim = GetComponent<Animator> ();
		// The previous action's bool is cleared so that only one action plays at a time.
		if (lastAction > 0) {
			anim.SetBool ("Action" + lastAction, false);
		}
		anim.SetBool ("Action" + number, true);
		lastAction = number;
		playedFrame = Time.frameCount;
	}
}
