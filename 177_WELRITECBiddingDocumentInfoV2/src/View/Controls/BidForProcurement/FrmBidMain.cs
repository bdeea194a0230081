/*
 * Shows bidding documents one page at a time as item controls in a flow panel. Every trigger
 * (search box, paging arrows, refresh label, time-range menu, shopping-cart and item callbacks)
 * first adjusts the shared paging and filter fields, then calls RefreshDocumentList. That method
 * hands OnGetData to LoadHelper.ShowMsg to fetch the page into _documentList. OnDataReady waits on
 * a worker thread for the AutoResetEvent that OnGetData sets in its finally block, then rebuilds
 * the controls through FormController.Instance.ControlInvoke. The Shown handler runs Init and then
 * the first load.
 */
using Comm.Controls.VCL;
using Comm.Library;
using Comm.Library.Controls;
using Comm.Library.Log;
using Comm.Library.Xml;
using WELRITEC.AppFrame;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseLibrary.Controls.WelritecPanel;
using WELRITEC.BaseModel;
using WELRITEC.BiddingDocumentChanged.Model;
using WELRITEC.BiddingDocumentInfoV2.Common;
using WELRITEC.BiddingDocumentInfoV2.Controller;
using WELRITEC.BiddingDocumentInfoV2.View.Controls.BidForProcurement.Controls;
using WELRITEC.BiddingDocumentsService.Model;
using WELRITEC.CommonMessage;
using WELRITEC.FormBase.ChoosePackPay;
using WELRITEC.FormBase.Common;
using WELRITEC.FormBase.Controller;
using WELRITEC.FormBase.Controls;
using WELRITEC.FormBase.Controls.ChangePackInfos;
using WELRITEC.FormBase.Controls.Paging;
using WELRITEC.ProjectDetailsPlugin;
using WELRITEC.ProjectManagerCommonInfo.Controller;
using WELRITEC.ProjectManagerV2Models;
using WELRITEC.ProjectService.Model;
using WELRITEC.ShoppingCartAndOrder.Controls;
using WELRITEC.ShoppingCartAndOrder.Interface;
using WELRITEC.Membership;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

namespace WELRITEC.BiddingDocumentInfoV2.View.Controls.BidForProcurement
{
    public partial class FrmBidMain : Form, IProjectDetails
    {
        public FrmBidMain()
        {
            // Handlers are removed before being added so that repeated wiring never stacks
            // duplicates. RefData is reached through the class name, so it is a static event
            // shared by every cart group.
            InitializeComponent();
            CtrlShoppingCartGoodsGroup.RefData -= Cbdi_RefDataBid;
            CtrlShoppingCartGoodsGroup.RefData += Cbdi_RefDataBid;

            ctrlPaging.Prev -= ShowPrevList;
            ctrlPaging.Prev += ShowPrevList;

            ctrlPaging.Next -= ShowNextList;
            ctrlPaging.Next += ShowNextList;
        }

        /// <summary>
        /// Written by OnGetData and read by OnDataReady only after the AutoResetEvent has been
        /// signalled.
        /// </summary>
        private List<BiddingDocument> _documentList = null;

        /// <summary>
        /// Static, so the keyword is shared by every instance of this form; Init and
        /// lblRefresh_Click reset it to empty.
        /// </summary>
        private static string keyWords = "";

        /// <summary>
        /// Page size and current page are held as strings. It is passed by ref to the controller,
        /// which may replace it before ctrlPaging.Init reads it.
        /// </summary>
        private PageInfo pageInfo = new PageInfo();

        /// <summary>
        /// A new list is built on each load and holds the controls added to flpShowMain.
        /// </summary>
        private List<System.Windows.Forms.Control> bdControls = null;

        private string getState = "";

        private string searchStartTime = "";

        private string searchEndTime = "";

        /// <summary>
        /// Starts unsignalled. Each Set releases one WaitOne in OnDataReady and then resets itself,
        /// so every refresh waits for its own fetch.
        /// </summary>
        private AutoResetEvent autoResetEvent = new AutoResetEvent(false);

        /// <summary>
        /// Replaced on every fetch; its MessageDesc supplies the text of the warning shown when no
        /// documents come back.
        /// </summary>
        private MessageInfo messageInfo = null;

        #region IProjectDetails

        public string PluginName
        {
            get { return "BidForProcurement"; }
        }

        public bool IsBusy
        {
            get { return false; }
        }

        public ProjectDetailInfoNavi NaviInfo
        {
            get { return new ProjectDetailInfoNavi(); }
            set
            {
            }
        }

        public event ReceviceMessageHandle ReceviceMessage;

        /// <summary>
        /// The tenderProjectPacks argument is not used. Init resets the filters and the menus but
        /// does not load anything itself, so callers such as FrmBidMain_Shown must call
        /// RefreshDocumentList afterwards.
        /// </summary>
        public void Init(WELRITEC.ProjectService.Model.TenderProjectPacks tenderProjectPacks)
        {
            try
            {
                Consts.ShoppingCartOrder.CallbackMessage -= CallbackRefData;
                Consts.ShoppingCartOrder.CallbackMessage += CallbackRefData;

                if (_documentList != null && _documentList.Count > 0)
                {
                    _documentList.Clear();
                }

                InitSearch();  //初始化查询框

                keyWords = "";
                searchStartTime = "";
                searchEndTime = "";

                // Page size 10 is only a default, because OnGetData recomputes the size from the
                // form's dimensions on every load.
                InitPage();

                InitBidTime();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("初始化招标文件列表失败", ex);
            }
        }

        private void InitSearch()
        {
            // Passes the current keyWords so the box shows the same text that the next query will
            // use.
            ctrlSearch1.Init(200, keyWords);
            ctrlSearch1.SearchSomeThing -= CtrlSearch1_SearchSomeThing;
            ctrlSearch1.SearchSomeThing += CtrlSearch1_SearchSomeThing;
        }

        private void InitPage()
        {
            pageInfo.PageSize = "10";
            pageInfo.CurrentPage = "1";
        }

        private void CtrlSearch1_SearchSomeThing(string obj)
        {
            keyWords = obj;

            // Setting hasInit to false makes the paging control rebuild. The page goes back to 1
            // because a new keyword changes the result count.
            ctrlPaging.hasInit = false;  //这是刷新使用
            pageInfo.CurrentPage = "1";

            RefreshDocumentList();
        }

        public void RefreshData()
        {

        }

        public void SendMessage(BroadcastMsgForPM msg)
        {
            // Only the "MainPluginInfo" message is handled. It stores the host, which
            // labGoLogin_Click later uses, and rebuilds the time menu.
            if (msg?.Data == "MainPluginInfo")
            {
                Consts.Host = msg.ObjectData as ISmartPluginContainer;
                InitBidTime();
            }
        }

        #endregion IProjectDetails 接口

        private void RefreshDocumentList()
        {
            // The fetch is handed to LoadHelper.ShowMsg and the UI rebuild is queued right after
            // it. OnDataReady blocks until OnGetData signals, so the rebuild never reads a stale
            // _documentList.
            LoadHelper.ShowMsg(OnGetData);
            OnDataReady();
        }

        private void OnGetData(MsgStatus obj)
        {
            try
            {
                obj.Message = "加载招标文件列表中...";

                // 宽度值和高度值加上左右外边距
                CtrlBiddingDocumentsItem item = new CtrlBiddingDocumentsItem();
                // Total item size includes the margins, because FlowLayoutPanel spaces items by
                // their margins too.
                Consts.BiddingDocumentItemControlWidth = item.Width + item.Margin.Left + item.Margin.Right;
                Consts.BiddingDocumentItemControlHeight = item.Height + item.Margin.Top + item.Margin.Bottom;

                // Integer division gives whole columns and rows. For example, with items of
                // 250x265 on a 906x717 form, 906/250 = 3 and 717/265 = 2, so the page size is "6".
                // The 250 and 265 fallbacks apply only when a measured size is zero or less.
                int rc = this.Width / (Consts.BiddingDocumentItemControlWidth <= 0 ? 250 : Consts.BiddingDocumentItemControlWidth);
                int row = this.Height / (Consts.BiddingDocumentItemControlHeight <= 0 ? 265 : Consts.BiddingDocumentItemControlHeight);
                string pageSize = (rc * row).ToString();
                pageInfo.PageSize = pageSize;

                messageInfo = new MessageInfo();

                _documentList = BiddingDocumentController.Instance.GetBiddingDocumentBaseInfoList("", "", pageInfo.PageSize, pageInfo.CurrentPage, searchStartTime, searchEndTime, keyWords, ref pageInfo, ref messageInfo);

                ctrlPaging.Init(pageInfo);

                // A default text is put in so the warning in OnDataReady always has a description.
                if (string.IsNullOrEmpty(messageInfo.MessageDesc))
                {
                    messageInfo.MessageDesc = "没有招标文件!";
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("招采信息-获取招标文件信息失败", ex);
            }
            finally
            {
                // Runs in finally so that the waiting worker is released even when the fetch
                // throws; without this it would block forever.
                autoResetEvent.Set();
            }
        }

        private void OnDataReady()
        {
            // The wait happens on a pool thread, and every control change is marshalled back
            // through ControlInvoke.
            ThreadPool.QueueUserWorkItem((o) =>
            {
                try
                {
                    autoResetEvent.WaitOne();

                    FormController.Instance.ControlInvoke(this, () =>
                    {
                        // Old items and any earlier network warning are removed before the new
                        // page is shown.
                        flpShowMain.Controls.Clear();
                        CtrlNetWarn.Clear(this);
                        flpShowMain.Refresh();

                        ctrlPaging.Visible = true;
                    });

                    if (_documentList != null && _documentList.Count > 0)
                    {
                        FormController.Instance.ControlInvoke(this, () =>
                        {
                            bdControls = new List<System.Windows.Forms.Control>();
                            foreach (var documen in _documentList)
                            {
                                CtrlBiddingDocumentsItem item = new CtrlBiddingDocumentsItem();
                                item.ShowChangedPacks -= ShowChangedPacks;
                                item.ShowChangedPacks += ShowChangedPacks;
                                item.RefDataBid -= Cbdi_RefDataBid;
                                item.RefDataBid += Cbdi_RefDataBid;
                                // TenderId is used as the control name so the item can be found by
                                // name later.
                                item.Name = documen.TenderId;  //用于搜索指定对象
                                item.Init(documen);
                                item.Tag = documen;
                                // If the controller already holds an item for the same TenderId,
                                // that existing control is shown instead of the newly built one;
                                // when several match, the last one wins.
                                if (BiddingDocumentController.contrl.Count > 0 && BiddingDocumentController.contrl != null)
                                {
                                    foreach (CtrlBiddingDocumentsItem cbd in BiddingDocumentController.contrl)
                                    {
                                        if (documen.TenderId == ((BiddingDocument)cbd.Tag).TenderId)
                                        {
                                            item = cbd;
                                        }
                                    }
                                }
                                bdControls.Add(item);
                            }

                            if (bdControls.Count > 0)
                            {
                                flpShowMain.Controls.AddRange(bdControls.ToArray());
                            }
                        });
                    }
                    else
                    {
                        FormController.Instance.ControlInvoke(this, () =>
                        {
                            // On an empty page or a failure, the warning offers Refresh as its
                            // retry action. Retrying goes back to page 1 and clears the keyword.
                            messageInfo.MessageDesc = "没有招标文件信息！" + messageInfo.MessageDesc;

                            CtrlNetWarn.NewInstance(this, messageInfo, Refresh);
                        });
                    }
                }
                catch (Exception ex)
                {
                    FormController.Instance.ControlInvoke(this, () =>
                    {
                        messageInfo.MessageDesc = "没有招标文件信息！" + messageInfo.MessageDesc;

                        CtrlNetWarn.NewInstance(this, messageInfo, Refresh);
                    });

                    LogHelper.WriteLog("初始化招标文件列表失败！", ex);
                }
            });
        }

        /// <summary>
        /// Serves both the static shopping-cart event and each item's RefDataBid event.
        /// </summary>
        private void Cbdi_RefDataBid()
        {
            RefreshDocumentList();
        }

        private void CallbackRefData(string appName)
        {
            // Reloads only for callbacks from these two application names; other names are
            // ignored.
            if (!string.IsNullOrEmpty(appName) && (appName.Equals("WELRITEC.BiddingDocumentInfoV2") || appName.Equals("WELRITEC.HomePage")))
            {
                RefreshDocumentList();
            }
        }

        private void ShowNextList(int pageIndex)
        {
            // The paging control supplies the target page; the keyword and time range stay
            // unchanged.
            pageInfo.CurrentPage = pageIndex.ToString();
            RefreshDocumentList();
        }

        private void ShowPrevList(int pageIndex)
        {
            pageInfo.CurrentPage = pageIndex.ToString();
            RefreshDocumentList();
        }

        private void ShowChangedPacks()
        {
            // A single shared instance is added to pnlMain once, then brought to the front and
            // shown on each call.
            if (!pnlMain.Controls.Contains(CtrlShowChangedPacks.Instance))
            {
                pnlMain.Controls.Add(CtrlShowChangedPacks.Instance);
            }

            CtrlShowChangedPacks.Instance.BringToFront();
            CtrlShowChangedPacks.Instance.Visible = true;
        }

        private void FrmBidMain_Load(object sender, EventArgs e)
        {
            // These defaults are overwritten later by Init and by OnGetData's size calculation.
            try
            {
                pageInfo.CurrentPage = "1";
                pageInfo.PageSize = "10";
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }
        }

        private void FrmBidMain_Shown(object sender, EventArgs e)
        {
            // Runs after the form is displayed, so the page-size calculation in OnGetData works
            // from the form's actual size.
            Init(null);
            RefreshDocumentList();
        }

        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // For message 0x0210 on this form's own handle, this code looks for the first control
            // named "CtrlPackBackground" anywhere under pnlMain. It hides and disposes that
            // control when the mouse is outside it; a click inside leaves it open.
            if (m.HWnd == this.Handle)
            {
                if (m.Msg == 0x0210)
                {
                    Control[] tempctrl = pnlMain.Controls.Find("CtrlPackBackground", true);  //处理切换到订单界面后，订单界面还存在
                    if (tempctrl != null && tempctrl.Length > 0)
                    {
                        CtrlPackBackground background = tempctrl[0] as CtrlPackBackground;

                        if (!tempctrl[0].RectangleToScreen(tempctrl[0].ClientRectangle).Contains(MousePosition))
                        {
                            if (background != null && background.Visible)
                            {
                                background.Visible = false;
                                background.Dispose();
                            }
                        }
                    }
                }
            }
            base.WndProc(ref m);
        }

        private void lblRefresh_Click(object sender, EventArgs e)
        {
            // A full refresh goes back to page 1, clears the keyword and resets the search box.
            // The chosen time range is kept.
            ctrlPaging.hasInit = false;  //这是刷新使用
            pageInfo.CurrentPage = "1";

            keyWords = "";
            InitSearch();

            RefreshDocumentList();
        }

        private void txtSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The Enter key runs the same full refresh as the refresh label.
            if (e.KeyChar == '\r')
            {
                lblRefresh_Click(lblRefresh, new EventArgs());
            }
        }

        /// <summary>
        /// Control.Refresh normally only repaints. Here it reloads the data, so any caller of
        /// Refresh, including the warning's retry action, triggers a full reload.
        /// </summary>
        public override void Refresh()
        {
            lblRefresh_Click(lblRefresh, new EventArgs());
        }

        private void lblTime_Click(object sender, EventArgs e)
        {
            ContextMenuDecorate.PopContextMenu(sender as System.Windows.Forms.Control, cmsTime);
        }

        private void lblTime_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the search box 6 pixels to the right of the time label as the label's width
            // changes.
            ctrlSearch1.Location = new System.Drawing.Point(lblTime.Width + lblTime.Location.X + 6, ctrlSearch1.Location.Y);
        }

        private void cmsTime_Click(object sender, EventArgs e)
        {
            try
            {
                // The handler does nothing unless a member with a login account is present.
                if (Consts.MeberShip == null || Consts.MeberShip.LoginAccount == null)
                    return;

                ToolStripMenuItem tsmi = new ToolStripMenuItem();
                tsmi = sender as ToolStripMenuItem;
                if (tsmi != null)
                {
                    //设置文本后刷新文本宽度（文本最小可以跳转到字符最短的一个）
                    SizeF size;
                    using (Graphics g = lblTime.CreateGraphics())
                    {
                        size = g.MeasureString(tsmi.Text.Trim(), lblTime.Font);
                    }
                    // Sizes the label to fit its text. For example, text 48 pixels wide, a
                    // 16-pixel image and no padding give 48 + 16 + 0 + 6 = 70. Changing the width
                    // fires lblTime_SizeChanged, which moves the search box.
                    lblTime.Width = (int)size.Width + lblTime.Image.Size.Width + lblTime.Padding.Left + lblTime.Padding.Right + 6;
                    lblTime.Text = tsmi.Text;
                }

                string text = lblTime.Text;

                // The label text is the key into Consts.DicTimeType. Text with no matching key
                // clears the start time, so no start limit is applied.
                if (Consts.DicTimeType.ContainsKey(text))
                {
                    /*获取时间范围*/
                    searchStartTime = TimeChangeController.Instance.GetSearchTime(Consts.DicTimeType[text], Consts.TimeUnit);
                }
                else
                {
                    searchStartTime = "";
                }

                ctrlPaging.hasInit = false;  //这是刷新使用
                pageInfo.CurrentPage = "1";

                RefreshDocumentList();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("招标文件——" + ex.Message, ex);
            }
        }

        private void InitBidTime()
        {
            // The menu is cleared first because both Init and SendMessage rebuild it; without
            // this, items would be duplicated.
            cmsTime.Items.Clear();
            try
            {
                // The return value is not used; the code then reads Consts.DicTimeType and builds
                // one menu item for each key.
                BiddingDocumentController.Instance.GetTimeList();

                if (Consts.DicTimeType != null && Consts.DicTimeType.Count > 0)
                {
                    foreach (var key in Consts.DicTimeType.Keys)
                    {
                        ToolStripMenuItem tsmi = new ToolStripMenuItem();
                        tsmi.AutoSize = false;
                        tsmi.Size = new System.Drawing.Size(172, 25);
                        tsmi.Text = key;
                        tsmi.Click += cmsTime_Click;
                        cmsTime.Items.Add(tsmi);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("招采信息-招标文件列表始化查询时间列表失败", ex);
            }
        }

        private void labGoLogin_Click(object sender, EventArgs e)
        {
            // When the user is not logged in, this asks the host stored by SendMessage to start
            // the login with a "login" broadcast.
            if (!BiddingDocumentController.Instance.IsLogin())
            {
                //触发主框架登陆
                BroadcastMsg bm = new BroadcastMsg();
                bm.SenderName = "welritec_biddingandprocurementinfo";
                bm.Data = "";
                bm.Action = "login";
                Consts.Host.SendBroadcast(bm);
            }
        }

        private void ctrlPaging_SizeChanged(object sender, EventArgs e)
        {
            ctrlPaging.Visible = false;

            ctrlPaging.Refresh();
            // Pins the control's right edge 6 pixels in from panelEx4's right edge. For example, a
            // 906-wide panel and a 263-wide control give X = 906 - 6 - 263 = 637.
            ctrlPaging.Location = new System.Drawing.Point(panelEx4.Width - 6 - ctrlPaging.Width, ctrlPaging.Location.Y);

            ctrlPaging.Visible = true;
            ctrlPaging.Refresh();
        }
    }
}
