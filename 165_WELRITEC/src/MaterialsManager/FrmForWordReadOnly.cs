/*
 * Opens the file path passed to the constructor in the embedded Office control when the form
 * loads, as a preview.
 */
using System;
using System.Windows.Forms;

using Comm.Library;

namespace WELRITEC.MaterialsManager
{
    public partial class FrmForWordReadOnly : SkinForm.FormUI.FrmSkin
    {
        public FrmForWordReadOnly(string _FilePath)
        {
            InitializeComponent();

            FilePath = _FilePath;
        }

        private string FilePath = string.Empty;

        #region Load等事件

        /// <summary>
        /// A null or empty path leaves the Office control with no document open.
        /// </summary>
        private void FrmForWordEdit_Load(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(FilePath))
            {
                exOffice_YuLan.Open(FilePath);
            }
        }

        #endregion
    }
}
