using UnityEngine;

/// <summary>
/// Container for level value ability to change value with restrictions
/// Can emit event when changed
/// </summary>
public class Level : MonoBehaviour
{
    [SerializeField]
    private IntValue level;

    /// <summary>
    /// Level change event. First: prev level, second: cur level. can equal 
    /// </summary>
    public System.Action<int, int> Change;

    [SerializeField]
    private bool canChangeLevel = true;
    public bool CanChangeLevel { get { return canChangeLevel; } set { canChangeLevel = value; } }

    public int Value
    {
        get { return level.Value; }
        set
        {
            int cur = level.Value;
            level.Set(value);

            // Change fires only if Set actually moved the stored value.
            if (cur != level.Value && Change != null)
            {
                Change(cur, level.Value);
            }
        }
    }

    /// <summary>
    /// Reassigning Value pushes the current value through Set again under the new bound and raises
    /// Change if it moved.
    /// </summary>
    public int Max { get { return level.Max; } set { level.Max = value; Value = level.Value; } }
    public int Min { get { return level.Min; } set { level.Min = value; Value = level.Value; } }

    public bool Live => (gameObject != null);

    /// <summary>
    /// help to get val to param pass
    /// </summary>
    /// <param name="l"></param>
    public static implicit operator int(Level l) { return l.level.Value; }

    /// <summary>
    /// short ++ operator
    /// </summary>
    public static Level operator ++(Level lvl)
    {
        // Goes through the Value setter, so bounds and Change apply; the same instance is modified
        // and returned.
        lvl.Value++;
        return lvl;
    }

    /// <summary>
    /// short -- operator
    /// </summary>
    public static Level operator --(Level lvl)
    {
        lvl.Value--;
        return lvl;
    }
}
