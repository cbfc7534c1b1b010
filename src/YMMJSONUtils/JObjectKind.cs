/*
 * JSON value kinds: object, array, string, number, boolean and null.
 */
using System;

namespace YMMJSONUtils {
    public enum JObjectKind {
        Object,
        Array,
        String,
        Number,
        Boolean,
        Null,
    }
}
