/*
 * Shows a tree of data items and, when the user clicks the operator cell of a leaf item, inserts a
 * bookmark for that item into the active Word document. On load only the operator column is
 * configured. The tree is filled when RefreshData or the confirm button calls
 * InitDataItemTreeList, which reads _sourceDataItemList. Rows whose id also appears in
 * _currentDocumentDataItemList are painted sky blue by the row formatter. The click handler
 * detaches itself while it runs and reattaches in finally, so a modal dialog or document call
 * cannot start a second insertion.
 */
using BookMarkManager.Model;
using BookMarkManager.Properties;
using Document = Microsoft.Office.Interop.Word.Document;
using ObjectListViewEx;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BookMarkManager.View
{
	public class UCtrlSystemBookmark : UserControl
	{
		/// <summary>
		/// Root items shown in the tree, read by InitDataItemTreeList; nothing in this class
		/// assigns it.
		/// </summary>
		private DataItemList _sourceDataItemList = null;
		/// <summary>
		/// Items already in the current document; LoadImage compares row ids against it, and null
		/// means no row is highlighted.
		/// </summary>
		private DataItemList _currentDocumentDataItemList = null;
		/// <summary>
		/// Raised by FrmLocationBookMarkList_FormClosed with that handler's own sender and
		/// arguments.
		/// </summary>
		public EventHandler CloseWindow;
		private TreeListView dataItemTreeListView;
		private OLVColumn olvDataItemName;
		private FlagRendererEx frBiddingFileTreeOperator;
		private OLVColumn olvOperator;
		private IContainer components = null;
		/// <summary>
		/// Instruction panel docked to fill; it is added to Controls before the tree, so it sits in
		/// front of the tree until button1_Click hides it.
		/// </summary>
		private Panel pnlEmpty;
		private Label label7;
		private Label label6;
		private Label label5;
		private Label label4;
		private Label label3;
		private Label label2;
		private Button button1;
		private Label label1;
		public UCtrlSystemBookmark()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Only sets up the operator column renderer; loading rows is left to RefreshData or the
		/// confirm button.
		/// </summary>
		private void UCtrlLocationBookmark_Load(object sender, EventArgs e)
		{
			this.InitDataItemTreeListView();
		}

		public void RefreshData()
		{
			this.InitDataItemTreeList();
		}
		private void InitDataItemTreeListView()
		{
			try
			{
				// Keys 1 and 2 both map to the same image; key 0 is never registered.
				this.frBiddingFileTreeOperator.Add(1, Resources.删除图标, "");
				this.frBiddingFileTreeOperator.Add(2, Resources.删除图标, "");
				this.olvOperator.Renderer = this.frBiddingFileTreeOperator;
				// Items with children get key 0, the selected leaf gets 2 and every other leaf
				// gets 1; e.g. clicking a leaf with an empty DataItemList moves it from 1 to 2.
				this.olvOperator.AspectGetter = delegate(object x)
				{
					if (x != null)
					{
						DataItem p = (DataItem)x;
						if (p.DataItemList != null && p.DataItemList.Count > 0)
						{
							return 0;
						}
					}
					if (this.dataItemTreeListView.SelectedObject == x)
					{
						return 2;
					}
					return 1;
				};
				this.dataItemTreeListView.TreeColumnRenderer.IsShowLines = false;
			}
			catch (Exception)
			{
				
			}
		}

		private void InitDataItemTreeList()
		{
			try
			{
				// Any exception here, including one from a null _sourceDataItemList, is swallowed
				// and leaves the tree as it was.
				this.dataItemTreeListView.SetObjects(_sourceDataItemList.ItemList);
				this.dataItemTreeListView.Refresh();
				this.dataItemTreeListView.RowFormatter = delegate(OLVListItem x)
				{
					this.LoadImage(x);

				};
				// An item is expandable only with a non-empty DataItemList, and ChildrenGetter
				// returns null in exactly the other cases, so the two stay consistent.
				this.dataItemTreeListView.CanExpandGetter = delegate (object x)
				{
					DataItem row = x as DataItem;
					if (row == null) return false;
					else if (row.DataItemList != null && row.DataItemList.Count > 0) return true;
					else return false;
				};
				this.dataItemTreeListView.ChildrenGetter = delegate (object x)
				{
					DataItem row = x as DataItem;
					if (row == null) return null;
					else
					{
						List<DataItem> childrenList = row.DataItemList;
						if (childrenList != null && childrenList.Count > 0) return childrenList;
						else return null;
					}
				};
			}
			catch (Exception)
			{
				
			}
		}

		/// <summary>
		/// Scans the whole current-document list for a matching DataItemId; a match turns the row
		/// sky blue, while non-matching rows keep their existing back color.
		/// </summary>
		private void LoadImage(OLVListItem x)
		{
            try
            {
                DataItem data = x.RowObject as DataItem;

                if (data != null)
                {

                    if (_currentDocumentDataItemList != null)
                    {
                        foreach (DataItem currentDataItem in _currentDocumentDataItemList.ItemList)
                        {
                            x.ImageIndex = 0;
                            if (data != null)
                            {
                                if (currentDataItem.DataItemId == data.DataItemId)
                                {
                                    x.ImageIndex = 0;
                                    x.BackColor = Color.SkyBlue;
                                }
                            }
                        }

                    }
                }
            }
            catch (Exception)
            {
            }
		}

		private void dataItemTreeListView_CellClick(object sender, CellClickEventArgs e)
		{
			// Detached for the duration of the click so nested events during the dialog or Word
			// calls do not re-enter this handler.
			this.dataItemTreeListView.CellClick -= new EventHandler<CellClickEventArgs>(this.dataItemTreeListView_CellClick);
			try
			{
                int mouseXLocation = MousePosition.X;
                int mouseYLocation = MousePosition.Y;
                //点击子节点时，生成文档书签
                DataItem currentDataItem = (DataItem)e.HitTest.RowObject;
                if (currentDataItem == null) return;
                int childCount = currentDataItem.DataItemList == null ? 0 : currentDataItem.DataItemList.Count;
				//父节点无子节点
                if (e.Model is DataItem)
                {
                    // Only leaf items continue; clicks on items with children do nothing.
                    if (((DataItem)e.Model).DataItemList == null || ((DataItem)e.Model).DataItemList.Count == 0)
                    {
                        // Column 0 is the name column; only a click in the operator column inserts
                        // a bookmark.
                        if (e.ColumnIndex == 0)
                        {
                            return;
                        }

                        DataItem currentDataItemTemp = currentDataItem;

                        Document currentDoc = Globals.ThisAddIn.Application.ActiveDocument;
                        string errorMessage = "";
                        bool blnAdded = false;

                        #region 加载文档

                        // Items with this id prefix are table items: a dialog asks for the
                        // bookmark name, and cancelling returns without any message.
                        if (currentDataItemTemp.DataItemId.StartsWith("evrovanItem_Table"))
                        {
                            FrmSetBookmarkType frmSetBookmarkType = new FrmSetBookmarkType();
                            frmSetBookmarkType.StartPosition = FormStartPosition.CenterParent;
                            DialogResult result = frmSetBookmarkType.ShowDialog(this);
                            if (result == DialogResult.OK)
                            {
                                // The current selection must contain a table; otherwise the
                                // reported error is shown and nothing is inserted.
                                if (FrmForWordMainControl.FrmMainControlManager().ExistTablesInSelection(currentDoc, out errorMessage))
                                {
                                    string errorMessageInsert = string.Empty;
                                    blnAdded = FrmForWordMainControl.FrmMainControlManager().AddBookMarkInTable(currentDoc, currentDataItemTemp.DataItemId, frmSetBookmarkType.BookmarkName, false, true, true, out errorMessageInsert, out errorMessage);
                                    // On success, a non-empty errorMessageInsert is used as the new
                                    // bookmark's name in the recorded TableInfo.
                                    if (blnAdded && !string.IsNullOrWhiteSpace(errorMessageInsert))
                                    {
                                        TableInfo tableInfo = new TableInfo();
                                        tableInfo.bookMarkName = errorMessageInsert;
                                        tableInfo.tableName = frmSetBookmarkType.BookmarkName;
                                        tableInfo.tableType = "01";
                                        tableInfo.xmlPath = string.Empty;
                                        // The TableInfoList variable is initialised by name before
                                        // the new table entry is appended to it.
                                        FrmForWordMainControl.FrmMainControlManager().InitVariableByName("TableInfoList");
                                        FrmForWordMainControl.FrmMainControlManager().AddTableItemToVariable(tableInfo);
                                    }
                                }
                                else
                                {
                                    MessageBox.Show(errorMessage);
                                    return;
                                }
                            }
                            else
                            {
                                return;
                            }
                        }
                        else
                        {
                            // Other items are bookmarked directly with their id and display name,
                            // without a dialog.
                            blnAdded = FrmForWordMainControl.FrmMainControlManager().AddBookMark(currentDoc, currentDataItemTemp.DataItemId, currentDataItemTemp.DataItemName, false, false, true, out errorMessage);
                        }
                        // On failure a message appears only if one was reported; success needs no
                        // further action here.
                        if (!blnAdded)
                        {
                            if (!string.IsNullOrEmpty(errorMessage))
                            {
                                MessageBox.Show(errorMessage);
                            }
                            return;
                        }

                        #endregion
                    }
                }
			}
			catch (Exception)
			{
				
			}
			finally
			{
				// Runs on every exit, including the early returns, so the handler is always
				// reattached.
				this.dataItemTreeListView.CellClick += new EventHandler<CellClickEventArgs>(this.dataItemTreeListView_CellClick);
			}
		}
		
		/// <summary>
		/// Shows a hand cursor over every cell to signal that cells are clickable.
		/// </summary>
		private void dataItemTreeListView_CellOver(object sender, CellOverEventArgs e)
		{
			try
			{
				((ObjectListView)sender).Cursor = Cursors.Hand;
			}
			catch (Exception)
			{
				
			}
		}

		private void dataItemTreeListView_CellToolTipShowing(object sender, ToolTipShowingEventArgs e)
		{
			// The tooltip repeats the row's main text, the item name.
			e.Text = e.Item.Text;
		}

		private void FrmLocationBookMarkList_FormClosed(object sender, FormClosedEventArgs e)
		{
			if (this.CloseWindow != null)
			{
				this.CloseWindow(sender, e);
			}
		}

		/// <summary>
		/// Hides the instruction panel to reveal the tree behind it, then loads the rows.
		/// </summary>
		private void button1_Click(object sender, EventArgs e)
		{
			this.pnlEmpty.Visible = false;
			this.InitDataItemTreeList();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Tree and instruction panel both fill the same 333 by 484 area; the tree's click, hover
		/// and tooltip handlers are wired here.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			this.dataItemTreeListView = new TreeListView();
			this.olvDataItemName = new OLVColumn();
			this.olvOperator = new OLVColumn();
			this.frBiddingFileTreeOperator = new FlagRendererEx();
			this.pnlEmpty = new Panel();
			this.label7 = new Label();
			this.label6 = new Label();
			this.label5 = new Label();
			this.label3 = new Label();
			this.label2 = new Label();
			this.button1 = new Button();
			this.label1 = new Label();
			this.label4 = new Label();
			((ISupportInitialize)(this.dataItemTreeListView)).BeginInit();
			this.pnlEmpty.SuspendLayout();
			base.SuspendLayout();
			// 
			// dataItemTreeListView
			// 
			this.dataItemTreeListView.AllColumns.Add(this.olvDataItemName);
			this.dataItemTreeListView.AllColumns.Add(this.olvOperator);
			this.dataItemTreeListView.AllowSelectNullItem = false;
			this.dataItemTreeListView.BorderStyle = BorderStyle.None;
			this.dataItemTreeListView.CellEditUseWholeCell = false;
			this.dataItemTreeListView.Columns.AddRange(new ColumnHeader[]
			{
				this.olvDataItemName,
				this.olvOperator
			});
			this.dataItemTreeListView.Cursor = Cursors.Default;
			this.dataItemTreeListView.Dock = DockStyle.Fill;
			this.dataItemTreeListView.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
			this.dataItemTreeListView.FullRowSelect = true;
			this.dataItemTreeListView.GridLineStyle.HasLeftLine = false;
			this.dataItemTreeListView.GridLineStyle.HasRightLine = false;
			this.dataItemTreeListView.GridLineStyle.HasTopLine = false;
			this.dataItemTreeListView.GridLineStyle.LineColor = Color.LightGray;
			this.dataItemTreeListView.HeaderStyle = ColumnHeaderStyle.None;
			this.dataItemTreeListView.HideSelection = false;
			this.dataItemTreeListView.Location = new Point(0, 0);
			this.dataItemTreeListView.Margin = new Padding(4);
			this.dataItemTreeListView.MultiSelect = false;
			this.dataItemTreeListView.Name = "dataItemTreeListView";
			this.dataItemTreeListView.RowHeight = 30;
			this.dataItemTreeListView.SelectedForeColor = Color.White;
			this.dataItemTreeListView.ShowCommandMenuOnRightClick = true;
			this.dataItemTreeListView.ShowGroups = false;
			this.dataItemTreeListView.ShowImagesOnSubItems = true;
			this.dataItemTreeListView.ShowItemToolTips = true;
			this.dataItemTreeListView.Size = new Size(333, 484);
			this.dataItemTreeListView.TabIndex = 35;
			this.dataItemTreeListView.UseCompatibleStateImageBehavior = false;
			this.dataItemTreeListView.View = System.Windows.Forms.View.Details;
			this.dataItemTreeListView.VirtualMode = true;
			this.dataItemTreeListView.CellClick += new EventHandler<CellClickEventArgs>(this.dataItemTreeListView_CellClick);
			this.dataItemTreeListView.CellOver += new EventHandler<CellOverEventArgs>(this.dataItemTreeListView_CellOver);
			this.dataItemTreeListView.CellToolTipShowing += new EventHandler<ToolTipShowingEventArgs>(this.dataItemTreeListView_CellToolTipShowing);
			// 
			// olvDataItemName
			// 
			this.olvDataItemName.AspectName = "DataItemName";
			this.olvDataItemName.FillsFreeSpace = true;
			this.olvDataItemName.ForeColor = Color.Empty;
			this.olvDataItemName.Text = "数据项名称";
			this.olvDataItemName.UseInitialLetterForGroup = true;
			this.olvDataItemName.Width = 280;
			// 
			// olvOperator
			// 
			this.olvOperator.ForeColor = Color.Empty;
			this.olvOperator.HeaderTextAlign = new HorizontalAlignment?(HorizontalAlignment.Center);
			this.olvOperator.Text = "属性";
			this.olvOperator.TextAlign = HorizontalAlignment.Center;
			this.olvOperator.Width = 50;
			// 
			// frBiddingFileTreeOperator
			// 
			this.frBiddingFileTreeOperator.Offset = new Size(3, 0);
			// 
			// pnlEmpty
			// 
			this.pnlEmpty.Controls.Add(this.label7);
			this.pnlEmpty.Controls.Add(this.label6);
			this.pnlEmpty.Controls.Add(this.label5);
			this.pnlEmpty.Controls.Add(this.label4);
			this.pnlEmpty.Controls.Add(this.label3);
			this.pnlEmpty.Controls.Add(this.label2);
			this.pnlEmpty.Controls.Add(this.button1);
			this.pnlEmpty.Controls.Add(this.label1);
			this.pnlEmpty.Dock = DockStyle.Fill;
			this.pnlEmpty.Location = new Point(0, 0);
			this.pnlEmpty.Margin = new Padding(4);
			this.pnlEmpty.Name = "pnlEmpty";
			this.pnlEmpty.Size = new Size(333, 484);
			this.pnlEmpty.TabIndex = 48;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new Point(41, 76);
			this.label7.Name = "label7";
			this.label7.Size = new Size(225, 15);
			this.label7.TabIndex = 7;
			this.label7.Text = "书签名称右侧的“+”插入书签。";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new Point(17, 49);
			this.label6.Name = "label6";
			this.label6.Size = new Size(240, 15);
			this.label6.TabIndex = 6;
			this.label6.Text = "1、选择插入书签变量的位置，点击";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new Point(18, 135);
			this.label5.Name = "label5";
			this.label5.Size = new Size(172, 15);
			this.label5.TabIndex = 5;
			this.label5.Text = "点击将会定位到书签位置";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new Point(18, 22);
			this.label3.Name = "label3";
			this.label3.Size = new Size(82, 15);
			this.label3.TabIndex = 3;
			this.label3.Text = "使用说明：";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new Point(134, 171);
			this.label2.Name = "label2";
			this.label2.Size = new Size(127, 15);
			this.label2.TabIndex = 2;
			this.label2.Text = "，加载位置书签。";
			// 
			// button1
			// 
			this.button1.Location = new Point(58, 167);
			this.button1.Name = "button1";
			this.button1.Size = new Size(75, 23);
			this.button1.TabIndex = 1;
			this.button1.Text = "确认";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new EventHandler(this.button1_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new Point(18, 171);
			this.label1.Name = "label1";
			this.label1.Size = new Size(37, 15);
			this.label1.TabIndex = 0;
			this.label1.Text = "点击";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new Point(18, 106);
			this.label4.Name = "label4";
			this.label4.Size = new Size(225, 15);
			this.label4.TabIndex = 4;
			this.label4.Text = "2、位置书签只能插入一次，再次";
			// 
			// UCtrlLocationBookmark
			// 
			base.AutoScaleDimensions = new SizeF(8f, 15f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.pnlEmpty);
			base.Controls.Add(this.dataItemTreeListView);
			base.Name = "UCtrlLocationBookmark";
			base.Size = new Size(333, 484);
			base.Load += new EventHandler(this.UCtrlLocationBookmark_Load);
			((ISupportInitialize)(this.dataItemTreeListView)).EndInit();
			this.pnlEmpty.ResumeLayout(false);
			this.pnlEmpty.PerformLayout();
			base.ResumeLayout(false);
		}
	}
}
