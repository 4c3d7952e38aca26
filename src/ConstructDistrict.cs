/*
 * Component holding a nested BuildData type; its constructor ignores the string.
 */
using UnityEngine;

public class ConstructDistrict : MonoBehaviour
{
    public class BuildData
    {
        public BuildData (string data)
        {
            
        }
    }
}
