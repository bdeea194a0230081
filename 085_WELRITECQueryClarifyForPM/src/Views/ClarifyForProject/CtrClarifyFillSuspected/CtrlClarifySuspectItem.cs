/*
 * Shows one clarification addendum as a single row: a title, a publish time, read or receipt
 * status badges, and one of three action labels that all sit at the same spot (10,11) in pnlLeft,
 * so only visibility decides which one appears. Init must run first. It stores the addendum that
 * every click handler reads and sets which badges and labels are visible. The view label either
 * downloads the attachments to a local folder and opens them, or opens FrmAnswerQuestion. The
 * receipt label starts a background SendId call and opens FrmLookClarify. When those forms report
 * a changed status through callbacks, the control updates its badges and raises
 * refreshProjectManager, while BeginDownload and EndDownload report download activity to the host.
 */
using Comm.Controls.VCL;
using Comm.Library.FileTransferV3;
using WELRITEC.AttachmentModels;
using WELRITEC.CommonMessage;
using WELRITEC.FormBase.Controller;
using WELRITEC.FrmMessageBox;
using WELRITEC.ProjectManagerCommonInfo.Common.Explains;
using WELRITEC.ProjectManagerCommonInfo.Controller;
using WELRITEC.QueryClarifyForPM.Common;
using WELRITEC.QueryClarifyForPM.Views.Controls;
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Comm.Library.Log;
using WELRITEC.QueryClarifyService.Model;
using WELRITEC.QueryClarifyForPM.Properties;
using WELRITEC.BaseLibrary;
using WELRITEC.QueryClarifyForPM.Controllers;
using FormController = WELRITEC.FormBase.Controller.FormController;

namespace WELRITEC.QueryClarifyForPM.Views.ClarifyForProject.CtrClarifyFillSuspected
{
    public partial class CtrlClarifySuspectItem : UserControl
    {
        /// <summary>
        /// Builds only the designer layout. Texts, badges and the stored addendum keep their
        /// designer defaults until Init runs.
        /// </summary>
        public CtrlClarifySuspectItem()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Set by Init and read by every click handler and by SendId. All click handlers return
        /// without action while it is null.
        /// </summary>
        ClarifyAddendum _clarifyAddendum;

        public String ViewKey { get; set; }

        /// <summary>
        /// Replaces each label's text with a lookup by a fixed key. The label's current designer
        /// text is passed as the fallback, so a missing key leaves the text unchanged.
        /// </summary>
        private void InitializeLanguage()
        {
            lblNotRecovery.Text = Consts.GetLangHelperInstance().GetValueByKey("CtrlClarifySuspectItem_lblNotRecovery", lblNotRecovery.Text);
            lblRecoveryOver.Text = Consts.GetLangHelperInstance().GetValueByKey("CtrlClarifySuspectItem_lblRecoveryOver", lblRecoveryOver.Text);
            lblNotLook.Text = Consts.GetLangHelperInstance().GetValueByKey("CtrlClarifySuspectItem_lblNotLook", lblNotLook.Text);
            lblLookOver.Text = Consts.GetLangHelperInstance().GetValueByKey("CtrlClarifySuspectItem_lblLookOver", lblLookOver.Text);
            lblCreatTime.Text = Consts.GetLangHelperInstance().GetValueByKey("CtrlClarifySuspectItem_lblCreatTime", lblCreatTime.Text);
            lblClarifyNotReturn.Text = Consts.GetLangHelperInstance().GetValueByKey("CtrlClarifySuspectItem_lblClarifyNotReturn", lblClarifyNotReturn.Text);
            lblLookClarify.Text = Consts.GetLangHelperInstance().GetValueByKey("CtrlClarifySuspectItem_lblLookClarify", lblLookClarify.Text);
            lblClarifyReturn.Text = Consts.GetLangHelperInstance().GetValueByKey("CtrlClarifySuspectItem_lblClarifyReturn", lblClarifyReturn.Text);

            // For "en-gb" the three action labels shrink from 85 to 78 pixels and move from x=10
            // to x=21, so they span 21..99 instead of 10..95 in the 100-pixel pnlLeft. The two
            // receipt badges widen from 50 to 62. Every other language code keeps the designer
            // sizes.
            switch (Consts.GetLangHelperInstance().GetLanguageCurrentCode())
            {
                case "en-gb":
                    {
                        lblClarifyReturn.Width = 78;
                        lblClarifyReturn.Location = new Point(21, lblClarifyReturn.Location.Y);
                        lblLookClarify.Width = 78;
                        lblLookClarify.Location = new Point(21, lblLookClarify.Location.Y);
                        lblClarifyNotReturn.Width = 78;
                        lblClarifyNotReturn.Location = new Point(21, lblClarifyNotReturn.Location.Y);
                        lblRecoveryOver.Width = 62;
                        lblNotRecovery.Width = 62;
                        break;
                    }
                case "ja-jp":
                    break;
                case "zh-cn":
                    break;
            }
        }

        internal void Init(ClarifyAddendum clarifyAddendum)
        {
            // The language pass runs only when GetIsSupportLanguage returns false. Otherwise the
            // designer texts stay as they are.
            if (!Consts.GetLangHelperInstance().GetIsSupportLanguage())
            {
                InitializeLanguage();
            }
            _clarifyAddendum = clarifyAddendum;
            // Tag holds the same addendum, so a container can get the data back from the control
            // itself.
            Tag = clarifyAddendum;
            lblClarifyTitle.Text = clarifyAddendum.Title;
            // The last three characters of CreateTime are dropped, so a 19-character value shows
            // its first 16 characters after the localized prefix.
            if (clarifyAddendum.CreateTime != null)
            {
                lblCreatTime.Text = Consts.GetLangHelperInstance().GetValueByKey("CtrlClarifySuspectItem_lblCreatTime", "发布时间：") + clarifyAddendum.CreateTime.Substring(0, clarifyAddendum.CreateTime.Length - 3);
            }
            // Cached here for the title swap below. The view click reads the setting again.
            getUrlKey = SettingConfig.SystemConfigManager().GetNeedJoinUrl();
            if (getUrlKey == "01")
            {
                // This runs after InitializeLanguage, so with "01" this fixed text replaces any
                // localized text.
                lblLookClarify.Text = "查看文件";
            }

            //获取参数配置
            String clarifyReturnIsShowUrl = SettingConfig.SystemConfigManager().GetClarificationForReplyUrl();
            //回执状态设置
            if (clarifyReturnIsShowUrl == "00")
            {
                // With the reply setting "00", the whole badge panel is hidden and only the view
                // label is shown. BringToFront puts it on top of the other two labels stacked at
                // the same location.
                pnlRight.Visible = false;
                lblClarifyNotReturn.Visible = false;
                lblClarifyReturn.Visible = false;
                lblLookClarify.Visible = true;
                lblLookClarify.BringToFront();
            }
            else
            {
                //查看情况显示
                if (clarifyAddendum.clarifyType == Consts.Not00)
                {
                    // If ReadStatus matches neither value, the four badges keep whatever
                    // visibility they already had.
                    if (clarifyAddendum.ReadStatus == Consts.Not00)
                    {
                        lblNotLook.Visible = true;
                        lblLookOver.Visible = false;
                        lblNotRecovery.Visible = false;
                        lblRecoveryOver.Visible = false;
                    }
                    else if (clarifyAddendum.ReadStatus == Consts.Yse01)
                    {
                        lblNotLook.Visible = false;
                        lblLookOver.Visible = true;
                        lblNotRecovery.Visible = false;
                        lblRecoveryOver.Visible = false;
                    }
                    lblClarifyReturn.Visible = false;
                    lblClarifyNotReturn.Visible = false;
                    lblLookClarify.Visible = true;
                }
                //回复情况显示
                else if (clarifyAddendum.clarifyType == Consts.Yse01 && clarifyAddendum.ReceiptStatus == Consts.Not00)
                {
                    lblNotLook.Visible = false;
                    lblLookOver.Visible = false;
                    lblNotRecovery.Visible = true;
                    lblRecoveryOver.Visible = false;
                    // When both stage flags are true, the receipt label takes the view text and
                    // icon. Its click still runs lblClarifyReturn_Click, so the SendId call and
                    // the receipt form still happen.
                    if (StageTypeExplain.IsQualifition && StageTypeExplain.StageTypeBid)
                    {
                        lblClarifyReturn.Text = "查看详情";
                        lblClarifyReturn.Image = Resources.chaKanHuiFu16_16;
                    }
                    lblClarifyReturn.Visible = true;
                    lblClarifyNotReturn.Visible = false;
                    lblLookClarify.Visible = false;
                }
                else if (clarifyAddendum.clarifyType == Consts.Yse01 && clarifyAddendum.ReceiptStatus == Consts.Yse01)
                {
                    // Already receipted: only the finished badge shows, and the label whose click
                    // opens FrmLookClarify in FinishedReceipt mode is shown. If clarifyType
                    // matches no branch, the designer defaults stay: the view label shows and the
                    // other two labels stay hidden.
                    lblNotLook.Visible = false;
                    lblLookOver.Visible = false;
                    lblNotRecovery.Visible = false;
                    lblRecoveryOver.Visible = true;
                    lblClarifyReturn.Visible = false;
                    lblClarifyNotReturn.Visible = true;
                    lblLookClarify.Visible = false;
                }
            }
        }

        /// <summary>
        /// Holds the join-url setting most recently read by Init or by the view click. It is
        /// compared against "01" to choose between the download path and the form path.
        /// </summary>
        private string getUrlKey = "";

        private void lblLookClarify_Click(object sender, EventArgs e)
        {
            if (_clarifyAddendum != null)
            {
                string urlStr = "";
                // Read again at click time, so a changed setting takes effect without calling Init
                // again.
                getUrlKey = SettingConfig.SystemConfigManager().GetNeedJoinUrl();
                if (getUrlKey == "01")
                {
                    //拼接查看的url地址
                    urlStr = SettingConfig.SystemConfigManager().GetHDDownloadUrl();
                    //下载文件并打开
                    foreach (AttachmentFile aclarifyattachmentFile in _clarifyAddendum.ClarifyattachmentFileList)
                    {
                        // A relative URL gets the download base in front and "&fileType=" at the
                        // end. The URL is rewritten on the addendum's own attachment object. If
                        // the result starts with "http", later clicks skip this step and do not
                        // prefix it twice.
                        if (!string.IsNullOrEmpty(aclarifyattachmentFile.DownloadUrl) && !aclarifyattachmentFile.DownloadUrl.StartsWith("http"))
                        {
                            aclarifyattachmentFile.DownloadUrl = urlStr + aclarifyattachmentFile.DownloadUrl + "&fileType=";
                        }
                        // The local name is Id plus Ext inside the save folder. An existing file
                        // with that name is opened instead of downloaded again.
                        string fileSaveName = Path.Combine(Consts.Instance.GetFileSavePath(), (aclarifyattachmentFile.Id + aclarifyattachmentFile.Ext));
                        aclarifyattachmentFile.FullFileName = fileSaveName;

                        if (!File.Exists(fileSaveName))
                        {
                            try
                            {
                                // BeginDownload is raised once for each attachment that has to be
                                // downloaded.
                                if (BeginDownload != null)
                                {
                                    BeginDownload("", new EventArgs());
                                }
                                IDownloadFile task = DownloadFileController.Instance.
                                    GetDownloadFileInf(aclarifyattachmentFile.DownloadUrl,
                                        fileSaveName, Consts.MeberShip.LoginAccount.AccessToken);
                                // Removing each handler before adding it keeps it attached at most
                                // once to the returned task object.
                                task.FileTranOver -= new FileTranOver(FileTransOver);
                                task.FileTransferException -= new FileTransferException(FileTransException);
                                task.FileTranOver += new FileTranOver(FileTransOver);
                                task.FileTransferException += new FileTransferException(FileTransException);
                                // Success and failure come back through FileTransOver and
                                // FileTransException, not through this call.
                                task.DownFile();
                            }
                            catch (Exception exception)
                            {
                                // A partly written file is deleted. Otherwise the File.Exists
                                // check would treat it as complete next time and never download it
                                // again.
                                if (File.Exists(fileSaveName))
                                {
                                    File.Delete(fileSaveName);
                                }
                                if (EndDownload != null)
                                {
                                    EndDownload("", new EventArgs());
                                }
                                LogHelper.WriteLog("澄清文件——下载出错", exception);
                                FrmMessage.ShowModal("文件下载失败，请重试！");

                            }
                        }
                        else
                        {
                            // A cached non-PDF file opens with the system default program after an
                            // OK/Cancel prompt. A PDF opens FrmAnswerQuestion with needDownload
                            // false.
                            if(!Path.GetExtension(fileSaveName).Equals(".pdf"))
                            {
                                if (DialogResult.OK == MessageBox.Show(this, "使用系统默认程序打开此文件？", "提示", MessageBoxButtons.OKCancel))
                                {
                                    Process.Start(fileSaveName);
                                }
                            }
                            else
                            {
                                FrmAnswerQuestion fquestion = new FrmAnswerQuestion(_clarifyAddendum);
                                fquestion.needDownload = false;
                                fquestion.ShowDialog();
                                fquestion.Dispose();
                            }

                            // EndDownload is raised for a cached file even though no BeginDownload
                            // was raised for it.
                            if (EndDownload != null)
                            {
                                EndDownload("", new EventArgs());
                            }
                        }
                    }
                }
                else
                {
                    // When the join-url setting is not "01", the form is shown modally. Its status
                    // callback updates this row when the form reports a change.
                    FrmAnswerQuestion fquestion = new FrmAnswerQuestion(_clarifyAddendum);
                    fquestion.setCtrlClarifySuspectItemStatus -= SetCtrlClarifySuspectItemStatus;
                    fquestion.setCtrlClarifySuspectItemStatus += SetCtrlClarifySuspectItemStatus;
                    fquestion.ShowDialog();
                    fquestion.Dispose();
                }
            }
        }

        /// <summary>
        /// Applies the same visibility rules as Init's non-"00" branch, but uses the type and
        /// status values passed back by FrmAnswerQuestion. Unmatched values leave the labels
        /// unchanged.
        /// </summary>
        private void SetCtrlClarifySuspectItemStatus(String clarifyType,String readOrReceipt)
        {
            //阅读类澄清
            if (clarifyType == Consts.Not00)
            {
                //阅读情况
                if (readOrReceipt == Consts.Not00)
                {
                    lblNotLook.Visible = true;
                    lblLookOver.Visible = false;
                    lblNotRecovery.Visible = false;
                    lblRecoveryOver.Visible = false;
                }
                else if (readOrReceipt == Consts.Yse01)
                {
                    lblNotLook.Visible = false;
                    lblLookOver.Visible = true;
                    lblNotRecovery.Visible = false;
                    lblRecoveryOver.Visible = false;
                }
                lblClarifyReturn.Visible = false;
                lblClarifyNotReturn.Visible = false;
                lblLookClarify.Visible = true;
            }
            //需要回执,且尚未回执
            else if (clarifyType == Consts.Yse01 && readOrReceipt == Consts.Not00)
            {
                lblNotLook.Visible = false;
                lblLookOver.Visible = false;
                lblNotRecovery.Visible = true;
                lblRecoveryOver.Visible = false;
                if (StageTypeExplain.IsQualifition && StageTypeExplain.StageTypeBid)
                {
                    lblClarifyReturn.Text = "查看详情";
                    lblClarifyReturn.Image = Resources.chaKanHuiFu16_16;
                }
                lblClarifyReturn.Visible = true;
                lblClarifyNotReturn.Visible = false;
                lblLookClarify.Visible = false;
            }
            //需要回执,且已回执
            else if (clarifyType == Consts.Yse01 && readOrReceipt == Consts.Yse01)
            {
                lblNotLook.Visible = false;
                lblLookOver.Visible = false;
                lblNotRecovery.Visible = false;
                lblRecoveryOver.Visible = true;
                lblClarifyReturn.Visible = false;
                lblClarifyNotReturn.Visible = true;
                lblLookClarify.Visible = false;
            }

            // Raised after every call, including calls where no branch matched.
            if (refreshProjectManager != null)
            {
                refreshProjectManager();
            }
        }

        /// <summary>
        /// Runs when the download task reports an error. It ends the progress report, tells the
        /// user, logs the error, and sets abort to true to stop the transfer.
        /// </summary>
        private void FileTransException(object sender, Exception exception, ref bool abort)
        {
            if (EndDownload != null)
            {
                EndDownload("", new EventArgs());
            }
            FrmMessage.ShowModal("文件下载失败，请重试！");
            LogHelper.WriteLog("澄清附件下载失败", exception);
            abort = true;
        }

        /// <summary>
        /// Runs when a download completes. The dialogs go through
        /// FormController.Instance.ControlInvoke with this control. If no file exists at fileName,
        /// nothing opens, but EndDownload is still raised.
        /// </summary>
        private void FileTransOver(object sender, string fileName, string url, ref object responseData)
        {
            try
            {
                if (File.Exists(fileName))
                {
                    if(!Path.GetExtension(fileName).Equals(".pdf"))
                    {
                        FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                        {
                            if (DialogResult.OK == MessageBox.Show(this, "使用系统默认程序打开此文件？", "提示", MessageBoxButtons.OKCancel))
                            {
                                Process.Start(fileName);
                            }
                        }));
                    }
                    else
                    {
                        FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                        {
                            FrmAnswerQuestion fquestion = new FrmAnswerQuestion(_clarifyAddendum);
                            fquestion.needDownload = false;
                            fquestion.ShowDialog();
                            fquestion.Dispose();
                        }));

                    }
                }
                if (EndDownload != null)
                {
                    // Unlike the other EndDownload calls, this one passes the file name as the
                    // sender.
                    EndDownload(fileName, new EventArgs());
                }
            }
            catch (Exception exception)
            {
                // Failures in the open step, including Process.Start, are logged and reported with
                // a message.
                LogHelper.WriteLog(exception.Message, exception);
                FrmMessage.ShowModal("打开文件失败，没有找到与文件匹配的应用程序！");
            }
        }

        /// <summary>
        /// Passes the click on to refreshProjectManager when it has a handler.
        /// </summary>
        private void RefSuspectedClick(object sender, EventArgs e)
        {
            if (refreshProjectManager != null)
            {
                refreshProjectManager();
            }
        }

        /// <summary>
        /// SendId starts before the null check and runs on a background thread, so it does not keep
        /// the process alive at exit. Its own catch handles a null addendum. The receipt form then
        /// opens in NoFinishedReceipt mode.
        /// </summary>
        private void lblClarifyReturn_Click(object sender, EventArgs e)
        {
            Thread thread = new Thread(SendId);
            thread.IsBackground = true;
            thread.Start();
            if (_clarifyAddendum != null)
            {
                FrmLookClarify fq = new FrmLookClarify(_clarifyAddendum, Consts.ReceiptSendStatusEnum.NoFinishedReceipt);
                fq.refreshCtrlClarifySuspectItemStatus -= ChangeCtrlClarifySuspectItemStatus;
                fq.refreshCtrlClarifySuspectItemStatus += ChangeCtrlClarifySuspectItemStatus;
                fq.ShowDialog();
                fq.Dispose();
            }
        }

        /// <summary>
        /// Only Consts.Yse01 switches the row to the receipted state and raises
        /// refreshProjectManager. Any other symbol is ignored.
        /// </summary>
        private void ChangeCtrlClarifySuspectItemStatus(String symbol)
        {
            if (symbol == Consts.Yse01)
            {
                lblNotLook.Visible = false;
                lblLookOver.Visible = false;
                lblNotRecovery.Visible = false;
                lblRecoveryOver.Visible = true;
                lblClarifyReturn.Visible = false;
                lblClarifyNotReturn.Visible = true;
                lblLookClarify.Visible = false;
                if (refreshProjectManager != null)
                {
                    refreshProjectManager();
                }
            }
        }

        /// <summary>
        /// Calls the controller with the addendum Id and "00". A false result is logged with its
        /// message. Exceptions are caught here, because an unhandled exception on this worker
        /// thread would end the process.
        /// </summary>
        private void SendId()
        {
            try
            {
                string id = "";
                MessageInfo messageInfo = new MessageInfo();
                bool issend = ObjectionClarifyController.Instance.SendId(_clarifyAddendum.Id, "00", ref id, ref messageInfo);
                if (!issend)
                    LogHelper.WriteLog("调用记录用户操作时间接口失败：" + messageInfo.MessageDesc);
            }
            catch (Exception exception)
            {
                LogHelper.WriteLog(exception.Message, exception);
            }
        }

        /// <summary>
        /// Opens the receipt form in FinishedReceipt mode with no status callback, so this row does
        /// not change afterwards.
        /// </summary>
        private void lblClarifyNotReturn_Click(object sender, EventArgs e)
        {

            if (_clarifyAddendum != null)
            {
                FrmLookClarify fq = new FrmLookClarify(_clarifyAddendum, Consts.ReceiptSendStatusEnum.FinishedReceipt);
                fq.ShowDialog();
            }
        }

        /// <summary>
        /// Public delegate fields that the host assigns. They are invoked directly after a null
        /// check, with "" or the file name as sender.
        /// </summary>
        public EventHandler BeginDownload;
        public EventHandler EndDownload;
        public EventHandler ReturnReceipt;
        /// <summary>
        /// Raised after a status change so the host can reload its project data. Handlers take no
        /// arguments.
        /// </summary>
        public event RefreshProjectManager refreshProjectManager;

        public delegate void RefreshProjectManager();
    }
}
