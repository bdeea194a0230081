/*
 * Builds the bid-price summary table as Word documents through an Aspose.Words helper. The
 * concrete methods copy the price template into the edit directory, insert file content at
 * bookmarks, write data-item values into the document and save the result back as HTML. Abstract
 * members leave the other conversions, the PDF export and the bookmark work to subclasses. State
 * is shared through static Consts flags and paths and through FrmMainControl.Manager.DataItemList.
 * GetCustomProperties sets Consts.IsTemplateDocument, which the five-argument ConvertPriceHtml
 * reads later, so it has to run first. Most helper failures come back as a non-empty ref error
 * string and are logged rather than thrown.
 */
using System;
using System.Text;
using System.IO;
using WELRITEC.BaseLibrary;
using Comm.Library;
using WELRITEC.BaseModel.DataItems;
using WELRITEC.MinTemplateModels.DataItems;
using Aspose.Words;
using WELRITEC.TableLibManager.Controls;
using WELRITEC.BaseModel;
using WELRITEC.TableLibManager.Common;
using WELRITEC.BidPriceLibrary.Model;
using WELRITEC.Res;
namespace WELRITEC.TableLibManager
{
    /// <summary>
    /// Concrete methods here touch only static Consts paths and flags and the shared manager list,
    /// so instances hold no state of their own.
    /// </summary>
    public abstract class WordHelperBase
    {
        public abstract string ConvertFactorsFromHtmToWord(string message, string strFactorsFileName, string strSaveFactorsFileName);

        public abstract bool ExportToPdf(string sourceFileName, string targetFileName);

        /// <summary>
        /// 开标一览表添加书签。
        /// 遍历表格，在每一个表格里添加书签，书签名称为：gxebdItem_price_ 加表格的序列号
        /// 表格都在主体下的第一个有效表格
        /// 因为开标一览表的表格都没有合并，所以都能查找到
        /// </summary>
        /// <param name="filePath">开标一览表文件的路径</param>
        /// <returns>操作成功返回True，否则返回False</returns>
        public abstract bool AddBusinessFileBookMark(string filePath);

        public abstract void InsertPackInfoTableToBiddingFile(string bookMarkName, string targetFileFullPath, string sourceFileFullPath);

        public abstract void InsertFileToBiddingFile(string bookMarkName, string targetFileFullPath, string sourceFileFullPath);

        /// <summary>
        /// 手工匹配产品到开标一览表中，自动匹配不会调用该方法
        /// </summary>
        /// <param name="dfilePath">开标一览表的文件路径</param>
        /// <param name="mulPriceDataItemList">手工匹配的产品信息</param>
        public abstract void UpdateMulPriceDataItem(string dfilePath, DataItemList mulPriceDataItemList);


        /// <summary>
        /// 将html文件保存为word文件
        /// </summary>
        /// <param name="htmlFilePath">html文件路径</param>
        /// <param name="wordFilePath">word文件路径</param>
        /// <returns>操作成功返回True，否则返回False</returns>
        public abstract bool SaveAsWord(string htmlFilePath, string wordFilePath);
        /// <summary>
        /// 根据文件的自定义属性ProviderName判断当前模板是否为招标文件模板。
        /// </summary>
        /// <param name="tempFilePath">模板文件路径</param>
        public void GetCustomProperties(string tempFilePath)
        {
            try
            {
                string strErrMsg = string.Empty;
                // A missing property and an empty property both count as "not a template".
                string ProviderName = AsposeWordEx.GetWordCustomProperty(tempFilePath, "ProviderName", ref strErrMsg);
                if (!string.IsNullOrEmpty(ProviderName))
                {
                    Consts.IsTemplateDocument = true;
                }
                else 
                {
                    Consts.IsTemplateDocument = false; 
                }
                LogHelper.WriteLog(">>>当前模板" + (Consts.IsTemplateDocument ? "是":"不是") + "招标文件模板");
            }
            catch (Exception ex)
            {
               // If the property read throws, the document is treated as not being a template, so
               // later steps take the non-template path.
               LogHelper.WriteLog(ex.Message);
               Consts.IsTemplateDocument = false;
            }
        }

        /// <summary>
        /// 将开标一览表html内容插入到doc文件中并更新数据项
        /// </summary>
        public void ConvertPriceHtml()
        {
            try
            {
                string strBidPriceEditDocFilePath = Path.Combine(Consts.EditPath, "BidPrice.doc");
                string strPriceTemplateFilePath = Path.Combine(Consts.PriceTemplatePath, "BidPrice.doc");
                // The template overwrites the edit copy before the HTML file is checked, so a
                // missing HTML file still leaves a fresh blank BidPrice.doc behind.
                File.Copy(strPriceTemplateFilePath, strBidPriceEditDocFilePath,true);

                string htmlFileName = Path.Combine(Consts.EditPath, "BidPrice.htm");
                // Resolves to the same path as strBidPriceEditDocFilePath, so the insert below
                // writes into the template copy just made.
                string docFileName = Path.Combine(Consts.EditPath, "BidPrice.doc");

                string strErrMsg = string.Empty;
                if (!File.Exists(htmlFileName))
                {
                    LogHelper.WriteLog(string.Format("{0}不存在", htmlFileName));
                    return;
                }
                // The helper signals failure through a non-empty strErrMsg rather than a return
                // value, so each call is followed by a check of that string.
                AsposeWordEx.InsertWordFile(htmlFileName, docFileName, "gxebdItem_price_Vertical", ref strErrMsg);
                if (!string.IsNullOrEmpty(strErrMsg))
                {
                    LogHelper.WriteLog(strErrMsg);
                    return;
                }

                // Data items are written only after the table is inserted, so fields that come in
                // with the inserted content also receive their values.
                AsposeWordEx.BatchUpdateDataItems(docFileName, FrmMainControl.Manager.DataItemList, ref strErrMsg);
                if (!string.IsNullOrEmpty(strErrMsg))
                {
                    LogHelper.WriteLog(strErrMsg);
                    return;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("转换htm报价文件失败！", ex);
            }
        }


        /// <summary>
        /// 转换开标一览表文件为文件的html格式
        /// </summary>
        public void ConvertPriceHtml(string editPath, string docFileName, string htmlFileName, bool isSelTemplate, PriceFileItem PriceFileItem)
        {
            try
            {
                LogHelper.WriteLog(">>>当前进度：开始转换开标一览表doc文件到html文件");
                string strErrMsg = string.Empty;
                string docFileNameFullName = Path.Combine(editPath, docFileName);
                // When a template was selected, the existing document at docFileNameFullName is
                // kept and not replaced with the default template.
                if (!isSelTemplate)
                {
                    string strPriceTemplateFilePath = Path.Combine(Consts.PriceTemplatePath, "BidPrice.doc");
                    File.Copy(strPriceTemplateFilePath, docFileNameFullName, true);
                }
                
                string htmlFileNameFullName = Path.Combine(editPath, htmlFileName);

                LogHelper.WriteLog(">>>当前进度：准备插入表格到开标一览表doc文件");
                // If the HTML file is absent, the insert is skipped and conversion continues on
                // the document as it is.
                if (File.Exists(htmlFileNameFullName))
                {
                    AsposeWordEx.InsertWordFile(htmlFileNameFullName, docFileNameFullName, "gxebdItem_price_Vertical", ref strErrMsg);
                    if (!string.IsNullOrEmpty(strErrMsg))
                    {
                        LogHelper.WriteLog(strErrMsg);
                        Consts.IsSuccessConvertBidPrice = false;
                        return;
                    }
                }
                LogHelper.WriteLog(">>>当前进度：开标一览表中插入表格成功");
                string strPackName = string.Empty;
                LangRes.Instance().GetKeyRes("packName", out strPackName);
                if (string.IsNullOrEmpty(strPackName))
                {
                    strPackName = "标段";
                }
                // Every occurrence of "包（标段）" is replaced with the localized pack label, or "标段"
                // when the resource is missing or empty.
                AsposeWordEx.ReplaceAllText(docFileNameFullName, "包（标段）", strPackName, ref strErrMsg);

                if (!string.IsNullOrEmpty(strErrMsg))
                {
                    LogHelper.WriteLog(strErrMsg);
                    Consts.IsSuccessConvertBidPrice = false;
                    return;
                }
                LogHelper.WriteLog(">>>当前进度：替换包(标段)名称成功");

                bool isExistsPackName = false;
                bool isExistsPriceItemUnit = false;
                bool isExistsPriceItemTitle = false;
                bool isExistsTenderUnit = false;
                bool isExistsTenderDate = false;

                bool isExistsInstruction = false;
                // Creates the shared list when it is missing, so the merge below always has a list
                // to update or append to.
                if (FrmMainControl.Manager.DataItemList == null)
                {
                    FrmMainControl.Manager.DataItemList = new DataItemList();
                }
                // Each of the six IDs is overwritten wherever it appears; the loop does not stop
                // at the first match, so duplicate items with the same ID all receive the new
                // value.
                foreach (DataItem item in FrmMainControl.Manager.DataItemList.ItemList)
                {

                    if (item.DataItemId.Equals("packName"))
                    {

                        // A header or footer that is not a PriceItem, or is null, makes these
                        // casts throw, which the catch turns into IsSuccessConvertBidPrice =
                        // false.
                        item.DataItemValue = (string)((PriceItem)PriceFileItem.LeftHeader).ContentValue;
                        isExistsPackName = true;
                    }
                    if (item.DataItemId.Equals("instruction"))
                    {

                        item.DataItemValue = (string)PriceFileItem.Instruction;
                        isExistsInstruction = true;
                    }
                    if (item.DataItemId.Equals("priceItemUnit"))
                    {

                        item.DataItemValue = (string)((PriceItem)PriceFileItem.RightHeader).ContentValue;
                        isExistsPriceItemUnit = true;
                    }

                    if (item.DataItemId.Equals("priceItemTitle"))
                    {

                        // For an existing item, a null or empty source is stored as string.Empty;
                        // the items appended below take the raw value, which may be null.
                        if (string.IsNullOrEmpty((string)PriceFileItem.Name))
                        {
                            item.DataItemValue = string.Empty;
                        }
                        else
                        {
                            item.DataItemValue = (string)PriceFileItem.Name;
                        }
                        isExistsPriceItemTitle = true;
                    }
                    if (item.DataItemId.Equals("tenderUnit"))
                    {
                        if (string.IsNullOrEmpty((string)((PriceItem)PriceFileItem.LeftFooter).ContentValue))
                        {
                            item.DataItemValue = string.Empty;
                        }
                        else
                        {
                            item.DataItemValue = (string)((PriceItem)PriceFileItem.LeftFooter).ContentValue;
                        }
                        isExistsTenderUnit = true;

                    }
                    if (item.DataItemId.Equals("tenderDate"))
                    {
                        if (string.IsNullOrEmpty((string)((PriceItem)PriceFileItem.RightFooter).ContentValue))
                        {
                            item.DataItemValue = string.Empty;
                        }
                        else
                        {
                            item.DataItemValue = (string)((PriceItem)PriceFileItem.RightFooter).ContentValue;
                        }
                        isExistsTenderDate = true;
                    }

                }
                // Any ID not found in the list is appended with its value, so after this block all
                // six IDs are present.
                if (!isExistsPriceItemUnit)
                {
                    DataItem dataItem = new DataItem();
                    dataItem.DataItemId = "priceItemUnit";
                    dataItem.DataItemValue = (string)((PriceItem)PriceFileItem.RightHeader).ContentValue;
                    FrmMainControl.Manager.DataItemList.ItemList.Add(dataItem);
                }
                if (!isExistsPriceItemTitle)
                {
                    DataItem dataItem = new DataItem();
                    dataItem.DataItemId = "priceItemTitle";
                    dataItem.DataItemValue = (string)PriceFileItem.Name;
                    FrmMainControl.Manager.DataItemList.ItemList.Add(dataItem);
                }

                if (!isExistsInstruction)
                {
                    DataItem dataItem = new DataItem();
                    dataItem.DataItemId = "instruction";
                    dataItem.DataItemValue = (string)PriceFileItem.Instruction;
                    FrmMainControl.Manager.DataItemList.ItemList.Add(dataItem);
                }
                if (!isExistsPackName)
                {
                    DataItem dataItem = new DataItem();
                    dataItem.DataItemId = "packName";
                    dataItem.DataItemValue = (string)((PriceItem)PriceFileItem.LeftHeader).ContentValue;
                    FrmMainControl.Manager.DataItemList.ItemList.Add(dataItem);
                }

                if (!isExistsTenderUnit)
                {
                    DataItem dataItem = new DataItem();
                    dataItem.DataItemId = "tenderUnit";
                    dataItem.DataItemValue = (string)((PriceItem)PriceFileItem.LeftFooter).ContentValue;
                    FrmMainControl.Manager.DataItemList.ItemList.Add(dataItem);
                }

                if (!isExistsTenderDate)
                {
                    DataItem dataItem = new DataItem();
                    dataItem.DataItemId = "tenderDate";
                    dataItem.DataItemValue = (string)((PriceItem)PriceFileItem.RightFooter).ContentValue;
                    FrmMainControl.Manager.DataItemList.ItemList.Add(dataItem);
                }

                LogHelper.WriteLog(">>>当前进度：开始更新数据项");
                strErrMsg = string.Empty;
                // A failure to update the data items is only logged; the method goes on to save
                // the HTML and can still report success.
                AsposeWordEx.BatchUpdateDataItems(docFileNameFullName, FrmMainControl.Manager.DataItemList, ref strErrMsg);
                if (!string.IsNullOrEmpty(strErrMsg))
                {
                    LogHelper.WriteLog(strErrMsg);
                    strErrMsg = string.Empty;
                }

                LogHelper.WriteLog(">>>当前进度：开始保存开标一览表html文件");
                // Forces an .htm extension whatever the caller passed, e.g. "BidPrice.html"
                // becomes "BidPrice.htm", which matches the HTML name the parameterless
                // ConvertPriceHtml expects.
                string strHtmFileName = Path.ChangeExtension(htmlFileNameFullName.ToString(), ".htm");

                AsposeWordEx.SaveAs(docFileNameFullName, strHtmFileName, SaveFormat.Html, ref strErrMsg);
                if (!string.IsNullOrEmpty(strErrMsg))
                {
                    LogHelper.WriteLog(strErrMsg);
                    Consts.IsSuccessConvertBidPrice = false;
                    return;
                }
                LogHelper.WriteLog(">>>当前进度：完成保存开标一览表html文件");

                // For a non-template document, a successful conversion clears the changed flag;
                // for a template document, the flag stays as it was.
                if(!Consts.IsTemplateDocument)
                {
                    Consts.IsChangedDataItems =  false;
                }

                // Only reached when the insert, the replace and the save all succeed; every early
                // return and the catch leave this flag false.
                Consts.IsSuccessConvertBidPrice = true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常，开标一览表转换htm报价文件失败！", ex);
                Consts.IsSuccessConvertBidPrice = false;
            }
        }

        /// <summary>
        /// Saves docFileName in HTML format under htmlFileName; errors are only logged and nothing
        /// tells the caller whether the save succeeded.
        /// </summary>
        public void WordToHtml(string docFileName, string htmlFileName)
        {
            try
            {
                string strErrMsg = string.Empty;
                AsposeWordEx.SaveAs(docFileName, htmlFileName, SaveFormat.Html, ref strErrMsg);
                if (!string.IsNullOrEmpty(strErrMsg))
                {
                    LogHelper.WriteLog(strErrMsg);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("转换htm报价文件失败！", ex);
            }
        }

        /// <summary>
        /// 向表格中插入知识库的表格
        /// </summary>
        /// <param name="filePath">知识库表格的文件路径</param>
        /// <param name="bookMarkName">要插入的表格的书签</param>
        /// <param name="dfilePath">要插入的文件路径</param>
        public void InsertTable(string filePath, string bookMarkName, string dfilePath)
        {
            // There is no try block, so exceptions from the helper reach the caller; only errors
            // reported through errMsg are logged.
            string errMsg = string.Empty;
            AsposeWordEx.InsertWordFile(filePath, dfilePath, bookMarkName, ref errMsg);
            if (!string.IsNullOrEmpty(errMsg))
            {
                LogHelper.WriteLog(errMsg);
            }
        }

        /// <summary>
        /// 向表格中插入文件
        /// </summary>
        /// <param name="bookMarkName">要插入的表格的书签</param>
        /// <param name="dfilePath">要插入的文件路径</param>
        public void InsertFilesToTable(string bookMarkName, string dfilePath)
        {
            try
            {
                // When the target has no such bookmark, the method does nothing.
                if (!AsposeWordEx.IsExistBookMark(dfilePath, bookMarkName))
                {
                    return;
                }
                string strErrMsg = string.Empty;
                // The index file lists the price tables in order; when it is missing, empty or
                // fails to deserialize into entries, nothing is inserted.
                string indexFilePath = Path.Combine(Consts.EditPath, "BidPriceTableIndex.xml");
                if (File.Exists(indexFilePath))
                {
                    BidPriceTableInfoList infoList = Comm.Library.XML.XmlSerializerHelper.DeserializerFromFile<BidPriceTableInfoList>(indexFilePath);
                    if (infoList != null && infoList.ItemList != null && infoList.ItemList.Count > 0)
                    {
                        // Works as an accumulator: for entries A, B and C it first becomes a copy
                        // of A, then B and C are merged into it in that order, and the combined
                        // file goes in at the bookmark.
                        string targetPath = Path.Combine(Consts.EditPath, "BidPriceBlank.doc");
                        for (int i = 0; i < infoList.ItemList.Count; i++)
                        {
                            var info = infoList.ItemList[i];
                            if (i == 0)
                            {
                                string targetDocFileFullName = Path.Combine(Consts.EditPath, info.PriceTableHtmlFileName);
                                if (File.Exists(targetPath))
                                {
                                    // The old accumulator is deleted first because File.Copy
                                    // without the overwrite flag throws when the target already
                                    // exists.
                                    File.Delete(targetPath);
                                }
                                if (File.Exists(targetDocFileFullName))
                                {


                                    File.Copy(targetDocFileFullName, targetPath);
                                }
                            }
                            else
                            {
                                string sourceDocFileFullName = Path.Combine(Consts.EditPath, info.PriceTableHtmlFileName);
                                // Entries whose file is missing are skipped, and a failed merge is
                                // logged without stopping the remaining merges.
                                if (File.Exists(sourceDocFileFullName))
                                {
                                    strErrMsg = string.Empty;
                                    bool b = AsposeWordEx.MergeWordFile(sourceDocFileFullName, targetPath, ref strErrMsg);
                                    if (!b)
                                    {
                                        LogHelper.WriteLog(strErrMsg);
                                    }
                                }
                            }
                        }
                        strErrMsg = string.Empty;
                        // The merged file is inserted once after the loop, so the bookmark
                        // receives all tables together in the order of the index.
                        AsposeWordEx.InsertWordFile(targetPath, dfilePath, bookMarkName, ref strErrMsg);
                        if (!string.IsNullOrEmpty(strErrMsg))
                        {
                            LogHelper.WriteLog(strErrMsg);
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
        /// 获得数据项的架构
        /// </summary>
        /// <param name="fileName">开标一览表文件</param>
        /// <returns>文件中DataItemList变量的内容</returns>
        public string GetDataItemSchema(string fileName)
        {
            StringBuilder stringBuilder = new StringBuilder();

            string strErrMsg = string.Empty;
            // Reads the document variable named DataItemList; strErrMsg is not checked, so on
            // failure the caller gets whatever the helper returned, with no error reported.
            string dataItemFile = AsposeWordEx.GetVariablesContent(fileName, "DataItemList", ref strErrMsg);
            stringBuilder.Append(dataItemFile);

            return stringBuilder.ToString();
        }
    }
}
