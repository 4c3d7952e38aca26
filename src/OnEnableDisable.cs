/*
 * Each time the object is enabled, waits five seconds and then spawns the Resources prefab "Off
 * Extra Desks" at the origin.
 */
using UnityEngine;
using System.Collections;

public class OnEnableDisable : MonoBehaviour {

	void OnEnable () {
        // Deactivating the object stops this coroutine, so nothing spawns if it is turned off
        // within five seconds.
        StartCoroutine(WaitaBit(5));


	}

    IEnumerator WaitaBit (float delay){
        Vector3 thisPos = new Vector3();
        Quaternion thisRot = new Quaternion();
        yield return new WaitForSeconds(delay);
        GameObject go = Instantiate(Resources.Load("Off Extra Desks"),thisPos,thisRot) as GameObject;
    }

}
