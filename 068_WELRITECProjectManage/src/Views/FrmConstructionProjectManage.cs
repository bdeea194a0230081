/*
 * Shows a paged, filterable list of construction projects and switches the same window between
 * that list, a detail editor and a related-project view. The constructor builds the grid columns
 * and drop-downs, then starts the first load. Search, page turns, page-size changes, deletes and
 * finished submissions all reload through InitializeTenderPrjListDisplay. That method reads the
 * filter boxes and the pager on a background thread, then hands the rows back to the UI thread.
 * Row operation links come from a flags value per row, and clicks on them are routed by the same
 * enum.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Comm.Controls.VCL;
using WELRITEC.ProjectManageService.Model;
using ObjectListViewEx;
using WELRITEC.ProjectManage.Common;
using Comm.Library;
using WELRITEC.BaseLibrary;
using WELRITEC.ProjectManage.Properties;

namespace WELRITEC.ProjectManage.Views
{
    public partial class FrmConstructionProjectManage : Form
    {
        /// <summary>
        /// Rows of the current page as last returned by the service; null after a failed load. It
        /// is replaced on the UI thread each time a load finishes.
        /// </summary>
        private List<ConstructionProjectMain> _ConstructionProjectList;
        /// <summary>
        /// Detail editor that is created once and reused for new, edit and preview. It stays hidden
        /// until InitFrmDetail makes it visible in place of the list panels.
        /// </summary>
        private CtrlConstructPrj _FrmDetail = new CtrlConstructPrj
        {
            Dock = DockStyle.Fill,
            Visible = false
        };

        /// <summary>
        /// A Form used as a child control; TopLevel must be false, because WinForms throws when a
        /// top-level form is added to another control's Controls.
        /// </summary>
        FrmRelationProject _FrmRelation
            = new FrmRelationProject
            {
                Dock = DockStyle.Fill,
                Visible = false,
                TopLevel = false
            };

        /// <summary>
        /// The order matters: the grid columns and the page-size source must exist before the first
        /// load reads ctrlPage and renders rows.
        /// </summary>
        public FrmConstructionProjectManage()
        {
            InitializeComponent();
            InitializeTenderPrjListContainer();
            InitializeDropDownDataSource();
            InitializeTenderPrjListDisplay();
            // Both child views fill the whole form and overlap the list panels, so visibility
            // alone decides which one the user sees.
            this.Controls.Add(_FrmDetail);
            this.Controls.Add(_FrmRelation);
            _FrmDetail.OnBack += BackHome;
            _FrmDetail.OnSubmissionFinished += SubmitFinished;
            _FrmRelation.OnBack += BackHome;
        }

        /// <summary>
        /// Reloads the list after the detail editor submits, so the grid shows the saved changes.
        /// BackHome only switches panels and does not reload.
        /// </summary>
        private void SubmitFinished(object sender, EventArgs e)
        {
            InitializeTenderPrjListDisplay();
        }

        /// <summary>
        /// The four input panels whose widths ReInitControls spreads across the search row. Each
        /// has a fixed-width title panel beside it.
        /// </summary>
        private IEnumerable<PanelEx> GetControls()
        {
            yield return pnlApprovalNo;
            yield return pnlProjectNo;
            yield return pnlProjectName;
            yield return pnlCreateUser;
        }

        private void ctrlPage1_EventTurnPage()
        {
            InitializeTenderPrjListDisplay();
        }

        private void cbPageSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Assigning the DataSource can raise this event. When the chosen size already equals
            // the pager's (10 from the designer), nothing is reloaded.
            if (ctrlPage.PageSize == Convert.ToInt32(cbPageSize.SelectedValue.ToString()))
                return;

            btnSearch.Focus();

            // A new page size changes what each page contains, so the pager restarts at page 1
            // before reloading.
            ctrlPage.CurrentPageNumber = 1;
            ctrlPage.PageSize = Convert.ToInt32(cbPageSize.SelectedValue.ToString());
            InitializeTenderPrjListDisplay();
        }

        private void olvTenderList_CellClick(object sender, CellClickEventArgs e)
        {
            // Clicks on empty space or on rows without data are ignored, so dataModel below is
            // only used for real rows.
            if (e.Item == null || e.Item.RowObject == null)
                return;

            var dataModel = e.Item.RowObject as ConstructionProjectMain;
            // UserData is only set when the hit lands on one of the flag links drawn by the
            // operation column. Enter has no case here, so clicking it does nothing.
            if (e.HitTest.UserData != null)
            {
                switch ((OperateTypeEnum)e.HitTest.UserData)
                {
                    case OperateTypeEnum.Edit:
                        InitFrmDetail(OperateTypeEnum.Edit, dataModel.Id);
                        break;
                    case OperateTypeEnum.Delete:
                        AsyncDeleteProjectItem(dataModel);
                        break;
                    case OperateTypeEnum.Preview:
                        InitFrmDetail(OperateTypeEnum.Preview, dataModel.Id);
                        break;
                    case OperateTypeEnum.Project:
                        InitFrmRelation(dataModel.Id, dataModel.ProjectNo, dataModel.ProjectName);
                        break;
                    default:
                        break;
                }
            }
        }

        private void ReturnProjectListMainForm(object sender, EventArgs e)
        {
            FrmProjectMain frm = new FrmProjectMain(true);
            FrmMainControl.Manager.EmbedControl(frm, Constants.panelEx);
        }

        /// <summary>
        /// Loads one page with the current filters and pager. The loading image shows until the
        /// UI-thread callback sets the rows, the record count and the 1-based Order values.
        /// </summary>
        private void InitializeTenderPrjListDisplay()
        {
            string totalNumber = string.Empty;
            string lInfo = string.Empty;
            string approvalNo = this.txtApprovalNo.Text;
            string projectNo = this.txtProjectNo.Text;
            string projectName = this.txtProjectName.Text;
            string createUser = this.txtCreateUser.Text;
            string useStatus = "";
            string auditStatus = "";
            // Index 0 is the empty placeholder and sends no status. Index 1 sends its key as the
            // use status, and any higher index sends its key as the audit status. Indexes 1 and 2
            // share the key "00", so picking index 2 sends auditStatus "00" with an empty
            // useStatus, while index 1 sends it as useStatus instead.
            if (cbxStatus.SelectedIndex == 1)
                useStatus = (cbxStatus.SelectedItem as Model.DropdownItem).Key;
            else if (cbxStatus.SelectedIndex > 1)
                auditStatus = (cbxStatus.SelectedItem as Model.DropdownItem).Key;
            picLoading.Visible = true;

            Thread t = new Thread(() =>
            {
                // The text filters are captured on the UI thread beforehand, but the page number
                // and page size are read here when the thread runs.
                List<ConstructionProjectMain> list = FrmMainControl.Manager.GetBuildingProjectPages(approvalNo,
                    projectNo, projectName, createUser, auditStatus, useStatus, ctrlPage.CurrentPageNumber, ctrlPage.PageSize, out totalNumber, ref lInfo);
                MethodInvoker invoker = () =>
                {
                    _ConstructionProjectList = list;
                    // On failure the record count goes to 0 and the service message in lInfo is
                    // logged and shown. The grid is still given the null list.
                    if (_ConstructionProjectList == null)
                    {
                        this.ctrlPage.RecordCount = 0;
                        LogHelper.WriteLog("获取建设项目列表失败，原因：" + lInfo);
                        FrmMessage.Show("获取建设项目列表失败，原因：" + lInfo);
                    }
                    else
                    {
                        // Convert.ToInt32 turns a null totalNumber into 0 and throws on text that
                        // is not a number.
                        ctrlPage.RecordCount = Convert.ToInt32(totalNumber);
                        // Order restarts at 1 on every page, so row 1 of page 2 is numbered 1, not
                        // PageSize + 1.
                        int i = 1;
                        foreach (ConstructionProjectMain item in _ConstructionProjectList)
                        {
                            item.Order = i.ToString();
                            i++;
                        }
                    }
                    picLoading.Visible = false;
                    this.olvTenderPrjList.SetObjects(_ConstructionProjectList);
                };
                // Invoke needs a window handle. The first load starts from the constructor, before
                // the form is shown, so the thread spins until the handle exists.
                while (true)
                {
                    if (this.IsHandleCreated)
                    {
                        this.Invoke(invoker);
                        break;
                    }
                }
            }) { IsBackground = true };
            t.Start();
        }

        /// <summary>
        /// Adds eight data columns, bound by property name, and then the operation column, whose
        /// cells show clickable flags in place of text.
        /// </summary>
        private void InitializeTenderPrjListContainer()
        {
            olvTenderPrjList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("序号", "Order", false, 50,
                HorizontalAlignment.Center, headerFormatStyle));
            olvTenderPrjList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("批准文号", "ApprovalNo", false, 120,
                HorizontalAlignment.Center, headerFormatStyle));
            olvTenderPrjList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("建设项目编号", "ProjectNo", false, 150,
                 HorizontalAlignment.Left, headerFormatStyle));
            olvTenderPrjList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("建设项目名称", "ProjectName", true, 140,
                HorizontalAlignment.Left, headerFormatStyle));
            olvTenderPrjList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("建设项目类型", "ConstructionProjectType", false, 90,
                HorizontalAlignment.Center, headerFormatStyle));
            olvTenderPrjList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("创建人", "CreateUser", false, 70,
                HorizontalAlignment.Left, headerFormatStyle));
            olvTenderPrjList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("创建时间", "CreateTime", false, 120,
                HorizontalAlignment.Center, headerFormatStyle));
            olvTenderPrjList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("状态", "AuditStatus", false, 60,
                HorizontalAlignment.Center, headerFormatStyle));

            //操作。
            OLVColumn oprCol = new OLVColumn();
            oprCol.Text = "操作";
            oprCol.Width = 195;
            oprCol.MinimumWidth = 195;
            oprCol.FillsFreeSpace = false;
            oprCol.IsEditable = false;
            oprCol.HeaderTextAlign = HorizontalAlignment.Center;
            oprCol.HeaderFormatStyle = headerFormatStyle;
            oprCol.TextAlign = HorizontalAlignment.Left;
            FlagRendererEx flagRender = new FlagRendererEx();
            flagRender.Add(OperateTypeEnum.Preview, Resources.Transparent, "[查看]", Constants.Const_BackColor_StepSelected);
            flagRender.Add(OperateTypeEnum.Edit, Resources.Transparent, "[修改]", Constants.Const_BackColor_StepSelected);
            flagRender.Add(OperateTypeEnum.Delete, Resources.Transparent, "[删除]", Constants.Const_BackColor_StepSelected);
            flagRender.Add(OperateTypeEnum.Enter, Resources.Transparent, "[流程追踪]", Constants.Const_BackColor_StepSelected);
            flagRender.Add(OperateTypeEnum.Project, Resources.Transparent, "[招标项目]", Constants.Const_BackColor_StepSelected);
            oprCol.Renderer = flagRender;
            // Decides which links a row shows from its raw audit status. An empty status gives
            // edit, delete and preview. "00" gives preview and flow tracking. "01" adds the
            // project link to those two. Any other code, such as "02", gives edit, delete, preview
            // and flow tracking.
            oprCol.AspectGetter = delegate (object x)
            {
                ConstructionProjectMain dataModel = x as ConstructionProjectMain;
                if (dataModel._auditStatus == "")
                {
                    return OperateTypeEnum.Edit | OperateTypeEnum.Delete | OperateTypeEnum.Preview;
                }
                else if (dataModel._auditStatus == "00")
                {
                    return OperateTypeEnum.Preview | OperateTypeEnum.Enter;
                }
                else if (dataModel._auditStatus == "01")
                {
                    return OperateTypeEnum.Project | OperateTypeEnum.Preview
                            | OperateTypeEnum.Enter;
                }
                else
                {
                    return OperateTypeEnum.Edit | OperateTypeEnum.Delete
                        | OperateTypeEnum.Preview | OperateTypeEnum.Enter;
                }
            };
            olvTenderPrjList.Columns.Add(oprCol);
            FrmMainControl.Manager.SetOlvStyle(olvTenderPrjList);
        }

        private OLVColumn SetOlvColumn(string title, string aspectName, bool isFillFreeSpace, int width, System.Windows.Forms.HorizontalAlignment textAlignType, bool isFixedWidth)
        {
            OLVColumn olvcolumn = new OLVColumn();
            olvcolumn.Text = title;
            olvcolumn.AspectName = aspectName;
            olvcolumn.FillsFreeSpace = isFillFreeSpace;
            olvcolumn.MinimumWidth = width;
            olvcolumn.Width = width;

            olvcolumn.TextAlign = textAlignType;
            olvcolumn.HeaderFormatStyle = headerFormatStyle;
            olvcolumn.HeaderTextAlign = HorizontalAlignment.Center;
            olvcolumn.HeaderFont = new System.Drawing.Font("Microsoft Yahei", 14F, FontStyle.Regular, GraphicsUnit.Pixel);//表头字段
            return olvcolumn;
        }

        /// <summary>
        /// The status list binds by "key" and "value". Its order is what the SelectedIndex checks
        /// in InitializeTenderPrjListDisplay rely on.
        /// </summary>
        private void InitializeDropDownDataSource()
        {
            InitializePageingItem();
            List<Model.DropdownItem> lst_Audit = new List<Model.DropdownItem>();
            lst_Audit.Add(new Model.DropdownItem("", "==请选择=="));
            lst_Audit.Add(new Model.DropdownItem("00", "已保存"));
            lst_Audit.Add(new Model.DropdownItem("00", "待审批"));
            lst_Audit.Add(new Model.DropdownItem("01", "审批通过"));
            lst_Audit.Add(new Model.DropdownItem("02", "审批驳回"));
            this.cbxStatus.DataSource = lst_Audit;
            this.cbxStatus.DisplayMember = "value";
            this.cbxStatus.ValueMember = "key";
        }

        private void InitializePageingItem()
        {
            cbPageSize.DataSource = FrmMainControl.Manager.InitializePagingControlDisplay();
            cbPageSize.DisplayMember = "value";
            cbPageSize.ValueMember = "key";
        }

        private void AsyncDeleteProjectItem(ConstructionProjectMain obj)
        {
            // The delete only starts after the user confirms with OK; any other answer leaves the
            // record untouched.
            if (FrmMessage.Show("此操作将永久删除该记录，是否继续？", FrmMessageType.WaringOKCancel) != DialogResult.OK)
                return;
            picLoading.Visible = true;
            string lInfo = "";
            Thread t = new Thread(() =>
            {
                //删除
                bool result = FrmMainControl.Manager.RemoveBuildingProjectById(obj.Id, ref lInfo);
                // The service call runs off the UI thread. The result is handed back only if the
                // form still has a handle.
                if (this.IsHandleCreated)
                    this.Invoke(new MethodInvoker(() =>
                    {
                        picLoading.Visible = false;
                        if (result)
                        {
                            // A successful delete reloads the current page, which shows the
                            // loading image again until the new rows arrive.
                            InitializeTenderPrjListDisplay();
                        }
                        else
                        {
                            FrmMessage.ShowModal(string.Format("删除[{0}]{1}失败", obj.ProjectNo, obj.ProjectName) + lInfo);
                            LogHelper.WriteLog(string.Format("删除[{0}]{1}【{2}】失败", obj.ProjectNo, obj.ProjectName, obj.Id) + lInfo);
                        }
                    }));
            })
            { IsBackground = true };
            t.Start();
        }

        private void olvTenderPrjList_CellOver(object sender, CellOverEventArgs e)
        {
            // Shows a hand cursor over any operation link and the default cursor elsewhere. A
            // UserData value outside the listed cases keeps the previous cursor.
            if (e.HitTest.UserData != null)
            {
                switch ((OperateTypeEnum)e.HitTest.UserData)
                {
                    case OperateTypeEnum.Edit:
                    case OperateTypeEnum.Delete:
                    case OperateTypeEnum.Preview:
                    case OperateTypeEnum.Enter:
                    case OperateTypeEnum.Project:
                        ((ObjectListView)sender).Cursor = Cursors.Hand;
                        break;
                    default:
                        break;
                }
            }
            else
            {
                ((ObjectListView)sender).Cursor = Cursors.Default;
            }
        }

        private void lblFold_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Shows or hides the status filter row, then sets the label's arrow image and text
                // to offer the opposite action.
                this.pnlSuperSearch.Visible = !this.pnlSuperSearch.Visible;
                if (this.pnlSuperSearch.Visible)
                {
                    lblFold.Image = Resources.ExpandUp;
                    lblFold.Text = "收起高级搜索项";
                }
                else
                {
                    lblFold.Image = Resources.ExpandDown;
                    lblFold.Text = "展开高级搜索项";
                }
            }
        }

        private void pnlBaseCondition_SizeChanged(object sender, EventArgs e)
        {
            // A zero width means the row has no layout yet, and the formula in ReInitControls
            // would give meaningless widths.
            if (this.pnlBaseCondition.Width == 0)
                return;

            ReInitControls();
        }

        private void FrmConstructionProjectManage_Load(object sender, EventArgs e)
        {
            ReInitControls();
            // The status filter starts collapsed to match the designer's "expand" text and down
            // arrow on lblFold.
            this.pnlSuperSearch.Visible = false;
        }

        private void ReInitControls()
        {
            // The space left of the right-anchored search button, minus the four title widths and
            // a 20 px margin, is split evenly. With the designer sizes, (1116 − 64 − 52 − 83 − 83
            // − 20) / 4 = 814 / 4 = 203 px per input panel. Integer division drops the remainder.
            int itemWidth = (this.btnSearch.Location.X - this.pnlApprovalTitle.Width - this.pnlCreateUseTitle.Width - this.pnlProjectNameTitle.Width - this.pnlProjectNoTitle.Width - 20) / 4;
            foreach (PanelEx item in GetControls())
            {
                item.Width = itemWidth;
            }
        }

        #region 事件处理

        private void btnSearch_Click_Event(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
                return;

            // Moves focus to the search button before reloading.
            btnSearch.Focus();

            // Every search restarts at page 1 and takes the page size from the combo box, so new
            // filters never land on a page beyond the new result count.
            ctrlPage.CurrentPageNumber = 1;
            ctrlPage.PageSize = Convert.ToInt32(cbPageSize.SelectedValue.ToString());
            InitializeTenderPrjListDisplay();
        }

        /// <summary>
        /// Resets every filter, with index 0 as the empty status placeholder, but does not reload.
        /// The grid keeps its rows until the next search.
        /// </summary>
        private void btnClear_Click_Event(object sender, MouseEventArgs e)
        {
            this.txtApprovalNo.Text = "";
            this.txtCreateUser.Text = "";
            this.txtProjectName.Text = "";
            this.txtProjectNo.Text = "";
            this.cbxStatus.SelectedIndex = 0;
        }

        private void btnAdd_Click_Event(object sender, MouseEventArgs e)
        {
            InitFrmDetail(OperateTypeEnum.New);
        }

        /// <summary>
        /// Shows the title, search and list panels again and hides both child views. No data is
        /// reloaded here.
        /// </summary>
        private void BackHome(object sender, EventArgs e)
        {
            pnlSearch.Visible = true;
            pnlTitle.Visible = true;
            pnlProjectMain.Visible = true;
            _FrmRelation.Visible = false;
            _FrmDetail.Visible = false;
        }

        /// <summary>
        /// Hides the list panels and shows the detail editor. The row Id is passed as param, or an
        /// empty string for a new record.
        /// </summary>
        private void InitFrmDetail(OperateTypeEnum OPtype, string param = "")
        {
            pnlSearch.Visible = false;
            pnlTitle.Visible = false;
            pnlProjectMain.Visible = false;
            _FrmRelation.Visible = false;
            _FrmDetail.Visible = true;
            _FrmDetail.RefreshData(OPtype, param);
        }

        /// <summary>
        /// Same panel swap as InitFrmDetail, but for the related-project view, which receives the
        /// row's Id, number and name.
        /// </summary>
        private void InitFrmRelation(string buildPrjId, string buildPrjNo, string buildPrjName)
        {
            pnlSearch.Visible = false;
            pnlTitle.Visible = false;
            pnlProjectMain.Visible = false;
            _FrmRelation.Visible = true;
            _FrmDetail.Visible = false;
            _FrmRelation.RefreshData(buildPrjId, buildPrjNo, buildPrjName);
        }

        #endregion
    }
}
