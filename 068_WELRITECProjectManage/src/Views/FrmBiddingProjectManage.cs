using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Comm.Controls.VCL;
using ObjectListViewEx;
using WELRITEC.BaseLibrary;
using WELRITEC.ProjectManage.Common;
using WELRITEC.ProjectManage.UserControls;
using WELRITEC.ProjectManageService.Model;

using WELRITEC.FrmMessageBox;
namespace WELRITEC.ProjectManage.Views
{
    /// <summary>
    /// 招投标项目管理：按招标编号、项目名称查询本单位的招标项目（分页），“进入”打开项目页（FrmProject）。SetNavigationStyle
    /// 让左侧导航选中“项目登记”（从本页转到项目登记时）。
    /// </summary>
    public class FrmBiddingProjectManage : Form
    {
        public delegate void SetNavigationStyleHandler();

        /// <summary>
        /// 设置左侧导航样式（转到项目登记，菜单“项目登记”打开项目登记向导 MasterForm.FrmMaster）
        /// </summary>
        public event SetNavigationStyleHandler SetNavigationStyle;

        private readonly TextBox txtTenderNo = new TextBox();
        private readonly TextBox txtTenderName = new TextBox();
        private readonly CtrlRoundPanel btnSearch = new CtrlRoundPanel();
        private readonly ObjectListView olvProjectList = new ObjectListView();
        private readonly CtrlPage ctrlPage = new CtrlPage();

        public FrmBiddingProjectManage()
        {
            FormBorderStyle = FormBorderStyle.None;
            BackColor = Color.White;
            Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, 134);

            PanelEx pnlSearch = new PanelEx { Dock = DockStyle.Top, Height = 50, Name = "pnlSearch" };
            pnlSearch.Controls.Add(new Label { Text = "招标编号", AutoSize = true, Location = new Point(10, 15) });
            txtTenderNo.SetBounds(90, 11, 180, 26);
            txtTenderNo.Name = "txtTenderNo";
            pnlSearch.Controls.Add(txtTenderNo);
            pnlSearch.Controls.Add(new Label { Text = "项目名称", AutoSize = true, Location = new Point(290, 15) });
            txtTenderName.SetBounds(370, 11, 220, 26);
            txtTenderName.Name = "txtTenderName";
            pnlSearch.Controls.Add(txtTenderName);
            btnSearch.SetBounds(610, 10, 68, 28);
            btnSearch.Name = "btnSearch";
            btnSearch._Title = "搜索";
            btnSearch._ForeColor = Color.White;
            btnSearch.BackColor = Constants.Const_Color_Blue;
            btnSearch.Click_Event += (sender, e) => { ctrlPage.CurrentPageNumber = 1; LoadProjects(); };
            pnlSearch.Controls.Add(btnSearch);

            olvProjectList.Dock = DockStyle.Fill;
            olvProjectList.Name = "olvProjectList";
            olvProjectList.FullRowSelect = true;
            olvProjectList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("序号", "Order", false, 60, HorizontalAlignment.Center, null));
            olvProjectList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("招标编号", "TenderNo", false, 180, HorizontalAlignment.Left, null));
            olvProjectList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("项目名称", "TenderName", true, 260, HorizontalAlignment.Left, null));
            olvProjectList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("招标方式", "TenderMethodDesc", false, 120, HorizontalAlignment.Center, null));
            olvProjectList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("状态", "AuditStatusDesc", false, 120, HorizontalAlignment.Center, null));
            OLVColumn colOper = new OLVColumn { Text = "操作", Width = 100, IsEditable = false, TextAlign = HorizontalAlignment.Center, HeaderTextAlign = HorizontalAlignment.Center };
            FlagRendererEx operRenderer = new FlagRendererEx();
            operRenderer.Add(OperateTypeEnum.Enter, Properties.Resources.Transparent, "[进入]", Constants.Const_Color_Blue);
            colOper.Renderer = operRenderer;
            colOper.AspectGetter = x => OperateTypeEnum.Enter;
            olvProjectList.Columns.Add(colOper);
            olvProjectList.CellClick += olvProjectList_CellClick;

            ctrlPage.Dock = DockStyle.Bottom;
            ctrlPage.Height = 32;
            ctrlPage.Name = "ctrlPage";
            ctrlPage.EventTurnPage += LoadProjects;

            Controls.Add(olvProjectList);
            Controls.Add(ctrlPage);
            Controls.Add(pnlSearch);
            Load += (sender, e) => LoadProjects();
        }

        /// <summary>
        /// 查询当前页的项目
        /// </summary>
        private void LoadProjects()
        {
            string totalCount, lInfo = string.Empty;
            List<TenderProjectInfo> projects = FrmMainControl.Manager.ListTenderProjectPages(txtTenderNo.Text.Trim(), txtTenderName.Text.Trim(),
                "", "", "", "", "", ctrlPage.CurrentPageNumber, ctrlPage.PageSize, out totalCount, ref lInfo);
            if (projects == null)
            {
                olvProjectList.SetObjects(new List<TenderProjectInfo>());
                ctrlPage.RecordCount = 0;
                FrmMessage.Show("查询项目失败：" + lInfo);
                return;
            }
            for (int i = 0; i < projects.Count; i++)
                projects[i].Order = (ctrlPage.CurrentPageNumber - 1) * ctrlPage.PageSize + i + 1;
            int total;
            ctrlPage.RecordCount = int.TryParse(totalCount, out total) ? total : projects.Count;
            olvProjectList.SetObjects(projects);
        }

        /// <summary>
        /// 进入项目：项目页（FrmProject）换下项目管理嵌在其容器中，返回时重新建项目管理
        /// </summary>
        private void olvProjectList_CellClick(object sender, CellClickEventArgs e)
        {
            if (e.Item == null || e.Item.RowObject == null || e.HitTest.UserData == null)
                return;
            if ((OperateTypeEnum)e.HitTest.UserData == OperateTypeEnum.Enter)
            {
                FrmProject frmProject = new FrmProject((TenderProjectInfo)e.Item.RowObject);
                frmProject.ReturnLastFrom += (s, args) => FrmMainControl.Manager.EmbedControl(new FrmProjectMain(true), Constants.panelEx);
                FrmMainControl.Manager.EmbedControl(frmProject, Constants.panelEx);
            }
        }
    }
}
