using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Shows a building fully under 150 units from the player, as a silhouette from 150 up to 300, and
/// hides it at 300 or more.
/// </summary>
public class TestLOD : MonoBehaviour {

    public GameObject me;
    public GameObject mySilhouette;
    public GameObject myOutline;
    public GameObject myHighlight;
    public GameObject player;
    public float distance;

    public bool fullShow;
    public bool silhouette;
    public bool disappear;
    public List<Transform> myThings = new List<Transform>();
    // Use this for initialization
	void Start () {
        me = gameObject;
        mySilhouette = me.transform.Find("BuildingSilhouette").gameObject;
        myOutline = me.transform.Find("BuildingOutline").gameObject;
        myHighlight = me.transform.Find("BuildingHighlight").gameObject;
        // Filled once at start, so children added later are never toggled; it includes the
        // silhouette, outline and highlight children too.
        foreach (Transform child in me.transform)
        {
             myThings.Add(child);
         }
        Player thisPlayerObject = ClientAPI.GetPlayerObject();
        player = thisPlayerObject.GameObject;
        mySilhouette.SetActive(false);
	}

    private void Disappear() {
        fullShow = false;
        disappear = true;
        silhouette = false;
        if(!silhouette) {
            foreach(Transform parts in myThings){
                parts.gameObject.SetActive(false); 
            }
        }
        mySilhouette.SetActive(false);
    }
    private void Silhouette() {
        fullShow = false;
        disappear = false;
        silhouette = true;
        if(!disappear) {
            // Every child goes off first, then the silhouette, outline and highlight come back on.
            // The order matters because they are also in myThings.
            foreach(Transform parts in myThings){
                parts.gameObject.SetActive(false);
            }
        }
        mySilhouette.SetActive(true);
        myOutline.SetActive(true);
        myHighlight.SetActive(true);
    }
    private void FullShow() {
        fullShow = true;
        disappear = false;
        silhouette = false;
        // This turns the silhouette child on too, so it must be switched off after the loop.
        foreach(Transform parts in myThings){
            parts.gameObject.SetActive(true);
        }
        mySilhouette.SetActive(false);
    }
    
    // Update is called once per frame
    void Update () {
        // had to check for null and inactive
        // this is BECAUSE i hide player when defending
        // which causes issues with the distance function
        // calling for a gameobject that shouldn't be there
        if(player == null || !player.activeSelf) {
            GameObject found = GameObject.FindGameObjectWithTag("Player");
            if(found != null) {
                player = found;
            }
        }
        // If no object is tagged Player and none was held before, this frame is skipped.
        if(player == null) {
            return;
        }
        distance = Vector3.Distance(me.transform.position, player.transform.position);
        if(distance < 150) {
            // close distance
            if(!fullShow) {
                FullShow();
            }
        } else if(distance < 300) {
            // medium distance
            if(!silhouette) {
                Silhouette();
            }
        } else {
            // far distance
            if(!disappear) {
               Disappear();
            }
        }
    }
}
