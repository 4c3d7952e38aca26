/*
 * Two seconds after starting, this acts on the name of the scene it started in. From
 * "MusicStarter" it loads "EulaScene". From "MainWorld" it sends the player to
 * "FieldsStartScene_At" at a fixed location through the InstancePortal on the same object. In any
 * other scene it does nothing.
 */
using UnityEngine;
using System.Collections;
using CharacterModes;

public class SceneChanger1 : MonoBehaviour {
	public string sceneName;
	public GameObject me;
	// Use this for initialization
	void Start () {
		me = this.gameObject;
		sceneName = Application.loadedLevelName;
		StartCoroutine (ChangeScenes ());

	}

	public IEnumerator ChangeScenes() {
		yield return new WaitForSeconds(2);
		if (sceneName == "MusicStarter") {
			Application.LoadLevel ("EulaScene");
		}
		else if (sceneName == "MainWorld") {
			InstancePortal myPortal = me.GetComponent<InstancePortal> ();
			myPortal.worldName = "FieldsStartScene_At";
			myPortal.loc = new Vector3 (8204, 88, 275);
			myPortal.EnterInstance ();
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
