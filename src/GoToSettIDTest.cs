/*
 * Loads the Sett_ID_test scene when this object's collider is clicked.
 */
using UnityEngine;

public class GoToSettIDTest : MonoBehaviour {

	void OnMouseDown () {

		Application.LoadLevel("Sett_ID_test");

	}

}
