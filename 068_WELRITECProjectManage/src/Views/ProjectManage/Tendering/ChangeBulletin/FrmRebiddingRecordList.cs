/*
 * A paged list of rebidding records, each row with a status and per-row edit, delete or view
 * actions. Data is fetched through FrmMainControl.Manager on a background thread, and the results
 * are pushed back to the UI thread with Invoke. The page index and size live in ctrlPage and
 * cbPageSize, and every reload reads them. New, edit and preview screens are added to the form's
 * parent and docked over the form. The new and edit screens raise OnReturnRebiddingRecordListForm
 * so the list reloads synchronously.
 */
namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.ChangeBulletin
{
    using Comm.Controls.VCL;
    using WELRITEC.BaseLibrary;
    using WELRITEC.ProjectManage;
    using WELRITEC.ProjectManage.Common;
    using WELRITEC.ProjectManage.Properties;
    using WELRITEC.ProjectManage.UserControls;
    using WELRITEC.ProjectManageService.Model;
    using ObjectListViewEx;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;

    public class FrmRebiddingRecordList : System.Windows.Forms.Form
    {
        /// <summary>
        /// Round "new" button; its Click_Event opens an empty edit screen.
        /// </summary>
        private CtrlRoundPanel btnNew;
        public PanelEx pnlHead;

        public PanelEx pnlTail;
        private PanelEx panelEx2;
        /// <summary>
        /// Page-size picker bound to key/value pairs; its key becomes ctrlPage.PageSize.
        /// </summary>
        private System.Windows.Forms.ComboBox cbPageSize;
        /// <summary>
        /// Pager holding CurrentPageNumber, PageSize and RecordCount, which every fetch and reload
        /// reads or writes.
        /// </summary>
        private CtrlPage ctrlPage;
        public PanelEx pnlContent;

        /// <summary>
        /// Grid of GetRebiddingRecordListVo rows; its operation column drives CellOver and
        /// CellClick.
        /// </summary>
        private ObjectListView olvDataList;
        /// <summary>
        /// Header style created in InitializeComponent and shared by every column added in
        /// InitializeDataContainer.
        /// </summary>
        private HeaderFormatStyle headerFormatStyle;
        /// <summary>
        /// Spinner shown while a background fetch or delete runs, and hidden again on the UI
        /// thread.
        /// </summary>
        private System.Windows.Forms.PictureBox picLoading;
        private IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first because the later steps use the controls and
        /// headerFormatStyle it creates. The constructor loads no rows, so the grid stays empty
        /// until RefreshData, a page turn or a page-size change.
        /// </summary>
        public FrmRebiddingRecordList()
        {
            this.InitializeComponent();
            this.InitializeDataContainer();
            this.InitializePagingItem();
            // Replaces the button colour set by the designer.
            this.btnNew.BackColor = Constants.Const_Color_Blue;
        }

        private void InitializePagingItem()
        {
            // The pager already has PageSize 10 from the designer. If binding selects an item, the
            // page-size handler's equality check skips a reload when the sizes match.
            this.cbPageSize.DataSource = FrmMainControl.Manager.InitializePagingControlDisplay();
            this.cbPageSize.DisplayMember = "value";
            this.cbPageSize.ValueMember = "key";
        }

        private void InitializeDataContainer()
        {
            // The Order column shows the 1-based numbers written into each row by the loaders
            // below, so numbering restarts at 1 on every page.
            this.olvDataList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("序号", "Order", false, 50, System.Windows.Forms.HorizontalAlignment.Center, this.headerFormatStyle));
            this.olvDataList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("标段（包）编号", "PackNo", true, 100, System.Windows.Forms.HorizontalAlignment.Left, this.headerFormatStyle));
            this.olvDataList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("创建时间", "CreateTime", false, 150, System.Windows.Forms.HorizontalAlignment.Center, this.headerFormatStyle));
            this.olvDataList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("状态", "AuditStatusDesc", false, 100, System.Windows.Forms.HorizontalAlignment.Center, this.headerFormatStyle));
            // The operation column is built by hand rather than through SetOlvColumn, because it
            // needs a FlagRendererEx. Each entry pairs an OperateTypeEnum flag with an image,
            // label and colour.
            OLVColumn olvOperation = new OLVColumn
            {
                Text = "操作",
                Width = 120,
                MinimumWidth = 120,
                FillsFreeSpace = false,
                IsEditable = false,
                HeaderTextAlign = HorizontalAlignment.Center,
                HeaderFormatStyle = headerFormatStyle,
                TextAlign = HorizontalAlignment.Center,
                Renderer = new FlagRendererEx
                {

                    {OperateTypeEnum.Edit, Resources.Transparent, "[编辑]", Constants.Const_BackColor_StepSelected},
                    {OperateTypeEnum.Delete, Resources.Transparent, "[删除]", Constants.Const_BackColor_StepSelected},
                    {OperateTypeEnum.Preview, Resources.Transparent, "[查看]", Constants.Const_BackColor_StepSelected},
                }
            };

            // The value returned here picks which flags the renderer draws. AuditStatus "00" or
            // "01" yields Preview, and every other status yields Edit and Delete.
            olvOperation.AspectGetter = delegate (object x)
            {
                GetRebiddingRecordListVo rowObject = x as GetRebiddingRecordListVo;
                if (rowObject.AuditStatus == "00" || rowObject.AuditStatus == "01")
                {
                    return OperateTypeEnum.Preview;
                }
                // The two flags are combined into one value, so the renderer draws both links in
                // the same cell.
                return OperateTypeEnum.Edit | OperateTypeEnum.Delete;
            };

            this.olvDataList.Columns.Add(olvOperation);

            // Runs after all columns are added.
            FrmMainControl.Manager.SetOlvStyle(this.olvDataList);
        }

        /// <summary>
        /// The server call runs off the UI thread so the form stays responsive, and grid and pager
        /// updates go through Invoke. For example, 23 records at page size 10 on page 3 yield 3
        /// rows numbered 1 to 3, and RecordCount becomes 23.
        /// </summary>
        private void GetDataList()
        {
            this.picLoading.Visible = true;

            string outMessage = "";
            string totalCount = "";

            new Thread(new ThreadStart(() =>
           {
               var rebiddingRecords = FrmMainControl.Manager.GetRebiddingRecordList(ctrlPage.CurrentPageNumber, ctrlPage.PageSize, out totalCount, ref outMessage);

               if (rebiddingRecords == null)
               {
                   FrmMessage.Show(outMessage);
               }
               else
               {
                   int count = 1;
                   foreach (var item in rebiddingRecords)
                   {
                       item.Order = count;
                       count = count + 1;
                   }
               }

               this.Invoke(new System.Windows.Forms.MethodInvoker(() =>
               {
                   // An empty count, such as after a failed fetch, is treated as zero so int.Parse
                   // does not throw.
                   if (string.IsNullOrEmpty(totalCount))
                   {
                       totalCount = "0";
                   }
                   ctrlPage.RecordCount = int.Parse(totalCount);
                   this.olvDataList.SetObjects(rebiddingRecords);

                   this.picLoading.Visible = false;
               }));

           })) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Public entry point for loading the current page, since the constructor loads nothing.
        /// </summary>
        public void RefreshData()
        {
            this.GetDataList();
        }

        /// <summary>
        /// Ignores an empty id and asks for confirmation before any server call. On success it
        /// reloads the same page number and size. On failure it shows the message and only hides
        /// the spinner.
        /// </summary>
        private void DeleteRebiddingRecord(string rebiddingRecordId)
        {
            if (string.IsNullOrEmpty(rebiddingRecordId))
                return;
            if (FrmMessage.Show("是否要删除该记录？", FrmMessageType.YesNo) != DialogResult.Yes)
                return;

            string outMessage = "";

            this.picLoading.Visible = true;

            new Thread(new ThreadStart(() =>
            {
                var isSuccess = FrmMainControl.Manager.DeleteRebiddingRecordByRebiddingRecordId(rebiddingRecordId, ref outMessage);
                if (isSuccess)
                {
                    string totalCount = "";
                    // totalCount is declared inside the success branch because the failure branch
                    // never updates the pager.
                    var rebiddingRecords = FrmMainControl.Manager.GetRebiddingRecordList(ctrlPage.CurrentPageNumber, ctrlPage.PageSize, out totalCount, ref outMessage);

                    if (rebiddingRecords == null)
                    {
                        FrmMessage.Show(outMessage);
                    }
                    else
                    {
                        int count = 1;
                        foreach (var item in rebiddingRecords)
                        {
                            item.Order = count;
                            count = count + 1;
                        }
                    }

                    this.Invoke(new System.Windows.Forms.MethodInvoker(() =>
                    {
                        if (string.IsNullOrEmpty(totalCount))
                        {
                            totalCount = "0";
                        }
                        ctrlPage.RecordCount = int.Parse(totalCount);
                        this.olvDataList.SetObjects(rebiddingRecords);

                        this.picLoading.Visible = false;
                    }));
                }
                else
                {
                    FrmMessage.Show(outMessage);
                    // Even when the delete fails, the spinner is hidden on the UI thread.
                    this.Invoke(new System.Windows.Forms.MethodInvoker(() =>
                    {
                        this.picLoading.Visible = false;
                    }));
                }
            })) { IsBackground = true }.Start();
        }

        /// <summary>
        /// The preview control is added to this form's parent and docked on top, so it covers the
        /// list. No return event is subscribed here, unlike the edit screen.
        /// </summary>
        private void PreviewRebiddingRecord(string rebiddingRecordId)
        {
            CtrlRebiddingRecordPreview CtrlRebiddingRecordPreview = new CtrlRebiddingRecordPreview();
            CtrlRebiddingRecordPreview.Dock = DockStyle.Fill;
            this.Parent.Controls.Add(CtrlRebiddingRecordPreview);

            CtrlRebiddingRecordPreview.BringToFront();
            CtrlRebiddingRecordPreview.Show();
            CtrlRebiddingRecordPreview.RefreshData(rebiddingRecordId);
        }

        /// <summary>
        /// When the size changes, the page resets to 1 because the old page may no longer exist.
        /// For example, page 3 at size 10 holds records 21 to 30, but at size 50 there is only one
        /// page for 30 records.
        /// </summary>
        private void cbPageSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ctrlPage.PageSize == Convert.ToInt32(cbPageSize.SelectedValue.ToString()))
                return;
            ctrlPage.CurrentPageNumber = 1;
            ctrlPage.PageSize = Convert.ToInt32(cbPageSize.SelectedValue.ToString());
            this.GetDataList();
        }

        /// <summary>
        /// The pager raises this after its page changes, and GetDataList reads the new
        /// CurrentPageNumber.
        /// </summary>
        private void ctrlPage_EventTurnPage()
        {
            this.GetDataList();
        }

        /// <summary>
        /// The edit control is built without an id, which opens it for a new record.
        /// </summary>
        private void btnNew_Click_Event(object sender, MouseEventArgs e)
        {
            try
            {
                CtrlRebiddingRecordEdit CtrlRebiddingRecordEdit = new CtrlRebiddingRecordEdit();
                CtrlRebiddingRecordEdit.OnReturnRebiddingRecordListForm -= new System.EventHandler(this.OnReturnRebiddingRecordListForm);
                CtrlRebiddingRecordEdit.OnReturnRebiddingRecordListForm += new System.EventHandler(this.OnReturnRebiddingRecordListForm);
                // Setting Parent to this and then adding the control to this.Parent.Controls moves
                // it, so it ends up as a sibling docked over the form.
                CtrlRebiddingRecordEdit.Parent = this;
                CtrlRebiddingRecordEdit.Dock = DockStyle.Fill;
                this.Parent.Controls.Add(CtrlRebiddingRecordEdit);

                CtrlRebiddingRecordEdit.BringToFront();
                CtrlRebiddingRecordEdit.Show();
            }
            catch (Exception err)
            {
                FrmMessage.Show("打开新增公告界面异常，" + err.Message);
            }
        }

        /// <summary>
        /// Shows a hand cursor wherever the hit test carries UserData, the same value CellClick
        /// casts to an OperateTypeEnum.
        /// </summary>
        private void olvDataList_CellOver(object sender, CellOverEventArgs e)
        {
            if (e.HitTest.UserData != null)
            {
                ((ObjectListView)sender).Cursor = Cursors.Hand;
            }
            else
            {
                ((ObjectListView)sender).Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Clicks outside a flag, with no UserData, do nothing. Any exception from opening screens
        /// or deleting is caught and shown as a message.
        /// </summary>
        private void olvDataList_CellClick(object sender, CellClickEventArgs e)
        {
            try
            {
                if (e.Item == null || e.Item.RowObject == null)
                    return;
                GetRebiddingRecordListVo rowObject = e.Item.RowObject as GetRebiddingRecordListVo;
                if (e.HitTest.UserData != null)
                {
                    switch ((OperateTypeEnum)e.HitTest.UserData)
                    {
                        case OperateTypeEnum.Edit:
                            // Edit passes the row's id, then calls RefreshData after Show so the
                            // control loads that record.
                            CtrlRebiddingRecordEdit CtrlRebiddingRecordEdit = new CtrlRebiddingRecordEdit(rowObject.RebiddingRecordId);
                            CtrlRebiddingRecordEdit.OnReturnRebiddingRecordListForm -= new System.EventHandler(this.OnReturnRebiddingRecordListForm);
                            CtrlRebiddingRecordEdit.OnReturnRebiddingRecordListForm += new System.EventHandler(this.OnReturnRebiddingRecordListForm);
                            CtrlRebiddingRecordEdit.Parent = this;
                            CtrlRebiddingRecordEdit.Dock = DockStyle.Fill;
                            this.Parent.Controls.Add(CtrlRebiddingRecordEdit);

                            CtrlRebiddingRecordEdit.BringToFront();
                            CtrlRebiddingRecordEdit.Show();
                            CtrlRebiddingRecordEdit.RefreshData();
                            break;

                        case OperateTypeEnum.Delete:
                            this.DeleteRebiddingRecord(rowObject.RebiddingRecordId);
                            break;

                        case OperateTypeEnum.Preview:
                            this.PreviewRebiddingRecord(rowObject.RebiddingRecordId);
                            break;
                    }
                }
            }
            catch (Exception err)
            {
                FrmMessage.Show(err.Message);
            }
        }

        /// <summary>
        /// Raised by the edit screen on return. It reloads the current page on the calling thread,
        /// with no spinner and no background thread, and uses the same numbering and empty-count
        /// rules as GetDataList.
        /// </summary>
        private void OnReturnRebiddingRecordListForm(object sender, EventArgs e)
        {
            string outMessage = "";
            string totalCount = "";
            var rebiddingRecords = FrmMainControl.Manager.GetRebiddingRecordList(ctrlPage.CurrentPageNumber, ctrlPage.PageSize, out totalCount, ref outMessage);

            if (rebiddingRecords == null)
            {
                FrmMessage.Show(outMessage);
            }
            else
            {
                int count = 1;
                foreach (var item in rebiddingRecords)
                {
                    item.Order = count;
                    count = count + 1;
                }
            }

            if (string.IsNullOrEmpty(totalCount))
            {
                totalCount = "0";
            }
            ctrlPage.RecordCount = int.Parse(totalCount);
            this.olvDataList.SetObjects(rebiddingRecords);
        }

        /// <summary>
        /// Disposes the designer container, which owns components created with it, such as btnNew.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the head panel holds btnNew, and the tail holds the pager and page-size
        /// box. The content panel fills the rest with the grid. picLoading is added to Controls
        /// first, so it sits above the panels in z-order.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle1 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle2 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle3 = new ObjectListViewEx.HeaderStateStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmRebiddingRecordList));
            this.pnlHead = new Comm.Controls.VCL.PanelEx();
            this.btnNew = new WELRITEC.ProjectManage.UserControls.CtrlRoundPanel(this.components);
            this.pnlTail = new Comm.Controls.VCL.PanelEx();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.cbPageSize = new System.Windows.Forms.ComboBox();
            this.ctrlPage = new WELRITEC.ProjectManage.UserControls.CtrlPage();
            this.pnlContent = new Comm.Controls.VCL.PanelEx();
            this.olvDataList = new ObjectListViewEx.ObjectListView();
            this.headerFormatStyle = new ObjectListViewEx.HeaderFormatStyle();
            this.picLoading = new System.Windows.Forms.PictureBox();
            this.pnlHead.SuspendLayout();
            this.pnlTail.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.pnlContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvDataList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlHead
            // 
            this.pnlHead.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle.LineWidth = 1F;
            tBorderRenderStyle.ShowBottomLine = false;
            tBorderRenderStyle.ShowLeftLine = false;
            tBorderRenderStyle.ShowRightLine = false;
            tBorderRenderStyle.ShowTopLine = false;
            this.pnlHead.BorderRenderStyle = tBorderRenderStyle;
            this.pnlHead.Controls.Add(this.btnNew);
            this.pnlHead.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHead.ForeColor = System.Drawing.Color.Black;
            this.pnlHead.Location = new System.Drawing.Point(0, 0);
            this.pnlHead.Margin = new System.Windows.Forms.Padding(5, 7, 5, 7);
            this.pnlHead.Name = "pnlHead";
            this.pnlHead.Size = new System.Drawing.Size(910, 38);
            this.pnlHead.TabIndex = 149;
            // 
            // btnNew
            // 
            this.btnNew._ForeColor = System.Drawing.Color.White;
            this.btnNew._Radius = 9;
            this.btnNew._Title = "新增";
            this.btnNew.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(102)))), ((int)(((byte)(219)))));
            this.btnNew.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNew.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnNew.Location = new System.Drawing.Point(20, 3);
            this.btnNew.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.btnNew.Name = "btnNew";
            this.btnNew.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnNew.Size = new System.Drawing.Size(88, 32);
            this.btnNew.TabIndex = 3;
            this.btnNew.Click_Event += new System.Windows.Forms.MouseEventHandler(this.btnNew_Click_Event);
            // 
            // pnlTail
            // 
            this.pnlTail.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlTail.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlTail.Controls.Add(this.panelEx2);
            this.pnlTail.Controls.Add(this.ctrlPage);
            this.pnlTail.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlTail.ForeColor = System.Drawing.Color.Black;
            this.pnlTail.Location = new System.Drawing.Point(0, 404);
            this.pnlTail.Margin = new System.Windows.Forms.Padding(5, 7, 5, 7);
            this.pnlTail.Name = "pnlTail";
            this.pnlTail.Size = new System.Drawing.Size(910, 38);
            this.pnlTail.TabIndex = 151;
            // 
            // panelEx2
            // 
            this.panelEx2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.panelEx2.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle2.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle2.LineWidth = 1F;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle2;
            this.panelEx2.Controls.Add(this.cbPageSize);
            this.panelEx2.Location = new System.Drawing.Point(770, 4);
            this.panelEx2.Margin = new System.Windows.Forms.Padding(3, 7, 3, 7);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(128, 29);
            this.panelEx2.TabIndex = 136;
            // 
            // cbPageSize
            // 
            this.cbPageSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPageSize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbPageSize.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbPageSize.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.cbPageSize.FormattingEnabled = true;
            this.cbPageSize.ItemHeight = 19;
            this.cbPageSize.Location = new System.Drawing.Point(1, 1);
            this.cbPageSize.Margin = new System.Windows.Forms.Padding(3, 7, 3, 7);
            this.cbPageSize.Name = "cbPageSize";
            this.cbPageSize.Size = new System.Drawing.Size(125, 27);
            this.cbPageSize.TabIndex = 7;
            this.cbPageSize.SelectedIndexChanged += new System.EventHandler(this.cbPageSize_SelectedIndexChanged);
            // 
            // ctrlPage
            // 
            this.ctrlPage.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.ctrlPage.BackColor = System.Drawing.Color.White;
            this.ctrlPage.CurrentPageNumber = 1;
            this.ctrlPage.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ctrlPage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.ctrlPage.Location = new System.Drawing.Point(194, 5);
            this.ctrlPage.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.ctrlPage.Name = "ctrlPage";
            this.ctrlPage.PageCount = 0;
            this.ctrlPage.PageSize = 10;
            this.ctrlPage.RecordCount = 0;
            this.ctrlPage.Size = new System.Drawing.Size(546, 28);
            this.ctrlPage.TabIndex = 135;
            this.ctrlPage.EventTurnPage += new WELRITEC.ProjectManage.UserControls.CtrlPage.TurnPage(this.ctrlPage_EventTurnPage);
            // 
            // pnlContent
            // 
            this.pnlContent.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle3.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle3.LineWidth = 1F;
            this.pnlContent.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlContent.Controls.Add(this.olvDataList);
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.ForeColor = System.Drawing.Color.Black;
            this.pnlContent.Location = new System.Drawing.Point(0, 38);
            this.pnlContent.Margin = new System.Windows.Forms.Padding(5, 7, 5, 7);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Padding = new System.Windows.Forms.Padding(1);
            this.pnlContent.Size = new System.Drawing.Size(910, 366);
            this.pnlContent.TabIndex = 152;
            // 
            // olvDataList
            // 
            this.olvDataList.AllowSelectNullItem = false;
            this.olvDataList.AlternateRowBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(243)))), ((int)(((byte)(248)))));
            this.olvDataList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvDataList.CellEditUseWholeCell = false;
            this.olvDataList.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvDataList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvDataList.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.olvDataList.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.olvDataList.FullRowSelect = true;
            this.olvDataList.GridLineStyle.HasLeftLine = false;
            this.olvDataList.GridLineStyle.HasRightLine = false;
            this.olvDataList.GridLineStyle.HasTopLine = false;
            this.olvDataList.GridLineStyle.LineColor = System.Drawing.Color.Gainsboro;
            this.olvDataList.HeaderFormatStyle = this.headerFormatStyle;
            this.olvDataList.HeaderMaximumHeight = 40;
            this.olvDataList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.olvDataList.HeaderWordWrap = true;
            this.olvDataList.HideSelection = false;
            this.olvDataList.Location = new System.Drawing.Point(1, 1);
            this.olvDataList.Margin = new System.Windows.Forms.Padding(0, 4, 3, 4);
            this.olvDataList.MultiSelect = false;
            this.olvDataList.Name = "olvDataList";
            this.olvDataList.RowHeight = 28;
            this.olvDataList.SelectColumnsOnRightClick = false;
            this.olvDataList.SelectColumnsOnRightClickBehaviour = ObjectListViewEx.ObjectListView.ColumnSelectBehaviour.None;
            this.olvDataList.SelectedBackColor = System.Drawing.Color.PeachPuff;
            this.olvDataList.SelectedForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(128)))), ((int)(((byte)(201)))));
            this.olvDataList.ShowGroups = false;
            this.olvDataList.ShowSortIndicators = false;
            this.olvDataList.Size = new System.Drawing.Size(908, 364);
            this.olvDataList.TabIndex = 143;
            this.olvDataList.TabStop = false;
            this.olvDataList.UseAlternatingBackColors = true;
            this.olvDataList.UseCompatibleStateImageBehavior = false;
            this.olvDataList.UseHotItem = true;
            this.olvDataList.View = System.Windows.Forms.View.Details;
            this.olvDataList.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.olvDataList_CellClick);
            this.olvDataList.CellOver += new System.EventHandler<ObjectListViewEx.CellOverEventArgs>(this.olvDataList_CellOver);
            // 
            // headerFormatStyle
            // 
            headerStateStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(128)))), ((int)(((byte)(201)))));
            headerStateStyle1.ForeColor = System.Drawing.Color.White;
            this.headerFormatStyle.Hot = headerStateStyle1;
            headerStateStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(128)))), ((int)(((byte)(201)))));
            headerStateStyle2.ForeColor = System.Drawing.Color.White;
            headerStateStyle2.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.headerFormatStyle.Normal = headerStateStyle2;
            this.headerFormatStyle.Pressed = headerStateStyle3;
            // 
            // picLoading
            // 
            this.picLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picLoading.BackColor = System.Drawing.Color.Transparent;
            this.picLoading.Image = ((System.Drawing.Image)(resources.GetObject("picLoading.Image")));
            this.picLoading.Location = new System.Drawing.Point(439, 205);
            this.picLoading.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(32, 32);
            this.picLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picLoading.TabIndex = 153;
            this.picLoading.TabStop = false;
            this.picLoading.Visible = false;
            // 
            // FrmRebiddingRecordList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(910, 442);
            this.Controls.Add(this.picLoading);
            this.Controls.Add(this.pnlContent);
            this.Controls.Add(this.pnlTail);
            this.Controls.Add(this.pnlHead);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FrmRebiddingRecordList";
            this.Text = "重新招标记录列表";
            this.pnlHead.ResumeLayout(false);
            this.pnlTail.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.pnlContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.olvDataList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
