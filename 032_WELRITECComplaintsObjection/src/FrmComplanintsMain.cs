/*
 * Shows one tender's objections and complaints as a paged list inside a host window, which embeds
 * it and drives it through IProjectDetails. Init stores the tender packs, wires the pager's Prev
 * and Next events, resets to page 1 and calls RefData. RefData is the one reload path: it fetches
 * a page from ComplaintsObjectionController, rebuilds pnlMain's row controls, or shows the
 * network-warning control when nothing comes back. Pager clicks, the refresh label, item events
 * and a finished upload all funnel into RefData, and the pager reads the shared pageInfo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WELRITEC.BaseModel;
using WELRITEC.ProjectDetailsPlugin;
using WELRITEC.ProjectManagerV2Models;
using WELRITEC.ProjectService.Model;
using WELRITEC.ComplaintsObjection.Controllers;
using ObjectListViewEx;
using WELRITEC.FormBase.Controls;
using WELRITEC.CommonMessage;
using WELRITEC.FormBase.Controls.Paging;
using WELRITEC.ComplaintsObjection.Common;
using WELRITEC.ComplaintsObjectionModels;

namespace WELRITEC.ComplaintsObjection
{
    public partial class FrmComplanintsMain : Form, IProjectDetails
    {

        #region 变量

        /// <summary>
        /// Set only by Init; every fetch and child control reads the tender from here.
        /// </summary>
        TenderProjectPacks _tenderProjectPacks;
        /// <summary>
        /// Holds page size and current page as strings; RefData passes it by ref, so the controller
        /// may update or replace it before the pager reads it.
        /// </summary>
        PageInfo pageInfo = new PageInfo();
        #endregion
        #region 系统内部函数
        public FrmComplanintsMain()
        {
            InitializeComponent();

            // Runs after InitializeComponent so the localized texts overwrite the designer's
            // defaults.
            languageInitialize();
            

            // Lets the form be placed inside another control instead of opening as its own window.
            TopLevel = false;
        }

        public void Init(TenderProjectPacks tenderProjectPacks)
        {
            // Set only on a top-level form: under Mono setting it again on an embedded form with a window hides that window.
            if (TopLevel)
                TopLevel = false;
            _tenderProjectPacks = tenderProjectPacks;
            // Also kept in a static so other parts of the plugin can read the current tender.
            Common.Consts._tenderProjectPacks = tenderProjectPacks;

            // Removing before adding keeps one handler per event, even when Refresh calls Init
            // again.
            ctrlPaging.Prev -= new Action<int>(ShowPrevList);
            ctrlPaging.Prev += new Action<int>(ShowPrevList);

            ctrlPaging.Next -= new Action<int>(ShowNextList);
            ctrlPaging.Next += new Action<int>(ShowNextList);

            // When this returns true, the panel holding the raise-objection button is hidden.
            if(Consts.Instance.ShowTCYY(_tenderProjectPacks))
            {
                panelRight.Visible =false;
            }

            InitPage();

            RefData();

        }


        private void InitPage()
        {
            this.pageInfo.PageSize = "10";       //每页显示条数
            this.pageInfo.CurrentPage = "1";    //当前是第几页，默认加载第一页
        }

        /// <summary>
        /// The pager passes the target page number, which is stored as text before reloading.
        /// </summary>
        private void ShowNextList(int pageIndex)
        {
           
            FormLoading();
            pageInfo.CurrentPage = pageIndex.ToString();
            RefData();
        }

        private void ShowPrevList(int pageIndex)
        {
            FormLoading();
            pageInfo.CurrentPage = pageIndex.ToString();
            RefData();
        }

        void RecallRaiseClick(object sender,EventArgs e)
        {
            RefData();
        }

        private void RefData()
        {
            CtrlNetWarn.Clear(pnlBackGround);
            // The old rows are copied out first, because Controls.Clear only detaches them and
            // does not dispose them.
            Control[] oldItems = pnlMain.Controls.Cast<Control>().ToArray();
            pnlMain.Controls.Clear();
            foreach (Control oldItem in oldItems)
            {
                oldItem.Dispose();
            }
            FormLoading();
            string strTotals = "";
            MessageInfo messageInfo = new MessageInfo();

            // The tender number is sent with an empty second filter, along with the current page
            // size and page number.
            List<ComplaintsObjectionInfo> lists = ComplaintsObjectionController.Instance.GetComplaintsObjectionList(_tenderProjectPacks.TenderNoNumber, "",pageInfo.PageSize, pageInfo.CurrentPage, ref pageInfo, ref strTotals, ref messageInfo);
            if (lists != null && lists.Count > 0)
            {
                Views.CtrlComplaintsObjectionTitle ctrlComplaintsObjectionTitle = new Views.CtrlComplaintsObjectionTitle();
                ctrlComplaintsObjectionTitle.Dock = DockStyle.Top;


                pnlPage1.Visible = true;
                ctrlPaging.Init(this.pageInfo);
                // The lambda names its arguments y then x and compares the second to the first, so
                // SortNo 1, 3, 2 becomes 3, 2, 1.
                lists.Sort(new Comparison<ComplaintsObjectionInfo>((y, x) =>
                {
                    return x.SortNo.CompareTo(y.SortNo);

                }));

                List<Control> ctrlItems = new List<Control>();
                foreach (ComplaintsObjectionInfo info in lists)
                {
                    Views.CtrlComplaintsObjectionItem ctrlComplaintsObjectionItem = new Views.CtrlComplaintsObjectionItem(info, _tenderProjectPacks);

                    ctrlComplaintsObjectionItem.RecallRaise += new EventHandler(RecallRaiseClick); 
                    ctrlComplaintsObjectionItem.UploadOver += new Views.CtrlComplaintsObjectionItem.UploadOverEvnhandle(CtrlComplaintsObjectionItem_UploadOver);
                    ctrlComplaintsObjectionItem.Init();
                    ctrlComplaintsObjectionItem.Dock = DockStyle.Top;
                    ctrlItems.Add(ctrlComplaintsObjectionItem);
                }
                // Dock Top lays out from the last-added control, so the title added last sits on
                // top. The descending list then shows as SortNo 1, 2, 3 below it.
                ctrlItems.Add(ctrlComplaintsObjectionTitle);
                

                pnlMain.Controls.AddRange(ctrlItems.ToArray());
                pnlNoData.Visible = false;
            }
            else
            {
                messageInfo.MessageDesc = Common.Consts.GetLangHelperInstance().GetValueByKey("meiyouyiyixinxi", "没有异议信息！");
                // Refresh is handed over as the retry action; outside an enabled-state change it
                // calls Init and reloads the whole page.
                CtrlNetWarn.NewInstance(this.pnlBackGround, messageInfo, Refresh);
            }
            // Hidden on both paths, so a failed or empty fetch does not leave the spinner showing.
            pnlFormLoading.Visible = false;
        }

        private void CtrlComplaintsObjectionItem_UploadOver()
        {
            RefData();
        }

        private void FormLoading()
        {
            // Before a handle exists Invoke cannot run, so the spinner is skipped during early
            // construction.
            if (IsHandleCreated)
            {
                Invoke(new MethodInvoker(() =>
                {
                    pnlFormLoading.Visible = true;
                    pnlFormLoading.BringToFront();
                    // Centered over pnlMain: a 1150x810 panel and 205x48 spinner give (472, 381).
                    pnlFormLoading.Location = new System.Drawing.Point((pnlMain.Width - pnlFormLoading.Width) / 2, (pnlMain.Height - pnlFormLoading.Height) / 2);
                }));
            }
        }

        public event ReceviceMessageHandle ReceviceMessage;
        #endregion
        #region IProjectDetails 成员

        bool IProjectDetails.IsBusy
        {
            // Always reports busy to the host.
            get { return true; }
        }

        public ProjectDetailInfoNavi NaviInfo
        {
            get
            {
                return null;
            }
            // A null value leaves the current title unchanged.
            set
            {
                if (value != null)
                {
                    lblTitle.Text = value.ProjectDetailInfoNaviName;
                }
            }
        }

        public string PluginName
        {
            get { return "ComplanintsMain"; }
        }

        public void RefreshData()
        {
            
        }

        public void SendMessage(BroadcastMsgForPM msg)
        {
            if (msg != null )
            {
                if (msg.Data == "complanintsMain")
                {
                  
                }
                else
                {
                    
                }
            }
        }

        #endregion


        private void lblQuestions_Click(object sender, EventArgs e)
        {
            

            // When a tip is required, the complaint form opens only if the tip dialog returns OK.
            if(Consts.Instance.GetHasPutComplaintsTip())
            {
                using (Views.FrmComplaintTip frmComplaintTip = new Views.FrmComplaintTip())
                {
                    if (DialogResult.OK != frmComplaintTip.ShowDialog(this))
                    {
                        return;
                    }
                }
                this.PutComplaits();
            }
            else
            {
                this.PutComplaits();
            }
        }


        private void PutComplaits()
        {
            using (Views.FrmPutComplaint frmPutComplaint = new Views.FrmPutComplaint(_tenderProjectPacks))
            {
                // Once the complaint form reports a finished upload, the list reloads.
                frmPutComplaint.UploadOver -= new EventHandler(UploadOverClick);
                frmPutComplaint.UploadOver += new EventHandler(UploadOverClick);
                frmPutComplaint.Init();

                frmPutComplaint.ShowDialog();
            }
        }

        void UploadOverClick(object sender,EventArgs e)
        {
            RefData();
        }


        private void pnlBackGround_SizeChanged(object sender, EventArgs e)
        {
            // Centers both overlays, e.g. width 1150 and height 850 with the 200x117 no-data panel
            // gives (475, 366).
            pnlFormLoading.Location = new System.Drawing.Point((pnlBackGround.Width - pnlFormLoading.Width) / 2, (pnlBackGround.Height - pnlFormLoading.Height) / 2);
            pnlNoData.Location = new System.Drawing.Point((pnlBackGround.Width - pnlNoData.Width) / 2, (pnlBackGround.Height - pnlNoData.Height) / 2);
        }
        /// <summary>
        /// Mono's Control.OnEnabledChanged repaints through Refresh(), which this form overrides to reload:
        /// while the enabled state changes (a modal box opens or closes anywhere) Refresh only repaints, as
        /// .NET does there.
        /// </summary>
        private bool enabledChanging = false;
        protected override void OnEnabledChanged(EventArgs e)
        {
            // The finally block clears the flag even if the base handler throws, so Refresh cannot
            // stay stuck in repaint-only mode.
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
        public override void Refresh()
        {
            // Inside an enabled-state change this only repaints; at any other time it reloads
            // through Init.
            if (enabledChanging)
            {
                base.Refresh();
                return;
            }
            Init(_tenderProjectPacks);
        }
        private void ctrlPaging1_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the pager 3 pixels from its parent's right edge: with a 1150 parent and a
            // 256-wide pager, x is 891.
            ctrlPaging.Location = new System.Drawing.Point(ctrlPaging.Parent.Width - ctrlPaging.Width - 3, ctrlPaging.Location.Y);
        }

        private void lblRefresh_Click(object sender, EventArgs e)
        {

            RefData();
        }

        private void lblTitle_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the refresh label 6 pixels right of the title: title at 15 with width 79 puts
            // it at 100.
            lblRefresh.Location = new System.Drawing.Point(lblTitle.Location.X + lblTitle.Width + 6, lblRefresh.Location.Y);
        }

        private void languageInitialize()
        {

            // Each text is looked up by key, with the Chinese default used as the fallback.
            this.lblTitle.Text = WELRITEC.ComplaintsObjection.Common.Consts.GetLangHelperInstance().GetValueByKey("yiyiyutousu", "异议与投诉");
            this.lblRefresh.Text = WELRITEC.ComplaintsObjection.Common.Consts.GetLangHelperInstance().GetValueByKey("shuangxin", "刷新");
            this.lblQuestions.Text = WELRITEC.ComplaintsObjection.Common.Consts.GetLangHelperInstance().GetValueByKey("tichuyiyi", "提出异议");
            this.label4.Text = WELRITEC.ComplaintsObjection.Common.Consts.GetLangHelperInstance().GetValueByKey("jiazaishujuzhong", "加载数据中...");
            this.label5.Text = WELRITEC.ComplaintsObjection.Common.Consts.GetLangHelperInstance().GetValueByKey("meiyoushuju", "没有数据!");
        }
    }
}
