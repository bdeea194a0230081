/*
 * Shared document operations for the bid opening list, built on the AsposeWordEx wrapper, with the
 * format-specific ones left abstract for subclasses. Results travel through static flags on Consts
 * and through the log rather than exceptions. GetCustomProperties sets IsTemplateDocument, and
 * ConvertPriceHtml reads it at the end to decide whether to clear IsChangedDataItems, so that
 * outcome depends on an earlier GetCustomProperties call. ConvertPriceHtml copies or reuses the
 * price document, inserts the price table, replaces the pack wording, fills six data items in the
 * shared FrmMainControl.Manager.DataItemList and saves the result as HTML. InsertFilesToTable
 * merges the tables listed in an index file into one document and inserts it at a bookmark.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using WELRITEC.BidOpeningList.Common;
using WELRITEC.BidOpeningList.Controls;
using WELRITEC.Res;
using WELRITEC.BaseModel;
using AsposeWordEx = WELRITEC.BiddingFileMaker.AsposeWordEx;
using WELRITEC.BidPriceLibrary;
using WELRITEC.BaseModel.DataItems;
using WELRITEC.BidPriceLibrary.Model;
using Comm.Library;

namespace WELRITEC.BidOpeningList
{
    public abstract class WordHelperBase
    {
        public  void GetCustomProperties(string tempFilePath)
        {
            try
            {
                string errorMsg = string.Empty;
                // A non-empty ProviderName custom property marks the document as a template. An
                // empty or absent one, or any exception, sets the flag to false.
                string tempProviderName = AsposeWordEx.GetWordCustomProperty(tempFilePath, "ProviderName", ref errorMsg);
                if (!string.IsNullOrEmpty(tempProviderName))
                {
                   Consts.IsTemplateDocument = true;
                }
                else
                {
                    Consts.IsTemplateDocument = false;
                }
                LogHelper.WriteLog(">>>当前模板" + (Consts.IsTemplateDocument ? "是" : "不是") + "招标文件模板");
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
               Consts.IsTemplateDocument = false;
            }
        }
        public void ConvertPriceHtml(string editPath,string docFileName,string htmlFileName,bool isSelTemplate,PriceFileItem priceFileItem)
        {
            try
            {
                LogHelper.WriteLog(">>>当前进度：开始转换开标一览表doc文件到html文件");
                string errorMsg = string.Empty;
                string xmlPathBidPrice = System.IO.Path.Combine(editPath, docFileName);
                // Without a selected template, the stock BidPrice.doc from the template folder
                // overwrites any file already at the target doc path.
                if (!isSelTemplate)
                {
                    string sourcepathBidPrice = System.IO.Path.Combine(Consts.PriceTemplatePath, "BidPrice.doc");
                    System.IO.File.Copy(sourcepathBidPrice, xmlPathBidPrice, true);
                }
                string targetFilePath = System.IO.Path.Combine(editPath, htmlFileName);
                LogHelper.WriteLog(">>>当前进度：准备插入表格到开标一览表doc文件");
                // The price table is inserted only when the HTML file already exists. When it is
                // absent this step is skipped without error, and the log still reports success.
                if (File.Exists(targetFilePath))
                {
                    //将报价表格插入到一览表doc中去。
                    AsposeWordEx.InsertWordFile(targetFilePath, xmlPathBidPrice, "gxebdItem_price_Vertical", ref errorMsg);
                    // An insert error stops the conversion and marks it failed.
                    if (!string.IsNullOrEmpty(errorMsg))
                    {
                        LogHelper.WriteLog(errorMsg);
                        Consts.IsSuccessConvertBidPrice = false;
                        return;
                    }
                }
                LogHelper.WriteLog(">>>当前进度：开标一览表中插入表格成功");
                string packName = string.Empty;
                // The pack label comes from the language resources, falls back to 标段 when absent,
                // and replaces every 包（标段） in the document.
                LangRes.Instance().GetKeyRes("packName", out packName);
                if (string.IsNullOrEmpty(packName))
                {
                    packName = "标段";
                }
                AsposeWordEx.ReplaceAllText(xmlPathBidPrice, "包（标段）", packName, ref errorMsg);
                if (!string.IsNullOrEmpty(errorMsg))
                {
                    LogHelper.WriteLog(errorMsg);
                    Consts.IsSuccessConvertBidPrice = false;
                    return;
                }
                LogHelper.WriteLog(">>>当前进度：替换包(标段)名称成功");
                #region 根据传递过来的值设置数据项的值。
                bool isPackName = false;
                bool isUnit = false;
                bool isItemTitle = false;
                bool isTenderUnit = false;
                bool isTenderDate = false;
                bool isInstruction = false;
                // A missing list is replaced with a new empty one so the loop below can run and
                // the six items can be appended.
                if (FrmMainControl.Manager.DataItemList==null)
                {
                    FrmMainControl.Manager.DataItemList = new WELRITEC.MinTemplateModels.DataItems.DataItemList();
                }
                // Each of the six ids is either updated in place (every entry with that id,
                // duplicates included) or appended below if not found. The values come from the
                // price file's headers, footers, name and instruction. The header and footer casts
                // throw when those are not PriceItem, and the outer catch turns that into a failed
                // conversion.
                foreach (DataItem diTemp in FrmMainControl.Manager.DataItemList.ItemList)
                {
                    if (diTemp.DataItemId.Equals("packName"))
                    {
                        diTemp.DataItemValue = (string)((PriceItem)priceFileItem.LeftHeader).ContentValue;
                        isPackName = true;
                    }
                    if (diTemp.DataItemId.Equals("instruction"))
                    {
                        diTemp.DataItemValue = (string)priceFileItem.Instruction;
                        isInstruction = true;
                    }
                    if (diTemp.DataItemId.Equals("priceItemUnit"))
                    {
                        diTemp.DataItemValue = (string)((PriceItem)priceFileItem.RightHeader).ContentValue;
                        isUnit = true;
                    }
                    if (diTemp.DataItemId.Equals("priceItemTitle"))
                    {
                        // Existing title and footer entries store a null value as an empty string,
                        // whereas the entries appended below take the raw value.
                        if (string.IsNullOrEmpty((string)priceFileItem.Name))
                        {
                            diTemp.DataItemValue = string.Empty;
                        }
                        else
                        {
                            diTemp.DataItemValue = (string)priceFileItem.Name;
                        }
                        isItemTitle = true;
                    }
                    if (diTemp.DataItemId.Equals("tenderUnit"))
                    {
                        if (string.IsNullOrEmpty((string)((PriceItem)priceFileItem.LeftFooter).ContentValue))
                        {
                            diTemp.DataItemValue = string.Empty;
                        }
                        else
                        {
                            diTemp.DataItemValue = (string)((PriceItem)priceFileItem.LeftFooter).ContentValue;
                        }
                        isTenderUnit = true;
                    }
                    if (diTemp.DataItemId.Equals("tenderDate"))
                    {
                        if (string.IsNullOrEmpty((string)((PriceItem)priceFileItem.RightFooter).ContentValue))
                        {
                            diTemp.DataItemValue = string.Empty;
                        }
                        else
                        {
                            diTemp.DataItemValue = (string)((PriceItem)priceFileItem.RightFooter).ContentValue;
                        }
                        isTenderDate = true;
                    }
                }
                // Ids missing from the list are added as new items so the batch update below also
                // sets them in the document.
                if (!isUnit)
                {
                    DataItem newDiTemp = new DataItem();
                    newDiTemp.DataItemId = "priceItemUnit";
                    newDiTemp.DataItemValue = (string)((PriceItem)priceFileItem.RightHeader).ContentValue;
                    FrmMainControl.Manager.DataItemList.ItemList.Add(newDiTemp);
                }
                if (!isItemTitle)
                {
                    DataItem newDiTemp = new DataItem();
                    newDiTemp.DataItemId = "priceItemTitle";
                    newDiTemp.DataItemValue = (string)priceFileItem.Name;
                    FrmMainControl.Manager.DataItemList.ItemList.Add(newDiTemp);
                }
                if (!isInstruction)
                {
                    DataItem newDiTemp = new DataItem();
                    newDiTemp.DataItemId = "instruction";
                    newDiTemp.DataItemValue = (string)priceFileItem.Instruction;
                    FrmMainControl.Manager.DataItemList.ItemList.Add(newDiTemp);
                }
                if (!isPackName)
                {
                    DataItem newDiTemp = new DataItem();
                    newDiTemp.DataItemId = "packName";
                    newDiTemp.DataItemValue = (string)((PriceItem)priceFileItem.LeftHeader).ContentValue;
                    FrmMainControl.Manager.DataItemList.ItemList.Add(newDiTemp);
                }
                if (!isTenderUnit)
                {
                    DataItem newDiTemp = new DataItem();
                    newDiTemp.DataItemId = "tenderUnit";
                    newDiTemp.DataItemValue = (string)((PriceItem)priceFileItem.LeftFooter).ContentValue;
                    FrmMainControl.Manager.DataItemList.ItemList.Add(newDiTemp);
                }
                if (!isTenderDate)
                {
                    DataItem newDiTemp = new DataItem();
                    newDiTemp.DataItemId = "tenderDate";
                    newDiTemp.DataItemValue = (string)((PriceItem)priceFileItem.RightFooter).ContentValue;
                    FrmMainControl.Manager.DataItemList.ItemList.Add(newDiTemp);
                }
                LogHelper.WriteLog(">>>当前进度：开始更新数据项");
                #endregion
                errorMsg = string.Empty;
                // Unlike the earlier steps, a data-item update error is only logged and the
                // conversion goes on.
                AsposeWordEx.BatchUpdateDataItems(xmlPathBidPrice, FrmMainControl.Manager.DataItemList, ref errorMsg);
                if (!string.IsNullOrEmpty(errorMsg))
                {
                    LogHelper.WriteLog(errorMsg);
                    errorMsg = string.Empty;
                }
                LogHelper.WriteLog(">>>当前进度：开始保存开标一览表html文件");
                // The output path is the HTML input path with its extension changed to .htm; e.g.
                // BidPrice.html in the edit folder becomes BidPrice.htm. If htmlFileName already
                // ends in .htm, the saved output replaces the file inserted earlier.
                string targetFilePathBidPrice = System.IO.Path.ChangeExtension(targetFilePath.ToString(), ".htm");
                //保存相应的内容项信息到文件文件。
                AsposeWordEx.SaveAs(xmlPathBidPrice, targetFilePathBidPrice, Aspose.Words.SaveFormat.Html, ref errorMsg);
                if (!string.IsNullOrEmpty(errorMsg))
                {
                    LogHelper.WriteLog(errorMsg);
                    Consts.IsSuccessConvertBidPrice = false;
                    return;
                }
                LogHelper.WriteLog(">>>当前进度：完成保存开标一览表html文件");
                // IsChangedDataItems is cleared only for non-template documents, using the flag
                // left by GetCustomProperties.
                if (!Consts.IsTemplateDocument)
                {
                    Consts.IsChangedDataItems = false;
                }
                // Success is set only after every step has passed; any exception on the way sets
                // it to false.
                Consts.IsSuccessConvertBidPrice = true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常，开标一览表转换htm报价文件失败！", ex);
                Consts.IsSuccessConvertBidPrice = false;
            }
        }
        /// <summary>
        /// 将Word转换成Html
        /// </summary>
        /// <param name="docFileName">doc file name</param>
        /// <param name="htmlFileName">html file name</param>
        public void WordToHtml(string docFileName, string htmlFileName)
        {
            try
            {
                // Save errors and exceptions are logged, and nothing is returned to the caller.
                string errorMsg = string.Empty;
                //保存相应的内容项信息到文件文件。
                AsposeWordEx.SaveAs(docFileName, htmlFileName, Aspose.Words.SaveFormat.Html, ref errorMsg);
                if (!string.IsNullOrEmpty(errorMsg))
                {
                    LogHelper.WriteLog(errorMsg);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("转换htm报价文件失败！", ex);
            }
        }
        public void InsertTable(string filePath, string bookMarkName, string dfilePath)
        {
            //将报价表格插入到一览表doc中去。
            string errorMsg = string.Empty;
            // Inserts filePath's content into dfilePath at the bookmark. Unlike
            // InsertFilesToTable, it does not check the bookmark first, and exceptions propagate.
            AsposeWordEx.InsertWordFile(filePath, dfilePath, bookMarkName, ref errorMsg);
            if (!string.IsNullOrEmpty(errorMsg))
            {
                LogHelper.WriteLog(errorMsg);
            }
        }
        public void InsertFilesToTable(string bookMarkName, string dfilePath)
        {
            try
            {
                // Nothing happens unless the target document contains the bookmark.
                if (!AsposeWordEx.IsExistBookMark(dfilePath, bookMarkName))
                {
                    return;
                }
                string errorMsg = string.Empty;
                // The index file names the price table files relative to the bid opening edit
                // folder. A missing or empty index, or one that fails to deserialize, leaves the
                // target unchanged.
                string indexFilePath = Path.Combine(Consts.BidOpeningEditPath, "BidPriceTableIndex.xml");
                if (File.Exists(indexFilePath))
                {
                    BidPriceTableInfoList bidPriceTableList = Comm.Library.XML.XmlSerializerHelper.DeserializerFromFile<BidPriceTableInfoList>(indexFilePath);
                    if (bidPriceTableList != null && bidPriceTableList.ItemList != null && bidPriceTableList.ItemList.Count > 0)
                    {
                        // BidPriceBlank.doc is rebuilt on each call and serves as the accumulator
                        // that every table is merged into.
                        string blankFilePath = Path.Combine(Consts.BidOpeningEditPath, "BidPriceBlank.doc");
                        for (int i = 0; i < bidPriceTableList.ItemList.Count; i++)
                        {
                            BidPriceTableItemInfo bidPriceTable = bidPriceTableList.ItemList[i];
                            // Only the entry at index 0 seeds the blank file. If it is missing,
                            // the first later entry that is merged becomes the blank file.
                            if (i == 0)
                            {
                                string pricefilePath = Path.Combine(Consts.BidOpeningEditPath, bidPriceTable.PriceTableHtmlFileName);
                                // The previous accumulator is deleted before the first entry's
                                // file is checked. So when that file is missing, no file exists at
                                // the accumulator path when the later merges run.
                                if (File.Exists(blankFilePath))
                                {
                                    File.Delete(blankFilePath);
                                }
                                if (!File.Exists(pricefilePath))
                                {
                                    continue;
                                }
                                File.Copy(pricefilePath, blankFilePath);
                            }
                            else
                            {
                                string pricefilePath = Path.Combine(Consts.BidOpeningEditPath, bidPriceTable.PriceTableHtmlFileName);
                                if (!File.Exists(pricefilePath))
                                {
                                    continue;
                                }
                                errorMsg = string.Empty;
                                // Each later table is appended to the accumulator; a failed merge
                                // is logged and the loop moves on to the next entry.
                                bool result = AsposeWordEx.MergeWordFile(pricefilePath, blankFilePath, ref errorMsg);
                                if (!result)
                                {
                                    LogHelper.WriteLog(errorMsg);
                                }
                            }
                        }
                        errorMsg = string.Empty;
                        // The accumulated document is inserted at the bookmark once, after every
                        // entry has been handled.
                        AsposeWordEx.InsertWordFile(blankFilePath, dfilePath, bookMarkName, ref errorMsg);
                        if (!string.IsNullOrEmpty(errorMsg))
                        {
                            LogHelper.WriteLog(errorMsg);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
            }
        }
        /// <summary>
        /// Subclasses supply the format-specific operations below; AsposeWordAndPdfHelper
        /// implements them with the same wrapper.
        /// </summary>
        public abstract bool ExportToPdf(string sourceFileName, string targetFileName);
        public abstract bool AddBusinessFileBookMark(string filePath);
        public abstract void InsertPackInfoTableToBiddingFile(string bookMarkName, string targetFileFullPath, string sourceFileFullPath);
        public abstract void InsertFileToBiddingFile(string bookMarkName, string targetFileFullPath, string sourceFileFullPath);
        public abstract void UpdateMulPriceDataItem(string dfilePath, DataItemList mulPriceDataItemList);
        public abstract bool SaveAsWord(string htmlFilePath, string wordFilePath);
        public string GetDataItemSchema(string fileName)
        {
            StringBuilder sb = new StringBuilder();
            string errorInfo = string.Empty;
            // The result is the content of the document variable named DataItemList, unchanged
            // from what the wrapper returns; its error text is not passed on.
            string dataItemsSchema = AsposeWordEx.GetVariablesContent(fileName, "DataItemList", ref errorInfo);
            sb.Append(dataItemsSchema);
            return sb.ToString();
        }
        public abstract string ConvertFactorsFromHtmToWord(string message, string strFactorsFileName, string strSaveFactorsFileName);
    }
}
