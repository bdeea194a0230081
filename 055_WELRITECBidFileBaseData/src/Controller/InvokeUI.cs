/*
 * Declares two delegate types: one taking a message and flag, one taking only a flag.
 */
using WELRITEC.BaseModel;

namespace WELRITEC.BidFileBaseData.Controller
{
    public delegate void SetTipHandle(string mes, bool isShow);
    public delegate void SetMainFormEnabledHandle(bool isShow);
}
