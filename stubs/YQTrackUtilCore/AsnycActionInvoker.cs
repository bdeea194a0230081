// Stand-in for YQTrackUtilCore's AsnycActionInvoker (the library is not available): runs the action, then hands
// its outcome (true when it ran through, false when it threw) to the callback, on the caller's thread.
using System;

namespace YQTrackUtilCore.AsyncInvoke
{
    public class AsnycActionInvoker
    {
        public void PerformAction(Action<AsnycActionInvoker> action, Action<bool> callback)
        {
            bool completed = true;
            try
            {
                action(this);
            }
            catch (Exception)
            {
                completed = false;
            }
            if (callback != null)
            {
                callback(completed);
            }
        }
    }
}
