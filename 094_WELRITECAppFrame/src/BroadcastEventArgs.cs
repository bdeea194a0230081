/*
 * Carries one BroadcastMsg as event data, set by the constructor and replaceable through the
 * property.
 */
using System;

namespace WELRITEC.AppFrame
{
    public class BroadcastEventArgs : EventArgs
    {
        public BroadcastMsg SpecifiedBroadcast { get; set; }

        public BroadcastEventArgs(BroadcastMsg specifiedBroadcast)
        {
            this.SpecifiedBroadcast = specifiedBroadcast;
        }
    }
}
