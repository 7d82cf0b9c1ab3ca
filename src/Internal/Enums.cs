/*
 * Declares an internal property action set, a public DataType with explicit int values, and an
 * internal ConnectionType stored as a byte.
 */
using System;
using PlayerIOClient;

namespace PlayerIOClient.Internal
{
    internal enum PropertyAction
    {
        Get = 0,
        Set = 1,
        Remove = 2,
    }

    public enum DataType : int
    {
        String = 0,
        Int = 1,
        UInt = 2,
        Long = 3,
        Bool = 4,
        Float = 5,
        Double = 6,
        ByteArray = 7,
        DateTime = 8,
        Array = 9,
        Obj = 10,
    }

    /// <summary>
    /// The values are explicit and not contiguous, and the byte base type keeps each one within 0
    /// to 255.
    /// </summary>
    internal enum ConnectionType : byte
    {
        Binary = 0,
        Auto = 2,
        Http = 71,
        WebsocketRfc6544Binary = 11,
        WebsocketV76Base64 = 12,
    }
}
