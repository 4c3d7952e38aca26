using UnityEngine;

public class LoginTimer : MonoBehaviour {
	
	public float time;
	public float setTime;

	// Use this for initialization
	void Start () {
		time = Time.time;
		// The deadline is 120 seconds after this scene starts. For example, a start at 30 s loads
		// LoginCheck after 150 s. Nothing shown resets it.
		setTime = time + 120;
	}
	
	// Update is called once per frame
	void Update () {
		time = Time.time;
		
		if(time > setTime)
		{
			Application.LoadLevel("LoginCheck");
		}
	}
}
