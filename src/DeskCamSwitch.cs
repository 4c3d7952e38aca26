/*
 * Moves the player camera between a fixed desk viewpoint and the character, driven by the view
 * flags on a DeskMenu. Each frame, Update copies settView, webView and mapView. It loads the
 * district page into a CoherentUI view once per web visit and shows or hides the settlement menu.
 * It then compares deskActive with atDesk to call CamToDesk or CamToChar. OpenDesk is the outside
 * entry point: it builds the district URL, selects the map view and moves the camera.
 */
using UnityEngine;

public class DeskCamSwitch : MonoBehaviour {
    public GameObject deskCam;
    public GameObject webView;
    public GameObject player;
    public GameObject playerCam;
    public GameObject distDesk;
    public GameObject PlaqueMenu;
    public DeskMenu menuScript;
    public GameObject playAssets;
    public GameObject settMenu;
    public float playerX;
    public float playerY;
    public float playerZ;
    public bool viewMap;
    public bool viewWeb;
    public bool webSet;
    public bool viewSett;
    public bool deskActive;
    public bool atDesk;
    public float playerClip;
    public string districtURL;
    public string sceneName;
    public bool multiPlayer;
    // Use this for initialization
	void Start () {
        playerClip = 1000f;
        webSet = false;
        viewMap = true;
        sceneName = Application.loadedLevelName;
        // Only this exact scene name sets multiPlayer, and that makes OpenDesk do nothing.
        if(sceneName ==  "FieldsStartScene_At") {
            multiPlayer = true;
        }
	}
    
    /// <summary>
    /// Example: dID 12 gives a URL ending in /set_did/12. The page is loaded only later, when the
    /// web view is chosen.
    /// </summary>
    public void OpenDesk(int dID) {
        if(!multiPlayer) {
            districtURL = "http://game.example/set_did/"+dID;
        
            // load desk at center of district
            menuScript.mapView = true;
            menuScript.webView = false;
            menuScript.settView = false;
        
            CamToDesk();
        }
    }

    public void CamToDesk() {
        Debug.Log("Running CamToDesk");
        deskActive = true;
        // jump cam to desk view
        playerCam.transform.position = deskCam.transform.position;
        playerCam.transform.rotation = deskCam.transform.rotation;
        // SendMessage by default expects a receiver on the player object; without one, Unity logs
        // an error.
        player.SendMessage("TurnThemOff");
        // up the clip distance
        playerCam.GetComponent<Camera>().farClipPlane = 3000f;
        atDesk = true;
        webSet = false;
        Debug.Log("Finished CamToDesk");
    }

    /// <summary>
    /// Places the camera 0.9 units above the player's pivot with the player's rotation, and
    /// restores the far clip to playerClip, which Start sets to 1000.
    /// </summary>
    public void CamToChar() {
        Debug.Log("Running CamToChar");
        // gets player position and puts camera there
        playerX = player.transform.position.x;
        playerY = player.transform.position.y;
        playerZ = player.transform.position.z;
        playerCam.transform.position = new Vector3( playerX, playerY + 0.9f, playerZ);
        playerCam.transform.rotation = player.transform.rotation;
        // reset clip plane
        playerCam.GetComponent<Camera>().farClipPlane = playerClip;
        // allow player movement again
        player.SendMessage("TurnThemOn");
      // set main bools back to "releases"
        deskActive = false;
        atDesk = false;
        webSet = false;
        // Setting mapView makes the next Update hide the settlement menu and the web view.
        menuScript.webView = false;
        menuScript.settView = false;
        menuScript.mapView = true;
        distDesk.SetActive(false);
        Debug.Log("Finishing CamToChar");
    }

    public void SettlementMenuOn() {
        CamToChar();
        settMenu.SetActive(true);
        Cursor.visible = true;
        Cursor.lockState = CursorLockMode.None;
        atDesk = false;
        playAssets.SendMessage("activateSettView");
    }

    public void SettlementMenuOff() {
        settMenu.SetActive(false);
    }

    /// <summary>
    /// webSet makes this run once per visit; CamToDesk, CamToChar and the map branch clear it, so
    /// the next web selection reloads the page.
    /// </summary>
    private void SetWebView() {
        // load the URL into the coherent ui
        webSet = true;
        settMenu.SetActive(false);
        viewSett = false;
        viewMap = false;
        webView.SetActive(true);
        webView.GetComponent<CoherentUIView>().View.Load(districtURL);
    }
    
    void Update () {
        viewSett = menuScript.settView;
        viewWeb = menuScript.webView;
        viewMap = menuScript.mapView;
        
        // logic tree
        if(viewWeb) {
            if(!webSet) {
                SetWebView();
            }
        }
        
        if(viewMap) {
            settMenu.SetActive(false);
            webView.SetActive(false);
            webSet = false;
        }
        
        // Checking activeSelf means these calls happen only when the menu's state and the flag
        // disagree, not on every frame.
        if(viewSett && !settMenu.activeSelf) {
            SettlementMenuOn();
        }
        
        if(!viewSett && settMenu.activeSelf) {
            SettlementMenuOff();
        }
        // logic tree 2
        if(!viewMap && !viewWeb && !viewSett) {
            deskActive = false;
        }
        
        // special states
        if(deskActive && !atDesk) {
            CamToDesk();
        }
        
        if(!deskActive && atDesk) {
            CamToChar();
        }
            
    }
}
