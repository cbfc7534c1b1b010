/*
 * Water quality levels from Low at 0 to High at 2, so the default is Low.
 */
namespace UnityStandardAssets.Water
{
    public enum WaterQuality { High = 2, Medium = 1, Low = 0 }
}
