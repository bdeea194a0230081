/*
 * Shows the home page's bidding documents as a row of item cards, and implements the platform
 * plugin interface so the host can reload it. Init hides the no-data panel, hands
 * GetBiddingDocuments to LoadHelper and queues a pool worker. The loader fills documentList and
 * messageInfo and then signals autoResetEvent. The worker then builds cards into the static
 * Consts.CtrlBiddingDocumentsItems list and calls ShowList, which swaps them into the table on the
 * UI thread. An empty or failed load puts up a network warning whose retry calls Refresh, which
 * this control overrides to reload, and shopping-cart callbacks, card callbacks and the plugin
 * methods all lead back to Init.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Comm.Library.Log;
using WELRITEC.AppFrame;
using WELRITEC.BiddingDocumentsService.Model;
using WELRITEC.CommonMessage;
using WELRITEC.FormBase.Common;
using WELRITEC.FormBase.Controller;
using WELRITEC.FormBase.Controls;
using WELRITEC.FormBase.Controls.ChangePackInfos;
using WELRITEC.HomePage.Common;
using WELRITEC.HomePage.Controller;
using WELRITEC.HomePage.Properties;
using WELRITEC.PlatFormPlugin;
using WELRITEC.ProjectManagerV2Models;
using WELRITEC.ServiceProxy;
using WELRITEC.ShoppingCartAndOrder.Controls;
using WELRITEC.ShoppingCartAndOrder.Interface;

namespace WELRITEC.HomePage.View.Controls.CtrlBiddingDocument
{
    public partial class CtrlBiddingDocumentMain : UserControl, IPlatFormPlugin
    {
        /// <summary>
        /// Raised with the document whenever a card shown here asks for its details to be opened;
        /// see DoEnterBiddingDetails.
        /// </summary>
        public event EnterBiddingDetailsHandle EnterBiddingDetails;
        public delegate void EnterBiddingDetailsHandle(BiddingDocument bd);
        public EventHandler PicClose;
        public event ReceviceMessageHandle ReceviceMessage;
	    static readonly Object _obj = new Object();
        /// <summary>
        /// Hands off from the loader to the pool worker: it starts unsignaled and is set once per
        /// load in GetBiddingDocuments' finally, and being auto-reset, each Set releases one
        /// waiting worker.
        /// </summary>
        private AutoResetEvent autoResetEvent = new AutoResetEvent(false);
        private List<BiddingDocument> documentList = null;
        private MessageInfo messageInfo = null;
        /// <summary>
        /// Number of cards that fit the current width; it is both the count requested from the
        /// server and the table's column count.
        /// </summary>
        int itemCount = 0;
        /// <summary>
        /// 初始化类
        /// </summary>
        public CtrlBiddingDocumentMain()
        {
            InitializeComponent();
            // The event is static, so removing first keeps one subscription per instance even if
            // this runs again; a cart-group refresh reloads through Refresh.
            CtrlShoppingCartGoodsGroup.RefData -= CallbackRefData;
            CtrlShoppingCartGoodsGroup.RefData += CallbackRefData;
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public void Init()
        {
            // Removing before adding leaves a single handler for this instance however often Init
            // runs.
            Consts.ShoppingCartOrder.CallbackMessage -= Instance_CallbackRefData;
            Consts.ShoppingCartOrder.CallbackMessage += Instance_CallbackRefData;
            FormController.Instance.ControlInvoke(this, () =>
            {
                pnlNoData.Visible = false;
            });
            // GetBiddingDocuments sets the text of the MsgStatus it is given; OnDataReady's worker
            // blocks until that method signals, so cards are built only after the list is in.
            LoadHelper.ShowMsg(this.GetBiddingDocuments);
            OnDataReady();
        }

        private void CallbackRefData()
        {
            Refresh();
        }

        public void GetBiddingDocuments(MsgStatus msg)
        {
            try
            {
                autoResetEvent.Reset();
                msg.Message = "加载招标文件列表中...";
                // Integer division, with 250 used when the configured card width is zero or less:
                // a 316-pixel control over 250 gives 1 card, a 760-pixel one gives 3.
                itemCount = this.Width / (Consts.BiddingDocumentItemControlWidth <= 0 ? 250 : Consts.BiddingDocumentItemControlWidth);
                messageInfo = new MessageInfo();
                documentList = BiddingDocumentInfoController.Instance.GetBiddingDocumentList(itemCount.ToString(), ref messageInfo);
            }
            catch (Exception ex)
            {
                documentList = null;
                LogHelper.WriteLog("初始化首页招标文件列表失败", ex);
            }
            finally
            {
                // A blank description is filled so the warning shown for an empty list has text.
                if (string.IsNullOrEmpty(messageInfo.MessageDesc))
                {
                    messageInfo.MessageDesc += "没有文件!";
                }

                // Set in finally so the waiting worker is released even when the fetch throws.
                autoResetEvent.Set();
            }
        }

        private void OnDataReady()
        {
            // Runs off the UI thread so waiting for the load does not block it; the UI changes
            // below go through ControlInvoke.
            ThreadPool.QueueUserWorkItem(x =>
                 {
                     autoResetEvent.WaitOne();
                     try
                     {
                         // The warning is a control of this page: it is taken off on the page's thread.
                         FormController.Instance.ControlInvoke(this, () => CtrlNetWarn.Clear(this));
                         if (documentList != null && documentList.Count > 0)
                         {
                             // A new shared list is built on every load and shared once full (loads
                             // overlap); ShowList reads its cards from this list.
                             List<CtrlBiddingDocumentsItem> items = new List<CtrlBiddingDocumentsItem>();
                             foreach (var item in documentList)
                             {
                                 var ctrlItem = new CtrlBiddingDocumentsItem();
                                 // Cards report back through these: CallbackMessage reloads the
                                 // page, and EnterBiddingDetails is passed on to this control's
                                 // subscribers.
                                 ctrlItem.CallbackMessage -= CallbackMessage;
                                 ctrlItem.CallbackMessage += CallbackMessage;
                                 ctrlItem.EnterBiddingDetails -= DoEnterBiddingDetails;
                                 ctrlItem.EnterBiddingDetails += DoEnterBiddingDetails;
                                 ctrlItem.BiddingDocument = item;
                                 ctrlItem.SetBidType();
                                 items.Add(ctrlItem);
                             }
                             Consts.CtrlBiddingDocumentsItems = items;
                             ShowList(true);
                         }
                         else
                         {
                             FormController.Instance.ControlInvoke(this, () =>
                             {
                                // Shows the server message with a retry that calls Refresh, which
                                // here means a full reload.
                                CtrlNetWarn.NewInstance(this, messageInfo, this.Refresh);
                             });
                         }
                     }
                     catch (Exception ex)
                     {
                         LogHelper.WriteLog("首页-招标文件-展示数据失败", ex);
                     }
                     finally { }
                 });
        }


        private void ShowRetryGetData(string message)
        {
            FormController.Instance.ControlInvoke(this, () =>
            {
                ShowNoData(message);
            });
        }
        /// <summary>
        /// Reloads, then ShowList shows whatever the shared list holds at this moment; the worker
        /// shows the new cards again once the load is done.
        /// </summary>
        private void CallbackMessage()
        {
            Init();
            ShowList(true);
        }

        private void Instance_CallbackRefData(string appName)
        {
            // Only messages naming the home page or the bidding document app trigger a reload;
            // null or empty names are ignored.
            if (!string.IsNullOrEmpty(appName) && (appName.Equals("WELRITEC.HomePage") || appName.Equals("WELRITEC.BiddingDocumentInfoV2")))
            {
                Init();
                ShowList(true);
            }
        }
        private void ShowNoData(string message)
        {
            if (!string.IsNullOrEmpty(message))
            {
                lblNoData.Text = message;
            }
            pnlNoData.Visible = true;
            pnlNoData.BringToFront();
            // Centres the panel with integer division: in a 316 by 316 control the 200 by 117
            // panel lands at (58, 99).
            pnlNoData.Location = new Point((this.Width - pnlNoData.Width) / 2, (this.Height - pnlNoData.Height) / 2);
        }
        private void DoEnterBiddingDetails(BiddingDocument bd)
        {
            if (EnterBiddingDetails != null)
            {
                EnterBiddingDetails(bd);
            }
        }

        private void CtrlBiddingDocumentMain_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the no-data panel centred as the control resizes, with the same arithmetic as
            // ShowNoData.
            pnlNoData.Location = new Point((this.Width - pnlNoData.Width) / 2, (this.Height - pnlNoData.Height) / 2);
        }
        public void ShowList(bool result)
        {
            FormController.Instance.ControlInvoke(this, () =>
            {
                // The snapshot is taken before Clear, since the old cards must still be reachable
                // to be disposed.
                var oldControls = tlpBiddingDocuments.Controls.Cast<Control>().ToList();
                tlpBiddingDocuments.Controls.Clear();
                foreach (var oldControl in oldControls)
                {
                    // Cards still in the shared list are shown again below, so only the others are released.
                    if (Consts.CtrlBiddingDocumentsItems == null || !Consts.CtrlBiddingDocumentsItems.Contains(oldControl as CtrlBiddingDocumentsItem))
                    {
                        oldControl.Dispose();
                    }
                }
                if (result && Consts.CtrlBiddingDocumentsItems != null && Consts.CtrlBiddingDocumentsItems.Count > 0)
                {
                    try
                    {
                        // With GrowStyle set to AddColumns in the designer, cards beyond this
                        // count add further columns rather than rows.
                        tlpBiddingDocuments.ColumnCount = itemCount;
                        tlpBiddingDocuments.Controls.AddRange(Consts.CtrlBiddingDocumentsItems.ToArray());

                        foreach (Control control in tlpBiddingDocuments.Controls)
                        {
                            CtrlBiddingDocumentsItem item = control as CtrlBiddingDocumentsItem;
                            if (item != null)
                            {
                                // A card shown again keeps a single ShowChangedPacks handler; Init
                                // and StartTime run on every showing, reused cards included.
                                item.ShowChangedPacks -= ShowChangedPacks;
                                item.ShowChangedPacks += ShowChangedPacks;
                                item.Init();
                                item.StartTime();
                            }
                        }
                        tlpBiddingDocuments.Visible = true;
                        tlpBiddingDocuments.BringToFront();
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLog("首页-展示招标文件失败", ex);
                    }
                }
                else
                {
                    tlpBiddingDocuments.Visible = false;
                    // The retry text replaces the label, and the panel is centred and brought in
                    // front of the hidden table.
                    ShowRetryGetData("没有获取到数据!");
                }
            });

        }

        private void ShowChangedPacks()
        {
            // The changed-packs view is one shared instance; adding it here moves it under this
            // control if another parent held it.
            if (!this.Controls.Contains(CtrlShowChangedPacks.Instance))
            {
                this.Controls.Add(CtrlShowChangedPacks.Instance);
            }

            CtrlShowChangedPacks.Instance.BringToFront();
            CtrlShowChangedPacks.Instance.Visible = true;

        }
        #region IPlatFormPlugin 成员

        /// <summary>
        /// Mono's Control.OnEnabledChanged repaints through Refresh(), which this control overrides to reload:
        /// while the enabled state changes (a modal box opens or closes anywhere) Refresh only repaints, as
        /// .NET does there.
        /// </summary>
        private bool enabledChanging = false;
        /// <summary>
        /// The flag is cleared in finally so a throwing repaint cannot leave Refresh stuck in
        /// repaint-only mode.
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
        /// Outside an enabled-state change, Refresh means reload: the shopping-cart callback and
        /// the network-warning retry both come through here.
        /// </summary>
        public override void Refresh()
        {
            if (enabledChanging)
            {
                base.Refresh();
                return;
            }
            Init();
        }

        /// <summary>
        /// The argument is ignored; any call reloads the same way as Init().
        /// </summary>
        public void Init<T>(T tenderProjectPacks)
        {
            Init();
        }

        public string PluginName
        {
            get
            {
                return "BiddingDocumentInfoV2";
            }
        }

        public bool IsBusy
        {
            // Always reports idle, even while a load is pending.
            get { return false; }
        }

        public ProjectDetailInfoNavi NaviInfo { get; set; }

        public Control MainControl
        {
            get
            {
                return this;
            }
            // The host cannot replace the main control; assigned values are dropped.
            set
            {
            }
        }

        public void RefreshData()
        {
            Init();
        }

        /// <summary>
        /// Forwards to the public PicClose delegate when one is set.
        /// </summary>
        public void PicCloseClick(object sender, EventArgs e)
        {
            if (PicClose != null)
            {
                PicClose(sender, e);
            }
        }

        /// <summary>
        /// Broadcast messages are not acted on here.
        /// </summary>
        public void SendMessage(AppFrame.BroadcastMsg msg)
        {
           
        }
        #endregion
    }
}
