/*
 * Centres a camera over an active icon in the x-z plane, keeping the camera's height, then calls
 * NewMapController.SizeToZoomed.
 */
using GameMaps;
using UnityEngine;

public class ViewCameraToIcon : MonoBehaviour
{
    public Transform ViewCamera;
    public Transform Icon;

    public void ClickToIcon()
    {
        if (ViewCamera != null && Icon != null && Icon.gameObject != null && Icon.gameObject.activeInHierarchy)
        {
            // For example, a camera at (0,50,0) and an icon at (3,1,7) give (3,50,7).
            ViewCamera.position = new Vector3(Icon.position.x, ViewCamera.position.y, Icon.position.z);
            NewMapController.SizeToZoomed();
        }
    }
}
