namespace AxcalnoNor
{
    /// <summary>
    /// The event multicaster for the calnoNor._IPdfWndEvents event notifications..
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxCPdfWndEventMulticaster : calnoNor._IPdfWndEvents
    {
        
        /// <summary>
        /// The Ax container class for the calnoNor._IPdfWndEvents source interface.
        /// </summary>
        private AxCPdfWnd parent;
        
        /// <summary>
        /// Initializes a new instance of the AxCPdfWndEventMulticaster class.
        /// </summary>
        public AxCPdfWndEventMulticaster(AxCPdfWnd parent)
        {
            // Must not be null; every callback dereferences it.
            this.parent = parent;
        }
        
        /// <summary>
        /// Called through the COM event interface; each call forwards to the control with empty
        /// event data.
        /// </summary>
        public virtual void AfterSign()
        {
            System.EventArgs e = new System.EventArgs();
            // The control itself is passed as sender rather than this sink, so form handlers see
            // the control.
            parent.RaiseOnAfterSign(parent, e);
        }
        public virtual void AfterRemove()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnAfterRemove(parent, e);
        }
    }
}
