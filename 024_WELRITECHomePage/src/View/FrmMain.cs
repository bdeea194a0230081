/*
 * Home-page form. After login it fills tabbed list areas with plugins supplied by TabController
 * and PluginsController, shows project counts, and routes each "more" or help click to a
 * PluginsController entry point chosen by PlatFormInfo.PlatFormType. The constructor sets shared
 * Consts values and picks the help-center layout. Load arranges the service buttons and shows the
 * not-logged-in panel when there is no account. Shown does its work only for a logged-in account,
 * running InitForm and then the platform-specific modules. Every plugin placed in a tab is kept in
 * iPlatFormPlugins, so RefreshTabList can find it by PluginName when a tab reports back through
 * the ReturnTabName callback.
 */
using System.Windows.Forms;
using System;
using Comm.Controls.VCL;
using WELRITEC.HomePage.View.Controls;
using WELRITEC.ProjectManagerV2Models;
using System.Collections.Generic;
using WELRITEC.BiddingProject.BLL.Interface;
using WELRITEC.BiddingProject.BLL.Model;
using WELRITEC.BaseLibrary.Common;
using WELRITEC.PlatFormPlugin;
using WELRITEC.HomePage.Common;
using WELRITEC.Membership;
using WELRITEC.ProjectManagerCommonInfo.Common.Explains;
using WELRITEC.HttpWebRequestUtils.Common;
using WELRITEC.BiddingDocumentsService;
using WELRITEC.ProjectService;
using WELRITEC.HomePage.View.Controls.ProjectCountInfo;
using WELRITEC.HomePage.View.Controls.MessageInfo;
using WELRITEC.HomePage.View.Controls.CtrlBiddingDocument;
using WELRITEC.HomePage.Controller;
using WELRITEC.HomePage.Controller.MessageInfo;
using WELRITEC.HomePage.Utilitys;
using System.IO;
using Comm.Library.Log;
using WELRITEC.HomePage.Controller.PopularityInfo;
using WELRITEC.HomePage.View.Controls.RecentBid;
using WELRITEC.BiddingInfoService;
using WELRITEC.AppFrame;
using WELRITEC.FormBase.Common;
using WELRITEC.FormBase.Controls.TabEx;

namespace WELRITEC.HomePage.View
{
    /// <summary>
    /// 首页
    /// </summary>
    public partial class FrmMain : Form
    {
        /// <summary>
        /// RefreshTabList sets this to the tab name most recently reported, and each "more" click
        /// resets it to "". RefreshData passes it back to RefreshTabList.
        /// </summary>
        string categoryType = "";     //用于保存点击更多时，所在的页
        /// <summary>
        /// The constructor assigns RefreshTabList here, and InitTenderAndPurchaseList hands this
        /// delegate to every tab through AddTab, so tabs report their plugin name back to this
        /// form.
        /// </summary>
        Action<string> ReturnTabName = null;    //用于从通用模块向首页返回当前位置，记录最新位置
        /// <summary>
        /// Each InitTenderAndPurchaseList call overwrites this, so it holds only the list of the
        /// module loaded last.
        /// </summary>
        private List<ProjectDetailInfoNavi> projectDetailInfoNavis = null;//招标采购页的展示信息
        /// <summary>
        /// Grows with each InitTenderAndPurchaseList call. RefreshTabList searches it by
        /// PluginName, and List.Find returns the first match.
        /// </summary>
        private List<IPlatFormPlugin> iPlatFormPlugins = null; //招采控件信息
        /// <summary>
        /// Stays null until label12_Click first loads the my-project navigator. After that, clicks
        /// only call its RefreshData.
        /// </summary>
        private IMainNavigate iMainNavigate = null; //我的项目控件
        /// <summary>
        /// 初始化
        /// </summary>
        public FrmMain()
        {
            // Must run first, because the lines below read designer controls such as
            // ctrlProjectList, tlpProjectCount and lblTip.
            InitializeComponent();
            // Consts.StartUp becomes the folder that contains this assembly.
            Consts.StartUp = Directory.GetParent(this.GetType().Assembly.Location).FullName;

            // Removing before adding leaves exactly one subscription. Removing a handler that is
            // not attached does nothing.
            ctrlProjectList.RefreshCount -= RefreshProjectListCount;
            ctrlProjectList.RefreshCount += RefreshProjectListCount;    //开标大厅注册刷新消息的事件

            //招采项目模板详细信息
            CtrlBiddingItem cbi = new CtrlBiddingItem();
            // A throwaway item is created only to read its designed height into Consts.
            Consts.BiddingItemControlHeight = cbi.Height;
            //招采项目模板高度的初始值

            //文件下载模板详细信息
            CtrlBiddingDocumentsItem cbdi = new CtrlBiddingDocumentsItem();
            // Stores the item width plus its left and right margins. For example, width 200 with
            // margins 3 and 3 gives 206.
            Consts.BiddingDocumentItemControlWidth = cbdi.Width + cbdi.Margin.Left + cbdi.Margin.Right;
            //文件下载模板长度的初始值
            ReturnTabName = RefreshTabList;
            iPlatFormPlugins = new List<IPlatFormPlugin>();

            // On platform type "01" the count table is hidden, although InitTopInfo still fills
            // its two items.
            if (PlatFormInfo.PlatFormType == "01")//隐藏潜在项目统计信息数据
            {
                tlpProjectCount.Visible = false;
            }

            // When OpenBidTip returns true, the tip banner loses its tooltip and its close
            // picture, so the user cannot dismiss it.
            if (BiddingDocumentInfoController.Instance.OpenBidTip())
            {
                //开标大厅
                toolTip1.SetToolTip(lblTip, "");    //bug20889
                picCloseTip.Visible = false;
            }


            //强制刷新顶部帮助中心的展示样式
            SetHelpCenterStyle();
        }
        //附加消息，用于在控件发生变化时，将需要刷新的控件名称以字符串格式带回，用于刷新
        private void RefreshTabList(string obj)
        {
            // objModule is static, so refreshes from every FrmMain instance are serialized on the
            // same lock.
            lock (objModule)
            {
                try
                {
                    // Stored before the lookup, so RefreshData can replay the name even when no
                    // plugin matches it.
                    categoryType = obj;    //附加消息，用于点击更多时保存当前页

                    // Find returns the first plugin with this PluginName, or null when there is
                    // none, and in that case nothing is sent.
                    IPlatFormPlugin iPlatFormPlugin = iPlatFormPlugins.Find(x => x.PluginName == obj);  //查找控件列表中相同的名称
                    if (iPlatFormPlugin != null)//找到相同的控件，通知控件刷新数据
                    {
                        // The plugin first receives a message whose only field set here is Flags =
                        // "homepage", then is told to refresh its data.
                        BroadcastMsg msg = new BroadcastMsg();
                        msg.Flags = "homepage";
                        iPlatFormPlugin?.SendMessage(msg);
                        iPlatFormPlugin?.RefreshData();
                    }
                }
                catch (Exception ex)
                {
                    // Any exception thrown by the plugin is logged with the tab name and
                    // swallowed, so one failing tab does not break the caller.
                    LogHelper.WriteLog("首页底部左侧tab页刷新失败---" + obj + "---", ex);
                }
            }
        }
        private void RefreshProjectListCount(string arg1, string arg2)
        {
            // ctrlProjectList raises RefreshCount with the count text as the first argument. The
            // second argument is not used here.
            lblProjectCount.Text = arg1;
        }
        /// <summary>
        /// 首页当前招标项目信息
        /// </summary>
        private void InitTopInfo()
        {
            // The count request runs on a thread-pool thread so Shown is not held up, and the cpci
            // Init calls are made from that thread.
            System.Threading.ThreadPool.QueueUserWorkItem(d =>
            {
                Dictionary<string, string> dicResult = ProjectCountController.Instance.GetMyProjectsCount();
                if (dicResult != null)
                {
                    // Each item is updated only when its key is present. A missing key leaves that
                    // item as the designer built it.
                    if (dicResult.ContainsKey("todayOpening"))
                    {
                        cpciTodayOpening.Init(Consts.TodayOpeningStr, dicResult["todayOpening"], true);
                    }

                    if (dicResult.ContainsKey("myInvite"))
                    {
                        cpciMyInvite.Init(Consts.MyInviteStr, dicResult["myInvite"], true);
                    }
                }
                else
                {
                    // A null result shows "-" in both items. The last argument differs between the
                    // two calls: true for today's openings, false for invitations.
                    cpciTodayOpening.Init(Consts.TodayOpeningStr, "-", true);
                    cpciMyInvite.Init(Consts.MyInviteStr, "-", false);
                    LogHelper.WriteLog("没有获取到统计信息");
                }
            });
        }

        /// <summary>
        /// 首页加载完成事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmMain_Load(object sender, EventArgs e)
        {
            // Runs on every Load, before the login check, so the service buttons are laid out even
            // when nobody is logged in.
            ArrangeButtons();

            // Without a membership or login account, pnlNoLogin fills the form and is brought in
            // front of pnlMain, covering it.
            if (Consts.MeberShip == null || Consts.MeberShip.LoginAccount == null)
            {
                pnlNoLogin.Visible = true;
                pnlNoLogin.Dock = DockStyle.Fill;
                pnlNoLogin.BringToFront();
            }
        }


        /// <summary>
        /// 窗体显示后，开始初始化菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmMain_Shown(object sender, EventArgs e)
        {
            // Shown does nothing at all unless an account is logged in.
            if (Consts.MeberShip != null && Consts.MeberShip.LoginAccount != null)
            {
                // Reads the binding status through Membership.GetIMemberShip, not through
                // Consts.MeberShip. Any status other than "01" puts the configured notice text
                // into lblTip; "01" hides pnlMessage.
                if (WELRITEC.Membership.Membership.GetIMemberShip().LoginAccount.BindingStatus != "01")
                {
                    lblTip.Text = Consts.Instance.GetValueByKey("NotBinddingQRCode", "参与项目（投标）需要使用中招互连APP扫码，还未办理请及时办理以免影响您参与项目，如已办理请忽略");
                }
                else
                {
                    pnlMessage.Visible = false;
                }
                // InitForm loads the two left-hand modules before the platform-specific right-hand
                // modules below.
                InitForm();

                switch (PlatFormInfo.PlatFormType)
                {
                    // Platform "01" loads two more tab modules into the right column. Every other
                    // platform hides those tab headers and loads the my-project navigator
                    // directly, by calling label12's click handler.
                    case "01":
                        InitTenderAndPurchaseList(Consts.ModuleType.BottomRight, ctrlTabTitleContainerRecentMessage, panelEx4);
                        InitTenderAndPurchaseList(Consts.ModuleType.TopRight, ctrlTabTitleContainerProjectInformationOutLine, pnlMyProject);
                        break;
                    default:
                        ctrlTabTitleContainerRecentMessage.Visible = false;
                        ctrlTabTitleContainerProjectInformationOutLine.Visible = false;    //隐藏相关信息模块
                        label12_Click(label12, new EventArgs());//默认加载我的项目
                        break;
                }

                // The subscribe form is shown modally, so Shown does not return until the user
                // closes it.
                if (InitController.Instance.GetIsShowValueAddedServices())
                {
                    Form frm = InitController.Instance.ShowSubscribeForm();
                    if (frm != null)
                    {
                        frm.ShowDialog(this);
                    }
                }
            }
        }

        /// <summary>
        /// 加载界面初始化
        /// </summary>
        private void InitForm()
        {
            try
            {
                // Set at the start of loading. This file never clears it.
                FormBaseConsts.HasLoading = true; //开始初始化标识

                // Resets ThreadHelper before any new work is queued by the steps that follow.
                ResetForm();
                InitTopInfo();


                // The top module (tender and purchase lists) is loaded before the bottom module
                // (file downloads). Both share iPlatFormPlugins.
                InitTenderAndPurchaseList(Consts.ModuleType.Top, ctrlTabTitleContainerNotice, pnlNoticeList);    //招采目录下列表
                InitTenderAndPurchaseList(Consts.ModuleType.Bottom, ctrlTabTitleContainerBottom, pnlBiddingDocuments);    //文件下载
                InitUserInfo();//初始化用户信息
            }

            catch (Exception ex)
            {
                // Any exception skips the remaining steps. For example, if the top list throws,
                // the bottom list and the user name are not loaded.
                LogHelper.WriteLog("首页-初始化失败", ex);
            }
            finally
            {
                // Because this runs in finally, pnlNoLogin visibility always follows IsLogin, even
                // after a failure.
                pnlNoLogin.Visible = !InitController.Instance.IsLogin();
            }
        }

        /// <summary>
        /// 用户登录后，清理窗体
        /// </summary>
        private void ResetForm()
        {
            ThreadHelper.Instance.Reset();
        }

        /// <summary>
        /// 初始化菜单区登录名和角色名
        /// </summary>
        private void InitUserInfo()
        {
            if (Consts.MeberShip != null && Consts.MeberShip.LoginAccount != null)
            {
                // An empty or null RealName leaves the plain greeting without a name.
                if (!string.IsNullOrEmpty(Consts.MeberShip.LoginAccount.RealName))
                {
                    lblName.Text = "欢迎您，" + Consts.MeberShip.LoginAccount.RealName + "!";
                }
                else
                {
                    lblName.Text = "欢迎您";
                }
            }
        }
        /// <summary>
        /// 手动刷新数据接口
        /// </summary>
        internal void RefreshData()
        {
            // Replays the last tab name that a tab reported. If a "more" click has cleared it,
            // this looks up "".
            RefreshTabList(categoryType);//刷新当前页的控件
        }
        /// <summary>
        /// 初始化左侧招标、采购、文件下载和当前招标
        /// </summary>
        /// <param name="moduleType">判断传入的是top位置还是bottom位置的模块</param>
        /// <param name="tabControl">菜单容器</param>
        /// <param name="listControl">左侧招标、采购、文件下载控件</param>
        private void InitTenderAndPurchaseList(Consts.ModuleType moduleType, CtrlTabTitleContainer tabControl, Control listControl)
        {
            try
            {
                // Asks TabController for the navigation entries configured for this module
                // position.
                projectDetailInfoNavis = TabController.Instance.GetTabList(moduleType);
                // A null or empty list adds no tabs, and tabControl.Init is not called.
                if (projectDetailInfoNavis != null && projectDetailInfoNavis.Count > 0)
                {
                    foreach (var item in projectDetailInfoNavis)
                    {
                        // Entries for which PluginsController returns no plugin are skipped
                        // without logging.
                        IPlatFormPlugin iFormPlugin = PluginsController.Instance.GetPlugin(item);
                        if (iFormPlugin != null)
                        {
                            // Registered before AddTab, so a callback from the new tab can already
                            // find the plugin.
                            iPlatFormPlugins.Add(iFormPlugin);

                            //招标控件需要向主界面发送的消息全部由FormEntry向下发送消息
                            iFormPlugin.ReceviceMessage += IFormPlugin_ReceviceMessage;
                            // AddTab receives the plugin's MainControl, the list control that
                            // hosts it, and the ReturnTabName callback used for later refreshes.
                            tabControl.AddTab(item.ProjectDetailInfoNaviName, "", item.PluginName, item.ClassType, item.Path, iFormPlugin.MainControl, listControl, ReturnTabName);
                        }
                    }
                    // Init runs once, after all tabs of this module have been added.
                    tabControl.Init();
                }
                else
                { }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so a failing module leaves its area partly
                // filled or empty.
                LogHelper.WriteLog("初始化首页招采信息分类失败", ex);
            }
        }

        /// <summary>
        /// 收到控件的消息，进行下发操作
        /// </summary>
        /// <param name="msg"></param>
        private void IFormPlugin_ReceviceMessage(BroadcastMsg msg)
        {
            // Plugin messages are passed on unchanged to the host broadcast.
            Consts.Host.SendBroadcast(msg);
        }

        /// <summary>
        /// 重写父类方法，使用双缓冲区，防止闪烁问题
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // Starts from the base parameters so the form's normal styles are kept, and only
                // adds the composited bit.
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000; // Turn on WS_EX_COMPOSITED 
                return cp;
            }
        }

        /// <summary>
        /// 未登录点击去登录事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void labGoLogin_Click(object sender, EventArgs e)
        {
            // Only when nobody is logged in does this broadcast a "login" action from the home
            // page. Otherwise the click does nothing.
            if (Consts.MeberShip == null || Consts.MeberShip.LoginAccount == null)
            {
                BroadcastMsg bmsg = new BroadcastMsg();
                bmsg.SenderName = "welritec_homepage";
                bmsg.Data = "";
                bmsg.Action = "login";
                Consts.Host.SendBroadcast(bmsg);
            }
        }

        /// <summary>
        /// 点击更多进入招标与采购具体的周期类型项目列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblMoreTPList_Click(object sender, EventArgs e)
        {
            // Defaults to "0", the value used for bidding and for any unrecognised tab.
            string Type = "0";
            // Takes the tab the user last clicked in the top container.
            categoryType = ctrlTabTitleContainerNotice.currentClickTab;
            switch (WELRITEC.BaseLibrary.Common.PlatFormInfo.PlatFormType)
            {
                // Platform "01" passes the tab name as both arguments.
                case "01":
                    PluginsController.Instance.EnterBiddingAndProcurementProject(categoryType, categoryType);
                    break;
                default:
                    // Only "InventInfo" maps to "1". "BiddingInfo", an empty name and every other
                    // name give "0".
                    switch (categoryType)
                    {
                        case "InventInfo":  //采购
                            Type = "1";
                            break;
                        case "BiddingInfo": //招标
                            Type = "0";
                            break;
                        default:
                            Type = "0";
                            break;
                    }
                    PluginsController.Instance.EnterMoreInfo(Type); //参加投标
                    break;
            }
            // Cleared after navigating, so RefreshData no longer targets this tab.
            categoryType = "";
        }
        /// <summary>
        /// 点击更多进入文件下载界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblMoreBiddingDocuments_Click(object sender, EventArgs e)
        {
            // Only platform "01" reads the bottom container's current tab. Other platforms open
            // the fixed bidding-documents list.
            switch (WELRITEC.BaseLibrary.Common.PlatFormInfo.PlatFormType)
            {
                case "01":
                    categoryType = ctrlTabTitleContainerBottom.currentClickTab;
                    PluginsController.Instance.EnterBiddingAndProcurementProject(categoryType, categoryType);
                    break;
                default:
                    PluginsController.Instance.EnterMoreInfo(BulletinTypeExplain.BiddingDocumentsMoreInfo); //投标文件下载
                    break;
            }
            categoryType = "";
        }

        /// <summary>
        /// 重写回调，判断在客户端点击鼠标操作，实现点击空白处隐藏控件
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            // Only messages addressed to the form's own window are inspected.
            if (m.HWnd == this.Handle)
            {
                // The form receives WM_PARENTNOTIFY when a child window is created or destroyed,
                // or is pressed with a mouse button.
                if (m.Msg == 0x210)   //WM_PARENTNOTIFY
                {
                    //获取到控件中心之内的所有控件，是可操作位置，如果没有控件，隐藏自己
                    Control[] cs = pnlMain.Controls.Find("CtrlPackBackground", true);
                    // Controls.Find searches pnlMain recursively by the name "CtrlPackBackground".
                    // Only the first match is handled.
                    if (cs != null && cs.Length > 0)
                    {
                        WELRITEC.FormBase.ChoosePackPay.CtrlPackBackground ctrlPackBackground = cs[0] as WELRITEC.FormBase.ChoosePackPay.CtrlPackBackground;
                        // When the mouse is outside that control's screen rectangle, a visible one
                        // is hidden, removed from its parent and disposed. This makes a click
                        // elsewhere close it.
                        if (!cs[0].RectangleToScreen(cs[0].ClientRectangle).Contains(Control.MousePosition))
                        {
                            if (ctrlPackBackground.Visible)
                            {
                                ctrlPackBackground.Visible = false;
                                ctrlPackBackground.Parent.Controls.Remove(ctrlPackBackground);
                                ctrlPackBackground?.Dispose();
                            }
                        }
                    }
                }
            }
            // The base window procedure always runs, so normal handling continues whether or not
            // the control was closed.
            base.WndProc(ref m);
        }
        private static readonly object objModule = new object();

        private void panelEx8_SizeChanged(object sender, EventArgs e)
        {
            // Centres pnlNoData in pnlMyProject. For a 432×294 panel and a 200×117 box, it goes to
            // ((432−200)/2, (294−117)/2) = (116, 88).
            pnlNoData.Location = new System.Drawing.Point((pnlMyProject.Width - pnlNoData.Width) / 2, (pnlMyProject.Height - pnlNoData.Height) / 2);
        }

        /// <summary>
        /// 最近访问中更多
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void label8_Click(object sender, EventArgs e)
        {
            // Opens the bidding and procurement info entry with the key "InquiryCan".
            PluginsController.Instance.EnterBiddingAndProcurementInfo("InquiryCan");
        }
        /// <summary>
        /// 在线客服
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblCallCustomerService_Click(object sender, EventArgs e)
        {
            try
            {
                string basePath = System.IO.Path.GetDirectoryName(this.GetType().Assembly.Location);
                basePath = Directory.GetParent(Directory.GetParent(basePath).FullName).FullName;

                string startPath = Path.Combine(basePath, @"utils\welritec_help\WELRITEC.HelpCenter.exe");

                // Loads the executable as an assembly and creates the customer-service type by
                // name. A missing type gives null, and a non-Form object is ignored.
                Object o = System.Reflection.Assembly.LoadFile(startPath).CreateInstance("WELRITEC.HelpCenter.FrmShowCustomerService");
                if (o != null)
                {
                    Form frm = o as Form;
                    if (frm != null)
                    {
                        frm.ShowDialog(this);
                    }
                }

            }
            catch (Exception ex)
            {
                // Any failure, including a missing file or a missing type, shows the busy message
                // and is logged.
                MessageBox.Show(this, "客服正忙，请稍后再试", "消息");
                LogHelper.WriteLog("加载智能客服失败", ex);
            }
        }


        /// <summary>
        /// 进入各自招标项目
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void label12_Click(object sender, EventArgs e)
        {

            try
            {
                // Filled only on the first load. Later clicks leave it null and just refresh.
                MainNavi mainNavi = null;//默认不赋值，防止再次点击后的跳转
                // After the first successful load, each click only refreshes the existing
                // navigator.
                if (iMainNavigate != null)//第一次装入后，提供来进行刷新数据的方法
                {
                    iMainNavigate.RefreshData();
                }
                else
                {
                    iMainNavigate = TabController.Instance.GetMyProjectMainNavigate(ref mainNavi);
                    // If TabController returns no navigator, iMainNavigate stays null, so the next
                    // click tries to load it again.
                    if (iMainNavigate == null) return;//没有获取到配置信息
                    label12.Text = mainNavi.NaviName;

                    // Removing before adding keeps exactly one subscription to the navigator's
                    // messages.
                    iMainNavigate.ReceviceMessage -= ReceviceMessage;
                    iMainNavigate.ReceviceMessage += ReceviceMessage;


                    // The navigator's control fills pnlMyProject and is brought to the front,
                    // covering pnlNoData.
                    iMainNavigate.MainControl.Dock = DockStyle.Fill;
                    iMainNavigate.MainControl.Visible = true;
                    iMainNavigate.MainControl.Parent = pnlMyProject;
                    iMainNavigate.MainControl.BringToFront();

                    // The navigator receives its NaviInfo and a message carrying the English name
                    // before Init is called.
                    BroadcastMsgForPM broadcastMsgForPM = new BroadcastMsgForPM();
                    broadcastMsgForPM.Data = mainNavi.EnName;
                    iMainNavigate.NaviInfo = mainNavi;
                    iMainNavigate.SendMessage(broadcastMsgForPM);

                    iMainNavigate.Init();
                }

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("首页-招采项目加载失败", ex);
            }

        }
        /// <summary>
        /// 接收招采控件的消息，发送到下面
        /// </summary>
        /// <param name="msg"></param>
        private void ReceviceMessage(BroadcastMsgForPM msg)
        {
            // Only Action_SearchProject is forwarded to the main window. The other listed actions,
            // and any action not listed, are ignored.
            switch (msg.Action)
            {
                case BroadcastMsgForPM.BroadcaseActionType.Action_KaBiao_Entry:
                    break;
                case BroadcastMsgForPM.BroadcaseActionType.Action_Modify_KB_SK:
                    break;
                case BroadcastMsgForPM.BroadcaseActionType.Action_Modify_Prequalification:
                    break;
                case BroadcastMsgForPM.BroadcaseActionType.Action_RFP_Project_Entry:
                    break;
                case BroadcastMsgForPM.BroadcaseActionType.Action_SearchProject:
                    PluginsController.Instance.SendMessageToMain(msg);
                    break;
                case BroadcastMsgForPM.BroadcaseActionType.Action_RefreshData:
                    break;
            }
        }

        /// <summary>
        /// QQ客户
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void labelRound5_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty URL shows a failure message and is logged. Otherwise the URL is opened
                // through the shell.
                string url = BaseLibrary.SettingConfig.SystemConfigManager().GetQQServiceUrl();
                if (url != "")
                {
                    System.Diagnostics.Process.Start(url);
                }
                else
                {
                    MessageBox.Show("QQ接入失败，请稍后再试");
                    LogHelper.WriteLog("获取QQ服务地址urlQQ：" + url);
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a failure to start the URL, is only logged, with no
                // message to the user.
                LogHelper.WriteLog(ex.Message + ex);

            }

        }
        /// <summary>
        /// 帮助内容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblHelp_Click(object sender, EventArgs e)
        {
            // On platform "01", every help label and the "more" link open the message info page,
            // whichever was clicked.
            switch (WELRITEC.BaseLibrary.Common.PlatFormInfo.PlatFormType)
            {
                case "01":
                    PluginsController.Instance.EnterMessageInfo();
                    break;
                default:
                    string type = "";
                    if (sender != null)
                    {
                        // Compares the exact type, so lblHelpMore, a plain Label, keeps type ""
                        // and opens the help page with no category.
                        if (sender.GetType() == typeof(LabelRound))
                        {
                            LabelRound label = sender as LabelRound;
                            // Maps each control by its designer Name to a help code from "00" to
                            // "05". Renaming a control without updating its case sends an empty
                            // code.
                            switch (label.Name)
                            {
                                case "lblQuickStart":
                                    type = "00";
                                    break;
                                case "lblHowParticipate":
                                    type = "01";
                                    break;
                                case "lblMakeBidDocuments":
                                    type = "02";
                                    break;
                                case "lblOnlineBidding":
                                    type = "03";
                                    break;
                                case "lblRemoteBidOpening":
                                    type = "04";
                                    break;
                                case "lblProblems":
                                    type = "05";
                                    break;
                            }
                        }
                    }
                    // type stays "" for any sender that does not match a case above.
                    PluginsController.Instance.EnterHelpInfo(type);
                    break;
            }
        }
        #region 导出函数

        private void ExportFile()
        {
            // The template is expected in a Config folder next to this assembly.
            string templatePath = Path.Combine(Path.GetDirectoryName(this.GetType().Assembly.Location), @"Config\承诺书.doc");
            if (File.Exists(templatePath))
            {
                try
                {
                    string message = "";
                    string resultPath = "";
                    // On failure, a message box appears only when the export returned a non-empty
                    // message. On success, the user is asked whether to open resultPath.
                    if (!ProjectManagerCommonInfo.Controller.ExportController.Instance.ExportFile(templatePath, out message, out resultPath))
                    {
                        if (!string.IsNullOrEmpty(message))
                        {
                            MessageBox.Show(this, "导出承诺书模板发生错误", "提示");
                            LogHelper.WriteLog(message);
                        }
                    }
                    else
                    {
                        string msg = "已经成功为您导出承诺书模板，是否打开目录查看？";          //消息内容
                        string caption = "导出文件成功！";                                      //标题栏内容
                        if (MessageBox.Show(msg, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                        {
                            System.Diagnostics.Process.Start(resultPath);
                            LogHelper.WriteLog("导出承诺书模板成功路径为：" + resultPath);
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("导出承诺书模板发生错误：", ex);
                }
            }
            else
            {
                // A missing template is reported to the user and logged with its full path.
                MessageBox.Show(this, "承诺书模板不存在!");
                LogHelper.WriteLog("承诺书模板不存在：" + templatePath);
            }
        }
        #endregion

        /// <summary>
        /// WeiXin
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblWeiXin_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty URL shows a failure message and returns. Otherwise the dialog is shown
                // modally and disposed by using.
                string url = BaseLibrary.SettingConfig.SystemConfigManager().GetWeiXinServiceUrl();
                if (url != "")
                {
                }
                else
                {
                    MessageBox.Show("WeiXin接入失败，请稍后再试");
                    LogHelper.WriteLog("获取WeiXin服务地址urlWeiXin：" + url);
                    return;
                }
                using (CtrlForWeiXin ctrlForWeiXin = new CtrlForWeiXin(url))
                {
                    ctrlForWeiXin.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message + ex);

            }
        }

        private void lblName_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 去办理中招互连提示 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblTip_Click(object sender, EventArgs e)
        {
            string url = "";
            try
            {
                // Any failure, including having no default browser, shows the browser-setting
                // message and is logged.
                url = BaseLibrary.SettingConfig.SystemConfigManager().GetAppIntroduceUrl();
                System.Diagnostics.Process.Start(url);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "打开办理页面失败，请设置默认浏览器后重试！");
                LogHelper.WriteLog("首页-打开中招互连网页失败", ex);
            }

        }

        /// <summary>
        /// 关闭没有绑定中招互连提示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picCloseTip_Click(object sender, EventArgs e)
        {
            // Hides the banner only for this form instance. Nothing is saved here.
            pnlMessage.Visible = false;
        }

        /// <summary>
        ///  跳转系统在线客服
        /// </summary>
        /// <param name="sender">在线客服按键事件</param>
        /// <param name="e"></param>
        private void LblOnlineService_Click(object sender, EventArgs e)
        {
            // Delegates to PluginsController.
            PluginsController.Instance.EnterOnlineService();
        }

        /// <summary>
        /// 设置帮助中心的展示样式
        /// </summary>
        private void SetHelpCenterStyle()
        {
            //point 1 : set online service visiable
            if (BiddingDocumentInfoController.Instance.SetOnlineHelpCenter())
            {
                // All three help panels sit in panelEx9. In online-only mode, just the
                // online-service panel is docked to fill it, and the two help grids are hidden and
                // undocked so they take no space.
                panel1.Visible = false;
                lblHelpMore.Visible = false;
                PnlOnlyOnlineSerivce.Visible = true;
                PnlOnlyOnlineSerivce.Dock = DockStyle.Fill;

                pnlTopHelp.Visible = false;
                pnlTopHelp.Dock = DockStyle.None;

                pnlBottomHelp.Visible = false;
                pnlBottomHelp.Dock = DockStyle.None;
            }
            else
            {
                // The normal layout shows the help title and "more" link, fills the space with the
                // top grid, docks the bottom grid to the bottom edge, and hides the online-only
                // panel.
                panel1.Visible = true;
                lblHelpMore.Visible = true;
                pnlTopHelp.Visible = true;
                pnlTopHelp.Dock = DockStyle.Fill;

                pnlBottomHelp.Visible = true;
                pnlBottomHelp.Dock = DockStyle.Bottom;
                
                PnlOnlyOnlineSerivce.Visible = false;
                PnlOnlyOnlineSerivce.Dock = DockStyle.None;
            }
        }

        private void lblSMSTest_Click(object sender, EventArgs e)
        {
            // The SMS test form is shown modally and disposed when it closes.
            using (SMSTest.FrmSMSTest frm = new SMSTest.FrmSMSTest())
            {
                frm.ShowDialog(this);
            }
        }

        private void lblAppDownload_Click(object sender, EventArgs e)
        {
            // Removes the "/bidprocurement/" segment from the service URL. For example, a base of
            // "X/bidprocurement/" becomes "X".
            string appUrl = BaseLibrary.SettingConfig.SystemConfigManager().GetServiceUrl().Replace("/bidprocurement/", "");
            // Builds a PDF viewer page URL on that base, passing the app guide PDF as the file
            // parameter, and opens it through the shell.
            string helpPath = $"{appUrl}/pdfTool/dist/web/viewer.html?file={appUrl}/pdfwj/supplierAppUseGuide.pdf";
            System.Diagnostics.Process.Start(helpPath);
        }

        private void ArrangeButtons()
        {
            int spaceX = 0;
            int totalWidth = 0;
            // panelEx1 holds the app-download, SMS-test and online-service labels.
            Control.ControlCollection controls = panelEx1.Controls;

            // 去除不可见的控件
            for (int i = controls.Count - 1; 0 <= i; --i)
            {
                // Controls whose Visible reads false are removed from the panel, not just skipped.
                // Looping backward keeps RemoveAt from shifting indices that are still to be
                // visited.
                if (!controls[i].Visible)
                {
                    controls.RemoveAt(i);
                }
                else
                {
                    totalWidth += controls[i].Width;
                }
            }

            // The gap is the free width divided by the number of controls plus one. For a 424-wide
            // panel with widths 100, 100 and 126, (424−326)/4 = 24. If every control was removed,
            // the divisor is 1.
            spaceX = (panelEx1.Width - totalWidth) / (controls.Count + 1);
            // From here on, totalWidth is reused to hold the fixed gap, while spaceX becomes the
            // running x position.
            totalWidth = spaceX;

            // Placed in reverse collection order, keeping each Y. Online service lands at x 24,
            // SMS test at 148 and app download at 272.
            for (int i = controls.Count - 1; 0 <= i; --i)
            {
                controls[i].Location = new System.Drawing.Point(spaceX, controls[i].Location.Y);
                spaceX += controls[i].Width + totalWidth;
            }
        }
    }
}
