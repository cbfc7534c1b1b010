/*
 * Integer widths from 64 down to 8 bits, each in unsigned and signed form.
 */
using System;

namespace YMMJSONUtils {
    public enum IntegerSize
    {
        UInt64,
        Int64,
        UInt32,
        Int32,
        UInt16,
        Int16,
        UInt8,
        Int8,
    }
}
