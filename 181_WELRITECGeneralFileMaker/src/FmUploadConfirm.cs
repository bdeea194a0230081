/*
 * Shows a generated HTML file in a browser control so the user can check it, and reports OK or
 * Cancel through the dialog result. The supplier id passed to the constructor decides which file
 * is shown.
 */
using System;
using System.Windows.Forms;
using WELRITEC.BaseLibrary;
using Comm.Controls.VCL;
using WELRITEC.GeneralFileMaker.Common;

namespace WELRITEC.GeneralFileMaker
{
    public partial class FmUploadConfirm : FrmTemplate
    {
        private string _supplierId;

        public FmUploadConfirm(string supplierId)
        {
            InitializeComponent();
            this._supplierId = supplierId;
        }

        private void FmUploadConfirm_Load(object sender, EventArgs e)
        {
            string fileHtml = "";
            // A null or empty id gives "GeneralFile" plus the extension, and id "S1" gives
            // "GeneralFile_S1" plus it, both under Consts.EditPath.
            if (string.IsNullOrEmpty(this._supplierId))
            {
                fileHtml = System.IO.Path.Combine(Consts.EditPath, "GeneralFile" + Consts.BiddingFileHtmlNameExt);
            }
            else
            {
                fileHtml = System.IO.Path.Combine(Consts.EditPath, "GeneralFile_" + this._supplierId + Consts.BiddingFileHtmlNameExt);
            }

            wbPreviewHtml.Navigate(fileHtml);
        }

        private void btnSure_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
