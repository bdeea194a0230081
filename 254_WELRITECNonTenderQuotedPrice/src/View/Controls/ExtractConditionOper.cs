/*
 * A flags enum of two bit values, so ecoLook | ecoNull combine to 3.
 */
using System;
using System.Runtime.InteropServices;

namespace WELRITEC.NonTenderQuotedPrice.View.Controls
{
    [Serializable]
    [ComVisible(true)]
    [Flags()]
    internal enum ExtractConditionOper
    {
        ecoLook = 1,
        ecoNull = 2,
    }
}
