/*
 * Destroys its own game object at start unless test mode is on.
 */
using UnityEngine;
using Telvilia.Diagnostics.Debugging;

public class BuildTestObject : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        if (!MainTestPanel.IsTestMode)
        {
            Destroy(gameObject);
        }
    }
}
