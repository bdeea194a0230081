/*
 * Loads one page of tender bulletins and shows them as a stack of CtrlBiddingItem controls. Every
 * entry point calls GetNoticeList with BiddingType.Tender: Init and its overloads, RefreshData,
 * Refresh, and the retry label. GetNoticeList queues a thread pool worker that holds a static lock
 * and fetches through BiddingInfoController. The worker builds the item controls in a local list,
 * publishes them to Consts.CtrlBiddingItems, and calls ShowList, which swaps them into pnlMain on
 * the UI thread. NoticeListInitResult fires only on success. InitNoticeSuccess fires after every
 * load, on the worker thread. Clicking an item calls DoEnterBiddingDetails, which forwards the
 * bulletin to the main window.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Comm.Controls.VCL;
using Comm.Library.Log;
using WELRITEC.BaseModel;
using WELRITEC.FormBase.Common;
using WELRITEC.FormBase.Controller;
using WELRITEC.FormBase.Controls;
using WELRITEC.HomePage.Common;
using WELRITEC.HomePage.Controller;
using WELRITEC.PlatFormPlugin;
using WELRITEC.ProjectManagerV2Models;
using WELRITEC.ProjectService.Model;
using WELRITEC.CommonMessage;

namespace WELRITEC.HomePage.View.Controls
{
    /// <summary>
    /// 招投标信息列表
    /// </summary>
    public class CtrlPurchaseBiddingList : UserControl, IPlatFormPlugin
    {
        #region Instance
        /// <summary>
        /// Static, so loads from every instance of this control run one at a time.
        /// </summary>
        private static readonly object _obj = new object();

        /// <summary>
        /// 查看公告
        /// </summary>
        /// <param name="bulletin"></param>
        public delegate void EnterBiddingDetailsHandle(WELRITEC.BiddingInfoService.Model.BulletinInfo bulletin);

        /// <summary>
        /// 查看公告
        /// </summary>
        public event EnterBiddingDetailsHandle EnterBiddingDetails;

        /// <summary>
        /// 初始化
        /// </summary>
        public delegate void InitNoticeSuccessHandle();

        /// <summary>
        /// 初始化
        /// </summary>
        public event InitNoticeSuccessHandle InitNoticeSuccess; 

        /// <summary>
        /// 公告列表初始化结果
        /// </summary>
        public event Action<bool, string> NoticeListInitResult;
        #endregion

        #region App
        /// <summary>
        /// Replaced by each load and filled through a ref argument; ListCount reads its Total.
        /// </summary>
        private PageInfo pageInfo = new PageInfo();

        public CtrlPurchaseBiddingList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 【方法】 执行 EnterBiddingDetails 委托 
        /// </summary>
        /// <param name="bulletin">公告信息</param>
        private void DoEnterBiddingDetails(WELRITEC.BiddingInfoService.Model.BulletinInfo bulletin)
        {
            // Forwards the tender number, bulletin type and qualification method together with the
            // whole bulletin.
            PluginsController.Instance.SendMessageToMain(bulletin.TenderNoNumber, bulletin.BulletinType, bulletin.QualificationMethod,bulletin);
        }

        /// <summary>
        /// 显示资源的个数
        /// </summary>
        internal string ListCount()
        {
            return this.pageInfo.Total;
        }

        /// <summary>
        /// 【方法】 重新加载招标列表
        /// </summary>
        private void lblRetry_Click(object sender, EventArgs e)
        {
            // ShowLoading ignores both arguments and only shows the centred no-data panel before
            // the reload starts.
            this.ShowLoading("", false);
            this.Init();
        }

        /// <summary>
        /// 【方法】 重新定位“暂没数据！”提示框
        /// </summary>
        private void CtrlTenderList_SizeChanged(object sender, EventArgs e)
        {
            //重新定位居中
            this.pnlNoData.Location = new Point((this.Width - this.pnlNoData.Width) / 2, (this.Height - this.pnlNoData.Height) / 2);
        }

        /// <summary>
        /// 【方法】 取公告列表
        /// </summary>
        public void ShowList(bool result)
        {

            // Removing before adding keeps a single subscription however many times ShowList runs.
            pnlMain.MouseWheel -= new MouseEventHandler(pnlMain_MouseWheel);
            pnlMain.MouseWheel += new MouseEventHandler(pnlMain_MouseWheel);
            // The shared list reference is read once on the calling thread, so a later load
            // replacing Consts.CtrlBiddingItems does not change what this call shows.
            var items = Consts.CtrlBiddingItems;
            FormController.Instance.ControlInvoke(this, delegate
            {
                // Children are copied out and the collection is cleared first, so disposing them
                // afterwards does not alter a collection being iterated. Items in the new list are
                // kept for re-adding.
                Control[] oldItems = new Control[this.pnlMain.Controls.Count];
                this.pnlMain.Controls.CopyTo(oldItems, 0);
                this.pnlMain.Controls.Clear();
                foreach (Control oldItem in oldItems)
                {
                    if (items == null || !items.Contains(oldItem as CtrlBiddingItem))
                        oldItem.Dispose();
                }

                if (result && items != null && items.Count > 0)
                {
                    try
                    {
                        //添加公告项
                        this.pnlMain.Controls.AddRange(items.ToArray());
                        //启用公告项
                        foreach (Control item in this.pnlMain.Controls)
                        {
                            CtrlBiddingItem ctrlBiddingItem = item as CtrlBiddingItem;
                            if (ctrlBiddingItem != null)
                            {
                                // Init runs on every item each time the list is shown.
                                ctrlBiddingItem.Init();
                            }
                            item.Width = this.Width;
                        }
                        this.pnlMain.Visible = true;
                        // Raises the list above the no-data and loading panels.
                        this.pnlMain.BringToFront();
                    }
                    catch (Exception ex)
                    {
                        // A failure is only logged; items added before the exception stay in the
                        // panel.
                        LogHelper.WriteLog("首页招标公告-展示公告列表失败", ex);
                    }
                }
                else
                {
                    pnlMain.Visible = false;
                    this.ShowRetryGetData("没有获取到数据!");
                }
            });

        }

        private void pnlMain_MouseWheel(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Mono's Control.OnEnabledChanged repaints through Refresh(), which this control overrides to reload:
        /// while the enabled state changes (a modal box opens or closes anywhere) Refresh only repaints, as
        /// .NET does there.
        /// </summary>
        private bool enabledChanging = false;
        /// <summary>
        /// The flag is cleared in finally, so an exception from the base handler cannot leave
        /// Refresh stuck in repaint-only mode.
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
            enabledChanging = true;
            try
            {
                base.OnEnabledChanged(e);
            }
            finally
            {
                enabledChanging = false;
            }
        }

        /// <summary>
        /// 【方法】 刷新数据
        /// </summary>
        public override void Refresh()
        {
            if (enabledChanging)
            {
                base.Refresh();
                return;
            }
            // Shows the no-data and loading panels centred on the UI thread before starting the
            // load. Refresh is also the retry callback given to CtrlNetWarn.
            FormController.Instance.ControlInvoke(this, delegate
            {
                this.pnlNoData.Visible = true;
                this.pnlFormLoading.Visible = true;
                this.pnlFormLoading.BringToFront();
                this.pnlFormLoading.Location = new Point((this.Width - this.pnlFormLoading.Width) / 2, (this.Height - this.pnlFormLoading.Height) / 2);
            });
            this.Init();
        }
        #endregion

        #region IPlatFormPlugin 成员
        public event ReceviceMessageHandle ReceviceMessage;


        public string PluginName
        {
            get
            {
                return "PurchaseBiddingInfo";
            }
        }

        /// <summary>
        /// Always false, whether or not a load is running.
        /// </summary>
        public bool IsBusy { get { return false; } }

        public void SendMessage(WELRITEC.AppFrame.BroadcastMsg msg)
        {
        }

        /// <summary>
        /// The getter always returns null and the setter ignores its value.
        /// </summary>
        public ProjectDetailInfoNavi NaviInfo
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        Control IPlatFormPlugin.MainControl
        {
            get { return this; }
            set
            {
            }
        }

        public void Init()
        {
            this.GetNoticeList(Consts.BiddingType.Tender);
        }
        public void GetNoticeList(Consts.BiddingType biddingType)
        {
            //取消错误
            CtrlNetWarn.Clear(this);
            ThreadPool.QueueUserWorkItem(delegate(object x)
            {

                // Serialises overlapping loads so only one fetch and build runs at a time.
                lock (_obj)
                {
                try
                {
                    MessageInfo messageInfo = new MessageInfo();
                    // Empties the shared list at the start of each load; it stays empty on failure
                    // or when no rows come back.
                    Consts.CtrlBiddingItems = new System.Collections.Generic.List<CtrlBiddingItem>();
                    //显示公告列表 
                    string conutNum = (this.Height / (Consts.BiddingItemControlHeight <= 0 ? 70 : Consts.BiddingItemControlHeight)).ToString();
                    pageInfo = new PageInfo();
                    // Requests page "1"; pageInfo and messageInfo receive paging and message data
                    // through ref.
                    var bulletinList = BiddingInfoController.Instance.GetBulletinList(biddingType, conutNum, "1", "", ref pageInfo,ref messageInfo);
                    if (bulletinList != null && bulletinList.Count > 0)
                    {
                        // Filled here and shared once full: loads overlap (each tab selection and each
                        // Refresh starts one), and one filling the shared list took the other's items in.
                        System.Collections.Generic.List<CtrlBiddingItem> items = new System.Collections.Generic.List<CtrlBiddingItem>();
                        // WinForms docks from the last control in the collection, so reversing
                        // before AddRange puts the service's first entry at the top. Index numbers
                        // follow the reversed order.
                        bulletinList.Reverse();
                        for (int i = 0; i < bulletinList.Count; i++)
                        {
                            var bulletin = bulletinList[i];
                            var ctrlBiddingItem = new CtrlBiddingItem();
                            // The item is new, so a plain += gives exactly one subscription.
                            ctrlBiddingItem.EnterBiddingDetails += new CtrlBiddingItem.EnterBiddingDetailsHandle(this.DoEnterBiddingDetails);
                            ctrlBiddingItem.bulletin = bulletin;
                            ctrlBiddingItem.Index = i;
                            ctrlBiddingItem.Dock = DockStyle.Top;
                            items.Add(ctrlBiddingItem);
                        }
                        Consts.CtrlBiddingItems = items;

                        if (NoticeListInitResult != null)
                        {
                            // Raised on the worker thread before the items are put on screen.
                            NoticeListInitResult(true, "");
                        }
                        this.ShowList(true);
                    }
                    else
                    {
                        // A null or empty result shows the no-data panel and then a warning that
                        // retries through Refresh.
                        this.ShowLoading("没有数据！", false);

                        

                        FormController.Instance.ControlInvoke(this, delegate
                        {
                            CtrlNetWarn.NewInstance(this, messageInfo,Refresh);
                        });

                        
                    }
                }
                catch (Exception ex)
                {
                    // On an exception only the no-data panel is shown and the error is logged; no
                    // warning is created.
                    ShowLoading("没有数据！", false);
                    LogHelper.WriteLog("初始化招采信息列表失败", ex);

                }
                finally
                {
                    this.HideFormLoading();
                }
                }
                // Raised after the lock is released, on the worker thread, whether the load
                // succeeded or failed.
                if (this.InitNoticeSuccess != null)
                    this.InitNoticeSuccess();
            });
        }


        #region 招标列表
        private void HideFormLoading()
        {
        }

        private void ShowRetryGetData(string message)
        {
        }

        /// <summary>
        /// 【方法】 显示“暂没数据！”提示框
        /// </summary>
        /// <param name="message">提示内容</param>
        /// <param name="isShowRetry">是否显示“重新加载”</param>
        private void ShowLoading(string message, bool isShowRetry)
        {
            // Both parameters are ignored; only the no-data panel is shown, brought to the front
            // and centred.
            FormController.Instance.ControlInvoke(this, delegate
            {
                this.pnlNoData.Visible = true;
                this.pnlNoData.BringToFront();
                this.pnlNoData.Location = new Point((this.Width - this.pnlNoData.Width) / 2, (this.Height - this.pnlNoData.Height) / 2);
            });
        }
        #endregion

        /// <summary>
        /// Public property separate from the explicit interface one; both return this control.
        /// </summary>
        public Control MainControl
        {
            get { return this; }
        }
        /// <summary>
        /// The argument is ignored; this always loads tender bulletins.
        /// </summary>
        public void Init<T>(T t)
        {
           this.GetNoticeList(Consts.BiddingType.Tender);          
        }
        /// <summary>
        /// The pack argument is ignored; this always loads tender bulletins.
        /// </summary>
        public void Init(TenderProjectPacks tenderProjectPacks)
        {
            this.GetNoticeList(Consts.BiddingType.Tender);
        }
          
        /// <summary>
        /// 【方法】 刷新数据
        /// </summary>
        public void RefreshData()
        {
            // ShowFormLoading has an empty body, so RefreshData amounts to starting the load.
            this.ShowFormLoading();
            this.GetNoticeList(Consts.BiddingType.Tender);
        }
        private void ShowFormLoading()
        {
        }

        public void SendMessage(BroadcastMsgForPM msg)
        {
        }
        #endregion

        #region 组件设计器生成的代码
        private PanelEx pnlMain;
        private PanelRound pnlFormLoading;
        private Label lblRetry;
        private PictureBox picLoading;
        private Label lblLoadingText;
        private PanelEx pnlNoData;
        private PictureBox picNoData;
        private Label lblNoData;
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            TBorderRenderStyle tBorderRenderStyle1 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle2 = new TBorderRenderStyle();
            this.pnlMain = new PanelEx();
            this.pnlFormLoading = new PanelRound();
            this.lblRetry = new Label();
            this.picLoading = new PictureBox();
            this.lblLoadingText = new Label();
            this.pnlNoData = new PanelEx();
            this.picNoData = new PictureBox();
            this.lblNoData = new Label();
            this.pnlFormLoading.SuspendLayout();
            ((ISupportInitialize)(this.picLoading)).BeginInit();
            this.pnlNoData.SuspendLayout();
            ((ISupportInitialize)(this.picNoData)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlMain.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlMain.Dock = DockStyle.Fill;
            this.pnlMain.Location = new Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new Size(820, 212);
            this.pnlMain.TabIndex = 96;
            // 
            // pnlFormLoading
            // 
            this.pnlFormLoading.BackColor = Color.White;
            this.pnlFormLoading.BorderColor = Color.FromArgb(127, 127, 129);
            this.pnlFormLoading.BorderLineWidth = 1;
            this.pnlFormLoading.Controls.Add(this.lblRetry);
            this.pnlFormLoading.Controls.Add(this.picLoading);
            this.pnlFormLoading.Controls.Add(this.lblLoadingText);
            this.pnlFormLoading.Location = new Point(308, 82);
            this.pnlFormLoading.Name = "pnlFormLoading";
            this.pnlFormLoading.Radius = 8;
            this.pnlFormLoading.RoundBackColor = Color.FromArgb(127, 127, 129);
            this.pnlFormLoading.RoundeStyle = PanelRound.RoundStyle.All;
            this.pnlFormLoading.RoundPadding = new Padding(0);
            this.pnlFormLoading.Size = new Size(205, 48);
            this.pnlFormLoading.TabIndex = 97;
            this.pnlFormLoading.Visible = false;
            // 
            // lblRetry
            // 
            this.lblRetry.AutoSize = true;
            this.lblRetry.BackColor = Color.Transparent;
            this.lblRetry.Cursor = Cursors.Hand;
            this.lblRetry.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblRetry.ForeColor = Color.White;
            this.lblRetry.Location = new Point(105, 63);
            this.lblRetry.Name = "lblRetry";
            this.lblRetry.Size = new Size(65, 20);
            this.lblRetry.TabIndex = 25;
            this.lblRetry.Text = "重新加载";
            this.lblRetry.Visible = false;
            // 
            // picLoading
            // 
            this.picLoading.BackColor = Color.Transparent;
            this.picLoading.Image = Properties.Resources.loading;
            this.picLoading.Location = new Point(11, 9);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new Size(32, 32);
            this.picLoading.SizeMode = PictureBoxSizeMode.Zoom;
            this.picLoading.TabIndex = 24;
            this.picLoading.TabStop = false;
            // 
            // lblLoadingText
            // 
            this.lblLoadingText.AutoEllipsis = true;
            this.lblLoadingText.BackColor = Color.Transparent;
            this.lblLoadingText.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblLoadingText.ForeColor = Color.White;
            this.lblLoadingText.Location = new Point(49, 15);
            this.lblLoadingText.Name = "lblLoadingText";
            this.lblLoadingText.Size = new Size(153, 20);
            this.lblLoadingText.TabIndex = 23;
            this.lblLoadingText.Text = "加载数据中...";
            // 
            // pnlNoData
            // 
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.pnlNoData.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlNoData.Controls.Add(this.picNoData);
            this.pnlNoData.Controls.Add(this.lblNoData);
            this.pnlNoData.Location = new Point(310, 50);
            this.pnlNoData.Name = "pnlNoData";
            this.pnlNoData.Size = new Size(200, 117);
            this.pnlNoData.TabIndex = 98;
            // 
            // picNoData
            // 
            this.picNoData.Image = Properties.Resources.NoData;
            this.picNoData.Location = new Point(66, 3);
            this.picNoData.Name = "picNoData";
            this.picNoData.Size = new Size(68, 68);
            this.picNoData.TabIndex = 1;
            this.picNoData.TabStop = false;
            // 
            // lblNoData
            // 
            this.lblNoData.AutoEllipsis = true;
            this.lblNoData.Location = new Point(72, 81);
            this.lblNoData.Name = "lblNoData";
            this.lblNoData.Size = new Size(71, 17);
            this.lblNoData.TabIndex = 0;
            this.lblNoData.Text = "没有数据!";
            // 
            // CtrlTenderList
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.pnlNoData);
            this.Controls.Add(this.pnlFormLoading);
            this.Controls.Add(this.pnlMain);
            this.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "CtrlTenderList";
            this.Size = new Size(820, 212);
            this.SizeChanged += new EventHandler(this.CtrlTenderList_SizeChanged);
            this.pnlFormLoading.ResumeLayout(false);
            this.pnlFormLoading.PerformLayout();
            ((ISupportInitialize)(this.picLoading)).EndInit();
            this.pnlNoData.ResumeLayout(false);
            ((ISupportInitialize)(this.picNoData)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
