/*
 * Zips the selected proof attachments and uploads them with a new relation id, then starts the
 * StartNewThreadUploadFileMethord upload on another thread once the transfer-over event fires.
 * Progress, error and completion callbacks arrive from the uploader and reach the form's controls
 * through Invoke. Avoid-company entries are held in _AvoidCompanySettingList and shown in
 * objectListView. Rows come from an imported Excel sheet and from two fixed entries, one for the
 * tenderer and one for the agency, which the text boxes keep up to date. The remaining handlers
 * limit which keys the credit-code box accepts, show or hide labels for the selected procurement
 * mode, and move focus after a selection.
 */
using Comm.Library;
using Comm.Library.FileTransfer;
using Comm.Library.Zip;
using WELRITEC.ExpertLibraryService.Model;
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace ExpertLib.Views
{
    public partial class FrmCreateExpertApply : Form
    {
        /// <summary>
        /// 启动新线程上传证明文件
        /// </summary>
        private void StartNewThreadUploadProveFileMethord()
        {
            // Every control update in this method goes through Invoke, so the method can run on a
            // worker thread without touching controls directly.
            try
            {
                // When this folder does not exist, the method only shows the panel at zero
                // progress and returns without zipping or uploading.
                string path = AppDomain.CurrentDomain.BaseDirectory + @"temp\ProveAttachement\";
                string zipfilename = Path.Combine(path, "ProveAttachement.zip");
                this.Invoke((MethodInvoker)(() =>
                {
                    label4.Text = "正在上传证明文件....";
                    label4.Refresh();
                    progressBarDownLoad.Value = 0;
                    pnlUpload.Visible = true;

                }));
                if (Directory.Exists(path))
                {
                    // Any archive left from an earlier run is deleted before ZipFiles writes the
                    // new one from _ProveAttachementList.
                    if (File.Exists(zipfilename))
                    {
                        File.Delete(zipfilename);
                    }
                    ZipFile _ZipFile = new ZipFile();
                    _ZipFile.ZipFiles(_ProveAttachementList, zipfilename);

                    IUploadFile _UploadFile = null;
                    _ProveRelationId = "";
                    // A new id is made on every call. The "N" format gives 32 hex digits with no
                    // hyphens. It is stored in _ProveRelationId and passed to the upload along
                    // with the logged-in user's account, token and password.
                    _ProveRelationId = Guid.NewGuid().ToString("N");
                    _UploadFile = FrmMainControl.FrmMainControlManager().UploadExpertLibraryFile(zipfilename, FrmMain._userInfo.LoginAccount, FrmMain._userInfo.AccessToken, FrmMain._userInfo.LoginAccountPassword, _ProveRelationId);
                    // All three handlers are attached before UploadFile is called, so the transfer
                    // cannot raise an event before a handler is in place.
                    _UploadFile.FileTransferException += ProveFileUpload_FileTransferException;
                    _UploadFile.FileTranOver += ProveFileUpload_FileTranOver;
                    _UploadFile.ProgressChanged += ProveuploadFile_ProgressChanged;

                    // Success continues in ProveFileUpload_FileTranOver, which starts the next
                    // upload.
                    _UploadFile.UploadFile();

                }
            }
            catch (Exception ex)
            {
                // Failures here are logged, shown to the user, and the upload panel is hidden.
                LogHelper.WriteLog(ex.Message);
                // Invoke needs a live window handle, so once the form is closed or disposed the
                // error is only logged.
                if (!this.IsDisposed && this.IsHandleCreated)
                {
                    this.Invoke((MethodInvoker)(() =>
                    {
                        MessageBox.Show(this, ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        pnlUpload.Visible = false;
                    }));
                }
            }
        }

        /// <summary>
        /// Shows the transfer error on the UI thread and hides the upload panel. It then sets the
        /// ref flag abort to true, which the uploader reads back after this handler returns.
        /// </summary>
        private void ProveFileUpload_FileTransferException(object sender, Exception exception, ref bool abort)
        {
          
            this.Invoke((MethodInvoker)(() =>
            {
                MessageBox.Show(this, exception.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                pnlUpload.Visible = false;
                
            }));
            abort = true;
        }

        /// <summary>
        /// 证明文件上传完成后启动新线程上传文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="fileName"></param>
        /// <param name="url"></param>
        /// <param name="reponseData"></param>
        private void ProveFileUpload_FileTranOver(object sender, string fileName, string url, ref object reponseData)
        {
            try
            {
                // The follow-on upload gets its own thread, so this completion callback returns to
                // the uploader at once instead of running a second transfer inside it.
                Thread ThreadUploadProveFile = new Thread(new ThreadStart(StartNewThreadUploadFileMethord));
                ThreadUploadProveFile.Start();
            }
            catch (Exception ex) { LogHelper.WriteLog(ex.Message, ex); }
           
        }



        /// <summary>
        /// 上传进度事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="totalBytes"></param>
        /// <param name="transBytes"></param>
        /// <param name="progressPercentage"></param>
        /// <param name="speed"></param>
        private void ProveuploadFile_ProgressChanged(object sender, double totalBytes, double transBytes, double progressPercentage, double speed)
        {

            this.Invoke((MethodInvoker)(() =>
            {
                // The cast truncates the value, so 99.7 is shown as 99. The value must stay within
                // the bar's Minimum to Maximum range, or setting Value throws.
                progressBarDownLoad.Value = (int)progressPercentage;
                pnlUpload.Visible = true;
                progressBarDownLoad.Refresh();
                // The exact comparison means the switch to the analyzing view happens only when
                // the uploader reports exactly 100.
                if (progressPercentage == 100)
                {
                    // Tag must hold a boxed bool, because the cast throws on null. When it is
                    // false, the upload panel gives way to the analyzing panel, and Controls.Add
                    // moves progressBarXAnalyzing into panelDataAnlyzing.
                    if (!(bool)panelDataAnlyzing.Tag)
                    {
                        pnlUpload.Visible = false;
                        pnlDataAnlyzing.Visible = true;
                        progressBarXAnalyzing.Visible = true;
                        labelAnlyzing.Text = "正在解析数据....";
                        panelDataAnlyzing.Controls.Add(progressBarXAnalyzing);
                    }
                }
            }));
        }


        private void labDownloadTemplate_Click(object sender, EventArgs e)
        {
            // The template is copied, not opened. Passing true to File.Copy overwrites a file
            // already at the chosen path. The dialog proposes the default name with the .xlsx
            // filter.
            string path = AppDomain.CurrentDomain.BaseDirectory + @"temp\ImportTemplate\ImportTemplate.xlsx";
            if (File.Exists(path))
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog()
                {
                    Filter = @"Excel文档(*.xlsx)|*.xlsx",
                };
                saveFileDialog.Title = "请选择文件夹";
                saveFileDialog.FileName = "回避单位导入模板";
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    File.Copy(path, saveFileDialog.FileName, true);
                }
            }
            else MessageBox.Show("模板文件不存在", "提示");


        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            OpenFileDialog open = new OpenFileDialog()
            {
                Filter = @"Excel文档(*.xlsx)|*.xlsx",
            };
            var result = open.ShowDialog();
            if (result == DialogResult.OK)
            {
                var path = open.FileName;
                var extension = Path.GetExtension(path);

                // Any non-empty extension passes this check, and the actual format is left to the
                // OLE DB read below.
                if (!string.IsNullOrEmpty(extension))
                {
                    try
                    {
                        using (DataSet ds = new DataSet())
                        {
                            // The ACE 12.0 provider with "Excel 12.0 Xml" reads .xlsx workbooks.
                            // If the provider is not installed, Open throws and the catch below
                            // shows the message.
                            OleDbConnectionStringBuilder conBuilder = new OleDbConnectionStringBuilder();
                            conBuilder.Provider = "Microsoft.ACE.OLEDB.12.0";
                            conBuilder.DataSource = path;
                            conBuilder["Extended Properties"] = "Excel 12.0 Xml";
                            string strCon = conBuilder.ConnectionString;

                            // Only the sheet named Sheet1 is read. With ACE's default header
                            // setting, the first row supplies column names and is not imported as
                            // data.
                            string strSql = " SELECT * FROM [Sheet1$]";
                            using (OleDbConnection conn = new OleDbConnection(strCon))
                            using (OleDbDataAdapter da = new OleDbDataAdapter(strSql, conn))
                            {
                                conn.Open();
                                da.Fill(ds);
                            }
                            if (ds != null || ds.Tables.Count > 0)
                            {
                                // Columns are read by position: 0 is the code, 1 the name and 2
                                // the reason. A sheet with fewer than three columns throws and the
                                // error is shown. Empty cells arrive as DBNull and become empty
                                // strings. Rows are appended to the existing list, so importing
                                // the same file twice adds its rows twice.
                                foreach (DataRow rows in ds.Tables[0].Rows)
                                {
                                    AvoidCompanySetting avoidCompanySetting = new AvoidCompanySetting();
                                    avoidCompanySetting.AgencyCode = rows[0].ToString();
                                    avoidCompanySetting.AgencyName = rows[1].ToString();
                                    avoidCompanySetting.AvoidReason = rows[2].ToString();
                                    _AvoidCompanySettingList.Add(avoidCompanySetting);
                                }
                                // Setting Objects again rebinds the view to the whole list, so
                                // imported rows appear together with the existing ones.
                                objectListView.Objects = _AvoidCompanySettingList;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "提示");
                    }
                }
            }
        }

        /// <summary>
        /// 招标人名称发生变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtTendererName_TextChanged(object sender, EventArgs e)
        {
            // TendererAvoidCompanySetting is one shared object that is edited in place. Once it is
            // in the list, later edits change that same row. It is added only when Contains does
            // not find it, and the view is rebound either way so the changed text shows.
            TendererAvoidCompanySetting.AvoidReason = "招标人";
            TendererAvoidCompanySetting.AgencyName = txtTendererName.Text;
            TendererAvoidCompanySetting.AgencyCode = txtTendererCreditCode.Text;
            if (_AvoidCompanySettingList.Contains(TendererAvoidCompanySetting))
            {
                objectListView.Objects = _AvoidCompanySettingList;
            }
            else
            {
                _AvoidCompanySettingList.Add(TendererAvoidCompanySetting);
                objectListView.Objects = _AvoidCompanySettingList;
            }
        }
        /// <summary>
        /// 招标人信用代码发生变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtTendererCreditCode_TextChanged(object sender, EventArgs e)
        {
            // This does the same work as the name handler. Both boxes are read, so a change in
            // either keeps the tenderer row's code and name in step.
            TendererAvoidCompanySetting.AvoidReason = "招标人";
            TendererAvoidCompanySetting.AgencyName = txtTendererName.Text;
            TendererAvoidCompanySetting.AgencyCode = txtTendererCreditCode.Text;
            if (_AvoidCompanySettingList.Contains(TendererAvoidCompanySetting))
            {
                objectListView.Objects = _AvoidCompanySettingList;
            }
            else
            {
                _AvoidCompanySettingList.Add(TendererAvoidCompanySetting);
                objectListView.Objects = _AvoidCompanySettingList;
            }
        }
        private void txtTenderAgencyName_TextChanged(object sender, EventArgs e)
        {
            // This is the agency counterpart of the tenderer entries. The reason "代理机构" marks the
            // row that comes from the agency name and credit code boxes.
            TendererAgencyAvoidCompanySetting.AvoidReason = "代理机构";
            TendererAgencyAvoidCompanySetting.AgencyName = txtTenderAgencyName.Text;
            TendererAgencyAvoidCompanySetting.AgencyCode = txtTenderAgencyCreditCode.Text;
            if (_AvoidCompanySettingList.Contains(TendererAgencyAvoidCompanySetting))
            {
                objectListView.Objects = _AvoidCompanySettingList;
            }
            else
            {
                _AvoidCompanySettingList.Add(TendererAgencyAvoidCompanySetting);
                objectListView.Objects = _AvoidCompanySettingList;
            }
        }
        /// <summary>
        /// 代理机构信用代码发生变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtTenderAgencyCreditCode_TextChanged(object sender, EventArgs e)
        {
            TendererAgencyAvoidCompanySetting.AvoidReason = "代理机构";
            TendererAgencyAvoidCompanySetting.AgencyName = txtTenderAgencyName.Text;
            TendererAgencyAvoidCompanySetting.AgencyCode = txtTenderAgencyCreditCode.Text;
            if (_AvoidCompanySettingList.Contains(TendererAgencyAvoidCompanySetting))
            {
                objectListView.Objects = _AvoidCompanySettingList;
            }
            else
            {
                _AvoidCompanySettingList.Add(TendererAgencyAvoidCompanySetting);
                objectListView.Objects = _AvoidCompanySettingList;
            }
        }



        /// <summary>
        /// The service call returns the tips value through tipsDays and reports success as a bool.
        /// On success, the label and panel colour are set through Invoke. On failure, resultMsg is
        /// ignored and the display is left unchanged.
        /// </summary>
        private void getExpertTipsDays()
        {
            string resultMsg = "";
            MethodInvoker mi = null;
            string tipsDays = "";
            if (FrmMainControl.FrmMainControlManager().getExpertTipsDays(FrmMain._userInfo.LoginAccount, FrmMain._userInfo.AccessToken, FrmMain._userInfo.LoginAccountPassword, FrmMain._userInfo.OrgCode, ref tipsDays, ref resultMsg))
            {
                if (mi == null) mi = new MethodInvoker(delegate
                {
                    labTipsDays.Text = tipsDays;
                    pnlTipDay.BackColor = Color.FromArgb(241, 241, 248);
                });
                this.Invoke(mi);
            }
            
        }

        /// <summary>
        /// Accepts only ASCII digits, letters A–Z and a–z, and backspace (char 8). Any other key,
        /// such as '-' or a space, is marked Handled and never reaches the box. This filters typed
        /// keys only.
        /// </summary>
        private void txtTendererCreditCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == (char)8)
            {
                e.Handled = false;
            }
            else
            {
                if ((e.KeyChar >= 'A' && e.KeyChar <= 'Z') || e.KeyChar == (char)8)
                {
                    e.Handled = false;
                }
                else
                {
                    if ((e.KeyChar >= 'a' && e.KeyChar <= 'z') || e.KeyChar == (char)8)
                    {
                        e.Handled = false;
                    }
                    else
                        e.Handled = true;
                }
            }
        }
        /// <summary>
        /// 采购方式改变时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void combTenderOrganizeType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The four labels are shown only for "委托招标" (entrusted tendering) and hidden for any
            // other choice, after which focus moves to the tenderer name.
            if (combTenderOrganizeType.Text == "委托招标")
            {
                label7.Visible=true;
                label42.Visible=true;
                label43.Visible = true;
                label61.Visible=true;
            }
            else
            {
                label7.Visible = false;
                label42.Visible = false;
                label43.Visible = false;
                label61.Visible = false;
            }

            txtTendererName.Focus();
        }

        /// <summary>
        /// After a choice, focus moves to the area field.
        /// </summary>
        private void combExpertTerminal_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtSelectArea.Focus();
        }

        private void comBoxExpertResourceLibrary_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtSelectArea.Focus();
        }

        /// <summary>
        /// After a choice, focus moves to the tenderer name, as it does when the organize type
        /// changes.
        /// </summary>
        private void comboBoxTenderMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtTendererName.Focus();
        }

        private void panelEx51_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Disposes the designer's component container when called with disposing true, then lets
        /// the base Form release the window and its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
