/*
 * Component that only stores a Transform and a CoverBase array; no logic.
 */
using UnityEngine;

public class CoverAngle : MonoBehaviour
{
    public Transform Me;

    public CoverBase[] Covers;
}
