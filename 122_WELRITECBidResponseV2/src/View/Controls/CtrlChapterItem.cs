using System;
using System.Drawing;
using System.Windows.Forms;
using Comm.Library.Log;
using WELRITEC.BidResponseV2.Common;
using WELRITEC.BidResponseV2.Controller;
using WELRITEC.BidResponseV2.Controller.Operations;
using WELRITEC.BidResponseV2.Model;
using WELRITEC.CommonMessage;
using WELRITEC.ProjectManagerV2Models;
using WELRITEC.ProjectService.Model;

namespace WELRITEC.BidResponseV2.View.Controls
{
    /// <summary>
    /// 标段中的一个分册：投标状态与其操作（编制投标文件、投标、撤标、投标详情）
    /// </summary>
    public class CtrlChapterItem : UserControl
    {
        public delegate void ReceviceMessageHandle(BroadcastMsgForPM msg);
        public event ReceviceMessageHandle ReceviceMessage;

        public delegate void ShowDetailsHandle(Control control);
        public event ShowDetailsHandle ShowDetails;

        public delegate void RefreshMessageHandle(string bidStage, string stageId);
        public event RefreshMessageHandle RefreshMessage;

        private readonly PackInfo _packInfo;
        private readonly Chapter _chapter;
        private readonly string _bidStage;
        private readonly string _biddingDocumentPath;

        private readonly Label lblName = new Label();
        private readonly Label lblStatus = new Label();
        private readonly LinkLabel lnkMakeFile = new LinkLabel();
        private readonly LinkLabel lnkBid = new LinkLabel();
        private readonly LinkLabel lnkWithdrawBid = new LinkLabel();
        private readonly LinkLabel lnkDetails = new LinkLabel();

        public CtrlChapterItem(PackInfo packInfo, Chapter chapter, string bidStage, string biddingDocumentPath)
        {
            _packInfo = packInfo;
            _chapter = chapter;
            _bidStage = bidStage;
            _biddingDocumentPath = biddingDocumentPath;

            this.Height = 32;
            this.Dock = DockStyle.Top;
            lblName.AutoSize = false;
            lblName.Width = 260;
            lblName.Dock = DockStyle.Left;
            lblName.TextAlign = ContentAlignment.MiddleLeft;
            lblName.Text = chapter.Name;
            lblStatus.AutoSize = false;
            lblStatus.Width = 160;
            lblStatus.Dock = DockStyle.Left;
            lblStatus.TextAlign = ContentAlignment.MiddleLeft;
            AddOperation(lnkDetails, "投标详情", Consts.OperationType.WatchBidDetails);
            AddOperation(lnkWithdrawBid, "撤标", Consts.OperationType.WithdrawBid);
            AddOperation(lnkBid, "投标", Consts.OperationType.Bid);
            AddOperation(lnkMakeFile, "编制投标文件", Consts.OperationType.MakeFile);
            this.Controls.Add(lblStatus);
            this.Controls.Add(lblName);
            RefreshStatus();
        }

        private void AddOperation(LinkLabel link, string text, Consts.OperationType operationType)
        {
            link.Text = text;
            link.AutoSize = false;
            link.Width = 110;
            link.Dock = DockStyle.Right;
            // Top left: Mono draws a link aligned otherwise outside the area it clips the link's text to.
            link.TextAlign = ContentAlignment.TopLeft;
            link.Tag = operationType;
            link.LinkClicked += (s, e) => Opera((Consts.OperationType)((Control)s).Tag);
            this.Controls.Add(link);
        }

        /// <summary>
        /// 分册名称
        /// </summary>
        public string ChapterName
        {
            get { return _chapter.Name; }
        }

        /// <summary>
        /// 分册类型（封标类型）
        /// </summary>
        public string ChapterType
        {
            get { return _chapter.ChapterType; }
        }

        /// <summary>
        /// 分册的投标状态（包件投标记录中本类型的状态）
        /// </summary>
        public Consts.BidStatus BidStatus { get; private set; }

        /// <summary>
        /// 投标文件已加密
        /// </summary>
        public bool HasEncrypt
        {
            get { return BidFileController.Instance.HasEncrypt(EditBufferPath, _packInfo); }
        }

        private string EditBufferPath
        {
            get { return BidFileController.Instance.GetEditBufferPath(_biddingDocumentPath, _packInfo.StageId, _chapter.ChapterType); }
        }

        /// <summary>
        /// 已加密、已支付投标服务费且未投标
        /// </summary>
        public bool CanBid
        {
            get { return BidStatus != Consts.BidStatus.Bid && _packInfo.IsPayBidServiceFee && HasEncrypt; }
        }

        /// <summary>
        /// 已投标的可撤标
        /// </summary>
        public bool CanWithdrawBid
        {
            get { return BidStatus == Consts.BidStatus.Bid; }
        }

        /// <summary>
        /// 按包件的投标记录刷新状态
        /// </summary>
        public void RefreshStatus()
        {
            BidStatusOfBidType status = _packInfo.BidFileList == null ? null : _packInfo.BidFileList.Find(x => x.BidType == _chapter.ChapterType);
            if (status == null)
                BidStatus = Consts.BidStatus.NotBid;
            else if (status.BidStatus == Consts.BidOK)
                BidStatus = Consts.BidStatus.Bid;
            else
                BidStatus = Consts.BidStatus.WithdrawBid;
            SetBidStatus(BidStatus);
        }

        internal void SetBidStatus(Consts.BidStatus bidStatus)
        {
            BidStatus = bidStatus;
            switch (bidStatus)
            {
                case Consts.BidStatus.Bid:
                    lblStatus.Text = "已投标";
                    break;
                case Consts.BidStatus.WithdrawBid:
                    lblStatus.Text = "已撤回";
                    break;
                default:
                    lblStatus.Text = HasEncrypt ? "已加密，未投标" : "未投标";
                    break;
            }
            lnkBid.Enabled = bidStatus != Consts.BidStatus.Bid;
            lnkWithdrawBid.Enabled = bidStatus == Consts.BidStatus.Bid;
        }

        private void Opera(Consts.OperationType operationType)
        {
            try
            {
                switch (operationType)
                {
                    case Consts.OperationType.MakeFile:
                        MakeBidDocumentController.Instance.StartBidDocumentMakeTool(this, _biddingDocumentPath, _packInfo, _chapter, ReceviceMessage, _bidStage, "00");
                        break;
                    case Consts.OperationType.Bid:
                        Bid();
                        break;
                    case Consts.OperationType.WithdrawBid:
                        if (DialogResult.Yes == MessageBox.Show(this, "确定撤回\"" + _packInfo.PackName + "\"的" + ChapterName + "？", "提示", MessageBoxButtons.YesNo))
                            BatchWithdrawBid();
                        break;
                    case Consts.OperationType.WatchBidDetails:
                        FrmBidDetails details = new FrmBidDetails();
                        details.PackInfo = _packInfo;
                        details.Chapter = _chapter;
                        string message = "";
                        if (!details.Init(EditBufferPath, _packInfo.StageId, Consts.Instance.tenderProjectPacks.TenderNoNumber, _chapter.ChapterType, ref message))
                        {
                            details.Dispose();
                            MessageBox.Show(this, message, "提示");
                            break;
                        }
                        details.TopLevel = false;
                        details.FormBorderStyle = FormBorderStyle.None;
                        if (ShowDetails != null)
                            ShowDetails(details);
                        break;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("投标响应-分册操作失败：" + operationType, ex);
            }
        }

        /// <summary>
        /// 投标：检查已加密的投标文件，写投标工具的启动文件，由宿主以 gxtbm:// 参数启动投标工具
        /// </summary>
        public void Bid()
        {
            string fileName = "";
            if (!BidFileController.Instance.HasEncrypt(EditBufferPath, _packInfo, ref fileName))
            {
                MessageBox.Show(this, "没有找到加密的投标文件，请先编制并加密投标文件！", "提示");
                return;
            }
            if (!PrepareBidController.Instance.PreBid(this, _packInfo.BidDocumentDecryptionMethod))
                return;
            PrepareBidController.Instance.GenerateDeliveryBidStartParaFile(_bidStage, _packInfo.StageId, ChapterName, Consts.Instance.tenderProjectPacks);
            BroadcastMsgForPM msg = new BroadcastMsgForPM();
            msg.AccepterName = "welritec_tbgj|投标工具";
            msg.Data = "run";
            msg.Extras = BidController.Instance.StartDeliveryToolParam(_packInfo.StageId, EditBufferPath, _chapter.ChapterType, _bidStage, _packInfo.BidDocumentDecryptionMethod);
            if (ReceviceMessage != null)
                ReceviceMessage(msg);
        }

        /// <summary>
        /// 撤标（平台的撤标接口）
        /// </summary>
        public void BatchWithdrawBid()
        {
            MessageInfo messageInfo = new MessageInfo();
            string downUrl = BidController.Instance.WithdrawBid(_packInfo.StageId, _chapter.ChapterType, ref messageInfo);
            if (string.IsNullOrEmpty(messageInfo.MessageDesc))
            {
                if (_packInfo.BidFileList != null)
                {
                    BidStatusOfBidType status = _packInfo.BidFileList.Find(x => x.BidType == _chapter.ChapterType);
                    if (status != null)
                        status.BidStatus = "02";
                }
                SetBidStatus(Consts.BidStatus.WithdrawBid);
                if (RefreshMessage != null)
                    RefreshMessage(_bidStage, _packInfo.StageId);
            }
            else
            {
                MessageBox.Show(this, messageInfo.MessageDesc, "提示");
            }
        }
    }
}
