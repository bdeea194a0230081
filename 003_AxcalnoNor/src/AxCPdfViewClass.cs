namespace AxcalnoNor
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// Represents the Windows ActiveX control CPdfView.
    /// </summary>
    [AxHost.ClsidAttribute("{80699fe6-c4f4-44ee-be77-9d4d10d9cb10}")]
    [DesignTimeVisibleAttribute(true)]
    public class AxCPdfViewClass : AxHost
    {
        private calnoNor.CPdfView ocx;
        
        /// <summary>
        /// Initializes a new instance of the AxCPdfViewClass.
        /// </summary>
        public AxCPdfViewClass()
            : 
                base("80699fe6-c4f4-44ee-be77-9d4d10d9cb10")
        {
        }

        /// <summary>
        /// AxHost calls this once the ActiveX control exists. If GetOcx fails or returns an object
        /// that is not a CPdfView, the exception is swallowed and ocx stays null.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                ocx = ((calnoNor.CPdfView)(this.GetOcx()));
            }
            catch (System.Exception ex)
            {
            }
        }
    }
}
