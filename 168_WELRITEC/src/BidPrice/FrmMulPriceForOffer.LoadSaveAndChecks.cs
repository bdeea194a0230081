/*
 * Loading, saving, validation and bulk price adjustment for the multi-line price form, as one
 * partial part of the form class. LoadData builds file paths from Consts, exits the process if
 * either grid XML is missing, and deserializes the item header and grid table. InitForm then fills
 * the labels and builds gridMulPrice and gridTotal through SourceGridDirector, with isLoading set
 * so OnValueChanged skips recalculation meanwhile. After that, each price-grid edit recalculates
 * the row, the total and the subtotal, with isCalc guarding against re-entry. SaveData writes the
 * grid XML files and opens the PDF dialog. The Check methods and RevisePrice share column index
 * fields in which -1 means the column is absent and row 0 is the header.
 */
using Comm.Library.Log;
using Comm.Library.XML;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.BidPrice.Common;
using WELRITEC.BidPriceLibrary;
using WELRITEC.BidPriceLibrary.BusinessLogic.SourceGridBuilder;
using WELRITEC.BidPriceLibrary.BusinessLogics.SourceGridBuilder;
using WELRITEC.BidPriceLibrary.Enums;
using WELRITEC.BidPriceLibrary.FileHelper;
using WELRITEC.BidPriceLibrary.Model;
using WELRITEC.FrmMessageBox;
using WELRITEC.PriceModels;
using SourceGrid;
using SourceGrid.Cells;
using SourceGrid.Cells.Controllers;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Table = WELRITEC.BidPriceLibrary.Model.SourceGridTable;

namespace WELRITEC.BidPrice
{
    public partial class FrmMulPriceForOffer : Form, IController
    {
        #region 基本方法

        /// <summary>
        /// 单元格值改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnValueChanged(CellContext sender, EventArgs e)
        {
            // InitForm sets isLoading while it builds the grids, so values written during
            // construction neither mark the form changed nor start a recalculation.
            if (isLoading)
            {
                return;
            }

            // Any edit in either grid after loading sets the shared changed flag. LoadData resets
            // it, and SaveData clears it only after the PDF dialog returns OK.
            WELRITEC.BidPrice.Common.Consts.mulPriceGridChanged = true;
            Grid grd = sender.Grid as Grid;
            // Only price-grid edits drive recalculation. Edits in gridTotal stop after setting the
            // changed flag.
            if (grd.Name == gridMulPrice.Name)
            {
                // The recalc methods write other cells, which can raise this event again. isCalc
                // makes those nested calls return at once, so one user edit runs one pass.
                if (isCalc)
                {
                    return;
                }
                isCalc = true;
                try
                {
                    // Group-buy templates use their own row formula. Every other template goes
                    // through ReCalcRowPrice with the same row and edited column.
                    if (WELRITEC.BidPrice.Common.Consts.bidPriceTableItemInfo.IsGroupBuyTemplate)
                    {
                        ReCalcGroupBuyTemplateRowPrice(grd, sender.Position.Row, sender.CellRange.End.Column);

                    }
                    else
                    {
                        ReCalcRowPrice(grd, sender.Position.Row, sender.CellRange.End.Column);
                    }
                    // The row price is written first, so the total and the subtotal pass, which
                    // get the same row and column, read the updated row.
                    ReCalcTotalPrice(grd);
                    ReCalcSubTotalPrice(grd, sender.Position.Row, sender.CellRange.End.Column);
                }
                finally
                {
                    // Resetting in finally means an exception inside a recalc cannot leave isCalc
                    // stuck at true, which would silence every later edit.
                    isCalc = false;
                }
            }
        }

        /// <summary>
        /// Does nothing. Changes are handled after the fact in OnValueChanged.
        /// </summary>
        public void OnValueChanging(CellContext sender, ValueChangeEventArgs e)
        {
        }

        /// <summary>
        /// 加载窗体数据
        /// </summary>
        public void LoadData()
        {
            // Runs once per form instance: the first call flips isLoaded to true and later calls
            // return at once.
            if (isLoaded) return;

            isLoaded = !isLoaded;

            #region 数据初始化
            //报价清单路径
            mulPriceFileItemPath = Consts.BidEditPath + "\\" + Consts.bidPriceTableItemInfo.MulPriceItemXmlFileName;
            //报价表格XML数据路径
            mulPriceXmlPath = Consts.BidEditPath + "\\" + Consts.bidPriceTableItemInfo.MulPriceGridXMLFileName;
            //总览表格XML数据路径
            totalPriceXml = Consts.BidEditPath + "\\" + Consts.bidPriceTableItemInfo.MulTotalPriceGridXMLFileName;
            //缺失报价清单文件！
            if (!File.Exists(mulPriceXmlPath))
            {
                // Both grid XML files are required. When either is missing, an error-code dialog
                // is shown, the problem is logged and Environment.Exit(0) ends the whole process,
                // so the following return is never reached.
                FrmErrorMessage.ShowFileLoseErrorModal("BPM001");
                LogHelper.WriteLog("缺失报价清单文件！");
                Environment.Exit(0);
                return;
            }

            //缺失报价文件！
            if (!File.Exists(totalPriceXml))
            {
                FrmErrorMessage.ShowFileLoseErrorModal("BPM002");
                LogHelper.WriteLog("缺失报价文件！");
                Environment.Exit(0);
                return;
            }

            //报价清单XmlInfo
            mulPriceFileItem = XmlSerializerHelper.DeserializerFromFile<MulPriceFileItem>(mulPriceFileItemPath);

            //表格对象
            mulTableInfo = XmlSerializerHelper.DeserializerFromFile<Table>(mulPriceXmlPath, "table");

            // Stored as the raw config string. AppSettings.Get gives null when the key is absent.
            isAbsolutelyCanEditMulPriceRowData = ConfigurationManager.AppSettings.Get("isAbsolutelyCanEditMulPriceRowData");
            #endregion
            FileAnalyze();

            // Cleared last, so the loading steps themselves never count as an unsaved change.
            Consts.mulPriceGridChanged = false;
        }

        /// <summary>
        /// 窗体初始化数据赋值
        /// </summary>
        public void InitForm()
        {
            // Set for the whole build so OnValueChanged ignores construction writes. It is cleared
            // after the catch, so it also resets when a step throws.
            isLoading = true;

            try
            {
                lblName.Text = mulPriceFileItem.Name;
                lblTitle.Text = mulPriceFileItem.Title;

                // A unit text that already contains 单位 is shown as is. Otherwise the prefix and
                // currency are added: unit 元 with currency 人民币 shows "单位：元(人民币)".
                if (mulPriceFileItem.Unit.Value.Contains("单位"))
                {
                    lblUnit.Text = mulPriceFileItem.Unit;
                }
                else
                {
                    lblUnit.Text = "单位：" + mulPriceFileItem.Unit + "(" + mulPriceFileItem.CurrencyName + ")";
                }
                rtxtMemo.Text = mulPriceFileItem.Instruction.Value;
                // Places the company name box right after the end of the title label, on the box's
                // own vertical position.
                txtCompanyName.Location = new System.Drawing.Point(lblTitle.Right, txtCompanyName.Top);
                txtCompanyName.Text = mulPriceFileItem.TitleValue;

                // Builds the price grid from its XML with cell and grid callbacks and no row
                // callback. BindingQuotePriceMethod must come after this, because it reads the
                // cell Tags created here.
                SourceGridDirector.Construct<BuilderBidding, ConductBidding>(gridMulPrice,
                        mulPriceXmlPath, SourceGridEnum.MulPrice, SetMultiCell, null, SetMultiGrid);

                BindingQuotePriceMethod(gridMulPrice);
                //删除空白行
                DeleteEmptyRow(gridMulPrice);

                // Without the total XML the panel is hidden. Otherwise gridTotal is built first,
                // because ReCalcTotalPrice fills it from the price grid's current values.
                if (!File.Exists(totalPriceXml))
                {
                    panel1.Visible = false;
                }
                else
                {
                    SourceGridDirector.Construct<BuilderBidding, ConductBidding>(gridTotal,
                        totalPriceXml, SourceGridEnum.TotalPrice, SetTotalCell, SetTotalRow, SetTotalGrid);
                    ReCalcTotalPrice(gridMulPrice);
                }

                ResetGridSize();

                ReSetTotalPriceSize(totalPriceXml);
            }
            catch (Exception ex)
            {
                // A failure is only logged. The form stays with whatever had been built, and
                // isLoading is still reset below.
                LogHelper.WriteLog(string.Format("界面数据赋值异常：{0}", ex));
            }
            isLoading = false;
        }

        /// <summary>
        /// 绑定报价方式
        /// </summary>
        /// <param name="grid"></param>
        public void BindingQuotePriceMethod(Grid grid)
        {
            try
            {
                // Each data row from 1 onward is evaluated on its own. When the estimate,
                // quote-method and price columns all exist and the row's quote-method Tag has code
                // "02", the row gets RATE. Otherwise it gets DEFALULT. The enum name is stored as
                // text in the Tag of the row's column-0 cell.
                if (grid != null && grid.Rows != null && grid.Rows.Count > 0)
                {
                    WELRITEC.BidPrice.Common.BidPriceHelper.QuotePriceMethod QuotePriceMethod = Common.BidPriceHelper.QuotePriceMethod.DEFALULT;

                    for (int i = 1; i < grid.Rows.Count; i++)
                    {
                        // A per-row try: a row whose column-0 Tag is missing or is not a
                        // SourceGridCloumn is logged and skipped, and the loop goes on to the next
                        // row.
                        try
                        {
                            //默认为0
                            QuotePriceMethod = Common.BidPriceHelper.QuotePriceMethod.DEFALULT;

                            //判断暂估单价列和总价列是否存在，如果存在判断报价方式行的值是否为费率，如果是，
                            //则改变从当前行起报价方式为费率
                            if (proEstimateColIndex != -1 && quotePriceMethodIndex != -1 && priceColIndex != -1 && grid[i, quotePriceMethodIndex] != null && grid[i, quotePriceMethodIndex].Tag != null)
                            {
                                WELRITEC.BidPriceLibrary.Model.SourceGridCloumn tempColumn = grid[i, quotePriceMethodIndex].Tag as WELRITEC.BidPriceLibrary.Model.SourceGridCloumn;
                                if (tempColumn != null && !string.IsNullOrEmpty(tempColumn.QuotePriceMethodCode) && "02".Equals(tempColumn.QuotePriceMethodCode))
                                {
                                    QuotePriceMethod = Common.BidPriceHelper.QuotePriceMethod.RATE;
                                }
                            }

                            ((WELRITEC.BidPriceLibrary.Model.SourceGridCloumn)grid[i, 0].Tag).QuotePriceMethodCode = QuotePriceMethod.ToString();
                        }
                        catch (Exception ex)
                        {
                            LogHelper.WriteLog(ex.Message, ex);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }
        }

        /// <summary>
        /// 保存数据并生成PDF
        /// </summary> 
        public bool SaveData()
        {
            var result = false;
            try
            {
                // When the total cell holds this exact over-range message, saving is refused with
                // the same message, shown on the UI thread through ControlInvoke.
                if (gridTotal[totalRowIndex, 1] != null && gridTotal[totalRowIndex, 1].Value != null && gridTotal[totalRowIndex, 1].Value.Equals("总报价超出最大范围(范围:0 - 10000亿 之间)"))
                {
                    BaseCommonHelper.ControlInvoke(this, () => FrmMessage.ShowModal("总报价超出最大范围(范围:0 - 10000亿 之间)"), false);
                    return result;
                }

                //保存价格表格
                //原创意图：删除空行
                //描述：点击保存报价后，该方法保存表格同时，删除报价表格中的空行
                DeleteEmptyRow(gridMulPrice);
                // Order matters: the price grid XML, then the total XML, then the conversion into
                // the price XML, all before FrmCreatePricePdf reads the files.
                SaveGridXml();

                //保存总览表格
                ExportTotalXml();

                TotalGridXmlToPriceXml();

                // Any PDF held open through PdfEditorSign is closed before a new one is generated.
                if (Consts.PdfEditorSign != null)
                    Consts.PdfEditorSign.ClosePDFFile();

                var frmPrice = new FrmCreatePricePdf(rightColumnIndexList, centerColumnIndexList, new List<int> { 1 });
                if (frmPrice.ShowDialog() == DialogResult.OK)
                {
                    // Only OK clears the changed flag, sets the watermark and signature flags to
                    // the string "false" and marks the document changed. On cancel the XML files
                    // written above stay on disk and false is returned.
                    Consts.mulPriceGridChanged = false;
                    Consts.bidPriceFileItem.IsHaveWaterMark = "false";
                    Consts.bidPriceFileItem.IsHaveSignature = "false";
                    Consts.isChangedDoc = true;
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and shown to the user, and false is returned.
                LogHelper.WriteLog(ex.Message, ex);
                FrmMessage.ShowModal(ex.Message);
            }
            return result;
        }

        public bool IsImportingOrExporting { get; set; }

        /// <summary>
        /// The form itself serves as the control for reminders.
        /// </summary>
        public Control ReminderForm
        {
            get { return this; }
        }

        /// <summary>
        /// 生成临时总价表格
        /// </summary>
        public void CreateTempTotalGridXmlToPriceXml()
        {
            try
            {
                // Builds one BidPriceInfo from gridTotal. Rows whose column-0 cell has RowType
                // "totalPrice" become its PriceItem. Every other row is appended to PriceItems.
                // The result is serialized under the root "bidPriceList".
                BidPriceInfoList bidPriceInfoList = new BidPriceInfoList();
                BidPriceInfo bidPriceInfo = new BidPriceInfo();
                bidPriceInfoList.BidPriceItems.Add(bidPriceInfo);
                //报价对象
                bidPriceInfo.PriceItem = null;
                bidPriceInfo.PriceDetailFileName = Consts.bidPriceTableItemInfo.MulPriceGridXMLFileName;

                for (int i = 0; i < gridTotal.RowsCount; i++)
                {
                    Cell labCellName = (Cell)gridTotal[i, 0];
                    if (labCellName.RowType == "totalPrice")
                    {
                        PriceItem priceItem = new PriceItem();
                        //设置值
                        if (labCellName.Value != null)
                        {
                            priceItem.Name = new CData(labCellName.Value.ToString());
                        }

                        Cell labCellValue = (Cell)gridTotal[i, 1];

                        if (labCellValue.Value != null)
                        {
                            string value = labCellValue.Value.ToString().Trim();
                            string contentValue = labCellValue.Value.ToString().Trim();
                            // For "小写：123.45 大写：壹佰…", Substring(3, index - 3) takes the text
                            // between the three-character prefix and 大写：, and trimming gives
                            // "123.45". ContentValue keeps the full text.
                            if (value.StartsWith("小写：") && value.Contains("大写："))
                            {
                                int index = value.IndexOf("大写：");
                                value = value.Substring(3, index - 3).Trim();
                                priceItem.Value = new CData(value);
                            }
                            else
                            {
                                priceItem.Value = new CData(value);
                            }
                            priceItem.ContentValue = new CData(contentValue);
                        }

                        string resultValue = "";
                        if (!string.IsNullOrEmpty(priceItem.Value))
                            resultValue = Regex.Replace(priceItem.Value.ToString(), "[^\\d.\\d]", "");

                        priceItem.Unit = new CData(unitStr);
                        if (!string.IsNullOrEmpty(priceItem.Value))
                        {
                            // When isWanYuan is true the figure is in 万 and is converted to 元:
                            // "12.5" becomes 125000. Text that fails to parse gives 0, stored as
                            // "0".
                            if (isWanYuan)
                            {
                                double lastPrice = 0d;
                                double.TryParse(resultValue, out lastPrice);
                                priceItem.Value = new CData((lastPrice * 10000).ToString());//万为计量
                            }
                            else
                            {
                                priceItem.Value = new CData(resultValue);//元为计量
                            }
                        }

                        // Overwritten on each totalPrice row, so when several rows match, the last
                        // one wins.
                        bidPriceInfo.PriceItem = priceItem;
                    }
                    else
                    {
                        PriceItem priceItem = new PriceItem();
                        //设置值
                        Cell cellLabName = (Cell)gridTotal[i, 0];
                        if (cellLabName.Value != null)
                        {
                            priceItem.Name = new CData(cellLabName.Value.ToString());
                        }

                        //输入框
                        Cell cellValue = (Cell)gridTotal[i, 1];

                        if (cellValue.Value != null)
                        {
                            priceItem.Value = new CData(cellValue.Value.ToString());
                            priceItem.ContentValue = new CData(cellValue.Value.ToString());
                        }

                        bidPriceInfo.PriceItems.Add(priceItem);
                    }
                }

                // A fixed file name in the edit folder, overwritten on each call. Errors are only
                // logged.
                string path = Consts.BidEditPath + "\\BidPriceTemp.xml";

                XmlSerializerHelper.SerializerToFile(bidPriceInfoList, "bidPriceList", path);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }
        }

        public void LostFocus()
        {
            // Both steps run through ControlInvoke, so the focus change and the Focused read
            // happen on the UI thread.
            BaseCommonHelper.ControlInvoke(this, () => lblExportModel.Focus(), false);
            bool isfucus = false;
            BaseCommonHelper.ControlInvoke(this, () =>
            {
                isfucus = gridMulPrice.Focused;
            }, false);
        }
        #endregion

        #region 自定义方法

        /// <summary>
        /// 获取总报价是否必填参数
        /// </summary>
        private void GetTotalIsMust()
        {
            try
            {
                // Collects the indices of total-table rows whose column 1 is marked must-fill. Row
                // positions in the XML are used directly as gridTotal row indices by
                // CheckTotalIsMust. Rows that are null are skipped, and exceptions are logged.
                Table tableInfo = XmlSerializerHelper.DeserializerFromFile<Table>(totalPriceXml, "table");

                if (tableInfo == null || tableInfo.SourceGridRows == null || tableInfo.SourceGridRows.Count == 0)
                {
                    LogHelper.WriteLog("总报价表xml数据为空");
                }

                for (int i = 0; i < tableInfo.SourceGridRows.Count; i++)
                {
                    SourceGridRow row = tableInfo.SourceGridRows[i];
                    if (row == null) continue;

                    if (row.SourceGridColumns[1].IsMustFillCell)
                    {
                        totalIsMustRowList.Add(i);
                    }
                }
            }
            catch (Exception es)
            {
                LogHelper.WriteLog("初始化表格数据出错！", es);
            }
        }

        /// <summary>
        /// 总报价是否都填写了。
        /// </summary>
        public bool CheckTotalIsMust()
        {
            // The list is filled lazily on the first check. Once it has entries it is not filled
            // again, so indices do not repeat.
            if (totalIsMustRowList?.Count <= 0)
            {
                GetTotalIsMust();
            }

            foreach (int i in totalIsMustRowList)
            {
                // A required row fails when its column-1 cell exists and its value is null or
                // empty. The message uses the column-0 label, and the check stops at the first
                // failure.
                if (gridTotal[i, 1] != null && ((gridTotal[i, 1].Value != null && string.IsNullOrEmpty(gridTotal[i, 1].Value.ToString())) || gridTotal[i, 1].Value == null))
                {
                    FrmMessage.ShowModal($"{gridTotal[i, 0].Value}为必填项，请填写后再试！");
                    return false;
                }
            }

            #region 验证是否全部未填写报价
            // Second phase: a data row counts as unpriced when its price cell is missing, empty,
            // unparsable or zero. Header row 0 is skipped.
            List<int> noPriceRow = new List<int>();
            if (priceColIndex > -1)
            {
                for (int i = 1; i < gridMulPrice.RowsCount; i++)
                {
                    try
                    {
                        double price = 0;
                        if (gridMulPrice[i, priceColIndex] != null && gridMulPrice[i, priceColIndex].Value != null && !string.IsNullOrEmpty(gridMulPrice[i, priceColIndex].Value.ToString()))
                        {
                            double.TryParse(gridMulPrice[i, priceColIndex].Value.ToString(), out price);
                        }
                        if (price == 0)
                        {
                            noPriceRow.Add(i);
                        }
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLog(ex.Message, ex);
                    }
                }
            }

            if (noPriceRow.Count > 0)
            {
                string message = "";
                // Rows 2, 5, 7 and 9 give "第2、5、7...行未报价，总计4行未报价…". Rows 2 and 5 give "第2、5行未报价…",
                // with the trailing 、 removed by Substring. The numbers are grid row indices, so 1
                // is the first data row.
                if (noPriceRow.Count > 3)
                {
                    message += $"第{noPriceRow[0]}、{noPriceRow[1]}、{noPriceRow[2]}...行未报价，总计{noPriceRow.Count}行未报价，请确认是否继续?";
                }
                else
                {
                    message += "第";
                    for (int i = 0; i < noPriceRow.Count; i++)
                    {
                        message += noPriceRow[i] + "、";
                    }
                    message = message.Substring(0, message.Length - 1).ToString();
                    message += "行未报价，请确认是否继续?";
                }

                // Only Yes lets the check pass. Any other answer blocks it.
                DialogResult dr = WELRITEC.FrmMessageBox.FrmMessage.Show(message, FrmMessageType.YesNo);
                if (dr != DialogResult.Yes)
                {
                    return false;
                }
            }
            #endregion
            return true;
        }

        /// <summary>
        /// 表格是否都填写完成。
        /// </summary>
        public bool CheckMulIsMust()
        {
            // An empty list of required columns passes at once.
            if (mulIsMustColList?.Count <= 0)
                return true;

            bool IsSelfReport = false;
            List<int> IsSelfReportIndex = new List<int>();
            // When the quantity column and all three self-report columns exist and all three are
            // required, those three are checked only on rows with a nonzero quantity, in the
            // second pass below.
            if (numberColIndex > -1 && selfReportOriginIndex > -1 && selfReportBrandIndex > -1 && selfReportDeliveryDateIndex > -1)
            {
                if (mulIsMustColList.Contains(selfReportOriginIndex) && mulIsMustColList.Contains(selfReportBrandIndex) && mulIsMustColList.Contains(selfReportDeliveryDateIndex))
                {
                    IsSelfReportIndex.Add(selfReportOriginIndex);
                    IsSelfReportIndex.Add(selfReportBrandIndex);
                    IsSelfReportIndex.Add(selfReportDeliveryDateIndex);
                    IsSelfReport = true;
                }
            }

            if (mulIsMustColList?.Count > 0)
            {
                for (int i = 1; i < gridMulPrice.RowsCount; i++)
                {
                    foreach (int colIndex in mulIsMustColList)
                    {
                        // Self-report columns are left to the quantity-dependent pass.
                        if (IsSelfReport && IsSelfReportIndex != null && IsSelfReportIndex.Count > 0 && IsSelfReportIndex.Contains(colIndex))
                            continue;

                        // A required cell fails only when the cell exists and its value is null or
                        // empty. Cells that do not exist are not flagged.
                        if ((gridMulPrice[i, colIndex] != null && ((gridMulPrice[i, colIndex].Value != null && string.IsNullOrEmpty(gridMulPrice[i, colIndex].Value.ToString())) || (gridMulPrice[i, colIndex] != null && gridMulPrice[i, colIndex].Value == null))))
                        {
                            string columnName = "";
                            if (gridMulPrice[0, colIndex] != null && gridMulPrice[0, colIndex].Value != null && !string.IsNullOrEmpty(gridMulPrice[0, colIndex].Value.ToString()))
                                columnName = gridMulPrice[0, colIndex].Value.ToString();

                            // Without a header text the message falls back to the 1-based column
                            // number: column index 4 shows as 5.
                            if (string.IsNullOrEmpty(columnName))
                                columnName = (colIndex + 1).ToString();

                            FrmMessage.ShowModal($"第{i}行{columnName}列为必填项，请填写后再试！");
                            return false;
                        }
                    }
                }
            }

            if (IsSelfReport)
            {
                for (int i = 1; i < gridMulPrice.RowsCount; i++)
                {
                    double tempValue = 0;
                    if (gridMulPrice[i, numberColIndex] != null && gridMulPrice[i, numberColIndex].Value != null && !string.IsNullOrEmpty(gridMulPrice[i, numberColIndex].Value.ToString()))
                    {
                        double.TryParse(gridMulPrice[i, numberColIndex].Value.ToString(), out tempValue);
                    }

                    // An empty, unparsable or zero quantity leaves the row exempt from the
                    // self-report columns.
                    if (tempValue != 0)
                    {
                        foreach (int colIndex in IsSelfReportIndex)
                        {
                            if ((gridMulPrice[i, colIndex] != null && ((gridMulPrice[i, colIndex].Value != null && string.IsNullOrEmpty(gridMulPrice[i, colIndex].Value.ToString())) || (gridMulPrice[i, colIndex] != null && gridMulPrice[i, colIndex].Value == null))))
                            {
                                string columnName = "";
                                if (gridMulPrice[0, colIndex] != null && gridMulPrice[0, colIndex].Value != null && !string.IsNullOrEmpty(gridMulPrice[0, colIndex].Value.ToString()))
                                    columnName = gridMulPrice[0, colIndex].Value.ToString();

                                if (string.IsNullOrEmpty(columnName))
                                    columnName = (colIndex + 1).ToString();

                                FrmMessage.ShowModal($"第{i}行{columnName}列为必填项，请填写后再试！");
                                return false;
                            }
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 检查总表及投标表必填
        /// </summary>
        public bool CheckMulAndTotalIsMust()
        {
            // Short-circuit order: quantities, then price-grid required cells, then total required
            // cells together with the unpriced-row prompt. Only the first failing check shows its
            // message.
            if (!CheckAllRowBidNum() || !CheckMulIsMust() || !CheckTotalIsMust())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 费率框赋值必须小于100
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="colIndex"></param>
        /// <returns></returns>
        public bool CheckRateValue(int rowIndex, int colIndex)
        {
            // The value is read from the single-price column whatever colIndex is. Anything above
            // 100 shows a message, resets the cell to "0" and fails. Exactly 100 passes, and
            // unparsable text parses as 0 and passes.
            if (CurrentCellIsRate(rowIndex, colIndex))
            {
                if (gridMulPrice[rowIndex, singlePriceColIndex] != null && gridMulPrice[rowIndex, singlePriceColIndex].Value != null && !string.IsNullOrEmpty(gridMulPrice[rowIndex, singlePriceColIndex].Value.ToString()))
                {
                    string valueStr = gridMulPrice[rowIndex, singlePriceColIndex].Value.ToString();
                    double value = 0;
                    double.TryParse(valueStr, out value);
                    if (value > 100)
                    {
                        FrmMessage.ShowModal($"第{rowIndex}行{singlePriceColIndex + 1}列不能大于100！");
                        gridMulPrice[rowIndex, singlePriceColIndex].Value = "0";
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 费率框赋值必须小于100
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="colIndex"></param>
        /// <returns></returns>
        public bool CheckRateValue(int rowIndex, int colIndex, string newValue)
        {
            // Checks a proposed value before it is committed, with no message and no reset:
            // "100.5" fails, while "100" and "" pass.
            if (CurrentCellIsRate(rowIndex, colIndex) && !string.IsNullOrEmpty(newValue))
            {
                double value = 0;
                double.TryParse(newValue, out value);
                if (value > 100)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 检查表格是否符合投标数量规则
        /// </summary>
        /// <returns></returns>
        public bool CheckAllRowBidNum()
        {
            // Applies only when both the quantity and tender-quantity columns exist. A row is
            // compared only when both cells are filled: bid 12 against tender 10 fails on that row
            // with a message.
            if (numberColIndex != -1 && tenderNumberColIndex != -1)
            {
                for (int i = 1; i < gridMulPrice.RowsCount; i++)
                {
                    double bidValue = 0;
                    double tenderValue = 0;
                    if (gridMulPrice[i, numberColIndex] != null && gridMulPrice[i, numberColIndex].Value != null && !string.IsNullOrEmpty(gridMulPrice[i, numberColIndex].Value.ToString()) &&
                        gridMulPrice[i, tenderNumberColIndex] != null && gridMulPrice[i, tenderNumberColIndex].Value != null && !string.IsNullOrEmpty(gridMulPrice[i, tenderNumberColIndex].Value.ToString()))
                    {
                        double.TryParse(gridMulPrice[i, numberColIndex].Value.ToString(), out bidValue);
                        double.TryParse(gridMulPrice[i, tenderNumberColIndex].Value.ToString(), out tenderValue);
                        if (bidValue > tenderValue)
                        {
                            FrmMessage.ShowModal($"投标数量不能大于{tenderNumberColStr}！\r\n请重新填写第{i}行后再试！");
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 验证投标数量
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="colIndex"></param>
        /// <param name="newValue"></param>
        /// <returns></returns>
        public bool CheckCurrentRowBidNum(int rowIndex, int colIndex, string newValue)
        {
            // Row -1 and header row 0 are excluded, and only edits to the quantity column are
            // checked. The proposed newValue is compared with the row's tender quantity, and the
            // check is skipped when that tender cell is empty.
            if (rowIndex != -1 && rowIndex != 0 && numberColIndex != -1 && tenderNumberColIndex != -1)
            {
                if (colIndex == numberColIndex && !string.IsNullOrEmpty(newValue))
                {
                    double bidValue = 0;
                    double tenderValue = 0;
                    if (gridMulPrice[rowIndex, tenderNumberColIndex] != null && gridMulPrice[rowIndex, tenderNumberColIndex].Value != null && !string.IsNullOrEmpty(gridMulPrice[rowIndex, tenderNumberColIndex].Value.ToString()))
                    {
                        double.TryParse(newValue, out bidValue);
                        double.TryParse(gridMulPrice[rowIndex, tenderNumberColIndex].Value.ToString(), out tenderValue);
                        if (bidValue > tenderValue)
                        {
                            FrmMessage.ShowModal($"投标数量不能大于{tenderNumberColStr}！\r\n请重新填写第{rowIndex}行后再试！");
                            return false;
                        }
                    }
                }
            }
            return true;
        }
        #endregion

        #region 上调下调功能
        private void labImport_Click(object sender, EventArgs e)
        {
            ImportTips();
        }

        private static void ImportTips()
        {
            try
            {
                // Prefers the Offer guide and falls back to the generic one. The file opens with
                // the system's default handler. When neither exists, nothing happens.
                string tipsPath = Path.Combine(ApplicationConsts.GetBidMakerTemplatePath(), "报价填写说明Offer.pdf");
                if (!File.Exists(tipsPath))
                    tipsPath = Path.Combine(ApplicationConsts.GetBidMakerTemplatePath(), "报价填写说明.pdf");
                if (File.Exists(tipsPath))
                {
                    Process.Start(tipsPath);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }
        }

        private void labUpf_Click(object sender, EventArgs e)
        {
            double ratio = 0;
            // Unparsable text gives a ratio of 0. Up passes the ratio as typed and down passes it
            // negated, so 5 becomes -5.
            double.TryParse(txtRatio.Text, out ratio);
            RevisePrice(ratio);
        }

        private void labDownf_Click(object sender, EventArgs e)
        {
            double ratio = 0;
            double.TryParse(txtRatio.Text, out ratio);
            RevisePrice(-ratio);
        }

        private void txtRatio_KeyPress(object sender, KeyPressEventArgs e)
        {
            //先判断是不是数字、退格、小数点
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != '\b' && e.KeyChar != '.')
            {
                e.Handled = true;
                return;
            }

            //输入退格时不再进行其他检查
            if (e.KeyChar == '\b')
            {
                // Backspace goes through without the format checks below.
                base.OnKeyPress(e);
                return;
            }

            //不允许数字字符在前导零后面，并且控制长度
            if (!char.IsNumber(e.KeyChar) && e.KeyChar != '\r' && e.KeyChar != '.')
            {
                e.Handled = true;
            }
            //如果当前输入的是小数则检查目标文本框中是否已有小数
            if (e.KeyChar == '.')
            {
                // A second decimal point is rejected. Typing one with the caret at the start of an
                // empty or fully selected box gives "0." and puts the caret after it.
                if (txtRatio.Text.Contains("."))
                {
                    e.Handled = true;
                }
                //如果文本框中第一位不为空且为0，那么光标的位置必须在0与第二位之间
                if (txtRatio.SelectionStart == 0)
                {
                    e.Handled = true;
                    if (txtRatio.SelectionLength == txtRatio.Text.Length)
                    {
                        txtRatio.Text = "0.";
                        txtRatio.Select(2, 0);
                    }
                }
                return;
            }

            //获取未来文本值
            string futureText = txtRatio.Text.Trim();

            //如果当前文本框内只有一位0，那么清除0
            if (futureText.Equals("0"))
            {
                // A lone "0" is cleared so the typed digit replaces it: "0" followed by 5 gives
                // "5".
                txtRatio.Text = string.Empty;
                e.Handled = false;
            }
            else
            {
                //先清除选中内容，再与当前输入字符组合起来
                if (!string.IsNullOrEmpty(txtRatio.SelectedText))
                {
                    // Any selected text is removed before the key is inserted at the caret, to
                    // predict the text after the keystroke.
                    futureText = futureText.Remove(txtRatio.SelectionStart, txtRatio.SelectionLength);
                }
                futureText = futureText.Insert(txtRatio.SelectionStart, e.KeyChar.ToString());
                e.Handled = !Regex.IsMatch(futureText, "^([1-9]\\d{0,11}|\\d)(\\.\\d{0,2})?$");
            }
        }

        private void RevisePrice(double ratio)
        {
            // Nothing changes when IsLessThanZero refuses the ratio; it has already shown the
            // message.
            if (!IsLessThanZero(ratio))
                return;
            // With a tax-rate column, each row adjusts the single price if that column exists,
            // otherwise the total price. Without one, the first present of no-tax single price,
            // single price, no-tax price and price is adjusted. Only one column per row changes.
            if (taxRateColIndex != -1)
            {
                for (int rIndex = 1; rIndex < gridMulPrice.Rows.Count; rIndex++)
                {
                    if (singlePriceColIndex != -1)
                    {
                        double singlePrice = 0;
                        // The cell must exist. A null value counts as 0.
                        if (gridMulPrice[rIndex, singlePriceColIndex].Value != null)
                        {
                            double.TryParse(gridMulPrice[rIndex, singlePriceColIndex].Value.ToString(), out singlePrice);
                        }
                        else
                        {
                            singlePrice = 0;
                        }
                        // A price of 200 with ratio 5 gives 210, and with -10 gives 180. The
                        // result is written as text using priceStrFormat.
                        var revisedPrice = singlePrice * (1 + ratio / 100);
                        gridMulPrice[rIndex, singlePriceColIndex].Value = revisedPrice.ToString(priceStrFormat);
                    }
                    else if (priceColIndex != -1)
                    {
                        double price = 0;
                        if (gridMulPrice[rIndex, priceColIndex].Value != null)
                        {
                            double.TryParse(gridMulPrice[rIndex, priceColIndex].Value.ToString(), out price);
                        }
                        else
                        {
                            price = 0;
                        }
                        var revisedPrice = price * (1 + ratio / 100);
                        gridMulPrice[rIndex, priceColIndex].Value = revisedPrice.ToString(priceStrFormat);
                    }
                }
            }
            else
            {
                for (int rIndex = 1; rIndex < gridMulPrice.Rows.Count; rIndex++)
                {
                    //可选项，按顺序，依次调整 noTaxSinglePrice、singlePrice、noTaxPrice、price
                    if (noTaxSinglePriceColIndex != -1)
                    {
                        double noTaxSinglePrice = 0;
                        if (gridMulPrice[rIndex, noTaxSinglePriceColIndex].Value != null)
                        {
                            double.TryParse(gridMulPrice[rIndex, noTaxSinglePriceColIndex].Value.ToString(), out noTaxSinglePrice);
                        }
                        else
                        {
                            noTaxSinglePrice = 0;
                        }
                        var revisedPrice = noTaxSinglePrice * (1 + ratio / 100);
                        gridMulPrice[rIndex, noTaxSinglePriceColIndex].Value = revisedPrice.ToString(priceStrFormat);
                    }
                    else if (singlePriceColIndex != -1)
                    {
                        double singlePrice = 0;
                        if (gridMulPrice[rIndex, singlePriceColIndex].Value != null)
                        {
                            double.TryParse(gridMulPrice[rIndex, singlePriceColIndex].Value.ToString(), out singlePrice);
                        }
                        else
                        {
                            singlePrice = 0;
                        }
                        var revisedPrice = singlePrice * (1 + ratio / 100);
                        gridMulPrice[rIndex, singlePriceColIndex].Value = revisedPrice.ToString(priceStrFormat);
                    }
                    else if (noTaxPriceColIndex != -1)
                    {
                        double noTaxPrice = 0;
                        if (gridMulPrice[rIndex, noTaxPriceColIndex].Value != null)
                        {
                            double.TryParse(gridMulPrice[rIndex, noTaxPriceColIndex].Value.ToString(), out noTaxPrice);
                        }
                        else
                        {
                            noTaxPrice = 0;
                        }
                        var revisedPrice = noTaxPrice * (1 + ratio / 100);
                        gridMulPrice[rIndex, noTaxPriceColIndex].Value = revisedPrice.ToString(priceStrFormat);
                    }
                    else if (priceColIndex != -1)
                    {
                        double price = 0;
                        if (gridMulPrice[rIndex, priceColIndex].Value != null)
                        {
                            double.TryParse(gridMulPrice[rIndex, priceColIndex].Value.ToString(), out price);
                        }
                        else
                        {
                            price = 0;
                        }
                        var revisedPrice = price * (1 + ratio / 100);
                        gridMulPrice[rIndex, priceColIndex].Value = revisedPrice.ToString(priceStrFormat);
                    }
                }
            }
        }

        private bool IsLessThanZero(double ratio)
        {
            // Sums the price column over data rows with a value whose index is not a key of
            // calcRowsInfo. With no price column the sum starts at 1.0 and no rows are read, so
            // only the ratio decides.
            double tempValue = priceColIndex == -1 ? 1.0 : 0;
            for (int i = 1; priceColIndex != -1 && i < gridMulPrice.RowsCount; i++)
            {
                if (gridMulPrice[i, priceColIndex].Value == null || calcRowsInfo.ContainsKey(i))
                {
                    continue;
                }
                // Text that fails to parse adds 0 to the sum.
                double.TryParse(gridMulPrice[i, priceColIndex].Value.ToString(), out double value);
                tempValue += value;
            }

            //要调整的百分比 增长
            tempValue *= 1 + ratio / 100;

            // One ratio scales every price, so the result only reaches zero or below when the
            // ratio is -100 or less, or when the summed price is not positive. A total of 1000
            // with ratio -100 gives 0 and is refused. A grid with no prices sums to 0 and is
            // always refused. Without a price column only the ratio is checked.
            if (tempValue < 0)
            {
                FrmMessage.ShowModal("调整后报价小于0，请您重新调整浮动比例");
                return false;
            }
            if (tempValue == 0)
            {
                FrmMessage.ShowModal("调整后报价等于0，请您重新调整浮动比例");
                return false;
            }

            return true;
        }

        public void SetRevisePriceVisible(bool isShow)
        {
            // Shows or hides the panel holding the ratio box and the up and down buttons.
            panelRevisePrice.Visible = isShow;
        }
        #endregion
    }
}
