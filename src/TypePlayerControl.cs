/*
 * Control source, user or AI, with UserControl as zero.
 */
using UnityEngine;

public enum TypePlayerControl {
    UserControl, //User-control
    AIControl //AI-control
}
