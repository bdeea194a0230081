/*
 * Word-document helpers for the bidding editor, with format-specific conversions left to
 * subclasses. Most operations go through AsposeWordEx calls that report errors through a ref
 * string, where non-empty text means failure; that text is logged and, in ConvertPriceHtml, turns
 * a static success flag off. Results reach other code through Consts statics. GetCustomProperties
 * sets IsTemplateDocument, which ConvertPriceHtml reads at its end, so the property must be read
 * first for that flag to match the current template. PDF export uses a WpsToPdf instance rather
 * than Aspose.
 */
using Aspose.Words;
using Aspose.Words.Tables;
using Base.HtmlToPdf;
using Comm.Library;
using Comm.Library.XML;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel.DataItems;
using WELRITEC.BidPriceLibrary.Model;
using WELRITEC.BiddingFileMaker.Common;
using WELRITEC.Res;
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace WELRITEC.BiddingFileMaker
{
    /// <summary>
    /// Word转换抽象类
    /// </summary>
    public abstract class WordHelperBase
    {
        #region 抽象方法
        /// <summary>
        /// 转换Html格式文件为Word格式文件
        /// </summary>
        public abstract string ConvertFactorsFromHtmToWord(string message, string strFactorsFileName, string strSaveFactorsFileName);

        /// <summary>
        /// 添加商务标附件书签，用于上传
        /// </summary>
        /// <returns></returns>
        public abstract bool AddBusinessFileBookMark(string filePath);

        /// <summary>
        /// 插入投标文件datable
        /// </summary>
        /// <param name="bookMarkName"></param>
        /// <param name="targetFileFullPath"></param>
        /// <param name="sourceFileFullPath"></param>
        public abstract void InsertPackInfoTableToBiddingFile(string bookMarkName, string targetFileFullPath, string sourceFileFullPath);
        
        /// <summary>
        /// 插入投标文件
        /// </summary>
        /// <param name="bookMarkName"></param>
        /// <param name="targetFileFullPath"></param>
        /// <param name="sourceFileFullPath"></param>
        public abstract void InsertFileToBiddingFile(string bookMarkName, string targetFileFullPath, string sourceFileFullPath);

        /// <summary>
        /// 多文件选择之后,成功更新数据项
        /// </summary>
        /// <param name="dfilePath"></param>
        /// <param name="mulPriceDataItemList"></param>
        public abstract void UpdateMulPriceDataItem(string dfilePath, DataItemList mulPriceDataItemList);

        /// <summary>
        /// 转换为Word文档
        /// </summary>
        /// <param name="htmlFilePath">HTML文件全路径</param>
        /// <param name="wordFilePath">Word文件全路径</param>
        /// <returns>是否成功</returns>
        public abstract bool SaveAsWord(string htmlFilePath, string wordFilePath);
        #endregion

        /// <summary>
        /// 获取word文档的自定义属性
        /// </summary>
        /// <param name="tempFilePath"></param>
        public void GetCustomProperties(string tempFilePath)
        {
            try
            {
                // A non-empty ProviderName custom property marks the document as a template. An
                // empty or missing property, or any exception while reading it, marks it as not
                // one.
                string result = string.Empty;
                string strProviderName = AsposeWordEx.GetWordCustomProperty(tempFilePath, "ProviderName", ref result);
                if (!string.IsNullOrEmpty(strProviderName))
                {
                    WELRITEC.BiddingFileMaker.Common.Consts.IsTemplateDocument = true;
                }
                else
                {
                    WELRITEC.BiddingFileMaker.Common.Consts.IsTemplateDocument = false;
                }
                LogHelper.WriteLog(">>>当前模板" + (Consts.IsTemplateDocument ? "是" : "不是") + "招标文件模板");
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                WELRITEC.BiddingFileMaker.Common.Consts.IsTemplateDocument = false;
            }
        }

        /// <summary>
        /// 转换开标一览表
        /// </summary>
        /// <param name="editPath">临时编辑目录</param>
        /// <param name="docFileName">DOC文件名称</param>
        /// <param name="htmlFileName">HTML文件名称</param>
        /// <param name="isSelTemplate">是否为选择模板</param>
        /// <param name="tUnit">单位</param>
        /// <param name="packName">包（标段）名称</param>
        public void ConvertPriceHtml(string editPath, string docFileName, string htmlFileName, bool isSelTemplate, string tUnit, string packName)
        {
            try
            {
                LogHelper.WriteLog(">>>当前进度：开始转换开标一览表doc文件到html文件");
                string result = string.Empty;
                // When no template was chosen, the stock BidPrice.doc is copied over the target
                // doc, so earlier edits in that file are replaced.
                string docFilePath = Path.Combine(editPath, docFileName);
                //如果没有选择模板，则为他替换一览表模板
                if (!isSelTemplate)
                {
                    string priceSavePath = Path.Combine(WELRITEC.BiddingFileMaker.Common.Consts.PriceTemplatePath, "BidPrice.doc");
                    File.Copy(priceSavePath, docFilePath, true);
                }

                string htmlFilePath = Path.Combine(editPath, htmlFileName);
                LogHelper.WriteLog(">>>当前进度：准备插入表格到开标一览表doc文件");
                // A missing HTML table file is not an error: insertion is skipped and the
                // conversion continues with the doc as it is. When the file exists, it is inserted
                // at the gxebdItem_price_Vertical bookmark of the doc, and an error stops the
                // conversion with the flag off.
                if (File.Exists(htmlFilePath))
                {
                    string destFilePath = htmlFilePath + ".doc";
                    AsposeWordEx.InsertWordFile(htmlFilePath, docFilePath, "gxebdItem_price_Vertical",
                        ref result);
                    if (!string.IsNullOrEmpty(result))
                    {
                        LogHelper.WriteLog(result);
                        WELRITEC.BiddingFileMaker.Common.Consts.IsSuccessConvertBidPrice = false;
                        return;
                    }
                }

                LogHelper.WriteLog(">>>当前进度：开标一览表中插入表格成功");


                string mulPackName = string.Empty;
                // Every "包（标段）" in the doc becomes the localized packName text, or "标段" when the
                // resource is empty. A replace error stops the conversion with the flag off.
                WELRITEC.Res.LangRes.Instance().GetKeyRes("packName", out mulPackName);
                if (string.IsNullOrEmpty(mulPackName))
                {
                    mulPackName = "标段";
                }
                AsposeWordEx.ReplaceAllText(docFilePath, "包（标段）", mulPackName, ref result);
                if (!string.IsNullOrEmpty(result))
                {
                    LogHelper.WriteLog(result);
                    WELRITEC.BiddingFileMaker.Common.Consts.IsSuccessConvertBidPrice = false;
                    return;
                }
                LogHelper.WriteLog(">>>当前进度：替换包(标段)名称成功");

                //单位
                bool isExistPriceItemUnit = false;
                // Upserts into the shared data item list, so the change outlives this call. Every
                // entry with this id is updated, not just the first. Example: tUnit "元" gives
                // "单位:元", while an empty or null tUnit gives an empty value.
                foreach (DataItem di in FrmMainControl.Manager.DataItemList.ItemList)
                {
                    if (di.DataItemId.Equals("priceItemUnit"))
                    {
                        if (string.IsNullOrEmpty(tUnit))
                        {
                            di.DataItemValue = string.Empty;
                        }
                        else
                        {
                            di.DataItemValue = "单位:" + tUnit;
                        }
                        isExistPriceItemUnit = true;
                    }
                }
                // The entry is added only when none had the id, so repeated calls do not grow the
                // list.
                if (!isExistPriceItemUnit)
                {
                    DataItem disNew = new DataItem();
                    disNew.DataItemId = "priceItemUnit";
                    if (string.IsNullOrEmpty(tUnit))
                    {
                        disNew.DataItemValue = string.Empty;
                    }
                    else
                    {
                        disNew.DataItemValue = "单位:" + tUnit;
                    }
                    FrmMainControl.Manager.DataItemList.ItemList.Add(disNew);
                }

                //包（标段）名称
                bool isExistPackName = false;
                // Same upsert for the pack name; a null packName is stored as null.
                foreach (DataItem di in FrmMainControl.Manager.DataItemList.ItemList)
                {
                    if (di.DataItemId.Equals("pack_1_name"))
                    {
                        di.DataItemValue = packName;
                        isExistPackName = true;
                    }
                }
                if (!isExistPackName)
                {
                    DataItem disNew = new DataItem();
                    disNew.DataItemId = "pack_1_name";
                    disNew.DataItemValue = packName;
                    FrmMainControl.Manager.DataItemList.ItemList.Add(disNew);
                }

                LogHelper.WriteLog(">>>当前进度：开始更新数据项");
                result = string.Empty;
                // Errors from updating data items are only logged. Unlike the other steps, they do
                // not stop the conversion or turn the flag off.
                AsposeWordEx.BatchUpdateDataItems(docFilePath, FrmMainControl.Manager.DataItemList, ref result);
                if (!string.IsNullOrEmpty(result))
                {
                    LogHelper.WriteLog(result);
                    result = string.Empty;
                }

                LogHelper.WriteLog(">>>当前进度：开始保存开标一览表html文件");
                // The output name swaps the extension to .htm. Example: "Price.html" becomes
                // "Price.htm". If htmlFileName already ends in .htm, the inserted source file is
                // overwritten by the rendered doc.
                string htmSaveFileFullPath = Path.ChangeExtension(htmlFilePath.ToString(), ".htm");
                AsposeWordEx.SaveAs(docFilePath, htmSaveFileFullPath, Aspose.Words.SaveFormat.Html,
                    ref result);
                if (!string.IsNullOrEmpty(result))
                {
                    LogHelper.WriteLog(result);
                    WELRITEC.BiddingFileMaker.Common.Consts.IsSuccessConvertBidPrice = false;
                    return;
                }
                LogHelper.WriteLog(">>>当前进度：完成保存开标一览表html文件");

                #region 不是模板阅读器状态时，是否需要提示是否需要重新替换数据项？
                // IsChangedDataItems is reset only for non-template documents, using the flag that
                // GetCustomProperties last set.
                if (!WELRITEC.BiddingFileMaker.Common.Consts.IsTemplateDocument)
                {
                    WELRITEC.BiddingFileMaker.Common.Consts.IsChangedDataItems = false;
                }
                #endregion

                // Set true only when no early return was taken; any exception turns it off.
                WELRITEC.BiddingFileMaker.Common.Consts.IsSuccessConvertBidPrice = true;
            }
            catch (Exception ex)
            {
                // The exception is logged with context and the flag is turned off; nothing is
                // rethrown to the caller.
                LogHelper.WriteLog("异常，开标一览表转换htm报价文件失败！", ex);
                WELRITEC.BiddingFileMaker.Common.Consts.IsSuccessConvertBidPrice = false;
            }
        }

        #region Word文档转为HTML

        /// <summary>
        /// Word文档转为HTML
        /// </summary>
        /// <param name="docFileName">DOC文件</param>
        /// <param name="htmlFileName">HTM文件</param>
        public void WordToHtml(string docFileName, string htmlFileName)
        {
            try
            {
                // There is no return value. An error string is logged, and an exception is caught
                // and logged, so callers cannot tell whether the HTML was written.
                string result = string.Empty;
                AsposeWordEx.SaveAs(docFileName, htmlFileName, Aspose.Words.SaveFormat.Html,
                    ref result);
                if (!string.IsNullOrEmpty(result))
                {
                    LogHelper.WriteLog(result);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("转换htm报价文件失败！", ex);
            }
        }
        #endregion

        /// <summary>
        /// 导出pdf文档 
        /// </summary>
        /// <param name="sourceFileName"></param>
        /// <param name="targetFileName"></param>
        /// <returns></returns>
        public virtual bool ExportToPdf(string sourceFileName, string targetFileName)
        {
            try
            {
                // Any path containing ".enc" is refused without logging; the test is a
                // case-sensitive substring match anywhere in the path.
                bool isEncFile = (sourceFileName.Contains(".enc"));
                if (isEncFile)
                {
                    return false;
                }

                // A missing source is logged and returns false before the target is touched, so an
                // existing PDF survives in that case.
                if (!File.Exists(sourceFileName))
                {
                    LogHelper.WriteLog("当前进度：转换pdf的源word文档不存在！");
                    return false;
                }

                // An existing target is deleted before converting, so after a failed conversion no
                // older PDF remains at that path.
                if (File.Exists(targetFileName))
                {
                    File.Delete(targetFileName);
                }

                string info = "";
                // QuitApp runs in finally so the conversion app is closed even when ToPdf throws;
                // the exception still reaches the catches below.
                WpsToPdf wpsPdf = new WpsToPdf();
                try
                {
                    wpsPdf.ToPdf(sourceFileName, out info, targetFileName);
                }
                finally
                {
                    wpsPdf.QuitApp();
                }
                // True means no exception was thrown; the converter's info text is only logged,
                // not checked.
                LogHelper.WriteLog(targetFileName + info);
                return true;
            }
            catch (COMException ex)
            {
                LogHelper.WriteLog("异常", ex);
                return false;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
                return false;
            }

        }

        public void InsertTable(string filePath, string bookMarkName, string dfilePath)
        {
            // Errors come back in result and are only logged, so a failed insert is silent to the
            // caller.
            string result = string.Empty;
            AsposeWordEx.InsertWordFile(filePath, dfilePath, bookMarkName, ref result);
            if (!string.IsNullOrEmpty(result))
            {
                LogHelper.WriteLog(result);
            }
        }

        /// <summary>
        /// 将分项报价表中的多个表格合并为一个文件添加到指定书签处
        /// </summary>
        /// <param name="bookMarkName">书签名称</param>
        /// <param name="dfilePath">DOC路径</param>
        public void InsertFilesToTable(string bookMarkName, string dfilePath)
        {
            try
            {
                // Each early return leaves dfilePath untouched: no bookmark, no
                // BidPriceTableIndex.xml in the edit folder, or an index with no entries.
                if (!AsposeWordEx.IsExistBookMark(dfilePath, bookMarkName))
                {
                    return;
                }

                string result = string.Empty;
                string filePath = Path.Combine(WELRITEC.BiddingFileMaker.Common.Consts.EditPath,
                    "BidPriceTableIndex.xml");
                if (!File.Exists(filePath))
                {
                    return;
                }
                var itList = XmlSerializerHelper.DeserializerFromFile<BidPriceTableInfoList>(filePath);
                if (itList == null || itList.ItemList == null || itList.ItemList.Count <= 0)
                {
                    return;
                }
                // Tables are gathered into BidPriceBlank.doc in the bid-opening folder, and that
                // single file is then inserted at the bookmark. Example with entries A, B and C
                // all present: A is copied to the scratch file, B and C are merged into it in list
                // order, and the result is inserted once.
                string str = Path.Combine(WELRITEC.BiddingFileMaker.Common.Consts.BidOpeningEditPath, "BidPriceBlank.doc");
                for (int i = 0; i < itList.ItemList.Count; i++)
                {
                    var item = itList.ItemList[i];
                    // Only entry 0 recreates the scratch file by copying; later entries are merged
                    // into it. If entry 0's file is missing, the first later entry merged becomes
                    // the scratch file.
                    if (i == 0)
                    {
                        string fileNameSource = Path.Combine(WELRITEC.BiddingFileMaker.Common.Consts.BidOpeningEditPath,
                            item.PriceTableHtmlFileName);
                        // File.Copy without overwrite needs the old scratch file gone, which is
                        // why it is deleted first. The delete happens even when entry 0's file is
                        // missing.
                        if (File.Exists(str))
                        {
                            File.Delete(str);
                        }
                        if (!File.Exists(fileNameSource))
                        {
                            continue;
                        }
                        File.Copy(fileNameSource, str);
                    }
                    else
                    {
                        string fileNameSource = Path.Combine(WELRITEC.BiddingFileMaker.Common.Consts.BidOpeningEditPath,
                            item.PriceTableHtmlFileName);
                        // A missing entry file is skipped, and a failed merge is logged without
                        // stopping the loop, so the inserted result holds whichever tables merged.
                        if (!File.Exists(fileNameSource))
                        {
                            continue;
                        }
                        result = string.Empty;
                        bool blnSuccess = AsposeWordEx.MergeWordFile(fileNameSource, str, ref result);
                        if (!blnSuccess)
                        {
                            LogHelper.WriteLog(result);
                        }
                    }
                }
                result = string.Empty;
                // Any error from the insert, whether returned in result or thrown, is logged and
                // the method returns normally.
                AsposeWordEx.InsertWordFile(str, dfilePath, bookMarkName, ref result);
                if (!string.IsNullOrEmpty(result))
                {
                    LogHelper.WriteLog(result);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
            }
        }

        /// <summary>
        /// 获取变量集内的保存在doc中的数据项
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public string GetDataItemSchema(string fileName)
        {
            System.Text.StringBuilder sb = new StringBuilder();

            string result = string.Empty;
            // Reads the document variable named DataItemList. The error text in result is not
            // checked, so the caller receives whatever string the read returns.
            string strItemSchema = AsposeWordEx.GetVariablesContent(fileName, "DataItemList", ref result);
            sb.Append(strItemSchema);

            return sb.ToString();
        }


    }
}
