/*
 * Lists procurement change bulletins page by page and shows one bulletin's content on demand,
 * inside a plugin form. Init wires the list and paging events, fills the filter combo boxes,
 * resets the advanced-search fields and page state, then calls InitDataList, which starts a
 * background thread running GetChangeBullteinList. That method reads the filters from the
 * controls, asks ProcurementChangeBulletionController for one page and fills the list view,
 * dropping results from any thread that is no longer threadInit. The search box, paging control,
 * refresh link and advanced-search buttons each reset or change pageInfo and the static keyWords
 * before starting a new load. Clicking a row either forwards the project through the plugin
 * message event or fetches the bulletin HTML and shows it in the web browser panel.
 */
using WELRITEC.ProcurementChangeBulletion.Model;
using WELRITEC.ProcurementChangeBulletion.Controller;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ObjectListViewEx;
using System.Threading;
using WELRITEC.BaseModel;
using WELRITEC.FormBase.Controller;
using WELRITEC.CommonMessage;
using Comm.Library.Log;
using WELRITEC.FormBase.Controls;
using WELRITEC.BiddingProject.BLL.Interface;
using WELRITEC.Internationalized;
using WELRITEC.ProjectManager.NonTender.Models;

using WELRITEC.ProjectManager.NonTender.Context;
using WELRITEC.ProjectManagerV2Models;
using WELRITEC.PlatFormPlugin;
using WELRITEC.AppFrame;

using WELRITEC.BiddingProject.BLL;
using WELRITEC.ProcurementChangeBulletion.Properties;
using WELRITEC.GlobalTimer;
using WELRITEC.FormBase.Controls.Paging;

namespace WELRITEC.ProcurementChangeBulletion.View
{
    /// <summary>
    /// 变更公告窗体对象
    /// </summary>
    public partial class FrmChangeBulletin : Form, IMainNavigate,IPlatFormPlugin
    {
        private ProjectDetailInfoNavi _naviInfo;
        /// <summary>
        /// Holds the most recently started load thread; GetChangeBullteinList compares its own
        /// thread against this field to discard stale results, and an "Exit" message aborts it.
        /// </summary>
        private Thread threadInit = null;
        /// <summary>
        /// DoEnterBiddingDetails takes the home-page branch only when this equals "homepage"; with
        /// its initial empty value, a row click opens the bulletin inside this form.
        /// </summary>
        private string currentShowParent = "";
        /// <summary>
        /// Paging state sent with each request; after a load it is replaced by the PageInfo the
        /// controller hands back through its ref parameter.
        /// </summary>
        private PageInfo pageInfo = new PageInfo();
        private string searchStartTime = "";
        private string searchEndTime = WELRITEC.GlobalTimer.GlobalTimer._ServerTime.ToString();
        /// <summary>
        /// Static, so the last search-box keyword is shared by every instance of this form and
        /// outlives any one of them; InitSearch feeds it back into the search box.
        /// </summary>
        private static string keyWords = "";

        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmChangeBulletin()
        {
            this.InitializeComponent();
        }

        public event Action<string> ShowLoading;

        public event WELRITEC.BiddingProject.BLL.Interface.HideLoadingHandle  HideLoading;

        public event WELRITEC.BiddingProject.BLL.Interface.ReceviceMessageHandle ReceviceMessage;

        #region 属性
        /// <summary>
        /// 是否有正在进行的任务
        /// </summary>
        public bool IsBusy { get; }


        /// <summary>
        /// 主窗体类型
        /// </summary>
        public string Type { get; }


        /// <summary>
        /// 项目标段信息
        /// </summary>
        public WELRITEC.BiddingProject.BLL.Model.MainNavi NaviInfo { get; set; }

        #endregion

        #region 初始化
        /// <summary>
        /// 初始化方法
        /// </summary>
        public void Init()
        {
            // Each handler is removed before it is added so that calling Init again (from
            // RefreshData or Init<T>) leaves exactly one subscription instead of stacking
            // duplicates that would open a bulletin twice per click.
            this.olvShowList.FormatRow -= olvShowList_FormatRow;
            this.olvShowList.CellClick -= olvShowList_CellClick;
            this.olvShowList.CellOver -= olvShowList_CellOver;
            this.olvShowList.FormatRow += olvShowList_FormatRow;
            this.olvShowList.CellClick += olvShowList_CellClick;
            this.olvShowList.CellOver += olvShowList_CellOver;

            // Same remove-then-add pattern for the paging events, so one click on next or previous
            // starts only one load thread.
            this.ctrlPaging.Prev -= ShowPrevList;
            this.ctrlPaging.Prev += ShowPrevList;
            this.ctrlPaging.Next -= ShowNextList;
            this.ctrlPaging.Next += ShowNextList;

            //获取下拉框数据
            SetComboBoxStatus();

            // The combo boxes must be filled before InitDataList runs, because
            // GetChangeBullteinList casts their SelectedItem to ComboBoxItem and reads its Key;
            // with nothing selected that read would throw and the load would only be logged.
            InitHithSerch();
            SetupColumn();
            //初始化分页信息
            InitPage();
            InitSearch();
            //初始化列表数据
            InitDataList();
        }

        public void RefreshData()
        {
            this.Init();
        }

        public void SendMessage(BroadcastMsg msg)
        {
            
        }

        //接受首页插件消息
        public void SendMessage(BroadcastMsgForPM msg)
        {
            // Only the "Exit" message is acted on; it aborts the running load thread so it cannot
            // update the form afterwards.
            if (msg != null)
            {
                switch (msg.Data)
                {
                    case "Exit":
                        if (threadInit != null)
                        {
                            threadInit.Abort();
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// 接收首页处理数据
        /// </summary>
        private WELRITEC.PlatFormPlugin.ReceviceMessageHandle ReceiveHomePageMessage;

        /// <summary>
        /// Subscribers to the plugin interface's event are stored in ReceiveHomePageMessage, which
        /// DoEnterBiddingDetails invokes in its home-page branch.
        /// </summary>
        event WELRITEC.PlatFormPlugin.ReceviceMessageHandle IPlatFormPlugin.ReceviceMessage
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
        /// Both interface views report the same plugin name, and the setter discards any value
        /// assigned to it.
        /// </summary>
        string IMainNavigate.PluginName { get => "ChangeBidding"; set { } }
        string IPlatFormPlugin.PluginName => "ChangeBidding";
        ProjectDetailInfoNavi IPlatFormPlugin.NaviInfo
        {
            get => _naviInfo;
            set => _naviInfo = value;
        }

        /// <summary>
        /// The form itself is the control the host embeds; assignments are ignored.
        /// </summary>
        public Control MainControl { get => this; set { } }
        public int TenderCount { get; }

        /// <summary>
        /// The argument is ignored; this runs the same full initialisation as Init().
        /// </summary>
        public void Init<T>(T tenderProjectPacks)
        {
            this.Init();
        }

        #endregion
        private void FrmChangeBulltein_Load(object sender, EventArgs e)
        {
            try
            {
            }
            catch (Exception exp)
            {
                LogHelper.WriteLog(exp.Message, exp);
            }
        }

        /// <summary>
        /// 获取下拉框状态
        /// </summary>
        private void SetComboBoxStatus()
        {
            // Clearing first keeps repeated Init calls from appending a second set of entries.
            this.cobTenderMethod.Items.Clear();
            this.cobTenderType.Items.Clear();

            // Each item's Key is the string GetChangeBullteinList sends to the controller as the
            // filter value; the 全部 entries send an empty key, and they are selected by default so
            // a fresh form applies no method or type filter.
            ComboBoxItem none = new ComboBoxItem("", "全部");
            ComboBoxItem Enquiry = new ComboBoxItem("11", "询价");
            ComboBoxItem Sole = new ComboBoxItem("12", "单一来源");
            ComboBoxItem Compete = new ComboBoxItem("13", "竞争性谈判");

            this.cobTenderMethod.Items.Add(none);
            this.cobTenderMethod.Items.Add(Enquiry);
            this.cobTenderMethod.Items.Add(Sole);
            this.cobTenderMethod.Items.Add(Compete);
            this.cobTenderMethod.SelectedItem = none;

            ComboBoxItem none2 = new ComboBoxItem("", "全部");
            ComboBoxItem open = new ComboBoxItem("00", "公开");
            ComboBoxItem join = new ComboBoxItem("01", "邀请");
            this.cobTenderType.Items.Add(none2);
            this.cobTenderType.Items.Add(open);
            this.cobTenderType.Items.Add(join);
            this.cobTenderType.SelectedItem = none2;
        }

        private void InitPage()
        {
            // A new object replaces the one the controller returned, so a reset always starts at
            // page 1 with 10 rows per page; both values are strings because the controller takes
            // them as strings.
            pageInfo = new PageInfo();
            pageInfo.PageSize = "10";
            pageInfo.CurrentPage = "1";
        }

        private void InitHithSerch()
        {
            // Hides the advanced-search panel and blanks its text fields; it does not reload the
            // list, so callers that want fresh data call InitDataList themselves.
            this.pnlInquiryCanSerch.Visible = false;
            this.tbxExecuteName.Text = "";
            this.tbxBulletinName.Text = "";
            this.tbxTenderNo.Text = "";

            InitDateTimePic();
        }

        /// <summary>
        /// 初始化时间控件
        /// </summary>
        private void InitDateTimePic()
        {
            // A custom format of a single space makes each picker show blank, so Text.Trim() is
            // empty and GetChangeBullteinList sends empty start and end times until the user picks
            // a date; this overrides the yyyy-MM-dd format set by the designer.
            this.tbxStartTime.Format = DateTimePickerFormat.Custom;
            this.tbxStartTime.CustomFormat = " ";
            this.tbxStartTime.Checked = false;

            this.tbxEndTime.Format = DateTimePickerFormat.Custom;
            this.tbxEndTime.CustomFormat = " ";
            this.tbxEndTime.Checked = false;
        }

        /// <summary>
        /// 分页控件显示下一页
        /// </summary>
        /// <param name="pageIndex"></param>
        private void ShowNextList(int pageIndex)
        {
            // The paging control supplies the target page number; other filters and the keyword
            // are kept, so only the page changes in the next request.
            this.pageInfo.CurrentPage = pageIndex.ToString();
            this.InitDataList();
        }

        /// <summary>
        /// 分页控件显示上一页
        /// </summary>
        /// <param name="pageIndex"></param>
        private void ShowPrevList(int pageIndex)
        {
            // Identical to ShowNextList because the paging control already computes the page
            // number to show.
            this.pageInfo.CurrentPage = pageIndex.ToString();
            this.InitDataList();
        }

        /// <summary>
        /// 初始化数据搜索框
        /// </summary>
        private void InitSearch()
        {
            // Re-initialises the search box with the stored keyword, then re-subscribes without
            // duplicating the handler.
            this.ctrlSearch1.Init(200, keyWords);
            this.ctrlSearch1.SearchSomeThing -= new Action<string>(this.CtrlSearch1_SearchSomeThing);
            this.ctrlSearch1.SearchSomeThing += new Action<string>(this.CtrlSearch1_SearchSomeThing);
        }

        private void CtrlSearch1_SearchSomeThing(string obj)
        {
            // A new keyword starts over at page 1, because the previous page number may not exist
            // in the filtered result.
            keyWords = obj;
            //分页控件初始化一次
            this.ctrlPaging.hasInit = false;
            this.pageInfo.CurrentPage = "1";
            this.InitDataList();
        }

        /// <summary>
        /// 加载变更公告列表数据
        /// </summary>
        private void GetChangeBullteinList()
        {
            // Captured on the worker thread so that the later UI step can tell whether a newer
            // load has since replaced this one in threadInit.
            Thread current = Thread.CurrentThread;
            PageInfo page = new PageInfo();
            string bulletinName = "", startTime = "", endTime = "", tenderNo = "", tenderMethod = "", tenderType = "", executeName = "";
            FormController.Instance.ControlInvoke(this, delegate
            {
                // 清空当前pnnel中的网络信息;
                CtrlNetWarn.Clear(this.pnlShowMain);
            });
            // ShowLoading is raised before the try and HideLoading in the finally, so every raised
            // loading indicator is matched by a hide even if the controller call throws.
            ShowLoading?.Invoke("加载数据中...");
            try
            {
                FormController.Instance.ControlInvoke(this, delegate
                {
                    page.PageSize = this.pageInfo.PageSize;
                    page.CurrentPage = this.pageInfo.CurrentPage;
                    bulletinName = this.tbxBulletinName.Text.Trim();
                    startTime = this.tbxStartTime.Text.Trim();
                    endTime = this.tbxEndTime.Text.Trim();
                    tenderNo = this.tbxTenderNo.Text.Trim();
                    // Reads the Key of the selected ComboBoxItem; with the default 全部 item this is
                    // an empty string.
                    tenderMethod = ((cobTenderMethod.SelectedItem as ComboBoxItem).Key).ToString();
                    tenderType = ((cobTenderType.SelectedItem as ComboBoxItem).Key).ToString();
                    executeName = this.tbxExecuteName.Text.Trim();
                });

                string KeyWord = "";
                // A non-empty bulletin name from the advanced panel wins over the search-box
                // keyword; for example, name "ABC" with search text "XYZ" sends "ABC", while an
                // empty name sends "XYZ".
                if (string.IsNullOrEmpty(bulletinName))
                {
                    KeyWord = keyWords;
                }
                else
                {
                    KeyWord = bulletinName;
                }
               
                MessageInfo messageInfo = new MessageInfo();

                // page is passed by ref, so the paging control below is initialised from
                // whatever the controller leaves in it, not from the values sent.
                List<NonTenderTenderProjectPacks> nonTenderList = ProcurementChangeBulletionController.Instance.GetChangeBulletinList(
                        page.PageSize,
                        page.CurrentPage,
                        startTime,
                        endTime,
                        tenderNo,
                        KeyWord,
                        tenderMethod,
                        tenderType,
                        executeName,
                        ref page, ref messageInfo);

                FormController.Instance.ControlInvoke(this, delegate
               {
                   // Discards stale results: if the user requests page 2 and then page 3 quickly,
                   // threadInit points at the page-3 thread, so when the page-2 thread finishes it
                   // returns here without touching the list or pageInfo.
                   if (current != this.threadInit)
                   {
                       return;
                   }
                   // Keeps the controller's paging values so the next page request builds on them.
                   this.pageInfo = page;
                   if (nonTenderList != null && nonTenderList.Count > 0)
                   {
                       //分页信息初始化
                       this.ctrlPaging.Visible = true;
                       this.ctrlPaging.Init(pageInfo);

                       List<ProjectListDesc> listprojectDesc = new List<ProjectListDesc>();
                       foreach (NonTenderTenderProjectPacks NonTendeS in nonTenderList)
                       {
                           ProjectListDesc projectDesc = new ProjectListDesc();
                           projectDesc.BizId = NonTendeS.BizId;
                           projectDesc.Title = NonTendeS.TenderName;

                           // The buyer line prefers ProjectBuyersName and falls back to
                           // BuyerExecutorName when that is null or empty.
                           if (!string.IsNullOrEmpty(NonTendeS.ProjectBuyersName))
                           {
                               projectDesc.Desc = "  采购人:    " + NonTendeS.ProjectBuyersName;
                           }
                           else
                           {
                               projectDesc.Desc = "  采购人:    " + NonTendeS.BuyerExecutorName;
                           }

                           projectDesc.TenderMethod = NonTendeS.TenderMethod;

                           // When QuoteEndTime is empty the column text stays unset; otherwise a
                           // label, a line break and the parsed date fill two lines in the
                           // 60-pixel row, and text that Convert.ToDateTime cannot parse throws.
                           if (!String.IsNullOrEmpty(NonTendeS.QuoteEndTime))
                           {
                               projectDesc.QuoteEndTime = string.Format("{0}{1}{2}", "发布时间:", Environment.NewLine, Convert.ToDateTime(NonTendeS.QuoteEndTime).ToString());
                           }

                           projectDesc.ProjectInfo = NonTendeS;
                           listprojectDesc.Add(projectDesc);
                       }
                       // SetObjects replaces the whole list with this page's rows rather than
                       // appending, and focus moves to the list.
                       this.olvShowList.SetObjects(listprojectDesc);
                       this.olvShowList.Focus();
                   }
                   else
                   {
                       // An empty or null result clears the list, hides paging and places a
                       // message panel in pnlShowMain whose retry action is Refresh.
                       this.olvShowList.ClearObjects();
                       this.ctrlPaging.Visible = false;
                       messageInfo.MessageDesc = "没有变更公告信息！";
                       //出错或没有数据，添加没有数据显示面板;
                       CtrlNetWarn.NewInstance(this.pnlShowMain, messageInfo, Refresh);
                   }
               });
            }
            catch (Exception exp)
            {
                LogHelper.WriteLog("采购公告--初始化正在参与项目列表失败", exp);
            }
            finally
            {
                HideLoading?.Invoke();
            }
        }

        /// <summary>
        /// 根据数据加载变更公告详情
        /// </summary>
        /// <param name="projectListDesc"></param>
        private void DoEnterBiddingDetails(ProjectListDesc projectListDesc)
        {
            try
            {
                // Removes any message panel left in the detail panel by a previous failed lookup
                // before a new one is shown.
                CtrlNetWarn.Clear(this.pnlShowBulletin);
                //从首页进入  走首页消息
                if (currentShowParent == "homepage")
                {
                    BroadcastMsg bdmsg = new BroadcastMsg();
                    //设置消息于用户协作相同
                    WELRITEC.ProjectManager.NonTender.Context.TenderInfo.TenderProjectInfo = projectListDesc.ProjectInfo;
                    bdmsg.ObjectData = projectListDesc.ProjectInfo;
                    bdmsg.SenderName = "welritec_homepage";
                    bdmsg.Extras = "welritec_homepage";
                    bdmsg.Action = "enterDetail";
                    if (ReceiveHomePageMessage != null)
                    {
                        ReceiveHomePageMessage(bdmsg);
                    }
                }
                else
                {
                    //点击进入详情
                    NonTenderBulletinInfo bulletinInfo = new NonTenderBulletinInfo();

                    MessageInfo messageInfo = new MessageInfo();

                    // This lookup runs on the thread that raised the cell click, so the form waits
                    // for the controller before the detail panel appears.
                    bulletinInfo = ProcurementChangeBulletionController.Instance.GetChangeBulletinInfo(projectListDesc.BizId, ref messageInfo);

                    // The detail panel fills pnlMain and is brought in front of the list; lblBack
                    // becomes visible so the user can return.
                    this.pnlShowBulletin.Visible = true;
                    this.pnlShowBulletin.BringToFront();

                    this.lblBack.Visible = true;
                    this.lblBack.BringToFront();

                    // Only non-empty content is written into the browser; otherwise the
                    // controller's message is appended after the fixed no-data text and shown in
                    // the detail panel with Refresh as its retry action.
                    if (bulletinInfo != null && !string.IsNullOrEmpty(bulletinInfo.ContentText))
                    {
                        this.webBrowser1.DocumentText = bulletinInfo.ContentText;
                        this.webBrowser1.Refresh();
                    }
                    else
                    {
                        //消息体处理
                        messageInfo.MessageDesc = "没有变更公告信息！" + messageInfo.MessageDesc;
                       
                        CtrlNetWarn.NewInstance(this.pnlShowBulletin, messageInfo, Refresh);
                    }
                }
            }
            catch (Exception exp)
            {
                LogHelper.WriteLog("采购公告--初始化变更公告详情失败", exp);
            }
        }
        //返回按钮点击
        private void lblBack_Click(object sender, EventArgs e)
        {
            // Reverses what DoEnterBiddingDetails does, sending the detail panel and the back
            // label behind the list and hiding both.
            this.pnlShowBulletin.SendToBack();
            this.pnlShowBulletin.Visible = false;
            this.lblBack.SendToBack();
            this.lblBack.Visible = false;
        }

        /// <summary>
        /// 高级查询面板操作
        /// </summary>
        private void LblSerio_Click(object sender, EventArgs e)
        {
            // BringToFront is needed because the panel shares panelEx2 with the docked list panels
            // and would otherwise be drawn behind them.
            this.pnlInquiryCanSerch.Visible = true;
            this.pnlInquiryCanSerch.BringToFront();
        }

        /// <summary>
        /// 同no_tenderno相同获取事件
        /// </summary>
        private void LblSerch_Click(object sender, EventArgs e)
        {
            // Clears the search-box keyword so that the advanced fields alone drive the query,
            // restarts at page 1 and reloads; the advanced panel stays open with its values kept.
            keyWords = "";
            InitPage();
            InitSearch();
            this.InitDataList();
        }

        /// <summary>
        /// 重置查询条件
        /// </summary>
        private void LblCencel_Click(object sender, EventArgs e)
        {
            // Only resets and hides the advanced panel; the list keeps showing the last results.
            this.InitHithSerch();
        }

        /// <summary>
        /// 刷新列表
        /// </summary>
        private void lblRefresh_Click(object sender, EventArgs e)
        {
            // Unlike Refresh, this also blanks the advanced fields and date pickers, so the reload
            // runs with no filters at all.
            keyWords = "";
            InitHithSerch();
            InitPage();
            InitSearch();
            this.InitDataList();
        }

        #region 列表

        /// <summary>
        /// 设置列表数据初始化
        /// </summary>
        private void SetupColumn()
        {
            //选项
            this.olvTitle.AspectGetter = delegate (object rowObject)
            {
                // Rows that are null or not ProjectListDesc show empty text instead of failing.
                if (rowObject != null)
                {
                    ProjectListDesc projectDesc = rowObject as ProjectListDesc;
                    if (projectDesc != null)
                    {
                        return projectDesc.Title;
                    }
                }
                return "";
            };

            this.olvEndTime.AspectGetter = delegate (object rowObject)
            {
                if (rowObject != null)
                {
                    ProjectListDesc projectDesc = rowObject as ProjectListDesc;
                    if (projectDesc != null)
                    {
                        return projectDesc.QuoteEndTime;
                    }
                }
                return "";
            };

            this.ovlTenderMethod.AspectGetter = delegate (object rowObject)
            {
                if (rowObject != null)
                {
                    ProjectListDesc projectDesc = rowObject as ProjectListDesc;
                    if (projectDesc != null)
                    {
                        return projectDesc.TenderMethodStr;
                    }
                }
                return "";
            };

            // Every row shows the same link text; clicking anywhere on a row opens details through
            // olvShowList_CellClick.
            this.olvEnter.AspectGetter = delegate (object rowObject)
            {
                return "查看详情";
            };
            // Any non-null row gets the same enter image; a failure while loading the resource is
            // logged and the cell shows no image.
            this.olvEnter.ImageGetter = (model) =>
            {
                if(model != null)
                {
                    try
                    {
                        return Resources.enter;
                    }
                    catch (Exception exp)
                    {
                        LogHelper.WriteLog("采购信息-设置操作图片失败", exp);
                    }
                }
                return null;
            };

        }

        /// <summary>
        /// 格式化行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void olvShowList_FormatRow(object sender, ObjectListViewEx.FormatRowEventArgs e)
        {
        }

        /// <summary>
        /// 单元格点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void olvShowList_CellClick(object sender, ObjectListViewEx.CellClickEventArgs e)
        {
            // Uses the selected row rather than the clicked cell, so a click on empty space with
            // no selection does nothing.
            if (this.olvShowList.SelectedObject == null)
            {
                return;
            }
            ProjectListDesc projectListDesc = this.olvShowList.SelectedObject as ProjectListDesc;
            DoEnterBiddingDetails(projectListDesc);
        }

        /// <summary>
        /// 实现按钮点击变小手的作用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void olvShowList_CellOver(object sender, ObjectListViewEx.CellOverEventArgs e)
        {
            // Column indexes follow the designer's column order: 0 title, 1 end time, 2 tender
            // method, 3 view link; only the end-time column keeps the default cursor.
            if (e == null || e.Item == null)
            {
                return;
            }
            if (e.ColumnIndex == 0 || e.ColumnIndex == 2 || e.ColumnIndex == 3)
            {
                // The cursor is set only when it differs from the current one, so moving within
                // the same kind of column does not reassign it on each event.
                if (this.olvShowList.Cursor != System.Windows.Forms.Cursors.Hand)
                {
                    this.olvShowList.Cursor = System.Windows.Forms.Cursors.Hand;
                }
            }
            else if (this.olvShowList.Cursor != System.Windows.Forms.Cursors.Default)
            {
                this.olvShowList.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }
        #endregion

        /// <summary>
        /// 初始化数据加载线程
        /// </summary>
        private void InitDataList()
        {
            // Each call starts a new background thread and records it in threadInit, which makes
            // any still-running earlier load stale; IsBackground lets the process exit without
            // waiting for it.
            this.threadInit = new Thread(GetChangeBullteinList);
            this.threadInit.IsBackground = true;
            this.threadInit.Start();
        }

        /// <summary>
        /// olv格式化列数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">e.Item，即序号索引，对于格式化单元格e.ColumnIndex为序号索引</param>
        private void olvShowList_FormatCell(object sender, FormatCellEventArgs e)
        {
            // Compares against each column's Index so the colouring follows the columns even if
            // their order changes: grey for end time and tender method, blue for the view link.
            if (e.ColumnIndex == olvEndTime.Index || e.ColumnIndex == ovlTenderMethod.Index)
            {
                e.SubItem.ForeColor = Color.FromArgb(153, 153, 153);
            }

            if (e.ColumnIndex == olvEnter.Index)
            {
                e.SubItem.ForeColor = Color.FromArgb(18, 67, 133);
            }

        }


        public override void Refresh()
        {
            // Resets the keyword and page but keeps the advanced fields; this is also the retry
            // action given to the no-data and error panels.
            keyWords = "";
            InitPage();
            InitSearch();
            this.InitDataList();
        }

        #region 完成菜单绑定
        private void ctrlPaging_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the paging control right-aligned 3 pixels from its parent's right edge; for
            // example, a parent 906 wide and a control 263 wide give X = 906 - 263 - 3 = 640.
            this.ctrlPaging.Location = new System.Drawing.Point(this.ctrlPaging.Parent.Width - this.ctrlPaging.Width-3, this.ctrlPaging.Location.Y);
        }

        private void tbxStartTime_ValueChanged(object sender, EventArgs e)
        {
            // Picking a value switches the picker from the blank format set by InitDateTimePic
            // back to a visible date.
            this.tbxStartTime.Format = DateTimePickerFormat.Custom;
            this.tbxStartTime.CustomFormat = "yyyy-MM-dd";
            // The check runs only when the end picker also shows a date; an end value equal to or
            // before the start blanks the start picker again and warns the user.
            if (!string.IsNullOrEmpty(this.tbxStartTime.Text) && !string.IsNullOrEmpty(this.tbxEndTime.Text.Trim()))
			{
				if (this.tbxEndTime.Value <= this.tbxStartTime.Value)
				{
                    this.tbxStartTime.Format = DateTimePickerFormat.Custom;
                    this.tbxStartTime.CustomFormat = " ";
                    this.tbxStartTime.Checked = false;
                    MessageBox.Show(this, "开始时间要小于结束时间！", "消息");
				}
			}
        }

        private void tbxEndTime_ValueChanged(object sender, EventArgs e)
        {
            // Mirror of tbxStartTime_ValueChanged: here the end picker is the one blanked when the
            // end value is not after the start value, so equal values are also rejected.
            this.tbxEndTime.Format = DateTimePickerFormat.Custom;
            this.tbxEndTime.CustomFormat = "yyyy-MM-dd";
            if (!string.IsNullOrEmpty(this.tbxStartTime.Text.Trim()) && !string.IsNullOrEmpty(this.tbxEndTime.Text))
            {
                if (this.tbxEndTime.Value <= this.tbxStartTime.Value)
                {
                    this.tbxEndTime.Format = DateTimePickerFormat.Custom;
                    this.tbxEndTime.CustomFormat = " ";
                    this.tbxEndTime.Checked = false;
                    MessageBox.Show(this, "结束时间要大于开始时间！", "消息");
                }
            }
        }
        #endregion
    }
}
