using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Comm.Library.FileTransferV3;
using Comm.Library.Log;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.CommonMessage;
using WELRITEC.DeliveryBidFileV3.Controller;
using WELRITEC.DeliveryBidFileV3.Controls;
using WELRITEC.DeliveryBidServiceV3.Model;
using WELRITEC.FrmMessageBox;
using SkinForm.FormUI;
using common = WELRITEC.DeliveryBidFileV3.Common;

namespace WELRITEC.DeliveryBidFileV3
{
    /// <summary>
    /// 投标界面：递交加密的投标文件（申请投标、分块上传、确认投标、下载投标回执）
    /// </summary>
    public partial class FrmMain : FrmSkin
    {
        /// <summary>
        /// 界面响应层
        /// </summary>
        private FrmMainControl frmMainControl = new FrmMainControl();

        /// <summary>
        /// 投标进行中：不能关闭窗口
        /// </summary>
        private bool isDoing = false;

        /// <summary>
        /// 本次投标文件的Id
        /// </summary>
        private string fileRelationId = "";

        public FrmMain()
        {
            InitializeComponent();
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
        }

        #region 初始界面
        private void FrmMain_Load(object sender, EventArgs e)
        {
            try
            {
                common.Consts.GetLangHelperInstance().GetControls("FrmMain", this);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("多语言转换时出错", ex);
            }
            this.labProName.Text = @"[ " + common.Consts.StartParaInfo.TenderNo + " ] " + common.Consts.StartParaInfo.TenderName;
            this.labPackName.Text = common.Consts.StartParaInfo.PackNameWithCode;
            this.labPackName.Visible = !string.IsNullOrEmpty(common.Consts.StartParaInfo.PackCode);
            this.lblTenderMan.Text = common.Consts.StartParaInfo.DeliveryerMan;
            this.lblTenderEndTime.Text = common.Consts.StartParaInfo.SubmitEndTime;
            this.lblChapter.Text = BidFileChapterController.Instance.GetChapterName();

            //待递交的加密投标文件
            string etbFile = this.frmMainControl.GetEncryptedBidFile();
            if (File.Exists(etbFile))
            {
                BidFileIndexItem item = new BidFileIndexItem();
                item.FileId = Path.GetFileNameWithoutExtension(etbFile);
                item.FileName = Path.GetFileName(etbFile);
                CtrlBidFileItem ctrlBidFileItem = new CtrlBidFileItem(item);
                ctrlBidFileItem.Location = new Point(0, 0);
                this.panelFileIndex.Controls.Add(ctrlBidFileItem);
            }

            Thread t = new Thread(new ThreadStart(this.InitiaBidStatusUI));
            t.IsBackground = true;
            t.Start();
        }

        /// <summary>
        /// 投标状态（最新的投/撤标记录）
        /// </summary>
        private void InitiaBidStatusUI()
        {
            BidRecordInfo bidRecordInfo = this.frmMainControl.GetNewBidRecord();
            if (!this.IsHandleCreated) return;
            this.Invoke(new MethodInvoker(() => this.ShowBidStatus(bidRecordInfo)));
        }

        private void ShowBidStatus(BidRecordInfo bidRecordInfo)
        {
            if (bidRecordInfo != null && bidRecordInfo.ReceiptType == "00")
            {
                this.lblState.Text = string.Format("已于 {0} 完成投标", bidRecordInfo.OprateTime);
                this.lblState.ForeColor = Color.Green;
            }
            else
            {
                this.lblState.Text = "未投标";
                this.lblState.ForeColor = Color.OrangeRed;
            }
        }
        #endregion

        #region 投标
        /// <summary>
        /// “投标”按钮
        /// </summary>
        private void btnBid_Click(object sender, EventArgs e)
        {
            //投标前再次判断是否已加密
            if (!PrepareToBidController.Instance.HasEncryptedFile())
            {
                FrmMessage.ShowModal("没有找到加密的投标文件，请先在投标文件制作工具中加密投标文件！");
                return;
            }
            string etbFile = this.frmMainControl.GetEncryptedBidFile();

            LogHelper.WriteLog(">>>开始投标！");
            this.isDoing = true;
            this.btnBid.Enabled = false;
            this.lblMemo.Text = "正在申请投标...";

            new Thread(() =>
            {
                MessageInfo messageInfo = new MessageInfo();
                this.fileRelationId = this.frmMainControl.BidApply(ref messageInfo);
                if (string.IsNullOrEmpty(this.fileRelationId))
                {
                    this.BidFailed("申请投标失败：" + messageInfo.MessageDesc);
                    return;
                }
                LogHelper.WriteLog(">>>投标申请成功，开始上传投标文件...");
                IUploadFile uploadFile = this.frmMainControl.GetUploadBidFileInf(etbFile, this.fileRelationId);
                uploadFile.ProgressChanged += upload_ProgressChanged;
                uploadFile.FileTranOver += upload_FileTranOver;
                uploadFile.FileTransferException += upload_FileTransferException;
                uploadFile.UploadFile();
            })
            { IsBackground = true }.Start();
        }

        private void upload_ProgressChanged(object sender, double totalBytes, double transBytes, double progressPercentage, double speed)
        {
            this.ShowMemo(string.Format("正在上传投标文件...{0:0}%", progressPercentage));
        }

        private void upload_FileTransferException(object sender, Exception exception, ref bool abort)
        {
            abort = true;
            LogHelper.WriteLog("投标文件上传失败", exception);
            this.BidFailed("投标文件上传失败：" + exception.Message);
        }

        /// <summary>
        /// 上传完成：确认投标，下载投标回执
        /// </summary>
        private void upload_FileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            this.ShowMemo("正在确认投标...");
            string message = "";
            MessageInfo messageInfo = new MessageInfo();
            string downUrl = this.frmMainControl.ConfirmBidComplete(this.fileRelationId, ref message, ref messageInfo);
            if (string.IsNullOrEmpty(downUrl))
            {
                this.BidFailed("确认投标失败：" + (string.IsNullOrEmpty(message) ? messageInfo.MessageDesc : message));
                return;
            }
            LogHelper.WriteLog(">>>投标成功！准备下载投标回执，投标回执的URL：" + downUrl);
            BidRecordInfo bidRecordInfo = this.frmMainControl.GetNewBidRecord();
            string bidTime = bidRecordInfo != null ? bidRecordInfo.OprateTime : DateTime.Now.ToString();

            //通知宿主：投标成功
            try
            {
                SendMessageController.Instance.SendMessage("welritec_xmgl", "BID_SUCCESS/" + common.Consts.BidStage, "项目管理", "sendmessage", ApplicationConsts.GetApplicationTitle());
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("通知宿主投标成功失败", ex);
            }

            this.ShowMemo("正在下载投标回执文件...");
            IDownloadFile fd = this.frmMainControl.GetDownloadFileInf(downUrl, this.frmMainControl.CreateBidHuizhiFileName(bidTime));
            fd.FileTranOver += (object s, string receiptFile, string receiptUrl, ref object data) => this.BidDone(bidRecordInfo, "投标成功！");
            fd.FileTransferException += (object s, Exception ex, ref bool abortDownload) =>
            {
                abortDownload = true;
                this.BidDone(bidRecordInfo, "投标成功！投标回执下载失败！");
            };
            fd.DownFile();
        }

        private void BidDone(BidRecordInfo bidRecordInfo, string message)
        {
            this.BeginInvoke(new MethodInvoker(() =>
            {
                this.isDoing = false;
                this.lblMemo.Text = message;
                this.ShowBidStatus(bidRecordInfo);
                this.btnBid.Enabled = true;
            }));
        }

        private void BidFailed(string message)
        {
            LogHelper.WriteLog(">>>投标失败！" + message);
            this.BeginInvoke(new MethodInvoker(() =>
            {
                this.isDoing = false;
                this.lblMemo.Text = "";
                this.btnBid.Enabled = true;
                FrmMessage.ShowModal(message);
            }));
        }

        private void ShowMemo(string text)
        {
            this.BeginInvoke(new MethodInvoker(() => this.lblMemo.Text = text));
        }
        #endregion

        #region 其他事件
        /// <summary>
        /// “投撤标记录”
        /// </summary>
        private void lnkRecords_Click(object sender, EventArgs e)
        {
            using (FrmWithdraw frmWithdraw = new FrmWithdraw("00"))
            {
                frmWithdraw.ShowDialog(this);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (isDoing) e.Cancel = true;
        }
        #endregion
    }
}
