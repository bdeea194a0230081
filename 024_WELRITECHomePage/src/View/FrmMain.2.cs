/*
 * Drives the home page form: the constructor wires callbacks, measures item controls and picks the
 * help-center layout; Load spaces the service buttons and covers the page when no account is
 * logged in; Shown fills the banner, the tabbed lists, the greeting and the counts, then starts
 * listening for messages. Each tab list comes from plugins supplied per module by TabController
 * and PluginsController. Every plugin is kept in iPlatFormPlugins, so a tab switch that reaches
 * RefreshTabList through ReturnTabName can find the plugin by name and refresh it. The platform
 * type string decides several branches: "01" gets extra tab modules and message entry points, and
 * any other value gets the my-project navigator and the help pages. Click handlers mostly hand off
 * to controller singletons or open a URL or dialog, and the message controller is stopped when the
 * form closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Reflection;

using WELRITEC.ProjectManagerV2Models;
using WELRITEC.Res;
using WELRITEC.AppFrame;
using WELRITEC.PlatFormPlugin;
using WELRITEC.Membership;
using WELRITEC.FormBase;

using WELRITEC.Communication.Model;
using WELRITEC.HomePage.View.Controls;
using WELRITEC.HomePage.View.Controls.CtrlBiddingDocument;
using WELRITEC.HomePage.Common;
using WELRITEC.HomePage.Controller;
using System.Diagnostics;

namespace WELRITEC.HomePage.View
{
    /// <summary>
    /// 首页
    /// </summary>
    public partial class FrmMain : Form
    {
        /// <summary>
        /// 当前的分类（点击更多后）
        /// </summary>
        private string categoryType = "";
        /// <summary>
        /// Static, so one lock serializes tab refreshes across every FrmMain instance, not just
        /// this one.
        /// </summary>
        private static readonly object objModule = new object();
        /// <summary>
        /// Callback given to every tab added in InitTenderAndPurchaseList; tab containers call it
        /// with the selected tab's plugin name. It is assigned in the constructor, before any tabs
        /// exist.
        /// </summary>
        private Action<string> ReturnTabName = null;
        /// <summary>
        /// 招投标项目分类列表
        /// </summary>
        private List<WELRITEC.ProjectManagerV2Models.ProjectDetailInfoNavi> projectDetailInfoNavis = null;

        /// <summary>
        /// Plugins from all modules (top, bottom and the right-hand ones), appended in creation
        /// order; RefreshTabList searches it by PluginName.
        /// </summary>
        private List<IPlatFormPlugin> iPlatFormPlugins = null;

        /// <summary>
        /// Navigator shown in pnlMyProject; created on the first label12_Click and only refreshed
        /// on later clicks.
        /// </summary>
        private WELRITEC.BiddingProject.BLL.Interface.IMainNavigate iMainNavigate = null;

        /// <summary>
        /// 收到的消息列表
        /// </summary>
        private List<MeetingInfoZZ> messages = new List<MeetingInfoZZ>();

        /// <summary>
        /// Constructor; InitializeComponent must run first because every later step touches
        /// designer-created controls.
        /// </summary>
        public FrmMain()
        {
            InitializeComponent();
            // Stores the folder holding this assembly, e.g. an assembly at X\bin\a.dll gives
            // X\bin.
            Consts.StartUp = Directory.GetParent(this.GetType().Assembly.Location).FullName;

            // Removing before adding keeps a single subscription, so one count update sets
            // lblProjectCount once.
            ctrlProjectList.RefreshCount -= RefreshProjectListCount;
            ctrlProjectList.RefreshCount += RefreshProjectListCount;

            // A throwaway item is built only to read its designed height into a shared constant
            // used when laying out list rows.
            CtrlBiddingItem ctrlBiddingItemTemp = new CtrlBiddingItem();
            Consts.BiddingItemControlHeight = ctrlBiddingItemTemp.Height;

            CtrlBiddingDocumentsItem ctrlBiddingDocumentsItemTemp = new CtrlBiddingDocumentsItem();
            // Slot width includes both side margins, e.g. an item 200 wide with margins 3 and 3
            // gives 206.
            Consts.BiddingDocumentItemControlWidth = ctrlBiddingDocumentsItemTemp.Width
                                                    + ctrlBiddingDocumentsItemTemp.Margin.Left
                                                    + ctrlBiddingDocumentsItemTemp.Margin.Right;

            ReturnTabName = RefreshTabList;

            iPlatFormPlugins = new List<IPlatFormPlugin>();

            // Platform type "01" hides the today-opening / my-invite count strip entirely;
            // InitTopInfo still fills it.
            if (WELRITEC.BaseLibrary.Common.PlatFormInfo.PlatFormType == "01")//用户端只有采购
            {
                tlpProjectCount.Visible = false;
            }

            // When the open-bid tip is enabled, the banner loses its hover text and its close
            // icon, so it cannot be dismissed.
            if (WELRITEC.HomePage.Controller.BiddingDocumentInfoController.Instance.OpenBidTip())
            {
                toolTip1.SetToolTip(lblTip, "");
                picCloseTip.Visible = false;
            }

            // Chooses the help-panel layout before Load runs ArrangeButtons, so the button spacing
            // sees the final visibility.
            SetHelpCenterStyle();
        }

        /// <summary>
        /// 刷新指定TAB页面
        /// 在切换TAB时刷新数据
        /// </summary>
        /// <param name="obj"></param>
        private void RefreshTabList(string obj)
        {
            // Tab refreshes may overlap; the lock keeps categoryType and the plugin calls from
            // interleaving.
            lock (objModule)
            {
                try
                {
                    // Recorded before the lookup so RefreshData can replay this same tab later,
                    // even if no plugin matches.
                    categoryType = obj;

                    // Matches the first plugin whose PluginName equals the tab name; if none
                    // match, nothing is sent and nothing is refreshed.
                    IPlatFormPlugin iPlatFormPlugin = this.iPlatFormPlugins.Find(x => x.PluginName == obj);
                    if (iPlatFormPlugin != null)
                    {
                        // The "homepage" flag message goes out before RefreshData, so the plugin
                        // knows its host before it reloads.
                        BroadcastMsg msg = new BroadcastMsg();
                        msg.Flags = "homepage";
                        iPlatFormPlugin?.SendMessage(msg);

                        iPlatFormPlugin?.RefreshData();
                    }

                }
                catch (Exception ex)
                {
                    // Failures are only logged; the lock is still released and the tab keeps its
                    // old content.
                    Comm.Library.Log.LogHelper.WriteLog("首页底部左侧tab页刷新失败---" + obj + "---", ex);
                }
            }
        }
        /// <summary>
        /// Only the first argument is shown; the second is ignored.
        /// </summary>
        void RefreshProjectListCount(string arg1, string arg2)
        {
            this.lblProjectCount.Text = arg1;
        }
        private void InitTopInfo()
        {
            // The count query runs on a thread-pool thread so the form is not held up while it
            // waits.
            ThreadPool.QueueUserWorkItem(new WaitCallback(d =>
            {
                Dictionary<string, string> dicProjectCount = ProjectCountController.Instance.GetMyProjectsCount();
                // A key that is absent leaves that item as it was; a null dictionary shows "-" in
                // both items and logs once.
                if (dicProjectCount != null)
                {
                    if (dicProjectCount.ContainsKey("todayOpening"))
                        //保证能处理默认值
                        cpciTodayOpening.Init(Consts.TodayOpeningStr, dicProjectCount["todayOpening"], true);
                    if (dicProjectCount.ContainsKey("myInvite"))
                        cpciMyInvite.Init(Consts.MyInviteStr, dicProjectCount["myInvite"], true);
                }
                else
                {
                    cpciTodayOpening.Init(Consts.TodayOpeningStr, "-", true);
                    cpciMyInvite.Init(Consts.MyInviteStr, "-", false);
                    Comm.Library.Log.LogHelper.WriteLog("没有获取到统计信息");
                }
            }));
        }
        private void FrmMain_Load(object sender, EventArgs e)
        {
            // Runs before the login check, so the service buttons are spaced even behind the
            // not-logged-in cover.
            ArrangeButtons();

            // With no account, pnlNoLogin fills the client area and is brought above pnlMain,
            // hiding the whole page.
            if (Consts.MeberShip == null || Consts.MeberShip.LoginAccount == null)
            {
                pnlNoLogin.Visible = true;
                pnlNoLogin.Dock = DockStyle.Fill;

                pnlNoLogin.BringToFront();
            }
        }
        private void FrmMain_Shown(object sender, EventArgs e)
        {
            // Every step below runs only for a logged-in account; otherwise Shown does nothing.
            if (Consts.MeberShip != null && Consts.MeberShip.LoginAccount != null)
            {
                // A binding status other than "01" shows the top banner; "01" hides it.
                if (WELRITEC.Membership.Membership.GetIMemberShip().LoginAccount.BindingStatus != "01")
                {
                    // GeIsShowTip "01" turns the banner into a fixed notice: clicking no longer
                    // opens the page, the close icon is hidden and the text is top-aligned.
                    if (WELRITEC.HomePage.Controller.BiddingDocumentInfoController.Instance.GeIsShowTip() == "01")
                    {
                        lblTip.Click -= lblTip_Click;
                        lblTip.Size = new Size(1313, 88);
                        pnlMessage.Visible = true;
                        lblTip.TextAlign = ContentAlignment.TopLeft;
                        picCloseTip.Visible = false;
                        // The text comes from the key "dingbutishi"; the long literal is used only
                        // when the key gives nothing.
                        lblTip.Text = Consts.Instance.GetValueByKey("dingbutishi", "温馨提示：投标文件以密文形式上传，开标解密之前，任何人都无法看到，请放心投标。" +
                            "强烈建议您在投标截止日期的前一工作日前完成投标，以免集中在投标截止日投标出现包括但不限于互联网信号不稳定、操作不熟练等问题，影响投标。" +
                            "如未按前述投标建议日期进行投标，出现包括但不限于网络信号不稳定、操作不熟练等问题，导致投标不成功、虽联系客服但客服来不及排查处理的，由投标人自担全部不利后果。" +
                            "\r\n每天 18：00 到 20：00 是系统维护时间，请勿在此期间投标。\r\n强烈建议您在法定工作日工作时间（8：00 - 12：00、13：00 - 17：00）操作，以便有问题可以及时联系客服进行处理。");

                        // Width follows the panel first, then the panel grows to the label's
                        // 88-pixel height so the multi-line notice fits.
                        lblTip.Width = pnlMessage.Width;
                        pnlMessage.Height = lblTip.Height;
                    }
                    else
                    {
                        // In this branch lblTip_Click stays attached, so clicking the binding
                        // notice opens the introduction page.
                        lblTip.Text = Consts.Instance.GetValueByKey("NotBinddingQRCode", "参与项目（投标）需要使用中招互连APP扫码，还未办理请及时办理以免影响您参与项目，如已办理请忽略");
                    }
                }
                else
                {
                    pnlMessage.Visible = false;
                }

                // Lists, counts and greeting load only after the banner is decided.
                this.InitForm();

                //用户类型的判断处理
                switch (WELRITEC.BaseLibrary.Common.PlatFormInfo.PlatFormType)
                {
                    // Type "01" also loads the two right-hand modules into their tab containers
                    // and target panels.
                    case "01":
                        InitTenderAndPurchaseList(Consts.ModuleType.BottomRight, ctrlTabTitleContainerRecentMessage, panelEx4);
                        InitTenderAndPurchaseList(Consts.ModuleType.TopRight, ctrlTabTitleContainerProjectInformationOutLine, pnlMyProject);
                        break;
                    default:
                        // Other platform types hide the two right-hand tab strips and load the
                        // my-project navigator by calling the label's click handler directly.
                        ctrlTabTitleContainerRecentMessage.Visible = false;
                        ctrlTabTitleContainerProjectInformationOutLine.Visible = false;
                        label12_Click(label12, new EventArgs());//模拟点击事件
                        break;
                }
                // When enabled, the subscription form is shown modally, so the message polling
                // below starts only after it closes.
                if (InitController.Instance.GetIsShowValueAddedServices())//是否显示增值服务功能提醒预约窗口
                {
                    Form subForm = InitController.Instance.ShowSubscribeForm();
                    if (subForm != null)
                        subForm.ShowDialog(this);
                }

                // 启动消息处理
                MessageController.Instance.ReturnMessages += Instance_ReturnMessages;
                // Subscription comes before the start call, so the first returned message already
                // reaches Instance_ReturnMessages.
                MessageController.Instance.StartGetMessage();
            }
        }

        private void Instance_ReturnMessages(MeetingInfoZZ obj)
        {
            // A stream address means a video-meeting invite; otherwise SystemId is shown as the
            // text.
            if (!string.IsNullOrEmpty(obj.StreamAddressIp))
            {
                lblMessages.Text = $"项目【{obj.TenderProjectName}】邀请您进行视频会议，请您点击此处立即入会。";
            }
            else if (!string.IsNullOrEmpty(obj.SystemId))
            {
                lblMessages.Text = $"{obj.SystemId}";
            }
            else
            {
                // With neither field set, the message is logged and not stored, so lblMessages and
                // its Tag keep the previous entry.
                Comm.Library.Log.LogHelper.WriteLog("没有消息内容");
                return;
            }

            // The Tag holds the id that lblMessages_Click uses to find this entry in messages;
            // only the newest message is displayed, while all are kept.
            lblMessages.Tag = obj.RealId;
            messages.Add(obj);
        }

        private void InitForm()
        {
            try
            {
                // Sets the shared loading flag before any list is built.
                WELRITEC.FormBase.Common.FormBaseConsts.HasLoading = true;

                ResetForm();

                // Returns at once; the counts arrive later from the worker thread.
                InitTopInfo();

                // The top module always loads; the bottom documents module loads only when the
                // system config does not hide it.
                InitTenderAndPurchaseList(Consts.ModuleType.Top, ctrlTabTitleContainerNotice, pnlNoticeList);

                if (WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetIsHidePurchaseBiddingDocuments())
                {
                    pnlBiddingDocument.Visible = false;
                }
                else
                {
                    InitTenderAndPurchaseList(Consts.ModuleType.Bottom, ctrlTabTitleContainerBottom, pnlBiddingDocuments);
                }

                InitUserInfo();
            }
            catch (Exception ex)
            {
                // Any step that throws skips the steps after it; the error is logged.
                Comm.Library.Log.LogHelper.WriteLog("首页-初始化失败", ex);
            }
            finally
            {
                // Runs even after a failure, so the cover matches the login state the controller
                // reports.
                pnlNoLogin.Visible = !WELRITEC.HomePage.Controller.InitController.Instance.IsLogin();
            }

        }

        /// <summary>
        /// 重置Form状态
        /// 
        /// </summary>
        private void ResetForm()
        {
            // Resets the shared thread helper before new lists start loading.
            WELRITEC.HomePage.Utilitys.ThreadHelper.Instance.Reset();
        }

        private void InitUserInfo()
        {
            // Example: RealName "A" gives "欢迎您，A!"; an empty RealName gives plain "欢迎您".
            if (Consts.MeberShip != null && Consts.MeberShip.LoginAccount != null)
            {
                if (!string.IsNullOrEmpty(Consts.MeberShip.LoginAccount.RealName))
                {
                    lblName.Text = "欢迎您，" + Consts.MeberShip.LoginAccount.RealName + "!";
                }
                else
                {
                    lblName.Text = "欢迎您";
                }
                // When this setting is on and OrganizationName is non-empty, the company name
                // replaces the personal name in the greeting.
                if (WELRITEC.HomePage.Controller.BiddingDocumentInfoController.Instance.GetAppSettingWelcomeUsingCompanyName()) 
                {
                    //当AppSetting中bolWelcomeUsingCompanyName为true时，直接显示单位名称
                    if (!string.IsNullOrEmpty(Consts.MeberShip.LoginAccount.OrganizationName))
                    {
                        lblName.Text = "欢迎您，" + Consts.MeberShip.LoginAccount.OrganizationName + "!";
                    }
                }

            }
        }
        /// <summary>
        /// 刷新招标公告及招标文件的数据
        /// 用于在关闭了招投标文件的窗体后更新数据
        /// </summary>
        internal void RefreshData()
        {
            // Replays the last selected tab; after a 更多 click categoryType is "", so only a plugin
            // named "" would be refreshed.
            this.RefreshTabList(this.categoryType);
        }
        #region TabTitleContainer   初始化ProjectDetailInfo信息  

        /// <summary>
        /// 初始化ProjectDetailInfo信息  
        /// 通过分类名称获取项目详细信息列表变量获取
        /// </summary>
        private void InitTenderAndPurchaseList(Consts.ModuleType moduleType, WELRITEC.FormBase.Controls.TabEx.CtrlTabTitleContainer tabControl, Control listControl)
        {
            try
            {
                // This field is overwritten on every call, so it holds only the most recently
                // loaded module's list.
                projectDetailInfoNavis = WELRITEC.HomePage.Controller.TabController.Instance.GetTabList(moduleType);
                // A null or empty list adds no tabs and skips tabControl.Init.
                if (projectDetailInfoNavis != null && projectDetailInfoNavis.Count > 0)
                {
                    foreach (var item in projectDetailInfoNavis)
                    {
                        // Entries with no plugin are skipped, so a tab strip can have fewer tabs
                        // than the list has entries.
                        IPlatFormPlugin iFormPlugin = WELRITEC.HomePage.Controller.PluginsController.Instance.GetPlugin(item);
                        if (iFormPlugin != null)
                        {
                            this.iPlatFormPlugins.Add(iFormPlugin);

                            // Plugin broadcasts are passed on to the host through
                            // IFormPlugin_ReceviceMessage.
                            iFormPlugin.ReceviceMessage += IFormPlugin_ReceviceMessage;

                            // Each tab gets the plugin's control, the shared list panel and the
                            // ReturnTabName callback that refreshes it on selection.
                            tabControl.AddTab(item.ProjectDetailInfoNaviName, "", item.PluginName, item.ClassType, item.Path, iFormPlugin.MainControl, listControl, ReturnTabName);

                        }
                    }
                    // Called once, after every tab is added.
                    tabControl.Init();

                }
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("初始化首页招采信息分类失败", ex);
            }

        }
        /// <summary>
        /// 插件消息广播
        /// </summary>
        /// <param name="msg"></param>
        private void IFormPlugin_ReceviceMessage(BroadcastMsg msg)
        {
            // Passes the message to the host unchanged.
            WELRITEC.HomePage.Common.Consts.Host.SendBroadcast(msg);
        }
        #endregion

        #region Form特效

        /// <summary>
        /// 去除窗体闪烁
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Windows then paints the form and all its children double-buffered, bottom to
                // top, which removes flicker when panels redraw.
                cp.ExStyle |= 0x02000000; // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }
        //点击空白处关闭标包选择
        protected override void WndProc(ref Message m)
        {
            const int WM_PARENTNOTIFY = 0x0210;//子窗口被点击时父窗口收到的消息
            // Only messages for the form's own handle are inspected; base.WndProc runs for every
            // message either way.
            if (m.HWnd == this.Handle)
            {
                switch (m.Msg)
                {
                    // Only a mouse button pressed on a child counts: Mono also sends this message when any
                    // window under the form is made or destroyed (Windows only to the direct parent).
                    case WM_PARENTNOTIFY when (m.WParam.ToInt32() & 0xFFFF) >= 0x0201:
                        WELRITEC.FormBase.ChoosePackPay.CtrlPackBackground ctrlPackBackground;
                        // Searches all nested controls under pnlMain and uses only the first
                        // control named CtrlPackBackground.
                        Control[] controlArray = pnlMain.Controls.Find("CtrlPackBackground", true);
                        if (controlArray != null && controlArray.Length > 0)
                        {
                            ctrlPackBackground = controlArray[0] as WELRITEC.FormBase.ChoosePackPay.CtrlPackBackground;
                            Point p = Control.MousePosition;
                            // A press outside the pack chooser's screen rectangle while it is
                            // visible hides it, detaches it from its parent and disposes it;
                            // presses inside leave it open.
                            if (!controlArray[0].RectangleToScreen(controlArray[0].ClientRectangle).Contains(p) && ctrlPackBackground.Visible)
                            {
                                ctrlPackBackground.Visible = false;
                                ctrlPackBackground.Parent.Controls.Remove(ctrlPackBackground);
                                ctrlPackBackground?.Dispose();
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
            base.WndProc(ref m);
        }
        #endregion

        #region  登录

        private void labGoLogin_Click(object sender, EventArgs e)
        {
            // Sends the login broadcast only while no account is logged in; both the picture and
            // the label use this handler.
            if (Consts.MeberShip == null || Consts.MeberShip.LoginAccount == null)
            {
                WELRITEC.AppFrame.BroadcastMsg msg = new BroadcastMsg();
                msg.SenderName = "welritec_homepage";
                msg.Data = "";
                msg.Action = "login";
                WELRITEC.HomePage.Common.Consts.Host.SendBroadcast(msg);
            }
        }
        #endregion

        #region  点击更多的按钮的处理

        /// <summary>
        /// 招采公告（点击 更多）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblMoreTPList_Click(object sender, EventArgs e)
        {
            // Default index "0"; only "InventInfo" selects "1", so any other tab name opens index
            // 0.
            string index = "0";
            // The selected tab name is used as both arguments for platform "01".
            categoryType = ctrlTabTitleContainerNotice.CurrentTabName;

            //用户类型的判断处理
            switch (WELRITEC.BaseLibrary.Common.PlatFormInfo.PlatFormType)
            {
                case "01":
                    WELRITEC.HomePage.Controller.PluginsController.Instance.EnterBiddingAndProcurementProject(categoryType, categoryType);
                    break;
                default:
                    if (categoryType == "BiddingInfo")
                    {
                        index = "0";
                    }
                    else if (categoryType == "InventInfo")
                    {
                        index = "1";
                    }
                    WELRITEC.HomePage.Controller.PluginsController.Instance.EnterMoreInfo(index);
                    break;
            }
            // Cleared after the jump, so a later RefreshData refreshes no tab by name.
            categoryType = "";

        }
        /// <summary>
        /// 招采文件(点击  更多）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblMoreBiddingDocuments_Click(object sender, EventArgs e)
        {
            //用户类型的判断处理
            switch (WELRITEC.BaseLibrary.Common.PlatFormInfo.PlatFormType)
            {
                case "01":
                    // Only platform "01" reads the bottom tab name; other types open a fixed
                    // more-info category.
                    categoryType = ctrlTabTitleContainerBottom.CurrentTabName;

                    WELRITEC.HomePage.Controller.PluginsController.Instance.EnterBiddingAndProcurementProject(categoryType, categoryType);
                    break;
                default:
                    WELRITEC.HomePage.Controller.PluginsController.Instance.EnterMoreInfo(WELRITEC.ProjectManagerCommonInfo.Common.Explains.BulletinTypeExplain.BiddingDocumentsMoreInfo);
                    break;
            }
            categoryType = "";
        }

        #endregion

        private void panelEx8_SizeChanged(object sender, EventArgs e)
        {
            // Centers the empty-data placeholder, e.g. a 432×197 panel and a 200×117 placeholder
            // give (116, 40).
            pnlNoData.Location = new Point((pnlMyProject.Width - pnlNoData.Width) / 2, (pnlMyProject.Height - pnlNoData.Height) / 2);
        }
        /// <summary>
        /// 进入当前我参与的项目
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void label8_Click(object sender, EventArgs e)
        {
            // Opens the project list under the fixed key "InquiryCan".
            WELRITEC.HomePage.Controller.PluginsController.Instance.EnterBiddingAndProcurementInfo("InquiryCan");
        }
        /// <summary>
        /// 调用智能客服
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblCallCustomerService_Click(object sender, EventArgs e)
        {
            try
            {
                //注:下面的方案在没有登录的情况下也可显示智能客服
                string url = Path.GetDirectoryName(this.GetType().Assembly.Location);
                // Climbs two folders above the assembly's folder, then appends
                // utils\welritec_help\WELRITEC.HelpCenter.exe.
                url = Directory.GetParent(Directory.GetParent(url).FullName).FullName;
                string customerAssemblyFilePath = Path.Combine(url, "utils\\welritec_help\\WELRITEC.HelpCenter.exe"); //这里最后放到utils文件夹下里
                
                // Loads the executable as an assembly and creates the form by type name; a null
                // result or an object that is not a Form shows nothing.
                object obj = Assembly.LoadFile(customerAssemblyFilePath).CreateInstance("WELRITEC.HelpCenter.FrmShowCustomerService");
                if (obj != null)
                {
                    Form frm = obj as Form;
                    if (frm != null)
                    {
                        frm.ShowDialog(this);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any load or show failure gives the user a busy message and logs the exception.
                MessageBox.Show(this, "客服正忙，请稍后再试", "消息");
                Comm.Library.Log.LogHelper.WriteLog("加载智能客服失败", ex);
            }
        }

        /// <summary>
        /// 招标文件（我的项目）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void label12_Click(object sender, EventArgs e)
        {
            try
            {
                WELRITEC.BiddingProject.BLL.Model.MainNavi mainNaviTemp = null;
                // Once created, the navigator is only refreshed; the setup below runs on the first
                // successful call.
                if (iMainNavigate != null)
                {
                    iMainNavigate.RefreshData();
                    
                }
                else
                {
                    // Fills mainNaviTemp by ref; a null navigator leaves the tab empty and the
                    // next click tries again.
                    iMainNavigate = WELRITEC.HomePage.Controller.TabController.Instance.GetMyProjectMainNavigate(ref mainNaviTemp);
                    if (iMainNavigate == null)
                        return;

                    label12.Text = mainNaviTemp.NaviName;

                    // Removing before adding keeps one handler even if setup runs again.
                    iMainNavigate.ReceviceMessage -= ReceviceMessage;
                    iMainNavigate.ReceviceMessage += ReceviceMessage;

                    iMainNavigate.MainControl.Dock = DockStyle.Fill;
                    iMainNavigate.MainControl.Visible = true;
                    // Parent is set after Dock and Visible, so the control fills pnlMyProject and
                    // is raised above the no-data placeholder.
                    iMainNavigate.MainControl.Parent = pnlMyProject;
                    iMainNavigate.MainControl.BringToFront();
                    // The condition message with the navigator's EnName and the NaviInfo are both
                    // set before Init, so Init sees them.
                    BroadcastMsgForPM conditionSetting = new BroadcastMsgForPM();
                    conditionSetting.Data = mainNaviTemp.EnName;
                    iMainNavigate.NaviInfo = mainNaviTemp;
                    iMainNavigate.SendMessage(conditionSetting);
                    iMainNavigate.Init();
                }

            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("首页-招采项目加载失败", ex);
            }

        }

        /// <summary>
        /// 处理来自插件的消息
        /// </summary>
        /// <param name="msg"></param>
        private void ReceviceMessage(BroadcastMsgForPM msg)
        {
            // Exceptions and a project's 查看详情 are forwarded to the main window. Every other
            // action is ignored here.
            switch (msg.Action)
            {
                // Pack choice, auction, bid key and bid viewing need no action on the home page.
                case BroadcastMsgForPM.BroadcaseActionType.ShowPackState://标包选择
                case BroadcastMsgForPM.BroadcaseActionType.Auction://竞价
                case BroadcastMsgForPM.BroadcaseActionType.OpenBidKeyPassword://开标密钥
                case BroadcastMsgForPM.BroadcaseActionType.ViewBriedBid://查看标书
                    break;
                case BroadcastMsgForPM.BroadcaseActionType.Exception://异常
                case BroadcastMsgForPM.BroadcaseActionType.VIEW_DETAIL:
                    WELRITEC.HomePage.Controller.PluginsController.Instance.SendMessageToMain(msg);
                    break;
                case BroadcastMsgForPM.BroadcaseActionType.ReturnBuyList://购买成功
                    break;
                default:
                    break;

            }
        }

        private void labelRound5_Click(object sender, EventArgs e)
        {
            try
            {
                string url = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetQQServiceUrl();
                // An empty URL shows a failure message and logs; otherwise the URL is opened by
                // the system's default handler.
                if (url != "")
                {
                    System.Diagnostics.Process.Start(url);
                }
                else
                {
                    MessageBox.Show("QQ接入失败，请稍后再试");
                    Comm.Library.Log.LogHelper.WriteLog("获取QQ服务地址urlQQ：" + url);
                }
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog(ex.Message + ex);
            }
        }

        private void lblHelp_Click(object sender, EventArgs e)
        {
            string helpType = "";


            // Platform "01" ignores the sender and opens the message page; every other type opens
            // a help page.
            switch (WELRITEC.BaseLibrary.Common.PlatFormInfo.PlatFormType)
            {
                //供应商端
                default:
                    if (sender != null)
                    {
                        // The exact-type check means lblHelpMore, a plain Label, keeps helpType ""
                        // and opens the help page with no topic.
                        if (sender.GetType() == typeof(Comm.Controls.VCL.LabelRound))
                        {
                            Comm.Controls.VCL.LabelRound labelRound = sender as Comm.Controls.VCL.LabelRound;
                            switch (labelRound.Name)
                            {
                                case "lblQuickStart":
                                    helpType = "00";//快速入门指南
                                    break;
                                case "lblHowParticipate":
                                    helpType = "01";//如何参与项目
                                    break;
                                case "lblMakeBidDocuments":
                                    helpType = "02";//如何制作投标文件
                                    break;
                                case "lblOnlineBidding":
                                    helpType = "03";//在线投标
                                    break;
                                case "lblRemoteBidOpening":
                                    helpType = "04";//远程开标
                                    break;
                                case "lblProblems":
                                    // When the help-image setting is "01", 常见问题 reuses topic "01"
                                    // instead of "05".
                                    if (WELRITEC.HomePage.Controller.BiddingDocumentInfoController.Instance.GetAppSettingSetHelpImg() == "01")
                                    {
                                        helpType = "01";//常见问题--按原有的如何参与项目处理
                                        break;
                                    }

                                    helpType = "05";//常见问题
                                    break;
                                default:
                                    break;
                            }

                        }
                    }
                    WELRITEC.HomePage.Controller.PluginsController.Instance.EnterHelpInfo(helpType);
                    break;
                case "01":
                    WELRITEC.HomePage.Controller.PluginsController.Instance.EnterMessageInfo();
                    break;
            }

        }

        /// <summary>
        /// 导出承诺书
        /// </summary>
        private void ExportFile()
        {
            // The template is expected under Config next to this assembly.
            string filePath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(this.GetType().Assembly.Location), @"Config\承诺书.doc");
            if (File.Exists(filePath))
            {
                try
                {
                    string error = "";
                    string instancePath = "";
                    // On success instancePath names the exported file's location, which is opened
                    // only if the user answers Yes.
                    if (WELRITEC.ProjectManagerCommonInfo.Controller.ExportController.Instance.ExportFile(filePath, out error, out instancePath, null))
                    {
                        string message = "已经成功为您导出承诺书模板，是否打开目录查看？";
                        string title = "导出文件成功！";
                        if (MessageBox.Show(message, title, MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                        {
                            System.Diagnostics.Process.Start(instancePath);
                            Comm.Library.Log.LogHelper.WriteLog("导出承诺书模板成功路径为：" + instancePath);

                        }
                    }
                    else
                    {
                        // A failed export with an empty error text shows nothing and logs nothing.
                        if (!string.IsNullOrEmpty(error))
                        {
                            MessageBox.Show(this, "导出承诺书模板发生错误", "提示");
                            Comm.Library.Log.LogHelper.WriteLog(error);
                        }
                    }

                }
                catch (Exception ex)
                {
                    Comm.Library.Log.LogHelper.WriteLog("导出承诺书模板发生错误：", ex);
                }
            }
            else
            {
                MessageBox.Show(this, "承诺书模板不存在!");
                Comm.Library.Log.LogHelper.WriteLog("承诺书模板不存在：" + filePath);
            }
        }


        private void lblWeiXin_Click(object sender, EventArgs e)
        {
            try
            {
                string url = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetWeiXinServiceUrl();
                // An empty URL shows a failure message and stops before the dialog opens.
                if (url == "")
                {
                    MessageBox.Show("WeiXin接入失败，请稍后再试");
                    Comm.Library.Log.LogHelper.WriteLog("获取WeiXin服务地址urlWeiXin：" + url);
                    return;
                }
                // The using block disposes the dialog after it closes.
                using (WELRITEC.HomePage.View.Controls.CtrlForWeiXin ctrlForWeiXin = new Controls.CtrlForWeiXin(url))
                {
                    ctrlForWeiXin.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog(ex.Message + ex);
            }
        }

        /// <summary>
        /// Clicking the greeting does nothing.
        /// </summary>
        private void lblName_Click(object sender, EventArgs e)
        {
        }

        private void lblTip_Click(object sender, EventArgs e)
        {
            string url = "";
            try
            {
                // Any failure, including an unusable URL, shows the default-browser hint and logs.
                url = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetAppIntroduceUrl();

                System.Diagnostics.Process.Start(url);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "打开办理页面失败，请设置默认浏览器后重试！");
                Comm.Library.Log.LogHelper.WriteLog("首页-打开中招互连网页失败", ex);
            }


        }

        private void picCloseTip_Click(object sender, EventArgs e)
        {
            // Hides the banner for this session only; nothing is saved.
            pnlMessage.Visible = false;
        }

        private void LblOnlineService_Click(object sender, EventArgs e)
        {
            // Opens the online service through the plugins controller.
            WELRITEC.HomePage.Controller.PluginsController.Instance.EnterOnlineService();
        }

        /// <summary>
        /// 配置帮助中心布局样式
        /// </summary>
        private void SetHelpCenterStyle()
        {
            //1、带客服图标，无视频图标
            //2、有客服视频图标，无客服图标
            if (WELRITEC.HomePage.Controller.BiddingDocumentInfoController.Instance.SetOnlineHelpCenter())
            {
                ///①带客服图标（左上角），无视频图标---第一种

                //取消表格
                panel1.Visible = false;
                // Layout one: only the online-service button panel fills the area, and the help
                // grids are hidden and undocked so they take no space.
                lblHelpMore.Visible = false;
                PnlOnlyOnlineSerivce.Visible = true;
                PnlOnlyOnlineSerivce.Dock= DockStyle.Fill;

                pnlTopHelp.Visible = false;
                pnlTopHelp.Dock = DockStyle.None;
                pnlBottomHelp.Visible = false;
                pnlBottomHelp.Dock= DockStyle.None;
            }
            else
            {
                // Layout two: the top grid fills and the bottom grid docks at the bottom, each a
                // row of three help buttons.
                panel1.Visible = true;
                lblHelpMore.Visible = true;

                pnlTopHelp.Visible = true;
                pnlTopHelp.Dock = DockStyle.Fill;
                pnlBottomHelp.Visible = true;
                pnlBottomHelp.Dock = DockStyle.Bottom;
                PnlOnlyOnlineSerivce.Visible = false;
                PnlOnlyOnlineSerivce.Dock = DockStyle.None;

                if (WELRITEC.HomePage.Controller.BiddingDocumentInfoController.Instance.GetAppSettingSetHelpImg() == "01")
                {
                    ///第二种
                    tableLayoutPanel2.Controls.Clear();
                    // With help-image "01", each grid is emptied and only one button panel is
                    // re-added in the middle column (quick start on top, common problems below);
                    // ColumnCount stays 3.
                    tableLayoutPanel2.ColumnCount = 3;
                    tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
                    tableLayoutPanel2.Controls.Add(panelEx11, 1, 0);
                    tbpnlBottom.Controls.Clear();
                    tbpnlBottom.ColumnCount = 3;
                    tbpnlBottom.ColumnStyles.Add(new ColumnStyle(SizeType.Percent));
                    tbpnlBottom.Controls.Add(panelEx20, 1, 0);

                }
            }
        }
        private void lblSMSTest_Click(object sender, EventArgs e)
        {
            // The SMS test form is modal and disposed when it closes.
            using (WELRITEC.SMSTest.FrmSMSTest frmSMSTest = new WELRITEC.SMSTest.FrmSMSTest())
            {
                frmSMSTest.ShowDialog(this);
            }
        }

        private void lblAppDownload_Click(object sender, EventArgs e)
        {
            // The service URL's "/bidprocurement/" part is removed, so "X/bidprocurement/" becomes
            // "X".
            string strUrl = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetServiceUrl().Replace("/bidprocurement/", "");

            // Gives "X/pdfTool/dist/web/viewer.html?file=X/pdfwj/supplierAppUseGuide.pdf", opened
            // with the default handler.
            string url= string.Format(@"{0}/pdfTool/dist/web/viewer.html?file={0}/pdfwj/supplierAppUseGuide.pdf",strUrl);
            Process.Start(url);

        }

        private void ArrangeButtons()
        {
            int start = 0;//初始位置
            int width = 0;//按钮所占宽度
            Control.ControlCollection controlCollection = panelEx1.Controls;
            // Walks backwards so RemoveAt does not skip entries; controls whose Visible reads
            // false are removed from panelEx1 for good.
            for (int i=controlCollection.Count-1;i>=0;i--)
            {
                if (!controlCollection[i].Visible)
                {
                    controlCollection.RemoveAt(i);
                }
                else
                {
                    width += controlCollection[i].Width;
                }
            }
            // Equal gaps: with widths 100, 100 and 126 in a 424-wide panel, (424 − 326) / 4 = 24
            // in integer division.
            start = (panelEx1.Width - width) / (controlCollection.Count + 1);
            width = start;
            // Placed from the last control to the first, e.g. lblOnlineService at 24, lblSMSTest
            // at 148 and lblAppDownload at 272; Y is kept.
            for (int i = controlCollection.Count - 1; i >= 0; i--)
            {
                controlCollection[i].Location = new Point(start, controlCollection[i].Location.Y);
                start = start + controlCollection[i].Width+width;
            }
        }

        private void lblMessagesMore_Click(object sender, EventArgs e)
        {
            // Opens the message list form, owned by this form.
            MessageController.Instance.ShowMessageForm(this);
        }

        /// <summary>
        /// 开启会议
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblMessages_Click(object sender, EventArgs e)
        {
            try
            {
                // The Tag is set only by Instance_ReturnMessages; before any message arrives it is
                // null, and the resulting exception is caught and logged.
                MeetingInfoZZ meetingInfoZZ = messages.Find(x => x.RealId == ((Label)sender).Tag.ToString() );
                if (meetingInfoZZ != null)
                {
                    // Only entries with a proxy URL start a meeting; other messages do nothing on
                    // click.
                    if (!string.IsNullOrEmpty(meetingInfoZZ.SystemProxyUrl))
                    {
                        MessageController.Instance.StartVideoMeeting(meetingInfoZZ,this);
                    }
                }
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("点击消息事件失败", ex);
            }
        }

        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops the message controller started in FrmMain_Shown.
            MessageController.Instance.CloseMessage();
        }
    }
}
