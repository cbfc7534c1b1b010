/*
 * Screen aspect ratio choices: 16:9, 4:3 and AR0.
 */
using UnityEngine;

public enum PlatformAR
{
    AR16_9,
    AR4_3,
    AR0
}
