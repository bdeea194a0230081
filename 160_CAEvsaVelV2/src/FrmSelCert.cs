/*
 * Shows a modal list of signature certificates and returns the one the user picks. ExecSelCert
 * switches to the thread of the first open form, fills the list through LoadCertList and runs the
 * dialog. When the dialog closes with OK, the closing handler copies the selected row's
 * certificate into SelectedCertInfo, which ExecSelCert hands back.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CA.EvsaVel.V2
{
    public partial class FrmSelCert : Form
    {
        /// <summary>
        /// Set only when the dialog closes with OK and a row is selected; otherwise it stays null.
        /// </summary>
        public CertInfo SelectedCertInfo = null;

        public FrmSelCert()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adds one row per signature certificate, showing CommonName and Issuer, with the CertInfo
        /// kept in Tag. The first row is preselected, and OK is disabled when no row was added.
        /// </summary>
        public void LoadCertList(List<CertInfo> certList)
        {
            if(certList.Count != 0)
            {
                foreach(CertInfo certInfo in certList)
                {
                    if(certInfo.KeyUsage==CertType.Signature) //DigitalSignature
                    { 
                        ListViewItem item = new ListViewItem(certInfo.CommonName);
                        item.SubItems.Add(certInfo.Issuer);
                        item.Tag = certInfo;
                        lvCertList.Items.Add(item);
                    }
                }

                if (lvCertList.Items.Count > 0)
                {
                    lvCertList.Items[0].Selected = true;
                }
            }
            btnOk.Enabled = lvCertList.Items.Count > 0;
        }

        public static bool ExecSelCert(List<CertInfo> certList,out CertInfo selectedCertInfo)
        {
            bool isSelecedCert = false;
            try
            {
                CertInfo certInfo = null;
                // Invoke runs the dialog synchronously on the first open form's thread, so a
                // caller on another thread waits and reads the captured results after it returns.
                // With no open form, the exception is shown in a message box and false is
                // returned.
                Form f = Application.OpenForms[0];//此处是界面初始化的第一个窗体
                f.Invoke(new MethodInvoker(delegate
                {
                    using (FrmSelCert selform = new FrmSelCert())
                    {
                        selform.LoadCertList(certList);
                        if (selform.ShowDialog() == DialogResult.OK)
                        {
                            certInfo = selform.SelectedCertInfo;
                            isSelecedCert = true;
                        }
                        else 
                        {
                            isSelecedCert = false;
                        }
                    }
                }));
                selectedCertInfo = certInfo;
                return isSelecedCert;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            selectedCertInfo = null;
            return isSelecedCert;
        }

        /// <summary>
        /// A double-click selects the first row if none is selected and closes the dialog with OK.
        /// </summary>
        private void lvCertList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (this.lvCertList.Items.Count > 0)
            {
                if (this.lvCertList.SelectedItems.Count == 0)
                {
                    this.lvCertList.Items[0].Selected = true;
                }
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// Runs on every close, but only an OK close copies the certificate from the first selected
        /// row, selecting row 0 first if nothing is selected.
        /// </summary>
        private void FrmSelCert_FormClosing(object sender, FormClosingEventArgs e)
        {
            if(DialogResult == DialogResult.OK)
            {
                if (this.lvCertList.SelectedItems.Count == 0 && this.lvCertList.Items.Count > 0)
                {
                    this.lvCertList.Items[0].Selected = true;
                }
                if (this.lvCertList.SelectedItems.Count > 0)
                {
                    SelectedCertInfo = this.lvCertList.SelectedItems[0].Tag as CertInfo;
                }
            }
        }

        private void FrmSelCert_Load(object sender, EventArgs e)
        {

        }
    }
}
