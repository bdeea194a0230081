using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ObjectListViewEx;
using WELRITEC.CountryPublicBiddingInfo.Common.Enums;
using WELRITEC.FrmMessageBox;
using WELRITEC.PublicBiddingInfoService.Model;

namespace WELRITEC.CountryPublicBiddingInfo.Views.Bulletins
{
    /// <summary>
    /// 招标项目列表（公告公示信息的“招标项目”页）：按名称查询、分页；新建项目由所在页打开，
    /// 查看与修改在第三级面板中打开项目的两步（FrmCreateProjectProcess），删除后刷新列表。
    /// </summary>
    public class FrmProjectListOverview : Form
    {
        public event FrmPublicNotice.RefreshFromEvent CreateSuccess;
        public event FrmPublicNotice.RefreshFromEvent ModifySuccess;
        public event FrmPublicNotice.RefreshForm RefreshFormInPanel;
        public event EventHandler CreateNewProjectHandle;

        private const int PageSize = 20;
        private readonly BidProgectOperate _operate;
        private int _pageNo = 1;
        private int _totalPage = 1;
        private FrmCreateProjectProcess _frmCreateProjectProcess;

        public TextBox txtFilterComplex;
        private Button btnFind;
        private Button btnCreateProject;
        private ObjectListView olvPrjList;
        private OLVColumn colCode;
        private OLVColumn colName;
        private OLVColumn colRegion;
        private OLVColumn colCreateTime;
        private Label lblPage;
        private Button btnPrePage;
        private Button btnNextPage;
        private Button btnView;
        private Button btnModify;
        private Button btnDelete;

        public FrmProjectListOverview(BidProgectOperate operate)
        {
            _operate = operate;
            InitializeComponent();
        }

        private void FrmProjectListOverview_Load(object sender, EventArgs e)
        {
            GetPrjDataAsync(txtFilterComplex.Text.Trim());
        }

        /// <summary>
        /// 按关键字异步查询当前页的项目
        /// </summary>
        public void GetPrjDataAsync(string searchKey)
        {
            int pageNo = _pageNo;
            Thread thread = new Thread(() =>
            {
                string total = "0", lInfo = "";
                List<CountryTenderProject> list = FrmMainControl.Manager.GetMyTenderProjectPageList(searchKey, "", "", pageNo.ToString(), PageSize.ToString(), out total, ref lInfo);
                if (!IsHandleCreated) return;
                this.BeginInvoke((MethodInvoker)(() =>
                {
                    int count;
                    int.TryParse(total, out count);
                    _totalPage = Math.Max(1, (count + PageSize - 1) / PageSize);
                    olvPrjList.SetObjects(list ?? new List<CountryTenderProject>());
                    lblPage.Text = string.Format("共{0}项  第{1}/{2}页", count, _pageNo, _totalPage);
                }));
            });
            thread.IsBackground = true;
            thread.Start();
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            _pageNo = 1;
            GetPrjDataAsync(txtFilterComplex.Text.Trim());
        }

        private void btnPrePage_Click(object sender, EventArgs e)
        {
            if (_pageNo <= 1) return;
            _pageNo--;
            GetPrjDataAsync(txtFilterComplex.Text.Trim());
        }

        private void btnNextPage_Click(object sender, EventArgs e)
        {
            if (_pageNo >= _totalPage) return;
            _pageNo++;
            GetPrjDataAsync(txtFilterComplex.Text.Trim());
        }

        private void btnCreateProject_Click(object sender, EventArgs e)
        {
            if (CreateNewProjectHandle != null) CreateNewProjectHandle(this, e);
        }

        /// <summary>
        /// 取选中项目的详情，作为当前项目在第三级面板中查看或修改
        /// </summary>
        private void OpenProject(bool isView)
        {
            CountryTenderProject project = olvPrjList.SelectedObject as CountryTenderProject;
            if (project == null)
            {
                FrmMessage.ShowModal("请选择招标项目");
                return;
            }
            if (FrmMainControl.Manager.GetTenderProjectDetailByCode(project.TenderProjectCode) == null)
            {
                FrmMessage.ShowModal("获取招标项目信息失败！");
                return;
            }
            string title = isView ? "查看招标项目" : "修改招标项目";
            if (!isView)
            {
                Common.Functions.FileHelper.InitCurrentEditPath(EditType.Project);
            }
            _frmCreateProjectProcess = new FrmCreateProjectProcess(false, isView, title);
            _frmCreateProjectProcess.CreateSuccess += (s, e) =>
            {
                GetPrjDataAsync(txtFilterComplex.Text.Trim());
                if (ModifySuccess != null) ModifySuccess();
                if (!isView && CreateSuccess != null) CreateSuccess();
            };
            if (RefreshFormInPanel != null)
            {
                RefreshFormInPanel(_frmCreateProjectProcess, "panelExMainDeep3", new List<string> { title });
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            CountryTenderProject project = olvPrjList.SelectedObject as CountryTenderProject;
            if (project == null)
            {
                FrmMessage.ShowModal("请选择招标项目");
                return;
            }
            if (FrmMessage.Show(string.Format("请确认是否删除招标项目[{0}]", project.TenderProjectName), WELRITEC.BaseLibrary.FrmMessageType.OKCancel) != DialogResult.OK)
            {
                return;
            }
            string info = "";
            if (!FrmMainControl.Manager.DeleteTenderProjectDetailByCode(project.TenderProjectCode, ref info))
            {
                FrmMessage.ShowModal("删除失败！" + info);
                return;
            }
            GetPrjDataAsync(txtFilterComplex.Text.Trim());
        }

        private void InitializeComponent()
        {
            this.txtFilterComplex = new TextBox();
            this.btnFind = new Button();
            this.btnCreateProject = new Button();
            this.olvPrjList = new ObjectListView();
            this.colCode = new OLVColumn();
            this.colName = new OLVColumn();
            this.colRegion = new OLVColumn();
            this.colCreateTime = new OLVColumn();
            this.lblPage = new Label();
            this.btnPrePage = new Button();
            this.btnNextPage = new Button();
            this.btnView = new Button();
            this.btnModify = new Button();
            this.btnDelete = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.olvPrjList)).BeginInit();
            this.SuspendLayout();
            this.txtFilterComplex.Location = new Point(12, 12);
            this.txtFilterComplex.Name = "txtFilterComplex";
            this.txtFilterComplex.Size = new Size(300, 23);
            this.txtFilterComplex.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) btnFind_Click(s, e); };
            this.btnFind.Location = new Point(320, 10);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new Size(80, 27);
            this.btnFind.Text = "查询";
            this.btnFind.Click += new EventHandler(this.btnFind_Click);
            this.btnCreateProject.BackColor = Color.FromArgb(17, 108, 201);
            this.btnCreateProject.FlatStyle = FlatStyle.Flat;
            this.btnCreateProject.ForeColor = Color.White;
            this.btnCreateProject.Location = new Point(420, 10);
            this.btnCreateProject.Name = "btnCreateProject";
            this.btnCreateProject.Size = new Size(120, 27);
            this.btnCreateProject.Text = "新建招标项目";
            this.btnCreateProject.UseVisualStyleBackColor = false;
            this.btnCreateProject.Click += new EventHandler(this.btnCreateProject_Click);
            this.colCode.AspectName = "TenderProjectCode";
            this.colCode.Text = "招标项目编号";
            this.colCode.Width = 200;
            this.colName.AspectName = "TenderProjectName";
            this.colName.Text = "招标项目名称";
            this.colName.Width = 360;
            this.colRegion.AspectName = "RegionName";
            this.colRegion.Text = "项目所在地区";
            this.colRegion.Width = 160;
            this.colCreateTime.AspectName = "CreateTime";
            this.colCreateTime.Text = "创建时间";
            this.colCreateTime.Width = 150;
            this.olvPrjList.AllColumns.AddRange(new OLVColumn[] { this.colCode, this.colName, this.colRegion, this.colCreateTime });
            this.olvPrjList.Columns.AddRange(new ColumnHeader[] { this.colCode, this.colName, this.colRegion, this.colCreateTime });
            this.olvPrjList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.olvPrjList.FullRowSelect = true;
            this.olvPrjList.HideSelection = false;
            this.olvPrjList.Location = new Point(12, 46);
            this.olvPrjList.MultiSelect = false;
            this.olvPrjList.Name = "olvPrjList";
            this.olvPrjList.Size = new Size(976, 480);
            this.olvPrjList.View = View.Details;
            this.olvPrjList.DoubleClick += (s, e) => OpenProject(true);
            foreach (Button b in new[] { this.btnView, this.btnModify, this.btnDelete, this.btnPrePage, this.btnNextPage })
            {
                b.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
                b.Size = new Size(80, 27);
            }
            this.btnView.Location = new Point(12, 536);
            this.btnView.Name = "btnView";
            this.btnView.Text = "查看";
            this.btnView.Click += (s, e) => OpenProject(true);
            this.btnModify.Location = new Point(100, 536);
            this.btnModify.Name = "btnModify";
            this.btnModify.Text = "修改";
            this.btnModify.Click += (s, e) => OpenProject(false);
            this.btnDelete.Location = new Point(188, 536);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Text = "删除";
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            this.lblPage.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblPage.Location = new Point(300, 541);
            this.lblPage.Name = "lblPage";
            this.lblPage.Size = new Size(300, 20);
            this.btnPrePage.Location = new Point(620, 536);
            this.btnPrePage.Name = "btnPrePage";
            this.btnPrePage.Text = "上一页";
            this.btnPrePage.Click += new EventHandler(this.btnPrePage_Click);
            this.btnNextPage.Location = new Point(708, 536);
            this.btnNextPage.Name = "btnNextPage";
            this.btnNextPage.Text = "下一页";
            this.btnNextPage.Click += new EventHandler(this.btnNextPage_Click);
            this.BackColor = Color.White;
            this.ClientSize = new Size(1000, 572);
            this.Controls.AddRange(new Control[] { this.txtFilterComplex, this.btnFind, this.btnCreateProject, this.olvPrjList, this.btnView, this.btnModify, this.btnDelete, this.lblPage, this.btnPrePage, this.btnNextPage });
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FrmProjectListOverview";
            this.Load += new EventHandler(this.FrmProjectListOverview_Load);
            ((System.ComponentModel.ISupportInitialize)(this.olvPrjList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
