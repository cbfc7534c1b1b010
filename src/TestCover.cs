/*
 * Gathers a cover's two serialized CoverAngle points in Awake into parallel lists of components
 * and their transforms, which GetAngles returns. GetClosest picks a list index by distance, and
 * its comparison delegate lets one loop find the nearest (Less) or farthest (High).
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class CoverBase
{
    public bool occupied;
    public Transform Position;
}

public class TestCover : MonoBehaviour
{

    [SerializeField] CoverAngle m_Left;
    [SerializeField] CoverAngle m_Right;
    List<Transform> AnglesTransform = new List<Transform>();
    List<CoverAngle> Angles = new List<CoverAngle>();

    private void Awake()
    {
        // The lists are rebuilt so that index 0 is left and index 1 is right in both; an
        // unassigned m_Left or m_Right throws at .transform.
        AnglesTransform = new List<Transform>();
        Angles = new List<CoverAngle>();
        Angles.Add(m_Left);
        Angles.Add(m_Right);
        AnglesTransform.Add(m_Left.transform);
        AnglesTransform.Add(m_Right.transform);
    }

    public List<CoverAngle> GetAngles(out List<Transform> anglesTransform)
    {
        // Hands out the internal lists themselves, so a caller's changes affect this cover.
        anglesTransform = AnglesTransform;
        return Angles;
    }

    public delegate bool MathMethod(float a, float b);

    public static bool Less(float a, float b)
    {
        return a < b;
    }
    public static bool High(float a, float b)
    {
        return a > b;
    }

    public static int GetClosest(Transform you, List<Transform> covers, MathMethod compare)
    {
        // An empty list gives -1, which callers must check before indexing.
        if (covers.Count <= 0)
        {
            return -1;
        }
        int chosen = 0;
        float chosenDistance = Vector3.Distance(you.position, covers[chosen].position);
        for (int i = 1; i < covers.Count; i++)
        {
            float distance = Vector3.Distance(you.position, covers[i].position);
            // Because the comparisons are strict, ties keep the earlier index.
            if (compare(distance, chosenDistance))
            {
                chosenDistance = distance;
                chosen = i;
            }
        }
        return chosen;
    }
}
