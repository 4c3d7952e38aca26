using UnityEngine;

/// <summary>
/// Pledges sheet. Start and Update have empty bodies, so the component has no effect yet.
/// </summary>
public class PledgesSheet : MonoBehaviour
{
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
