using UnityEngine;
using SettText;

/// <summary>
/// Lives on as a carrier across scene loads, so the chosen settlement id reaches the next scene,
/// where it hands it to the URLtoSettID_Oc beside it that the settlement builder reads; the
/// default id is 7.
/// </summary>
public class SendtoNextLevel : MonoBehaviour {
    public string sett_name;
    public int sett_ID = 7;

    void Awake(){
        DontDestroyOnLoad(gameObject);
    }

    void OnLevelWasLoaded(){
        GetComponent<URLtoSettID_Oc>().sett_ID = sett_ID;
    }
}
