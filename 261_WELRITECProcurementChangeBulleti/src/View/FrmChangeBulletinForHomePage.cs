/*
 * Loads a list of procurement change bulletins on a background thread, shows each one as a row in
 * an object list view, and reacts to a row click in one of two ways. The form's Load event calls
 * Init, which calls InitDataList to start a thread running GetChangeBullteinList. That method
 * calls the controller off the UI thread, then hands row building and every control change to
 * FormController.Instance.ControlInvoke. The currentShowParent field is set only by SendMessage
 * with the "homepage" flag, and it decides whether a click raises a broadcast to the host or loads
 * the bulletin HTML into the embedded browser. The threadInit field holds the latest load thread,
 * so an "Exit" message can abort it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Comm.Library.Log;
using WELRITEC.Internationalized;
using WELRITEC.PlatFormPlugin;
using ObjectListViewEx;
using System.Linq;
using WELRITEC.ProcurementChangeBulletion.Model;
using WELRITEC.FormBase.Controller;
using WELRITEC.FormBase.Controls;
using WELRITEC.AppFrame;
using WELRITEC.ProjectManager.NonTender.Models;
using WELRITEC.CommonMessage;
using WELRITEC.ProjectManager.NonTender.Context;
using WELRITEC.BaseModel;
using WELRITEC.ProcurementChangeBulletion.Controller;
using WELRITEC.ProjectManagerV2Models;

namespace WELRITEC.ProcurementChangeBulletion.View
{
    /// <summary>
    /// 采购变更公告-主页面
    /// </summary>
    public class FrmChangeBulletinForHomePage : Form, IPlatFormPlugin
    {
        protected internal Comm.Controls.VCL.PanelEx pnlMain;
        protected internal System.Windows.Forms.Label lblRetry;
        protected internal System.Windows.Forms.PictureBox pictureBox1;
        protected internal System.Windows.Forms.Label lblLoadingText;
        protected internal System.Windows.Forms.PictureBox picNoData;
        protected internal System.Windows.Forms.Label lblNoData;
        protected internal Comm.Controls.VCL.PanelEx pnlShowMain;
        protected internal Comm.Controls.VCL.PanelEx pnlBackGroud;
        protected internal Comm.Controls.VCL.PanelRound pnlLoading;
        protected internal Comm.Controls.VCL.PanelEx pnlNoData;
        protected internal ObjectListViewEx.FastObjectListView olvShowList;
        protected internal ObjectListViewEx.OLVColumn olvTitle;
        protected internal ObjectListViewEx.OLVColumn olvEndTime;
        protected internal ObjectListViewEx.OLVColumn olvEnter;
        protected internal ObjectListViewEx.HotItemStyle hotItemStyle1;
        protected internal ObjectListViewEx.DescribedTaskRendererEx descTaskRender;
        protected internal ObjectListViewEx.OLVColumn ovlTenderMethod;
        protected internal Comm.Controls.VCL.PanelEx panelEx2;
        protected internal Comm.Controls.VCL.PanelEx pnlShowBulletin;
        /// <summary>
        /// Shows the bulletin body: DoEnterBiddingDetails assigns the fetched ContentText to
        /// DocumentText.
        /// </summary>
        private System.Windows.Forms.WebBrowser webBrowser1;

        /// <summary>
        /// 当前页面打开父类
        /// </summary>
        private string currentShowParent = "";
        /// <summary>
        /// 初始化线程
        /// </summary>
        private Thread threadInit = null;

        private System.ComponentModel.IContainer components = null;

        public FrmChangeBulletinForHomePage()
        {
            InitializeComponent();

            //解除之前事件
            this.olvShowList.FormatRow -= new EventHandler<FormatRowEventArgs>(this.olvShowList_FormatRow);
            // InitializeComponent already wired CellClick, so removing it here drops that copy and
            // the add below leaves it attached once; FormatRow and CellOver have no earlier
            // handler, so removing them changes nothing.
            this.olvShowList.CellClick -= new EventHandler<CellClickEventArgs>(this.olvShowList_CellClick);
            this.olvShowList.CellOver -= new EventHandler<CellOverEventArgs>(this.olvShowList_CellOver);

            this.olvShowList.FormatRow += new EventHandler<FormatRowEventArgs>(this.olvShowList_FormatRow);
            this.olvShowList.CellClick += new EventHandler<CellClickEventArgs>(this.olvShowList_CellClick);
            this.olvShowList.CellOver += new EventHandler<CellOverEventArgs>(this.olvShowList_CellOver);
            // Must run after InitializeComponent, because the columns it configures are created
            // there.
            this.SetupColumn();
        }

        /// <summary>
        /// Both Init and RefreshData start a new load thread each time they are called, and each
        /// call overwrites threadInit with the newest thread.
        /// </summary>
        public void Init()
        {
            this.InitDataList();
        }

        public void RefreshData()
        {
            this.InitDataList();
        }

        /// <summary>
        /// Any other flag is ignored. Once "homepage" is set, nothing in this class sets
        /// currentShowParent back, so every later click forwards a message instead of opening the
        /// local detail view.
        /// </summary>
        public void SendMessage(WELRITEC.AppFrame.BroadcastMsg msg)
        {
            switch (msg.Flags)
            {
                case "homepage":
                    this.currentShowParent = "homepage";
                    break;
                case "Exit":
                    {
                        if (this.threadInit != null)
                        {
                            // Only the thread from the most recent InitDataList call is held here,
                            // so only that thread can be aborted.
                            this.threadInit.Abort();
                        }
                    }
                    break;
            }

        }

        /// <summary>
        /// 当前项目详情导航信息,用于定位被通知方当前应该显示的页面和数据源
        /// </summary>
        public ProjectDetailInfoNavi NaviInfo { get; set; }

        /// <summary>
        /// TenderCount, IsBusy and Type are get-only auto properties that this class never assigns,
        /// so they return 0, false and null.
        /// </summary>
        public int TenderCount
        {
            get;
        }

        /// <summary>
        /// This overload ignores its message.
        /// </summary>
        public void SendMessage(BroadcastMsgForPM msg)
        {

        }
        /// <summary>
        /// 将消息发送给父页面
        /// </summary>
        private event ReceviceMessageHandle ReceiveHomePageMessage;

        /// <summary>
        /// Returns a constant name for the plugin.
        /// </summary>
        string IPlatFormPlugin.PluginName => "ChangeBidding";

        /// <summary>
        /// Subscriptions through the plugin interface go to the private ReceiveHomePageMessage
        /// event, which DoEnterBiddingDetails raises in homepage mode.
        /// </summary>
        event ReceviceMessageHandle IPlatFormPlugin.ReceviceMessage
        {
            add
            {
                this.ReceiveHomePageMessage += value;
            }

            remove
            {
                this.ReceiveHomePageMessage -= value;
            }
        }

        /// <summary>
        /// The argument is ignored, and no load is started.
        /// </summary>
        public void Init<T>(T tenderProjectPacks)
        {
        }

        public bool IsBusy
        {
            get;
        }


        /// <summary>
        /// 通知类型
        /// </summary>
        public string Type { get;  }


        /// <summary>
        /// Always returns the form itself; the setter discards its value.
        /// </summary>
        public Control MainControl { get { return this; } set { } }

        #region 窗体Event

        /// <summary>
        /// Only exceptions thrown while starting the thread are caught here. Errors during the
        /// fetch happen on the worker thread and are logged in GetChangeBullteinList.
        /// </summary>
        private void FrmChangeBulltein_Load(object sender, EventArgs e)
        {
            try
            {
                Init();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }
        }


        #endregion

        /// <summary>
        /// 初始化列表
        /// </summary>
        private void InitDataList()
        {
            //使用线程来初始化
            this.threadInit = new Thread(new ThreadStart(GetChangeBullteinList));
            // A background thread does not keep the process alive when the application exits.
            this.threadInit.IsBackground = true;
            this.threadInit.Start();

        }

        /// <summary>
        /// 初始化列表
        /// </summary>
        private void GetChangeBullteinList()
        {
            // The warning of an earlier load sits on the form itself.
            FormController.Instance.ControlInvoke(this, delegate
            {
                // CtrlNetWarn.NewInstance below attaches its warning to this same form, so each
                // load starts without the previous warning.
                CtrlNetWarn.Clear(this);
            });
            try
            {
                // Both objects are passed by ref. The controller fills message, which is reused as
                // the warning content when there are no rows.
                MessageInfo message = new MessageInfo();
                // The row count is the list height divided by the row height, using integer
                // division: with the designer sizes, 717 / 70 = 10. It goes to the controller as
                // the first argument, as a string, with "1" as the second argument.
                PageInfo pageInfo = new PageInfo();
                //获取可以显示列表的具体行数
                int infotype = this.olvShowList.Height / this.olvShowList.RowHeight;
                //从接口获取数据
                List<NonTenderTenderProjectPacks> nonTenderList = ProcurementChangeBulletionController.Instance.GetChangeBulletinList((infotype).ToString(), "1", "",
                    "", "", "", "", "","",ref pageInfo,ref message);

                // Everything from here to the end of the delegate touches controls, so it all runs
                // inside ControlInvoke.
                FormController.Instance.ControlInvoke(this, delegate
                {

                    if (nonTenderList != null && nonTenderList.Count > 0)
                    {
                        List<ProjectListDesc> projectListDescs = new List<ProjectListDesc>();
                        foreach (var nonTenderTenderProjectPacks in nonTenderList)
                        {
                            var item = new ProjectListDesc();
                            item.PackId = nonTenderTenderProjectPacks.PackId;
                            item.BizId = nonTenderTenderProjectPacks.BizId;
                            item.Title = nonTenderTenderProjectPacks.TenderName;
                            item.TenderMethod = nonTenderTenderProjectPacks.TenderMethod;
                            string strSpace = " ";
                            //预设一行长度
                            int maxNum = 60;
                            // A null or empty buyer name counts as length 0.
                            int len = string.IsNullOrEmpty(nonTenderTenderProjectPacks.ProjectBuyersName) ? 0 : nonTenderTenderProjectPacks.ProjectBuyersName.Length;

                            if (len > maxNum)
                            {
                                // For a name longer than 60 characters, no padding is added, and
                                // the tender method comes first, ahead of the buyer label.
                                item.Desc = string.Format("{1}   采购人:    {0}", nonTenderTenderProjectPacks.ProjectBuyersName, item.TenderMethodStr);
                            }
                            else
                            {
                                // For a shorter name, spaces pad it to 60 characters before the
                                // tender method. For example, a 10-character name gets 50 spaces,
                                // and an empty name gets 60.
                                var endStr = new StringBuilder();
                                for (int i = 0; i < maxNum - len; i++)
                                {
                                    endStr.Append(strSpace);
                                }

                                item.Desc = string.Format("   采购人:    {0}{2}{1}", nonTenderTenderProjectPacks.ProjectBuyersName, item.TenderMethodStr, endStr.ToString());
                            }

                            DateTime endTime;

                            // An unparseable or null end time gives an empty cell. A parsed one is
                            // re-rendered as the label, a line break, then the time in "yyyy-MM-dd
                            // HH:mm:ss" format.
                            if (DateTime.TryParse(nonTenderTenderProjectPacks.QuoteEndTime, out endTime))
                            {
                                item.QuoteEndTime = string.Format("{0}{1}{2}", "报价截止时间:", Environment.NewLine, endTime.ToString("yyyy-MM-dd HH:mm:ss"));
                            }
                            else
                            {
                                item.QuoteEndTime = "";
                            }

                            // The source pack is kept so that a click can forward it or look up
                            // its detail.
                            item.ProjectInfo = nonTenderTenderProjectPacks;

                            projectListDescs.Add(item);
                        }

                        // SetObjects replaces all existing rows with this batch.
                        this.olvShowList.SetObjects(projectListDescs);
                        this.olvShowList.Focus();
                    }
                    else
                    {
                        // A null or empty result clears the rows and shows a warning. RefreshData is
                        // passed so the warning can reload. Any text the call put in MessageDesc
                        // is replaced here.
                        this.olvShowList.ClearObjects();
                        message.MessageDesc = "没有变更公告信息！";
                        CtrlNetWarn.NewInstance(this, message, RefreshData);
                    }
                });
            }
            catch (Exception ex)
            {
                // A failed fetch is logged, and the rows stay as they were. The earlier warning
                // has already been cleared at this point.
                LogHelper.WriteLog("采购公告--初始化正在参与项目列表失败", ex);
            }
        }

        /// <summary>
        /// 进入变更公告详情
        /// </summary>
        private void DoEnterBiddingDetails(ProjectListDesc projectListDesc)
        {
            try
            {
                // In homepage mode, nothing is fetched here. The row's data is handed to the host
                // through ReceiveHomePageMessage, and nothing is raised if no handler is
                // subscribed.
                if (currentShowParent == "homepage")
                {
                    //打开详细信息界面
                    BroadcastMsg objMsg = new BroadcastMsg();

                    //切换的时候要更新当前公告信息
                    TenderInfo.TenderProjectInfo = projectListDesc.ProjectInfo;
                    // The row's PackId is written after the assignment, so the shared
                    // TenderInfo.TenderProjectInfo carries the PackId from the list row.
                    TenderInfo.TenderProjectInfo.PackId = projectListDesc.PackId;
                    objMsg.ObjectData = projectListDesc.ProjectInfo;

                    objMsg.SenderName = "welritec_homepage";
                    objMsg.Extras = "welritec_homepage";
                    objMsg.Action = "enterDetail";
                    objMsg.AccepterName = "welritec_projectmanager_nontender";

                    //主页面会转发给公告发到传PLANTFORM_PROJECT_MANAGE进行处理
                    ReceiveHomePageMessage?.Invoke(objMsg);
                }
                else
                {
                    // This detail path runs on the click handler's thread and calls the controller
                    // synchronously. Clearing the panel first removes a warning left by an earlier
                    // failed lookup.
                    CtrlNetWarn.Clear(this.pnlShowBulletin);
                    NonTenderBulletinInfo nonTenderBulletinInfo = new NonTenderBulletinInfo();
                    MessageInfo messageInfo = new MessageInfo();
                    //通过bizId查询详情
                    nonTenderBulletinInfo = ProcurementChangeBulletionController.Instance.GetChangeBulletinInfo(projectListDesc.BizId, ref messageInfo);

                    // The panel is shown and raised before the result is checked, so a warning
                    // attached to it on failure is visible above the list.
                    this.pnlShowBulletin.Visible = true;
                    this.pnlShowBulletin.BringToFront();
                    if (nonTenderBulletinInfo != null && !string.IsNullOrEmpty(nonTenderBulletinInfo.ContentText))
                    {
                        this.pnlShowBulletin.Visible = true;
                        this.pnlShowBulletin.BringToFront();
                        //控件加载数据
                        this.webBrowser1.DocumentText = nonTenderBulletinInfo.ContentText;
                    }
                    else
                    {
                        // The not-found text is prefixed to whatever the controller put in
                        // MessageDesc. The retry callback calls this method again with the same
                        // row.
                        messageInfo.MessageDesc = "没有变更公告信息！" + messageInfo.MessageDesc;
                        CtrlNetWarn.NewInstance(this.pnlShowBulletin, messageInfo, () => DoEnterBiddingDetails(projectListDesc));
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, whether from the lookup or from a null row, is logged, and the
                // view is left as it was.
                LogHelper.WriteLog("采购公告--初始化变更公告详情失败", ex);
            }
        }

        /// <summary>
        /// 设置列的代理
        /// </summary>
        private void SetupColumn()
        {
            // Each column takes its cell value from a delegate below. The title column's renderer
            // still reads the description from the Desc aspect set in the designer.
            this.olvTitle.AspectGetter = new AspectGetterDelegate(this.GetTitleInfo);

            this.olvEndTime.AspectGetter = new AspectGetterDelegate(this.GetEndTime);

            this.ovlTenderMethod.AspectGetter = new AspectGetterDelegate(this.GetTenderMethod);

            this.olvEnter.AspectGetter = new AspectGetterDelegate(this.GetOperText);
            this.olvEnter.ImageGetter = new ImageGetterDelegate(this.GetOperImage);
        }

        /// <summary>
        /// 获取标题
        /// </summary>
        /// <param name="rowObject"></param>
        /// <returns></returns>
        private object GetTitleInfo(object rowObject)
        {
            if (rowObject != null)
            {
                ProjectListDesc desc = rowObject as ProjectListDesc;
                if (desc != null)
                {
                    // The title gets a leading space and is wrapped in 【】 brackets.
                    return " 【"+desc.Title+"】";
                }
            }

            return "";
        }

        /// <summary>
        /// 获取采购方式
        /// </summary>
        /// <param name="rowObject"></param>
        /// <returns></returns>
        private object GetTenderMethod(object rowObject)
        {
            // This column always shows empty text. The tender method appears in each row's Desc
            // line instead.
            return "";
        }

        /// <summary>
        /// 获取结束时间
        /// </summary>
        /// <param name="rowObject"></param>
        /// <returns></returns>
        private object GetEndTime(object rowObject)
        {
            if (rowObject != null)
            {
                ProjectListDesc desc = rowObject as ProjectListDesc;
                if (desc != null)
                {
                    return desc.QuoteEndTime;
                }
            }

            return "";
        }

        /// <summary>
        /// 获取查看详情
        /// </summary>
        /// <param name="rowObject"></param>
        /// <returns></returns>
        private object GetOperText(object rowObject)
        {
            // Every row gets the same label.
            return "查看详情";
        }

        /// <summary>
        /// 获取查看详情图片
        /// </summary>
        /// <param name="rowObject"></param>
        /// <returns></returns>
        private object GetOperImage(object rowObject)
        {
            // Null rows get no image. If loading the resource throws, the error is logged and the
            // cell gets no image.
            if (rowObject != null)
            {
                try
                {
                    return Properties.Resources.enter;
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("采购信息-设置操作图片失败", ex);
                }
            }

            return null;
        }

        #region 列表Event

        /// <summary>
        /// 加载数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void olvShowList_FormatRow(object sender, FormatRowEventArgs e)
        {
        }

        /// <summary>
        /// 选择数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void olvShowList_CellClick(object sender, CellClickEventArgs e)
        {
            // A click that leaves no row selected does nothing.
            if (this.olvShowList.SelectedObject == null)
            {
                return;
            }

            var selectNonTenderTenderProjectPacks = this.olvShowList.SelectedObject as ProjectListDesc;

            this.DoEnterBiddingDetails(selectNonTenderTenderProjectPacks);
        }

        /// <summary>
        /// 鼠标划过的移动事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void olvShowList_CellOver(object sender, CellOverEventArgs e)
        {
            // A null event or a position outside any row resets the cursor to the default.
            if (e == null || e.Item == null)
            {
                this.olvShowList.Cursor = Cursors.Default;
                return;
            }

            // Columns follow the designer order (0 title, 1 end time, 2 tender method, 3 detail
            // link), so the hand cursor appears only over title and tender-method cells. The
            // inequality checks skip assigning a cursor that is already set.
            if (e.ColumnIndex == 0 || e.ColumnIndex == 2)
            {
                if (this.olvShowList.Cursor != Cursors.Hand)
                {
                    this.olvShowList.Cursor = Cursors.Hand;
                }
            }
            else if (this.olvShowList.Cursor != Cursors.Default)
            {
                this.olvShowList.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 设置列表自身样式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void olvShowList_FormatCell(Object sender, FormatCellEventArgs e)
        {
            // Column 0 keeps the renderer's styling. The end-time and tender-method cells get 12px
            // gray text, and the detail column gets 12px blue text. A new Font is created each
            // time a cell in these columns is formatted.
            if (e.ColumnIndex == 1)
            {
                e.SubItem.Font = new Font(this.olvShowList.Font.Name, 12f, FontStyle.Regular, GraphicsUnit.Pixel);
                e.SubItem.ForeColor = Color.FromArgb(102, 102, 102);
            }

            if (e.ColumnIndex == 2)
            {
                e.SubItem.Font = new Font(this.olvShowList.Font.Name, 12f, FontStyle.Regular, GraphicsUnit.Pixel);
                e.SubItem.ForeColor = Color.FromArgb(102, 102, 102);
            }

            if (e.ColumnIndex == 3)
            {
                e.SubItem.Font = new Font(this.olvShowList.Font.Name, 12f, FontStyle.Regular, GraphicsUnit.Pixel);
                e.SubItem.ForeColor = Color.FromArgb(18, 67, 133);
            }
        }

        #endregion

        /// <summary>
        /// Only components is disposed here; the child controls are released by base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: pnlShowBulletin and panelEx2 both fill pnlMain, so BringToFront decides
        /// whether the bulletin or the list is visible. The 70-pixel RowHeight feeds the row-count
        /// calculation during loading. CellClick is wired here as well as in the constructor, and
        /// FormatCell is wired only here. pnlLoading and pnlNoData start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle6 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlMain = new Comm.Controls.VCL.PanelEx();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.pnlShowMain = new Comm.Controls.VCL.PanelEx();
            this.olvShowList = new ObjectListViewEx.FastObjectListView();
            this.olvTitle = new ObjectListViewEx.OLVColumn();
            this.descTaskRender = new ObjectListViewEx.DescribedTaskRendererEx();
            this.olvEndTime = new ObjectListViewEx.OLVColumn();
            this.ovlTenderMethod = new ObjectListViewEx.OLVColumn();
            this.olvEnter = new ObjectListViewEx.OLVColumn();
            this.hotItemStyle1 = new ObjectListViewEx.HotItemStyle();
            this.pnlShowBulletin = new Comm.Controls.VCL.PanelEx();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.pnlLoading = new Comm.Controls.VCL.PanelRound();
            this.lblRetry = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblLoadingText = new System.Windows.Forms.Label();
            this.pnlNoData = new Comm.Controls.VCL.PanelEx();
            this.picNoData = new System.Windows.Forms.PictureBox();
            this.lblNoData = new System.Windows.Forms.Label();
            this.pnlBackGroud = new Comm.Controls.VCL.PanelEx();
            this.pnlMain.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.pnlShowMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvShowList)).BeginInit();
            this.pnlShowBulletin.SuspendLayout();
            this.pnlLoading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnlNoData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picNoData)).BeginInit();
            this.pnlBackGroud.SuspendLayout();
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
            this.pnlMain.Controls.Add(this.panelEx2);
            this.pnlMain.Controls.Add(this.pnlShowBulletin);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(906, 717);
            this.pnlMain.TabIndex = 2;
            // 
            // panelEx2
            // 
            tBorderRenderStyle2.LineColor = System.Drawing.Color.FromArgb(238, 238, 238);
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle2;
            this.panelEx2.Controls.Add(this.pnlShowMain);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx2.Location = new System.Drawing.Point(0, 0);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(906, 717);
            this.panelEx2.TabIndex = 120;
            // 
            // pnlShowMain
            // 
            tBorderRenderStyle3.LineColor = System.Drawing.Color.FromArgb(238, 238, 238);
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.pnlShowMain.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlShowMain.Controls.Add(this.olvShowList);
            this.pnlShowMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlShowMain.Location = new System.Drawing.Point(0, 0);
            this.pnlShowMain.Name = "pnlShowMain";
            this.pnlShowMain.Size = new System.Drawing.Size(906, 717);
            this.pnlShowMain.TabIndex = 109;
            // 
            // olvShowList
            // 
            this.olvShowList.AllColumns.Add(this.olvTitle);
            this.olvShowList.AllColumns.Add(this.olvEndTime);
            this.olvShowList.AllColumns.Add(this.ovlTenderMethod);
            this.olvShowList.AllColumns.Add(this.olvEnter);
            this.olvShowList.AllowSelectNullItem = false;
            this.olvShowList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvShowList.CellEditUseWholeCell = false;
            this.olvShowList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvTitle,
            this.olvEndTime,
            this.ovlTenderMethod,
            this.olvEnter});
            this.olvShowList.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvShowList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvShowList.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.olvShowList.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.olvShowList.FullRowSelect = true;
            this.olvShowList.GridLineStyle.HasLeftLine = false;
            this.olvShowList.GridLineStyle.HasRightLine = false;
            this.olvShowList.GridLineStyle.HasTopLine = false;
            this.olvShowList.GridLineStyle.LineColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.olvShowList.GridLineStyle.LineDashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
            this.olvShowList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.olvShowList.HideSelection = false;
            this.olvShowList.HotItemStyle = this.hotItemStyle1;
            this.olvShowList.Location = new System.Drawing.Point(0, 0);
            this.olvShowList.Name = "olvShowList";
            this.olvShowList.RowHeight = 70;
            this.olvShowList.SelectedBackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.olvShowList.SelectedForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.olvShowList.ShowGroups = false;
            this.olvShowList.Size = new System.Drawing.Size(906, 717);
            this.olvShowList.TabIndex = 2;
            this.olvShowList.UnfocusedSelectedBackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.olvShowList.UnfocusedSelectedForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.olvShowList.UseCellFormatEvents = true;
            this.olvShowList.UseCompatibleStateImageBehavior = false;
            this.olvShowList.UseHotItem = true;
            this.olvShowList.View = System.Windows.Forms.View.Details;
            this.olvShowList.VirtualMode = true;
            this.olvShowList.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.olvShowList_CellClick);
            this.olvShowList.FormatCell += new System.EventHandler<ObjectListViewEx.FormatCellEventArgs>(this.olvShowList_FormatCell);
            // 
            // olvTitle
            // 
            this.olvTitle.AspectName = "Title";
            this.olvTitle.FillsFreeSpace = true;
            this.olvTitle.ForeColor = System.Drawing.Color.Empty;
            this.olvTitle.Renderer = this.descTaskRender;
            this.olvTitle.Width = 500;
            // 
            // descTaskRender
            // 
            this.descTaskRender.CanWrap = true;
            this.descTaskRender.CellPadding = new System.Drawing.Rectangle(4, 10, 0, 0);
            this.descTaskRender.DescriptionAspectName = "Desc";
            this.descTaskRender.DescriptionColor = System.Drawing.Color.FromArgb(96, 98, 102);
            this.descTaskRender.DescriptionFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.descTaskRender.DescriptionSpacing = 10;
            this.descTaskRender.MinorDescriptionAspectName = "";
            this.descTaskRender.Offset = new System.Drawing.Size(6, 14);
            this.descTaskRender.TitleColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.descTaskRender.TitleDescriptionSpace = 10;
            this.descTaskRender.TitleFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.descTaskRender.UseGdiTextRendering = false;
            // 
            // olvEndTime
            // 
            this.olvEndTime.AspectName = "QuoteEndTime";
            this.olvEndTime.ForeColor = System.Drawing.Color.Empty;
            this.olvEndTime.HeaderForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.olvEndTime.Width = 200;
            this.olvEndTime.WordWrap = true;
            // 
            // ovlTenderMethod
            // 
            this.ovlTenderMethod.AspectName = "TenderMethodStr";
            this.ovlTenderMethod.ForeColor = System.Drawing.Color.Empty;
            this.ovlTenderMethod.HeaderForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.ovlTenderMethod.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ovlTenderMethod.Width = 120;
            // 
            // olvEnter
            // 
            this.olvEnter.AspectName = "";
            this.olvEnter.ForeColor = System.Drawing.Color.Empty;
            this.olvEnter.HeaderForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.olvEnter.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvEnter.Width = 100;
            this.olvEnter.WordWrap = true;
            // 
            // hotItemStyle1
            // 
            this.hotItemStyle1.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.hotItemStyle1.ForeColor = System.Drawing.Color.Black;
            // 
            // pnlShowBulletin
            // 
            tBorderRenderStyle4.LineColor = System.Drawing.Color.FromArgb(238, 238, 238);
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowBottomLine = false;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.pnlShowBulletin.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlShowBulletin.Controls.Add(this.webBrowser1);
            this.pnlShowBulletin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlShowBulletin.Location = new System.Drawing.Point(0, 0);
            this.pnlShowBulletin.Name = "pnlShowBulletin";
            this.pnlShowBulletin.Size = new System.Drawing.Size(906, 717);
            this.pnlShowBulletin.TabIndex = 119;
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Location = new System.Drawing.Point(0, 0);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(906, 717);
            this.webBrowser1.TabIndex = 0;
            // 
            // pnlLoading
            // 
            this.pnlLoading.BackColor = System.Drawing.Color.White;
            this.pnlLoading.BorderColor = System.Drawing.Color.FromArgb(127, 127, 129);
            this.pnlLoading.BorderLineWidth = 1;
            this.pnlLoading.Controls.Add(this.lblRetry);
            this.pnlLoading.Controls.Add(this.pictureBox1);
            this.pnlLoading.Controls.Add(this.lblLoadingText);
            this.pnlLoading.Location = new System.Drawing.Point(351, 311);
            this.pnlLoading.Name = "pnlLoading";
            this.pnlLoading.Radius = 8;
            this.pnlLoading.RoundBackColor = System.Drawing.Color.FromArgb(127, 127, 129);
            this.pnlLoading.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.All;
            this.pnlLoading.RoundPadding = new System.Windows.Forms.Padding(0);
            this.pnlLoading.Size = new System.Drawing.Size(205, 48);
            this.pnlLoading.TabIndex = 105;
            this.pnlLoading.Visible = false;
            // 
            // lblRetry
            // 
            this.lblRetry.AutoSize = true;
            this.lblRetry.BackColor = System.Drawing.Color.Transparent;
            this.lblRetry.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRetry.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRetry.ForeColor = System.Drawing.Color.White;
            this.lblRetry.Location = new System.Drawing.Point(105, 63);
            this.lblRetry.Name = "lblRetry";
            this.lblRetry.Size = new System.Drawing.Size(65, 20);
            this.lblRetry.TabIndex = 25;
            this.lblRetry.Text = "重新加载";
            this.lblRetry.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = Properties.Resources.loading;
            this.pictureBox1.Location = new System.Drawing.Point(11, 9);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 24;
            this.pictureBox1.TabStop = false;
            // 
            // lblLoadingText
            // 
            this.lblLoadingText.AutoEllipsis = true;
            this.lblLoadingText.BackColor = System.Drawing.Color.Transparent;
            this.lblLoadingText.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblLoadingText.ForeColor = System.Drawing.Color.White;
            this.lblLoadingText.Location = new System.Drawing.Point(49, 15);
            this.lblLoadingText.Name = "lblLoadingText";
            this.lblLoadingText.Size = new System.Drawing.Size(153, 20);
            this.lblLoadingText.TabIndex = 23;
            this.lblLoadingText.Text = "加载数据中...";
            // 
            // pnlNoData
            // 
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowBottomLine = false;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowRightLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.pnlNoData.BorderRenderStyle = tBorderRenderStyle5;
            this.pnlNoData.Controls.Add(this.picNoData);
            this.pnlNoData.Controls.Add(this.lblNoData);
            this.pnlNoData.Location = new System.Drawing.Point(353, 288);
            this.pnlNoData.Name = "pnlNoData";
            this.pnlNoData.Size = new System.Drawing.Size(200, 100);
            this.pnlNoData.TabIndex = 101;
            this.pnlNoData.Visible = false;
            // 
            // picNoData
            // 
            this.picNoData.Image = Properties.Resources.nodata;
            this.picNoData.Location = new System.Drawing.Point(66, 3);
            this.picNoData.Name = "picNoData";
            this.picNoData.Size = new System.Drawing.Size(68, 68);
            this.picNoData.TabIndex = 1;
            this.picNoData.TabStop = false;
            // 
            // lblNoData
            // 
            this.lblNoData.AutoEllipsis = true;
            this.lblNoData.Location = new System.Drawing.Point(72, 81);
            this.lblNoData.Name = "lblNoData";
            this.lblNoData.Size = new System.Drawing.Size(71, 17);
            this.lblNoData.TabIndex = 0;
            this.lblNoData.Text = "没有数据!";
            // 
            // pnlBackGroud
            // 
            tBorderRenderStyle6.LineWidth = 1F;
            tBorderRenderStyle6.ShowBottomLine = false;
            tBorderRenderStyle6.ShowLeftLine = false;
            tBorderRenderStyle6.ShowRightLine = false;
            tBorderRenderStyle6.ShowTopLine = false;
            this.pnlBackGroud.BorderRenderStyle = tBorderRenderStyle6;
            this.pnlBackGroud.Controls.Add(this.pnlMain);
            this.pnlBackGroud.Controls.Add(this.pnlNoData);
            this.pnlBackGroud.Controls.Add(this.pnlLoading);
            this.pnlBackGroud.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBackGroud.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.pnlBackGroud.Location = new System.Drawing.Point(0, 0);
            this.pnlBackGroud.Name = "pnlBackGroud";
            this.pnlBackGroud.Size = new System.Drawing.Size(906, 717);
            this.pnlBackGroud.TabIndex = 0;
            // 
            // FrmChangeBulletinForHomePage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(906, 717);
            this.Controls.Add(this.pnlBackGroud);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmChangeBulletinForHomePage";
            this.Load += new System.EventHandler(this.FrmChangeBulltein_Load);
            this.pnlMain.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.pnlShowMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.olvShowList)).EndInit();
            this.pnlShowBulletin.ResumeLayout(false);
            this.pnlLoading.ResumeLayout(false);
            this.pnlLoading.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlNoData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picNoData)).EndInit();
            this.pnlBackGroud.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
