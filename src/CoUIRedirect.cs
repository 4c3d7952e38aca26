using UnityEngine;

/// <summary>
/// A click on this object's collider loads callMe into the view; view must carry a CoherentUIView
/// by Start.
/// </summary>
public class CoUIRedirect : MonoBehaviour {

    public GameObject view;
    public CoherentUIView CoUiView;
    
    public string callMe = "http://game.example";
    
    
	// Use this for initialization
	void Start () {
        CoUiView = view.GetComponent<CoherentUIView>();
	}
	
	void OnMouseDown() {
        CoUiView.View.Load(callMe);
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
