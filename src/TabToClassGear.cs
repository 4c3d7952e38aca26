/*
 * Switches the gear area to ClassGearSheet and asks it to reload its gear. Clicks come only from
 * mouse release while a "PointCollider" is inside the trigger; this tab reads no Rewired input.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Rewired;

public class TabToClassGear : MonoBehaviour {

	public GameObject tabToClassGear;
    public GameObject ClassGearSheet;
    public GameObject GenGearSheet;
    public GameObject SecClassGearSheet;

    public ClassGearSheet classGearScript;
    public bool firstPerScene;

    public bool triggered;
    
    // Use this for initialization
    void Start () {
        tabToClassGear = this.gameObject;

        // GameObject.Find sees only active objects, so all three gear sheets must be active when
        // Start runs.
        ClassGearSheet = GameObject.Find("ClassGearSheet");
        GenGearSheet = GameObject.Find("GenGearSheet");
        SecClassGearSheet = GameObject.Find("SecClassGearSheet");

        classGearScript = ClassGearSheet.GetComponent<ClassGearSheet>();
        firstPerScene = false;

    }

    void OnMouseDown ()
    {
        // firstPerScene turns true on the first click and is never reset here.
        if (!firstPerScene)
        {
            firstPerScene = true;
            StartCoroutine(classGearScript.CallGearInfo());
        }

        // Only one of the three gear sheets stays active.
        ClassGearSheet.SetActive(true);
        GenGearSheet.SetActive(false);
        SecClassGearSheet.SetActive(false);

        StartCoroutine(classGearScript.CallGearInfo());

    }

    void OnTriggerStay(Collider other)
    {
        if (other.transform.name == "PointCollider")
        {
            triggered = true;
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.transform.name == "PointCollider")
        {
            triggered = false;
        }
    }

    void Update () {
        
        if (triggered)
        {
            if (Input.GetMouseButtonUp(0))
            {
                OnMouseDown();
            }
        }
    }

    /// <summary>
    /// Hides ClassGearSheet 2.8 seconds after this coroutine starts.
    /// </summary>
    public IEnumerator WaitAndDeact()
    {
        yield return new WaitForSeconds(2.8f);
        ClassGearSheet.SetActive(false);
    }

}
