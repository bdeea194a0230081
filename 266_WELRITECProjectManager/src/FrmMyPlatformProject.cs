using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Comm.Library.Log;
using ObjectListViewEx;
using WELRITEC.BaseModel.User;
using WELRITEC.FrmMessageBox;
using WELRITEC.ProjectService;
using WELRITEC.ProjectService.Model;

namespace WELRITEC.ProjectManager
{
    /// <summary>
    /// 我参与的项目：登录用户在平台上参与的项目（getMyProjectList，可按关键字查询），点击项目名称
    /// 从平台取项目及包组信息后交给宿主（OnDownPrjInfoComplate），宿主保存到本地并进入详情。
    /// </summary>
    public class FrmMyPlatformProject : Form
    {
        public delegate bool HasPrjNameListenerEvent(string prjCode, bool hasTenderId, bool hasTenderNoNumber);
        /// <summary>
        /// 本地是否已有该项目
        /// </summary>
        public HasPrjNameListenerEvent HasPrjName;

        public delegate void DownPrjInfoComplateEvent(TenderProjectPacks tenderProjectPacks, TenderProject listItemtp);
        /// <summary>
        /// 项目信息下载完成
        /// </summary>
        public DownPrjInfoComplateEvent OnDownPrjInfoComplate;

        /// <summary>
        /// 登录用户
        /// </summary>
        public UserInfo UserInfo { get; set; }

        private readonly TextBox txtKeyword = new TextBox();
        private readonly Button btnQuery = new Button();
        private readonly Label lblLoading = new Label();
        private readonly FastObjectListView olvPrjList = new FastObjectListView();
        private readonly OLVColumn colPrjName = new OLVColumn();
        private readonly OLVColumn colPrjNo = new OLVColumn();
        private readonly OLVColumn colPurType = new OLVColumn();
        private readonly OLVColumn colCreateTime = new OLVColumn();

        public FrmMyPlatformProject()
        {
            this.BackColor = Color.White;
            this.Font = new Font("微软雅黑", 13.5F, FontStyle.Regular, GraphicsUnit.Pixel);

            Panel pnlTop = new Panel { Dock = DockStyle.Top, Height = 45, Padding = new Padding(10, 10, 10, 5) };
            Label lblKeyword = new Label { Text = "关键字：", AutoSize = true, Dock = DockStyle.Left, Padding = new Padding(0, 5, 0, 0) };
            txtKeyword.Dock = DockStyle.Left;
            txtKeyword.Width = 260;
            txtKeyword.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) AsyncLookupData(); };
            btnQuery.Text = "查询";
            btnQuery.Dock = DockStyle.Left;
            btnQuery.Width = 70;
            btnQuery.Click += (s, e) => AsyncLookupData();
            lblLoading.Text = "正在加载...";
            lblLoading.AutoSize = true;
            lblLoading.Dock = DockStyle.Right;
            lblLoading.Visible = false;
            pnlTop.Controls.Add(lblLoading);
            pnlTop.Controls.Add(btnQuery);
            pnlTop.Controls.Add(txtKeyword);
            pnlTop.Controls.Add(lblKeyword);

            colPrjName.Text = "项目名称";
            colPrjName.AspectName = "TenderName";
            colPrjName.Hyperlink = true;
            colPrjName.FillsFreeSpace = true;
            colPrjNo.Text = "项目编号";
            colPrjNo.AspectName = "TenderNo";
            colPrjNo.Width = 180;
            colPurType.Text = Consts.PurchaseOrBiddingName + "方式";
            colPurType.AspectName = "TenderMethodStr";
            colPurType.Width = 120;
            colCreateTime.Text = "立项时间";
            colCreateTime.AspectName = "CreateTime";
            colCreateTime.Width = 160;
            olvPrjList.Columns.AddRange(new ColumnHeader[] { colPrjName, colPrjNo, colPurType, colCreateTime });
            olvPrjList.Dock = DockStyle.Fill;
            olvPrjList.FullRowSelect = true;
            olvPrjList.MultiSelect = false;
            olvPrjList.UseHyperlinks = true;
            olvPrjList.EmptyListMsg = "暂无项目";
            olvPrjList.HyperlinkClicked += olvPrjList_HyperlinkClicked;

            this.Controls.Add(olvPrjList);
            this.Controls.Add(pnlTop);
        }

        /// <summary>
        /// 在后台线程中按关键字查询平台上的项目
        /// </summary>
        public void AsyncLookupData()
        {
            if (UserInfo == null)
                return;
            string keyword = txtKeyword.Text.Trim();
            lblLoading.Visible = true;
            new Thread(() =>
            {
                string lInfo = "";
                List<TenderProject> list = null;
                try
                {
                    list = ProjectServiceFactory.GetProjectService().GetMyProjectList(UserInfo.LoginAccount, UserInfo.AccessToken, UserInfo.LoginAccountPassword, "", "", keyword, "0", "", ref lInfo);
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("获取我参与的项目失败", ex);
                }
                OnUiThread(delegate
                {
                    lblLoading.Visible = false;
                    if (list == null)
                    {
                        FrmMessage.Show("获取项目列表失败！\r\n" + lInfo);
                        return;
                    }
                    olvPrjList.SetObjects(list);
                });
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// 在界面线程中执行；列表已关闭时不再执行（后台线程不因此出错）
        /// </summary>
        private void OnUiThread(MethodInvoker action)
        {
            try
            {
                if (!this.IsDisposed && this.IsHandleCreated)
                    this.BeginInvoke(action);
            }
            catch (InvalidOperationException ex)
            {
                LogHelper.WriteLog("列表已关闭", ex);
            }
        }

        private void olvPrjList_HyperlinkClicked(object sender, HyperlinkClickedEventArgs e)
        {
            TenderProject project = e.Item == null ? null : e.Item.RowObject as TenderProject;
            if (project == null)
                return;
            e.Handled = true;
            lblLoading.Visible = true;
            new Thread(() => GetPrjData(project)) { IsBackground = true }.Start();
        }

        /// <summary>
        /// 取项目及包组（多轮报价项目还有轮次）后在界面线程中交给宿主
        /// </summary>
        private void GetPrjData(TenderProject project)
        {
            string errMsg = "";
            TenderProjectPacks tenderProjectPacks = null;
            try
            {
                tenderProjectPacks = FrmMainControl.FrmMainControlManager().GetTenderProjectPacks(project.TenderNo, project.TenderNoNumber, "",
                    UserInfo.LoginAccount, UserInfo.AccessToken, UserInfo.LoginAccountPassword, out errMsg);
                if (tenderProjectPacks != null && tenderProjectPacks.IsMultipleRounds)
                {
                    List<ProjectRoundInfo> rounds = FrmMainControl.FrmMainControlManager().GetProjectRoundInfoList(tenderProjectPacks.TenderNo, tenderProjectPacks.TenderNoNumber, out errMsg);
                    if (rounds != null && rounds.Count > 0)
                    {
                        tenderProjectPacks.CurrentProjectRoundInfo = rounds[0];
                        rounds.RemoveAt(0);
                        tenderProjectPacks.HistoryProjectRoundInfoList = rounds;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("获取项目及包组信息失败", ex);
            }
            OnUiThread(delegate
            {
                lblLoading.Visible = false;
                if (tenderProjectPacks == null)
                {
                    FrmMessage.Show("获取项目信息失败！\r\n" + errMsg);
                    return;
                }
                if (OnDownPrjInfoComplate != null)
                    OnDownPrjInfoComplate(tenderProjectPacks, project);
            });
        }
    }
}
