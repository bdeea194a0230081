/*
 * Defines a serializable, COM-visible flags enum in which each of the three signing states
 * occupies its own bit.
 */
using System;
using System.Runtime.InteropServices;

namespace WELRITEC.SecondPrice
{
    [Serializable, Flags]
    [ComVisible(true)]
    public enum SignedStatus : int
    {
        Signed = 0x00000001,
        UnSigned = 0x00000002,
        UnSigned2 = 0x00000004
    }
}
