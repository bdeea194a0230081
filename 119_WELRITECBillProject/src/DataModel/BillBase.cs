/*
 * Declares a contract for data models that carry a string Guid.
 */
using System;

namespace WELRITEC.BillProject.DataModel
{
    public interface BillBase {
        string Guid { get; set; }
    }
}
