/*
 * Builds two SourceGrid tables from XML layout files and handles the clicks and edits on their
 * cells. ImportData reads rowCount and columnCount from the root element, then reads one child
 * element per row whose children describe cells. Row 0 cells carry a GridHeaderAttribute tag, and
 * body rows read that tag to get their column's alignment and to see whether the column is a code
 * column. In purchase mode, when the subject table type is null or "00", a details column is
 * appended; btn_Click then finds or creates a sub-item, copies templates for new items through
 * CopyFiles, stores its PackId in column 0's Tag and opens a modal editor. ImportTotalPriceData
 * fills the total price grid in a similar way, and BtnNext_Click saves everything and then calls
 * Finish.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using SourceGrid;
using SourceGrid.Cells;
using SourceGrid.Cells.Controllers;
using SourceGrid.Cells.Editors;
using SourceGrid.Cells.Views;
using Comm.Library;
using Comm.Controls.Asynchronous;
using System.IO;
using WELRITEC.BidOpeningList.Common;
using Aspose.Words;
using WELRITEC.BidOpeningList.Controls;
using WELRITEC.BaseLibrary;
using WELRITEC.BidPriceLibrary;
using WELRITEC.BidPriceLibrary.Model;
using Aspose.Words.Drawing.Ole;
using Comm.Controls.VCL;

namespace WELRITEC.BidOpeningList
{
    public partial class FrmMulBidOpeningListEditTable : Form
    {
        /// <summary>
        /// Lays out gridMulPrice from the XML file at filePath. Only a missing file reaches the
        /// caller as an exception. Any later failure is logged, which can leave the grid partly
        /// built, and DrawGridLine still runs in the finally block.
        /// </summary>
        public void ImportData(string filePath)
        {
            // This check sits outside the try block, so it is the one failure the caller sees.
            // Parse errors and other failures further down are caught and logged instead.
            if (!System.IO.File.Exists(filePath))
            {
                throw new Exception("未找到数据文件，请确认文件路径是否正确！");
            }
            try
            {
                //创建XMLDoc
                XmlDocument xdoc = new XmlDocument();
                // The four index lists are replaced on each import rather than cleared, so no
                // indexes carry over from an earlier file. Of the four, this method fills only
                // titleRowsIndex.
                autoAddColumnsIndex = new List<int>();
                imageColumnsIndex = new List<int>();
                editColsIndex = new List<int>();
                titleRowsIndex = new List<int>();

                //从本地加载xml
                xdoc.Load(filePath);
                //grid宽度
                this.gridMulPrice.Width = this.pnlSelItemBottom.Width - 30;
                this.gridMulPrice.BackColor = Color.White;
                this.gridMulPrice.BorderStyle = BorderStyle.Fixed3D;
                this.gridMulPrice.SelectionMode = GridSelectionMode.Cell;

                // GetAttribute returns an empty string when an attribute is absent, and
                // Convert.ToInt32 of an empty string throws a FormatException. A root element
                // without these attributes therefore ends the import in the catch block below.
                int rowCount = Convert.ToInt32(xdoc.DocumentElement.GetAttribute("rowCount"));
                int columnCount = Convert.ToInt32(xdoc.DocumentElement.GetAttribute("columnCount"));
                // In this mode one extra column is reserved at index columnCount for the details
                // cell, and all columns, that one included, become fixed. Example: columnCount 5
                // gives 6 grid columns, where columns 0 to 4 come from the XML and column 5 holds
                // the details cells.
                if (Consts.IsPurchase && (this._bidPriceTableItemInfo.SubjectItemPriceTableType == null || this._bidPriceTableItemInfo.SubjectItemPriceTableType == "00"))
                {
                    gridMulPrice.Redim(rowCount, columnCount + 1);
                    gridMulPrice.FixedColumns = columnCount + 1;
                }
                else
                {
                    gridMulPrice.Redim(rowCount, columnCount);
                }

                try
                {
                    // The box is checked only when the attribute is exactly "true", and the
                    // comparison is case-sensitive. A missing attribute reads as an empty string
                    // and leaves the box unchecked.
                    string attr = xdoc.DocumentElement.GetAttribute("forbidAddNewRow");
                    if (string.Equals(attr, "true"))
                    {
                        this.cbForbidAddNewRow.Checked = true;
                    }
                    else
                    {
                        this.cbForbidAddNewRow.Checked = false;
                    }
                }
                catch
                {
                    this.cbForbidAddNewRow.Checked = false;
                }
                // Sorting is turned off so that row positions keep matching the XML row order. The
                // loop below and btn_Click both address rows by that position.
                gridMulPrice.EnableSort = false;

                // Row i is the root's i-th child node, so the root needs at least rowCount child
                // nodes. If it has fewer, the null node throws and the import stops in the catch
                // block.
                for (int i = 0; i < rowCount; i++)
                {
                    // The isTitle and height attributes are required on every row element. If
                    // either is missing, an exception ends the import.
                    bool isTitle = bool.Parse(xdoc.DocumentElement.ChildNodes[i].Attributes["isTitle"].Value);
                    int rowH = int.Parse(xdoc.DocumentElement.ChildNodes[i].Attributes["height"].Value);
                    // _isCanFillRow is overwritten by every row that carries the attribute, so the
                    // last such row decides its value.
                    if (xdoc.DocumentElement.ChildNodes[i].Attributes["isCanFillRow"] != null) //是否固定行
                    {
                        _isCanFillRow = xdoc.DocumentElement.ChildNodes[i].Attributes["isCanFillRow"].Value;
                    }
                    gridMulPrice.Rows[i].Height = rowH;
                    XmlNode cItem = xdoc.DocumentElement.ChildNodes[i];
                    // The XML cell index moves separately from j. Grid positions that already hold
                    // a cell are skipped without using up an XML cell element, so a row lists only
                    // the cells that begin at free positions.
                    int tempChildNodesIndex = 0;//同一行记录个数计数器
                    // isGNPNCode follows the column being read. isGNPNCodeForBody becomes true
                    // once an empty cell is found in a code column, and it stays true for the rest
                    // of the row. It decides whether the row gets an edit button.
                    bool isGNPNCode = false;//是否为项目编码
                    bool isGNPNCodeForBody = false;//表体是否为项目编码
                    for (int j = 0; j < columnCount; j++)
                    {
                        if (gridMulPrice[i, j] != null)
                        {
                            continue;
                        }
                        // A title row is added to titleRowsIndex once, at its first free position;
                        // the Contains check stops a second entry.
                        if (isTitle)
                        {
                            if (!titleRowsIndex.Contains(i))
                            {
                                titleRowsIndex.Add(i);
                            }
                        }
                        // XmlNodeList returns null for an index past its end. When a row has fewer
                        // cell elements than free positions, the remaining positions stay empty.
                        if (cItem.ChildNodes[tempChildNodesIndex] != null)
                        {
                            //建立cell
                            int spanRows = Convert.ToInt32(cItem.ChildNodes[tempChildNodesIndex].Attributes["rowspan"].Value);
                            int spanColumns = Convert.ToInt32(cItem.ChildNodes[tempChildNodesIndex].Attributes["colspan"].Value);
                            string dataContext = cItem.ChildNodes[tempChildNodesIndex].InnerText;

                            SourceGrid.Cells.Cell cell = null;
                            //添加表头
                            cell = isTitle ? new SourceGrid.Cells.ColumnHeader() : new SourceGrid.Cells.Cell();
                            gridMulPrice[i, j] = cell;
                            SourceGrid.Cells.Views.Cell cellView = new SourceGrid.Cells.Views.Cell();
                            cellView.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
                            //表头特性
                            if (i < 1)
                            {
                                //判断表头是否可编辑
                                GridHeaderAttribute header = new GridHeaderAttribute();
                                // Only row 0 builds a GridHeaderAttribute. Missing attributes fall
                                // back to: editable, needs fill, not visible, type "string", not
                                // required, column type "normal", and centered header and content.
                                header.IsEdit = (cItem.ChildNodes[tempChildNodesIndex].Attributes["isEdit"] != null) ? cItem.ChildNodes[tempChildNodesIndex].Attributes["isEdit"].Value : "true";
                                header.IsNeedFill = (cItem.ChildNodes[tempChildNodesIndex].Attributes["isNeedFill"] != null) ? cItem.ChildNodes[tempChildNodesIndex].Attributes["isNeedFill"].Value : "true";
                                header.IsVisible = (cItem.ChildNodes[tempChildNodesIndex].Attributes["isVisible"] != null) ? cItem.ChildNodes[tempChildNodesIndex].Attributes["isVisible"].Value : "false";
                                header.Type = (cItem.ChildNodes[tempChildNodesIndex].Attributes["type"] != null) ? cItem.ChildNodes[tempChildNodesIndex].Attributes["type"].Value : "string";
                                header.IsMust = (cItem.ChildNodes[tempChildNodesIndex].Attributes["isMust"] != null) ? cItem.ChildNodes[tempChildNodesIndex].Attributes["isMust"].Value : "false";
                                header.ColType = (cItem.ChildNodes[tempChildNodesIndex].Attributes["colType"] != null) ? cItem.ChildNodes[tempChildNodesIndex].Attributes["colType"].Value : "normal";
                                header.ColHeaderAlignment = (cItem.ChildNodes[tempChildNodesIndex].Attributes["colHeaderAlignment"] != null) ? cItem.ChildNodes[tempChildNodesIndex].Attributes["colHeaderAlignment"].Value : "alignmentCenter";
                                header.ContentAlignment = (cItem.ChildNodes[tempChildNodesIndex].Attributes["contentAlignment"] != null) ? cItem.ChildNodes[tempChildNodesIndex].Attributes["contentAlignment"].Value : "alignmentCenter";

                                // Body rows read this tag from row 0 in the same column, so row 0
                                // has to be built before any body row.
                                gridMulPrice[i, j].Tag = header;
                                // Column types are compared case-insensitively. The price,
                                // singlePrice and number types each add their own icon, and
                                // GNPcode marks the column as a code column.
                                if (header.ColType.ToLower().Equals("price")) //单价可输入类型
                                {
                                    gridMulPrice[i, j].Image = WELRITEC.BiddingFileMaker.BidOpeningList.Properties.Resources.price;
                                }
                                if (header.ColType.ToLower().Equals("singlePrice".ToLower())) //单价可输入类型
                                {
                                    gridMulPrice[i, j].Image = WELRITEC.BiddingFileMaker.BidOpeningList.Properties.Resources.singlePrice;
                                }
                                if (header.ColType.ToLower().Equals("number".ToLower())) //数量可输入类型
                                {
                                    gridMulPrice[i, j].Image = WELRITEC.BiddingFileMaker.BidOpeningList.Properties.Resources.number;
                                }
                                if (header.ColType.ToLower().Equals("GNPcode".ToLower())) //项目编码
                                {
                                    isGNPNCode = true;
                                }
                                #region 是否对齐
                                // Any header alignment value other than left or right leaves the
                                // header text centered.
                                if (header.ColHeaderAlignment == "alignmentLeft")
                                {
                                    cellView.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleLeft;
                                }
                                else if (header.ColHeaderAlignment == "alignmentRight")
                                {
                                    cellView.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleRight;
                                }
                                #endregion
                                string cellTypeValueForHeader = "";
                                if (cItem.ChildNodes[tempChildNodesIndex] != null && cItem.ChildNodes[tempChildNodesIndex].Attributes["cellType"] != null)
                                {
                                    cellTypeValueForHeader = cItem.ChildNodes[tempChildNodesIndex].Attributes["cellType"].Value;
                                }
                                // A hiddenCell header collapses its whole column to width 0. Every
                                // other header must carry a width given as a percent.
                                if (!string.IsNullOrEmpty(cellTypeValueForHeader)
                                    && cellTypeValueForHeader.ToLower() == "hiddenCell".ToLower())
                                {
                                    //如果为隐藏cell，则需将其宽度至0，可见性至false
                                    gridMulPrice[i, j].Column.Width = 0;
                                    gridMulPrice[i, j].Column.Visible = false;
                                }
                                else
                                {
                                    //宽度
                                    int width = Convert.ToInt32(cItem.ChildNodes[tempChildNodesIndex].Attributes["width"].Value.Replace("%", ""));
                                    // Integer arithmetic truncates the result. Example: a panel
                                    // 1000 wide gives a grid width of 970, and "20%" gives 970 *
                                    // 20 / 100 = 194 pixels.
                                    gridMulPrice[i, j].Column.Width = this.gridMulPrice.Width * width / 100;
                                }
                            }
                            else
                            {
                                //当为表体记录时，需取出当前列的项目编码
                                if (gridMulPrice[0, j].Tag != null)
                                {
                                    // Body cells take their content alignment from the header tag
                                    // of their column. When row 0 has no tag in this column, the
                                    // cell stays centered and the code flags keep their earlier
                                    // values.
                                    GridHeaderAttribute gridHeaderEntity = gridMulPrice[0, j].Tag as GridHeaderAttribute;
                                    #region 是否对齐
                                    if (gridHeaderEntity.ContentAlignment == "alignmentLeft")
                                    {
                                        cellView.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleLeft;
                                    }
                                    else if (gridHeaderEntity.ContentAlignment == "alignmentRight")
                                    {
                                        cellView.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleRight;
                                    }
                                    #endregion
                                    if (gridHeaderEntity.ColType.ToLower().Equals("GNPcode".ToLower())) //项目编码
                                    {
                                        isGNPNCode = true;
                                    }
                                    else
                                    {
                                        isGNPNCode = false;
                                    }
                                    // A blank or whitespace-only value in a code column marks the
                                    // row as needing the edit button in the details column.
                                    if (isGNPNCode)
                                    {
                                        if (string.IsNullOrEmpty(dataContext.Trim()))
                                        {
                                            isGNPNCodeForBody = true;
                                        }
                                    }
                                }
                            }
                            //文本编辑框
                            SourceGrid.Cells.Editors.TextBox tbTextEditor = new SourceGrid.Cells.Editors.TextBox(typeof(string));
                            // Each cell gets its own TextBox editor. Every change to its text
                            // raises Control_TextChanged, and SingleClick starts editing on the
                            // first click.
                            tbTextEditor.Control.TextChanged += Control_TextChanged;
                            cell.Editor = tbTextEditor;
                            cell.Editor.EditableMode = SourceGrid.EditableMode.SingleClick;
                            cell.Value = dataContext;
                            // The value and span are applied after the cell has been placed in the
                            // grid at [i, j].
                            cell.SetSpan(spanRows, spanColumns);

                            cellView.WordWrap = true;
                            cell.View = cellView;

                            // Cells without a cellType attribute become "defaultCell". A
                            // "totalPriceCell" also gets the price icon.
                            string cellType = "";
                            if (cItem.ChildNodes[tempChildNodesIndex] != null && cItem.ChildNodes[tempChildNodesIndex].Attributes["cellType"] != null)
                            {
                                cellType = cItem.ChildNodes[tempChildNodesIndex].Attributes["cellType"].Value;
                            }
                            if (!string.IsNullOrEmpty(cellType))
                            {
                                cell.CellType = cellType;
                                if (cellType == "totalPriceCell")
                                {
                                    cell.Image = WELRITEC.BiddingFileMaker.BidOpeningList.Properties.Resources.price;
                                }
                            }
                            else
                            {
                                cell.CellType = "defaultCell";
                            }

                            #region 设置每行的数据类型,以便过滤数据使用
                            // Every cell has its own view, so the background colors set here
                            // affect only that cell. A row without a rowType becomes the header
                            // type at row 0 and the data type elsewhere, and in that case no color
                            // is set.
                            string rowType = "";
                            if (xdoc.DocumentElement.ChildNodes[i].Attributes["rowType"] != null)
                            {
                                rowType = xdoc.DocumentElement.ChildNodes[i].Attributes["rowType"].Value;
                            }
                            if (!string.IsNullOrEmpty(rowType))
                            {
                                cell.RowType = rowType;
                                if (rowType == this._totalPriceTypeStr)
                                {
                                    cell.View.BackColor = this.subtotalRowColor;
                                }
                                else if (rowType == this._dataTypeStr)
                                {
                                    cell.View.BackColor = this.dataRowColor;
                                }
                            }
                            else
                            {
                                if (i == 0)
                                {
                                    cell.RowType = this._headerTypeStr;
                                }
                                else
                                {
                                    cell.RowType = this._dataTypeStr;
                                }
                            }
                            #endregion

                            // The index advances only after a cell is placed, so it stays in step
                            // with the cell elements of this row.
                            tempChildNodesIndex++;
                        }
                    }
                    // The details column is built once per row, after the XML cells. Title rows
                    // get a white header cell, and body rows get either an edit button or an empty
                    // cell.
                    if (Consts.IsPurchase && (this._bidPriceTableItemInfo.SubjectItemPriceTableType == null || this._bidPriceTableItemInfo.SubjectItemPriceTableType == "00"))
                    {
                        SourceGrid.Cells.Cell oneLastCell = null;
                        if (isTitle)
                        {
                            oneLastCell = new SourceGrid.Cells.ColumnHeader("查看明细");
                            SourceGrid.Cells.Views.Cell cellView = new SourceGrid.Cells.Views.Cell();
                            cellView.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
                            cellView.BackColor = System.Drawing.Color.White;
                            cellView.ForeColor = System.Drawing.Color.Black;
                            oneLastCell.View = cellView;
                        }
                        else
                        {
                            // The row's subjectTableID goes into column 0's Tag. btn_Click reads
                            // that Tag to find the sub-table already linked to this row.
                            if (xdoc.DocumentElement.ChildNodes[i].Attributes["subjectTableID"] != null)
                            {
                                string subjectTableID = xdoc.DocumentElement.ChildNodes[i].Attributes["subjectTableID"].Value;
                                gridMulPrice[i, 0].Tag = subjectTableID;
                            }
                            if (isGNPNCodeForBody)
                            {
                                // A CustomEvents controller sends clicks on this cell to
                                // btn_Click, and the editor is disabled so the button text cannot
                                // be edited.
                                oneLastCell = new SourceGrid.Cells.Cell("编辑", typeof(string));
                                SourceGrid.Cells.Controllers.CustomEvents click = new SourceGrid.Cells.Controllers.CustomEvents();
                                click.Click += new EventHandler(btn_Click);
                                oneLastCell.AddController(click);
                                oneLastCell.CellType = "button";
                                oneLastCell.Editor.EnableEdit = false;
                            }
                            else
                            {
                                oneLastCell = new SourceGrid.Cells.Cell();
                            }
                            SourceGrid.Cells.Views.Cell cellView = new SourceGrid.Cells.Views.Cell();
                            cellView.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
                            cellView.BackColor = System.Drawing.Color.White;
                            cellView.ForeColor = System.Drawing.Color.RoyalBlue;
                            oneLastCell.View = cellView;
                        }
                        oneLastCell.CellType = "subjectDetails";
                        gridMulPrice[i, columnCount] = oneLastCell;
                        // The details column is set to 100 pixels wide, and this is repeated on
                        // every row.
                        this.gridMulPrice[i, columnCount].Column.Width = 100;
                    }
                }
                //将表格放到panel最前面
                this.gridMulPrice.BringToFront();
            }
            catch (Exception exception)
            {
                // Failures are logged rather than rethrown, so the form keeps whatever rows were
                // built before the error.
                LogHelper.WriteLog("初始化表格数据出错！", exception);
            }
            finally
            {
                DrawGridLine();
            }
        }

        /// <summary>
        /// 按扭点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Click(object sender, EventArgs e)
        {
            // sender is the CellContext of the clicked button cell, and header-row clicks are
            // ignored. Column 0's Tag links the row to a sub-item by PackId. When the row has no
            // link, or the PackId is not found, a new sub-item is created and its template files
            // are copied. The PackId is written back to the row and the item is opened in a modal
            // FrmCreateOpeningList.
            try
            {
                if (sender != null)
                {
                    SourceGrid.CellContext context = (SourceGrid.CellContext)sender;
                    if (context.Position.Row < 1)
                    {
                        return;
                    }
                    // This Tag is set either from subjectTableID during import or by an earlier
                    // click on the same row.
                    string subjectTableID = (string)gridMulPrice[context.Position.Row, 0].Tag;
                    // A list that is null or empty is replaced by a new list before any item is
                    // added.
                    if (_bidPriceTableItemInfo.SubjectSubItem == null || _bidPriceTableItemInfo.SubjectSubItem.Count == 0)
                    {
                        _bidPriceTableItemInfo.SubjectSubItem = new List<BidPriceTableItemInfo>();
                    }
                    BidPriceTableItemInfo infoItem = null;
                    if (string.IsNullOrEmpty(subjectTableID))
                    {
                        //为单位工程增加明细表
                        infoItem = new BidPriceTableItemInfo() { PackId = Guid.NewGuid().ToString("N"), PriceTableType = "03", HasLoadingData = "00", Name = (string)gridMulPrice[context.Position.Row, 1].Value, TableName = (string)gridMulPrice[context.Position.Row, 1].Value, SubjectItemPriceTableType = "01", SubjectPriceTableType = "00" };
                        // The template files are copied before the item is added, so its files
                        // exist under its own file names by the time the editor opens it.
                        CopyFiles(infoItem);
                        _bidPriceTableItemInfo.SubjectSubItem.Add(infoItem);
                    }
                    else
                    {
                        // Find returns the first sub-item whose PackId equals the stored ID, or
                        // null when there is none.
                        infoItem = _bidPriceTableItemInfo.SubjectSubItem.Find(delegate (BidPriceTableItemInfo item)
                        {
                            if (item.PackId == subjectTableID)
                            {
                                return true;
                            }
                            return false;
                        });
                    }
                    // An ID that no longer matches any sub-item leads to a new item, built the
                    // same way as an item for a row with no ID.
                    if (infoItem == null)
                    {
                        //为单位工程增加明细表
                        infoItem = new BidPriceTableItemInfo() { PackId = Guid.NewGuid().ToString("N"), PriceTableType = "03", HasLoadingData = "00", Name = (string)gridMulPrice[context.Position.Row, 1].Value, TableName = (string)gridMulPrice[context.Position.Row, 1].Value, SubjectItemPriceTableType = "01", SubjectPriceTableType = "00" };
                        CopyFiles(infoItem);
                        _bidPriceTableItemInfo.SubjectSubItem.Add(infoItem);
                    }
                    // Writing the PackId back means the next click on this row finds this item
                    // instead of creating another one.
                    gridMulPrice[context.Position.Row, 0].Tag = infoItem.PackId;
                    FrmCreateOpeningList frm = new FrmCreateOpeningList(infoItem);
                    // Removing the handler before adding it leaves exactly one subscription on
                    // this form instance.
                    frm.OpeningListEditFinishEvent -= new FinishBidOpeningList(frmCreateOpeningList_OpeningListEditFinishEvent);
                    frm.OpeningListEditFinishEvent += new FinishBidOpeningList(frmCreateOpeningList_OpeningListEditFinishEvent);
                    // ShowDialog blocks until the editor closes, and the finish event can fire
                    // while it is open. The form is disposed after it closes.
                    frm.ShowDialog();
                    frm.Dispose();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Copies the fixed-name template files from Consts.PurchaseMulPriceTemplatePath into
        /// Consts.BidOpeningEditPath, under the file names held by the item. Each copy happens only
        /// when its template exists and overwrites any file already there. A missing template is
        /// skipped silently, and copy errors are rethrown to btn_Click.
        /// </summary>
        private void CopyFiles(BidPriceTableItemInfo _bpti)
        {
            try
            {
                // The destination names come from the item's file-name properties. A new item's
                // file set therefore follows from its PackId only as far as those properties do.
                string strDestinationXmlPath = Path.Combine(Consts.BidOpeningEditPath, _bpti.MulPriceItemXmlFileName);
                string strDestinationHtmlPath = Path.Combine(Consts.BidOpeningEditPath, _bpti.PriceTableHtmlFileName);
                string strDestinationGridXmlPath = Path.Combine(Consts.BidOpeningEditPath, _bpti.MulPriceGridXMLFileName);
                string strDestinationTotalPriceXMLPath = Path.Combine(Consts.BidOpeningEditPath, _bpti.MulTotalPriceGridXMLFileName);
                string strDestinationDocPath = Path.Combine(Consts.BidOpeningEditPath, _bpti.PriceTableDocFileName);

                string templatePath = Consts.PurchaseMulPriceTemplatePath;
                string sourceXmlPath = Path.Combine(templatePath, "MulPriceFileItem.xml");
                string sourceHtmlPath = Path.Combine(templatePath, "MulPrice.htm");
                string sourceGridXml = Path.Combine(templatePath, "MulPrice.xml");
                string sourceTotalGridXml = Path.Combine(templatePath, "MulTotalPriceGrid.xml");

                string sourceDocPath = Path.Combine(templatePath, "MulPrice.doc");
                if (File.Exists(sourceXmlPath))
                {
                    File.Copy(sourceXmlPath, strDestinationXmlPath, true);
                }
                if (File.Exists(sourceHtmlPath))
                {
                    File.Copy(sourceHtmlPath, strDestinationHtmlPath, true);
                }
                if (File.Exists(sourceGridXml))
                {
                    File.Copy(sourceGridXml, strDestinationGridXmlPath, true);
                }
                if (File.Exists(sourceTotalGridXml))
                {
                    File.Copy(sourceTotalGridXml, strDestinationTotalPriceXMLPath, true);
                }
                if (File.Exists(sourceTotalGridXml))
                {
                    File.Copy(sourceTotalGridXml, strDestinationTotalPriceXMLPath, true);
                }
                // Copies the doc template to the doc path whenever it exists.
                if (File.Exists(sourceDocPath)) //复制doc文件
                {
                    File.Copy(sourceDocPath, strDestinationDocPath, true);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Runs when the detail editor reports that it has finished. It updates the pack's price
        /// table type, saves the index, and then calls DeleteExistFilesByID with the same pack ID,
        /// in that order.
        /// </summary>
        private void frmCreateOpeningList_OpeningListEditFinishEvent(string packId, string priceFileType)
        {
            FrmMainControl.Manager.UpdatePackBidPriceTableTypeInfo(packId, priceFileType);
            FrmMainControl.Manager.SaveBidPriceTableIndex();
            FrmMainControl.Manager.DeleteExistFilesByID(packId);
        }

        #region 导入合计表数据
        /// <summary>
        /// Lays out gridMulTotalPrice from the XML file at filePath. Unlike ImportData, it
        /// addresses cell elements directly by column index, tags every cell with a
        /// GridHeaderAttribute, adds no details column, and does not draw grid lines.
        /// </summary>
        public void ImportTotalPriceData(string filePath)
        {
            if (!System.IO.File.Exists(filePath))
            {
                // A missing file throws to the caller, while later failures are logged in the
                // catch block below.
                throw new Exception("未找到数据文件，请确认文件路径是否正确！");
            }
            try
            {
                //创建XMLDoc
                XmlDocument xdoc = new XmlDocument();
                // This list is rebuilt on each import and collects the column indexes of cells
                // marked isTitle.
                totalPriceTitleColumnIndex = new List<int>();

                //从本地加载xml
                xdoc.Load(filePath);
                //grid宽度
                this.gridMulTotalPrice.Width = this.panelExTotalPrice.Width - 30;
                this.gridMulTotalPrice.BackColor = Color.White;
                this.gridMulTotalPrice.BorderStyle = BorderStyle.FixedSingle;
                this.gridMulTotalPrice.SelectionMode = GridSelectionMode.Cell;

                int rowCount = Convert.ToInt32(xdoc.DocumentElement.GetAttribute("rowCount"));
                int columnCount = Convert.ToInt32(xdoc.DocumentElement.GetAttribute("columnCount"));
                // The grid takes exactly the XML column count, with no extra column in any mode.
                gridMulTotalPrice.Redim(rowCount, columnCount);

                gridMulTotalPrice.EnableSort = false;
                for (int i = 0; i < rowCount; i++)
                {
                    int rowH = int.Parse(xdoc.DocumentElement.ChildNodes[i].Attributes["height"].Value);
                    gridMulTotalPrice.Rows[i].Height = rowH;
                    // Row i is the root's i-th child node and must carry a height attribute.
                    XmlNode cItem = xdoc.DocumentElement.ChildNodes[i];
                    for (int j = 0; j < columnCount; j++)
                    {
                        if (gridMulTotalPrice[i, j] != null)
                        {
                            continue;
                        }
                        // Cell elements are taken by column index j. Each row element therefore
                        // needs a child at every column index where a cell starts, and a missing
                        // child throws and ends the import.
                        int spanRows = Convert.ToInt32(cItem.ChildNodes[j].Attributes["rowspan"].Value);
                        int spanColumns = Convert.ToInt32(cItem.ChildNodes[j].Attributes["colspan"].Value);
                        // isTitle is read per cell in this table, and any column that holds a
                        // title cell in any row is recorded once.
                        bool isTitle = bool.Parse(cItem.ChildNodes[j].Attributes["isTitle"].Value);
                        if (isTitle)
                        {
                            if (!totalPriceTitleColumnIndex.Contains(j))
                            {
                                totalPriceTitleColumnIndex.Add(j);
                            }
                        }
                        string dataContext = cItem.ChildNodes[j].InnerText;

                        SourceGrid.Cells.Cell cell = null;
                        //添加表头
                        if (i < 1)
                        {
                            // Header cells here depend only on being in row 0, not on isTitle.
                            cell = new SourceGrid.Cells.ColumnHeader();
                        }
                        else
                        {
                            cell = new SourceGrid.Cells.Cell();
                        }
                        gridMulTotalPrice[i, j] = cell;
                        SourceGrid.Cells.Views.Cell cellView = new SourceGrid.Cells.Views.Cell();
                        cellView.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
                        //表头特性
                        if (i < 1)
                        {
                            // The width is read from row 0's j-th cell as a percent, minus one
                            // pixel. Example: a grid width of 970 and "25%" give 970 * 25 / 100 -
                            // 1 = 241.
                            int width = Convert.ToInt32(xdoc.DocumentElement.ChildNodes[0].ChildNodes[j].Attributes["width"].Value.Replace("%", ""));
                            gridMulTotalPrice[i, j].Column.Width = this.gridMulTotalPrice.Width * width / 100 - 1;
                        }
                        // Every cell, body cells included, gets its own GridHeaderAttribute with
                        // the same defaults as in ImportData.
                        GridHeaderAttribute header = new GridHeaderAttribute();
                        header.IsEdit = (cItem.ChildNodes[j].Attributes["isEdit"] != null) ? cItem.ChildNodes[j].Attributes["isEdit"].Value : "true";
                        header.IsNeedFill = (cItem.ChildNodes[j].Attributes["isNeedFill"] != null) ? cItem.ChildNodes[j].Attributes["isNeedFill"].Value : "true";
                        header.IsVisible = (cItem.ChildNodes[j].Attributes["IsVisible"] != null) ? cItem.ChildNodes[j].Attributes["IsVisible"].Value : "false";
                        header.Type = (cItem.ChildNodes[j].Attributes["type"] != null) ? cItem.ChildNodes[j].Attributes["type"].Value : "string";
                        header.IsMust = (cItem.ChildNodes[j].Attributes["isMust"] != null) ? cItem.ChildNodes[j].Attributes["isMust"].Value : "false";
                        header.ColType = (cItem.ChildNodes[j].Attributes["colType"] != null) ? cItem.ChildNodes[j].Attributes["colType"].Value : "normal";
                        header.ColHeaderAlignment = (cItem.ChildNodes[j].Attributes["colHeaderAlignment"] != null) ? cItem.ChildNodes[j].Attributes["colHeaderAlignment"].Value : "alignmentCenter";
                        header.ContentAlignment = (cItem.ChildNodes[j].Attributes["contentAlignment"] != null) ? cItem.ChildNodes[j].Attributes["contentAlignment"].Value : "alignmentCenter";
                        gridMulTotalPrice[i, j].Tag = header;
                        // Only the totalPrice column type gets an icon in this grid.
                        if (header.ColType.ToLower().Equals("totalPrice".ToLower())) //合价可输入类型
                        {
                            gridMulTotalPrice[i, j].Image = WELRITEC.BiddingFileMaker.BidOpeningList.Properties.Resources.price;
                        }
                        #region 是否对齐
                        if (header.ColHeaderAlignment == "alignmentLeft")
                        {
                            cellView.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleLeft;
                        }
                        else if (header.ColHeaderAlignment == "alignmentRight")
                        {
                            cellView.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleRight;
                        }
                        #endregion
                        //文本编辑框
                        EditorBase tbTextEditor = new SourceGrid.Cells.Editors.TextBox(typeof(string));
                        cell.Editor = tbTextEditor;
                        cell.Editor.EditableMode = SourceGrid.EditableMode.SingleClick;
                        cell.Value = dataContext;
                        cell.SetSpan(spanRows, spanColumns);

                        cellView.WordWrap = true;
                        cell.View = cellView;

                        string cellType = "";
                        if (cItem.ChildNodes[j] != null && cItem.ChildNodes[j].Attributes["cellType"] != null)
                        {
                            cellType = cItem.ChildNodes[j].Attributes["cellType"].Value;
                        }
                        if (!string.IsNullOrEmpty(cellType))
                        {
                            cell.CellType = cellType;
                            if (cellType == "totalPriceCell")
                            {
                                cell.Image = WELRITEC.BiddingFileMaker.BidOpeningList.Properties.Resources.price;
                                cell.Image = WELRITEC.BiddingFileMaker.BidOpeningList.Properties.Resources.price;
                                // When the totalPriceCell is in column 1, the EditEnded controller
                                // is attached to the column 0 cell of the same row. Edits to that
                                // column 0 cell then go through editEvent_EditEnded.
                                if (j == 1)
                                {
                                    //获取事件控制器
                                    SourceGrid.Cells.Controllers.CustomEvents customEventController = new SourceGrid.Cells.Controllers.CustomEvents();
                                    customEventController.EditEnded += new EventHandler(editEvent_EditEnded);
                                    this.gridMulTotalPrice[i, 0].AddController(customEventController);
                                }
                            }
                        }
                        else
                        {
                            cell.CellType = "defaultCell";
                        }

                        #region 设置每行的数据类型,以便过滤数据使用
                        // Rows are typed and colored the same way as in ImportData, including the
                        // header and data fallbacks when rowType is absent.
                        string rowType = "";
                        if (xdoc.DocumentElement.ChildNodes[i].Attributes["rowType"] != null)
                        {
                            rowType = xdoc.DocumentElement.ChildNodes[i].Attributes["rowType"].Value;
                        }
                        if (!string.IsNullOrEmpty(rowType))
                        {
                            cell.RowType = rowType;
                            if (rowType == this._totalPriceTypeStr)
                            {
                                cell.View.BackColor = this.subtotalRowColor;
                            }
                            else if (rowType == this._dataTypeStr)
                            {
                                cell.View.BackColor = this.dataRowColor;
                            }
                        }
                        else
                        {
                            if (i == 0)
                            {
                                cell.RowType = this._headerTypeStr;
                            }
                            else
                            {
                                cell.RowType = this._dataTypeStr;
                            }
                        }
                        #endregion
                    }
                }
                //将表格放到panel最前面
                this.gridMulTotalPrice.BringToFront();
            }
            catch (Exception exception)
            {
                // Errors are logged and swallowed, so the caller cannot tell a partly built total
                // grid from a complete one.
                LogHelper.WriteLog("初始化表格数据出错！", exception);
            }
            finally
            {
            }
        }
        /// <summary>
        /// 编辑事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void editEvent_EditEnded(object sender, EventArgs e)
        {
            // An empty value after an edit shows a modal message, and the cell is set back to the
            // fixed label "合价".
            SourceGrid.CellContext context = (SourceGrid.CellContext)sender;
            if (context.Value == null || string.IsNullOrEmpty(context.Value.ToString()))
            {
                FrmMessage.ShowModal("合价项不能为空值！");
                context.Value = "合价";
            }
        }

        private void editEvent_EditEnded_Header(object sender, EventArgs e)
        {
            // Whitespace-only text counts as empty here. The cell is restored to the value saved
            // by ClickEvent_EditStarted_Header, and the saved value is then cleared.
            SourceGrid.CellContext context = (SourceGrid.CellContext)sender;
            if (context.Value == null || string.IsNullOrEmpty(context.Value.ToString().Trim()))
            {
                FrmMessage.ShowModal("表头项不能为空值！");
                context.Value = _headerEnitStartValue;
                _headerEnitStartValue = "";
            }
        }

        private void editEvent_EditEnded_Body(object sender, EventArgs e)
        {
            // Empty values are accepted. Anything else must be an optional sign, then digits, then
            // an optional decimal part that has digits. "-12.5" and "+3" pass, while ".5", "1."
            // and "1,000" are cleared after the message.
            SourceGrid.CellContext context = (SourceGrid.CellContext)sender;
            if (context.Value != null && !string.IsNullOrEmpty(context.Value.ToString()))
            {
                //判定只能输入数字,0-9和小数点 ^(\-|\+)?\d+(\.\d+)?$
                if (!System.Text.RegularExpressions.Regex.IsMatch(context.Value.ToString(), @"^(\-|\+)?\d+(\.\d+)?$"))
                {
                    FrmMessage.ShowModal("请输入数字类型！");
                    context.Value = "";
                }
            }
        }

        //保存编辑前的项目
        private void ClickEvent_EditStarted_Header(object sender, EventArgs e)
        {
            // The start value is saved only when it is non-empty, so an empty starting text leaves
            // the earlier saved value in place.
            SourceGrid.CellContext context = (SourceGrid.CellContext)sender;
            if (context.Value != null && !string.IsNullOrEmpty(context.Value.ToString()))
            {
                _headerEnitStartValue = context.Value.ToString();
            }
        }
        #endregion

        private void btnForward_Click(object sender, EventArgs e)
        {
            // The button click is passed on unchanged through OnForwardEvent.
            OnForwardEvent(sender, e);
        }

        public void OnForwardEvent(object sender, EventArgs e)
        {
            // The null check lets the call do nothing when no handler is subscribed.
            if (ForwardEvent != null)
            {
                ForwardEvent(sender, e);
            }
        }

        private void BtnNext_Click(object sender, EventArgs e)
        {
            // The form data and both grids are saved before Finish runs. The progress control is
            // shown without its button and repainted at once, then hidden after Finish returns.
            SaveData();
            SaveGridData();
            SaveTotalGridData();
            asynchUpdateMulPriceDoc.IsShowButton = false;
            asynchUpdateMulPriceDoc.Visible = true;
            asynchUpdateMulPriceDoc.BringToFront();
            asynchUpdateMulPriceDoc.Refresh();
            Finish();
            asynchUpdateMulPriceDoc.Visible = false;
        }
    }
}
