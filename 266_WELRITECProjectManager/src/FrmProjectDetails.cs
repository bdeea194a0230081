using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Comm.Library.Log;
using WELRITEC.FrmMessageBox;
using WELRITEC.ProjectDetailsPlugin;
using WELRITEC.ProjectManager.Controller;
using WELRITEC.ProjectManager.Controls;
using WELRITEC.ProjectManagerV2Models;
using WELRITEC.ProjectService.Model;
using WELRITEC.UnityIOC.Main.Controller;

namespace WELRITEC.ProjectManager
{
    /// <summary>
    /// 项目详情：项目名称与返回，下面一组页签。先是本插件自己的各环节（招标文件、开标 ...，
    /// 按项目的包件逐项列出），再是项目导航配置（Config\TenderMethods\tenderType.xml 按招标方式和资审方式
    /// 指向的导航文件）中列出、由模块宿主（PluginsContainer，otherPlugins.xml / otherPluginsT.xml）
    /// 创建得到的模块。
    /// </summary>
    public class FrmProjectDetails : Form
    {
        /// <summary>
        /// 点击"返回"
        /// </summary>
        public event EventHandler turnBackEvent;

        private TenderProjectPacks _tenderProjectPacks;
        // A module's loader that pumps messages (Application.DoEvents) while the tabs are built runs a posted Init there:
        // that one waits for this build, so the tabs are built one at a time.
        private bool _building;
        private TenderProjectPacks _next;

        private readonly Panel pnlTop = new Panel();
        private readonly Label lblBack = new Label();
        private readonly Label lblTitle = new Label();
        private readonly Label lblTenderMethod = new Label();
        private readonly TabControl tabDetails = new TabControl();

        public FrmProjectDetails()
        {
            this.BackColor = Color.White;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Font = new Font("微软雅黑", 13.5F, FontStyle.Regular, GraphicsUnit.Pixel);

            pnlTop.Dock = DockStyle.Top;
            pnlTop.Height = 44;
            pnlTop.BackColor = Color.FromArgb(245, 247, 250);
            lblBack.Text = "< 返回";
            lblBack.AutoSize = false;
            lblBack.Width = 80;
            lblBack.Dock = DockStyle.Left;
            lblBack.TextAlign = ContentAlignment.MiddleCenter;
            lblBack.ForeColor = Color.RoyalBlue;
            lblBack.Cursor = Cursors.Hand;
            lblBack.Click += (s, e) => { if (turnBackEvent != null) turnBackEvent(this, EventArgs.Empty); };
            lblTitle.Dock = DockStyle.Fill;
            lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            lblTitle.AutoEllipsis = true;
            lblTitle.Font = new Font("微软雅黑", 16F, FontStyle.Bold, GraphicsUnit.Pixel);
            lblTenderMethod.Dock = DockStyle.Right;
            lblTenderMethod.Width = 200;
            lblTenderMethod.TextAlign = ContentAlignment.MiddleRight;
            lblTenderMethod.ForeColor = Color.DimGray;
            pnlTop.Controls.Add(lblTitle);
            pnlTop.Controls.Add(lblTenderMethod);
            pnlTop.Controls.Add(lblBack);

            tabDetails.Dock = DockStyle.Fill;
            this.Controls.Add(tabDetails);
            this.Controls.Add(pnlTop);
        }

        /// <summary>
        /// 当前项目
        /// </summary>
        public TenderProjectPacks TenderProjectPacks
        {
            get { return _tenderProjectPacks; }
        }

        /// <summary>
        /// 显示项目：标题、本插件的各环节页签和导航配置中的模块页签
        /// </summary>
        public void Init(TenderProjectPacks tenderProjectPacks)
        {
            if (_building)
            {
                _next = tenderProjectPacks;
                return;
            }
            _tenderProjectPacks = tenderProjectPacks;
            lblTitle.Text = tenderProjectPacks.TenderNameAndNoStr;
            lblTenderMethod.Text = tenderProjectPacks.TenderMethodStr;
            tabDetails.SuspendLayout();
            foreach (TabPage page in tabDetails.TabPages)
            {
                foreach (Control control in page.Controls)
                {
                    Form form = control as Form;
                    if (form == null || !(form.Tag is IProjectDetailsT))
                        control.Dispose();
                }
            }
            tabDetails.TabPages.Clear();
            _building = true;
            try
            {
                AddOwnSections();
                AddModules();
            }
            finally
            {
                _building = false;
            }
            tabDetails.ResumeLayout();
            TenderProjectPacks next = _next;
            _next = null;
            if (next != null)
                Init(next);
        }

        /// <summary>
        /// 各环节按包件的当前状态重新显示
        /// </summary>
        public void ReFirshHtmlData()
        {
            foreach (TabPage page in tabDetails.TabPages)
            {
                foreach (Control control in page.Controls)
                {
                    foreach (Control item in control.Controls)
                    {
                        CtrlBidOpeningItem opening = item as CtrlBidOpeningItem;
                        if (opening != null && opening.Tag is PackInfo)
                            ShowBidOpening(opening, (PackInfo)opening.Tag);
                    }
                }
            }
        }

        /// <summary>
        /// 从平台重新取项目（导入的项目取本地保存的）后重新显示
        /// </summary>
        public void RefreshPrjData()
        {
            if (_tenderProjectPacks == null)
                return;
            if (_tenderProjectPacks.IsImportCreate)
            {
                Init(_tenderProjectPacks);
                return;
            }
            TenderProjectPacks current = _tenderProjectPacks;
            new Thread(() =>
            {
                string errMsg = "";
                TenderProjectPacks fresh = null;
                try
                {
                    fresh = FrmMainControl.FrmMainControlManager().GetTenderProjectPacks(current.TenderNo, current.TenderNoNumber, "",
                        Consts.MeberShip.LoginAccount.LoginAccount, Consts.MeberShip.LoginAccount.AccessToken, Consts.MeberShip.LoginAccount.LoginAccountPassword, out errMsg);
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("刷新项目信息失败", ex);
                }
                if (fresh == null || this.IsDisposed)
                    return;
                fresh.CurrentProjectRoundInfo = current.CurrentProjectRoundInfo;
                fresh.HistoryProjectRoundInfoList = current.HistoryProjectRoundInfoList;
                fresh.Tag = current.Tag;
                try
                {
                    FrmMainControl.FrmMainControlManager().CreateTenderProjectPacksFile(fresh);
                    this.BeginInvoke((MethodInvoker)delegate { if (!this.IsDisposed) Init(fresh); });
                }
                catch (Exception ex)
                {
                    // A page closed meanwhile, or a file in use: the refresh is dropped, not the program.
                    LogHelper.WriteLog("刷新项目信息失败", ex);
                }
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// 投标保证金环节的数据在后台加载
        /// </summary>
        public void StartAsynInitBidGuarantee()
        {
        }

        /// <summary>
        /// 多轮磋商的响应
        /// </summary>
        public void ShowFrmNegoResp()
        {
            if (_tenderProjectPacks == null || _tenderProjectPacks.IsImportCreate)
                return;
            string lInfo = "";
            List<TenderTurnNegoInfo> list = ProjectService.ProjectServiceFactory.GetProjectService().GetTenderTurnNegoInfoList(Consts.MeberShip.LoginAccount.LoginAccount,
                Consts.MeberShip.LoginAccount.AccessToken, Consts.MeberShip.LoginAccount.LoginAccountPassword, _tenderProjectPacks.TenderNo, _tenderProjectPacks.TenderNoNumber, "", ref lInfo);
            if (list != null && list.Count > 0)
                new TenderTurnNego.View.FrmTenderTurnNegoResp(list, true).ShowDialog(this);
        }

        #region 本插件的各环节

        /// <summary>
        /// 招标文件阶段：资格预审项目先有资格预审文件（00），再有招标文件（01）；导入的项目为其导入的阶段
        /// </summary>
        private List<string> StageTypes
        {
            get
            {
                List<string> stageTypes = new List<string>();
                if (_tenderProjectPacks.IsImportCreate)
                    stageTypes.Add(string.IsNullOrEmpty(_tenderProjectPacks.QualificationMethod) ? "01" : _tenderProjectPacks.QualificationMethod);
                else
                {
                    if (_tenderProjectPacks.QualificationMethod == "00" && !string.IsNullOrEmpty(_tenderProjectPacks.PreStageId))
                        stageTypes.Add("00");
                    stageTypes.Add("01");
                }
                return stageTypes;
            }
        }

        /// <summary>
        /// 项目的包件；不分包的项目为 null 一项（各环节按项目显示）
        /// </summary>
        private List<PackInfo> Packs
        {
            get
            {
                if (_tenderProjectPacks.HasPack && _tenderProjectPacks.PackInfoList != null && _tenderProjectPacks.PackInfoList.Count > 0)
                    return _tenderProjectPacks.PackInfoList;
                return new List<PackInfo> { null };
            }
        }

        private void AddOwnSections()
        {
            Panel files = AddSection(Consts.LIST_ITEM_FILE_INFO);
            foreach (string stageType in StageTypes)
            {
                foreach (PackInfo pack in Packs)
                {
                    string savePath = FrmMainControl.FrmMainControlManager().GetBiddingFilePath(_tenderProjectPacks, pack, stageType);
                    CtrlBiddingFileItem item = new CtrlBiddingFileItem(stageType, savePath);
                    item.Tag = pack;
                    item.lblDownload.Tag = pack;
                    item.lblPay.Tag = pack;
                    item.pnlAction.Tag = _tenderProjectPacks;
                    item.lblTitle.Text = (stageType == "00" ? "资格预审文件" : Consts.PurchaseOrBiddingName + "文件")
                        + (pack != null ? "  " + pack.PackNameWithCode : "");
                    item.OnRefreshApplyTipTextAndPayAction += (s, e) => RefreshPrjData();
                    AddItem(files, item);
                    item.AsyncUpdateFileSizeAndActionStatus();
                }
            }
            if (_tenderProjectPacks.IsMultipleRounds && _tenderProjectPacks.CurrentProjectRoundInfo != null)
            {
                string stageType = StageTypes[StageTypes.Count - 1];
                Panel rounds = AddSection("多轮报价");
                AddItem(rounds, new CtrlBidMultipleRounds(_tenderProjectPacks, stageType));
                if (_tenderProjectPacks.HistoryProjectRoundInfoList != null)
                {
                    foreach (ProjectRoundInfo round in _tenderProjectPacks.HistoryProjectRoundInfoList)
                        AddItem(rounds, new CtrlBidMultipleRounds(_tenderProjectPacks, round, stageType));
                }
            }
            if (_tenderProjectPacks.HasSecondBidPrice)
            {
                AddSecondPriceRounds(AddSection("多轮报价"));
            }
            if (_tenderProjectPacks.IsInquireCompareTender)
            {
                TabPage auction = new TabPage("反向竞价");
                CtrlReverseAuction reverseAuction = new CtrlReverseAuction(Consts.MeberShip.LoginAccount, _tenderProjectPacks.TenderNo, _tenderProjectPacks.TenderNoNumber,
                    _tenderProjectPacks.SubjectInfoList ?? new List<SubjectInfo>(), _tenderProjectPacks.InquireCompareType, _tenderProjectPacks.LimitPrice,
                    FrmMainControl.FrmMainControlManager().GetLocalProjectPath() + _tenderProjectPacks.TenderIdOrNo + System.IO.Path.DirectorySeparatorChar);
                reverseAuction.Dock = DockStyle.Fill;
                auction.Controls.Add(reverseAuction);
                tabDetails.TabPages.Add(auction);
            }
            if (!_tenderProjectPacks.IsImportCreate)
            {
                Panel openings = AddSection(Consts.BidOpen);
                foreach (PackInfo pack in Packs)
                {
                    CtrlBidOpeningItem item = new CtrlBidOpeningItem();
                    item.Tag = pack;
                    ShowBidOpening(item, pack);
                    AddItem(openings, item);
                }
                TabPage clarify = new TabPage("澄清答疑");
                FrmObjectionClarify objectionClarify = new FrmObjectionClarify(_tenderProjectPacks);
                objectionClarify.Dock = DockStyle.Fill;
                clarify.Controls.Add(objectionClarify);
                tabDetails.TabPages.Add(clarify);
            }
        }

        /// <summary>
        /// 多轮报价（isHasSecondBidPrice）：平台给投标人的各轮报价，每个包一组（161 的 CtrlGroupItem，组内每轮一行），
        /// 报价窗口关闭后重新取。组按其列表是否可见定高，所以在页签显示时才建
        /// </summary>
        private void AddSecondPriceRounds(Panel section)
        {
            if (!section.Visible)
            {
                EventHandler shown = null;
                shown = (s, e) =>
                {
                    if (!section.Visible) return;
                    section.VisibleChanged -= shown;
                    AddSecondPriceRounds(section);
                };
                section.VisibleChanged += shown;
                return;
            }
            WELRITEC.SecondPrice.SecondPriceController.GetInstance.TenderProject = _tenderProjectPacks;
            WELRITEC.CommonMessage.MessageInfo messageInfo = new WELRITEC.CommonMessage.MessageInfo();
            List<WELRITEC.SecondPriceModels.SecondPriceInfoForBidder> rounds = WELRITEC.SecondPrice.SecondPriceController.GetInstance.GetUserSecondBidPriceList(_tenderProjectPacks.TenderNoNumber, _tenderProjectPacks.StageId, ref messageInfo);
            // The groups read before go (their countdown timers call into them every second while they live).
            foreach (Control old in section.Controls.Cast<Control>().ToList())
                old.Dispose();
            foreach (IGrouping<string, WELRITEC.SecondPriceModels.SecondPriceInfoForBidder> pack in (rounds ?? new List<WELRITEC.SecondPriceModels.SecondPriceInfoForBidder>()).GroupBy(r => r.PackId))
            {
                WELRITEC.SecondPrice.Controls.CtrlGroupItem group = new WELRITEC.SecondPrice.Controls.CtrlGroupItem(pack.ToList());
                // After the row's click has ended: the row goes with its group.
                group.RefreshHandler += (s, e) => section.BeginInvoke((MethodInvoker)(() => AddSecondPriceRounds(section)));
                group.Dock = DockStyle.Top;
                section.Controls.Add(group);
                group.BringToFront();
                group.LoadData();
            }
        }

        /// <summary>
        /// 开标项：包件（或项目）名称、开标时间与投标状态
        /// </summary>
        private void ShowBidOpening(CtrlBidOpeningItem item, PackInfo pack)
        {
            item.lblTitle.Text = pack != null ? pack.PackNameWithCode : _tenderProjectPacks.TenderName;
            string openTime = pack != null ? (string.IsNullOrEmpty(pack.OpeningTime) ? pack.OpenBidStartTime : pack.OpeningTime) : _tenderProjectPacks.OpenBidStartTime;
            item.lbTime.Text = "开标时间：" + (string.IsNullOrEmpty(openTime) ? "暂无" : openTime);
            string bidStatus = pack != null ? pack.BidStatus : _tenderProjectPacks.BidStatus;
            item.pnlBidStatus.Visible = bidStatus == "01" || bidStatus == "02";
            item.lblBidTip.Text = bidStatus == "02" ? "已撤标" : "已投标";
            // 分阶段开标区：两阶段开标的包件先开商务技术标（01）再开价格标（02），其余一次开标（00）；已开标的阶段可查看开标结果
            CtrlStageBidOpening[] stages = item.pnlAction.Controls.OfType<CtrlStageBidOpening>().ToArray();
            bool twoStages = pack != null && pack.IsTwoBidOpening == "01";
            stages[0].Visible = pack != null;
            stages[1].Visible = twoStages;
            if (pack != null)
                stages[0].ShowStage(pack, twoStages ? "商务技术标开标" : Consts.BidOpen, twoStages ? "01" : "00", _tenderProjectPacks.StageType, _tenderProjectPacks.HasPack,
                    (twoStages ? pack.TechnicalOpeningStatus : pack.OpeningStatus) == "01");
            if (twoStages)
                stages[1].ShowStage(pack, "价格标开标", "02", _tenderProjectPacks.StageType, _tenderProjectPacks.HasPack, pack.OpeningStatus == "01");
        }

        /// <summary>
        /// 新的页签，内容是一个可滚动的面板
        /// </summary>
        private Panel AddSection(string title)
        {
            TabPage page = new TabPage(title);
            page.BackColor = Color.White;
            Panel panel = new Panel();
            panel.Dock = DockStyle.Fill;
            panel.AutoScroll = true;
            page.Controls.Add(panel);
            tabDetails.TabPages.Add(page);
            return panel;
        }

        /// <summary>
        /// 各项自上而下依次排列（停靠在上方，后加的在下面）
        /// </summary>
        private static void AddItem(Panel section, Control item)
        {
            item.MinimumSize = new Size(0, item.Height);
            item.Dock = DockStyle.Top;
            section.Controls.Add(item);
            item.BringToFront();
        }

        #endregion

        #region 导航配置中的模块

        /// <summary>
        /// 导航文件中的各项（含子项），其插件由模块宿主创建：IProjectDetailsT 显示其主窗体，
        /// IProjectDetails 本身为控件时直接显示；宿主中没有的模块不显示
        /// </summary>
        private void AddModules()
        {
            List<ProjectDetailInfoNavi> navis = null;
            try
            {
                string naviFile = TenderMethodController.Instance.GetNaviFile(TenderMethodController.Instance.GetTenderTypeList(), _tenderProjectPacks.TenderMethod, _tenderProjectPacks.QualificationMethod);
                if (!string.IsNullOrEmpty(naviFile))
                    navis = TenderMethodController.Instance.GetOpenTenderConfigList(naviFile);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("项目管理-读取项目导航失败", ex);
            }
            if (navis == null)
                return;
            foreach (ProjectDetailInfoNavi navi in navis)
            {
                AddModule(navi);
                if (navi.NaviList != null)
                    navi.NaviList.ForEach(AddModule);
            }
        }

        private void AddModule(ProjectDetailInfoNavi navi)
        {
            if (string.IsNullOrEmpty(navi.PluginName))
                return;
            Control view = null;
            IProjectDetails module = null;
            try
            {
                IProjectDetailsT moduleT = PluginsContainer.Resolve<IProjectDetailsT>(navi.PluginName);
                if (moduleT != null)
                {
                    moduleT.NaviInfo = navi;
                    moduleT.Init(_tenderProjectPacks);
                    view = moduleT.MainForm;
                    if (view != null)
                        view.Tag = moduleT;
                }
                else
                {
                    int index = PluginsContainer.projectDetailsPlugins.FindIndex(x => x.PluginName == navi.PluginName);
                    if (index >= 0 && PluginsContainer.projectDetailsPlugins[index] is Control && ((Control)PluginsContainer.projectDetailsPlugins[index]).IsDisposed)
                    {
                        // Its window closed with the page it stood on (another project, or the main window
                        // closed): one of its class takes its place.
                        PluginsContainer.projectDetailsPlugins[index] = (IProjectDetails)Activator.CreateInstance(PluginsContainer.projectDetailsPlugins[index].GetType());
                    }
                    module = index >= 0 ? PluginsContainer.projectDetailsPlugins[index] : null;
                    if (module != null)
                    {
                        module.NaviInfo = navi;
                        view = module as Control;
                        module.ReceviceMessage -= Module_ReceviceMessage;
                        module.ReceviceMessage += Module_ReceviceMessage;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("项目管理-加载模块失败：" + navi.PluginName, ex);
            }
            if (view == null)
                return;
            TabPage page = new TabPage(string.IsNullOrEmpty(navi.ProjectDetailInfoNaviName) ? navi.PluginName : navi.ProjectDetailInfoNaviName);
            Form form = view as Form;
            if (form != null)
            {
                form.TopLevel = false;
                form.FormBorderStyle = FormBorderStyle.None;
            }
            view.Dock = DockStyle.Fill;
            page.Controls.Add(view);
            tabDetails.TabPages.Add(page);
            // Under Mono a window is made inside its parent's only when that one exists (a tab page's is not made
            // with its tab control's): made from the tab control down, else the module stands outside its tab.
            IntPtr handle = tabDetails.Handle;
            handle = page.Handle;
            if (module != null)
            {
                try
                {
                    // Started once its window stands (also on a page not shown yet): its loading reports
                    // back through the window. Started before it shows, as under Windows, where a window's
                    // Shown comes after (Mono raises it within Show, and a module loading on Shown and on
                    // Init then loaded twice at once; and a module's Shown loads the project Init handed it, 122).
                    handle = view.Handle;
                    module.Init(_tenderProjectPacks);
                    // The navigation item's name, once its tab is first shown, tells a module serving several
                    // items which one it shows (049 loads its list on it: WinCandidatePublic, WinBidResult ...).
                    IProjectDetails shown = module;
                    EventHandler selected = null;
                    selected = (s, e) =>
                    {
                        if (page.IsDisposed || tabDetails.SelectedTab != page)
                        {
                            if (page.IsDisposed) tabDetails.SelectedIndexChanged -= selected;
                            return;
                        }
                        tabDetails.SelectedIndexChanged -= selected;
                        shown.SendMessage(new BroadcastMsgForPM { Data = navi.PluginName });
                    };
                    tabDetails.SelectedIndexChanged += selected;
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("项目管理-加载模块失败：" + navi.PluginName, ex);
                }
            }
            view.Show();
        }

        /// <summary>
        /// 主程序转来的消息交给各模块（IProjectDetails.SendMessage），在本窗口的线程上
        /// </summary>
        public void SendMessage(BroadcastMsgForPM msg)
        {
            if (this.IsDisposed)
                return;
            if (this.InvokeRequired)
            {
                this.BeginInvoke((MethodInvoker)delegate { SendMessage(msg); });
                return;
            }
            foreach (TabPage page in tabDetails.TabPages)
            {
                foreach (Control control in page.Controls)
                {
                    IProjectDetails module = control as IProjectDetails;
                    if (module != null)
                        module.SendMessage(msg);
                }
            }
        }

        /// <summary>
        /// A module asks the main program to start a tool (122's 投标: Data "run", AccepterName
        /// "welritec_tbgj|投标工具", the gxtbm:// parameters in Extras; 122's 编制投标文件: Data "enterbidmaker",
        /// the bid-file tool's parameters in Extras): handed on as the host's broadcast.
        /// </summary>
        private void Module_ReceviceMessage(BroadcastMsgForPM msg)
        {
            if (msg == null || (msg.Data != "run" && msg.Data != "enterbidmaker") || Consts.HostApp == null)
                return;
            WELRITEC.AppFrame.BroadcastMsg broadcast = new WELRITEC.AppFrame.BroadcastMsg();
            broadcast.Action = msg.Data;
            broadcast.SenderName = "welritec_xmgl";
            broadcast.Data = msg.Data == "run" ? msg.AccepterName : "welritec_tbwjzz|投标文件制作工具";
            broadcast.Extras = msg.Extras;
            Consts.HostApp.SendBroadcast(broadcast);
        }

        #endregion
    }
}
