/*
 * Movement pace passed to IMyMasterAI.SetDesireSpeed: idle, walk or run.
 */
using UnityEngine;


public enum TypeLinearMove
{
    Idle,
    Walk,
    Run
};
