/*
 * Shows a dialog where the user picks a tender project from a searchable, paged list and then
 * ticks bid sections of that project. Loading the form, searching and each paging label call
 * GetPrjDataAsync. That method fetches one page through FrmMainControl.Manager on a worker thread
 * and hands the rows back to the UI thread with BeginInvoke. Selecting a project row starts a
 * second thread that fetches its sections for _noticeType. _selecteTenderCode is shared between
 * the two flows so that late results for another project are dropped. Paging state is kept as
 * strings and parsed only when numbers are needed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using WELRITEC.PublicBiddingInfoService;
using SkinForm.FormUI;
using WELRITEC.PublicBiddingInfoService.Model;
using ObjectListViewEx;

namespace WELRITEC.CountryPublicBiddingInfo.Views.Project
{
    public class FrmProjectList : FrmSkin
    {
        /// <summary>
        /// Holds the most recent page-lookup thread; each call replaces the reference without
        /// waiting for the previous thread.
        /// </summary>
        private Thread _asyncLookupDataThread;
        #region 成员
        /// <summary>
        /// Set to the project row last selected in olvPrjList; stays null until a row is selected.
        /// </summary>
        public WELRITEC.PublicBiddingInfoService.Model.CountryTenderProject SelectedPrjSections = null;
        /// <summary>
        /// Replaced by the section list fetched for the selected project, including unchecked
        /// sections; olvPackList_ItemChecked keeps each entry's IsSelected in step with its
        /// checkbox.
        /// </summary>
        public List<WELRITEC.PublicBiddingInfoService.Model.CountryBidSectionInfo> SelectedPacks = new List<CountryBidSectionInfo>();
        /// <summary>
        /// Passed to the section lookup for every selected project; the constructor overwrites this
        /// default.
        /// </summary>
        private string _noticeType = "01";
        /// <summary>
        /// Written on the worker thread and read later inside the BeginInvoke callback, so it holds
        /// the latest finished page.
        /// </summary>
        List<WELRITEC.PublicBiddingInfoService.Model.CountryTenderProject> _tmpList;
        #endregion 成员
        #region 属性
        /// <summary>
        /// Passed as is to the page lookup and parsed with int.TryParse only to compute the page
        /// count.
        /// </summary>
        String _pageSize = "12";
        public FrmProjectList(string noticeType)
        {
            this.InitializeComponent();
            _noticeType = noticeType;
        }
        #endregion## 界面子方法####################
        #region ## 界面子方法####################
        /// <summary>
        /// Filled through the out parameter of the page lookup, so the worker thread writes it
        /// directly.
        /// </summary>
        String _totalCount = "0";
        String _pageNo = "1";
        String _totalPage = "1";
        private void FrmProjectInfo_Load(object sender, EventArgs e)
        {
            GetPrjDataAsync(textBoxFilterComplex.Text.Trim());
        }
        public void GetPrjDataAsync(string searchKey)
        {
            // The grey placeholder text counts as no filter, so an untouched box lists everything.
            if (string.Equals(searchKey, "按招标名称查询")) searchKey = string.Empty;
            picLoding2.Visible = true;
            this.panelExBody.Focus();
            _asyncLookupDataThread = new Thread(() =>
            {
                string json = string.Empty;
                string errMsg = "";
                _tmpList = FrmMainControl.Manager.GetMyTenderProjectPageList(searchKey, "", "", _pageNo, _pageSize, out _totalCount,ref errMsg);
                base.BeginInvoke((MethodInvoker)(() =>
                {
                    this.picLoding2.Visible = false;
                    // A null result leaves the previous rows and paging labels as they were. Only
                    // the loading icon is hidden.
                    if (_tmpList != null && _tmpList.Count > 0)
                    {
                        olvPrjList.SetObjects(_tmpList);
                        if (_tmpList.Count > 0)
                        {
                            this.olvPackList.Items.Clear();
                            // Selecting row 0 raises SelectedIndexChanged, which loads the
                            // sections of the first project on the new page.
                            this.olvPrjList.SelectedIndex = 0;

                            this.lblTotalItems.Text = _totalCount + "项";
                            this.lblDJY.Text = "第" + _pageNo + "页";
                            _totalPage = "1";
                            int total = 1;
                            // int.TryParse writes 0 on failure, so an unparsable count leaves
                            // total at 0 and the page count at 1.
                            int.TryParse(_totalCount, out total);
                            int size = 1;
                            int.TryParse(_pageSize, out size);
                            // Ceiling division, e.g. total 25 and size 12 give 25 / 12 = 2 with
                            // remainder 1, so 3 pages; 12 or fewer rows stay at 1 page.
                            if (total > size)
                            {
                                int tatolp = total / size;
                                if (total % size != 0) tatolp++;
                                _totalPage = tatolp.ToString();
                            }
                            this.lblTotalPage.Text = "共" + _totalPage + "页";
                        }
                    }
                    else if (_tmpList != null)
                    {
                        olvPrjList.SetObjects(_tmpList);
                        this.olvPackList.Items.Clear();
                        // Clearing the code makes any section lookup still running fail the match
                        // check in GetPacksByPrjCode, so its results are dropped.
                        _selecteTenderCode = "";
                        this.lblTotalItems.Text = "0项";
                        this.lblDJY.Text = "第" + _pageNo + "页";
                        _totalPage = "1";
                        this.lblTotalPage.Text = "共" + _totalPage + "页";
                    }
                }));
            });
            this._asyncLookupDataThread.Start();
        }


        #endregion

        #region ## 界面事件####################


        #endregion 界面事件####################

        private void textBoxFilterComplex_KeyUp(object sender, KeyEventArgs e)
        {
            // Ctrl or Enter starts a search with the trimmed box text.
            if (e.KeyCode == Keys.ControlKey || e.KeyCode == Keys.Return)
            {
                // A new search always starts from the first page, because the old page number may
                // exceed the new page count.
                _pageNo = "1";
                this.GetPrjDataAsync(this.textBoxFilterComplex.Text.Trim());
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
            GetPrjDataAsync(this.textBoxFilterComplex.Text.Trim());
        }

        /// <summary>
        /// When the pointer leaves an empty box, the grey placeholder text is shown again.
        /// </summary>
        private void textBoxFilterComplex_MouseLeave(object sender, EventArgs e)
        {
            if ((sender as TextBox).Text == string.Empty)
            {
                (sender as TextBox).Focus();
                (sender as TextBox).Text = "按招标名称查询";
                (sender as TextBox).ForeColor = Color.LightGray;
            }
        }
        /// <summary>
        /// Hovering over the box removes the placeholder so the user can type into an empty black
        /// box.
        /// </summary>
        private void textBoxFilterComplex_MouseHover(object sender, EventArgs e)
        {
            if ((sender as TextBox).Text == "按招标名称查询")
            {
                (sender as TextBox).Focus();
                (sender as TextBox).Text = string.Empty;
                (sender as TextBox).ForeColor = Color.Black;
            }
        }
        private void btnFind_Click(object sender, EventArgs e)
        {
            _pageNo = "1";
            this.GetPrjDataAsync(this.textBoxFilterComplex.Text.Trim());
        }
        /// <summary>
        /// The first key pressed replaces the placeholder with empty black text.
        /// </summary>
        private void textBoxFilterComplex_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((sender as TextBox).Text == "按招标名称查询")
            {
                (sender as TextBox).Text = string.Empty;
                (sender as TextBox).ForeColor = Color.Black;
            }
            // Backspace (char 8) with one character left puts the placeholder back in grey.
            if (e.KeyChar == 8 && (sender as TextBox).Text.Length == 1)
            {
                (sender as TextBox).Text = "按招标名称查询";
                (sender as TextBox).ForeColor = Color.LightGray;
            }
        }
        #region olv
        String _selecteTenderCode = "";
        private void olvPrjList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem is null while the selection is being cleared, e.g. during a reload;
            // nothing is fetched then.
            if (this.olvPrjList.SelectedItem == null) return;
            WELRITEC.PublicBiddingInfoService.Model.CountryTenderProject c = (WELRITEC.PublicBiddingInfoService.Model.CountryTenderProject)this.olvPrjList.SelectedItem.RowObject;
            olvPackList.Items.Clear();
            // Must be set before the thread starts, because GetPacksByPrjCode reads this field to
            // know which project to fetch.
            _selecteTenderCode = c.TenderProjectCode;
            this.picLoading.Visible = true;
            Thread asyncRunningUI = new Thread(new ThreadStart(this.GetPacksByPrjCode));
            asyncRunningUI.Start();
            this.SelectedPrjSections = c;
        }
        private void GetPacksByPrjCode()
        {
            string errMsg = "";
            string identyCode = "";
            // A local copy lets the callback compare against the field after the lookup, when the
            // user may have picked another row.
            string tenderCode = _selecteTenderCode;
            List<CountryBidSectionInfo> packs = FrmMainControl.Manager.GetTenderBidSectionList(tenderCode, _noticeType, out identyCode, ref errMsg);
            MethodInvoker method = new MethodInvoker(() =>
            {
                // Sections for a project that is no longer selected are dropped.
                if (tenderCode != _selecteTenderCode) return;
                // Assigned even when the lookup returns null or no rows; the list view was already
                // cleared on selection and stays empty then.
                SelectedPacks = packs;
                // 调用主线程中UI控件
                if (packs != null && packs.Count > 0)
                {
                    olvPackList.SetObjects(packs);
                    SetTenderDisabled();
                }
                this.picLoading.Visible = false;
            });
            // Invoke blocks this worker until the UI thread has run the callback.
            base.Invoke(method);
        }
        #endregion olv            
        #region 确定按钮事件
        /// <summary>
        /// 取消按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        /// <summary>
        /// 确定按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Only checked rows count; with none checked the dialog closes as Cancel even though
            // OK was pressed.
            if (!IsHaveSelectedTenders())
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            else
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }
        #region 选择包个数
        private void olvPackList_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // The list item's row object is the CountryBidSectionInfo bound by SetObjects, so the
            // flag lands in SelectedPacks.
            CountryBidSectionInfo row = (e.Item as OLVListItem).RowObject as CountryBidSectionInfo;
            if (e.Item.Checked)
            {
                row.IsSelected = true;
            }
            else
            {
                row.IsSelected = false;
            }
        }
        #endregion
        #region 上一页，下一页
        private void lblFirstPage_Click(object sender, EventArgs e)
        {
            // Every paging label clears the search box and reloads without a filter, so paging
            // always walks the unfiltered list.
            if (_pageNo == "1") return;
            _pageNo = "1";
            this.textBoxFilterComplex.Text = "";
            this.GetPrjDataAsync("");
        }

        private void lblLastPage_Click(object sender, EventArgs e)
        {
            // Jumps straight to the page count computed by the last successful load.
            if (_pageNo == _totalPage) return;
            _pageNo = _totalPage;
            this.textBoxFilterComplex.Text = "";
            this.GetPrjDataAsync("");
        }

        private void lblPrePage_Click(object sender, EventArgs e)
        {
            int p = 0;
            // An unparsable page number becomes 0, which fails the p > 1 check, so nothing is
            // loaded.
            int.TryParse(_pageNo, out p);
            if (p > 1)
            {
                p--;
                _pageNo = p.ToString();
                this.textBoxFilterComplex.Text = "";
                this.GetPrjDataAsync("");
            }
        }

        private void lblNextPage_Click(object sender, EventArgs e)
        {
            int p = 0;
            int.TryParse(_pageNo, out p);
            int tp = 0;
            int.TryParse(_totalPage, out tp);
            // E.g. on page 2 of 3 this loads page 3; on page 3 of 3 nothing happens.
            if (p < tp)
            {
                p++;
                _pageNo = p.ToString();
                this.textBoxFilterComplex.Text = "";
                this.GetPrjDataAsync("");
            }
        }
        #endregion 上一页，下一页
        #region 处理被投标/备案过的标段
        /// <summary>
        /// 被投标/备案过的标段禁止选择
        /// </summary>
        private void SetTenderDisabled()
        {
        }
        #endregion
        private bool IsHaveSelectedTenders()
        {
            // Reads the checkbox state of the list items, not the IsSelected flags on the rows.
            for (int i = 0; i < this.olvPackList.Items.Count; i++)
            {
                if (this.olvPackList.Items[i].Checked)
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region Windows 窗体设计器生成的代码
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the Load, search box, paging label, list and button
        /// handlers; the search box starts with the placeholder text in grey.
        /// </summary>
        private void InitializeComponent()
        {
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmProjectList));
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle6 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle7 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle8 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle9 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle10 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle11 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.panelExBody = new Comm.Controls.VCL.PanelEx();
            this.panelExBodyInRight = new Comm.Controls.VCL.PanelEx();
            this.picLoading = new System.Windows.Forms.PictureBox();
            this.olvPackList = new ObjectListViewEx.ObjectListView();
            this.olvColPackIndex = new ObjectListViewEx.OLVColumn();
            this.olvCloumnPackName = new ObjectListViewEx.OLVColumn();
            this.panelEx3 = new Comm.Controls.VCL.PanelEx();
            this.panelExSplit = new Comm.Controls.VCL.PanelEx();
            this.panelExBodyLeft = new Comm.Controls.VCL.PanelEx();
            this.picLoding2 = new System.Windows.Forms.PictureBox();
            this.olvPrjList = new ObjectListViewEx.ObjectListView();
            this.olvCloumnTenderProjectName = new ObjectListViewEx.OLVColumn();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.pnlExOperator = new Comm.Controls.VCL.PanelEx();
            this.panelFY = new System.Windows.Forms.Panel();
            this.lblTotalItems = new System.Windows.Forms.Label();
            this.lblTotalPage = new System.Windows.Forms.Label();
            this.lblLastPage = new System.Windows.Forms.Label();
            this.lblNextPage = new System.Windows.Forms.Label();
            this.lblPrePage = new System.Windows.Forms.Label();
            this.lblFirstPage = new System.Windows.Forms.Label();
            this.lblDJY = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.panelExHeader = new Comm.Controls.VCL.PanelEx();
            this.panelExMenu = new Comm.Controls.VCL.PanelEx();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.btnFind = new System.Windows.Forms.Button();
            this.textBoxFilterComplex = new System.Windows.Forms.TextBox();
            this.panelEx4 = new Comm.Controls.VCL.PanelEx();
            this.label1 = new System.Windows.Forms.Label();
            this.panelExBody.SuspendLayout();
            this.panelExBodyInRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.olvPackList)).BeginInit();
            this.panelExBodyLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoding2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.olvPrjList)).BeginInit();
            this.pnlExOperator.SuspendLayout();
            this.panelFY.SuspendLayout();
            this.panelExHeader.SuspendLayout();
            this.panelExMenu.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.panelEx4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelExBody
            // 
            this.panelExBody.BackColor = System.Drawing.SystemColors.Window;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle1.LineWidth = 0.5F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.panelExBody.BorderRenderStyle = tBorderRenderStyle1;
            this.panelExBody.Controls.Add(this.panelExBodyInRight);
            this.panelExBody.Controls.Add(this.panelEx3);
            this.panelExBody.Controls.Add(this.panelExSplit);
            this.panelExBody.Controls.Add(this.panelExBodyLeft);
            this.panelExBody.Controls.Add(this.panelEx1);
            this.panelExBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelExBody.Location = new System.Drawing.Point(1, 58);
            this.panelExBody.Name = "panelExBody";
            this.panelExBody.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.panelExBody.Size = new System.Drawing.Size(888, 413);
            this.panelExBody.TabIndex = 83;
            // 
            // panelExBodyInRight
            // 
            tBorderRenderStyle2.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle2.LineWidth = 1F;
            this.panelExBodyInRight.BorderRenderStyle = tBorderRenderStyle2;
            this.panelExBodyInRight.Controls.Add(this.picLoading);
            this.panelExBodyInRight.Controls.Add(this.olvPackList);
            this.panelExBodyInRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelExBodyInRight.Location = new System.Drawing.Point(451, 0);
            this.panelExBodyInRight.Name = "panelExBodyInRight";
            this.panelExBodyInRight.Padding = new System.Windows.Forms.Padding(1);
            this.panelExBodyInRight.Size = new System.Drawing.Size(415, 413);
            this.panelExBodyInRight.TabIndex = 87;
            // 
            // picLoading
            // 
            this.picLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picLoading.BackColor = System.Drawing.Color.Transparent;
            this.picLoading.Image = ((System.Drawing.Image)(resources.GetObject("picLoading.Image")));
            this.picLoading.Location = new System.Drawing.Point(190, 188);
            this.picLoading.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(34, 36);
            this.picLoading.TabIndex = 95;
            this.picLoading.TabStop = false;
            this.picLoading.Visible = false;
            // 
            // olvPackList
            // 
            this.olvPackList.AllowSelectNullItem = true;
            this.olvPackList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvPackList.CheckBoxes = true;
            this.olvPackList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColPackIndex,
            this.olvCloumnPackName});
            this.olvPackList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvPackList.Font = new System.Drawing.Font("Microsoft YaHei", 10.25F);
            this.olvPackList.FullRowSelect = true;
            this.olvPackList.GridLines = true;
            this.olvPackList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.olvPackList.Location = new System.Drawing.Point(1, 1);
            this.olvPackList.Name = "olvPackList";
            this.olvPackList.RowHeight = 30;
            this.olvPackList.ShowGroups = false;
            this.olvPackList.ShowHeaderInAllViews = false;
            this.olvPackList.ShowItemToolTips = true;
            this.olvPackList.Size = new System.Drawing.Size(413, 411);
            this.olvPackList.TabIndex = 0;
            this.olvPackList.UseCompatibleStateImageBehavior = false;
            this.olvPackList.View = System.Windows.Forms.View.Details;
            this.olvPackList.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.olvPackList_ItemChecked);
            // 
            // olvColPackIndex
            // 
            this.olvColPackIndex.CellPadding = null;
            this.olvColPackIndex.IsVisible = false;
            this.olvColPackIndex.Text = "";
            this.olvColPackIndex.Width = 30;
            // 
            // olvCloumnPackName
            // 
            this.olvCloumnPackName.AspectName = "BidSectionName";
            this.olvCloumnPackName.CellPadding = null;
            this.olvCloumnPackName.FillsFreeSpace = true;
            this.olvCloumnPackName.Text = "标段（包）";
            this.olvCloumnPackName.Width = 330;
            // 
            // panelEx3
            // 
            this.panelEx3.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle3.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle3.LineWidth = 0.5F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.panelEx3.BorderRenderStyle = tBorderRenderStyle3;
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelEx3.Location = new System.Drawing.Point(866, 0);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(21, 413);
            this.panelEx3.TabIndex = 87;
            // 
            // panelExSplit
            // 
            this.panelExSplit.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle4.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle4.LineWidth = 0.5F;
            tBorderRenderStyle4.ShowBottomLine = false;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.panelExSplit.BorderRenderStyle = tBorderRenderStyle4;
            this.panelExSplit.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelExSplit.Location = new System.Drawing.Point(431, 0);
            this.panelExSplit.Name = "panelExSplit";
            this.panelExSplit.Size = new System.Drawing.Size(20, 413);
            this.panelExSplit.TabIndex = 86;
            // 
            // panelExBodyLeft
            // 
            tBorderRenderStyle5.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle5.LineWidth = 1F;
            this.panelExBodyLeft.BorderRenderStyle = tBorderRenderStyle5;
            this.panelExBodyLeft.Controls.Add(this.picLoding2);
            this.panelExBodyLeft.Controls.Add(this.olvPrjList);
            this.panelExBodyLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelExBodyLeft.Location = new System.Drawing.Point(21, 0);
            this.panelExBodyLeft.Name = "panelExBodyLeft";
            this.panelExBodyLeft.Padding = new System.Windows.Forms.Padding(1);
            this.panelExBodyLeft.Size = new System.Drawing.Size(410, 413);
            this.panelExBodyLeft.TabIndex = 85;
            // 
            // picLoding2
            // 
            this.picLoding2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picLoding2.BackColor = System.Drawing.Color.Transparent;
            this.picLoding2.Image = ((System.Drawing.Image)(resources.GetObject("picLoding2.Image")));
            this.picLoding2.Location = new System.Drawing.Point(188, 188);
            this.picLoding2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.picLoding2.Name = "picLoding2";
            this.picLoding2.Size = new System.Drawing.Size(34, 36);
            this.picLoding2.TabIndex = 96;
            this.picLoding2.TabStop = false;
            this.picLoding2.Visible = false;
            // 
            // olvPrjList
            // 
            this.olvPrjList.AllowSelectNullItem = true;
            this.olvPrjList.AlternateRowBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.olvPrjList.BackColor = System.Drawing.SystemColors.Window;
            this.olvPrjList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvPrjList.CellPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.olvPrjList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvCloumnTenderProjectName});
            this.olvPrjList.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvPrjList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvPrjList.Font = new System.Drawing.Font("Microsoft YaHei", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.olvPrjList.FullRowSelect = true;
            this.olvPrjList.GridLines = true;
            this.olvPrjList.GridLineStyle.HasTopLine = false;
            this.olvPrjList.GridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.olvPrjList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.olvPrjList.HighlightForegroundColor = System.Drawing.Color.White;
            this.olvPrjList.Location = new System.Drawing.Point(1, 1);
            this.olvPrjList.Margin = new System.Windows.Forms.Padding(30, 3, 3, 3);
            this.olvPrjList.MultiSelect = false;
            this.olvPrjList.Name = "olvPrjList";
            this.olvPrjList.OwnerDraw = true;
            this.olvPrjList.RowHeight = 30;
            this.olvPrjList.ShowGroups = false;
            this.olvPrjList.ShowHeaderInAllViews = false;
            this.olvPrjList.ShowItemToolTips = true;
            this.olvPrjList.Size = new System.Drawing.Size(408, 411);
            this.olvPrjList.TabIndex = 84;
            this.olvPrjList.UnfocusedHighlightBackgroundColor = System.Drawing.Color.White;
            this.olvPrjList.UnfocusedHighlightForegroundColor = System.Drawing.Color.Blue;
            this.olvPrjList.UseCompatibleStateImageBehavior = false;
            this.olvPrjList.UseHotItem = true;
            this.olvPrjList.UseHyperlinks = true;
            this.olvPrjList.View = System.Windows.Forms.View.Details;
            this.olvPrjList.SelectedIndexChanged += new System.EventHandler(this.olvPrjList_SelectedIndexChanged);
            // 
            // olvCloumnTenderProjectName
            // 
            this.olvCloumnTenderProjectName.AspectName = "TenderProjectName";
            this.olvCloumnTenderProjectName.CellPadding = null;
            this.olvCloumnTenderProjectName.FillsFreeSpace = true;
            this.olvCloumnTenderProjectName.Text = "招标项目名称";
            this.olvCloumnTenderProjectName.Width = 360;
            // 
            // panelEx1
            // 
            this.panelEx1.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle6.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle6.LineWidth = 0.5F;
            tBorderRenderStyle6.ShowBottomLine = false;
            tBorderRenderStyle6.ShowLeftLine = false;
            tBorderRenderStyle6.ShowRightLine = false;
            tBorderRenderStyle6.ShowTopLine = false;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle6;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx1.Location = new System.Drawing.Point(1, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(20, 413);
            this.panelEx1.TabIndex = 87;
            // 
            // pnlExOperator
            // 
            this.pnlExOperator.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle7.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle7.LineWidth = 0.5F;
            tBorderRenderStyle7.ShowBottomLine = false;
            tBorderRenderStyle7.ShowLeftLine = false;
            tBorderRenderStyle7.ShowRightLine = false;
            tBorderRenderStyle7.ShowTopLine = false;
            this.pnlExOperator.BorderRenderStyle = tBorderRenderStyle7;
            this.pnlExOperator.Controls.Add(this.panelFY);
            this.pnlExOperator.Controls.Add(this.btnCancel);
            this.pnlExOperator.Controls.Add(this.btnOK);
            this.pnlExOperator.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlExOperator.Location = new System.Drawing.Point(1, 471);
            this.pnlExOperator.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.pnlExOperator.Name = "pnlExOperator";
            this.pnlExOperator.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.pnlExOperator.Size = new System.Drawing.Size(888, 86);
            this.pnlExOperator.TabIndex = 85;
            // 
            // panelFY
            // 
            this.panelFY.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panelFY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.panelFY.Controls.Add(this.lblTotalItems);
            this.panelFY.Controls.Add(this.lblTotalPage);
            this.panelFY.Controls.Add(this.lblLastPage);
            this.panelFY.Controls.Add(this.lblNextPage);
            this.panelFY.Controls.Add(this.lblPrePage);
            this.panelFY.Controls.Add(this.lblFirstPage);
            this.panelFY.Controls.Add(this.lblDJY);
            this.panelFY.Controls.Add(this.label11);
            this.panelFY.ForeColor = System.Drawing.Color.Black;
            this.panelFY.Location = new System.Drawing.Point(4, 6);
            this.panelFY.Name = "panelFY";
            this.panelFY.Size = new System.Drawing.Size(427, 25);
            this.panelFY.TabIndex = 95;
            // 
            // lblTotalItems
            // 
            this.lblTotalItems.AutoSize = true;
            this.lblTotalItems.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTotalItems.Location = new System.Drawing.Point(51, 2);
            this.lblTotalItems.Name = "lblTotalItems";
            this.lblTotalItems.Size = new System.Drawing.Size(31, 20);
            this.lblTotalItems.TabIndex = 1;
            this.lblTotalItems.Text = "0项";
            // 
            // lblTotalPage
            // 
            this.lblTotalPage.AutoSize = true;
            this.lblTotalPage.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTotalPage.Location = new System.Drawing.Point(165, 2);
            this.lblTotalPage.Name = "lblTotalPage";
            this.lblTotalPage.Size = new System.Drawing.Size(45, 20);
            this.lblTotalPage.TabIndex = 1;
            this.lblTotalPage.Text = "共0页";
            // 
            // lblLastPage
            // 
            this.lblLastPage.AutoSize = true;
            this.lblLastPage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLastPage.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblLastPage.Location = new System.Drawing.Point(382, 2);
            this.lblLastPage.Name = "lblLastPage";
            this.lblLastPage.Size = new System.Drawing.Size(37, 20);
            this.lblLastPage.TabIndex = 1;
            this.lblLastPage.Text = "尾页";
            this.lblLastPage.Click += new System.EventHandler(this.lblLastPage_Click);
            // 
            // lblNextPage
            // 
            this.lblNextPage.AutoSize = true;
            this.lblNextPage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblNextPage.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblNextPage.Location = new System.Drawing.Point(324, 2);
            this.lblNextPage.Name = "lblNextPage";
            this.lblNextPage.Size = new System.Drawing.Size(51, 20);
            this.lblNextPage.TabIndex = 1;
            this.lblNextPage.Text = "下一页";
            this.lblNextPage.Click += new System.EventHandler(this.lblNextPage_Click);
            // 
            // lblPrePage
            // 
            this.lblPrePage.AutoSize = true;
            this.lblPrePage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPrePage.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPrePage.Location = new System.Drawing.Point(262, 2);
            this.lblPrePage.Name = "lblPrePage";
            this.lblPrePage.Size = new System.Drawing.Size(51, 20);
            this.lblPrePage.TabIndex = 1;
            this.lblPrePage.Text = "上一页";
            this.lblPrePage.Click += new System.EventHandler(this.lblPrePage_Click);
            // 
            // lblFirstPage
            // 
            this.lblFirstPage.AutoSize = true;
            this.lblFirstPage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblFirstPage.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblFirstPage.Location = new System.Drawing.Point(220, 2);
            this.lblFirstPage.Name = "lblFirstPage";
            this.lblFirstPage.Size = new System.Drawing.Size(37, 20);
            this.lblFirstPage.TabIndex = 1;
            this.lblFirstPage.Text = "首页";
            this.lblFirstPage.Click += new System.EventHandler(this.lblFirstPage_Click);
            // 
            // lblDJY
            // 
            this.lblDJY.AutoSize = true;
            this.lblDJY.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDJY.Location = new System.Drawing.Point(106, 2);
            this.lblDJY.Name = "lblDJY";
            this.lblDJY.Size = new System.Drawing.Size(37, 20);
            this.lblDJY.TabIndex = 1;
            this.lblDJY.Text = "第页";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label11.Location = new System.Drawing.Point(3, 2);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(51, 20);
            this.label11.TabIndex = 1;
            this.label11.Text = "总共：";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(138)))), ((int)(((byte)(226)))));
            this.btnCancel.FlatAppearance.BorderSize = 2;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.Location = new System.Drawing.Point(442, 46);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 27);
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnOK.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(138)))), ((int)(((byte)(226)))));
            this.btnOK.FlatAppearance.BorderSize = 2;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnOK.ForeColor = System.Drawing.Color.Black;
            this.btnOK.Location = new System.Drawing.Point(361, 46);
            this.btnOK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 27);
            this.btnOK.TabIndex = 14;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // panelExHeader
            // 
            this.panelExHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            tBorderRenderStyle8.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle8.LineWidth = 0.5F;
            tBorderRenderStyle8.ShowBottomLine = false;
            tBorderRenderStyle8.ShowLeftLine = false;
            tBorderRenderStyle8.ShowRightLine = false;
            tBorderRenderStyle8.ShowTopLine = false;
            this.panelExHeader.BorderRenderStyle = tBorderRenderStyle8;
            this.panelExHeader.Controls.Add(this.panelExMenu);
            this.panelExHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelExHeader.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelExHeader.Location = new System.Drawing.Point(1, 0);
            this.panelExHeader.Margin = new System.Windows.Forms.Padding(0);
            this.panelExHeader.Name = "panelExHeader";
            this.panelExHeader.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.panelExHeader.Size = new System.Drawing.Size(888, 58);
            this.panelExHeader.TabIndex = 86;
            // 
            // panelExMenu
            // 
            this.panelExMenu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            tBorderRenderStyle9.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle9.LineWidth = 0.5F;
            tBorderRenderStyle9.ShowBottomLine = false;
            tBorderRenderStyle9.ShowLeftLine = false;
            tBorderRenderStyle9.ShowRightLine = false;
            tBorderRenderStyle9.ShowTopLine = false;
            this.panelExMenu.BorderRenderStyle = tBorderRenderStyle9;
            this.panelExMenu.Controls.Add(this.panelEx2);
            this.panelExMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelExMenu.Location = new System.Drawing.Point(1, 0);
            this.panelExMenu.Name = "panelExMenu";
            this.panelExMenu.Size = new System.Drawing.Size(886, 57);
            this.panelExMenu.TabIndex = 85;
            // 
            // panelEx2
            // 
            this.panelEx2.BackColor = System.Drawing.SystemColors.Window;
            tBorderRenderStyle10.LineWidth = 1F;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle10;
            this.panelEx2.Controls.Add(this.btnFind);
            this.panelEx2.Controls.Add(this.textBoxFilterComplex);
            this.panelEx2.Location = new System.Drawing.Point(243, 13);
            this.panelEx2.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(394, 30);
            this.panelEx2.TabIndex = 52;
            // 
            // btnFind
            // 
            this.btnFind.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(217)))));
            this.btnFind.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFind.FlatAppearance.BorderSize = 0;
            this.btnFind.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFind.Font = new System.Drawing.Font("Microsoft YaHei", 10.25F);
            this.btnFind.ForeColor = System.Drawing.Color.Black;
            this.btnFind.Location = new System.Drawing.Point(314, 1);
            this.btnFind.Margin = new System.Windows.Forms.Padding(0);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(79, 28);
            this.btnFind.TabIndex = 52;
            this.btnFind.Text = "查询";
            this.btnFind.UseVisualStyleBackColor = false;
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // textBoxFilterComplex
            // 
            this.textBoxFilterComplex.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.textBoxFilterComplex.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxFilterComplex.ForeColor = System.Drawing.Color.LightGray;
            this.textBoxFilterComplex.Location = new System.Drawing.Point(5, 4);
            this.textBoxFilterComplex.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxFilterComplex.Name = "textBoxFilterComplex";
            this.textBoxFilterComplex.Size = new System.Drawing.Size(309, 19);
            this.textBoxFilterComplex.TabIndex = 0;
            this.textBoxFilterComplex.Text = "按招标名称查询";
            this.textBoxFilterComplex.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxFilterComplex_KeyPress);
            this.textBoxFilterComplex.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBoxFilterComplex_KeyUp);
            this.textBoxFilterComplex.MouseLeave += new System.EventHandler(this.textBoxFilterComplex_MouseLeave);
            this.textBoxFilterComplex.MouseHover += new System.EventHandler(this.textBoxFilterComplex_MouseHover);
            // 
            // panelEx4
            // 
            this.panelEx4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            tBorderRenderStyle11.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle11.LineWidth = 1F;
            this.panelEx4.BorderRenderStyle = tBorderRenderStyle11;
            this.panelEx4.Controls.Add(this.panelExBody);
            this.panelEx4.Controls.Add(this.panelExHeader);
            this.panelEx4.Controls.Add(this.pnlExOperator);
            this.panelEx4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx4.Location = new System.Drawing.Point(1, 30);
            this.panelEx4.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Padding = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.panelEx4.Size = new System.Drawing.Size(890, 558);
            this.panelEx4.TabIndex = 86;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.Location = new System.Drawing.Point(7, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(92, 17);
            this.label1.TabIndex = 87;
            this.label1.Text = "选择项目及标段";
            // 
            // FrmProjectList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BorderColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(892, 590);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panelEx4);
            this.ForeColor = System.Drawing.Color.White;
            this.IsOpenEffect = false;
            this.IsShowSkinSelectBtn = false;
            this.IsShowToolsBtn = false;
            this.Location = new System.Drawing.Point(0, 0);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(892, 590);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(792, 490);
            this.Name = "FrmProjectList";
            this.Radius = 1;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "";
            this.Load += new System.EventHandler(this.FrmProjectInfo_Load);
            this.panelExBody.ResumeLayout(false);
            this.panelExBodyInRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.olvPackList)).EndInit();
            this.panelExBodyLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picLoding2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.olvPrjList)).EndInit();
            this.pnlExOperator.ResumeLayout(false);
            this.panelFY.ResumeLayout(false);
            this.panelFY.PerformLayout();
            this.panelExHeader.ResumeLayout(false);
            this.panelExMenu.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.panelEx2.PerformLayout();
            this.panelEx4.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Comm.Controls.VCL.PanelEx panelExBody;
        private Comm.Controls.VCL.PanelEx pnlExOperator;
        public ObjectListViewEx.ObjectListView olvPrjList;
        private Comm.Controls.VCL.PanelEx panelExHeader;
        private System.Windows.Forms.TextBox textBoxFilterComplex;
        private System.Windows.Forms.Button btnFind;
        private Comm.Controls.VCL.PanelEx panelEx2;
        private Comm.Controls.VCL.PanelEx panelExBodyLeft;
        private Comm.Controls.VCL.PanelEx panelExSplit;
        private Comm.Controls.VCL.PanelEx panelExBodyInRight;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private ObjectListViewEx.ObjectListView olvPackList;
        private ObjectListViewEx.OLVColumn olvCloumnPackName;
        private Comm.Controls.VCL.PanelEx panelEx3;
        private Comm.Controls.VCL.PanelEx panelEx1;
        private Comm.Controls.VCL.PanelEx panelExMenu;
        private ObjectListViewEx.OLVColumn olvCloumnTenderProjectName;
        private ObjectListViewEx.OLVColumn olvColPackIndex;
        private Comm.Controls.VCL.PanelEx panelEx4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panelFY;
        private System.Windows.Forms.Label lblTotalItems;
        private System.Windows.Forms.Label lblTotalPage;
        private System.Windows.Forms.Label lblLastPage;
        private System.Windows.Forms.Label lblNextPage;
        private System.Windows.Forms.Label lblPrePage;
        private System.Windows.Forms.Label lblFirstPage;
        private System.Windows.Forms.Label lblDJY;
        private System.Windows.Forms.Label label11;
        /// <summary>
        /// Shown over the section list while sections load; picLoding2 does the same over the
        /// project list during a page load.
        /// </summary>
        private System.Windows.Forms.PictureBox picLoading;
        private System.Windows.Forms.PictureBox picLoding2;
        #endregion
    }
}
