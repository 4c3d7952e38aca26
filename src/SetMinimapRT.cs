using UnityEngine;

/// <summary>
/// Points the minimap material's main texture at the render texture once, at start.
/// </summary>
public class SetMinimapRT : MonoBehaviour {
	public RenderTexture originalRT;
	public Material miniMapMat;
	// Use this for initialization
	void Start () {
		miniMapMat.SetTexture ("_MainTex", originalRT);	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
