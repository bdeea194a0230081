using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Comm.Library.Log;
using WELRITEC.BidResponseV2.Common;
using WELRITEC.BidResponseV2.Controller;
using WELRITEC.BidResponseV2.Model;
using WELRITEC.ProjectManagerV2Models;
using WELRITEC.ProjectService.Model;

namespace WELRITEC.BidResponseV2.View.Controls
{
    /// <summary>
    /// 投标响应页的一个标段（某一开标阶段）：标段名称、投标状态、投标服务费，其下各分册（TenderStruct.xml）
    /// </summary>
    public class CtrlContainer : UserControl
    {
        public delegate void PayBidServiceHandle(PackInfo packInfo, Control c);
        public event PayBidServiceHandle PayBidService;
        public event CtrlChapterItem.ShowDetailsHandle ShowDetails;
        public event CtrlChapterItem.ReceviceMessageHandle ReceviceMessage;
        public event CtrlChapterItem.RefreshMessageHandle RefreshMessage;

        public PackInfo packInfo;
        public List<CtrlChapterItem> ctrlChapterItems = new List<CtrlChapterItem>();

        public string StageId { get; set; }
        public string BidStage { get; set; }
        public string BiddingDocumentPath { get; set; }

        private readonly Panel pnlTitle = new Panel();
        private readonly Label lblPackName = new Label();
        private readonly Label lblBidStatus = new Label();
        private readonly LinkLabel lnkPayBidService = new LinkLabel();
        private readonly Panel pnlChapters = new Panel();
        private readonly ToolTip toolTip = new ToolTip();
        // Kept apart from pnlChapters.Visible, which reads false while the container itself is not shown yet.
        private bool isOpen;

        public CtrlContainer()
        {
            this.BackColor = Color.White;
            pnlTitle.Dock = DockStyle.Top;
            pnlTitle.Height = 36;
            pnlTitle.BackColor = Color.FromArgb(245, 247, 250);
            pnlTitle.Cursor = Cursors.Hand;
            pnlTitle.Click += (s, e) => SetOpen(!isOpen);
            lblPackName.Dock = DockStyle.Fill;
            lblPackName.TextAlign = ContentAlignment.MiddleLeft;
            lblPackName.AutoEllipsis = true;
            lblPackName.Click += (s, e) => SetOpen(!isOpen);
            lblBidStatus.Dock = DockStyle.Right;
            lblBidStatus.Width = 120;
            lblBidStatus.TextAlign = ContentAlignment.MiddleCenter;
            lnkPayBidService.Dock = DockStyle.Right;
            lnkPayBidService.Width = 140;
            lnkPayBidService.TextAlign = ContentAlignment.MiddleCenter;
            lnkPayBidService.Text = "支付投标服务费";
            lnkPayBidService.LinkClicked += (s, e) => { if (PayBidService != null) PayBidService(packInfo, this); };
            pnlTitle.Controls.Add(lblPackName);
            pnlTitle.Controls.Add(lblBidStatus);
            pnlTitle.Controls.Add(lnkPayBidService);
            pnlChapters.Dock = DockStyle.Fill;
            pnlChapters.Visible = false;
            this.Controls.Add(pnlChapters);
            this.Controls.Add(pnlTitle);
            this.Height = pnlTitle.Height;
        }

        /// <summary>
        /// 标段的投标状态
        /// </summary>
        public Consts.BidStatus BidStatus { get; private set; }

        /// <summary>
        /// 按包件信息显示标段与其各分册
        /// </summary>
        public void Init(PackInfo pack)
        {
            packInfo = pack;
            lblPackName.Text = pack.PackNameWithCode;
            SetIsPayBidServiceFee(pack.IsPayBidServiceFee);

            foreach (CtrlChapterItem item in ctrlChapterItems)
                item.Dispose();
            ctrlChapterItems.Clear();
            pnlChapters.Controls.Clear();
            List<Chapter> chapters = TenderController.Instance.GetList(BiddingDocumentPath, pack.StageId);
            if (chapters != null)
            {
                foreach (Chapter chapter in chapters)
                {
                    CtrlChapterItem item = new CtrlChapterItem(pack, chapter, BidStage, BiddingDocumentPath);
                    item.ReceviceMessage += msg => { if (ReceviceMessage != null) ReceviceMessage(msg); };
                    item.ShowDetails += c => { if (ShowDetails != null) ShowDetails(c); };
                    item.RefreshMessage += (bidStage, stageId) =>
                    {
                        RefreshBidStatus();
                        if (RefreshMessage != null) RefreshMessage(bidStage, stageId);
                    };
                    ctrlChapterItems.Add(item);
                }
                // 停靠在顶部的控件后加的在上，倒序加入使第一分册在最上
                for (int i = ctrlChapterItems.Count - 1; i >= 0; i--)
                    pnlChapters.Controls.Add(ctrlChapterItems[i]);
            }
            RefreshBidStatus();
            SetHeight();
        }

        /// <summary>
        /// 展开（或收起）各分册
        /// </summary>
        public void SetOpen(bool open = true)
        {
            isOpen = open;
            pnlChapters.Visible = open;
            SetHeight();
        }

        private void SetHeight()
        {
            int height = pnlTitle.Height;
            if (isOpen)
            {
                foreach (CtrlChapterItem item in ctrlChapterItems)
                    height += item.Height;
            }
            this.Height = height;
        }

        /// <summary>
        /// 首次进入时的操作指引：指向第一分册的操作
        /// </summary>
        public void ShowGuide()
        {
            SetOpen();
            if (ctrlChapterItems.Count > 0)
                toolTip.Show("点击此处编制投标文件，加密后即可投标", ctrlChapterItems[0], ctrlChapterItems[0].Width - 330, 0, 5000);
            GuideController.Instance.SetGuideHide();
        }

        /// <summary>
        /// 标段的投标状态：各分册都已投标才算已投标
        /// </summary>
        public void RefreshBidStatus()
        {
            BidStatus = packInfo == null ? Consts.BidStatus.UnKnown : InitFormItemController.Instance.GetPackBidStatus(packInfo, BidStage);
            if (ctrlChapterItems.Count > 0)
                BidStatus = ctrlChapterItems.TrueForAll(x => x.BidStatus == Consts.BidStatus.Bid) ? Consts.BidStatus.Bid : Consts.BidStatus.NotBid;
            lblBidStatus.Text = BidStatus == Consts.BidStatus.Bid ? "已投标" : "未投标";
            lblBidStatus.ForeColor = BidStatus == Consts.BidStatus.Bid ? Color.Green : Color.DimGray;
        }

        /// <summary>
        /// 投标记录更新后：标段状态取给定的，各分册按包件的投标记录刷新
        /// </summary>
        public void RefreshBidStatus(Consts.BidStatus bidStatus)
        {
            foreach (CtrlChapterItem item in ctrlChapterItems)
                item.RefreshStatus();
            BidStatus = bidStatus;
            lblBidStatus.Text = BidStatus == Consts.BidStatus.Bid ? "已投标" : "未投标";
            lblBidStatus.ForeColor = BidStatus == Consts.BidStatus.Bid ? Color.Green : Color.DimGray;
        }

        /// <summary>
        /// 投标或撤标后刷新该分册及标段的状态
        /// </summary>
        public void RefreshPackBidStatus(string chapterType, Consts.BidStatus bidStatus)
        {
            CtrlChapterItem item = ctrlChapterItems.Find(x => x.ChapterType == chapterType);
            if (item != null)
                item.SetBidStatus(bidStatus);
            RefreshBidStatus();
        }

        /// <summary>
        /// 投标文件加密后刷新该分册
        /// </summary>
        public void RefreshBidFileEncryptStatus(string chapterType)
        {
            CtrlChapterItem item = ctrlChapterItems.Find(x => x.ChapterType == chapterType);
            if (item != null)
                item.SetBidStatus(item.BidStatus);
        }

        /// <summary>
        /// 投标服务费是否已支付
        /// </summary>
        public void SetIsPayBidServiceFee(bool isPay)
        {
            lnkPayBidService.Visible = !isPay && packInfo != null && packInfo.IsSaleBidServicefee == "01";
        }

        /// <summary>
        /// 突出显示未完成投标的标段
        /// </summary>
        public void SetBackColorNotBid()
        {
            SetOpen();
            pnlTitle.BackColor = Color.FromArgb(255, 240, 230);
        }
    }
}
