/*
 * Backs the multi-line quotation form, which loads a detail price grid (gridMulPrice) and a total
 * grid (gridTotal) from XML files in the bid edit folder, recalculates prices as cells are edited,
 * checks required cells and quantities before saving, then writes the XML and generates the price
 * PDF. LoadData must run before InitForm, because InitForm reads the paths and the deserialized
 * mulPriceFileItem that LoadData stores. The flags isLoading and isCalc keep the value-changed
 * handler from reacting to the form's own writes. Column indices such as priceColIndex use -1 to
 * mean the column is absent, and each check or adjustment skips its logic when a needed column is
 * missing. A ratio box scales one price column per row up or down.
 */
using System;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Collections.Generic;
using WELRITEC.BidPrice.Wordutilitys;
using WELRITEC.BidPrice.Common;
using WELRITEC.PriceModels;
using Comm.Library.XML;
using System.Diagnostics;
using SourceGrid;
using WELRITEC.FrmMessageBox;
using WELRITEC.BidPriceLibrary.Enums;
using SourceGrid.Cells.Controllers;
using WELRITEC.BidPrice.Service;
using WELRITEC.UserService.Dao.Local;
using WELRITEC.UserService.UserServices.Impl;
using WELRITEC.BaseLibrary;
using WELRITEC.BidPriceLibrary.BusinessLogic.SourceGridBuilder;
using WELRITEC.BidPriceLibrary.Model;
using WELRITEC.BidPriceLibrary.FileHelper;
using WELRITEC.BidPriceLibrary.BusinessLogics.SourceGridBuilder;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.BidPriceLibrary;
using WELRITEC.BaseLibrary.OfficeHelper;
using static WELRITEC.BidPrice.Common.BidPriceHelper;
using static WELRITEC.BaseLibrary.BaseHelper.BaseExportPdf;
using static WELRITEC.PluginEvalFactorHelper.EvalFactorHelper;
using Comm.Library.Log;
using System.Net.Configuration;
using System.Configuration;
namespace WELRITEC.BidPrice
{
    public partial class FrmMulPriceForOffer : Form, IController
    {
        /// <summary>
        /// 单元格内容更改后操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnValueChanged(CellContext sender, EventArgs e)
        {
            // While InitForm is filling the grids, isLoading is true, so these events are ignored.
            // Only later edits mark the sheet changed and trigger recalculation.
            if (!isLoading)
            {
                // This is the global dirty flag. LoadData clears it, and SaveData clears it again
                // only after the PDF dialog returns OK.
                Consts.mulPriceGridChanged = true;
                Grid gridData = (Grid)sender.Grid;
                // Only edits in the detail grid recalculate. isCalc blocks re-entry: the
                // recalculation writes into cells of the same grid, and those writes raise this
                // handler again, but the flag makes them return at once. Edits in the total grid
                // only set the dirty flag.
                if (gridData.Name == gridMulPrice.Name && !isCalc)//价格表
                {
                    isCalc = true;
                    // Group-buy templates use their own row formula. Both branches get the edited
                    // row and the last column of the edited cell range.
                    if (Consts.bidPriceTableItemInfo.IsGroupBuyTemplate)//团购模板
                    {
                        ReCalcGroupBuyTemplateRowPrice(gridData, sender.Position.Row, sender.CellRange.End.Column);
                    }
                    else
                    {
                        ReCalcRowPrice(gridData, sender.Position.Row, sender.CellRange.End.Column);
                    }
                    // The row is recalculated first so that the grand total and then the subtotals
                    // include the row's new amount.
                    ReCalcTotalPrice(gridData);
                    ReCalcSubTotalPrice(gridData, sender.Position.Row, sender.CellRange.End.Column);
                    isCalc = false;
                }
            }
        }
        /// <summary>
        /// 单元格内容更改中操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnValueChanging(CellContext sender, ValueChangeEventArgs e)
        {

        }
        /// <summary>
        /// 加载数据
        /// </summary>
        public void LoadData()
        {
            // The body runs only once per form instance. The first call flips isLoaded from false
            // to true, and later calls return at once.
            if (isLoaded == true)
                return;
            isLoaded = !isLoaded;
            // All three paths join Consts.BidEditPath with file names taken from
            // Consts.bidPriceTableItemInfo.
            mulPriceFileItemPath = Consts.BidEditPath + "\\" + Consts.bidPriceTableItemInfo.MulPriceItemXmlFileName;
            mulPriceXmlPath = Consts.BidEditPath + "\\" + Consts.bidPriceTableItemInfo.MulPriceGridXMLFileName;
            totalPriceXml = Consts.BidEditPath + "\\" + Consts.bidPriceTableItemInfo.MulTotalPriceGridXMLFileName;
            // If either the detail grid XML or the total XML is missing, an error code is shown,
            // the cause is logged and the process exits with code 0. The item XML path is not
            // checked here before it is deserialized.
            if (!System.IO.File.Exists(mulPriceXmlPath))
            {
                FrmErrorMessage.ShowFileLoseErrorModal("BPM001");
                LogHelper.WriteLog("缺失报价清单文件！");
                Environment.Exit(0);
            }
            else if (!System.IO.File.Exists(totalPriceXml))
            {
                FrmErrorMessage.ShowFileLoseErrorModal("BPM002");
                LogHelper.WriteLog("缺失报价文件！");
                Environment.Exit(0);
            }
            else
            {
                // The item info and the parsed detail table are kept in fields, so later steps
                // such as InitForm and FileAnalyze work on these loaded objects.
                mulPriceFileItem = XmlSerializerHelper.DeserializerFromFile<MulPriceFileItem>(mulPriceFileItemPath);
                mulTableInfo = XmlSerializerHelper.DeserializerFromFile<SourceGridTable>(mulPriceXmlPath, "table");
                // The setting is kept as raw text. NameValueCollection.Get returns null when the
                // key is not in the app settings.
                isAbsolutelyCanEditMulPriceRowData = ConfigurationManager.AppSettings.Get("isAbsolutelyCanEditMulPriceRowData");
                FileAnalyze();
                // Loading itself must not count as an unsaved change, so the flag is cleared last.
                Consts.mulPriceGridChanged = false;

            }
        }

        /// <summary>
        /// 界面赋值
        /// </summary>
        public void InitForm()
        {
            // isLoading stays true while the grids are built, so every cell write during
            // construction bypasses OnValueChanged. It is reset after the try block, so it is also
            // cleared when an exception is caught.
            isLoading = true;
            try
            {
                lblName.Text = mulPriceFileItem.Name;
                lblTitle.Text = mulPriceFileItem.Title;
                // A unit text that already contains 单位 is shown unchanged. Otherwise a 单位： prefix
                // is added and the currency name goes in brackets, so a unit 元 with currency 人民币
                // shows as 单位：元(人民币).
                if (mulPriceFileItem.Unit.Value.Contains("单位"))
                {
                    lblUnit.Text = mulPriceFileItem.Unit;
                }
                else
                {
                    lblUnit.Text = "单位：" + mulPriceFileItem.Unit + "(" + mulPriceFileItem.CurrencyName + ")";
                }
                rtxtMemo.Text = mulPriceFileItem.Instruction.Value;
                // The company-name box is moved horizontally to start at the right edge of the
                // title label, keeping its own top.
                txtCompanyName.Location = new Point(lblTitle.Right, txtCompanyName.Top); ;
                txtCompanyName.Text = mulPriceFileItem.TitleValue;

                // The detail grid is built from its XML with the cell and grid callbacks. No row
                // callback is passed (null).
                SourceGridDirector.Construct<BuilderBidding, ConductBiddingImport>
                (gridMulPrice, mulPriceXmlPath, SourceGridEnum.PriceDetail, SetMultiCell, null, SetMultiGrid);
                // The quote method is derived from the Tag objects that construction attached to
                // each cell, so this call must come after the grid is built.
                BindingQuotePriceMethod(gridMulPrice); //绑定报价方式
                DeleteEmptyRow(gridMulPrice);//删除空列
                // If the total XML is absent, the total panel is hidden and neither the total grid
                // nor the grand total is computed.
                if (!System.IO.File.Exists(totalPriceXml))
                {
                    panel1.Visible = false;
                }
                else
                {
                    SourceGridDirector.Construct<BuilderBidding, ConductBiddingImport>
                    (gridTotal, totalPriceXml, SourceGridEnum.TotalPrice, SetTotalCell, SetTotalRow, SetTotalGrid);
                    // The grand total is recalculated from the detail grid only after gridTotal
                    // has been built from its own XML.
                    ReCalcTotalPrice(gridMulPrice);
                }
                ResetGridSize();
                ReSetTotalPriceSize(totalPriceXml);
            }
            catch (Exception ex)
            {
                // Any failure is only logged, so the form can stay partly filled. The code after
                // the catch still clears isLoading.
                LogHelper.WriteLog($"界面数据赋值异常：{ex}");
            }
            isLoading = false;
        }

        #region 成本评估计算流程



        /// <summary>
        /// 绑定报价方式
        /// </summary>
        /// <param name="grid"></param>
        public void BindingQuotePriceMethod(SourceGrid.Grid grid)
        {
            try
            {

                // Row 0 is the header, so data rows start at 1. Each row's column-0 Tag gets a
                // quote method: RATE when the quote-method cell's column code is "02", otherwise
                // DEFALULT. RATE is possible only when the estimate, quote-method and price
                // columns were all found (none is -1).
                if (grid != null && grid.Rows != null && grid.Rows.Count > 0)
                {
                    for (int rowIndex = 1; rowIndex < grid.Rows.Count; rowIndex++)
                    {
                        // A per-row try lets one bad row be logged and skipped, for example a row
                        // whose column-0 Tag is not a SourceGridCloumn. The remaining rows are
                        // still processed.
                        try
                        {
                            // The enum member name is stored (ToString gives "RATE" or
                            // "DEFALULT"), not the "02" source code.
                            QuotePriceMethod quotePriceMethod = QuotePriceMethod.DEFALULT;
                            if (proEstimateColIndex != -1
                                && quotePriceMethodIndex != -1
                                && priceColIndex != -1
                                && grid[rowIndex, quotePriceMethodIndex] != null
                                && grid[rowIndex, quotePriceMethodIndex].Tag != null
                                )
                            {
                                SourceGridCloumn cloumn = grid[rowIndex, quotePriceMethodIndex].Tag as SourceGridCloumn;
                                if (cloumn != null &&
                                    !string.IsNullOrEmpty(cloumn.QuotePriceMethodCode)
                                    && "02".Equals(cloumn.QuotePriceMethodCode)
                                    )
                                {
                                    quotePriceMethod = QuotePriceMethod.RATE;
                                }
                            }
                            (grid[rowIndex, 0].Tag as SourceGridCloumn).QuotePriceMethodCode = quotePriceMethod.ToString();
                        }
                        catch (Exception exRow)
                        {
                            LogHelper.WriteLog(exRow.Message, exRow);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }
        }

        #endregion

        /// <summary>
        /// 保存附件价格表
        /// </summary>
        /// <returns></returns>
        public bool SaveData()
        {
            // Saving is refused when the total cell holds the out-of-range text. After that, the
            // order is: drop empty rows, write the detail grid XML, write the total XML, copy the
            // totals into the price XML, close any open PDF, then let the dialog create the new
            // PDF.
            bool result = false;
            try
            {
                if (gridTotal[totalRowIndex, 1] != null
                    && gridTotal[totalRowIndex, 1].Value != null
                    && gridTotal[totalRowIndex, 1].Value.Equals("总报价超出最大范围(范围:0 - 10000亿 之间)"))
                {
                    BaseCommonHelper.ControlInvoke(this, () => FrmMessage.ShowModal("总报价超出最大范围(范围:0 - 10000亿 之间)"), false);
                    return false;
                }
                DeleteEmptyRow(gridMulPrice);
                SaveGridXml();
                ExportTotalXml();
                TotalGridXmlToPriceXml();
                // The currently open price PDF is closed before a new one is generated. The
                // null-conditional skips this when no editor is set.
                Consts.PdfEditorSign?.ClosePDFFile();
                FrmCreatePricePdf frmCreate = new FrmCreatePricePdf(rightColumnIndexList, centerColumnIndexList, new List<int>() { 1 });
                // The XML files are already written at this point. Cancelling the dialog only
                // makes the method return false and leaves the dirty flag set.
                if (frmCreate.ShowDialog() == DialogResult.OK)
                {
                    Consts.mulPriceGridChanged = false;
                    // A freshly generated PDF starts without watermark or signature, so both flags
                    // are reset to "false" and the document is marked as changed.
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
                // Any exception is logged and shown to the user, and the result stays false.
                LogHelper.WriteLog(ex.Message, ex);
                FrmMessage.ShowModal(ex.Message);
            }
            return result;
        }
        public bool IsImportingOrExporting { get; set; }

        /// <summary>
        /// The form itself is returned as the control used for reminders.
        /// </summary>
        public Control ReminderForm
        {
            get { return this; }
        }
        /// <summary>
        /// 总表数据进行保存
        /// </summary>
        public void CreateTempTotalGridXmlToPriceXml()
        {
            try
            {

                // The output list holds a single BidPriceInfo. Rows of type "totalPrice" become
                // its PriceItem, and every other row of the total grid is appended to PriceItems
                // in grid order.
                BidPriceInfoList priceList = new BidPriceInfoList();
                BidPriceInfo price = new BidPriceInfo();
                priceList.BidPriceItems.Add(price);
                // PriceItem stays null if no row is of type "totalPrice". If several rows are, the
                // last one processed wins.
                price.PriceItem = null;
                price.PriceDetailFileName = Consts.bidPriceTableItemInfo.MulPriceGridXMLFileName;
                for (int i = 0; i < gridTotal.RowsCount; i++)
                {
                    SourceGrid.Cells.Cell cellNameTag = (SourceGrid.Cells.Cell)gridTotal[i, 0];
                    if (cellNameTag.RowType == "totalPrice")
                    {
                        PriceItem pItem = new PriceItem();//合计
                        if (cellNameTag.Value != null)
                        {
                            pItem.Name = cellNameTag.Value.ToString();
                        }
                        SourceGrid.Cells.Cell cellValueTag = (SourceGrid.Cells.Cell)gridTotal[i, 1];
                        if (cellValueTag.Value != null)
                        {
                            string strPlace = cellValueTag.Value.ToString().Trim();
                            string strContentValue = cellValueTag.Value.ToString().Trim();
                            // A bilingual value such as "小写：1,234.50 大写：…" keeps only the text
                            // between the three-character 小写： prefix and 大写：, trimmed, giving
                            // "1,234.50". ContentValue always keeps the full trimmed text.
                            if (strPlace.StartsWith("小写：") && strPlace.Contains("大写："))
                            {
                                int index = strPlace.IndexOf("大写：");
                                strPlace = strPlace.Substring(3, index - 3).Trim();
                                pItem.Value = strPlace;
                            }
                            else
                            {
                                pItem.Value = strPlace;
                            }
                            pItem.ContentValue = strContentValue;
                        }
                        string ss = "";
                        if (!string.IsNullOrEmpty(pItem.Value))
                        {
                            // The character class keeps only digits and points, so "1,234.50"
                            // becomes "1234.50" and "¥12万" becomes "12".
                            ss = Regex.Replace(pItem.Value, @"[^\d.\d]", "");
                        }
                        // The unit is set from unitStr whether or not the cell had a value.
                        pItem.Unit = unitStr;
                        if (!string.IsNullOrEmpty(pItem.Value))
                        {
                            // For amounts in 万元 the number is scaled to yuan, so "12.5" becomes
                            // "125000". Text that does not parse becomes "0". An empty value skips
                            // both branches.
                            if (isWanYuan)
                            {
                                double ssv = 0;
                                double.TryParse(ss, out ssv);
                                pItem.Value = (ssv * 10000.0).ToString();
                            }
                            else
                            {
                                pItem.Value = ss;
                            }
                        }
                        price.PriceItem = pItem;

                    }
                    else
                    {
                        // Sub-item rows keep the raw cell text as both Value and ContentValue,
                        // with no number cleaning.
                        PriceItem pItem = new PriceItem();//分项
                        SourceGrid.Cells.Cell subCellNameTag = (SourceGrid.Cells.Cell)gridTotal[i, 0];
                        if (subCellNameTag.Value != null)
                        {
                            pItem.Name = subCellNameTag.Value.ToString();
                        }
                        SourceGrid.Cells.Cell cellValueTag = (SourceGrid.Cells.Cell)gridTotal[i, 1];
                        if (cellValueTag.Value != null)
                        {
                            pItem.Value = cellValueTag.Value.ToString();
                            pItem.ContentValue = cellValueTag.Value.ToString();
                        }
                        price.PriceItems.Add(pItem);
                    }
                }
                // The list is serialized under the root name "bidPriceList" to BidPriceTemp.xml in
                // the edit folder. Failures are only logged.
                string tempTotalXmlFile = Consts.BidEditPath + "\\BidPriceTemp.xml";
                XmlSerializerHelper.SerializerToFile(priceList, "bidPriceList", tempTotalXmlFile);


            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e.Message, e);

            }
        }
        /// <summary>
        /// 保存完成后将焦点转移到页面底部button上
        /// </summary>
        public void LoseFocus()
        {
            // Focus is moved to the bottom label through BaseCommonHelper.ControlInvoke, which
            // takes it away from the grids.
            BaseCommonHelper.ControlInvoke(this, () => lblExportModel.Focus(), false);
            bool focused = false;
            BaseCommonHelper.ControlInvoke(this, () =>
            {
                focused = gridMulPrice.Focused;
            }, false);
        }
        /// <summary>
        /// 获取表格中的必填项列
        /// </summary>
        private void GetTotalIsMust()
        {
            try
            {
                // The total XML is read again to find required rows. The index of each row whose
                // column 1 (the value column) has IsMustFillCell set is recorded. These indices
                // are used directly as gridTotal row numbers, so the XML row order must match the
                // grid. Null rows are skipped but still take up an index.
                SourceGridTable originaTable = XmlSerializerHelper.DeserializerFromFile<SourceGridTable>(totalPriceXml, "table");
                if (originaTable == null || originaTable.SourceGridRows == null || originaTable.SourceGridRows.Count == 0)
                {
                    LogHelper.WriteLog("总报价表xml数据为空");
                }
                for (int i = 0; i < originaTable.SourceGridRows.Count; i++)
                {
                    SourceGridRow sourceGridRow = originaTable.SourceGridRows[i]; ;
                    if (sourceGridRow == null)
                        continue;
                    SourceGridColumn sourceGridColumn1 = sourceGridRow.SourceGridColumns[1];
                    if (sourceGridColumn1.IsMustFillCell)
                    {
                        totalIsMustRowList.Add(i);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("初始化表格数据出错！", ex);
            }

        }
        /// <summary>
        /// 校验总表
        /// </summary>
        /// <returns></returns>
        public bool CheckTotalIsMust()
        {
            // The required-row list is filled on demand when it is empty. If the XML has no
            // required rows, the list stays empty and the file is read again on every check.
            if (totalIsMustRowList?.Count <= 0)
            {
                GetTotalIsMust();
            }
            foreach (var rowIndex in totalIsMustRowList)
            {
                // A required row fails when its value cell exists and holds null or an empty
                // string. The message names the row using its column-0 text. A missing cell is not
                // treated as a failure.
                if (gridTotal[rowIndex, 1] != null && ((gridTotal[rowIndex, 1].Value != null && string.IsNullOrEmpty(gridTotal[rowIndex, 1].Value.ToString())) || gridTotal[rowIndex, 1].Value == null))
                {
                    FrmMessage.ShowModal(string.Format("{0}为必填项，请填写后再试！", gridTotal[rowIndex, 0].Value));
                    return false;
                }
            }
            // When a price column exists, every detail row whose price is empty, does not parse or
            // equals 0 counts as unpriced.
            List<int> lineItemPriceIsZeroList = new List<int>();
            if (priceColIndex > -1)
            {
                for (int rowIndex = 1; rowIndex < gridMulPrice.RowsCount; rowIndex++)
                {
                    try
                    {
                        double priceValue = 0;
                        if (gridMulPrice[rowIndex, priceColIndex] != null && gridMulPrice[rowIndex, priceColIndex].Value != null && !string.IsNullOrEmpty(gridMulPrice[rowIndex, priceColIndex].Value.ToString()))
                        {
                            double.TryParse(gridMulPrice[rowIndex, priceColIndex].Value.ToString(), out priceValue);
                        }
                        if (priceValue == 0)
                        {
                            lineItemPriceIsZeroList.Add(rowIndex);
                        }
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLog(ex.Message, ex);
                    }
                }
            }
            if (lineItemPriceIsZeroList.Count > 0)
            {
                string msg = "";
                // Row numbers are grid indices, so the first data row is 1. With unpriced rows 2,
                // 5, 7 and 9, the message lists 2、5、7 and a total of 4. With rows 2 and 5, all are
                // listed and the trailing 、 is cut, giving 第2、5行未报价.
                if (lineItemPriceIsZeroList.Count > 3)
                {
                    msg += string.Format("第{0}、{1}、{2}...行未报价，总计{3}行未报价，请确认是否继续?", lineItemPriceIsZeroList[0], lineItemPriceIsZeroList[1], lineItemPriceIsZeroList[2], lineItemPriceIsZeroList.Count);
                }
                else
                {
                    msg += "第";
                    for (int i = 0; i < lineItemPriceIsZeroList.Count; i++)
                    {
                        msg += lineItemPriceIsZeroList[i].ToString() + "、";
                    }
                    msg = msg.Substring(0, msg.Length - 1).ToString();
                    msg += "行未报价，请确认是否继续?";
                }
                // Any answer other than Yes cancels, so the caller stops the save.
                DialogResult dialogResult = FrmMessage.Show(msg, FrmMessageType.YesNo);
                if (dialogResult != DialogResult.Yes)
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// 校验报价清单
        /// </summary>
        /// <returns></returns>
        public bool CheckMulIsMust()
        {
            // With no required detail columns the check passes at once.
            if (mulIsMustColList?.Count <= 0)
            {
                return true;
            }
            bool isPriceZero = false;//单价是否等于0
            List<int> selfReportColIndexList = new List<int>();// 自报规原品交（产地、品牌、交货日期）的列索引
            // The origin, brand and delivery-date columns are handled apart only when the quantity
            // column and all three of them were found and all three are required. They are then
            // left out of the general pass and required only on rows with a non-zero quantity.
            if (numberColIndex > -1 && selfReportOriginIndex > -1 && selfReportBrandIndex > -1 && selfReportDeliveryDateIndex > -1)
            {
                if (mulIsMustColList.Contains(selfReportOriginIndex) && mulIsMustColList.Contains(selfReportBrandIndex) && mulIsMustColList.Contains(selfReportDeliveryDateIndex))
                {
                    selfReportColIndexList.Add(selfReportOriginIndex); //自报规原品交产地
                    selfReportColIndexList.Add(selfReportBrandIndex);//自报规原品交品牌
                    selfReportColIndexList.Add(selfReportDeliveryDateIndex);//自报规原品交交货日期
                    isPriceZero = true;
                }
            }
            if (mulIsMustColList?.Count > 0)
            {
                for (int rowIndex = 1; rowIndex < gridMulPrice.RowsCount; rowIndex++)
                {
                    foreach (var colIndex in mulIsMustColList)
                    {
                        if (selfReportColIndexList?.Count > 0 && selfReportColIndexList.Contains(colIndex) == true)
                        {
                            continue; //自报规原品交的列在下面按数量单独校验
                        }
                        // A required cell fails when it exists and its value is null or an empty
                        // string. The first failing cell, scanning row by row, stops the check.
                        if (gridMulPrice[rowIndex, colIndex] != null && ((gridMulPrice[rowIndex, colIndex].Value != null && string.IsNullOrEmpty(gridMulPrice[rowIndex, colIndex].Value.ToString())) || (gridMulPrice[rowIndex, colIndex] != null && gridMulPrice[rowIndex, colIndex].Value == null)))
                        {
                            string colName = "";
                            if (gridMulPrice[0, colIndex] != null && gridMulPrice[0, colIndex].Value != null && !string.IsNullOrEmpty(gridMulPrice[0, colIndex].Value.ToString()))
                            {
                                colName = gridMulPrice[0, colIndex].Value.ToString();
                            }

                            // The message names the column by its header text. If the header is
                            // empty, the 1-based column number is used, so index 4 shows as 5.
                            if (string.IsNullOrEmpty(colName))
                            {
                                colName = (colIndex + 1).ToString();
                            }
                            FrmMessage.ShowModal(string.Format("第{0}行{1}列为必填项，请填写后再试！", rowIndex, colName));
                            return false;
                        }
                    }
                }
            }
            if (isPriceZero)
            {
                for (int rowIndex = 1; rowIndex < gridMulPrice.RowsCount; rowIndex++)
                {
                    double qualityValue = 0;
                    if (gridMulPrice[rowIndex, numberColIndex] != null && gridMulPrice[rowIndex, numberColIndex].Value != null && !string.IsNullOrEmpty(gridMulPrice[rowIndex, numberColIndex].Value.ToString()))
                    {
                        double.TryParse(gridMulPrice[rowIndex, numberColIndex].Value.ToString(), out qualityValue);
                    }
                    // Rows whose quantity is empty, does not parse or is 0 do not need the three
                    // self-report columns.
                    if (qualityValue != 0)
                    {
                        foreach (var colIndex in selfReportColIndexList)
                        {
                            if (gridMulPrice[rowIndex, colIndex] != null && ((gridMulPrice[rowIndex, colIndex].Value != null && string.IsNullOrEmpty(gridMulPrice[rowIndex, colIndex].Value.ToString()))
                                || (gridMulPrice[rowIndex, colIndex] != null && gridMulPrice[rowIndex, colIndex].Value == null)))
                            {
                                string colName = "";
                                if (gridMulPrice[0, colIndex] != null && gridMulPrice[0, colIndex].Value != null && !string.IsNullOrEmpty(gridMulPrice[0, colIndex].Value.ToString()))
                                {
                                    colName = gridMulPrice[0, colIndex].Value.ToString();
                                }

                                if (string.IsNullOrEmpty(colName))
                                {
                                    colName = (colIndex + 1).ToString();
                                }
                                FrmMessage.ShowModal(string.Format("第{0}行{1}列为必填项，请填写后再试！", rowIndex, colName));
                                return false;
                            }
                        }

                    }
                }
            }
            return true;
        }
        /// <summary>
        /// 保存前总表和清单表的必填校验
        /// </summary>
        /// <returns></returns>
        public bool CheckMulAndTotalIsMust()
        {
            // The bid-quantity check always runs first. Required detail cells are checked only if
            // it passes (short-circuit &&), and the total grid is checked last. The first failure,
            // which shows its own message, ends the check with false.
            var numCheck = CheckAllRowBidNum();
            if (!(numCheck && CheckMulIsMust()))
            {
                return false;
            }
            if (!CheckTotalIsMust())
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 若是费率并且第一期验证单元格值输入
        /// </summary>
        /// <returns></returns>
        public bool CheckRateValue(int rowIndex, int colIndex)
        {
            // The cell checked is the unit price column of the row, not colIndex, which is only
            // passed to CurrentCellIsRate. A rate above 100 is reported with a 1-based column
            // number and reset to "0", so 120 becomes 0. Exactly 100 is allowed.
            if (CurrentCellIsRate(rowIndex, colIndex))
            {
                if (gridMulPrice[rowIndex, singlePriceColIndex] != null && gridMulPrice[rowIndex, singlePriceColIndex].Value != null && !string.IsNullOrEmpty(gridMulPrice[rowIndex, singlePriceColIndex].Value.ToString()))
                {
                    var strValue = gridMulPrice[rowIndex, singlePriceColIndex].Value.ToString(); //单价
                    double numValue = 0;
                    double.TryParse(strValue, out numValue);
                    if (numValue > 100)
                    {
                        FrmMessage.ShowModal(string.Format("第{0}行{1}列不能大于100！", rowIndex, singlePriceColIndex + 1));
                        gridMulPrice[rowIndex, singlePriceColIndex].Value = "0";
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// 若是费率并且第一期验证单元格值输入
        /// </summary>
        /// <returns></returns>
        public bool CheckRateValue(int rowIndex, int colIndex, string newValue)
        {
            // This overload checks the pending text before it is committed. It shows no message
            // and resets nothing, and text that does not parse counts as 0 and passes.
            if (CurrentCellIsRate(rowIndex, colIndex) && !string.IsNullOrEmpty(newValue))
            {
                double numValue = 0;
                double.TryParse(newValue, out numValue);
                if (numValue > 100)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 投标数量既提示投标验证
        /// </summary>
        /// <returns></returns>
        public bool CheckAllRowBidNum()
        {
            // The check runs only when both the quantity and tender-quantity columns exist, and
            // compares only rows where both cells are non-empty. A bid quantity of 12 against a
            // tender quantity of 10 fails, while equal values pass. Text that does not parse
            // counts as 0.
            if (numberColIndex != -1 && tenderNumberColIndex != -1)
            {
                for (int rowIndex = 1; rowIndex < gridMulPrice.RowsCount; rowIndex++)
                {
                    double qualityValue = 0;
                    double tenderQualityValue = 0;
                    if (gridMulPrice[rowIndex, numberColIndex] != null && gridMulPrice[rowIndex, numberColIndex].Value != null && !string.IsNullOrEmpty(gridMulPrice[rowIndex, numberColIndex].Value.ToString())
                        && gridMulPrice[rowIndex, tenderNumberColIndex] != null && gridMulPrice[rowIndex, tenderNumberColIndex].Value != null && !string.IsNullOrEmpty(gridMulPrice[rowIndex, tenderNumberColIndex].Value.ToString()))
                    {
                        double.TryParse(gridMulPrice[rowIndex, numberColIndex].Value.ToString(), out qualityValue);
                        double.TryParse(gridMulPrice[rowIndex, tenderNumberColIndex].Value.ToString(), out tenderQualityValue);
                        if (qualityValue > tenderQualityValue)
                        {
                            FrmMessage.ShowModal(string.Format("投标数量不能大于{0}！\r\n请重新填写第{1}行后再试！", tenderNumberColStr, rowIndex));
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 检验当前改动行值 投标数量既提示投标验证
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="colIndex"></param>
        /// <param name="newValue"></param>
        /// <returns></returns>
        public bool CheckCurrentRowBidNum(int rowIndex, int colIndex, string newValue)
        {
            // The check applies only to data rows when the edited column is the quantity column.
            // The new, uncommitted text is compared with the row's tender quantity, and empty text
            // passes.
            if (rowIndex != -1 && rowIndex != 0 && numberColIndex != -1 && tenderNumberColIndex != -1 && colIndex == numberColIndex)
            {
                if (!string.IsNullOrEmpty(newValue))
                {
                    double qualityValue = 0;
                    double tenderQualityValue = 0;
                    if (gridMulPrice[rowIndex, tenderNumberColIndex] != null && gridMulPrice[rowIndex, tenderNumberColIndex].Value != null && !string.IsNullOrEmpty(gridMulPrice[rowIndex, tenderNumberColIndex].Value.ToString()))
                    {
                        double.TryParse(newValue, out qualityValue);
                        double.TryParse(gridMulPrice[rowIndex, tenderNumberColIndex].Value.ToString(), out tenderQualityValue);
                        if (qualityValue > tenderQualityValue)
                        {
                            FrmMessage.ShowModal(string.Format("投标数量不能大于{0}！\r\n请重新填写第{1}行后再试！", tenderNumberColStr, rowIndex));
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        private void labImport_Click(object sender, EventArgs e)
        {
            ImportTips();
        }           

        private static void ImportTips()
        {
            try
            {
                // The Offer-specific help PDF is preferred, with the generic one as fallback. It
                // is opened through Process.Start with the system's default handler. If neither
                // file exists nothing happens, and errors are only logged.
                string helpFile_pdf = Path.Combine(ApplicationConsts.GetBidMakerTemplatePath(), "报价填写说明Offer.pdf");
                if (!File.Exists(helpFile_pdf)) helpFile_pdf = Path.Combine(ApplicationConsts.GetBidMakerTemplatePath(), "报价填写说明.pdf");
                if (File.Exists(helpFile_pdf))
                {
                    Process.Start(helpFile_pdf);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }
        }

        private void labUpf_Click(object sender, EventArgs e)
        {
            // Empty or unparsable ratio text gives 0, which still rewrites the adjusted prices in
            // priceStrFormat. The down button passes the same ratio negated.
            double result = 0;
            double.TryParse(txtRatio.Text, out result);
            RevisePrice(result);
        }

        private void labDownf_Click(object sender, EventArgs e)
        {
            double result = 0;
            double.TryParse(txtRatio.Text, out result);
            RevisePrice(-result);
        }
        /// <summary>
        /// Only digits, backspace and a point get past the first test. The remaining branches then
        /// limit the point to one place and the number to at most 12 integer digits and 2 decimals.
        /// </summary>
        private void txtRatio_KeyPress(object sender, KeyPressEventArgs e)
        {
            #region 限制文本框只输入数字

            //只能输入数字、退格和小数点
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != (char)8 && e.KeyChar != '.')
                e.Handled = true;

            #region 判断小数点输入位置是否合理等
            else if (e.KeyChar == (char)8)   //这是退格键
            {
                // Backspace is not marked handled, so the text box deletes the character itself.
                base.OnKeyPress(e);
            }
            else
            {
                //限制输入非法字符
                if (!char.IsNumber(e.KeyChar) && e.KeyChar != (char)13 && e.KeyChar != '.')
                    e.Handled = true;

                //小数点的处理。
                if (e.KeyChar == '.')                                   //小数点
                {
                    // A second decimal point is rejected.
                    if ((txtRatio.Text.Contains(".")))
                        e.Handled = true; //已输入小数点

                    // A point typed at the start of an empty or fully selected box becomes "0." with
                    // the caret after it, so the text never begins with a bare point.
                    if (txtRatio.SelectionStart == 0)                  //小数点不能在第一位
                    {
                        e.Handled = true;
                        if (txtRatio.SelectionLength == txtRatio.Text.Length)
                        {
                            txtRatio.Text = "0.";
                            txtRatio.Select(2, 0);
                        }
                    }
                }
                else                                                    //输入的是数字                                                        
                {
                    string oldText = txtRatio.Text.Trim();

                    // A lone "0" is cleared before the digit goes in, so typing 5 after 0 gives
                    // "5" rather than "05".
                    if (oldText.Equals("0"))
                    {
                        txtRatio.Text = string.Empty;
                        e.Handled = false;
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(txtRatio.SelectedText))
                        {
                            // The would-be text is built by removing the selection and inserting
                            // the key at the caret. That result is then validated.
                            oldText = oldText.Remove(txtRatio.SelectionStart, txtRatio.SelectionLength);
                        }
                        oldText = oldText.Insert(txtRatio.SelectionStart, e.KeyChar.ToString());

                        // The key is rejected unless the result matches the pattern: either 1 to
                        // 12 digits not starting with 0, or a single digit, optionally followed by
                        // a point and up to two decimals. So "12.3" passes, while "12.345" and a
                        // 13-digit integer are rejected.
                        e.Handled = (!Regex.IsMatch(oldText, @"^([1-9]\d{0,11}|\d)(\.\d{0,2})?$"));
                    }
                }
            }

            #endregion

            #endregion

        }

        /// <summary>
        /// The adjusted grand total is validated first. Then one column per data row is scaled by
        /// (1 + ratio/100), so 200 with ratio -5 becomes 190. For a taxed table (tax-rate column
        /// present) that column is the taxed unit price, else the price. For an untaxed table it is
        /// the first found of: untaxed unit price, unit price, untaxed total, price.
        /// </summary>
        private void RevisePrice(double ratio)//负数是下浮，正数是上调
        {
            if (!IsLessThanZero(ratio))
            {
                return;
            }
            if (taxRateColIndex != -1)//是含税表格
            {
                for (int i = 1; i < gridMulPrice.Rows.Count; i++)
                {
                    if (singlePriceColIndex != -1)//含税综合单价
                    {
                        double singlePriceValue = 0;
                        // An empty cell counts as 0, so it becomes a formatted zero. The cell
                        // object itself is expected to exist in every data row.
                        if (gridMulPrice[i, singlePriceColIndex].Value != null)
                        {
                            double.TryParse(gridMulPrice[i, singlePriceColIndex].Value.ToString(), out singlePriceValue);
                        }
                        else
                        {
                            singlePriceValue = 0;
                        }
                        double result = singlePriceValue * (1 + ratio / 100.0);
                        gridMulPrice[i, singlePriceColIndex].Value = result.ToString(priceStrFormat);
                    }
                    else if (priceColIndex != -1)//含税金额
                    {
                        double priceValue = 0;
                        if (gridMulPrice[i, priceColIndex].Value != null)
                        {
                            double.TryParse(gridMulPrice[i, priceColIndex].Value.ToString(), out priceValue);
                        }
                        else
                        {
                            priceValue = 0;
                        }
                        double result = priceValue * (1 + ratio / 100.0);
                        gridMulPrice[i, priceColIndex].Value = result.ToString(priceStrFormat);
                    }
                }
            }
            else//是不含税表格
            {
                for (int i = 1; i < gridMulPrice.Rows.Count; i++)
                {
                    if (noTaxSinglePriceColIndex != -1)//除税综合单价
                    {
                        double noTaxSinglePriceValue = 0;
                        if (gridMulPrice[i, noTaxSinglePriceColIndex].Value != null)
                        {
                            double.TryParse(gridMulPrice[i, noTaxSinglePriceColIndex].Value.ToString(), out noTaxSinglePriceValue);
                        }
                        else
                        {
                            noTaxSinglePriceValue = 0;
                        }
                        double result = noTaxSinglePriceValue * (1 + ratio / 100.0);
                        gridMulPrice[i, noTaxSinglePriceColIndex].Value = result.ToString(priceStrFormat);
                    }
                    else if (singlePriceColIndex != -1)//单价
                    {
                        double singlePriceValue = 0;
                        if (gridMulPrice[i, singlePriceColIndex].Value != null)
                        {
                            double.TryParse(gridMulPrice[i, singlePriceColIndex].Value.ToString(), out singlePriceValue);
                        }
                        else
                        {
                            singlePriceValue = 0;
                        }
                        double result = singlePriceValue * (1 + ratio / 100.0);
                        gridMulPrice[i, singlePriceColIndex].Value = result.ToString(priceStrFormat);
                    }
                    else if (noTaxPriceColIndex != -1)//除税合计
                    {
                        double noTaxPriceValue = 0;
                        if (gridMulPrice[i, noTaxPriceColIndex].Value != null)
                        {
                            double.TryParse(gridMulPrice[i, noTaxPriceColIndex].Value.ToString(), out noTaxPriceValue);
                        }
                        else
                        {
                            noTaxPriceValue = 0;
                        }
                        double result = noTaxPriceValue * (1 + ratio / 100.0);
                        gridMulPrice[i, noTaxPriceColIndex].Value = result.ToString(priceStrFormat);
                    }
                    else if (priceColIndex != -1)//含税价
                    {
                        double priceValue = 0;
                        if (gridMulPrice[i, priceColIndex].Value != null)
                        {
                            double.TryParse(gridMulPrice[i, priceColIndex].Value.ToString(), out priceValue);
                        }
                        else
                        {
                            priceValue = 0;
                        }
                        double result = priceValue * (1 + ratio / 100.0);
                        gridMulPrice[i, priceColIndex].Value = result.ToString(priceStrFormat);
                    }
                }
            }
        }

        private bool IsLessThanZero(double ratio)
        {
            // Returns true when the adjusted total stays above 0. The total is the sum of the
            // price column over data rows, leaving out rows that are keys of calcRowsInfo. Without
            // a price column the base is 1.0, so any ratio above -100 passes.
            double priceValue = priceColIndex == -1 ? 1.0 : 0;
            for (int rowIndex = 1; priceColIndex != -1 && rowIndex < gridMulPrice.RowsCount; rowIndex++)
            {
                if (gridMulPrice[rowIndex, priceColIndex].Value != null)
                {
                    if (calcRowsInfo.ContainsKey(rowIndex))
                    {
                        continue;
                    }
                    double price = 0;
                    double.TryParse(gridMulPrice[rowIndex, priceColIndex].Value.ToString(), out price);
                    priceValue += price;
                }
            }
            // For a total of 1000, a ratio of -100 gives 0 and the equals-0 message, while -120
            // gives -200 and the below-0 message. Either way no price is changed.
            priceValue *= (1.0 + ratio / 100.0);
            if (priceValue< 0.0)
            {
                FrmMessage.ShowModal("调整后报价小于0，请您重新调整浮动比例");
                return false;
            }
            else if (priceValue == 0)
            {
                FrmMessage.ShowModal("调整后报价等于0，请您重新调整浮动比例");
                return false;
            }
            return true;
        }

        public void SetRevisePriceVisible(bool isShow)
        {
            // Shows or hides the panel holding the ratio box and the up/down adjust buttons.
            panelRevisePrice.Visible = isShow;
        }
    }
}
