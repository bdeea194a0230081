/*
 * Declares a minimal contract: every bill row carries a string Guid.
 */
using System;

namespace WELRITEC.BillForm.DataModel
{
    public interface BillBase
    {
        string Guid { get; set; }
    }
}
