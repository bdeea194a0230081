/*
 * Writes the two grids of the multi-item price form to XML, reads that XML back into the form's
 * column settings, and turns the total grid into a price file. SaveGridXml walks gridMulPrice cell
 * by cell into a SourceGridTable, writes each merged area once, puts hidden columns back from the
 * loaded mulTableInfo, and then makes the saved table the current mulTableInfo. ExportTotalXml
 * does the same for gridTotal, using the objects held in the row and cell tags. FileAnalyze
 * deserializes the saved table and fills the column-index fields and column lists, which
 * SaveGridXml, GetGridHtmlString and ConverFromExcelToGrid then read. TotalGridXmlToPriceXml
 * builds BidPrice.xml from the total grid and uses GetPriceValue and GetUnitAndResetPrice to split
 * and normalise amounts.
 */
using Comm.Library;
using Comm.Library.Log;
using Comm.Library.XML;
using WELRITEC.BaseHelper;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.BidPriceLibrary;
using WELRITEC.BidPriceLibrary.Common;
using WELRITEC.BidPriceLibrary.Model;
using WELRITEC.FendaLio.Common;
using WELRITEC.FrmMessageBox;
using WELRITEC.PriceModels;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Serialization;
using SourceGrid;
using SourceGrid.Cells;

namespace WELRITEC.FendaLio
{
    public partial class FrmMulPriceForOffer : Form, SourceGrid.Cells.Controllers.IController
    {
        /// <summary>
        /// 导出总报价表
        /// </summary>
        private void ExportTotalXml()
        {
            // The old total file is deleted before the new table is built, so an exception later
            // in this method leaves no total file on disk.
            if (System.IO.File.Exists(totalPriceXml))
            {
                System.IO.File.Delete(totalPriceXml);
            }

            try
            {
                // With no total grid the method returns at once, and the file deleted above is not
                // written again.
                if (gridTotal == null) return;
                SourceGridTable sourceGridInfo = new SourceGridTable();
                // Row count, column count and pixel width are stored next to the rows in the
                // serialized table.
                sourceGridInfo.RowCount = gridTotal.RowsCount;
                sourceGridInfo.ColumnCount = gridTotal.ColumnsCount;
                sourceGridInfo.Width = gridTotal.Width;
                sourceGridInfo.SourceGridRows = new List<SourceGridRow>();

                List<Point> skipCells = new List<Point>();
                SourceGridRow skgr;
                //获取数据表格
                for (int i = 0; i < gridTotal.RowsCount; i++)
                {
                    // The row tag supplies the SourceGridRow metadata for the row; its column list
                    // is then replaced with one built only from this grid's cells.
                    skgr = ((gridTotal.Rows[i] as RowInfo).Tag as SourceGridRow).DeepCloneBySerialize();
                    skgr.SourceGridColumns = new List<WELRITEC.BidPriceLibrary.Model.SourceGridCloumn>();
                    for (int j = 0; j < gridTotal.ColumnsCount; j++)
                    {
                        try
                        {
                            if (skipCells.Contains(new System.Drawing.Point(i, j))) continue;
                            // The cell's tag object is updated in place and added to the row, so
                            // after the export the grid cell's tag also carries the exported text;
                            // a null value gives an empty string.
                            WELRITEC.BidPriceLibrary.Model.SourceGridCloumn sgrColumn = (gridTotal[i, j] as Cell).Tag as WELRITEC.BidPriceLibrary.Model.SourceGridCloumn;
                            sgrColumn.ContentValue = (gridTotal[i, j] as Cell).Value != null ? (gridTotal[i, j] as Cell).Value.ToString() : string.Empty;
                            skgr.SourceGridColumns.Add(sgrColumn);
                        }
                        catch (Exception ex)
                        {
                            // A cell that has no SourceGridCloumn tag fails here, is logged and is
                            // left out of its row, and the export goes on with the next cell, so
                            // such a row is saved with fewer entries.
                            LogHelper.WriteLog(ex.Message, ex);
                        }
                    }
                    sourceGridInfo.SourceGridRows.Add(skgr);
                }

                // The whole table is written in one call once all rows are collected; a failure
                // here is caught below like any other.
                XmlSerializerHelper.SerializerToFile(sourceGridInfo, totalPriceXml);
            }
            catch (Exception ex)
            {
                // The error is logged and then thrown again, so the caller still sees the failure.
                LogHelper.WriteLog("保存多项报价总报价项失败！", ex);
                throw ex;
            }

        }

        /// <summary>
        /// 保存多项报价表表格XML
        /// </summary>
        private void SaveGridXml()
        {
            //如果已经存在
            if (System.IO.File.Exists(mulPriceXmlPath))
            {
                System.IO.File.Delete(mulPriceXmlPath);
            }

            try
            {
                // Unlike the total export, a missing grid is raised as an error, and the old file
                // has already been deleted by this point.
                if (gridMulPrice == null) throw new Exception("数据源不存在");

                SourceGridTable sourceGridInfo = new SourceGridTable();
                sourceGridInfo.SourceGridRows = new List<SourceGridRow>();
                sourceGridInfo.RowCount = gridMulPrice.RowsCount;
                sourceGridInfo.ColumnCount = gridMulPrice.ColumnsCount;
                sourceGridInfo.Width = gridMulPrice.Width;
                // The bool read from the loaded table is stored as lowercase text, "true" or
                // "false".
                sourceGridInfo.ForbidAddNewRow = mulTableInfo.IsForbidAddNewRow.ToString().ToLower();
                // skipCells collects every grid position covered by a spanning cell already
                // written, so each merged area gives exactly one entry at its top-left cell.
                List<Point> skipCells = new List<Point>();
                SourceGridRow skgr;
                //获取数据表格
                for (int i = 0; i < gridMulPrice.RowsCount; i++)
                {
                    skgr = ((gridMulPrice.Rows[i] as RowInfo).Tag as SourceGridRow).DeepCloneBySerialize();
                    skgr.SourceGridColumns = new List<WELRITEC.BidPriceLibrary.Model.SourceGridCloumn>();
                    // Every saved row gets the fixed height "30", whatever height the row tag had.
                    skgr.Height = "30";
                    if (i == 0)
                    {
                        // Only the first row takes isCanRowEdit, and only when it has a value;
                        // null keeps the flag the row tag had.
                        skgr.IsCanFillRow = isCanRowEdit ?? skgr.IsCanFillRow; //固定行
                    }

                    for (int j = 0; j < gridMulPrice.ColumnsCount; j++)
                    {
                        //已经跳过了
                        if (skipCells.Contains(new System.Drawing.Point(i, j))) continue;
                        Cell nowCell = gridMulPrice[i, j] as Cell;
                        WELRITEC.BidPriceLibrary.Model.SourceGridCloumn sgrColumn = new WELRITEC.BidPriceLibrary.Model.SourceGridCloumn();

                        // Control characters are removed so the serialized XML stays well formed.
                        sgrColumn.ContentValue = nowCell.Value != null ? RemoveSpecialCharacters(nowCell.Value.ToString()) : string.Empty;
                        sgrColumn.Rowspan = nowCell.RowSpan.ToString();
                        sgrColumn.Colspan = nowCell.ColumnSpan.ToString();
                        // RealCol keeps the grid column index, which can differ from the entry's
                        // position in the row. For example, when a cell spans columns 0 and 1, the
                        // next entry is at position 1 with RealCol "2".
                        sgrColumn.RealCol = gridMulPrice[i, j].Column.Index.ToString();
                        //红色 单项合价
                        if (nowCell != null && nowCell.CellType != null && nowCell.CellType == "totalPriceCell")
                        {
                            sgrColumn.CellType = nowCell.CellType;
                        }
                        else
                        {
                            sgrColumn.CellType = "defaultCell";
                        }

                        // Title rows get full column attributes. Width is saved as a percentage of
                        // the grid width: a 150 px column in a 600 px grid gives "25%".
                        if (mulTitleRowList.Contains(i))
                        {
                            int widthPer = Convert.ToInt32(((float)gridMulPrice[i, j].Column.Width / Convert.ToSingle(gridMulPrice.Width)) * 100);
                            sgrColumn.Width = widthPer + "%";
                            sgrColumn.IsEdit = bool.TrueString;
                            // The attributes are always read from the row 0 header cell of the
                            // same column, whichever title row is being saved.
                            Cell headerCell = gridMulPrice[0, j] as Cell;
                            if (headerCell.Tag != null)
                            {
                                WELRITEC.BidPriceLibrary.Model.GridHeaderAttribute gra = headerCell.Tag as WELRITEC.BidPriceLibrary.Model.GridHeaderAttribute;
                                sgrColumn.IsNeedFill = gra.IsNeedFill;
                                sgrColumn.Type = gra.Type;
                                sgrColumn.IsMust = gra.IsMust;
                                sgrColumn.ColType = gra.ColType;
                                sgrColumn.IsVisible = gra.IsVisible;
                                sgrColumn.IsCumulative = gra.IsCumulative;
                                sgrColumn.ColHeaderAlignment = gra.ColHeaderAlignment;
                                sgrColumn.ContentAlignment = gra.ContentAlignment;
                            }
                            else
                            {
                                // Without a header tag the column gets defaults: fillable,
                                // visible, string type, not required and not cumulative. The
                                // alignments are left unset.
                                sgrColumn.IsNeedFill = bool.TrueString;
                                sgrColumn.Type = "string";
                                sgrColumn.IsMust = bool.FalseString;
                                sgrColumn.ColType = "string";
                                sgrColumn.IsVisible = bool.TrueString;
                                sgrColumn.IsCumulative = bool.FalseString;
                            }
                        }
                        else
                        {
                            // Data rows keep only the ColType, which also comes from the row 0
                            // header cell.
                            Cell headerCell = gridMulPrice[0, j] as Cell;
                            //非标题行，从标题行拿ColType数据
                            if (headerCell.Tag != null)
                            {
                                GridHeaderAttribute gra = headerCell.Tag as GridHeaderAttribute;
                                sgrColumn.ColType = gra.ColType;
                            }
                            else
                            {
                                sgrColumn.ColType = "string";
                            }

                            // For the quote-method column, each row gets code "02" when
                            // GetRowQuotePriceMethod reports RATE for that row, and "01" in every
                            // other case.
                            if (sgrColumn != null && sgrColumn.ColType != null && Consts.quotePriceMethodStr.Equals(sgrColumn.ColType))
                            {
                                var quotePriceMethodEnum = this.GetRowQuotePriceMethod(gridMulPrice, i);
                                if (quotePriceMethodEnum == BidPriceHelper.QuotePriceMethod.RATE)
                                {
                                    sgrColumn.QuotePriceMethodCode = "02";
                                }
                                else
                                {
                                    sgrColumn.QuotePriceMethodCode = "01";
                                }

                            }
                        }

                        skgr.SourceGridColumns.Add(sgrColumn);

                        //按照Span设置跳过的
                        for (int k = 0; k < nowCell.RowSpan; k++)
                        {
                            for (int l = 0; l < nowCell.ColumnSpan; l++)
                            {
                                skipCells.Add(new System.Drawing.Point(i + k, j + l));
                            }
                        }
                    }

                    sourceGridInfo.SourceGridRows.Add(skgr);
                }
                //添加在xml中删掉的数据 恢复
                if (BaseCommonHelper.IsHasData(notVisibleColList))
                {
                    // Hidden columns are not in the grid, so they are copied back from the
                    // previously loaded table and inserted back at their own column positions in each row.
                    // The previous table must have a row at every saved row position and a column
                    // c in each, or the index throws and the save fails after the old file was
                    // deleted.
                    notVisibleColList.ForEach(c =>
                    {
                        sourceGridInfo.SourceGridRows.ForEach(d =>
                        {
                            SourceGridCloumn cloumn = mulTableInfo.SourceGridRows[sourceGridInfo.SourceGridRows.IndexOf(d)].SourceGridColumns[c];
                            //重置cloumns类型
                            cloumn.ColType = mulTableInfo.SourceGridRows[0].SourceGridColumns[c].ColType;
                            // Math.Min keeps the insert in range: a row with 3 entries and c = 5
                            // gets the column appended at position 3. When notVisibleColList is
                            // ascending, each insert lands at its old index, because the earlier
                            // hidden columns are already back in place.
                            d.SourceGridColumns.Insert(Math.Min(c, d.SourceGridColumns.Count), cloumn);
                        });
                    });
                }
                //将此数据源序列化到数据文件中
                XmlSerializerHelper.SerializerToFile(sourceGridInfo, mulPriceXmlPath);
                // The saved table becomes the current one, so the next save restores hidden
                // columns from this table.
                this.mulTableInfo = sourceGridInfo;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                throw ex;
            }
        }

        /// <summary>
        /// 从指定字符串里删除特殊字符
        /// </summary>
        /// <param name="input">指定的字符串</param>
        /// <returns>删除了特殊字符的字符串</returns>
        public static string RemoveSpecialCharacters(string input) {
        //过滤掉特殊字符串保证保存和读取正常 正则表达式
        string pattern = "[\\u0000-\\u0008\\u000B\\u000C\\u000E-\\u001F]";

        // 创建 Regex 对象
        Regex regEx = new Regex(pattern);

        // 使用正则表达式替换掉非法XML字符
        string result = regEx.Replace(input, string.Empty);
            // The result is the input without the characters U+0000–U+0008, U+000B, U+000C and
            // U+000E–U+001F, which XML 1.0 does not allow. Tab, line feed and carriage return are
            // kept. A null input makes Replace throw.
            return result;
        }


        /// <summary>
        /// 总价项表格数据转化为价格文件数据
        /// </summary>
        private void TotalGridXmlToPriceXml()
        {
            // One BidPriceInfo is built: its PriceItem is the bid-price row, and its PriceItems
            // list holds every other row of the total grid. It is then written to BidPrice.xml in
            // the edit folder.
            try
            {
                //设置报价基本信息
                BidPriceInfoList bidPriceInfoList = new BidPriceInfoList();
                BidPriceInfo bidPrice1 = new BidPriceInfo();
                bidPriceInfoList.BidPriceItems.Add(bidPrice1);
                // PriceItem stays null when no row matches bidPriceRowIndex.
                bidPrice1.PriceItem = null;
                bidPrice1.PriceDetailFileName = Consts.bidPriceTableItemInfo.MulPriceGridXMLFileName;

                //绑定总报价基本信息
                for (int i = 0; i < gridTotal.RowsCount; i++)
                {
                    Cell totalNameCell = gridTotal[i, 0] as Cell;
                    PriceItem item = new PriceItem();
                    //item 默认为分部分项或非固定费用
                    item.IsPriceItem = "00";

                    //非税合计
                    if (i == noTaxTotalRowIndex)
                    {
                        item.Code = BidPriceHelper.noTaxTotalPriceCode;
                        //此处修改为以总价低的方式导入
                        item.IsPriceItem = "01";
                        item.PriceType = "01";
                    }
                    else if (i == totalRowIndex)
                    {
                        item.Code = BidPriceHelper.taxTotalPriceCode;
                        //此处修改为以总价低的方式导入
                        item.IsPriceItem = "01";
                        item.PriceType = "01";
                    }

                    #region 绑定总报价金额
                    // The bid-price row is not added to PriceItems. Only this row goes through
                    // GetUnitAndResetPrice (unit, currency, digits and 万元 scaling); the other rows
                    // keep the cell text as it stands.
                    if (i == bidPriceRowIndex)
                    {
                        if (totalNameCell.Value != null)
                        {
                            //合计为SourceGrid的标题 不是XML赋值
                            item.Name = (totalNameCell.Value).ToString();
                        }
                        // The amount always comes from column 1 of the total grid, and the name
                        // from column 0.
                        Cell c = gridTotal[i, 1] as Cell;
                        if (c.Value != null)
                        {
                            GetPriceValue(c, item);
                        }

                        //首先默认设置初始金额
                        GetUnitAndResetPrice(item);

                        //设置合计金额
                        bidPrice1.PriceItem = item;
                    }
                    else
                    {
                        // A non-empty RowType in the row tag replaces any code set above,
                        // including the tax or no-tax total code.
                        Cell c1 = gridTotal[i, 0] as Cell;
                        if (c1.Value != null)
                        {
                            item.Name = (c1.Value).ToString();
                            RowInfo tempRow = gridTotal.Rows[i];
                            if (tempRow.Tag != null && tempRow.Tag is SourceGridRow)
                            {
                                SourceGridRow curRow = (tempRow.Tag) as SourceGridRow;
                                if (!string.IsNullOrEmpty(curRow.RowType))
                                {
                                    item.Code = curRow.RowType;
                                }
                            }
                        }

                        Cell c2 = gridTotal[i, 1] as Cell;
                        if (c2.Value != null)
                        {
                            GetPriceValue(c2, item);
                            // GetPriceValue has already set ContentValue to the trimmed text; it
                            // is replaced here with the untrimmed cell text.
                            item.ContentValue = (c2.Value).ToString();
                        }
                        //无税和 单价外追加信息
                        if (c2.CellType != null)
                        {
                            if (c2.CellType.Equals("noTaxCalcCell"))
                            {
                                // The Id is the key whose value equals this row index, and the
                                // first match wins. When no key matches, the item keeps the code
                                // and kind set above.
                                foreach (KeyValuePair<string, int> kyp in notaxSubTotalColList)
                                {
                                    if (kyp.Value.Equals(i))
                                    {
                                        item.Id = kyp.Key;
                                        item.Code = BidPriceHelper.subTotalPriceCode;
                                        item.IsPriceItem = "01";
                                        item.PriceType = "01";
                                        item.HasCapitalPrice = true;
                                        break;
                                    }
                                }
                            }
                            else if (c2.CellType.Equals("totalCalcCell"))
                            {
                                // Tax-included subtotal rows are given the same tax total code as
                                // the overall tax total row; they are told apart by the Id taken
                                // from the key.
                                foreach (KeyValuePair<string, int> kyp in totalPriceSubTotalColList)
                                {
                                    if (kyp.Value.Equals(i))
                                    {
                                        item.Id = kyp.Key;
                                        item.Code = BidPriceHelper.taxTotalPriceCode;
                                        item.IsPriceItem = "01";
                                        item.PriceType = "01";
                                        item.HasCapitalPrice = true;
                                        break;
                                    }
                                }
                            }
                        }
                        // Items are added in grid row order, so PriceItems follows the layout of
                        // the total grid.
                        bidPrice1.PriceItems.Add(item);
                    }
                    #endregion

                }
                //自定义价格详情文件地址
                string PriceDetailPath = Consts.BidEditPath + "\\BidPrice.xml";
                //保存价格文件ems
                XmlSerializerHelper.SerializerToFile(bidPriceInfoList, "bidPriceList", PriceDetailPath);

                // The optional tec file holds a clone of bidPrice1 whose PriceItem is cleared.
                // BidPrice.xml has already been written at this point, so this does not change
                // that file.
                bool isCreateBidPriceTEC = SettingConfig.SystemConfigManager().GetIsCreateBidPriceTECXml();
                if (isCreateBidPriceTEC)
                {
                    //生成bidpricetec.xml
                    var techBidPriceInfoListClone = new BidPriceInfoList();
                    var techBidPriceInfo = (BidPriceInfo)bidPrice1.Clone();
                    techBidPriceInfo.PriceItem = null;
                    techBidPriceInfoListClone.BidPriceItems.Add(techBidPriceInfo);
                    string priceTECDetailPath = Path.Combine(Consts.BidEditPath, "BidPriceTec.xml");
                    XmlSerializerHelper.SerializerToFile(techBidPriceInfoListClone, "bidPriceList", priceTECDetailPath);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                throw ex;
            }

        }

        /// <summary>
        /// 分析xml文件
        /// </summary>
        private void FileAnalyze()
        {
            //反序列化生成多项报价
            mulTableInfo = XmlSerializerHelper.DeserializerFromFile<SourceGridTable>(mulPriceXmlPath, "table");

            // On an empty or unreadable file the method returns before the lists below are
            // recreated, so the lists from an earlier load stay in use.
            if (mulTableInfo == null || mulTableInfo.SourceGridRows == null || mulTableInfo.SourceGridRows.Count == 0)
            {
                LogHelper.WriteLog("分项报价表xml数据为空");
                return;
            }
            //获取需要自动添加的列
            autoAddColList = new List<int>();
            //获取图片列
            imageColList = new List<int>();
            //获取可编辑列
            editColList = new List<int>();
            //获取不可编辑列
            notEditColList = new List<int>();
            //获取标题行
            mulTitleRowList = new List<int>();
            //获取不可见列 隐藏列
            notVisibleColList = new List<int>();
            //获取可见列
            visibleColList = new List<int>();
            //获取MustFill列
            mulIsMustColList = new List<int>();
            //汇总表IsMust列集合
            totalIsMustRowList = new List<int>();

            //不禁用增加新行 
            lblAddRow.Visible = !(mulTableInfo.IsForbidAddNewRow);
            // Both labels follow the same flag, so adding and deleting rows are shown or hidden
            // together.
            lblDelRow.Visible = !(mulTableInfo.IsForbidAddNewRow);

            for (int i = 0; i < mulTableInfo.SourceGridRows.Count; i++)
            {
                bool isTitle = false;
                SourceGridRow sgrRow = mulTableInfo.SourceGridRows[i];
                if (sgrRow == null) continue;
                if (sgrRow.IsTitle != null)
                {
                    // IsTitle is text. Convert.ToBoolean accepts "true" or "false" in any case and
                    // throws on other text.
                    isTitle = Convert.ToBoolean(sgrRow.IsTitle);
                }

                // Rows are scanned until a right-aligned column has been found. Every scanned row
                // also adds its centre-aligned positions, so a table with no right-aligned column
                // adds centre positions from every row.
                if (rightColumnIndexList.Count == 0)
                {
                    if (sgrRow.SourceGridColumns != null && sgrRow.SourceGridColumns.Count > 0)
                    {
                        foreach (var item in sgrRow.SourceGridColumns.FindAll(column => column.ContentAlignment != null))
                        {
                            if (item.ContentAlignment.ToLower().Equals("alignmentright"))
                            {
                                rightColumnIndexList.Add(sgrRow.SourceGridColumns.IndexOf(item));
                            }
                            else if (item.ContentAlignment.ToLower().Equals("alignmentcenter"))
                            {
                                centerColumnIndexList.Add(sgrRow.SourceGridColumns.IndexOf(item));
                            }
                        }
                    }
                }

                // 需要计算的行和计算的方式 level为1是需要计算的行 单项合价
                if (sgrRow.level != null && sgrRow.Level.Equals(BidPriceHelper.highestRowLevel))
                {
                    // Rows at the highest level record their SubTotalCalcType under their row
                    // index; only the first entry for an index is kept.
                    if (!calcRowsInfo.ContainsKey(i))
                    {
                        calcRowsInfo.Add(i, sgrRow.SubTotalCalcType);
                    }
                }

                #region 标题行
                if (isTitle)
                {
                    if (!mulTitleRowList.Contains(i))
                    {
                        mulTitleRowList.Add(i);
                    }
                    //循环列
                    for (int j = 0; j < sgrRow.SourceGridColumns.Count; j++)
                    {
                        bool isNumCol = false;
                        //当前列
                        SourceGridCloumn sgrCol = sgrRow.SourceGridColumns[j];
                        string colType = sgrCol.ColType ?? "string";
                        switch (colType)
                        {
                            case ("name"):
                                nameColIndex = j;
                                break;
                            case ("price"):
                                priceColIndex = j;
                                isNumCol = true;
                                break;
                            case ("number"):
                                numberColIndex = j;
                                isNumCol = true;
                                break;
                            case (Consts.singlePriceStr):
                                singlePriceColIndex = j;
                                isNumCol = true;
                                string singlePriceStr = sgrCol.ContentValue;
                                // The percent mark is checked before the per-mille mark: "01"
                                // stands for percent and "02" for per mille, and both set
                                // isSinglePriceHasPercent.
                                if (!string.IsNullOrEmpty(singlePriceStr) && singlePriceStr.Contains(matchPer))
                                {
                                    isSinglePriceHasPercent = true;
                                    singlePriceMatchPerStr = "01";
                                }
                                else if (!string.IsNullOrEmpty(singlePriceStr) && singlePriceStr.Contains(matchMil))
                                {
                                    isSinglePriceHasPercent = true;
                                    singlePriceMatchPerStr = "02";
                                }
                                break;
                            case (Consts.taxRateStr):
                                taxRateColIndex = j;
                                // The tax-rate column counts as a percent column when its header
                                // text contains "%"; a null header counts as no.
                                isTaxRateHasPercent = sgrCol.ContentValue != null && sgrCol.ContentValue.Contains("%");
                                break;
                            case (Consts.noTaxSinglePriceStr):
                                noTaxSinglePriceColIndex = j;
                                isNumCol = true;
                                break;
                            case (Consts.noTaxPriceStr):
                                noTaxPriceColIndex = j;
                                isNumCol = true;
                                break;
                            case (Consts.proEstimateStr):
                                proEstimateColIndex = j;
                                break;
                            case (Consts.quotePriceMethodStr):
                                quotePriceMethodIndex = j;
                                break;
                            case (Consts.selfReportOriginStr):
                                selfReportOriginIndex = j;
                                break;
                            case (Consts.selfReportBrandStr):
                                selfReportBrandIndex = j;
                                break;
                            case (Consts.selfReportDeliveryDateStr):
                                selfReportDeliveryDateIndex = j;
                                break;
                            case (Consts.quantityStr):
                            case (Consts.engineeringNumStr):
                                tenderNumberColIndex = j;
                                // When the header text is empty, the caption falls back to "招标数量".
                                tenderNumberColStr = !string.IsNullOrEmpty(sgrCol.ContentValue) ? sgrCol.ContentValue : "招标数量";
                                break;
                            default:
                                break;
                        }
                        if (sgrCol.IsAddToSinglePrice)
                        {
                            addToSinglePriceListCount.Add(j);
                        }

                        //数量列为空且兼容字符串
                        if (numberColIndex == -1 && BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsCompatibleNumberCol())
                        {
                            numberColIndex = FindNumberColIndex(sgrRow.SourceGridColumns);
                        }

                        // A column is added to editColList only once; any other case goes to
                        // notEditColList, so with two title rows a fillable column can be in both
                        // lists. A null IsNeedFill counts as false.
                        if (Convert.ToBoolean(sgrCol.IsNeedFill) && !editColList.Contains(j))
                        {
                            editColList.Add(j);
                        }
                        else
                        {
                            notEditColList.Add(j);
                        }

                        if (sgrCol.IsMustFillCell)
                        {
                            mulIsMustColList.Add(j);
                        }

                        //获取隐藏的列等
                        if (string.IsNullOrEmpty(sgrCol.IsVisible))
                        {
                            if (!visibleColList.Contains(j)) visibleColList.Add(j);
                        }
                        else if (Convert.ToBoolean(sgrCol.IsVisible.ToLower()))
                        {
                            if (!visibleColList.Contains(j)) visibleColList.Add(j);
                        }
                        else
                        {
                            notVisibleColList.Add(j);
                        }

                        // Columns typed "number", and the price, number and single-price role
                        // columns above, go to numberColList.
                        if ((sgrCol.Type != null && sgrCol.Type.ToLower().Equals("number")) || isNumCol)
                        {
                            numberColList.Add(j);
                        }
                    }
                }
                #endregion
            }
            // The price format and the 万元 flag are read once, after all columns have been
            // analysed.
            GetPriceFormat(out priceStrFormat, out isWanYuan);
        }

        public int FindNumberColIndex(List<SourceGridCloumn> sourceGridCloumns) {
            int numberColIndex = -1;

            // The configured ColType names are tried in list order, and the first name that
            // matches any column decides. The result is -1 when no name matches.
            List<string> numberCompatibleList = BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetCompatibleNumberColStr();
            //循环字符串
            foreach (string str in numberCompatibleList) {
              numberColIndex = sourceGridCloumns.FindIndex(o => o.ColType == str);
              if(numberColIndex != -1){
                break;
              }
            }
            return numberColIndex;
        }

        #region 获取投标价格

        /// <summary>
        /// 扩展总价项中价格
        /// </summary>
        /// <param name="c2"></param>
        /// <param name="pItem"></param>
        private void GetPriceValue(Cell c2, PriceItem pItem)
        {
            string value = (c2.Value).ToString().Trim();
            string contentValue = (c2.Value).ToString().Trim();

            // For "小写：1,000.00大写：…", Substring starts after the three-character prefix and stops
            // at "大写：", giving "1,000.00". Any other text is used whole. c2.Value must not be
            // null; the callers check this.
            if (value.StartsWith("小写：") && value.Contains("大写："))//小写：999，999.00大写：玖拾玖万捌仟玖佰捌拾玖元
            {
                int upperStartInt = value.IndexOf("大写：");
                value = value.Substring(3, upperStartInt - 3).Trim();
                pItem.Value = value;
            }
            else
            {
                pItem.Value = value;
            }
            //投标报价为0显示千分位展示 金额明细
            pItem.ContentValue = contentValue;
        }

        /// <summary>
        /// 获取单位并重置金额
        /// </summary>
        /// <param name="pItem"></param>
        private void GetUnitAndResetPrice(PriceItem pItem)
        {
            // A local copy of the unitStr field is rewritten, with the bracketed part cut off; the
            // field keeps its bracket for later calls. Unit "A（B）" gives
            // CurrencyName "B" and Unit "A". A "(" without a later ")" makes Substring
            // throw.
            string unit = unitStr;
            if (unit.Contains("(") || unit.Contains("（"))
            {
                unit = unit.Replace("（", "(").Replace("）", ")");

                pItem.CurrencyName = unit.Substring(unit.IndexOf("(") + 1, unit.IndexOf(")") - unit.IndexOf("(") - 1);// 计量单位头
                // The currency code is looked up from the currency name. When the lookup returns
                // nothing, the code is left empty.
                WELRITEC.PriceModels.Model.MoneyProptyList mpp = GetMoneyProp(pItem);
                pItem.CurrencyCode = mpp != null ? mpp.CurrencyCode : string.Empty;
                unit = unit.Substring(0, unit.IndexOf("("));
            }
            else if (unitStr.Contains("%"))
            {
                // A percent unit clears CurrencyUnit and CurrencyCode and leaves CurrencyName as
                // it was.
                pItem.CurrencyUnit = string.Empty;
                pItem.CurrencyCode = string.Empty;
            }
            else
            {
                pItem.CurrencyName = "人民币";
                pItem.CurrencyCode = "CNY";
            }

            // 去掉文本里的非数字部分
            string tmpString = "";
            if (!string.IsNullOrEmpty((string)pItem.Value))
            {
                // The character class keeps only digits and dots, so "1,000.00元" becomes
                // "1000.00". Signs and commas are removed as well.
                tmpString = Regex.Replace(pItem.Value.ToString(), @"[^\d.\d]", "");
            }

            //重新设置金额
            if (!string.IsNullOrEmpty((string)pItem.Value))
            {
                //万元 设置金额*10000
                if (isWanYuan)
                {
                    double tempDobule;
                    double.TryParse(tmpString, out tempDobule);
                    // In 万元 mode "12.5" becomes "125000". Text that does not parse makes TryParse
                    // give 0, so the value becomes "0".
                    pItem.Value = (tempDobule * 10000).ToString();
                }
                else
                {
                    pItem.Value = tmpString;
                }
            }

            // 替换单位
            pItem.Unit = unit;
        }

        #endregion

        /// <summary>
        /// 组装Grid的Html字符串
        /// </summary>
        /// <param name="xmlPath"></param>
        /// <returns></returns>
        private string GetGridHtmlString(string xmlPath)
        {
            try
            {
                WELRITEC.BidPriceLibrary.FileHelper.Table gridInfoTable = new WELRITEC.BidPriceLibrary.FileHelper.Table();
                // The same XML is read as a plain table of rows and cells so that hidden columns
                // can be removed by position.
                gridInfoTable = XmlSerializerHelper.DeserializerFromFile<WELRITEC.BidPriceLibrary.FileHelper.Table>(xmlPath, "table");
                if (gridInfoTable != null)
                {
                    if (notVisibleColList != null)
                    {
                        foreach (WELRITEC.BidPriceLibrary.FileHelper.TR tr in gridInfoTable.Tr)
                        {
                            //倒序
                            for (int i = tr.Td.Count - 1; i >= 0; i--)
                            {
                                if (notVisibleColList.Contains(i))
                                {
                                    tr.Td.RemoveAt(i);
                                }
                            }
                        }
                    }
                }
                // When the file cannot be read, gridInfoTable is null, GetType throws, and the
                // catch below shows the message and returns an empty string.
                XmlSerializer xs = new XmlSerializer(gridInfoTable.GetType());
                using (MemoryStream strm = new MemoryStream())
                {
                    xs.Serialize(strm, gridInfoTable);
                    // The table is serialized into memory and decoded as UTF-8 to give the XML
                    // text that is returned.
                    string result = Encoding.UTF8.GetString(strm.ToArray());
                    strm.Close();
                    return result;
                }
            }
            catch (Exception ex)
            {
                // Any failure is shown to the user, logged, and gives an empty string instead of
                // an exception.
                FrmMessage.ShowModal("系统处理报价表数据时出错，请重新打开再试");
                LogHelper.WriteLog("生成pdf去除隐藏列时出错", ex);
            }
            return "";
        }

        /// <summary>
        /// 将小写金额转化为大写
        /// </summary>
        /// <param name="lowerPrice"></param>
        /// <returns></returns>
        private string ConvertUpperPrice(string lowerPrice)
        {
            try
            {
                // Parsing uses the current culture. Text that is null or not a number is logged
                // and gives an empty string.
                decimal num = decimal.Parse(lowerPrice);
                return new RMBConvert().RMBMoney(num);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                return string.Empty;
            }
        }

        /// <summary>
        /// 将字符串写到网格中
        /// </summary>
        /// <param name="excelStr"></param>
        private void ConverFromExcelToGrid(string excelStr, SourceGrid.Grid g)
        {
            // The flag is set for the whole paste and cleared only at the end. The early returns
            // below clear it first.
            isImportExcel = true;
            // Lines are split on CRLF only, and empty lines are dropped here already.
            string[] rows = excelStr.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);

            if (rows.Length == 0) { isImportExcel = false; return; }

            List<string> rowList = new List<string>();
            //去掉空行 倒序
            for (int i = rows.Length - 1; i >= 0; i--)
            {
                if (!string.IsNullOrEmpty(rows[i]))
                {
                    rowList.Add(rows[i]);
                }
            }
            //从空白行删起
            rowList.Reverse();

            if (rowList.Count == 0)//没有剪切到数据
            {
                isImportExcel = false;
                return;
            }

            //当前选中的区域为
            RangeRegion rr = gridMulPrice.Selection.GetSelectionRegion();
            //起始行和开始列
            int startRow = rr.m_RangeCollection[0].Start.Row == 0 ? 1 : rr.m_RangeCollection[0].Start.Row;
            int startCol = rr.m_RangeCollection[0].Start.Column;

            //如果插入的行数超出Grid的表格剩余行，则添加新行
            if ((g.RowsCount - startRow) < rowList.Count)
            {
                // Example: a grid with 10 rows, start row 7 and 5 pasted lines has 3 rows left, so
                // 2 rows are added. When adding rows is forbidden, the last 2 lines are dropped.
                int insterRowCnt = rowList.Count - (g.RowsCount - startRow);
                if (mulTableInfo.IsForbidAddNewRow)
                {
                    //删除行
                    for (int i = 0; i < insterRowCnt; i++)
                    {
                        rowList.RemoveAt(rowList.Count - 1);
                    }
                    insterRowCnt = 0;
                }
                //添加行
                for (int i = 0; i < insterRowCnt; i++)
                {
                    InserRowMethod(gridMulPrice.Rows.Count, true);
                }

                ResetGridSize();
            }

            // Column types are read from row 0 of the saved XML file, not from the table in
            // memory.
            SourceGridTable sgTable = XmlSerializerHelper.DeserializerFromFile<SourceGridTable>(mulPriceXmlPath, "table");
            if (sgTable == null || sgTable.SourceGridRows == null || sgTable.SourceGridRows.Count == 0)
            {
                LogHelper.WriteLog("导入/粘贴数据时，分项报价表xml数据为空");
                isImportExcel = false;
                return;
            }

            int textMaxLength = SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
            for (int i = 0; i < rowList.Count; i++)
            {
                string[] cellStr = rowList[i].Split('\t');

                // The number of cells taken is limited by the visible columns from the start
                // position onward. With 8 columns, 2 of them hidden, and startCol 1, at most 5
                // cells per line are used.
                int maxColumns = (g.ColumnsCount - startCol - notVisibleColList.Count) < cellStr.Length
                    ? (g.ColumnsCount - startCol - notVisibleColList.Count) : cellStr.Length;
                for (int j = 0; j < maxColumns; j++)
                {
                    bool isAddRow = false;

                    cellStr[j] = cellStr[j].Trim('\"');
                    //从可见列开始
                    int columIndex = visibleColList[visibleColList.FindIndex(c => c >= startCol) + j];
                    SourceGridRow sgRow = sgTable.SourceGridRows[0];
                    string colType = sgRow.SourceGridColumns[columIndex].Type ?? Consts.stringStr;
                    if (colType == Consts.numberStr || priceColIndex == columIndex || numberColIndex == columIndex
                        || singlePriceColIndex == columIndex || noTaxPriceColIndex == columIndex || noTaxSinglePriceColIndex == columIndex
                        || taxRateColIndex == columIndex)
                    {
                        string strCell = cellStr[j];
                        if (!string.IsNullOrEmpty(strCell))
                        {
                            double strNumber;
                            //must be number and greater than 0
                            if (!double.TryParse(strCell, out strNumber) || strNumber <= 0)
                            {
                                FrmMessage.ShowModal(string.Format("第{0}行第{1} 列必须是正数！", startRow + i, columIndex + 1));
                                continue;
                            }
                        }
                    }
                    if (cellStr[j].Length > textMaxLength)
                    {
                        // Text that is too long is reported and not written, and the next cell is
                        // processed.
                        FrmMessage.ShowModal(string.Format("第{0}行{1}列 数据超过最大长度限制{2}个字符", startRow + i, columIndex + 1, textMaxLength));
                    }
                    else
                    {
                        // Rows tagged "buildByOneselfRow" take values in any column. Other rows
                        // take them only in editable columns, or in any column when
                        // isAbsolutelyCanEditMulPriceRowData is "true" and no column is hidden.
                        if (gridMulPrice.Rows[startRow + i].Tag != null && gridMulPrice.Rows[startRow + i].Tag is string)
                        {
                            string rowTag = gridMulPrice.Rows[startRow + i].Tag as string;
                            if (rowTag != "buildByOneselfRow")
                            {
                                isAddRow = true;
                            }
                        }
                        else
                        {
                            isAddRow = true;
                        }

                        if (isAddRow)
                        {
                            if (editColList.Contains(columIndex) || (("true".Equals(isAbsolutelyCanEditMulPriceRowData)) && !(notVisibleColList.Count > 0)))
                            {
                                g[startRow + i, columIndex].Value = cellStr[j];
                            }
                        }
                        else
                        {
                            g[startRow + i, columIndex].Value = cellStr[j];
                        }
                    }
                }
            }
            // The flag is cleared before the recalculation, and totals are recalculated once after
            // all cells have been written.
            isImportExcel = false;
            ReCalcTotalPrice(gridMulPrice);
        }
    }
}
