using UnityEngine;

namespace GameMaps
{
    public class NewMapController : MonoBehaviour
    {
        private static NewMapController s_Instance;

        [SerializeField]
        private Camera m_MapCamera;
        [SerializeField]
        private float m_ZoomedSize;

        private void Awake()
        {
            s_Instance = this;
        }

        /// <summary>
        /// Zooms the map camera of the controller that woke last.
        /// </summary>
        public static void SizeToZoomed()
        {
            s_Instance.m_MapCamera.orthographicSize = s_Instance.m_ZoomedSize;
        }
    }
}
