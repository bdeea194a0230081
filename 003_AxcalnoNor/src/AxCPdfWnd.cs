/*
 * Hosts a COM ActiveX control in Windows Forms, exposing its RaiseEvent method and two .NET
 * events, AfterSign and AfterRemove. AxHost calls AttachInterfaces to cast the control into ocx,
 * and CreateSink then registers an event multicaster, built with this host, on the control's
 * _IPdfWndEvents connection point. DetachSink disconnects that registration through the saved
 * cookie. RaiseOnAfterSign and RaiseOnAfterRemove are internal entry points that raise the
 * matching .NET events.
 */
namespace AxcalnoNor
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    
    /// <summary>
    /// Represents the Windows ActiveX control CPdfWnd.
    /// </summary>
    [AxHost.ClsidAttribute("{a310fc84-e96b-4be7-8746-6366fc8678ff}")]
    [DefaultEventAttribute("AfterSign")]
    [DesignTimeVisibleAttribute(true)]
    public class AxCPdfWnd : AxHost
    {
        /// <summary>
        /// Set by AttachInterfaces; stays null if that cast throws, which RaiseEvent checks before
        /// calling through.
        /// </summary>
        private calnoNor.IPdfWnd ocx;
        private AxCPdfWndEventMulticaster eventMulticaster;
        /// <summary>
        /// Keeps the connection-point registration made in CreateSink so DetachSink can undo it.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie;
        
        /// <summary>
        /// Initializes a new instance of the AxCPdfWnd.
        /// </summary>
        public AxCPdfWnd() : 
                base("a310fc84-e96b-4be7-8746-6366fc8678ff")
        {
        }

        /// <summary>
        /// Occurs after signing.
        /// </summary>
        public event System.EventHandler AfterSign;

        /// <summary>
        /// Occurs after a signature is removed.
        /// </summary>
        public event System.EventHandler AfterRemove;

        public virtual void RaiseEvent(int eventType)
        {
            // Fails with AxHost's invalid-state exception instead of a null dereference when no
            // interface has been attached.
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RaiseEvent", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.RaiseEvent(eventType);
        }

        protected override void CreateSink()
        {
            try
            {
                this.eventMulticaster = new AxCPdfWndEventMulticaster(this);
                // Depends on ocx having been set by AttachInterfaces, since the connection point
                // is looked up on that object.
                this.cookie = new AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(calnoNor._IPdfWndEvents));
            }
            catch (System.Exception ex)
            {
            }
        }

        protected override void DetachSink()
        {
            try
            {
                // If CreateSink never set cookie, the resulting exception is caught and ignored
                // below.
                this.cookie.Disconnect();
            }
            catch (System.Exception ex)
            {
            }
        }

        protected override void AttachInterfaces()
        {
            try
            {
                this.ocx = ((calnoNor.IPdfWnd)(this.GetOcx()));
            }
            catch (System.Exception ex)
            {
            }
        }

        /// <summary>
        /// Raises the AfterSign event.
        /// </summary>
        internal void RaiseOnAfterSign(object sender, System.EventArgs e)
        {
            // Skips raising when no handler is subscribed, since invoking a null delegate would
            // throw.
            if ((this.AfterSign != null))
            {
                this.AfterSign(sender, e);
            }
        }

        /// <summary>
        /// Raises the AfterRemove event.
        /// </summary>
        internal void RaiseOnAfterRemove(object sender, System.EventArgs e)
        {
            if ((this.AfterRemove != null))
            {
                this.AfterRemove(sender, e);
            }
        }
    }
}
