/*
 * Lets the user refuse a bidding invitation with signed PDF explanations attached. Each PDF the
 * user picks goes through a signing dialog; once confirmed, it is added both to the flow panel and
 * to a list of paths. On submit, a worker thread zips the listed files into one archive in the
 * temp folder and uploads it under a fresh relation id. When the upload reports completion, the
 * refuse service is called with the bulletin id and that same relation id. Progress, errors and
 * the result are passed back to the UI thread through Invoke or BeginInvoke, and the dialog result
 * becomes OK only when the service reports success.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using WELRITEC.BaseLibrary;
using WELRITEC.BiddingService.Model;
using WELRITEC.Membership;
using WELRITEC.Membership.AuthenticationMethod;
using WELRITEC.BaseModel.User;
using WELRITEC.ApplyV2.Controls;
using WELRITEC.BiddingInfo.Common;
using WELRITEC.FrmMessageBox;

namespace WELRITEC.BiddingInfo
{
    public partial class FrmRefuse : FrmTemplate
    {
        #region 变量声明
        /// <summary>
        /// 附件列表
        /// </summary>
        List<string> _AttachmentEventList = new List<string>();
        /// <summary>
        /// 业务层控制类
        /// </summary>
        FrmMainControl _FrmMainControl = new FrmMainControl();
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="BulletinId"></param>
        public FrmRefuse(string BulletinId, string tenderNo, string tenderNumber)
        {
            // The account name, token and password are copied into fields once, at construction,
            // so every upload from this dialog uses the credentials that were current when it
            // opened.
            InitializeComponent();
            _userName = Consts.MeberShip.LoginAccount.LoginAccount;
            _accessToken = Consts.MeberShip.LoginAccount.AccessToken;
            _password = Consts.MeberShip.LoginAccount.LoginAccountPassword;
            _BulletinId = BulletinId;
            this._tenderNo = tenderNo;
            this._tenderNumber = tenderNumber;
        }
        #endregion

        #region 公共字段

        /// <summary>
        /// Set to a new GUID just before each upload and passed to both the upload and the refuse
        /// call, which is how the stored archive is tied to this refusal.
        /// </summary>
        private string _fileRelationId;
        private string _BulletinId;
        /// <summary>
        /// 招标编号
        /// </summary>
        private string _tenderNo;
        /// <summary>
        /// 招标项目标识
        /// </summary>
        private string _tenderNumber;

        private string _userName;
        private string _accessToken;
        private string _password;
        #endregion

        #region  控件事件
        /// <summary>
        ///  ”添加附件“事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblAttachment_Click(object sender, EventArgs e)
        {
            // When the current authentication is not established, the user is first shown the
            // authentication-method dialog; its outcome is not read, so file selection follows
            // either way.
            AuthenticationInfo authenticationInfo = AuthenticationHelper.GetAuthenticationInfoInfo();
            if (!authenticationInfo.IsAuthenticated)
            {
                FrmSelectAuthenticationMethod framcaSignatureWay = new FrmSelectAuthenticationMethod(true); //选择认证方式
                framcaSignatureWay.ShowDialog(this);
            }
            try
            {
                OpenFileDialog dlg = new OpenFileDialog();
                // The pattern *.pdf* also matches extensions that merely begin with pdf.
                dlg.Filter = @"pdf文档|*.pdf*";
                DialogResult dialogResult = dlg.ShowDialog();
                if (dialogResult == DialogResult.OK)
                {
                    string strFileName = dlg.FileName;
                    FileInfo picInfo = new FileInfo(strFileName);
                    string fileName = picInfo.Name;
                    // Only an OK result from the signing dialog adds the file, so a cancelled
                    // signing leaves both the panel and the path list unchanged.
                    FrmShowPDFAndSign mySign = new FrmShowPDFAndSign(strFileName, Consts.MeberShip.LoginAccount, true, "");
                    if (mySign.ShowDialog(this) == DialogResult.OK)
                    {
                        CtrlAttachmentUp ctrl = new CtrlAttachmentUp(strFileName);
                        ctrl.delAttachmentEvent += new EventHandler(ctrl_delAttachmentEvent);
                        flowAttachment.Controls.Add(ctrl);
                        // The full path is stored; deletion later matches list entries by the
                        // control's Tag text, so the two stay in step only while that Tag equals
                        // this path.
                        _AttachmentEventList.Add(strFileName);
                    }
                    mySign.Dispose();
                }
                dlg.Dispose();
            }
            catch (Exception ex)
            {
                // Failures here are only logged; the user gets no message.
                Comm.Library.LogHelper.WriteLog(ex.Message, ex);
            }
        }

        /// <summary>
        /// 删除附件事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ctrl_delAttachmentEvent(object sender, EventArgs e)
        {
            Control ct = null;

            if (sender is CtrlAttachmentUp)
            {
                ct = sender as CtrlAttachmentUp;
            }

            if (ct != null)
            {
                this.flowAttachment.Controls.Remove(ct);
                // List.Remove drops only the first equal entry, so a file added twice has two
                // entries and each deletion removes one of them.
                this._AttachmentEventList.Remove(ct.Tag.ToString()); //需要删除的附件集合
            }
        }

        /// <summary>
        /// 提交事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnApply_Click(object sender, EventArgs e)
        {
            // The attachment check counts controls in the flow panel, not entries in the path
            // list.
            if (flowAttachment.Controls.Count >= 1)
            {
                pnlUpload.Visible = false;
                //采用线程
                Thread thread = new Thread(new ThreadStart(delegate
                {
                    try
                    {
                        // Zipping and uploading run on a separate thread so the window stays
                        // responsive; exceptions thrown before the upload callbacks take over are
                        // handled here.
                        StartNewThreadUploadFileMethord();
                    }
                    catch (Exception ex)
                    {
                        Comm.Library.LogHelper.WriteLog(ex.Message, ex);
                        // BeginInvoke needs a live window handle, so the UI reset and error
                        // message are skipped once the form is disposed or has no handle.
                        if (!this.IsDisposed && this.IsHandleCreated)
                        {
                            this.BeginInvoke(new MethodInvoker(delegate
                            {
                                progressBarDownLoad.Value = 0;
                                pnlUpload.Visible = false;
                                this.btnApply.Enabled = true;
                                FrmMessage.ShowModal("上传拒绝邀请说明附件失败：" + ex.Message);
                            }));
                        }
                    }
                }));
                thread.Start();
            }
            else
            {
                FrmMessage.ShowModal("请添加拒绝邀请说明附件");
            }
        }

        /// <summary>
        /// 另启线程进行Zip压缩和文件上传操作
        /// </summary>
        private void StartNewThreadUploadFileMethord()
        {
            string strTempDir = System.IO.Path.GetTempPath();
            // The archive always has the same name, so any previous copy is deleted before
            // zipping.
            string strZipFullPath = System.IO.Path.Combine(strTempDir, "RefuseAttachmentFile.zip");
            if (Directory.Exists(strTempDir))
            {
                if (File.Exists(strZipFullPath))
                {
                    File.Delete(strZipFullPath);
                }

                Comm.Library.Zip.ZipFile zipFile = new Comm.Library.Zip.ZipFile();
                if (_AttachmentEventList.Count > 0)
                {
                    zipFile.ZipFiles(_AttachmentEventList, strZipFullPath);
                }
                else
                {

                    // Invoke is synchronous, so the worker waits here until the message box is
                    // closed and then returns without uploading.
                    this.Invoke(new MethodInvoker(delegate
                    {
                        FrmMessage.ShowModal("请添加拒绝说明附件");
                        pnlUpload.Visible = true;
                    }));

                    return;
                }

                Comm.Library.FileTransfer.IUploadFile upload = null;
                //上传附件
                this._fileRelationId = "";
                // Format "N" gives 32 hex digits with no hyphens.
                this._fileRelationId = Guid.NewGuid().ToString("N");
                MethodInvoker showUpload = delegate
                {
                    try
                    {
                        pnlUpload.Visible = true;
                        this.progressBarDownLoad.Visible = true;
                        this.progressBarDownLoad.Value = 0;
                        this.btnApply.Enabled = false;
                    }
                    catch (Exception ex)
                    {
                        Comm.Library.LogHelper.WriteLog(ex.Message);
                    }
                };

                // Runs synchronously, so the upload panel is shown and Submit is disabled before
                // the transfer starts, which blocks a second submit while it runs.
                this.Invoke(showUpload);

                upload = _FrmMainControl.UploadInquireCompareFile(strZipFullPath,
                                                                  _userName,
                                                                   _accessToken,
                                                                   _password, _fileRelationId, _tenderNo, _tenderNumber);

                // Handlers are attached before UploadFile is called, so events raised during the
                // transfer reach this form.
                upload.FileTransferException += new Comm.Library.FileTransfer.FileTransferException(FileUpload_FileTransferException);
                upload.FileTranOver += new Comm.Library.FileTransfer.FileTranOver(FileUpload_FileTranOver);
                upload.ProgressChanged += new Comm.Library.FileTransfer.ProgressChangedEventHandler(uploadFile_ProgressChanged);
                upload.UploadFile();
            }
        }

        /// <summary>
        /// 附件发生异常时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="exception"></param>
        /// <param name="abort"></param>
        private void FileUpload_FileTransferException(object sender, Exception exception, ref bool abort)
        {
            MethodInvoker showError = delegate
            {
                progressBarDownLoad.Value = 0;
                pnlUpload.Visible = false;
                this.btnApply.Enabled = true;
                MessageBox.Show("上传拒绝邀请说明附件失败：" + exception.Message);
                Comm.Library.LogHelper.WriteLog("上传拒绝邀请说明附件失败：" + exception.Message);
            };
            this.Invoke(showError);
            // Setting the ref flag asks the transfer to stop after the first reported error, once
            // the UI has been reset and the message shown.
            abort = true;
        }

        private void FileUpload_FileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            try
            {
                string strInfo = "";
                // strInfo is filled through ref and logged whether the refusal succeeds or fails.
                bool isSucceed = _FrmMainControl.RefuseInvatation(_BulletinId, _fileRelationId, ref strInfo);
                if (isSucceed)
                {
                    this.Invoke(new MethodInvoker(delegate
                    {
                        this.btnApply.Enabled = true;
                        pnlUpload.Visible = false;
                        Comm.Library.LogHelper.WriteLog(strInfo);
                        // Setting DialogResult ends the dialog when it is shown modally; OK is the
                        // only result that reports a completed refusal.
                        this.DialogResult = DialogResult.OK;
                    }));
                }
                else
                {
                    this.Invoke(new MethodInvoker(delegate
                    {
                        Comm.Library.LogHelper.WriteLog(strInfo);
                        FrmMessage.ShowModal("拒绝邀请失败：" + strInfo);
                        this.DialogResult = DialogResult.Cancel;
                    }));
                }
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message, ex);
                if (!this.IsDisposed && this.IsHandleCreated)
                {
                    this.BeginInvoke(new MethodInvoker(delegate
                    {
                        this.btnApply.Enabled = true;
                        pnlUpload.Visible = false;
                        FrmMessage.ShowModal("拒绝邀请失败：" + ex.Message);
                    }));
                }
            }
        }

        void uploadFile_ProgressChanged(object sender, double totalBytes, double transBytes, double progressPercentage, double speed)
        {
            MethodInvoker showProgress = delegate
            {
                try
                {
                    // Convert.ToInt32 rounds halves to even, so 42.5 becomes 42 and 99.5 becomes
                    // 100; values outside the bar's default 0–100 range throw, and the exception
                    // is caught and logged.
                    progressBarDownLoad.Value = Convert.ToInt32(progressPercentage);
                }
                catch (Exception ex)
                {
                    Comm.Library.LogHelper.WriteLog(ex.Message);
                }
            };
            try
            {
                // Invoke throws these two exceptions when the form is closed or its handle is gone
                // during a transfer; catching them keeps late progress events from failing on the
                // upload thread.
                this.Invoke(showProgress);
            }
            catch (ObjectDisposedException ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message);
            }
            catch (InvalidOperationException ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// 取消事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }
        #endregion
    }
}
