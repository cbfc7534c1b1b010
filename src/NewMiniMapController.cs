/*
 * A component offering Show(bool state); the call changes nothing, whatever state is passed.
 */
using UnityEngine;
using UnityEngine.UI;


using GameMaps;
public class NewMiniMapController : MonoBehaviour 
{
    public void Show(bool state)
    {

    }
}
