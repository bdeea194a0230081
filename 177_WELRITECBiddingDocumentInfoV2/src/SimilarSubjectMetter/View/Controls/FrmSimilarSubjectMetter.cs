/*
 * Shows a paged, keyword-filtered list of PackInfo rows fetched from
 * SimilarSubjectMetterController for the pack and type set by InitBaseInfo, and embeds a detail
 * form in the list panel when a row is clicked. Loading has two halves: InitNoticeList hands
 * OnGetData to a loading overlay, then OnDataReady queues a pool worker that waits on
 * autoResetEvent (set in OnGetData's finally block) before updating controls on the UI thread.
 * Search, refresh and paging set or reset currentPage and reenter InitNoticeList, and the Shown
 * event runs Init for the first load. The back label's visibility switches between the list and
 * the detail view. An empty result shows either a centred subscription message panel (return code
 * "8001") or a network warning whose retry calls Refresh.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Comm.Controls.VCL;
using Comm.Library.Log;
using WELRITEC.BaseModel;
using WELRITEC.BiddingDocumentInfoV2.Controller;
using WELRITEC.CommonMessage;
using WELRITEC.FormBase;
using WELRITEC.FormBase.Controller;
using WELRITEC.FormBase.Controls;
using WELRITEC.FormBase.Controls.Paging;
using WELRITEC.ProjectDetailsPlugin;
using WELRITEC.ProjectManagerV2Models;
using WELRITEC.ProjectService.Model;
using ObjectListViewEx;

namespace WELRITEC.BiddingDocumentInfoV2.SimilarSubjectMetter.View.Controls
{
    /// <summary>
    /// 相似标的物
    /// </summary>
    public partial class FrmSimilarSubjectMetter : Form, IProjectDetails
    {
        #region 参数设置
        //当前页
        private int currentPage = 1;
        /// <summary>
        /// Replaced with a new MessageInfo on every fetch and filled by the controller through ref;
        /// OnDataReady reads ReturnCode and MessageDesc to choose how an empty result is shown.
        /// </summary>
        private MessageInfo commonMessage = null;
        /// <summary>
        /// Rows of the current page, or null after a failed fetch; written by OnGetData and read in
        /// OnDataReady on the UI thread.
        /// </summary>
        private List<PackInfo> bulletinList = null;
        /// <summary>
        /// Starts unsignalled; each fetch sets it once, releasing one waiting worker, and if the
        /// fetch ends first the signal stays set until that worker waits.
        /// </summary>
        private AutoResetEvent autoResetEvent = new AutoResetEvent(false);
        private PackInfo pack;
        /// <summary>
        /// Filled by the controller during the fetch and handed to ctrlPaging.Init.
        /// </summary>
        private PageInfo pi = null;
        /// <summary>
        /// "00" and "01" pick the form caption in InitBaseInfo; the value is also passed to the
        /// controller and to each detail form.
        /// </summary>
        string type = "";
        /// <summary>
        /// Search text sent with every fetch; Init clears it and a search replaces it.
        /// </summary>
        private string keyWords = "";
        /// <summary>
        /// The detail form currently hosted in pnlMain; replaced on each row click and only hidden
        /// by lblBack_Click.
        /// </summary>
        FrmSimilarSubjectMetterDetail frmSimilarSubjectMetterDetail;
        #endregion
        public FrmSimilarSubjectMetter()
        {
            InitializeComponent();
            // Removing before adding keeps each paging handler attached just once.
            this.ctrlPaging.Prev -= ShowPrevList;
            this.ctrlPaging.Prev += ShowPrevList;
            this.ctrlPaging.Next -= ShowNextList;
            this.ctrlPaging.Next += ShowNextList;
            this.SetupColumn();
            this.ctrlSearch.SearchSomeThing += CtrlSearch_SearchSomeThing;
            // The link text comes from app settings and is what lblUrl opens or copies.
            lblUrl.Text = SimilarSubjectMetterController.Instance.GetAppSettingsSubLink();
        }
        #region 对外接口
        /// <summary>
        /// 显示窗体数据
        /// </summary>
        public void Init()
        {
            keyWords = "";
            // Paging stays hidden until OnDataReady finds rows.
            this.ctrlPaging.Visible = false;
            this.InitSearch();
            this.InitNoticeList();
        }

        private void CtrlSearch_SearchSomeThing(string obj)
        {
            keyWords = obj;
            // Clears ctrlPaging.hasInit and returns to page 1 so results for new keywords start
            // from the first page.
            this.ctrlPaging.hasInit = false;
            this.currentPage = 1;
            this.InitNoticeList();
        }

        private void InitSearch()
        {
            this.ctrlSearch.Init(200, keyWords);
        }
        #endregion
        /// <summary>
        /// 指定常见信息栏数据源
        /// </summary>
        private void SetupColumn()
        {
            // The operation column has an empty AspectName, so its text and image come only from
            // these getters.
            olvColOpera.ImageGetter = new ImageGetterDelegate(GetOperImage);
            olvColOpera.AspectGetter = new AspectGetterDelegate(GetOperText);
        }
        /// <summary>
        /// 往下翻页
        /// </summary>
        /// <param name="pageIndex"></param>
        private void ShowNextList(int pageIndex)
        {
            //标记当前显示的页码
            this.currentPage = pageIndex;
            InitNoticeList();
        }

        /// <summary>
        /// 往上翻页
        /// </summary>
        /// <param name="pageIndex"></param>
        private void ShowPrevList(int pageIndex)
        {
            //标记当前显示的页码
            this.currentPage = pageIndex;
            InitNoticeList();
        }

        #region 单元格样式设计
        /// <summary>
        /// Every row shows the same fixed text, whatever the row object.
        /// </summary>
        private string GetOperText(object rowObject)
        {
            return "查看详情";
        }

        /// <summary>
        /// Gives the enter.png image for non-null rows; a failed lookup is logged and null is
        /// returned, leaving the cell without an image.
        /// </summary>
        private object GetOperImage(object rowObject)
        {
            if (rowObject != null)
            {
                try
                {
                    return imgOper.Images["enter.png"];
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("订阅公告-设置操作图片失败", ex);
                }
            }
            return null;
        }
        #endregion
        /// <summary>
        /// Reloads the page held in currentPage; callers that want page 1 reset it first, as
        /// lblRefresh_Click does.
        /// </summary>
        public void RefreshData()
        {
            this.pnlSubMess.Visible = false;//刷新时将提示消息隐藏
            this.InitNoticeList();
        }
        #region 跳转列表页
        /// <summary>
        /// 查看订阅公告信息
        /// </summary>
        private void OnGetData()
        {
            try
            {
                // New PageInfo and MessageInfo objects per call keep values from an earlier page
                // out of this result.
                pi = new PageInfo();
                commonMessage = new MessageInfo();
                // Requires InitBaseInfo to have set pack and type first. A null pack throws here;
                // the error is logged and bulletinList is cleared.
                this.bulletinList = SimilarSubjectMetterController.Instance.
                    GetSubcribeBulletinList(pack.StageId, type,//加载具体获取数据
                    this.currentPage.ToString(), "10", pi, keyWords, ref commonMessage);
                // Without a description from the controller a default is built from the caption;
                // with type "01" the caption is 中标结果公示, so the message names it.
                if (string.IsNullOrEmpty(commonMessage.MessageDesc))
                {
                    commonMessage.MessageDesc = "没有同类" + Text + "信息";
                }
            }
            catch (Exception ex)
            {
                this.bulletinList = null;
                LogHelper.WriteLog("订阅公告-获取订阅公告失败", ex);
            }
            finally
            {
                // Setting the event in finally wakes the OnDataReady worker even when the fetch
                // throws; otherwise that pool thread would block forever.
                autoResetEvent.Set();
            }
        }

        private void OnDataReady()//加载完列表数据之后
        {
            // Waiting on a pool thread keeps the UI thread free while the fetch runs.
            ThreadPool.QueueUserWorkItem(x =>
            {
                autoResetEvent.WaitOne();
                try
                {
                    FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                    {
                        // Old warnings are cleared and list and paging hidden, so each branch
                        // below shows only what it needs.
                        CtrlNetWarn.Clear(this);
                        this.fastOlvBiddingList.Visible = false;
                        this.ctrlPaging.Visible = false;

                        if (bulletinList != null && bulletinList.Count > 0)
                        {
                            this.ctrlPaging.Visible = true;//加载完数据后，显示翻页控件
                            this.ctrlPaging.Init(pi);//初始化翻页控件
                            // Calls the resize handler to move the now-visible paging control to
                            // the header's right edge.
                            this.FrmMain_SizeChanged(this, new EventArgs());
                            this.fastOlvBiddingList.SetObjects(bulletinList);//将数据放到列表中
                            this.fastOlvBiddingList.Visible = true;
                            this.panelEx1.Visible = true;
                            this.panelEx1.BringToFront();//此行必须添加到公告查看里面，否则切换子窗体会被父窗体遮挡
                            this.pnlBidding.Visible = true;
                            this.pnlBidding.BringToFront();
                        }
                        else
                        {
                            // Only return code "8001" leads to the message panel; with ?. a null
                            // commonMessage falls through to the warning branch.
                            if (commonMessage?.ReturnCode == "8001")
                            {
                                FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                                {
                                    this.pnlSubMess.Visible = true;
                                    // Centres the panel; a 1020x601 form and a 542x96 panel give
                                    // (239, 252) after integer division.
                                    this.pnlSubMess.Location = new Point((this.Width - this.pnlSubMess.Width) / 2,
                                                        (this.Height - this.pnlSubMess.Height) / 2);
                                    label3.Text = commonMessage.MessageDesc;
                                }));
                            }
                            else
                            {
                                // Refresh is passed as the retry action, so retrying reloads from
                                // page 1.
                                CtrlNetWarn.NewInstance(this, commonMessage, Refresh);
                            }
                        }
                    }));
                }
                catch (Exception ex)
                {
                    // Failures raised here are logged so they do not escape the pool thread.
                    LogHelper.WriteLog("订阅同类公告，获取完数据后展示失败", ex);
                }
            });
        }

        private void InitNoticeList()
        {
            //设置显示状态
            CtrlLoading.NewInstance(this).ShowMsssage(OnGetData, "加载数据中...");
            // The worker may start before or after the fetch ends; the event keeps its signal
            // until the worker waits.
            this.OnDataReady();
        }
        #endregion

        #region 事件相关
        /// <summary>
        /// 点击跳转到公告详情
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fastOlvBiddingList_CellClick(object sender, CellClickEventArgs e)
        {
            try
            {
                // Clicks that leave no selected row do nothing.
                if (fastOlvBiddingList.SelectedObject == null)
                {
                    return;
                }

                PackInfo packInfo = fastOlvBiddingList.SelectedObject as PackInfo;
                frmSimilarSubjectMetterDetail = new FrmSimilarSubjectMetterDetail();
                frmSimilarSubjectMetterDetail.FormBorderStyle = FormBorderStyle.None;
                frmSimilarSubjectMetterDetail.Name = "frmSimilarSubjectMetterDetail";
                frmSimilarSubjectMetterDetail.GoBack += FrmSimilarSubjectMetterDetail_GoBack;
                frmSimilarSubjectMetterDetail.Init(packInfo, type);
                // A form can only be added as a child control when it is not top level.
                frmSimilarSubjectMetterDetail.TopLevel = false;
                frmSimilarSubjectMetterDetail.Dock = DockStyle.Fill;
                // A previous detail form with the same Name is removed, unhooked and disposed, so
                // pnlMain holds at most one and the old GoBack handler stops firing.
                if (pnlMain.Controls.ContainsKey("frmSimilarSubjectMetterDetail"))
                {
                    FrmSimilarSubjectMetterDetail oldDetail = pnlMain.Controls["frmSimilarSubjectMetterDetail"] as FrmSimilarSubjectMetterDetail;
                    pnlMain.Controls.RemoveByKey("frmSimilarSubjectMetterDetail");
                    if (oldDetail != null)
                    {
                        oldDetail.GoBack -= FrmSimilarSubjectMetterDetail_GoBack;
                        oldDetail.Dispose();
                    }
                }
                pnlMain.Controls.Add(frmSimilarSubjectMetterDetail);
                frmSimilarSubjectMetterDetail.Visible = true;
                frmSimilarSubjectMetterDetail.BringToFront();
                // Showing the back label fires picBack_VisibleChanged, which hides the list,
                // paging and refresh label.
                lblBack.Visible = true;
                pnlMain.Refresh();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("相似标的物-查看详情失败", ex);
            }
        }

        /// <summary>
        /// The detail form's GoBack does the same as clicking the back label.
        /// </summary>
        private void FrmSimilarSubjectMetterDetail_GoBack()
        {
            lblBack_Click(lblBack, new EventArgs());
        }

        private void lblRefresh_Click(object sender, EventArgs e)
        {
            // Refresh always returns to the first page and rebuilds paging.
            this.ctrlPaging.hasInit = false;
            this.currentPage = 1;
            this.RefreshData();
        }

        #region 滑过列表事件，标签背景色变化，光标变化
        private void fastOlvBiddingList_CellOver(object sender, CellOverEventArgs e)
        {
            if (e == null || e.Item == null)
            {
                return;
            }

            // By the designer's column order, index 0 is the pack number column and index 4 the
            // operation column; only these get the hand cursor.
            if (e.ColumnIndex == 0 || e.ColumnIndex == 4)
            {
                if (fastOlvBiddingList.Cursor != Cursors.Hand)
                {
                    fastOlvBiddingList.Cursor = Cursors.Hand;
                }
            }
            else
            {
                fastOlvBiddingList.Cursor = Cursors.Default;
            }
        }
        #endregion
        #endregion

        #region 控件变化时保持比例
        private void FrmMain_SizeChanged(object sender, EventArgs e)
        {
            // Keeps paging 24 px from the header's right edge; a 1019 px header and 252 px control
            // give x = 743.
            this.ctrlPaging.Location = new Point(this.panelEx4.Width - this.ctrlPaging.Width - 24,
                                                this.ctrlPaging.Location.Y);
            this.pnlSubMess.Location = new Point((this.Width - this.pnlSubMess.Width) / 2,
                                                (this.Height - this.pnlSubMess.Height) / 2);//子信息窗体

        }
        #endregion
        private void FrmMain_Shown(object sender, EventArgs e)
        {
            // The first load happens when the form is first shown.
            this.Init();
        }
        #region IProjectDetails 成员
        /// <summary>
        /// 插件名
        /// </summary>
        public string PluginName
        {
            get { return "SimilarSubjectMetter"; }
        }

        /// <summary>
        /// 表示正忙
        /// </summary>
        public bool IsBusy
        {
            // Always reports not busy.
            get { return false; }
        }

        /// <summary>
        /// 导航信息
        /// </summary>
        public ProjectDetailInfoNavi NaviInfo
        {
            // Always null; the setter ignores the value.
            get { return null; }
            set { }
        }

        /// <summary>
        /// 接收消息处理
        /// </summary>
        public event ReceviceMessageHandle ReceviceMessage;
        #endregion

        #region 订阅公告：公告名称过多时提示全名
        /// <summary>
        /// 建立前次操作列ToolTip(针对个别字段超过列宽时显示的ToolTip)。
        /// </summary>
        private void fastOlvBiddingList_ItemMouseHover(object sender, ListViewItemMouseHoverEventArgs e)
        {
            try
            {
                // Only the first column's text is measured; a tooltip appears when it is wider
                // than that column, otherwise the tooltip is cleared and hidden.
                string text = e.Item.SubItems[0].Text;
                SizeF sizetext;
                using (Graphics g = this.fastOlvBiddingList.CreateGraphics())
                {
                    sizetext = g.MeasureString(text, this.fastOlvBiddingList.Font);
                }
                if (sizetext.Width > e.Item.ListView.Columns[0].Width)
                {
                    ttInfo.SetToolTip(e.Item.ListView, text);
                }
                else
                {
                    ttInfo.SetToolTip(e.Item.ListView, "");
                    ttInfo.Hide(this.fastOlvBiddingList);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("招采信息-显示完全名失败", ex);
            }
        }
        #endregion
        public void Init(TenderProjectPacks tenderProjectPacks)
        {
            // The argument is ignored; loading uses the pack, type and page already held.
            InitNoticeList();
        }


        /// <summary>
        /// Messages are ignored.
        /// </summary>
        public void SendMessage(BroadcastMsgForPM msg)
        {
        }

        public override void Refresh()
        {
            // Overrides Control.Refresh, so any Refresh call, including the warning's retry,
            // reloads page 1 instead of only repainting.
            lblRefresh_Click(lblRefresh, new EventArgs());
        }

        private void fastOlvBiddingList_FormatCell(object sender, FormatCellEventArgs e)
        {
            // The operation column is drawn in a 12 px font and the same blue as the tree
            // renderer's marker.
            if (e.ColumnIndex == 4)
            {
                e.SubItem.Font = new Font(fastOlvBiddingList.Font.Name, 12, FontStyle.Regular, GraphicsUnit.Pixel);
                e.SubItem.ForeColor = Color.FromArgb(18, 67, 133);
            }
        }

        internal void InitBaseInfo(string type, PackInfo packInfo)
        {
            // Must run before any load; a type other than "00" or "01" leaves the caption
            // unchanged.
            this.type = type;
            this.pack = packInfo;
            switch (type)
            {
                case "00":
                    this.Text = "公告";
                    break;
                case "01":
                    this.Text = "中标结果公示";
                    break;
            }
        }

        private void picBack_VisibleChanged(object sender, EventArgs e)
        {
            // The back label's visibility decides the view: visible hides the list, paging and
            // refresh; hidden shows all three again.
            if (lblBack.Visible == true)
            {
                this.lblRefresh.Visible = false;
                this.ctrlPaging.Visible = false;
                this.fastOlvBiddingList.Visible = false;
            }
            else
            {
                this.lblRefresh.Visible = true;
                this.ctrlPaging.Visible = true;
                this.fastOlvBiddingList.Visible = true;
            }
        }

        private void lblBack_Click(object sender, EventArgs e)
        {
            this.lblBack.Visible = false;
            // The detail form is only hidden here; it is disposed when the next row click replaces
            // it.
            this.frmSimilarSubjectMetterDetail?.Hide();
        }

        /// <summary>
        /// 跳转到订阅窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblUrl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Opens the link with the system's default handler; on failure the user is told to
                // copy the link instead.
                System.Diagnostics.Process.Start(lblUrl.Text);
            }
            catch(Exception ex)
            {
                MessageBox.Show(this, "打开订阅窗体失败,可以复制链接在浏览器中打开");
                LogHelper.WriteLog("打开订阅窗体失败!", ex);
            }
        }

        /// <summary>
        /// 复制链接地址
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblUrl_MouseDown(object sender, MouseEventArgs e)
        {
            // Pressing the mouse on the link copies its text and shows a three-second tooltip,
            // before the click opens it.
            Clipboard.SetText(lblUrl.Text);
            ttInfo.Show("复制成功", lblUrl, 3000);
        }
    }
}
