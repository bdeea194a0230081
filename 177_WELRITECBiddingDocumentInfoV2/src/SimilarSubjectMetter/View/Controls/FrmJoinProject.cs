/*
 * Lists the projects the user has joined in a virtual object list, as a detail page behind
 * IProjectDetails. Every load goes through InitNoticeList: OnGetData fetches the rows and a status
 * message under a loading overlay and then signals an AutoResetEvent, while OnDataReady waits for
 * that signal on a pool thread and updates the controls on the UI thread. With rows it shows the
 * list. With none it either centres a subscription notice with a copyable link (return code 8001)
 * or shows a network warning whose retry calls Refresh.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Comm.Controls.VCL;
using Comm.Library.Log;
using WELRITEC.CommonMessage;
using WELRITEC.FormBase.Controller;
using WELRITEC.FormBase.Controls;
using WELRITEC.FormBase.Controls.Paging;
using WELRITEC.GlobalTimer;
using WELRITEC.ProjectDetailsPlugin;
using WELRITEC.ProjectManagerV2Models;
using WELRITEC.ProjectService.Model;
using ObjectListViewEx;
using WELRITEC.BiddingDocumentInfoV2.Controller;

namespace WELRITEC.BiddingDocumentInfoV2.SimilarSubjectMetter.View.Controls
{
    public partial class FrmJoinProject : System.Windows.Forms.Form, IProjectDetails
    {
        /// <summary>
        /// Starts at 1; the paging handlers and lblRefresh_Click write it.
        /// </summary>
        private int currentPage = 1;//当前页码
        /// <summary>
        /// Written by OnGetData and read by OnDataReady once the event has fired; its MessageDesc
        /// becomes the text of the notice or warning.
        /// </summary>
        private MessageInfo commonMessage = null;
        private List<PackInfo> bulletinList = null;
        /// <summary>
        /// Created unsignalled, so OnDataReady blocks until OnGetData's finally block sets it. An
        /// AutoResetEvent stays set until one waiter consumes it, so the order in which the two
        /// sides run does not matter.
        /// </summary>
        private AutoResetEvent autoResetEvent = new AutoResetEvent(false);
        public FrmJoinProject()
        {
            InitializeComponent();
            // Removing each handler before adding it keeps exactly one subscription per handler.
            ctrlPaging.Prev -= ShowPrevList;
            ctrlPaging.Prev += ShowPrevList;
            ctrlPaging.Next -= ShowNextList;
            ctrlPaging.Next += ShowNextList;
            this.SetupColumn(); 

            this.Text = "查询参与项目";
            // The subscription link comes from application settings through the controller;
            // lblUrl_LinkClicked opens this text and lblUrl_MouseDown copies it.
            lblUrl.Text = BiddingDocumentInfoV2.Controller.SimilarSubjectMetterController.Instance.GetAppSettingsSubLink();
        }

        public void Init()
        {
            // Runs from the Shown event. The pager stays hidden until OnDataReady decides what to
            // show.
            ctrlPaging.Visible = false;
            InitNoticeList();
        }

        private void SetupColumn()
        {
        }

        private void ShowNextList(int pageIndex)
        {
            // Records the page number the pager passes in, then reloads.
            currentPage = pageIndex;
            InitNoticeList();
        }

        private void ShowPrevList(int pageIndex)
        {
            currentPage = pageIndex;
           InitNoticeList();
        }

        public void RefreshData()
        {
            // Hides any earlier subscription notice so that only the result of the new load is
            // shown.
            pnlSubMess.Visible = false;
            InitNoticeList();
        }

        private void OnGetData()
        {
            try
            {
                // Resetting first drops a signal left over from an earlier load that no waiter
                // consumed.
                autoResetEvent.Reset();
                commonMessage = new MessageInfo();
                // The query time is the server clock formatted as "yyyy-MM-dd HH:mm:ss", passed
                // with an empty first argument; the message is filled through the ref parameter.
                bulletinList = SimilarSubjectMetterController.Instance.GetJoinProjectList("", GlobalTimer.GlobalTimer._ServerTime.ToString("yyyy-MM-dd HH:mm:ss"), ref commonMessage);
            }
            catch (Exception ex)
            {
                // A failed fetch leaves a null list, so OnDataReady takes the no-data branch.
                bulletinList = null;
                LogHelper.WriteLog("查询参与项目-获取没有参与项目信息失败", ex);
            }
            finally
            {
                // Falls back to a default text, so the notice or warning has something to display.
                if (string.IsNullOrEmpty(commonMessage.MessageDesc))
                {
                    commonMessage.MessageDesc = "没有参与项目信息!";
                }
                autoResetEvent.Set();
            }
        }

        private void OnDataReady()
        {
            ThreadPool.QueueUserWorkItem(x =>
            {
                // Waits off the UI thread, so the form stays responsive while the fetch runs.
                this.autoResetEvent.WaitOne();
                try
                {
                    FormController.Instance.ControlInvoke(this, delegate ()
                    {
                        CtrlNetWarn.Clear(this);
                        // The list and the pager are hidden first, so a load that returns nothing
                        // does not leave the previous rows on screen.
                        fastOlvBiddingList.Visible = false;
                        ctrlPaging.Visible = false;
                        if (bulletinList != null && bulletinList.Count > 0)
                        {
                            // Repositions the pager and the notice for the current size before the
                            // list is shown.
                            FrmMain_SizeChanged(this, new EventArgs());
                            fastOlvBiddingList.SetObjects(bulletinList);
                            fastOlvBiddingList.Visible = true;
                            panelEx1.Visible = true;
                            panelEx1.BringToFront();
                            pnlBidding.Visible = true;
                            pnlBidding.BringToFront();
                        }
                        else
                        {
                            //没有参与项目，但是订阅中存在项目，处理业务
                            if (commonMessage?.ReturnCode == "8001")
                            {
                                FormController.Instance.ControlInvoke(this, delegate ()
                                {
                                    pnlSubMess.Visible = true;
                                    pnlSubMess.Location = new Point((this.Width - pnlSubMess.Width) / 2, (this.Height - pnlSubMess.Height) / 2);
                                    label3.Text = this.commonMessage.MessageDesc;
                                });
                            }
                            else
                            {
                                // Passes Refresh as the retry action, which resets paging and
                                // reloads from page 1.
                                CtrlNetWarn.NewInstance(this, this.commonMessage, this.Refresh);
                            }
                        }
                    });
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("查询参与项目，获取完数据后展示失败", ex);
                }
            });
        }

        #region IProjectDetails

        public string PluginName
        {
            get
            {
                return "JoinProject";
            }
        }

        public bool IsBusy
        {
            get
            {
                // Always false; PluginName and NaviInfo are likewise fixed, and the NaviInfo
                // setter discards its value.
                return false;
            }
        }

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

        public event ReceviceMessageHandle ReceviceMessage;
        #endregion




        private void fastOlvBiddingList_CellClick(object sender, CellClickEventArgs e)
        {

        }

        private void lblRefresh_Click(object sender, EventArgs e)
        {
            // Clears the pager's init flag and returns to page 1 before reloading.
            this.ctrlPaging.hasInit = false;
            this.currentPage = 1;
            this.RefreshData();
        }


        private void  InitNoticeList()
        {
            // Runs OnGetData under the loading overlay. OnDataReady is queued right after it and
            // waits on the event, so its result is the same whether the overlay runs the work
            // synchronously or not.
            CtrlLoading.NewInstance(this).ShowMsssage(() =>
            {
                this.OnGetData();
            }, "加载数据中...");
            this.OnDataReady();
        }


        private void fastOlvBiddingList_CellOver(object sender, CellOverEventArgs e)
        {
            if (e == null || e.Item == null)
            {
                return;
            }

            // Columns 0 and 4 are the PackNo and TotalAmount columns set up in the designer; only
            // they show a hand cursor. The inequality check avoids setting the cursor again on
            // every move.
            if (e.ColumnIndex == 0 || e.ColumnIndex==4)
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

        //当页面大小发生改变后调用
        private void FrmMain_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the pager 24 px from the right edge of the toolbar: with a toolbar 1019 wide
            // and a pager 252 wide, x = 1019 - 252 - 24 = 743.
            this.ctrlPaging.Location = new Point(this.panelEx4.Width - this.ctrlPaging.Width - 24, this.ctrlPaging.Location.Y);

            // Centres the notice on the form: a 1020x601 form and a 542x96 panel give (239, 252),
            // the designer's position.
            pnlSubMess.Location = new Point((this.Width - pnlSubMess.Width) / 2, (this.Height - pnlSubMess.Height) / 2);
        }

        private void FrmMain_Shown(object sender, EventArgs e)
        {
            this.Init();
        }

        private void fastOlvBiddingList_ItemMouseHover(object sender, ListViewItemMouseHoverEventArgs e)
        {
            try
            {
                // Takes the first column's text and measures it in the list font. For example,
                // text 230 px wide in the 200 px designer column gets a tooltip with the full
                // text; text 150 px wide clears and hides the tooltip.
                string Name = e.Item.SubItems[0].Text;
                float nameWidth;
                using (Graphics g = this.fastOlvBiddingList.CreateGraphics())
                {
                    nameWidth = g.MeasureString(Name, this.fastOlvBiddingList.Font).Width;
                }
                if (nameWidth > e.Item.ListView.Columns[0].Width)
                {
                    this.ttInfo.SetToolTip(e.Item.ListView, Name);
                }
                else
                {
                    this.ttInfo.SetToolTip(e.Item.ListView, "");
                    this.ttInfo.Hide(fastOlvBiddingList);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("查询参与项目-显示完全名失败", ex);
            }
        }
        #region "IProjectDetails"
        public void Init(TenderProjectPacks tenderProjectPacks)
        {
            // The packs argument is not used; this just reloads the list.
            InitNoticeList();
        }

        public void SendMessage(BroadcastMsgForPM msg)
        {

        }

        public override void Refresh()
        {
            // Routes through the refresh label's click handler, so programmatic refreshes and
            // retries reset paging the same way.
            this.lblRefresh_Click(this.lblRefresh, new EventArgs());
        }
        #endregion

        private void fastOlvBiddingList_FormatCell(object sender, FormatCellEventArgs e)
        {
          
        }

        private void FrmJoinProject_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops the loading overlay so it does not outlive the form.
            CtrlLoading.NewInstance(this).Stop();
        }

        private void lblUrl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Process.Start(this.lblUrl.Text);
            }
            catch (Exception ex)
            {
                // Falls back to asking the user to copy the link, which lblUrl_MouseDown has
                // already put on the clipboard.
                MessageBox.Show(this, "打开订阅窗体失败,可以复制链接在浏览器中打开");
                LogHelper.WriteLog("打开订阅窗体失败!", ex);
            }
        }

        private void lblUrl_MouseDown(object sender, MouseEventArgs e)
        {
            // MouseDown fires before LinkClicked, so a single click both copies the link and tries
            // to open it. The confirmation tooltip lasts 3000 ms.
            Clipboard.SetText(this.lblUrl.Text);
            this.ttInfo.Show("复制成功", this.lblUrl, 3000);
        }
    }
}
