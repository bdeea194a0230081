/*
 * Shows a dialog for picking one tender project from a paged, searchable list and then ticking
 * packages that belong to it. The chosen project is kept in the static Consts.tenderProjectP and
 * the ticked packages in Consts.packList. Both lists are fetched through FrmMainControl.Manager on
 * background threads, and the results are passed back to the UI thread with Invoke before the
 * grids are filled. A search resets the pager to page 1, and a page turn reloads only the project
 * list. Clicking a project replaces packList with an empty list and reloads its packages.
 */
using WELRITEC.BaseLibrary;
using WELRITEC.BiddingFileMaker.Common;
using WELRITEC.BiddingFileMaker.Model;
using WELRITEC.PublicBiddingInfoService.Model;
using ObjectListViewEx;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using PackInfo = WELRITEC.BiddingFileMaker.Model.PackInfo;

namespace WELRITEC.BiddingFileMaker.Views.Template
{
    public partial class FrmProjectsAndPackages : SkinForm.FormUI.FrmSkin
    {
        /// <summary>
        /// 搜索框刚打开的初始显示文字
        /// </summary>
        private string _default = "请输入项目名称";
        /// <summary>
        /// 搜索关键词
        /// </summary>
        private string _searchKey = "";

        public FrmProjectsAndPackages()
        {
            // The colours below run after InitializeComponent, so Colors.SKIN_BG and
            // SKIN_FOREGROUND replace the colours set in the designer. The columns must exist
            // before AsyncGetProjectList fills the grid.
            InitializeComponent();

            //设置自定义颜色
            btnSearch.BackColor = Colors.SKIN_BG;
            btnSearch.ForeColor = Colors.SKIN_FOREGROUND;
            btnSure.BackColor = Colors.SKIN_BG;
            btnSure.ForeColor = Colors.SKIN_FOREGROUND;
            btnCancel.BackColor = Colors.SKIN_BG;
            btnCancel.ForeColor = Colors.SKIN_FOREGROUND;
            

            //设置收索框焦点事件
            this.txtTenderName.GotFocus += new EventHandler(Control_GotFocus);
            // These two handlers make the search box's text act as a placeholder. The designer
            // sets the placeholder text before it wires TextChanged, so _searchKey starts empty.
            this.txtTenderName.LostFocus += new EventHandler(Control_LostFocus);
        
            //初始化列表控件
            InitializeProjectListContainer();
            InitializePackageListContainer();

            //异步获取项目列表
            AsyncGetProjectList();
        }
        #region 通用事件
        /// <summary>
        /// 搜索框获得焦点
        /// </summary>
        void Control_GotFocus(object sender, EventArgs e)
        {
            TextBox txt = sender as TextBox;
            // Clears the box only when it still holds the exact placeholder, so text the user
            // typed is kept when focus returns.
            if (txt.Text == _default)
                txt.Text = string.Empty;
            txt.ForeColor = Color.FromArgb(85, 85, 85);
        }
        /// <summary>
        /// 搜索框失去焦点
        /// </summary>
        void Control_LostFocus(object sender, EventArgs e)
        {
            TextBox txt = sender as TextBox;
            if (string.IsNullOrEmpty(txt.Text.Trim()))
            {
                // Setting the placeholder raises TextChanged, which copies it into _searchKey; the
                // next lines then reset _searchKey to empty, so this order must stay.
                txt.Text = _default;
                txt.ForeColor = Color.LightGray;
                _searchKey = "";
            }
        }
        #endregion
        #region 各种控件事件触发

        /// <summary>
        /// 按下回车查询
        /// </summary>
        private void txtTenderName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Return))
            {

                // Sets the same trimmed value that TextChanged already stored. btnSearch_Click
                // does not use its arguments, so passing nulls is harmless.
                _searchKey = this.txtTenderName.Text.Trim();
                btnSearch_Click(null, null);
            }
        }

        /// <summary>
        /// 搜索框内容变化时产生的事件
        /// </summary>
        private void txtTenderName_TextChanged(object sender, EventArgs e)
        {
            _searchKey = (sender as TextBox).Text.Trim();
        }

        /// <summary>
        /// 查询按钮事件
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Goes back to page 1 because a new keyword can give fewer pages than the current page
            // number.
            this.ctrlPage.CurrentPageNumber = 1;
            AsyncGetProjectList();
        }

        /// <summary>
        /// 转页事件
        /// </summary>
        private void ctrlPage_EventTurnPage()
        {
            AsyncGetProjectList();
        }

        /// <summary>
        /// 列表单击事件
        /// </summary>
        private void olvProjectList_CellClick(object sender, CellClickEventArgs e)
        {
            // A click on empty space or on a header gives no row object; those clicks are ignored.
            if (e.Item == null || e.Item.RowObject == null)
                return;
            // AsyncGetPackageList reads this shared field later, from its worker thread.
            Consts.tenderProjectP = e.Item.RowObject as TenderProjectP;
            AsyncGetPackageList();
        }

        /// <summary>
        /// 列表单击事件
        /// </summary>
        private void olvPackageList_CellClick(object sender, CellClickEventArgs e)
        {
            if (e.Item == null || e.Item.RowObject == null)
                return;
            var pack = e.Item.RowObject as PackInfo;
            // Flips the value that the check-box column is bound to, then keeps packList in step.
            // Removal is tried only when an entry with the same PackId is present.
            pack.IsSelect = !pack.IsSelect;
            if (pack.IsSelect)
            {
                Consts.packList.Add(pack);
            }
            else
            {
                if (Consts.packList.FindIndex(x => x.PackId == pack.PackId) >= 0)
                {
                    Consts.packList.Remove(pack);
                }
            }           
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the form when it is shown with ShowDialog.
            this.DialogResult = DialogResult.Cancel;
        }

        private void btnSure_Click(object sender, EventArgs e)
        {
            // At least one package must be ticked; the dialog stays open otherwise.
            if (Consts.packList == null||Consts.packList.Count==0)
            {
                MessageBox.Show("请选择包件信息");
                return;
            }   
            this.DialogResult=DialogResult.OK;
        }
        #endregion
        #region 通用方法

        /// <summary>
        /// 设置列表列属性
        /// </summary>
        private ObjectListViewEx.OLVColumn SetOlvColumn(string title,string aspectName,bool isFillFreeSpace,int width,HorizontalAlignment textAlignType)
        {
            // Builds a column bound to a property by AspectName. Every header is centred and uses
            // the shared headerFormatStyle, whatever alignment is given for the cells.
            var col = new OLVColumn();
            col.Text = title;
            col.AspectName=aspectName;
            col.FillsFreeSpace =isFillFreeSpace;
            col.Width=width;
            col.TextAlign = textAlignType;
            col.HeaderFormatStyle = headerFormatStyle;
            col.HeaderTextAlign = HorizontalAlignment.Center;
            col.HeaderFont = new Font("Microsoft Yahei", 14, GraphicsUnit.Pixel);
            return col;
        }

        /// <summary>
        /// 初始化项目列表容器
        /// </summary>
        private void InitializeProjectListContainer()
        {
            this.olvProjectList.Columns.Add(SetOlvColumn("项目名称", "TenderName", true, 400, HorizontalAlignment.Center));//项目名称
        }

        /// <summary>
        /// 初始化包件列表容器
        /// </summary>
        private void InitializePackageListContainer()
        {
            // Built by hand because this column needs CheckBoxes and a fixed width of 50; it does
            // not set the header font that SetOlvColumn applies.
            var col = new OLVColumn();
            col.Text = "选择";
            col.AspectName = "IsSelect";
            col.FillsFreeSpace = false;
            col.Width = 50;
            col.TextAlign = HorizontalAlignment.Center;
            col.CheckBoxes = true;
            col.HeaderFormatStyle = headerFormatStyle;
            this.olvPackageList.Columns.Add(col);
            this.olvPackageList.Columns.Add(SetOlvColumn("包件名称", "PackName", true, 300, HorizontalAlignment.Center));
        }

        /// <summary>
        /// 异步获取项目列表
        /// </summary>
        private void AsyncGetProjectList()
        {
            this.olvProjectList.ClearObjects();
            // The package grid is cleared as well, because its rows belong to a project from the
            // old result.
            this.olvPackageList.ClearObjects();
            picProjectLoading.Visible = true;
            // These locals are captured by the lambda: the worker writes them and the Invoke
            // callback reads them.
            string totalNum = "";
            string lInfo = "";
            List<TenderProjectP> projectList = new List<TenderProjectP>();
            var thread = new Thread(new ThreadStart(() =>
            {
                // The page number, page size and _searchKey are read on the worker thread when it
                // starts, not when this method is called.
                projectList = FrmMainControl.Manager.GetMyProjectList(this.ctrlPage.CurrentPageNumber, this.ctrlPage.PageSize, this._searchKey,  out totalNum,ref lInfo);
                // Invoke needs a window handle. If the handle does not exist yet, the result is
                // dropped and the loading image stays visible.
                if (this.IsHandleCreated)
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        picProjectLoading.Visible = false;
                        // A null list means the request failed; lInfo holds the reason, and the
                        // pager count is set to zero.
                        if (projectList == null)
                        {
                            this.ctrlPage.RecordCount = 0;
                            Comm.Library.LogHelper.WriteLog("获取项目列表失败，原因：" + lInfo);
                            FrmMessageBox.FrmMessage.Show("获取项目列表失败，原因：" + lInfo);
                        }
                        else
                        {                            
                            // totalNum is the total record count for the pager, not the size of
                            // this page.
                            this.ctrlPage.RecordCount = Convert.ToInt32(totalNum);
                        }                        
                        this.olvProjectList.SetObjects(projectList);
                    }));
                }
            }));
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// 异步获取包件列表
        /// </summary>
        private void AsyncGetPackageList()
        {
            // A new empty list throws away the ticks from the previously clicked project.
            Consts.packList = new List<PackInfo>();
            this.olvPackageList.ClearObjects();
            picPackageLoading.Visible = true;
            string totalNum = "";
            string lInfo = "";
            List<PackInfo> packageList = new List<PackInfo>();
            var thread = new Thread(new ThreadStart(() =>
            {
                // Always asks for page 1 with the project pager's PageSize and no keyword;
                // totalNum is not used, so packages are never paged.
                packageList = FrmMainControl.Manager.GetTenderPackPageList(Consts.tenderProjectP.TenderId, Consts.tenderProjectP.TenderNo, Consts.tenderProjectP.TenderNoNumber, 1, this.ctrlPage.PageSize, "", out totalNum,ref lInfo);
                if (this.IsHandleCreated)
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        picPackageLoading.Visible = false;
                        if (packageList == null)
                        {
                            Comm.Library.LogHelper.WriteLog("获取包件列表失败，原因：" + lInfo);
                            FrmMessageBox.FrmMessage.Show("获取包件列表失败，原因：" + lInfo);
                        }
                        this.olvPackageList.SetObjects(packageList);
                    }));
                }
            }));
            // A background thread does not keep the process alive after the forms close.
            thread.IsBackground = true;
            thread.Start();
        }

        #endregion
    }
}
