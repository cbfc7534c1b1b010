/*
 * Spins the object about the world Y axis, adding SpeedRotate times the frame delta from
 * TimeManager (scaled or unscaled) to a yaw that starts from the object's initial Y angle.
 */
using UnityEngine;

public class RotateObjectOnPlace : MonoBehaviour
{
    public float SpeedRotate;
    public bool Unscale;
    public bool SaveRotate;

    [HideInInspector]
    public Transform TF;
    private float y;

    private void Awake()
    {
        TF = transform;
        y = TF.eulerAngles.y;
    }

    private void Update()
    {
        y += SpeedRotate * (Unscale ? TimeManager.UnscaledDeltaTime : TimeManager.TimeDeltaTime);
        Vector3 v;
        v.y = y;

        if (SaveRotate)
        {
            Vector3 tmp = TF.rotation.eulerAngles;
            v.x = tmp.x;
            v.z = tmp.z;
        }
        else
        {
            // Without SaveRotate, any X and Z tilt is reset to zero every frame.
            v.x = v.z = 0;
        }

        TF.rotation = Quaternion.Euler(v);
    }
}
