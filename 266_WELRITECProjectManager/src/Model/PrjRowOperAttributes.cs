/*
 * Serializable, COM-visible flags enumeration where EnterPrj is bit 1 and DelPrj bit 2, so
 * combining both gives 3.
 */
using System;
using System.Runtime.InteropServices;

namespace WELRITEC.ProjectManager.Model
{
    [Serializable, Flags]
    [ComVisible(true)]
    public enum PrjRowOperAttributes
    {
        EnterPrj = 1,
        DelPrj = 2
    }
}
