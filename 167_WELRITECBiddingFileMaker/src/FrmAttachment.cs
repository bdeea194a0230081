/*
 * Shows the appendix attachments from FrmMainControl.Manager's index in a list and lets the user
 * add, export and delete them. RebindList rebuilds every row from GetAppendixIndexList on load,
 * after an import, after a delete and on each resize, numbering rows by their position in the
 * index. Adding runs on a thread-pool thread behind the loader overlay: each chosen file is passed
 * to ImportDocument, an entry is put at the front of the index and the index is saved. The work
 * then returns to the UI thread to rebind. The operation column draws export and delete icons on
 * each row, and a click on a cell acts on whichever icon was hit.
 */
using Comm.Library;
using WELRITEC.BaseModel;
using WELRITEC.BaseLibrary;
using WELRITEC.BiddingFileMaker.Common;
using WELRITEC.BiddingFileMaker.Properties;
using ObjectListViewEx;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace WELRITEC.BiddingFileMaker
{
    /// <summary>
    /// 附件模块
    /// </summary>
    public class FrmAttachment : Form
    {
        private System.Windows.Forms.Panel panel1;
        private ObjectListViewEx.HotItemStyle hotItemStyle1;
        /// <summary>
        /// Overlay shown over the form while an import runs; every import path hides it again when
        /// it finishes.
        /// </summary>
        private Comm.Controls.Asynchronous.AsynchLoader asynchAttachMent;
        private System.Windows.Forms.Panel panel3;
        private ObjectListViewEx.HeaderFormatStyle headerFormatStyle;
        private Comm.Controls.VCL.PanelEx panelEx2;
        private System.Windows.Forms.Button btnAddPack;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ImageList imageList1;
        /// <summary>
        /// Virtual-mode list whose rows are AttachmentShowTemp objects; RebindList casts each row
        /// back to that type.
        /// </summary>
        private ObjectListViewEx.FastObjectListView olvPack;
        private ObjectListViewEx.OLVColumn olvPackCode;
        private ObjectListViewEx.OLVColumn olvPackName;
        /// <summary>
        /// The click handler finds this column by its header text "操作", so changing that text stops
        /// the export and delete clicks.
        /// </summary>
        private ObjectListViewEx.OLVColumn olvOperate;
        private ObjectListViewEx.OLVColumn columnHeader1;
        private System.Windows.Forms.Panel pnlAttachmentList;
        private Comm.Controls.VCL.PanelEx panel14;
        private System.ComponentModel.IContainer components = null;

        public FrmAttachment()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 附件加载
        /// </summary>
        private void FrmAttachment_Load(object sender, EventArgs e)
        {

            // Styling and the operation renderer must be set before the first bind so rows draw
            // with the icons.
            InitializeComponentAndSubForm();

            RebindList();
        }

        private void InitializeComponentAndSubForm()
        {
            try
            {
                this.olvPack.HighlightBackgroundColor = WELRITEC.Res.GlobalColors.NaviActiveBackColor;
                this.olvPack.HighlightBackgroundColor = WELRITEC.Res.GlobalColors.NaviActiveBackColor;

                FrmMainControl.Manager.SetOlvStyle(this.olvPack);

                //操作列宽度、最小宽度
                olvOperate.Width = 200;
                // Overrides the designer width of 100 and keeps the column from being shrunk below
                // 200 pixels.
                olvOperate.MinimumWidth = 200;

                // Maps each operation flag to an image and a label; the flag under a click comes
                // back as the hit test's UserData in dataListView1_CellClick.
                FlagRendererEx flagRendererEx = new FlagRendererEx();
                flagRendererEx.Add(OperTypes.Apply, WELRITEC.BiddingFileMaker.Properties.Resources.Exporting, " 导出文件");
                flagRendererEx.Add(OperTypes.Delete, WELRITEC.BiddingFileMaker.Properties.Resources.Remove_Red, " 删除");
                olvOperate.Renderer = flagRendererEx;
                // Every row returns both flags combined, so both actions show on every row
                // whatever its data.
                olvOperate.AspectGetter = delegate (object x)
                {
                    return (OperTypes.Delete | OperTypes.Apply);
                };
            }
            catch (Exception)
            {
            }
        }

        private void btnAddPack_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Title = "选择附件文件";
                openFileDialog.Filter = "附件文件|*.*";
                openFileDialog.RestoreDirectory = true; //还原目录为上次打开的目录
                openFileDialog.Multiselect = true; //可选择多个文档
                if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    this.asynchAttachMent.LoadingInfo = "附件导入中...";
                    this.asynchAttachMent.BringToFront();
                    this.asynchAttachMent.Visible = true;
                    // The dialog has already closed, so the worker only reads its FileNames;
                    // controls are touched only through Invoke or BeginInvoke.
                    System.Threading.ThreadPool.QueueUserWorkItem((obj) =>
                    {
                        try
                        {
                            // The index is read once, and each new entry is added to this same
                            // list, so the save after each file keeps all earlier additions.
                            List<FileIndexItemInfo> AllAttachment = FrmMainControl.Manager.GetAppendixIndexList();
                            for (int i = 0; i < openFileDialog.FileNames.Length; i++)
                            {
                                string FileLocalPath = openFileDialog.FileNames[i].Trim();
                                try
                                {
                                    FileIndexItemInfo myFileIndexItemIfno = new FileIndexItemInfo();
                                    // For a chosen "plan.docx", Name becomes "plan" and FileName
                                    // becomes "plan.docx".
                                    myFileIndexItemIfno.Name = Path.GetFileNameWithoutExtension(FileLocalPath);
                                    myFileIndexItemIfno.FileName = Path.GetFileName(FileLocalPath);
                                    // The "N" format gives 32 hex digits with no hyphens; delete
                                    // later finds the index entry by this id.
                                    myFileIndexItemIfno.FileID = Guid.NewGuid().ToString("N");
                                    myFileIndexItemIfno.Type = "Appendix";
                                    // The import happens before the entry is added, so if it
                                    // throws, this file gets no index entry and the loop goes on
                                    // with the next file.
                                    FrmMainControl.Manager.ImportDocument(FileLocalPath, myFileIndexItemIfno.FileNameWithExt);
                                    // Putting the entry at index 0 lists the newest first:
                                    // choosing A then B puts B on top as FJ_001 and A as FJ_002.
                                    AllAttachment.Insert(0, myFileIndexItemIfno);
                                    FrmMainControl.Manager.SaveAppendixIndexList(AllAttachment);
                                }
                                catch (Exception e)
                                {
                                    LogHelper.WriteLog("单个附件新增异常", e);
                                }
                            }
                            // Invoke blocks the worker until the rebind and the overlay hide have
                            // run on the UI thread.
                            this.Invoke(new MethodInvoker(() =>
                            {
                                RebindList();
                                this.asynchAttachMent.Visible = false;
                            }));
                        }
                        catch (Exception ex)
                        {
                            LogHelper.WriteLog("导入附件异常", ex);
                            try
                            {
                                // Wrapped in its own try because posting to the form throws if its
                                // handle is already gone.
                                this.BeginInvoke(new MethodInvoker(() => { this.asynchAttachMent.Visible = false; }));
                            }
                            catch (Exception)
                            {
                            }
                        }
                    });
                }
            }
            catch (Exception ex)
            {
                // Only covers errors raised on the UI thread here; errors on the worker are
                // handled inside the queued delegate.
                this.asynchAttachMent.Visible = false;
                LogHelper.WriteLog("异常", ex);
            }
        }

        private void RebindList()
        {
            try
            {
                List<FileIndexItemInfo> listFileInfo = FrmMainControl.Manager.GetAppendixIndexList();
                //列表清空
                for (int i = this.olvPack.Items.Count - 1; i >= 0; i--)
                {
                    object obj = this.olvPack.GetItem(i).RowObject;
                    AttachmentShowTemp myObj = (AttachmentShowTemp)obj;
                    this.olvPack.RemoveObject(myObj);
                }

                //列表绑定
                if (listFileInfo != null && listFileInfo.Count > 0)
                {
                    for (int i = 0; i < listFileInfo.Count; i++)
                    {
                        AttachmentShowTemp item = new AttachmentShowTemp();
                        item.FileID = listFileInfo[i].FileID;
                        // "D3" pads to three digits: i = 0 gives FJ_001 and i = 11 gives FJ_012.
                        // The numbers are not stored, so they move up after a delete.
                        item.FileIndex = string.Format("FJ_{0}", (i + 1).ToString("D3"));
                        item.FileName = listFileInfo[i].FileName;
                        item.FileNameWithExt = listFileInfo[i].FileNameWithExt;

                        this.olvPack.AddObject(item);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message ?? "", ex);
            }
        }

        private void dataListView1_CellClick(object sender, CellClickEventArgs e)
        {
            try
            {
                if (e.Item.RowObject == null) return;
                // Clicks in other columns do nothing.
                if (!string.IsNullOrEmpty(e.Column.Text) && e.Column.Text.Equals("操作"))
                {
                    // The flag comes from the icon the renderer drew under the click point.
                    OperTypes operType = (OperTypes)e.HitTest.UserData;
                    AttachmentShowTemp item = (AttachmentShowTemp)e.Item.RowObject;
                    // The stored copy of the attachment is looked up under Consts.EditPath by its
                    // name with extension.
                    string localFileName = Path.Combine(Consts.EditPath, item.FileNameWithExt);

                    if (operType == OperTypes.Apply)
                    {
                        try
                        {
                            string strTitle = "导出为";
                            SaveFileDialog saveFileDialog = new SaveFileDialog();
                            // The filter offers only the item's own extension; for ".pdf" it reads
                            // "<application name>(*.pdf)|*.pdf".
                            saveFileDialog.Filter = string.Format("{0}(*{1})|*{1}", Consts.ApplicationName, Path.GetExtension(item.FileNameWithExt));
                            saveFileDialog.FilterIndex = 2;
                            saveFileDialog.RestoreDirectory = true;
                            saveFileDialog.Title = strTitle;
                            saveFileDialog.FileName = item.FileName;
                            saveFileDialog.DefaultExt = Path.GetExtension(item.FileNameWithExt);
                            if (saveFileDialog.ShowDialog() == DialogResult.OK)
                            {
                                string savePath = saveFileDialog.FileName;
                                // As on import, the source path is passed first and the target
                                // second.
                                FrmMainControl.Manager.ImportDocument(localFileName, savePath);

                                string saveFileName = Path.GetFileName(savePath);
                                string infomation = string.Format("成功导出文件 [ {0} ] 是否为您打开目录?", saveFileName);
                                DialogResult result = FrmMessage.Show(infomation, FrmMessageType.YesNo);
                                if (result == DialogResult.Yes)
                                {
                                    FrmMainControl.Manager.OpenFolderAndSelectFile(savePath);
                                }
                            }
                        }
                        catch (Exception)
                        {
                            // The error is rethrown into the outer catch, which logs it; no
                            // message is shown to the user.
                            throw;
                        }

                    }
                    else if (operType == OperTypes.Delete)
                    {
                        string strfomation = "是否删除附件 " + item.FileName + " ?";
                        if (FrmMessage.Show(strfomation, "提示", FrmMessageType.OkCancel) == DialogResult.OK)
                        {
                            // A fresh copy of the index is read, so the removal works on the saved
                            // state, not on the rows on screen.
                            List<FileIndexItemInfo> AllAttachment = FrmMainControl.Manager.GetAppendixIndexList();
                            if (AllAttachment != null && AllAttachment.Count > 0)
                            {
                                FileIndexItemInfo tempFileIndexItemInfo = AllAttachment.Find(delegate (FileIndexItemInfo c)
                                {
                                    return c.FileID.Equals(item.FileID);
                                });
                                if (tempFileIndexItemInfo != null)
                                {
                                    AllAttachment.Remove(tempFileIndexItemInfo);
                                    FrmMainControl.Manager.SaveAppendixIndexList(AllAttachment);
                                    // Runs only after the shrunk index has been saved, passing the
                                    // stored file name rather than the id.
                                    FrmMainControl.Manager.DeleteAppendixIndexList(item.FileNameWithExt);

                                }
                            }
                            // Rebinds even when no entry matched, so a row already gone from the
                            // index disappears from the list.
                            RebindList();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }
        }

        //设置鼠标光标形状
        private void btnAddPack_MouseEnter(object sender, EventArgs e)
        {
            // Sets the cursor on the whole form while the pointer is over the add button.
            this.Cursor = Cursors.Hand;
        }

        //还原鼠标光标形状
        private void btnAddPack_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        private void olvPack_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // Sets a hand cursor only when the pointer is over a row. The first row's bounds
                // give the horizontal span of all rows. If the pointer's X is outside that span,
                // the loop stops at once with the default cursor, so not every row needs checking.
                bool isHand = false;
                Rectangle maxBounds = new Rectangle();
                for (int i = 0; i < this.olvPack.Items.Count; i++)
                {
                    Rectangle rect = this.olvPack.Items[i].Bounds;
                    if (i == 0)
                    {
                        maxBounds = new Rectangle(rect.X, rect.Y, rect.Width, rect.Height);
                    }

                    if (e.Location.X < maxBounds.X || e.Location.X > maxBounds.X + maxBounds.Width)
                    {
                        break;
                    }

                    if (rect.Contains(e.Location))
                    {
                        isHand = true;
                        break;
                    }
                }
                if (isHand)
                {
                    this.Cursor = Cursors.Hand;
                }
                else
                {
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                // Any error puts the cursor back to default and logs it.
                this.Cursor = Cursors.Default;
                LogHelper.WriteLog(ex.Message ?? "", ex);
            }
        }

        private void FrmAttachment_SizeChanged(object sender, EventArgs e)
        {
            // Each resize rebuilds all rows and reads the index again.
            RebindList();
        }

        /// <summary>
        /// Disposes the components container, which owns imageList1.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree: the loader overlay and the list panel sit inside panel3 under
        /// the top button bar. It puts the list in virtual mode and wires CellClick, MouseMove,
        /// Load and SizeChanged to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle1 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle2 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle3 = new ObjectListViewEx.HeaderStateStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAttachment));
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.asynchAttachMent = new Comm.Controls.Asynchronous.AsynchLoader();
            this.pnlAttachmentList = new System.Windows.Forms.Panel();
            this.panel14 = new Comm.Controls.VCL.PanelEx();
            this.olvPack = new ObjectListViewEx.FastObjectListView();
            this.olvPackCode = new ObjectListViewEx.OLVColumn();
            this.olvPackName = new ObjectListViewEx.OLVColumn();
            this.olvOperate = new ObjectListViewEx.OLVColumn();
            this.headerFormatStyle = new ObjectListViewEx.HeaderFormatStyle();
            this.hotItemStyle1 = new ObjectListViewEx.HotItemStyle();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.btnAddPack = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.columnHeader1 = new ObjectListViewEx.OLVColumn();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.pnlAttachmentList.SuspendLayout();
            this.panel14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvPack)).BeginInit();
            this.panelEx2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(973, 586);
            this.panel1.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.asynchAttachMent);
            this.panel3.Controls.Add(this.pnlAttachmentList);
            this.panel3.Controls.Add(this.panelEx2);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(973, 586);
            this.panel3.TabIndex = 17;
            // 
            // asynchAttachMent
            // 
            this.asynchAttachMent.BackColor = System.Drawing.Color.FromArgb(122, 0, 0, 0);
            this.asynchAttachMent.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.asynchAttachMent.IsShowButton = true;
            this.asynchAttachMent.IsShowInCenter = true;
            this.asynchAttachMent.ISShowLodding = true;
            this.asynchAttachMent.IsShowWindow = true;
            this.asynchAttachMent.LoadingInfo = "数据加载中...";
            this.asynchAttachMent.Location = new System.Drawing.Point(358, 218);
            this.asynchAttachMent.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.asynchAttachMent.Name = "asynchAttachMent";
            this.asynchAttachMent.Size = new System.Drawing.Size(256, 93);
            this.asynchAttachMent.TabIndex = 16;
            this.asynchAttachMent.Visible = false;
            // 
            // pnlAttachmentList
            // 
            this.pnlAttachmentList.Controls.Add(this.panel14);
            this.pnlAttachmentList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAttachmentList.Location = new System.Drawing.Point(0, 40);
            this.pnlAttachmentList.Name = "pnlAttachmentList";
            this.pnlAttachmentList.Padding = new System.Windows.Forms.Padding(10);
            this.pnlAttachmentList.Size = new System.Drawing.Size(973, 546);
            this.pnlAttachmentList.TabIndex = 22;
            // 
            // panel14
            // 
            this.panel14.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle1.LineWidth = 1F;
            this.panel14.BorderRenderStyle = tBorderRenderStyle1;
            this.panel14.Controls.Add(this.olvPack);
            this.panel14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel14.Location = new System.Drawing.Point(10, 10);
            this.panel14.Name = "panel14";
            this.panel14.Padding = new System.Windows.Forms.Padding(1);
            this.panel14.Size = new System.Drawing.Size(953, 526);
            this.panel14.TabIndex = 22;
            // 
            // olvPack
            // 
            this.olvPack.AllColumns.Add(this.olvPackCode);
            this.olvPack.AllColumns.Add(this.olvPackName);
            this.olvPack.AllColumns.Add(this.olvOperate);
            this.olvPack.AllowSelectNullItem = false;
            this.olvPack.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvPack.CellEditActivation = ObjectListViewEx.ObjectListView.CellEditActivateMode.SingleClick;
            this.olvPack.CellEditEnterChangesRows = true;
            this.olvPack.CellEditUseWholeCell = false;
            this.olvPack.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvPackCode,
            this.olvPackName,
            this.olvOperate});
            this.olvPack.CopySelectionOnControlC = false;
            this.olvPack.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvPack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvPack.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.olvPack.FullRowSelect = true;
            this.olvPack.GridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.olvPack.HeaderFormatStyle = this.headerFormatStyle;
            this.olvPack.HotItemStyle = this.hotItemStyle1;
            this.olvPack.Location = new System.Drawing.Point(1, 1);
            this.olvPack.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.olvPack.Name = "olvPack";
            this.olvPack.RowHeight = 30;
            this.olvPack.ShowGroups = false;
            this.olvPack.Size = new System.Drawing.Size(951, 524);
            this.olvPack.SmallImageList = this.imageList1;
            this.olvPack.TabIndex = 20;
            this.olvPack.UseCompatibleStateImageBehavior = false;
            this.olvPack.UseHotItem = true;
            this.olvPack.UseHyperlinks = true;
            this.olvPack.View = System.Windows.Forms.View.Details;
            this.olvPack.VirtualMode = true;
            this.olvPack.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.dataListView1_CellClick);
            this.olvPack.MouseMove += new System.Windows.Forms.MouseEventHandler(this.olvPack_MouseMove);
            // 
            // olvPackCode
            // 
            this.olvPackCode.AspectName = "FileIndex";
            this.olvPackCode.ForeColor = System.Drawing.Color.Empty;
            this.olvPackCode.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvPackCode.IsEditable = false;
            this.olvPackCode.IsTileViewColumn = true;
            this.olvPackCode.Text = "序号";
            this.olvPackCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvPackCode.Width = 100;
            // 
            // olvPackName
            // 
            this.olvPackName.AspectName = "FileName";
            this.olvPackName.FillsFreeSpace = true;
            this.olvPackName.ForeColor = System.Drawing.Color.Empty;
            this.olvPackName.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvPackName.IsEditable = false;
            this.olvPackName.Text = "名称";
            this.olvPackName.Width = 265;
            // 
            // olvOperate
            // 
            this.olvOperate.AspectName = "";
            this.olvOperate.ForeColor = System.Drawing.Color.Empty;
            this.olvOperate.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvOperate.IsEditable = false;
            this.olvOperate.Text = "操作";
            this.olvOperate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvOperate.Width = 100;
            // 
            // headerFormatStyle
            // 
            headerStateStyle1.BackColor = System.Drawing.Color.DimGray;
            this.headerFormatStyle.Hot = headerStateStyle1;
            headerStateStyle2.BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
            headerStateStyle2.ForeColor = System.Drawing.Color.Black;
            headerStateStyle2.FrameColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.headerFormatStyle.Normal = headerStateStyle2;
            this.headerFormatStyle.Pressed = headerStateStyle3;
            // 
            // hotItemStyle1
            // 
            this.hotItemStyle1.ForeColor = System.Drawing.Color.RoyalBlue;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "remove");
            // 
            // panelEx2
            // 
            this.panelEx2.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle2.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle2;
            this.panelEx2.Controls.Add(this.btnAddPack);
            this.panelEx2.Controls.Add(this.button1);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx2.Location = new System.Drawing.Point(0, 0);
            this.panelEx2.Margin = new System.Windows.Forms.Padding(3, 7, 3, 7);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.panelEx2.Size = new System.Drawing.Size(973, 40);
            this.panelEx2.TabIndex = 17;
            // 
            // btnAddPack
            // 
            this.btnAddPack.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddPack.FlatAppearance.BorderSize = 0;
            this.btnAddPack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddPack.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnAddPack.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.btnAddPack.Image = WELRITEC.BiddingFileMaker.Properties.Resources.AddAttach;
            this.btnAddPack.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddPack.Location = new System.Drawing.Point(17, 5);
            this.btnAddPack.Name = "btnAddPack";
            this.btnAddPack.Size = new System.Drawing.Size(92, 30);
            this.btnAddPack.TabIndex = 12;
            this.btnAddPack.Text = "添加附件";
            this.btnAddPack.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAddPack.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAddPack.UseVisualStyleBackColor = true;
            this.btnAddPack.Click += new System.EventHandler(this.btnAddPack_Click);
            this.btnAddPack.MouseEnter += new System.EventHandler(this.btnAddPack_MouseEnter);
            this.btnAddPack.MouseLeave += new System.EventHandler(this.btnAddPack_MouseLeave);
            // 
            // button1
            // 
            this.button1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button1.Dock = System.Windows.Forms.DockStyle.Left;
            this.button1.FlatAppearance.BorderSize = 0;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.ForeColor = System.Drawing.Color.RoyalBlue;
            this.button1.Location = new System.Drawing.Point(0, 0);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(17, 39);
            this.button1.TabIndex = 13;
            this.button1.TabStop = false;
            this.button1.Text = "  ";
            this.button1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button1.UseVisualStyleBackColor = true;
            // 
            // columnHeader1
            // 
            this.columnHeader1.DisplayIndex = 0;
            this.columnHeader1.ForeColor = System.Drawing.Color.Empty;
            this.columnHeader1.IsVisible = false;
            this.columnHeader1.Width = 0;
            // 
            // FrmAttachment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(973, 586);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAttachment";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "附件窗体";
            this.Load += new System.EventHandler(this.FrmAttachment_Load);
            this.SizeChanged += new System.EventHandler(this.FrmAttachment_SizeChanged);
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.pnlAttachmentList.ResumeLayout(false);
            this.panel14.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.olvPack)).EndInit();
            this.panelEx2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }

    /// <summary>
    /// Row object for olvPack. The designer binds the number column to FileIndex and the name
    /// column to FileName through their AspectName. FileID and FileNameWithExt carry what export
    /// and delete need.
    /// </summary>
    public class AttachmentShowTemp
    {
        /// <summary>
        /// 文件id
        /// </summary>
        public string FileID = string.Empty;
        /// <summary>
        /// 文件编号
        /// </summary>
        public string FileIndex = string.Empty;
        /// <summary>
        /// 文件名称
        /// </summary>
        public string FileName = string.Empty;
        /// <summary>
        /// 文件名称带后缀
        /// </summary>
        public string FileNameWithExt = string.Empty;
        /// <summary>
        /// 编辑
        /// </summary>
        public string Edit = "删除";
    }
}
