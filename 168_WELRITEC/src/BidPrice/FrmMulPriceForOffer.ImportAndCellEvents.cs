/*
 * Reads the multi-item price table layout from its XML file into column-role indexes and column
 * lists on the form, then uses them to check and apply pasted or imported spreadsheet data and to
 * handle grid cell events. FileAnalyze has to run first, because editColList, visibleColList,
 * notVisibleColList and the role indexes it fills are read by ConverFromExcelToGrid,
 * CheckImportFile, CheckImportFileRowData, GetGridHtmlString and the key handlers. Import checks
 * depend on order: CheckImportFile finds the header row and sets startRowIndex, and
 * CheckImportFileRowData lines sheet rows up from there. Price helpers split a "小写：…大写：…" cell
 * into its figure, take currency name and code from the unit string, and multiply 万元 figures by
 * 10000. The form also acts as the SourceGrid cell controller, handling paste, key presses and
 * tooltips.
 */
using Aspose.Words;
using Comm.Library;
using Comm.Library.AsposeHelper;
using Comm.Library.Log;
using Comm.Library.XML;
using WELRITEC.BaseHelper;
using WELRITEC.BaseLibrary;
using WELRITEC.BidPrice.Common;
using WELRITEC.BidPriceLibrary;
using WELRITEC.BidPriceLibrary.FileHelper;
using WELRITEC.BidPriceLibrary.Model;
using WELRITEC.PriceModels;
using WELRITEC.PriceModels.Model;
using HtmlAgilityPack;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.XWPF.UserModel;
using SourceGrid;
using SourceGrid.Cells;
using SourceGrid.Cells.Controllers;
using SourceGrid.Cells.Editors;
using SourceGrid.Cells.Models;
using SourceGrid.Cells.Views;
using SourceGrid.Interface;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Xml.Serialization;
using WELRITEC.FormBase.Common;
using WELRITEC.FrmMessageBox;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.JsonHelper;
using System.IO.Compression;
using Html2Pdf;
using WELRITEC.BidPriceLibrary.Common;
using WELRITEC.PluginEvalFactorHelper;
using NPOI.SS.Util;
using System.Web;
using Cell = SourceGrid.Cells.Cell;
using ProcessStatus = WELRITEC.FormBase.Common.ProcessStatus;
using LogHelper = Comm.Library.Log.LogHelper;
using Table = WELRITEC.BidPriceLibrary.FileHelper.Table;

namespace WELRITEC.BidPrice
{ 
    public partial class FrmMulPriceForOffer : Form, IController
    {
        /// <summary>
        /// Builds the form's column model from the price table XML: which columns are visible,
        /// editable, required or numeric, which column plays each pricing role, and which rows are
        /// titles or highest-level rows.
        /// </summary>
        private void FileAnalyze()
        {
            // A missing or unreadable file leaves mulTableInfo null, which the guard below treats
            // the same as an empty table.
            mulTableInfo = XmlSerializerHelper.DeserializerFromFile<SourceGridTable>(mulPriceXmlPath, "table");

            // On empty data the method returns before the lists are recreated, so the column lists
            // keep whatever they held before the call.
            if (mulTableInfo == null || mulTableInfo.SourceGridRows == null || mulTableInfo.SourceGridRows.Count == 0)
            {
                LogHelper.WriteLog("分项报价表xml数据为空");
                return;
            }
            // These lists are recreated on each call. numberColList, calcRowsInfo,
            // addToSinglePriceListCount and the alignment lists are only appended to below and are
            // not recreated here.
            autoAddColList = new List<int>();
            imageColList = new List<int>();
            editColList = new List<int>();
            notEditColList = new List<int>();
            mulTitleRowList = new List<int>();
            notVisibleColList = new List<int>();
            visibleColList = new List<int>();
            mulIsMustColList = new List<int>();
            totalIsMustRowList = new List<int>();
            // A table that forbids new rows hides both the add-row and the delete-row labels.
            lblAddRow.Visible = !mulTableInfo.IsForbidAddNewRow;
            lblDelRow.Visible =!mulTableInfo.IsForbidAddNewRow;

            for (int i = 0; i < mulTableInfo.SourceGridRows.Count; i++)
            {
                bool isTitle = false;
                var row = mulTableInfo.SourceGridRows[i];
                if (row == null)
                {
                    continue;
                }
                // A row with no IsTitle value counts as a data row.
                if (row.IsTitle != null)
                {
                    isTitle = Convert.ToBoolean(row.IsTitle);
                }
                // Rows are scanned for alignment until a right-aligned column has been recorded.
                // Matching is case-insensitive, and the stored index is the column's position in
                // that row.
                if (rightColumnIndexList.Count == 0)//只取第一次出现的右对齐和中心对齐的所有列
                {
                    if (row.SourceGridColumns != null && row.SourceGridColumns.Count > 0)
                    {
                        foreach (var item in row.SourceGridColumns.FindAll(column => column.ContentAlignment!=null))
                        {
                            if (item.ContentAlignment.ToLower().Equals("alignmentright"))
                            {
                                rightColumnIndexList.Add(row.SourceGridColumns.IndexOf(item));
                            }
                            else if (item.ContentAlignment.ToLower().Equals("alignmentcenter"))
                            {
                                centerColumnIndexList.Add(row.SourceGridColumns.IndexOf(item));
                            }
                        }
                    }
                }
                // Highest-level rows are keyed by their row index together with their subtotal
                // calculation type. A repeated index keeps the first entry.
                if (row.level != null && row.Level.Equals(BidPriceHelper.highestRowLevel))
                {
                    if (!calcRowsInfo.ContainsKey(i))
                    {
                        calcRowsInfo.Add(i, row.SubTotalCalcType);
                    }
                }
                // Only title rows define column roles and column lists. When there are several
                // title rows, a later one overwrites the role indexes set by an earlier one.
                if (isTitle)
                {
                    if (!mulTitleRowList.Contains(i))
                    {
                        mulTitleRowList.Add(i);
                    }
                    for (int j = 0; j < row.SourceGridColumns.Count; j++)
                    {
                        var isNumber = false;
                        var col = row.SourceGridColumns[j];
                        // A null ColType becomes "string", which matches no case, so the column
                        // gets no role.
                        switch (col.ColType??"string")
                        {
                            case "name":
                                nameColIndex = j;
                                break;
                            case "price":
                                priceColIndex = j;
                                isNumber = true;
                                break;
                            case "number":
                                numberColIndex = j;
                                isNumber = true;
                                break;
                            case "singlePrice":
                                singlePriceColIndex = j;
                                isNumber = true;
                                var content = col.ContentValue;
                                // The percent marker is checked before the per-mille marker. A
                                // header containing matchPer gets code "01" and one containing
                                // matchMil gets "02".
                                if (!String.IsNullOrEmpty(content) && content.Contains(matchPer))
                                {
                                    isSinglePriceHasPercent = true;
                                    singlePriceMatchPerStr = "01";
                                }
                                else if (!String.IsNullOrEmpty(content) && content.Contains(matchMil))
                                {
                                    isSinglePriceHasPercent = true;
                                    singlePriceMatchPerStr = "02";
                                }
                                break;
                            case "taxRate":
                                taxRateColIndex = j;
                                // The tax-rate column is treated as a percentage only when its
                                // header text contains "%".
                                isTaxRateHasPercent = col.ContentValue==null?false:col.ContentValue.Contains("%");
                                break;
                            case "noTaxSinglePrice":
                                noTaxSinglePriceColIndex = j;
                                isNumber = true;
                                break;
                            case "noTaxPrice":
                                noTaxPriceColIndex = j;
                                isNumber = true;
                                break;
                            case "proEstimate":
                                proEstimateColIndex = j;
                                
                                break;
                            case "quotePriceMethod":
                                quotePriceMethodIndex=j;
                                break;
                            case "selfReportOrigin":
                                selfReportOriginIndex=j;
                                break;
                            case "selfReportBrand":
                                selfReportBrandIndex=j;
                                break;
                            case "selfReportDeliveryDate":
                                selfReportDeliveryDateIndex=j;
                                break;
                            // "quantity" and "engineeringNum" both set the tender-number column,
                            // and whichever comes later in the row wins. With no header text the
                            // label falls back to 招标数量.
                            case "quantity":
                                tenderNumberColIndex = j;
                                tenderNumberColStr = !String.IsNullOrEmpty(col.ContentValue) ? col.ContentValue : "招标数量";
                                break;
                            case "engineeringNum":
                                tenderNumberColIndex = j;
                                tenderNumberColStr = !String.IsNullOrEmpty(col.ContentValue) ? col.ContentValue : "招标数量";
                                break;

                        }
                        if (col.IsAddToSinglePrice)
                        {
                            addToSinglePriceListCount.Add(j);
                        }
                        // When no column has the "number" role, the configured fallback ColTypes
                        // are tried. This check runs after each column until an index is found.
                        if (numberColIndex==-1&& BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsCompatibleNumberCol())
                        {
                            numberColIndex=FindNumberColIndex(row.SourceGridColumns);
                        }
                        // Columns with IsNeedFill become editable. Every other column is recorded
                        // as not editable.
                        if (Convert.ToBoolean(col.IsNeedFill) && !editColList.Contains(j))
                        {
                            editColList.Add(j);
                        }
                        else
                        {
                            notEditColList.Add(j);
                        }
                        if (col.IsMustFillCell)
                        {
                            mulIsMustColList.Add(j);
                        }
                        // An empty IsVisible means visible. Any other value goes through
                        // Convert.ToBoolean, which throws FormatException for text that is not
                        // "true" or "false".
                        if(String.IsNullOrEmpty(col.IsVisible))
                        {
                            if (!visibleColList.Contains(j))
                                visibleColList.Add(j);
                        }
                        else if (Convert.ToBoolean(col.IsVisible.ToLower()))
                        {
                            if (!visibleColList.Contains(j))
                                visibleColList.Add(j);
                        }
                        else
                        {
                            notVisibleColList.Add(j);
                        }
                        // A column is numeric when its Type is "number" (any case) or it has a
                        // numeric role: price, number, singlePrice, noTaxSinglePrice or
                        // noTaxPrice. The tax-rate column is not added here.
                        if ((col.Type != null && col.Type.ToLower().Equals("number")) || isNumber)
                        {
                            numberColList.Add(j);
                        }

                    }

                }

            }
            // isWanYuan set here decides whether GetUnitAndResetPrice multiplies amounts by 10000.
            GetPriceFormat(out priceStrFormat, out isWanYuan);
        }
        /// <summary>
        /// Tries the configured ColType strings in config order and returns the index of the first
        /// column that matches any of them, or -1 when none matches or the list is empty. For
        /// example, with list ["amount","qty"] and a column whose ColType is "qty" at index 4,
        /// "amount" finds nothing and 4 is returned.
        /// </summary>
        public int FindNumberColIndex(List<SourceGridCloumn> sourceGridCloumns)
        {
            int numberColIndex = -1;
            List<string> colList = BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetCompatibleNumberColStr();
            foreach (var item in colList)
            {
                numberColIndex = sourceGridCloumns.FindIndex(o => o.ColType == item);
                if (numberColIndex != -1)
                {
                    break;
                }
            }


            return numberColIndex;
        }
        /// <summary>
        /// ContentValue keeps the whole trimmed cell text, while Value keeps only the lowercase
        /// figure when the text has both parts. For "小写：123.45 大写：壹佰…", Substring starts after the
        /// three-character prefix "小写：" and stops before "大写：", so trimming gives "123.45".
        /// </summary>
        private void GetPriceValue(Cell c2, PriceItem pItem)
        {
            string value = c2.Value.ToString().Trim();
            string contentValue = c2.Value.ToString().Trim();
            if (value.StartsWith("小写：") && value.Contains("大写："))
            {
                int index = value.IndexOf("大写：");
                value = value.Substring(3, index - 3).Trim();
                pItem.Value = value;
            }
            else
            {
                pItem.Value = value;
            }
            pItem.ContentValue = contentValue;

        }
        /// <summary>
        /// Fills currency name, code and unit from the form's unitStr and normalizes Value to a
        /// plain number. For example, "万元（美元）" becomes "万元(美元)", giving currency "美元" and unit
        /// "万元".
        /// </summary>
        private void GetUnitAndResetPrice(PriceItem pItem)
        {
            string unitStr = this.unitStr;
            if (unitStr.Contains("(") || unitStr.Contains("（"))
            {
                // Full-width brackets are turned into ASCII ones so that a single IndexOf search
                // covers both forms.
                unitStr = unitStr.Replace("（", "(").Replace("）", ")");
                // The name is the text between the brackets: "万元(美元)" gives "美元".
                pItem.CurrencyName = unitStr.Substring(unitStr.IndexOf("(") + 1, unitStr.IndexOf(")") - unitStr.IndexOf("(") - 1);
                // The code comes from the configured currency list. A name that is not in the list
                // gives an empty code.
                MoneyProptyList item = GetMoneyProp(pItem);
                pItem.CurrencyCode = item == null ? String.Empty : item.CurrencyCode;
                // The unit keeps only the text before the opening bracket.
                unitStr = unitStr.Substring(0, unitStr.IndexOf("("));
            }
            else if (unitStr.Contains("%"))
            {
                pItem.CurrencyUnit = String.Empty;
                pItem.CurrencyCode = String.Empty;
            }

            else
            {
                // Units without brackets or "%" default to renminbi.
                pItem.CurrencyName = "人民币";
                pItem.CurrencyCode = "CNY";
            }
            string tTotalPrice = "";
            if (!String.IsNullOrEmpty(pItem.Value))
            {
                // Every character except digits and dots is removed. For example, "¥1,234.5元"
                // becomes "1234.5".
                tTotalPrice = Regex.Replace(pItem.Value.ToString(), "[^\\d.\\d]", "");//保留数字和小数点
            }
            if (!String.IsNullOrEmpty(pItem.Value))
            {
                // A 万元 figure is multiplied out to yuan: "12.5" becomes 125000. Text that cannot
                // be parsed leaves dPrice at 0, giving "0".
                if (isWanYuan)
                {
                    double dPrice;
                    double.TryParse(tTotalPrice, out dPrice);
                    pItem.Value = (dPrice * 10000).ToString();
                }
                else
                {
                    pItem.Value = tTotalPrice;
                }
            }
            pItem.Unit = unitStr;


        }
        /// <summary>
        /// Loads the table XML, drops the cells of hidden columns from every row, and returns the
        /// table serialized back to a UTF-8 XML string. On any failure it returns an empty string.
        /// </summary>
        private string GetGridHtmlString(string xmlPath)
        {
            try
            {
                Table tableInfo = new Table();
                tableInfo = XmlSerializerHelper.DeserializerFromFile<Table>(xmlPath, "table");
                if (tableInfo != null)
                {
                    if (notVisibleColList != null)
                    {
                        foreach (var row in tableInfo.Tr)
                        {
                            // Removal runs from the last cell backwards so that indexes still to
                            // be checked do not shift. With hidden {1,3} among five cells,
                            // removing 3 and then 1 leaves cells 0, 2 and 4. Going forwards, old
                            // cell 3 would have moved to 2 before it was checked.
                            for (int i = row.Td.Count - 1; i >= 0; i--)
                            {
                                if (notVisibleColList.Contains(i))
                                {
                                    row.Td.RemoveAt(i);
                                }

                            }
                        }
                    }
                }

                // When deserialization returned null, GetType throws here. The catch then shows
                // the message and the method returns "".
                XmlSerializer serializer = new XmlSerializer(tableInfo.GetType());
                //将对象序列化为MemoryStream
                MemoryStream stream = new MemoryStream();
                serializer.Serialize(stream, tableInfo);
                string outPutString = Encoding.UTF8.GetString(stream.ToArray());
                stream.Close();
                return outPutString;
            }
            catch (Exception ex)
            {
                FrmMessage.ShowModal("系统处理报价表数据时出错，请重新打开再试");
                LogHelper.WriteLog("生成pdf去除隐藏列时出错", ex);
            }
            return "";
        }
        /// <summary>
        /// Turns a numeric string into its uppercase renminbi wording through RMBConvert. Text that
        /// decimal.Parse rejects is logged and gives an empty string.
        /// </summary>
        private string ConvertUpperPrice(string lowerPrice)
        {
            try
            {
                decimal priceNew = decimal.Parse(lowerPrice);
                RMBConvert rmb = new RMBConvert();
                return rmb.RMBMoney(priceNew);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                return string.Empty;
            }
        }
        /// <summary>
        /// Spreads tab-separated, CRLF-separated text over the grid, starting at the current
        /// selection. Each value is checked and written, and totals are recalculated at the end.
        /// isImportExcel is true while this runs and is reset before each return.
        /// </summary>
        private void ConverFromExcelToGrid(string excelStr, Grid g)
        {
            isImportExcel = true;
            // Only "\r\n" splits rows, so text that uses bare "\n" line breaks arrives as one row.
            // Empty lines are dropped.
            string[] allRow = excelStr.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            if (allRow.Length == 0)
            {
                isImportExcel = false;
                return;
            }
            List<string> listValue = new List<string>();
            // Collecting backwards and then reversing keeps the original row order.
            for (int i = allRow.Length - 1; i >= 0; i--)
            {
                if (!String.IsNullOrEmpty(allRow[i]))
                {
                    listValue.Add(allRow[i]);
                }
            }
            listValue.Reverse();
            if (listValue.Count == 0) { isImportExcel = false; return; }
            RangeRegion rr = gridMulPrice.Selection.GetSelectionRegion();
            // A selection that starts on header row 0 is moved to the first data row.
            int startRow = rr.m_RangeCollection[0].Start.Row == 0 ? 1 : rr.m_RangeCollection[0].Start.Row;
            int startColumn = rr.m_RangeCollection[0].Start.Column;
            // Example: a grid of 10 rows, starting at row 8, with 5 pasted lines gives 10-8=2 free
            // rows, so limit is 3. If adding rows is forbidden, the last 3 lines are dropped.
            // Otherwise 3 rows are appended at the end.
            if (g.RowsCount - startRow < listValue.Count)//如果数据少了加行
            {
                int limit = listValue.Count - (g.RowsCount - startRow);
                if (mulTableInfo.IsForbidAddNewRow)
                {
                    for (int j = 0; j < limit; j++)
                    {
                        listValue.RemoveAt(listValue.Count - 1);
                    }
                    limit = 0;
                }
                for (int i = 0; i < limit; i++)
                {
                    InserRowMethod(gridMulPrice.Rows.Count, true);
                }
                ResetGridSize();
            }

            // The XML is reloaded to check that it is not empty and to read column Types from its
            // first row below.
            SourceGridTable tableInfo = XmlSerializerHelper.DeserializerFromFile<SourceGridTable>(mulPriceXmlPath, "table");

            if (tableInfo != null && tableInfo.SourceGridRows!=null)
            {
                if(tableInfo.SourceGridRows.Count == 0)
                {
                    LogHelper.WriteLog("导入/粘贴数据时，分项报价表xml数据为空");
                    isImportExcel = false;
                    return;
                }
            }
            else
            {
                LogHelper.WriteLog("导入/粘贴数据时，分项报价表xml数据为空");
                isImportExcel = false;
                return;
            }
            var maxLengthStr = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
            for (int i = 0; i < listValue.Count; i++)
            {
                string[] items = listValue[i].Split('\t');

                // The number of fields taken per line is capped at the grid's columns right of the
                // start minus all hidden columns. For example, with 10 columns, start 2 and 2
                // hidden, at most 6 fields are used.
                int loop = g.ColumnsCount - startColumn - notVisibleColList.Count < items.Length ? g.ColumnsCount - startColumn - notVisibleColList.Count : items.Length;
                for (int j = 0; j < loop; j++)
                {

                    bool isAbsolutelyCanChange = false;
                    items[j] = items[j].Trim('\"');
                    // The selected column's place among the visible columns, plus the offset, gives
                    // the real grid column, which skips hidden columns.
                    int visibleColindex = visibleColList[visibleColList.FindIndex(c => c >= startColumn) + j];

                    var sourceGridRow = tableInfo.SourceGridRows[0];
                   
                    // Numeric columns accept an empty value, or only a number greater than zero. A
                    // bad value shows a message with the row and the 1-based column, skips that
                    // cell and moves on to the next field.
                    if (sourceGridRow.SourceGridColumns[visibleColindex].Type=="number" || priceColIndex == visibleColindex || numberColIndex == visibleColindex||singlePriceColIndex==visibleColindex
                        ||noTaxPriceColIndex==visibleColindex||noTaxSinglePriceColIndex==visibleColindex||taxRateColIndex==visibleColindex)
                    {
                        
                        string num = items[j];
                        if(!string.IsNullOrEmpty(num))
                        {
                            double dNum;
                            if(!double.TryParse(num, out dNum)||dNum<=0)
                            {
                                FrmMessage.ShowModal(string.Format("第{0}行第{1} 列必须是正数！",(startRow + i),(visibleColindex + 1)));
                                continue;
                            }
                        }
                    
                    }
                    // A value over the configured length limit is reported and skipped, and the
                    // rest of the row continues.
                    if (items[j].Length > maxLengthStr)
                    {
                        FrmMessage.ShowModal(string.Format("第{0}行{1}列 数据超过最大长度限制{2}个字符", (startRow + i), (visibleColindex + 1), maxLengthStr));
                        continue;
                    }
                    // Rows tagged "buildByOneselfRow" take any value. Every other row, including
                    // untagged rows and rows with a non-string tag, takes values only in editable
                    // columns, unless isAbsolutelyCanEditMulPriceRowData is "true" and no column
                    // is hidden.
                    if (gridMulPrice.Rows[startRow + i].Tag!=null&& gridMulPrice.Rows[startRow + i].Tag is string) 
                    {
                        string tag=gridMulPrice.Rows[startRow + i].Tag as string;
                        if(tag!="buildByOneselfRow")
                        {
                            isAbsolutelyCanChange = true;
                        }
                    }
                    else
                    {
                        isAbsolutelyCanChange = true;
                    }

                    if (isAbsolutelyCanChange)
                    {
                        if (editColList.Contains(visibleColindex) || (isAbsolutelyCanEditMulPriceRowData == "true" && notVisibleColList.Count <= 0))
                        {
                            g[startRow + i, visibleColindex].Value = items[j];
                        }
                            
                    }
                    else
                    {
                        g[startRow + i, visibleColindex].Value = items[j];
                    }

                }


            }
            // The flag is cleared before the single recalculation that follows all the writes.
            isImportExcel = false;
            ReCalcTotalPrice(gridMulPrice);
        }

        /// <summary>
        /// Finds the sheet's header row by matching its first cell to the grid header of the first
        /// visible column, and sets startRowIndex to the row after it. It returns true only when
        /// that row has exactly as many cells as there are visible columns and each non-null cell
        /// matches the grid header at the same visible position.
        /// </summary>
        private bool CheckImportFile(ISheet priceSheet)
        {
            bool isEqual = true;
            bool isValidFile = false;

            int index = priceSheet.FirstRowNum;
            int visCount = 0;
            if (visibleColList != null)
                visCount = visibleColList.Count;
            try
            {
                int firstIndex = visibleColList[0];
                string firstTitle = gridMulPrice[0, firstIndex].Value.ToString();
                // The scan goes on after a match, so when several rows match, the last one sets
                // startRowIndex. A count mismatch in any matching row returns false straight away.
                foreach (IRow item in priceSheet)
                {
                    if (item != null)
                    {
                        if (item.GetCell(0) != null && firstTitle == item.GetCell(0).ToString().Trim())
                        {
                            isValidFile = true;
                            startRowIndex = item.RowNum + 1;

                            if (visCount != item.Cells.Count)//如果导入的总列数不等于总列数，导入失败
                            {
                                return false;
                            }
                            else
                            {
                                for (int i = 0; i < visibleColList.Count; i++)
                                {
                                    var visibleIndex = visibleColList[i];
                                    if (item.GetCell(i) != null)
                                    {
                                        if (gridMulPrice[0, visibleIndex].Value.ToString().Trim() != item.GetCell(i).ToString().Trim())
                                        {
                                            isEqual = false;
                                            break;
                                        }
                                    }
                                }
                            }
                        }

                    }
                    index += 1;
                }
            }
            catch (Exception ex)
            {
                // Errors, including an empty visibleColList, are logged in full and rethrown as a
                // new Exception that carries only the message.
                LogHelper.WriteLog(ex.ToString());
                throw new Exception(ex.Message);
            }

            if (isValidFile)
                return isEqual;
            else return false;

        }
        /// <summary>
        /// Compares the fixed (non-editable) cells of each system row with the sheet row at the
        /// same offset from startRowIndex, reporting progress through process. It returns false on
        /// the first mismatch or when the sheet has too few rows, and message stays empty.
        /// </summary>
        private bool CheckImportFileRowData(ProcessStatus process, ISheet priceSheet, List<int> systemRowList, out string message)
        {
            message = "";
            bool isEqual = true;
            string tempVal = "";
            int index = priceSheet.FirstRowNum;
            try
            {
                process.Message = "正在校验行数...";
                process.Percentage = 0;
                // The sheet's data row count is LastRowNum+1-startRowIndex. For example,
                // LastRowNum 20 and startRowIndex 3 give 18 rows, so 19 system rows fail the
                // check.
                if (systemRowList.Count > priceSheet.LastRowNum + 1 - startRowIndex)//如果导入文件的行数小于系统要求行数
                {
                    // Messages go through ControlInvoke so they are shown on the form's thread
                    // while this check reports progress.
                    BaseCommonHelper.ControlInvoke(this, delegate
                    {
                        FrmMessage.ShowModal("导入的数据行数少于招标规定的行数");
                    });

                    return false;
                }
                for (int i = 0; i < systemRowList.Count; i++)
                {
                    process.Message = $"正在校验数据,共{systemRowList.Count}条数据,当前正在导入第{i + 1}条,剩余{systemRowList.Count - i}条";
                    process.Percentage = (i + 1) * 100 / (systemRowList.Count * 1.0);
                    bool needImport = false;
                    // Sheet row startRowIndex+i is compared with system row i, counting from the row
                    // after the header.
                    IRow dataRow = priceSheet.GetRow(startRowIndex + i);
                    // A missing sheet row is skipped rather than failing the check.
                    if (dataRow == null)
                        continue;
                    int gridrowIndex = systemRowList[i];
                    for (int j = 0; j < visibleColList.Count; j++)
                    {
                        var visibleIndex = visibleColList[j];
                        // The first visible cell is not compared when the grid cell spans more
                        // than one column.
                        if(j==0 && gridMulPrice[gridrowIndex, visibleIndex] != null && gridMulPrice[gridrowIndex, visibleIndex].Value != null && gridMulPrice[gridrowIndex, visibleIndex].Range.ColumnsCount > 1)//前两列不管
                            continue;
                        // Editable columns are what the bidder fills in, so they are not compared.
                        if (editColList.Contains(visibleIndex))
                        {
                            continue;
                        }
                        // A grid cell with no value is not compared. Otherwise the trimmed texts
                        // must be equal, and a missing sheet cell counts as "". The message shows
                        // the grid row index and the 1-based sheet column.
                        if (gridMulPrice[gridrowIndex, visibleIndex].Value != null && gridMulPrice[gridrowIndex, visibleIndex].Value.ToString().Trim() != (dataRow.GetCell(j) == null ? "" : dataRow.GetCell(j).ToString().Trim()))
                        {
                            BaseCommonHelper.ControlInvoke(this, delegate
                            {
                                FrmMessage.ShowModal(string.Format("导入第{0}行第{1}列中的数据与招标文件规定不符", gridrowIndex, j + 1));
                            });

                            return false;
                        }
                    }
                    if (!isEqual)
                    {
                        break;
                    }
                }
                return isEqual;
            }
            catch(Exception ex)
            {
                LogHelper.WriteLog(ex.ToString());
                throw new Exception(ex.Message);
            }
           
        }
        /// <summary>
        /// Checks every cell below the sheet's first row against the configured length limit. It
        /// stops at the first cell that is too long, with message giving the 0-based sheet row and
        /// the 1-based column.
        /// </summary>
        private bool CheckImportEditorLength(ISheet priceSheet, out string message)
        {
            message = "";
            int maxLengthStr = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
            int startIndex = priceSheet.FirstRowNum + 1;
            for (int i = startIndex; i <= priceSheet.LastRowNum; i++)
            {
                IRow dataRow = priceSheet.GetRow(i);
                if (dataRow == null)
                    continue;
                // NPOI's LastCellNum is one past the last cell index, and -1 for a row without
                // cells, so such a row is skipped.
                for (int j = 0; j < dataRow.LastCellNum; j++)
                {
                    NPOI.SS.UserModel.ICell cell = dataRow.GetCell(j);
                    if (cell != null && cell.ToString().Length > maxLengthStr)
                    {
                        message = string.Format("导入数据的 第{0}行{1}列 数据超过最大长度限制{2}个字符", i, j + 1, maxLengthStr);
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Pastes the clipboard text into the cell at the start of the selection, after checking
        /// its length and, for numeric price-grid columns, that it is a number and passes the rate
        /// check.
        /// </summary>
        private void CheckCopyLength(Grid grid)
        {
            var range = grid.Selection.GetSelectionRegion();
            if (range != null)
            {
                int startRow = range.m_RangeCollection[0].Start.Row == 0 ? 1 : range.m_RangeCollection[0].Start.Row;
                int startColumn = range.m_RangeCollection[0].Start.Column;
                string copyStr = Clipboard.GetText();
                if (!string.IsNullOrEmpty(copyStr))
                {
                    if(grid[startRow, startColumn]!=null)
                    {
                        int maxLengthStr = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
               
                        string currentStr = "";
                        int selectedLength = 0;
                        var texBox = grid[startRow, startColumn].Editor as SourceGrid.Cells.Editors.TextBox;
                        selectedLength = texBox.Control.SelectionLength;
                        currentStr = texBox.Control.Text;
                        int currentLength = currentStr.Length;
                        // Selected text is replaced by the paste. For example, with limit 50, 40
                        // chars in the editor with 5 selected and a 20-char paste, 20+40-5=55 is
                        // over the limit, so the cell is reset to the editor's text.
                        if (copyStr.Length + currentLength - selectedLength> maxLengthStr)
                        {
                            grid[startRow, startColumn].Value = currentStr;
                            FrmMessage.ShowModal(string.Format("您录入的长度已超过最大长度，最大长度为{0}", maxLengthStr));
                            return;
                        }
                        // Only the price grid's numeric columns go through the number and rate
                        // checks.
                        if (grid.Name == this.gridMulPrice.Name&& IsNumberColumn(startColumn))
                        {
                            double dNum;
                            if (!double.TryParse(copyStr, out dNum))//数字列
                            {
                                FrmMessage.ShowModal(string.Format("只能粘贴数字"));
                                return;
                            }
                            if (!CheckRateValue(startRow, startColumn, copyStr))
                            {
                                FrmMessage.ShowModal("费率报价时，此单元格的值不能大于100！");
                                return;
                            }
                        }
                        lblName.Focus();
                        grid[startRow, startColumn].Value = copyStr;
                    }
                    
                }
            }
        }
        /// <summary>
        /// Looks up the item's currency name in the currency list from the "gxebdprice_bidCurrency"
        /// app setting, using only its first value, or "CNY|人民币|元" when the setting is missing.
        /// Returns null when the name is not listed.
        /// </summary>
        private MoneyProptyList GetMoneyProp(PriceItem pItem)
        {
            string bidCurrency;
            string[] moneyConfigs = System.Configuration.ConfigurationManager.AppSettings.GetValues("gxebdprice_bidCurrency");
            if (moneyConfigs != null && moneyConfigs.Length > 0)
            {
                bidCurrency = moneyConfigs[0];
            }
            else
            {
                bidCurrency = "CNY|人民币|元";
            }
            var lst = GetMoneyProps(bidCurrency);
            return lst.Find(c => c.CurrencyName.Equals(pItem.CurrencyName.Value));

        }
        /// <summary>
        /// Parses comma-separated "code|name|unit" entries. For example, "CNY|人民币|元,USD|美元|美元"
        /// gives two entries. An entry with fewer than three parts throws, and the entries parsed
        /// before it are returned after logging.
        /// </summary>
        private List<MoneyProptyList> GetMoneyProps(string moneyAppConfig)
        {
            List<MoneyProptyList> lst = new List<MoneyProptyList>();//币种
            try
            {
                string[] j = moneyAppConfig.Split(',');
                for (int num = 0; num < j.Length; num++)
                {
                    string[] y = j[num].Split('|');
                    lst.Add(new MoneyProptyList { CurrencyCode = y[0], CurrencyName = y[1], Unit = y[2] });


                }
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("异常：", e);
            }
            return lst;
        }
        /// <summary>
        /// Runs the named row-value check on cell data from keyValues: "cellX" is the row, "cellY"
        /// the column and "newValue" the value. A missing argument, an unknown method name or an
        /// exception all return true.
        /// </summary>
        private bool ImportCheck(Dictionary<object, object> keyValues, string method)
        {
            try
            {
                if (keyValues == null || string.IsNullOrEmpty(method))
                {
                    return true;
                }
                int rowIndex = 0;
                int columnIndex = 0;
                string value = "";
                // When "cellX" is present, "cellY" and "newValue" are read directly. If either is
                // missing, the indexer throws and the catch returns true.
                if (keyValues.ContainsKey("cellX"))
                {
                    int.TryParse(keyValues["cellX"].ToString(), out rowIndex);
                    int.TryParse(keyValues["cellY"].ToString(), out columnIndex);
                    value = keyValues["newValue"].ToString();
                }
                if (keyValues.ContainsKey("cellY"))
                {
                    int.TryParse(keyValues["cellY"].ToString(), out columnIndex);
                }
                if (keyValues.ContainsKey("newValue"))
                {
                    value = keyValues["newValue"].ToString();
                }
                switch (method)
                {
                    case "CheckRateValue":
                        return CheckRateValue(rowIndex, columnIndex, value);
                    case "CheckCurrentRowBidNum":
                        return CheckCurrentRowBidNum(rowIndex, columnIndex, value);
                    default:
                        return true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("导入Excel时校验异常：",ex);
                return true;
            }
        }
        #region 使用接口实现的方法
        //UI interface
        public bool CanReceiveFocus(CellContext sender, EventArgs e)
        {
            return true;
        }

        /// <summary>
        /// A click clears any tooltip in the same way as leaving the cell.
        /// </summary>
        public void OnClick(CellContext sender, EventArgs e)
        {
           OnMouseLeave(sender, e);
        }

        /// <summary>
        /// This handler and the ones below it up to OnFocusLeft are empty, so these cell events
        /// change nothing here.
        /// </summary>
        public void OnDoubleClick(CellContext sender, EventArgs e)
        {
            
        }

        public void OnDragDrop(CellContext sender, DragEventArgs e)
        {
            
        }

        public void OnDragEnter(CellContext sender, DragEventArgs e)
        {
            
        }

        public void OnDragLeave(CellContext sender, EventArgs e)
        {
            
        }

        public void OnDragOver(CellContext sender, DragEventArgs e)
        {
            
        }

        public void OnEditEnded(CellContext sender, EventArgs e)
        {
            
        }

        public void OnEditStarted(CellContext sender, EventArgs e)
        {
            
        }

        public void OnEditStarting(CellContext sender, System.ComponentModel.CancelEventArgs e)
        {
           
        }

        public void OnFocusEntered(CellContext sender, EventArgs e)
        {

        }

        public void OnFocusEntering(CellContext sender, System.ComponentModel.CancelEventArgs e)
        {
            
        }

        public void OnFocusLeaving(CellContext sender, System.ComponentModel.CancelEventArgs e)
        {
            
        }

        public void OnFocusLeft(CellContext sender, EventArgs e)
        {
        }

        public void OnGiveFeedback(CellContext sender, GiveFeedbackEventArgs e)
        {
           
        }

        /// <summary>
        /// Handles Ctrl+V per grid. In gridTotal, pasting into column 0 or the bid-price row is
        /// blocked, and other cells take the clipboard text whole. In gridMulPrice, the text is
        /// spread over cells by ConverFromExcelToGrid.
        /// </summary>
        public void OnKeyDown(CellContext sender, KeyEventArgs e)
        {
            var grid = sender.Grid as Grid;
            if(grid.Name== "gridTotal")//ctrl+v禁用编号列和序列列 
            {
                if (e.Control && e.KeyCode == Keys.V&& gridTotal.Focused)
                {
                    if (sender.Position.Column == 0|| sender.Position.Row== bidPriceRowIndex)
                    {
                        e.Handled = true;
                    }
                    else
                    {
                        string copyStr = Clipboard.GetText();
                        if (!string.IsNullOrEmpty(copyStr))
                        {

                            int maxLengthStr = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();
                          
                            var length = sender.Cell.ToString().Length;
                         
                            // Only the clipboard length is checked against the limit here, because
                            // the pasted text replaces the cell value instead of being added to
                            // it.
                            if (copyStr.Length > maxLengthStr)
                            {
                                FrmMessage.ShowModal(string.Format("您录入的长度已超过最大长度，最大长度为{0}", maxLengthStr));
                                e.Handled = true;
                                return;
                            }
                            sender.Value = copyStr;
                        }
                    }
                }
            }
            else if (grid.Name == "gridMulPrice")
            {
                if (e.Control && e.KeyCode == Keys.V && gridTotal.Focused)
                {
                    string copyStr = Clipboard.GetText();
                    if (!string.IsNullOrEmpty(copyStr))
                    {
                      
                        ConverFromExcelToGrid(copyStr, gridMulPrice);
                    }
                }
            }
        }

        public void OnKeyPress(CellContext sender, KeyPressEventArgs e)
        {
            // Backspace (8) is let through without any checks.
            if (e.KeyChar == 8) //允许输入 backspace删除键
            {

            }
            else
            {
                // Character checks below apply only to numeric columns.
                if (!IsNumberColumn(sender.Position.Column))
                {
                    return;
                }
                if (e.KeyChar.Equals('-')) { e.Handled = false; return; } //允许输入负号 
                if (e.KeyChar.Equals('.'))
                {
                    e.Handled = false;
                }
                else if (!Char.IsNumber(e.KeyChar))
                {
                    e.Handled = false;
                }
            }
        }

        public void OnKeyUp(CellContext sender, KeyEventArgs e)
        {
           
        }

        public void OnMouseDown(CellContext sender, MouseEventArgs e)
        {
           
        }

        /// <summary>
        /// Shows the full cell text as a tooltip when it is wide compared with the column. Empty
        /// cells and cells that fit clear and hide the tooltip.
        /// </summary>
        public void OnMouseEnter(CellContext sender, EventArgs e)
        {
            if (sender.Value != null && !string.IsNullOrEmpty(sender.Value.ToString()))
            {
                var grid = sender.Grid as Grid;
                var cell = sender.Cell as Cell;
                int width = grid[sender.CellRange.Start.Row, sender.CellRange.Start.Column].Column.Width;
                Size size = sender.Measure(new Size());
                // The threshold is twice the column width less 4 pixels of padding. For example, a
                // 100-pixel column gives 192, so text measuring 200 pixels gets a tooltip.
                if ((width - 4) * 2 < size.Width)//此处-4是因为最开始2像素的左右边距
                {
                    
                    if (toolTip1.ToolTipTitle != sender.Value.ToString())
                        toolTip1.SetToolTip(sender.Grid, sender.Value.ToString());
                }
                else
                {
                    toolTip1.SetToolTip(sender.Grid, "");
                    toolTip1.Hide(sender.Grid);
                }
            }
            else
            {
                toolTip1.SetToolTip(sender.Grid, "");
                toolTip1.Hide(sender.Grid);
            }
            
        }
       
        /// <summary>
        /// Clears the tooltip text and hides it, so no stale tooltip stays on the grid.
        /// </summary>
        public void OnMouseLeave(CellContext sender, EventArgs e)
        {
            toolTip1.SetToolTip(sender.Grid, "");
            toolTip1.Hide(sender.Grid);
        }

        public void OnMouseMove(CellContext sender, MouseEventArgs e)
        {
            
        }

        public void OnMouseUp(CellContext sender, MouseEventArgs e)
        {
        }
        #endregion
    }}
