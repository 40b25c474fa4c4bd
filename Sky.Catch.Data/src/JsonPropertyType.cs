/*
 * Lists six kinds of JSON value: string, object, array, number, boolean and null.
 */
namespace Sky.Catch.Data
{
    using System;

    public enum JsonPropertyType
    {
        String,
        Object,
        Array,
        Number,
        Bool,
        Null
    }
}
