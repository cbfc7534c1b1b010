/*
 * Floating-point width choice: Double, the zero default, or Single.
 */
using System;

namespace YMMJSONUtils {
    public enum FloatSize
    {
        Double,
        Single,
    }
}
