/*
 * Shows the details of one bulletin: a PDF of the notice in the main panel and a strip of
 * attachment items along the bottom. Init(packInfo, type) must run before the form is shown,
 * because the Shown handler creates the PDF control and then loads data through InitNoticeList.
 * OnGetData fetches the detail through LoadHelper.ShowMsg and signals autoResetEvent when it
 * finishes. A pool thread in OnDataReady waits for that signal and then moves to the UI thread.
 * There it either downloads and shows the PDF and builds the attachments, or shows a network
 * warning whose retry calls Refresh.
 */
using Comm.Library.Log;
using WELRITEC.Attachment;
using WELRITEC.AttachmentModels;
using WELRITEC.BiddingDocumentChanged.BLL;
using WELRITEC.BiddingDocumentInfoV2.Controller;
using WELRITEC.BiddingDocumentsService;
using WELRITEC.CommonMessage;
using WELRITEC.FormBase.Common;
using WELRITEC.FormBase.Controller;
using WELRITEC.FormBase.Controls;
using WELRITEC.PDFSignatureLibrary;
using WELRITEC.ProjectDetailsPlugin;
using WELRITEC.ProjectManagerCommonInfo.Controller;
using WELRITEC.ProjectManagerV2Models;
using WELRITEC.ProjectService.Model;
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace WELRITEC.BiddingDocumentInfoV2.SimilarSubjectMetter.View.Controls
{
    /// <summary>
    /// 相似标的物公告详情
    /// </summary>
    public partial class FrmSimilarSubjectMetterDetail : Form, IProjectDetails
    {
        public FrmSimilarSubjectMetterDetail()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Raised on the UI thread when the PDF download fails or the downloaded file cannot be
        /// opened. It is raised only if a handler is attached.
        /// </summary>
        public event Action GoBack;
        private MessageInfo commonMessage = null;    // 服务器数据
        private PackInfo detailPackInfo = null;
        /// <summary>
        /// Starts unsignaled. OnGetData sets it once per load, and the worker queued by OnDataReady
        /// consumes the signal. Because it auto-resets, each Set releases exactly one waiting
        /// worker.
        /// </summary>
        private AutoResetEvent autoResetEvent = new AutoResetEvent(false);
        /// <summary>
        /// The same code is passed to the controller both when fetching the detail and when
        /// building the local PDF path.
        /// </summary>
        private string type = "";
        /// <summary>
        /// 包件信息
        /// </summary>
        PackInfo packInfo = null;
        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="packInfo"></param>
        public void Init(PackInfo packInfo,string type)
        {
            // OnGetData reads packInfo.BulletinId and DownloadPdf reads packInfo, so both fields
            // must be set before any load starts.
            this.packInfo = packInfo;
            this.type = type;

            switch (type)
            {
                case "00":
                    break;
                case "01":
                    break;
                default:
                    break;
            };
        }

        /// <summary>
        /// PDF
        /// </summary>
        CtrlPDFPreview PDFShow = null;
        /// <summary>
        /// 初始化数据
        /// </summary>
        private void InitData()
        {
            InitNoticeList();
        }

        /// <summary>
        /// 刷新
        /// </summary>
        public void RefreshData()
        {
            InitNoticeList();
        }

        /// <summary>
        /// 获取数据
        /// </summary>
        /// <param name="obj"></param>
        private void OnGetData(MsgStatus obj)
        {
            try
            {

                // This text is written into the MsgStatus that LoadHelper passes in.
                obj.Message = "加载信息中...";
                commonMessage = new MessageInfo();
                // commonMessage is filled through ref with the server's message. If this call
                // throws, detailPackInfo is cleared so the network warning is shown.
                detailPackInfo = SimilarSubjectMetterController.Instance.GetSubcribeBulletinDetail(packInfo.BulletinId, type, ref commonMessage);
                // A fallback text is filled in even on success. It is only displayed when
                // detailPackInfo is null and the warning control is created.
                if (string.IsNullOrEmpty(commonMessage.MessageDesc))
                {
                    commonMessage.MessageDesc = "获取详情信息失败!";
                }

            }
            catch (Exception e)
            {
                detailPackInfo = null;
                commonMessage.MessageDesc = "获取详情信息失败!";
                LogHelper.WriteLog("订阅公告-获取公告详情失败", e);
            }
            finally
            {
                // Setting the event in finally guarantees the worker waiting in OnDataReady is
                // released on failure too. Without it, that worker would block forever.
                autoResetEvent.Set();
            }
        }

        /// <summary>
        /// 数据获取完成后
        /// </summary>
        private void OnDataReady()
        {
            // The wait happens on a pool thread, so the UI thread is not blocked. All control work
            // is then marshalled back through ControlInvoke.
            ThreadPool.QueueUserWorkItem(new WaitCallback(x =>
            {
                autoResetEvent.WaitOne();
                try
                {
                    FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                    {
                        // 清除网络异常提醒
                        CtrlNetWarn.Clear(this);
                        if (detailPackInfo != null)
                        {
                            DownloadPdf();
                            InitAttachments();
                        }
                        else
                        {
                            // The retry action is this form's Refresh override, which runs the
                            // whole load again.
                            CtrlNetWarn.NewInstance(this, commonMessage, new Action(Refresh));
                        }
                    }));
                }
                catch (Exception e)
                {
                    LogHelper.WriteLog("订阅同类公告，获取完数据后展示失败",e);
                }
            }));
        }

        // 初始化附件
        private void InitAttachments()
        {
            try
            {
                // 有附件
                if (detailPackInfo.AttachmentFiles != null && detailPackInfo.AttachmentFiles.Count > 0)
                {
                    pnlAttachments.Visible = true;
                    // Disposing a child control also removes it from its parent's collection. That
                    // is why index 0 keeps pointing at the next remaining item until the panel is
                    // empty.
                    while (flpAttachments.Controls.Count > 0)
                    {
                        flpAttachments.Controls[0].Dispose();
                    }
                    flpAttachments.Controls.Clear();
                    cmsAttachmentList.Items.Clear();
                    foreach (AttachmentFile item in detailPackInfo.AttachmentFiles)
                    {
                        CtrlAttachmentItem ctrlAttachmentItem = new CtrlAttachmentItem();
                        ctrlAttachmentItem.Name = item.Id;
                        ctrlAttachmentItem.Init(item);
                        // Centres the item vertically in the strip. With the 40-pixel panel and a
                        // 24-pixel item, y = (40 - 24) / 2 = 8.
                        ctrlAttachmentItem.Location = new System.Drawing.Point(ctrlAttachmentItem.Location.X, (pnlAttachments.Height - ctrlAttachmentItem.Height) / 2);
                        flpAttachments.Controls.Add(ctrlAttachmentItem);

                        //// 更多附件列表
                        ToolStripMenuItem stripMenuItemAttachment = new ToolStripMenuItem();
                        // Each attachment is mirrored as a context-menu entry. It carries the
                        // file's extension icon, and the AttachmentFile itself is stored in Tag.
                        stripMenuItemAttachment.Image = Comm.Library.Graphics.FileIconUtil.GetIconForFileExtension(item.Ext, false, false).ToBitmap();
                        stripMenuItemAttachment.Text = item.Name;
                        stripMenuItemAttachment.Name = item.Id;
                        stripMenuItemAttachment.Tag = item;
                        cmsAttachmentList.Items.Add(stripMenuItemAttachment);
                    }
                    // For example, three files give the text "附件（3）个".
                    lblAttachmentTitle.Text = "附件（" + detailPackInfo.AttachmentFiles.Count + "）个";
                }
                else
                {
                    // A null list and an empty list are treated the same way, and both hide the
                    // strip.
                    pnlAttachments.Visible = false;
                }
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("相似标的物-展示附件列表失败",e);
            }
        }

        private void DownloadPdf()
        {
            try
            {
                // If a PDF already exists at the computed path, it is opened directly. No download
                // starts and the loading panel stays hidden.
                string fileName= SimilarSubjectMetterController.Instance.GetFilePath(packInfo, type);

               LogHelper.WriteLog("相似标的物公告(类型："+type+ "保存地址:" + fileName);
                if (System.IO.File.Exists(fileName))
                {
                    // PDFShow is null when InitPdf failed, and in that case nothing is displayed.
                    if (PDFShow != null)
                    {

                        PDFShow.LoadPDFFile(fileName);
                        if (!pnlMain.Controls.Contains(PDFShow))
                        {
                            pnlMain.Controls.Add(PDFShow);
                        }
                    }

                    return;
                }
                Comm.Library.FileTransferV3.IDownloadFile file = DownloadFileController.Instance.GetDownloadFileInf(
                    detailPackInfo.DownUrl, fileName, WELRITEC.Membership.Membership.GetIMemberShip().LoginAccount.AccessToken);
                // Each handler is detached before it is attached again. If the controller hands
                // back the same download object on a later load, every handler therefore runs only
                // once.
                file.FileTranOver -= new Comm.Library.FileTransferV3.FileTranOver(TransOver);
                file.FileTransferException -= new Comm.Library.FileTransferV3.FileTransferException(TransException);
                file.FileTranOver += new Comm.Library.FileTransferV3.FileTranOver(TransOver);
                file.FileTransferException += new Comm.Library.FileTransferV3.FileTransferException(TransException);
                file.OnTimeChanged -= new Comm.Library.FileTransferV3.OnTimeChangedEventHandler(DownloadFile_OnTimeChanged);
                file.ProgressChanged -= new Comm.Library.FileTransferV3.ProgressChangedEventHandler(DownloadFile_ProgressChanged);
                file.OnTimeChanged += new Comm.Library.FileTransferV3.OnTimeChangedEventHandler(DownloadFile_OnTimeChanged);
                file.ProgressChanged += new Comm.Library.FileTransferV3.ProgressChangedEventHandler(DownloadFile_ProgressChanged);
                file.DownFile();
                // This panel stays visible until TransOver or TransException hides it on the UI
                // thread.
                this.pnlLoading.Visible = true;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("招标文件-下载失败",e);
            }
        }
        void DownloadFile_ProgressChanged(object sender, double totalBytes, double transBytes, double progressPercentage, double speed)
        {
        }
        void DownloadFile_OnTimeChanged(object sender, double totalBytes, double transBytes, double speed)
        {
        }
        void TransException(object sender, Exception exception, ref bool abort)
        {
            // After a failure the form shows a message and then asks its host to navigate back
            // through GoBack.
            abort = true;
            FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
            {
                this.pnlLoading.Visible = false;
                MessageBox.Show(this, "下载文件失败！", "提示");
                if (GoBack != null)
                {
                    GoBack();
                }
            }));
            
        }
        /// <summary>
        /// Receives the path of the downloaded file and loads it into the preview the same way as
        /// the cached-file branch in DownloadPdf.
        /// </summary>
        void TransOver(object sender, string fileName, string url, ref object responseData)
        {
            try
            {
                FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                {
                    this.pnlLoading.Visible = false;

                    if (PDFShow != null)
                    {
                        PDFShow.LoadPDFFile(fileName);
                        if (!pnlMain.Controls.Contains(PDFShow))
                        {
                            pnlMain.Controls.Add(PDFShow);
                        }
                    }
                }));
            }
            catch (Exception e)
            {
                // Reached only if marshalling to the UI thread fails. The user gets the same
                // message and go-back as on a transfer error.
                FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                {
                    this.pnlLoading.Visible = false;
                    MessageBox.Show(this, "下载文件失败！", "提示");
                    if (GoBack != null)
                    {
                        GoBack();
                    }
                }));
                LogHelper.WriteLog("相似标的物-下载PDF后打开失败",e);
            }
        }

        /// <summary>
        /// Returns false and leaves PDFShow null if the preview control cannot be created. Later
        /// PDF loads then skip display.
        /// </summary>
        public bool InitPdf()
        {
            try
            {
                PDFShow = new CtrlPDFPreview();
                PDFShow.Dock = DockStyle.Fill;
                return true;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("相似标的物-初始化PDF控件失败", e);
            }
            return false;
        }


        /// <summary>
        /// 初始化公告列表
        /// </summary>
        private void InitNoticeList()
        {
            // 显示等待框
            LoadHelper.ShowMsg(OnGetData);
            // Queued after ShowMsg returns. This works whether OnGetData has already finished or
            // not, because the event stays signaled until the worker's WaitOne consumes it.
            OnDataReady();
        }

        private void FrmMain_Shown(object sender, EventArgs e)
        {
            // The preview must exist before InitData, since the data callback may go straight to
            // DownloadPdf.
            InitPdf();
            InitData();
        }
        #region 接口实现

        public string PluginName
        {
            get
            {
                return "SimilarSubjectMetter";
            }
        }

        public bool IsBusy
        {
            get
            {
                // Always reports not busy.
                return false;
            }
        }

        public ProjectDetailInfoNavi NaviInfo
        {
            get
            {
                // Navigation info is not used. The getter returns null and the setter discards the
                // value.
                return null;
            }
            set
            { }
        }
        public event ReceviceMessageHandle ReceviceMessage;

        public void Init(TenderProjectPacks tenderProjectPacks)
        {
            // The argument is ignored. The reload uses the packInfo and type stored by the other
            // Init overload.
            InitNoticeList();
        }

        public void SendMessage(BroadcastMsgForPM msg)
        {

        }
        #endregion

        /// <summary>
        /// Replaces Control.Refresh, which normally repaints, with a full data reload. It is also
        /// passed as the retry action to the network warning.
        /// </summary>
        public override void Refresh()
        {
            InitData();
        }

        private void FrmSimilarSubjectMetterDetail_SizeChanged(object sender, EventArgs e)
        {
            // Centres the loading panel in pnlMain. With pnlMain at 1020x561 and the panel at
            // 200x100, it is placed at ((1020 - 200) / 2, (561 - 100) / 2) = (410, 230).
            pnlLoading.Location = new System.Drawing.Point((pnlMain.Width - pnlLoading.Width) / 2, (pnlMain.Height - pnlLoading.Height) / 2);
        }
    }
}
