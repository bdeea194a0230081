/*
 * Declares a COM-visible flags enum whose power-of-two signing states combine bitwise.
 */
using System;
using System.Runtime.InteropServices;

namespace WELRITEC.SecondPrice
{
    [Serializable]
    [Flags]
    [ComVisible(true)]
    public enum SignedStatus
    { 
        Signed = 1,
        UnSigned = 2,
        UnSigned2 = 4,
    }
}
