/*
 * Flags enumeration with EnterPrj as bit 1 and DelPrj as bit 2, the same values
 * PrjRowOperAttributes uses.
 */
using System;
using System.Runtime.InteropServices;

namespace WELRITEC.ProjectManager
{
    [Serializable, Flags]
    [ComVisible(true)]
    public enum OperTypes
    {
        EnterPrj = 1,
        DelPrj = 2
    }
}
