/*
 * Shows the result notices for one tender pack in a scrolling list, fetched off the UI thread.
 * LoadData clears the list, records the request under a lock with a new version number, shows the
 * loading image and starts a worker thread chosen by stage type. The worker snapshots the request,
 * queries a service, then marshals back through InvokeIfAlive to build one CtrlBidResultItem per
 * notice, unless a newer LoadData call has superseded it.
 */
using WELRITEC.ProjectService.Model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace WELRITEC.ProjectManager.Controls
{
    public class CtrlBidResultContainer : UserControl
    {
        private Panel pnlContent;
        private PictureBox picLoading;
        private Label lblNoMessage;

        private TenderProjectPacks _tenderProjectPacks = null;
        private string _stageType = "";
        /// <summary>
        /// Incremented by every LoadData call; a worker whose snapshot differs from the current
        /// value discards its result.
        /// </summary>
        private int _loadVersion = 0;
        /// <summary>
        /// Guards the three request fields so a worker never reads a pack from one call with the
        /// stage type of another.
        /// </summary>
        private readonly object _loadLock = new object();

        private IContainer components = null;

        /// <summary>
        /// Raised with null sender and args whenever any pre-qualification item raises its own
        /// EventRefresh.
        /// </summary>
        public event EventHandler EventRefresh;

        public CtrlBidResultContainer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stage type "01" loads the formal result list; any other value loads pre-qualification
        /// notices. Each call starts a new thread, and calls may overlap.
        /// </summary>
        public void LoadData(TenderProjectPacks tenderProjectPacks, string stageType)
        {
            // Disposing a control removes it from its parent, so index 0 always holds the next
            // remaining item until the panel is empty.
            while (pnlContent.Controls.Count > 0)
            {
                pnlContent.Controls[0].Dispose();
            }

            lock (_loadLock)
            {
                _tenderProjectPacks = tenderProjectPacks;
                _stageType = stageType;
                _loadVersion++;
            }

            pnlContent.Visible = false;
            picLoading.Visible = true;

            // Paired with the ResumeLayout inside the worker's UI callback, on both the normal and
            // the superseded path.
            this.SuspendLayout();

            if (stageType == "01")
            {
                Thread thread1 = new Thread(GetResultListAndInitializeControl);
                thread1.Start();
            }
            else
            {
                Thread thread2 = new Thread(GetPreResultListAndInitializeControl);
                thread2.Start();
            }
        }

        /// <summary>
        /// 读取正式开标结束后的结果列表
        /// </summary>
        private void GetResultListAndInitializeControl()
        {
            // Copies the request under the lock so later LoadData calls cannot change the values
            // this thread uses.
            TenderProjectPacks tenderProjectPacks;
            string stageType;
            int loadVersion;
            lock (_loadLock)
            {
                tenderProjectPacks = _tenderProjectPacks;
                stageType = _stageType;
                loadVersion = _loadVersion;
            }
            List<WELRITEC.BidResultService.Model.BidNoticeInfo> ResultInfoList = null;
            // Without a logged-in account no service call is made and the list stays null, which
            // shows the no-result label.
            if (Consts.MeberShip.LoginAccount != null)
            {
                var service = WELRITEC.BidResultService.BidResultServiceFactory.GetBidResultService();
                string errMsg = "";
                ResultInfoList = service.GetBidResultInfoList(Consts.MeberShip.LoginAccount.LoginAccount, Consts.MeberShip.LoginAccount.AccessToken, Consts.MeberShip.LoginAccount.LoginAccountPassword,
                    tenderProjectPacks.TenderNo, stageType, tenderProjectPacks.TenderNoNumber, tenderProjectPacks.StageId, ref errMsg);
            }
            InvokeIfAlive(new MethodInvoker(() =>
            {
                // Example: call A takes version 1, call B raises it to 2; when A's result arrives,
                // 1 ≠ 2, so A only resumes layout and leaves the screen to B.
                if (loadVersion != _loadVersion)
                {
                    this.ResumeLayout();
                    return;
                }
                if (ResultInfoList != null && ResultInfoList.Count > 0)
                {
                    lblNoMessage.Visible = false;
                    pnlContent.Controls.Clear();
                    foreach (var notice in ResultInfoList)
                    {
                        // The version matched, so these fields still hold the pack and stage type
                        // this thread read.
                        CtrlBidResultItem ctrl = new CtrlBidResultItem(notice, _tenderProjectPacks, _stageType);
                        ctrl.Dock = DockStyle.Top;
                        pnlContent.Controls.Add(ctrl);
                    }
                }
                else
                {
                    lblNoMessage.Visible = true;
                }
                pnlContent.Visible = true;
                picLoading.Visible = false;
                this.ResumeLayout();
            }));
        }

        /// <summary>
        /// 资格预审开标结束后读取的结果通知书
        /// </summary>
        private void GetPreResultListAndInitializeControl()
        {
            TenderProjectPacks tenderProjectPacks;
            string stageType;
            int loadVersion;
            lock (_loadLock)
            {
                tenderProjectPacks = _tenderProjectPacks;
                stageType = _stageType;
                loadVersion = _loadVersion;
            }
            var service = WELRITEC.BiddingInfoService.BiddingInfoServiceFactory.GetBiddingInfoService();
            string errMsg = "";
            // Yields null when nobody is logged in, which also keeps the loop below from using
            // LoginAccount.
            var bulList = Consts.MeberShip.LoginAccount == null ? null : service.GetPreBidResultInfoList(Consts.MeberShip.LoginAccount.LoginAccount, Consts.MeberShip.LoginAccount.AccessToken, Consts.MeberShip.LoginAccount.LoginAccountPassword,
                tenderProjectPacks.TenderNo, stageType, tenderProjectPacks.TenderNoNumber, "", ref errMsg);
            List<WELRITEC.BidResultService.Model.BidNoticeInfo> noticeList = new List<WELRITEC.BidResultService.Model.BidNoticeInfo>();
            if (bulList != null && bulList.Count > 0)
            {
                foreach (var bulletin in bulList)
                {
                    // One further service call per bulletin; a bulletin that returns null is
                    // skipped rather than failing the whole list.
                    var bulletinInfo = service.GetBulletinInfo(Consts.MeberShip.LoginAccount.LoginAccount, Consts.MeberShip.LoginAccount.AccessToken, Consts.MeberShip.LoginAccount.LoginAccountPassword,
                    bulletin.BulletinId, bulletin.BulletinType, ref errMsg);
                    if (bulletinInfo == null) continue;
                    var notice = ConvertBulToNotice(bulletinInfo);
                    noticeList.Add(notice);
                }
            }
            InvokeIfAlive(new MethodInvoker(() =>
            {
                if (loadVersion != _loadVersion)
                {
                    this.ResumeLayout();
                    return;
                }
                if (noticeList != null && noticeList.Count > 0)
                {
                    lblNoMessage.Visible = false;
                    pnlContent.Controls.Clear();
                    foreach (var notice in noticeList)
                    {
                        CtrlBidResultItem ctrl = new CtrlBidResultItem(notice, _tenderProjectPacks, _stageType);
                        // Only pre-qualification items are wired to forward refresh requests to
                        // this container's EventRefresh.
                        ctrl.EventRefresh += new EventHandler(ctrl_EventRefresh);
                        ctrl.Dock = DockStyle.Top;
                        pnlContent.Controls.Add(ctrl);
                    }
                }
                else
                {
                    lblNoMessage.Visible = true;
                }
                pnlContent.Visible = true;
                picLoading.Visible = false;
                this.ResumeLayout();
            }));
        }

        /// <summary>
        /// Runs the action synchronously on the UI thread, blocking the worker until it finishes.
        /// </summary>
        private void InvokeIfAlive(MethodInvoker action)
        {
            try
            {
                this.Invoke(action);
            }
            catch (InvalidOperationException)
            {
                // Swallows the error only when the control was disposed or never got a handle,
                // such as when it is closed while a worker is still fetching; any other
                // InvalidOperationException is rethrown.
                if (!this.IsDisposed && this.IsHandleCreated) throw;
            }
        }

        private void ctrl_EventRefresh(object sender, EventArgs e)
        {
            if (EventRefresh != null)
            {
                EventRefresh(null, null);
            }
        }

        /// <summary>
        /// Maps a bulletin onto the notice model that CtrlBidResultItem displays, keeping the
        /// original bulletin in BulletinInfo.
        /// </summary>
        private WELRITEC.BidResultService.Model.BidNoticeInfo ConvertBulToNotice(WELRITEC.BiddingInfoService.Model.BulletinInfo bulletinInfo)
        {
            WELRITEC.BidResultService.Model.BidNoticeInfo notice = new WELRITEC.BidResultService.Model.BidNoticeInfo();
            notice.BulletinId = bulletinInfo.BulletinId;
            notice.NoticeDownUrl = bulletinInfo.DownUrl;
            notice.NoticeTitle = bulletinInfo.BulletinName;
            notice.NoticeType = bulletinInfo.NoticeType;
            notice.NoticeContent = bulletinInfo.Content;
            // An empty or null attachment list is not copied, so the notice keeps its own default.
            if (bulletinInfo.AttachmentFileList != null && bulletinInfo.AttachmentFileList.Count > 0)
            {
                notice.AttachmentFileList = bulletinInfo.AttachmentFileList;
            }
            // Only the first pack's code and name are taken when a bulletin lists several.
            if (bulletinInfo.PackInfoList != null && bulletinInfo.PackInfoList.Count > 0)
            {
                notice.PackCode = bulletinInfo.PackInfoList[0].PackCode;
                notice.PackName = bulletinInfo.PackInfoList[0].PackName;
            }
            notice.ReleaseDate = bulletinInfo.RealTime;
            notice.SignUpEndTime = bulletinInfo.SignUpEndTime;
            notice.SignUpStartTime = bulletinInfo.SignUpStartTime;
            notice.TenderName = bulletinInfo.TenderName;
            notice.TenderNo = bulletinInfo.TenderNo;
            notice.BulletinInfo = bulletinInfo;
            return notice;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CtrlBidResultContainer));
            this.pnlContent = new Panel();
            this.picLoading = new PictureBox();
            this.lblNoMessage = new Label();
            ((ISupportInitialize)(this.picLoading)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlContent
            // 
            this.pnlContent.AutoScroll = true;
            this.pnlContent.Dock = DockStyle.Fill;
            this.pnlContent.Location = new Point(0, 0);
            this.pnlContent.Margin = new Padding(4, 4, 4, 4);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new Size(1089, 544);
            this.pnlContent.TabIndex = 2;
            // 
            // picLoading
            // 
            this.picLoading.Anchor = AnchorStyles.None;
            this.picLoading.BackColor = Color.White;
            this.picLoading.Image = ((Image)(resources.GetObject("picLoading.Image")));
            this.picLoading.Location = new Point(520, 248);
            this.picLoading.Margin = new Padding(4, 4, 4, 4);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new Size(48, 48);
            this.picLoading.TabIndex = 82;
            this.picLoading.TabStop = false;
            this.picLoading.Visible = false;
            // 
            // lblNoMessage
            // 
            this.lblNoMessage.Anchor = AnchorStyles.None;
            this.lblNoMessage.AutoSize = true;
            this.lblNoMessage.BackColor = Color.White;
            this.lblNoMessage.Font = new Font("Microsoft YaHei", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblNoMessage.ForeColor = Color.Silver;
            this.lblNoMessage.Location = new Point(430, 252);
            this.lblNoMessage.Margin = new Padding(4, 0, 4, 0);
            this.lblNoMessage.Name = "lblNoMessage";
            this.lblNoMessage.Size = new Size(152, 27);
            this.lblNoMessage.TabIndex = 81;
            this.lblNoMessage.Text = "暂无结果通知书";
            this.lblNoMessage.Visible = false;
            // 
            // CtrlBidResultContainer
            // 
            this.AutoScaleDimensions = new SizeF(9F, 18F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.lblNoMessage);
            this.Controls.Add(this.picLoading);
            this.Controls.Add(this.pnlContent);
            this.Margin = new Padding(4, 4, 4, 4);
            this.Name = "CtrlBidResultContainer";
            this.Size = new Size(1089, 544);
            ((ISupportInitialize)(this.picLoading)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
