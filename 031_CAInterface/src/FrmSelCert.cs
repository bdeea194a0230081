/*
 * Shows a modal certificate picker and returns the chosen entry. ExecSelCert moves onto the first
 * open form's UI thread with Invoke, fills the list through LoadCertList and shows the dialog. On
 * an OK close, FrmSelCert_FormClosing copies the selected row's Tag into SelectedCertInfo, which
 * ExecSelCert reads once the dialog has closed. Double-clicking a row also closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CA.Interface.Model;

namespace CA.Interface
{
    /// <summary>
    /// 证书选择对话框(可能在非主线程中调用，必须使用Invoke)
    /// </summary>
    public partial class FrmSelCert : Form
    {
        public CertInfo SelectedCertInfo;
        public FrmSelCert()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 接收传过来的证书列表,加载到ListView中
        /// </summary>
        /// <param name="certList"></param>
        public void LoadCertList(List<CertInfo> certList)
        {
            // With an empty list no rows are added and OK is disabled, so a double-click does
            // nothing and the OK button cannot be used.
            if (certList.Count != 0)
            {
                foreach (CertInfo tempCertInfo in certList)
                {
                    ListViewItem lvItem = new ListViewItem(tempCertInfo.CertName);
                    lvItem.SubItems.Add(tempCertInfo.CertPublisher);
                    lvItem.Tag = tempCertInfo;
                    lvCertList.Items.Add(lvItem);
                }
                // Preselecting the first row lets OK or Enter return a certificate without any
                // click.
                lvCertList.Items[0].Selected = true;
            }
            btnOk.Enabled = certList.Count > 0;
        }

        public static bool ExecSelCert(List<CertInfo> certList, out CertInfo selectedCertInfo)
        {
            bool result = false;
            try
            {
                CertInfo resultCertInfo = null;
                // Invoke runs the lambda synchronously, so result and resultCertInfo are set
                // before the lines after it run. With no open form, the index throws and the catch
                // path returns false with a null certificate.
                Form frm = Application.OpenForms[0];
                frm.Invoke(new MethodInvoker(() =>
                {
                    using (FrmSelCert frmSelCert = new FrmSelCert())
                    {
                        frmSelCert.LoadCertList(certList);
                        if (frmSelCert.ShowDialog() != DialogResult.OK)
                        {
                            result = false;
                        }
                        else
                        {
                            resultCertInfo = frmSelCert.SelectedCertInfo;
                            result = true;
                        }
                    }
                }));
                selectedCertInfo = resultCertInfo;
                return result;
            }
            catch (Exception ex)
            {
                // Errors are only shown to the user; result stays false.
                MessageBox.Show("ExecSelCert异常" + ex.Message + ex.StackTrace);
            }
            selectedCertInfo = null;
            return result;

        }


        private void lvCertList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (lvCertList.Items.Count > 0)
            {
                if (lvCertList.SelectedItems.Count == 0)
                {
                    // Reselects the first row if the selection was cleared, so the closing handler
                    // finds a row to read.
                    lvCertList.Items[0].Selected = true;
                }
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
        }

        private void FrmSelCert_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                // Applies the same first-row fallback when OK or Enter closes the dialog.
                if (lvCertList.SelectedItems.Count == 0 && lvCertList.Items.Count > 0)
                {
                    lvCertList.Items[0].Selected = true;
                }
                if (lvCertList.SelectedItems.Count > 0)
                {
                    SelectedCertInfo = (CertInfo)(lvCertList.SelectedItems[0].Tag);
                }
            }
        }

    }
}
