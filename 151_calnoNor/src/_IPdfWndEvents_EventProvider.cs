/*
 * Connects .NET delegates to a COM object's outgoing event interface through its connection point.
 * Each add_ method lazily finds the connection point, then advises a new sink helper that carries
 * one delegate and its own cookie. Each remove_ method unadvises the first helper whose delegate
 * matches. When the last helper goes, the connection point is released and the shared fields
 * return to null, so the next add finds it again. Every add and remove runs under a lock on this
 * instance.
 */
namespace calnoNor
{
    using System;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    sealed internal partial class _IPdfWndEvents_EventProvider : _IPdfWndEvents_Event, IDisposable
    {
        /// <summary>
        /// Throws InvalidCastException unless the container implements IConnectionPointContainer;
        /// the connection point is not looked up until the first handler is added.
        /// </summary>
        public _IPdfWndEvents_EventProvider(object container)
        {
            m_ConnectionPointContainer = (IConnectionPointContainer)container;
        }

        public void Dispose()
        {
            // Invokes Finalize on this instance through reflection, then stops the garbage
            // collector from running finalization again.
            typeof(object).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
            GC.SuppressFinalize(this);
        }

        public void add_AfterSign(_IPdfWndEvents_AfterSignEventHandler handler)
        {
            // Locks on this instance so that lazy setup, advising and the helper list change
            // together.
            System.Threading.Monitor.Enter(this);
            try
            {
                // A null connection point means no handler is attached, either never or since the
                // last removal.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                // Each handler gets its own sink and its own Advise call, so adding one delegate
                // twice makes two separate subscriptions.
                _IPdfWndEvents_SinkHelper _IPdfWndEvents_Helper = new _IPdfWndEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(_IPdfWndEvents_Helper, out cookie);
                // The cookie is kept so that removal can pass it to Unadvise.
                _IPdfWndEvents_Helper.m_dwCookie = cookie;
                _IPdfWndEvents_Helper.m_AfterSignDelegate = handler;
                m_aEventSinkHelpers.Add(_IPdfWndEvents_Helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        public void remove_AfterSign(_IPdfWndEvents_AfterSignEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // The list is null before the first add and after the last removal, and then
                // nothing happens.
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    // Only the first matching helper is removed, and the loop breaks at once, so a
                    // handler added twice needs two removals.
                    for (int index = 0; index < count; index++)
                    {
                        _IPdfWndEvents_SinkHelper _IPdfWndEvents_Helper = (_IPdfWndEvents_SinkHelper)m_aEventSinkHelpers[index];
                        // The list also holds helpers for AfterRemove, whose AfterSign delegate is
                        // null, and these are skipped.
                        if (_IPdfWndEvents_Helper.m_AfterSignDelegate != null && _IPdfWndEvents_Helper.m_AfterSignDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(_IPdfWndEvents_Helper.m_dwCookie);
                            // The count was taken before RemoveAt, so 1 means the list is now
                            // empty. For example, with a single AfterSign helper, removing it
                            // releases the connection point.
                            if (count == 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        public void add_AfterRemove(_IPdfWndEvents_AfterRemoveEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _IPdfWndEvents_SinkHelper _IPdfWndEvents_Helper = new _IPdfWndEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(_IPdfWndEvents_Helper, out cookie);
                _IPdfWndEvents_Helper.m_dwCookie = cookie;
                _IPdfWndEvents_Helper.m_AfterRemoveDelegate = handler;
                m_aEventSinkHelpers.Add(_IPdfWndEvents_Helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        public void remove_AfterRemove(_IPdfWndEvents_AfterRemoveEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        _IPdfWndEvents_SinkHelper _IPdfWndEvents_Helper = (_IPdfWndEvents_SinkHelper)m_aEventSinkHelpers[index];
                        // The check on AfterSign helpers mirrors remove_AfterSign: their
                        // AfterRemove delegate is null.
                        if (_IPdfWndEvents_Helper.m_AfterRemoveDelegate != null && _IPdfWndEvents_Helper.m_AfterRemoveDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(_IPdfWndEvents_Helper.m_dwCookie);
                            if (count == 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        private void Init()
        {
            IConnectionPoint tempCP = null;
            // The interface identifier passed to FindConnectionPoint.
            Guid tempGuid = new System.Guid(new byte[] { 0x2b, 0xE3, 0x92, 0x6b, 0xd3, 0xEE, 0x8d, 0x41, 0x9f, 0xBF, 0x0E, 0xCC, 0xF9, 0x66, 0xd4, 0xd3 });
            m_ConnectionPointContainer.FindConnectionPoint(ref tempGuid, out tempCP);
            m_ConnectionPoint = (IConnectionPoint)tempCP;
            // The helper list is created together with the connection point, so both are set or
            // both are null.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds the sink helpers for both events, in the order they were added.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;
    }
}
