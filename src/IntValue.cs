/*
 * Holds an int with serialized bounds. Set clamps into [Min, Max], so Set(15) with bounds 1..10
 * stores 10. If Min exceeds Max, Set stores Max. Changing Min or Max does not re-clamp the stored
 * value.
 */
using System;
using UnityEngine;

/// <summary>
/// An int kept within [Min, Max].
/// </summary>
[Serializable]
public class IntValue
{
    [SerializeField]
    private int m_Value;
    [SerializeField]
    private int m_Min = 0;
    [SerializeField]
    private int m_Max = int.MaxValue;

    public int Value
    {
        get { return m_Value; }
    }

    public int Min
    {
        get { return m_Min; }
        set { m_Min = value; }
    }

    public int Max
    {
        get { return m_Max; }
        set { m_Max = value; }
    }

    public void Set(int value)
    {
        m_Value = Math.Min(Math.Max(value, m_Min), m_Max);
    }
}
