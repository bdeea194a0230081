namespace BookMarkManager.View
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    using Document = Microsoft.Office.Interop.Word.Document;
    using ObjectListViewEx; 
    
    public class UCtrlDeleteVariableList : UserControl
    {
        public UCtrlDeleteVariableList(List<DataItem> currentDataItemList, List<DataItem> blankBookmarkList, List<BookMarkManager.Model.TableInfo> tableList)
        {
            InitializeComponent();
            var style = new HeaderFormatStyle();
            this.AddListViewColumn(this.olvBlankList, style);
            this.AddTreeListViewColumn(this.olvSystemList, style);
            this.AddListViewColumn(this.olvTableList, style);
            
            FrmForWordMainControl.FrmMainControlManager().InitVariableByName("DataItemList");
            this.InitDataItemTreeList(currentDataItemList, blankBookmarkList, tableList);
        }

        private void InitDataItemTreeList(List<DataItem> currentDataItemList, List<DataItem> blankBookmarkList, List<BookMarkManager.Model.TableInfo> tableList)
        {
            try
            {
                this.olvSystemList.SetObjects(currentDataItemList);
                this.olvSystemList.Refresh();
                this.olvSystemList.ExpandAll();
                this.olvBlankList.SetObjects(blankBookmarkList);
                this.olvBlankList.Refresh();
                
                
                this.olvTableList.SetObjects(tableList);
                this.olvTableList.Refresh();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
        }
        
        public void AddListViewColumn(FastObjectListView listView, HeaderFormatStyle headerFormatStyle)
        {
            listView.GridLines = false;
            listView.Clear();
            listView.UseAlternatingBackColors = true;
            OLVColumn tempColumn = this.SetOlvColumn("名称", "name", true, 250, HorizontalAlignment.Left, headerFormatStyle);
            listView.Columns.Add(tempColumn);
            OLVColumn olvColumn2 = this.SetOlvColumn("操作", "", false, 50, HorizontalAlignment.Center, headerFormatStyle);
            frBiddingFileTreeOperator.Add(1, Properties.Resources.删除图标, "删除");
            olvColumn2.Renderer = frBiddingFileTreeOperator;
            olvColumn2.AspectGetter = delegate(object x) { return 1; }; 
            listView.Columns.Add(olvColumn2);
            SetOlvStyle(listView, 35, 35);
        }
        
        public void AddTreeListViewColumn(TreeListView listView, HeaderFormatStyle headerFormatStyle)
        {
            listView.GridLines = false;
            listView.Clear();
            listView.UseAlternatingBackColors = true;
            listView.TreeColumnRenderer.IsShowLines = false;
            var tempColumn = this.SetOlvColumn("名称", "name", true, 250, HorizontalAlignment.Left, headerFormatStyle);
            listView.Columns.Add(tempColumn);
            var olvColumn2 = this.SetOlvColumn("操作", "", false, 50, HorizontalAlignment.Center, headerFormatStyle);
            frBiddingFileTreeOperator.Add(1, Properties.Resources.删除图标, "删除");
            olvColumn2.Renderer = frBiddingFileTreeOperator;
            olvColumn2.AspectGetter = delegate(object x) 
            {
                var dataItem = x as DataItem;
                if(dataItem != null && string.Equals( dataItem.MaxLength ,"2")) {
                    return 1;
                }
              return 0;
            };
            listView.Columns.Add(olvColumn2);
     
            listView.CanExpandGetter = delegate(object x) {
              var group = x as DataItem;
                if(group == null)
                    return false;
                else if(string.Equals(group.MaxLength,"2")) {
                    return  false;
                }
                else {
                    var oDocument = Globals.ThisAddIn.Application.ActiveDocument;
                   List<string> bookmarks = WordHelper.GetBookmarksByName( oDocument, "_" + group.DataItemId + "_");
                    if (bookmarks != null && bookmarks.Count > 0)
                        return true;
                    else { return false; }
                }
                
                
            };
          listView.ChildrenGetter = delegate(object x) {
                var group = x as DataItem;
                if(group == null)
                    return null;
                else if(string.Equals(group.MaxLength,"2")) {
                    return null;
                }
                else {
                    var oDocument = Globals.ThisAddIn.Application.ActiveDocument;
                    var bookmarks = WordHelper.GetBookmarksByName( oDocument, "_" + group.DataItemId + "_");
                    if(bookmarks != null && bookmarks.Count > 0) {
                        List<DataItem> ChildrenList = new List<DataItem>() ;
                        foreach (var VARIABLE in bookmarks)
                        {
                            var childDataItem = new DataItem(){DataItemId = VARIABLE, name = VARIABLE, MaxLength = "2"};
                            ChildrenList.Add(childDataItem);
                        }
                        return ChildrenList;
                    }
                    else return null;
                }
          };
          
          SetOlvStyle(listView, 35, 35);
        }
        /// <summary>
        /// 设置列表样式
        /// </summary>
        /// <param name="olv"></param>
        public void SetOlvStyle(ObjectListView olv, int headerHeight,int rowHeight)
        {
            // 表头样式
            olv.HeaderStyle = ColumnHeaderStyle.None;
            olv.AlternateRowBackColor = Color.FromArgb(250,250,250);
            olv.BackColor = Color.White;
            olv.RowHeight = rowHeight;
            olv.ForeColor = Color.FromArgb(51,51,51);
            olv.SelectedBackColor = Color.FromArgb(234, 240, 248);// 鼠标左击 背景色
            olv.SelectedForeColor = Color.FromArgb(51,51,51);// 鼠标左击 文字色
            olv.UnfocusedSelectedBackColor = Color.FromArgb(255, 236, 230);// 鼠标焦点未聚焦 背景色
            olv.UnfocusedSelectedForeColor = Color.FromArgb(51,51,51);// 鼠标焦点未聚焦 文字色   
            olv.GridLineStyle.HasTopLine = false;
            olv.GridLineStyle.HasBottomLine = true;
            olv.GridLineStyle.HasLeftLine = false;
            olv.GridLineStyle.HasRightLine = false;
            olv.GridLineStyle.LineColor = Color.FromArgb(224, 224, 224);
            olv.GridLineStyle.LineDashStyle = DashStyle.Solid;
            olv.UseHotItem = false;
            // 字体
            olv.Font = new Font("微软雅黑", 12, GraphicsUnit.Pixel);
            olv.CellOver -= dataItemTreeListView_CellOver;
            olv.CellOver += dataItemTreeListView_CellOver;
            olv.CellToolTipShowing -= dataItemTreeListView_CellToolTipShowing;
            olv.CellToolTipShowing += dataItemTreeListView_CellToolTipShowing;
        }

        /// <summary>
        /// 鼠标样式
        /// </summary>
        private void dataItemTreeListView_CellOver(object sender, CellOverEventArgs e)
        {
            try
            {
                ((ObjectListView)sender).Cursor = Cursors.Hand;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
        }
        
        private void dataItemTreeListView_CellToolTipShowing(object sender, ToolTipShowingEventArgs e)
        {
            e.Text = e.Item.Text;
        }

        ///  <summary>
        /// 设置列属性
        ///  </summary>
        /// <param name="title">列名</param>
        /// <param name="aspectName">属性名</param>
        /// <param name="isFillFreeSpace">是否充满整个Listview</param>
        /// <param name="width">列宽</param>
        /// <param name="textAlignType"></param>
        /// <param name="headerFormatStyle"></param>
        /// <returns></returns>
        private OLVColumn SetOlvColumn(string title, string aspectName, bool isFillFreeSpace, int width, HorizontalAlignment textAlignType, HeaderFormatStyle headerFormatStyle)
        {
          var olvColumn = new OLVColumn();
          olvColumn.Text = title;
          olvColumn.AspectName = aspectName.Trim();
          olvColumn.FillsFreeSpace = isFillFreeSpace;
          olvColumn.Width = width;
          olvColumn.MinimumWidth = width;
          olvColumn.TextAlign = textAlignType;
          olvColumn.HeaderFormatStyle = headerFormatStyle;
          olvColumn.HeaderTextAlign = HorizontalAlignment.Center;
          olvColumn.HeaderFont = new Font("Microsoft Yahei", 13, GraphicsUnit.Pixel);
          olvColumn.AutoCompleteEditor = true;
          olvColumn.AutoCompleteEditorMode = AutoCompleteMode.Append;
          if(!string.IsNullOrEmpty(title) && title.Equals("操作"))
          olvColumn.IsEditable = true;
          else olvColumn.IsEditable = false;
          return olvColumn;
        }
        
        private void btnlocal_Click(object sender, EventArgs e)
        {
        }
        
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if(disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
      
        Panel pnlBlankBKList;
        void olvTableList_CellClick(object sender, CellClickEventArgs e)
        {
            ((ObjectListView)sender).CellClick -= this.olvTableList_CellClick;
            try
            {
                int mouseX = Control.MousePosition.X;
                int mouseY = Control.MousePosition.Y;
                BookMarkManager.Model.TableInfo tableInfo = ((BookMarkManager.Model.TableInfo)(e.HitTest.RowObject));
                if (tableInfo == null) return;
                var bookName = tableInfo.bookMarkName;
                if (e.ColumnIndex == 0)
                {
                    Document oDoc = Globals.ThisAddIn.Application.ActiveDocument;
                    if (oDoc.Bookmarks.Exists(bookName))
                    {
                        object name = bookName;
                        object what = Microsoft.Office.Interop.Word.WdGoToItem.wdGoToBookmark;
                        object missing = System.Reflection.Missing.Value;
                        oDoc.Application.Selection.GoTo(ref what, ref missing, ref missing, ref name);
                    }
                } else if (e.ColumnIndex == 1)
                { //删除

                    bool DelFlag = FrmForWordMainControl.FrmMainControlManager().DelBookMark(Globals.ThisAddIn.Application.ActiveDocument, bookName);
                    FrmForWordMainControl.FrmMainControlManager().SaveTableListToVariable();
                }
            }
            catch (Exception ex) { System.Diagnostics.Trace.WriteLine(ex.Message); }
            finally
            {
                ((ObjectListView)sender).CellClick += this.olvTableList_CellClick; 
            }
        }
        
        void olvBlankList_CellClick(object sender, CellClickEventArgs e)
        {
            ((ObjectListView)sender).CellClick -= this.olvBlankList_CellClick;
            try
            {
                int mouseX = Control.MousePosition.X;
                int mouseY = Control.MousePosition.Y;
                var dataItem = ((DataItem)(e.HitTest.RowObject));
                if (dataItem == null) return;
                var childCount = dataItem.DataItemList.Count;
                if (((DataItem)e.Model).DataItemList != null)
                {
                    if (((DataItem)e.Model).DataItemList.Count == 0)
                    {
                        var curDataItem = dataItem;
                        var bookmarkName = curDataItem.DataItemId;
                        if (e.ColumnIndex == 0)
                        {
                            Document oDoc = Globals.ThisAddIn.Application.ActiveDocument;
                            if (oDoc.Bookmarks.Exists(bookmarkName))
                            {
                                object name = bookmarkName;
                                object what = Microsoft.Office.Interop.Word.WdGoToItem.wdGoToBookmark;
                                object missing = System.Reflection.Missing.Value;
                                oDoc.Application.Selection.GoTo(ref what, ref missing, ref missing, ref name);
                            }
                        } else if (e.ColumnIndex == 1)
                        { //删除
     
                            bool DelFlag = FrmForWordMainControl.FrmMainControlManager().DelBookMark(Globals.ThisAddIn.Application.ActiveDocument, bookmarkName);  
                            FrmForWordMainControl.FrmMainControlManager().SaveBlankDataItemToVariable(); 
                        }
                    }
                }
            } catch (Exception ex) { System.Diagnostics.Trace.WriteLine(ex.Message); }
            finally
            {
                ((ObjectListView)sender).CellClick += this.olvBlankList_CellClick; 
            }
        }
        
        void olvSystemList_CellClick(object sender, CellClickEventArgs e)
        {
           try
           {
            ((ObjectListView)sender).CellClick -= this.olvSystemList_CellClick;
            try
            {
                int mouseX = Control.MousePosition.X;
                int mouseY = Control.MousePosition.Y;
                var dataItem = ((DataItem)(e.HitTest.RowObject));
                if (dataItem == null) return;
                if (dataItem.DataItemList != null && dataItem.DataItemList.Count > 0) return;
                var childCount = dataItem.DataItemList.Count;
                var curDataItem = dataItem;
                var bookmarkName = curDataItem.DataItemId;
                Document oDoc = Globals.ThisAddIn.Application.ActiveDocument;
                if (((DataItem)e.Model).DataItemList != null)
                {
                    if (((DataItem)e.Model).DataItemList.Count == 0)
                    {
                        if (e.ColumnIndex == 0)
                        {
                            if (oDoc.Bookmarks.Exists(bookmarkName))
                            {
                                System.Object name = bookmarkName;
                                object what = Microsoft.Office.Interop.Word.WdGoToItem.wdGoToBookmark;
                                object missing = System.Reflection.Missing.Value;
                                oDoc.Application.Selection.GoTo(ref what, ref missing, ref missing, ref name);
                            }
                        } else if (e.ColumnIndex == 1)
                        { //删除
     
                            bool DelFlag = FrmForWordMainControl.FrmMainControlManager().DelBookMark(Globals.ThisAddIn.Application.ActiveDocument, bookmarkName); 
                            FrmForWordMainControl.FrmMainControlManager().SaveDataItemToVariable();
                        }
                    }
                }
            }
            catch (Exception ex) { System.Diagnostics.Trace.WriteLine(ex.Message); }
            finally
            {
                ((ObjectListView)sender).CellClick += this.olvSystemList_CellClick; 
            }
           }
           catch (Exception) { }
        }

        private FastObjectListView olvBlankList;
        private Panel pnlTableBKList;
        private FastObjectListView olvTableList;
        private Panel pnlSel;
        public Button btnSystem;
        private Panel pnlSystemBKList;
        private TreeListView olvSystemList;
        private FlagRendererEx frBiddingFileTreeOperator;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlBlankBKList = new Panel();
            this.olvBlankList = new FastObjectListView();
            this.pnlTableBKList = new Panel();
            this.olvTableList = new FastObjectListView();
            this.pnlSel = new Panel();
            this.btnSystem = new Button();
            this.pnlSystemBKList = new Panel();
            this.olvSystemList = new TreeListView();
            this.frBiddingFileTreeOperator = new FlagRendererEx();
            this.pnlBlankBKList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvBlankList)).BeginInit();
            this.pnlTableBKList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvTableList)).BeginInit();
            this.pnlSel.SuspendLayout();
            this.pnlSystemBKList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvSystemList)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlBlankBKList
            // 
            this.pnlBlankBKList.Controls.Add(this.olvBlankList);
            this.pnlBlankBKList.Dock = DockStyle.Fill;
            this.pnlBlankBKList.Location = new Point(0, 235);
            this.pnlBlankBKList.Name = "pnlBlankBKList";
            this.pnlBlankBKList.Size = new Size(386, 238);
            this.pnlBlankBKList.TabIndex = 0;
            // 
            // olvBlankList
            // 
            this.olvBlankList.AllowSelectNullItem = false;
            this.olvBlankList.CellEditUseWholeCell = false;
            this.olvBlankList.Dock = DockStyle.Fill;
            this.olvBlankList.HideSelection = false;
            this.olvBlankList.Location = new Point(0, 0);
            this.olvBlankList.Name = "olvBlankList";
            this.olvBlankList.ShowGroups = false;
            this.olvBlankList.Size = new Size(386, 238);
            this.olvBlankList.TabIndex = 39;
            this.olvBlankList.UseCompatibleStateImageBehavior = false;
            this.olvBlankList.View = System.Windows.Forms.View.Details;
            this.olvBlankList.VirtualMode = true;
            this.olvBlankList.CellClick += this.olvBlankList_CellClick;
            // 
            // pnlTableBKList
            // 
            this.pnlTableBKList.Controls.Add(this.olvTableList);
            this.pnlTableBKList.Dock = DockStyle.Top;
            this.pnlTableBKList.Location = new Point(0, 0);
            this.pnlTableBKList.Name = "pnlTableBKList";
            this.pnlTableBKList.Size = new Size(386, 127);
            this.pnlTableBKList.TabIndex = 1;
            // 
            // olvTableList
            // 
            this.olvTableList.AllowSelectNullItem = false;
            this.olvTableList.CellEditUseWholeCell = false;
            this.olvTableList.Dock = DockStyle.Fill;
            this.olvTableList.HideSelection = false;
            this.olvTableList.Location = new Point(0, 0);
            this.olvTableList.Name = "olvTableList";
            this.olvTableList.ShowGroups = false;
            this.olvTableList.Size = new Size(386, 127);
            this.olvTableList.TabIndex = 39;
            this.olvTableList.UseCompatibleStateImageBehavior = false;
            this.olvTableList.View = System.Windows.Forms.View.Details;
            this.olvTableList.VirtualMode = true;
            this.olvTableList.CellClick += this.olvTableList_CellClick;
            // 
            // pnlSel
            // 
            this.pnlSel.BackColor = Color.White;
            this.pnlSel.Controls.Add(this.btnSystem);
            this.pnlSel.Dock = DockStyle.Bottom;
            this.pnlSel.Location = new Point(0, 473);
            this.pnlSel.Name = "pnlSel";
            this.pnlSel.Size = new Size(386, 44);
            this.pnlSel.TabIndex = 2;
            // 
            // btnSystem
            // 
            this.btnSystem.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnSystem.BackColor = Color.FromArgb(16, 113, 223);
            this.btnSystem.Cursor = Cursors.Hand;
            this.btnSystem.FlatAppearance.BorderSize = 0;
            this.btnSystem.FlatStyle = FlatStyle.Flat;
            this.btnSystem.Font = new Font("微软雅黑", 14F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.btnSystem.ForeColor = Color.White;
            this.btnSystem.Location = new Point(262, 11);
            this.btnSystem.Name = "btnSystem";
            this.btnSystem.Size = new Size(105, 30);
            this.btnSystem.TabIndex = 14;
            this.btnSystem.Text = "全部删除";
            this.btnSystem.UseVisualStyleBackColor = false;
            this.btnSystem.Click += new EventHandler(this.btnlocal_Click);
            // 
            // pnlSystemBKList
            // 
            this.pnlSystemBKList.Controls.Add(this.olvSystemList);
            this.pnlSystemBKList.Dock = DockStyle.Top;
            this.pnlSystemBKList.Location = new Point(0, 127);
            this.pnlSystemBKList.Name = "pnlSystemBKList";
            this.pnlSystemBKList.Size = new Size(386, 108);
            this.pnlSystemBKList.TabIndex = 3;
            // 
            // olvSystemList
            // 
            this.olvSystemList.AllowSelectNullItem = false;
            this.olvSystemList.CellEditUseWholeCell = false;
            this.olvSystemList.Dock = DockStyle.Fill;
            this.olvSystemList.HideSelection = false;
            this.olvSystemList.Location = new Point(0, 0);
            this.olvSystemList.Name = "olvSystemList";
            this.olvSystemList.ShowGroups = false;
            this.olvSystemList.Size = new Size(386, 108);
            this.olvSystemList.TabIndex = 39;
            this.olvSystemList.UseCompatibleStateImageBehavior = false;
            this.olvSystemList.View = System.Windows.Forms.View.Details;
            this.olvSystemList.VirtualMode = true;
            this.olvSystemList.CellClick += this.olvSystemList_CellClick;
            // 
            // frBiddingFileTreeOperator
            // 
            this.frBiddingFileTreeOperator.Offset = new Size(3, 0);
            // 
            // UCtrlDeleteVariableList
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.pnlBlankBKList);
            this.Controls.Add(this.pnlSystemBKList);
            this.Controls.Add(this.pnlTableBKList);
            this.Controls.Add(this.pnlSel);
            this.Name = "UCtrlDeleteVariableList";
            this.Size = new Size(386, 517);
            this.pnlBlankBKList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.olvBlankList)).EndInit();
            this.pnlTableBKList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.olvTableList)).EndInit();
            this.pnlSel.ResumeLayout(false);
            this.pnlSystemBKList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.olvSystemList)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
