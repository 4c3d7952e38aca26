/*
 * Waits the given number of seconds, then logs buildingName with everything from "(Clone)" onward
 * removed.
 */
using UnityEngine;
using System.Collections;

namespace RemoveClone {

	public class chopString : MonoBehaviour {
		
		public string buildingName;
		
		private int findClone;
		private string testSubstring;
		// Use this for initialization
		void Start () {
		}

		/// <summary>
		/// Must be started as a coroutine; buildingName is read only after the wait.
		/// </summary>
		public IEnumerator ChopString(int doodly) {
			yield return new WaitForSeconds(doodly);
			findClone = buildingName.IndexOf("(Clone)");
			// Example: "Hut(Clone)" logs "Hut", and a name without "(Clone)" is logged unchanged.
			testSubstring = findClone >= 0 ? buildingName.Substring(0,findClone) : buildingName;
			Debug.Log(testSubstring);
		}
		
		// Update is called once per frame
		void Update () {
			
		}
	}
}
