using UnityEngine;

namespace Telvilia.Diagnostics.Debugging
{
    /// <summary>
    /// The test panel: while one is in the scene, the game is in test mode.
    /// </summary>
    public class MainTestPanel : MonoBehaviour
    {
        public static bool IsTestMode { get; private set; }

        private void Awake()
        {
            IsTestMode = true;
        }

        private void OnDestroy()
        {
            IsTestMode = false;
        }
    }
}
