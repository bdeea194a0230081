/*
 * Holds a COM connection point container. The constructor only stores it, Init looks up the
 * connection point for one event interface and starts an empty sink list, and Dispose releases
 * sinks and then suppresses finalization.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices.ComTypes;

namespace OpenClientOcxLib
{
    internal sealed partial class _DOpenClientOcxEvents_EventProvider : _DOpenClientOcxEvents_Event, IDisposable
    {
        private IConnectionPointContainer m_ConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            IConnectionPoint connectionPoint = null;
            Guid eventsIid = new Guid(new byte[]
            {
                197, 110, 176, 112, 95, 177, 121, 77,
                188, 234, 117, 24, 87, 63, 37, 151
            });
            // A failing lookup throws here, leaving m_ConnectionPoint and the sink list unset.
            m_ConnectionPointContainer.FindConnectionPoint(ref eventsIid, out connectionPoint);
            m_ConnectionPoint = connectionPoint;
            m_aEventSinkHelpers = new ArrayList();
        }

        public _DOpenClientOcxEvents_EventProvider(object container)
        {
            // The cast throws if the object lacks IConnectionPointContainer; no lookup happens
            // yet.
            m_ConnectionPointContainer = (IConnectionPointContainer)container;
        }

        public void Dispose()
        {
            ReleaseEventSinks();
            GC.SuppressFinalize(this);
        }
    }
}
