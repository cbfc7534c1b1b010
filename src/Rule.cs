/*
 * Traffic rule choice: none, or traffic lights.
 */
using UnityEngine;

public enum Rule
{
    No,
    TraffLight
}
