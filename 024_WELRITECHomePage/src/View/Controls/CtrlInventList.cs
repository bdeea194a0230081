/*
 * Loads one page of invitation entries and shows them as a stack of CtrlInventItem controls.
 * Refresh and RefreshData hand OnGetData to LoadHelper.ShowMsg and then call OnDataReady.
 * OnGetData fills pageInfo, messageInfo and bulletinList and signals autoResetEvent. The worker
 * queued by OnDataReady waits for that signal, then reads those same fields. The worker builds the
 * item controls into the static Consts.CtrlInventItems list and passes them to ShowList, which
 * swaps them into pnlMain on the UI thread. If nothing arrives, a CtrlNetWarn is shown with
 * Refresh as its retry callback. Clicking an item calls DoEnterBiddingDetails, which forwards the
 * tender to the main window.
 */
using Comm.Controls.VCL;
using Comm.Library.Log;
using WELRITEC.FormBase.Common;
using WELRITEC.FormBase.Controller;
using WELRITEC.FormBase.Controls;
using WELRITEC.HomePage.Common;
using WELRITEC.PlatFormPlugin;
using WELRITEC.ProjectManagerV2Models;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Collections.Generic;
using WELRITEC.CommonMessage;
using WELRITEC.InventService.Model;
using WELRITEC.BaseModel;
using WELRITEC.HomePage.Controller;


namespace WELRITEC.HomePage.View.Controls
{
    /// <summary>
    ///邀请函列表
    /// </summary>
    public class CtrlInventList : UserControl, IPlatFormPlugin
    {
        #region Instance
        private static readonly object _obj = new object();

        /// <summary>
        /// 查看公告
        /// </summary>
        /// <param name="invent"></param>
        public delegate void EnterBiddingDetailsHandle(InventsInfo  invent);

        /// <summary>
        /// 查看公告
        /// </summary>
        public event EnterBiddingDetailsHandle EnterBiddingDetails;

        /// <summary>
        /// 初始化
        /// </summary>
        public delegate void InitNoticeSuccessHandle();
        
        #endregion

        #region App
        /// <summary>
        /// Replaced by each fetch and filled through a ref argument; ListCount reads its Total.
        /// </summary>
        private PageInfo pageInfo = new PageInfo();

        /// <summary>
        /// Starts unsignalled, so an OnDataReady worker blocks until a fetch finishes. It resets
        /// automatically, so each signal releases exactly one waiting worker.
        /// </summary>
        private AutoResetEvent autoResetEvent = new AutoResetEvent(false);
        /// <summary>
        /// Written by OnGetData and read by the OnDataReady worker once the event is set; also
        /// passed to CtrlNetWarn as the warning content.
        /// </summary>
        MessageInfo messageInfo = null;
        /// <summary>
        /// Result of the last fetch; the worker reverses it in place before building items.
        /// </summary>
        List<InventsInfo> bulletinList = null;

        public CtrlInventList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 【方法】 执行 EnterBiddingDetails 委托 
        /// </summary>
        /// <param name="invent">邀请函信息</param>
        private void DoEnterBiddingDetails(InventsInfo invent)
        {
            // The label is set only when both parts are non-empty, otherwise the previous value
            // stays; PackNos "3" with TenderName "X" gives "[3]X".
            if (!string.IsNullOrEmpty(invent.PackNos) && !string.IsNullOrEmpty(invent.TenderName))
            {
                Consts.Instance.ProjectlblName = "[" + invent.PackNos + "]" + invent.TenderName;
            }
            PluginsController.Instance.SendMessageToMain(invent.TenderNoNumber, "", invent.QualificationMethod);
        }


        /// <summary>
        /// Reports Total from the latest fetch, or from a fresh PageInfo before any fetch has run.
        /// </summary>
        internal string ListCount()
        {
            return this.pageInfo.Total;
        }
        
        /// <summary>
        /// 【方法】 重新定位“暂没数据！”提示框
        /// </summary>
        private void CtrlTenderList_SizeChanged(object sender, EventArgs e)
        {
            //重新定位居中
            pnlNoData.Location = new Point((this.Width - pnlNoData.Width) / 2, (this.Height - pnlNoData.Height) / 2);
        }

        /// <summary>
        /// 【方法】 取公告列表
        /// </summary>
        public void ShowList(bool result)
        {

            // ShowList is called from a thread pool worker, so every change to the control tree is
            // marshalled onto the UI thread.
            FormController.Instance.ControlInvoke(this, delegate
            {
                // Disposing a child removes it from its parent's Controls, so walking backwards
                // keeps the remaining indices valid.
                for (int i = this.pnlMain.Controls.Count - 1; i >= 0; i--)
                {
                    // Items still in the shared list are shown again below, so only the others are released.
                    if (Consts.CtrlInventItems == null || !Consts.CtrlInventItems.Contains(this.pnlMain.Controls[i] as CtrlInventItem))
                    {
                        this.pnlMain.Controls[i].Dispose();
                    }
                }
                // Detaches the kept items so AddRange below can add them again without duplicates.
                this.pnlMain.Controls.Clear();

                if (result && Consts.CtrlInventItems != null && Consts.CtrlInventItems.Count > 0)
                {
                    try
                    {
                        //添加公告项
                        this.pnlMain.Controls.AddRange(Consts.CtrlInventItems.ToArray());
                        //启用公告项
                        foreach (Control item in this.pnlMain.Controls)
                        {
                            CtrlInventItem ctrlInventItem = item as CtrlInventItem;
                            if (ctrlInventItem != null)
                            {
                                // Init runs on every item each time the list is shown, including
                                // items reused from a previous ShowList.
                                ctrlInventItem.Init();
                            }
                            item.Width = this.Width;
                        }
                        this.pnlMain.Visible = true;
                        // Raises the list above pnlNoData so the no-data panel is hidden behind
                        // it.
                        this.pnlMain.BringToFront();
                    }
                    catch (Exception ex)
                    {
                        // A failure is only logged; items added before the exception stay in the
                        // panel.
                        LogHelper.WriteLog("首页-展示邀请列表失败", ex);
                    }
                }
                else
                {
                    // With no items, hiding the list leaves the no-data panel and any network
                    // warning visible.
                    pnlMain.Visible = false;
                }
            });
        }

        /// <summary>
        /// Mono's Control.OnEnabledChanged repaints through Refresh(), which this control overrides to reload:
        /// while the enabled state changes (a modal box opens or closes anywhere) Refresh only repaints, as
        /// .NET does there.
        /// </summary>
        private bool enabledChanging = false;
        protected override void OnEnabledChanged(EventArgs e)
        {
            // The flag is cleared in finally, so an exception from the base handler cannot leave
            // Refresh stuck in repaint-only mode.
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

            // Runs the same load as RefreshData; Refresh is also the retry callback given to
            // CtrlNetWarn.
            LoadHelper.ShowMsg(this.OnGetData, null);
            this.OnDataReady();
        }
        #endregion

        #region IPlatFormPlugin 成员
        public event ReceviceMessageHandle ReceviceMessage;

        public string PluginName
        {
            get
            {
                return "InventInfo";
            }
        }
        /// <summary>
        /// Does nothing; loading starts only through Refresh or RefreshData.
        /// </summary>
        public void Init<T>(T tenderProjectPacks)
        {

        }

        /// <summary>
        /// Getter-only and never assigned, so it is always false.
        /// </summary>
        public bool IsBusy { get; }



        /// <summary>
        /// 【方法】 刷新数据
        /// </summary>
        public void RefreshData()
        {
            LoadHelper.ShowMsg(this.OnGetData, null);
            this.OnDataReady();
        }

        private void OnGetData(MsgStatus obj)
        {
            try
            {
                obj.Message = "加载邀请函数据中...";
                //显示邀请函列表
                string conutNum = (this.Height / (Consts.BiddingItemControlHeight <= 0 ? 70 : Consts.BiddingItemControlHeight)).ToString();
                pageInfo = new PageInfo();
                messageInfo = new MessageInfo();
                // Requests page "1"; pageInfo and messageInfo receive paging and message data
                // through ref.
                bulletinList = Controller.InventInfoController.Instance.GetInvitationList(conutNum, "1","","01", ref pageInfo,ref messageInfo);
                if(string.IsNullOrEmpty(messageInfo.MessageDesc))
                {
                    // Supplies a default text for the warning the worker shows when the list comes
                    // back empty.
                    messageInfo.MessageDesc += "没有邀请函!";
                }
            }
            catch (Exception ex)
            {
                // A null list also sends the waiting worker into its warning branch.
                bulletinList = null;
                FormController.Instance.ControlInvoke(this, delegate
                {
                    CtrlNetWarn.NewInstance(this, messageInfo, Refresh);
                });
                LogHelper.WriteLog("初始化邀请信息列表失败", ex);
            }finally{
                // Set in finally so the OnDataReady worker is released even when the fetch throws.
                this.autoResetEvent.Set();
            }
        }

        private void OnDataReady()
        {
            ThreadPool.QueueUserWorkItem(delegate(object x)
            {
                // Blocks this pool thread, not the UI thread, until OnGetData has finished.
                autoResetEvent.WaitOne();
                //取消错误（在本页的线程上）
                FormController.Instance.ControlInvoke(this, () => CtrlNetWarn.Clear(this));
                // A new list each time; items from the previous load that are not in it are
                // disposed by ShowList.
                Consts.CtrlInventItems = new List<CtrlInventItem>();
                if (this.bulletinList != null && this.bulletinList.Count > 0)
                {
                    // WinForms docks from the last control in the collection, so reversing before
                    // AddRange puts the service's first entry at the top. Index numbers follow the
                    // reversed order.
                    bulletinList.Reverse();
                    for (int i = 0; i < this.bulletinList.Count; i++)
                    {
                        var invent = this.bulletinList[i];
                        var ctrlTenderItem = new CtrlInventItem();
                        // Removing before adding guarantees one subscription; on a new item the
                        // removal does nothing.
                        ctrlTenderItem.EnterBiddingDetails -= DoEnterBiddingDetails;
                        ctrlTenderItem.EnterBiddingDetails += DoEnterBiddingDetails;
                        ctrlTenderItem.invent = invent;
                        ctrlTenderItem.Index = i;
                        ctrlTenderItem.Dock = DockStyle.Top;
                        Consts.CtrlInventItems.Add(ctrlTenderItem);
                    }
                    this.ShowList(true);
                }
                else
                {
                    // Both a null list and an empty one end here, showing the warning with Refresh
                    // as the retry action.
                    FormController.Instance.ControlInvoke(this, delegate
                    {
                        CtrlNetWarn.NewInstance(this, messageInfo, Refresh);
                    });


                }
            });
        }

        public void SendMessage(WELRITEC.AppFrame.BroadcastMsg msg)
        {

        }
        public ProjectDetailInfoNavi NaviInfo
        {
            get
            {
                return null;
            }
            set
            {
                // The setter only renames the control; the getter always returns null.
                if (value != null)
                {
                    this.Name = value.PluginName;
                }
            }
        }

        /// <summary>
        /// Explicit interface property; the getter returns this control and the setter ignores its
        /// value.
        /// </summary>
        Control IPlatFormPlugin.MainControl
        {
            get { return this; }
            set
            {

            }
        }
        #endregion

        #region 组件设计器生成的代码
        private PanelEx pnlMain;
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
            this.pnlNoData = new PanelEx();
            this.picNoData = new PictureBox();
            this.lblNoData = new Label();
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
            this.lblNoData.Location = new Point(66, 81);
            this.lblNoData.Name = "lblNoData";
            this.lblNoData.Size = new Size(77, 17);
            this.lblNoData.TabIndex = 0;
            this.lblNoData.Text = "没有邀请函!";
            // 
            // CtrlInventList
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.pnlNoData);
            this.Controls.Add(this.pnlMain);
            this.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "CtrlInventList";
            this.Size = new Size(820, 212);
            this.SizeChanged += new EventHandler(this.CtrlTenderList_SizeChanged);
            this.pnlNoData.ResumeLayout(false);
            ((ISupportInitialize)(this.picNoData)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
