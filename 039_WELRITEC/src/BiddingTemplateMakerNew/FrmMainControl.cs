/*
 * Holds one shared controller that turns the template's edit folder into a finished bidding
 * document and keeps that folder's XML settings files initialised. GeneratePDFFile drives the main
 * path. CreateBufferPath makes a fresh work folder, and MergeFilesIntoBiddingFile reads the
 * chapter list through GetChapterDataFromNavigationFile and merges each Word chapter, prepared by
 * AddFileAndProcess, into one .docx. InsertTableToTemplate then puts evaluation tables at fixed
 * bookmarks, and the result is converted to PDF. The Init methods create or rewrite XML files
 * under Consts.EditPath and fill the TemplateProperty and evaluation-factor fields, while smaller
 * helpers group data items by type, build a two-level chapter tree, embed a control in a panel and
 * show a file in Explorer.
 */
using Comm.Library.XML;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel.DataItems;
using WELRITEC.MinTemplateModels.DataItems;
using WELRITEC.BaseModel.EvaluationFactors;
using WELRITEC.BidOpeningList;
using WELRITEC.BidPriceLibrary.Model;
using WELRITEC.BiddingTemplateMaker;
using WELRITEC.BiddingTemplateMaker.Model;
using WELRITEC.MaterialsManager.Models;
using WELRITEC.StructuralIndicators;
using WELRITEC.TenderStructure.Common;
using SkinForm;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using Comm.Library;
using WELRITEC.BidPriceLibrary;

namespace WELRITEC.BiddingTemplateMakerNew
{
    public partial class FrmMainControl
    {
        /// <summary>
        /// Set by FrmMainControlManager on its first call and returned on every later call, so all
        /// callers share this instance's cached chapter list and loaded settings.
        /// </summary>
        static FrmMainControl _instance = null;

        /// <summary>
        /// First entry read from SingleFileBaseInfo.xml by InitSingleFileBaseInfo; stays null, or
        /// keeps its last value, when that file is missing or has no entries.
        /// </summary>
        public TemplateCategoryItem TemplateProperty = null;

        public static FrmMainControl FrmMainControlManager()
        {
            if (_instance == null)
                _instance = new FrmMainControl();
            return _instance;
        }
        

        string _dataItemValueText = "";
        #region 创建数据元的父子关系
        /// <summary>
        /// Builds one parent item per distinct DataItemType and puts each input item under its
        /// parent, keeping input order. For example, items typed A, B, A give two parents, with A
        /// holding the first and third items and B the second. Returns null if anything throws,
        /// such as a null ItemList.
        /// </summary>
        public List<DataItem> CreateGroupDataItemList(DataItemList dataItemList)
        {
            try
            {
                List<DataItem> motherDataItemList = new List<DataItem>();
                foreach (DataItem childDataItem in dataItemList.ItemList)
                {
                    // The parent is looked up or created for every child, so the list of parents
                    // grows in first-seen order of types.
                    DataItem motherDataItem = GetGroupDataItem(ref motherDataItemList, childDataItem);
                    motherDataItem.DataItemList.Add(childDataItem);
                }
                return motherDataItemList;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
                return null;
            }
        }
        private DataItem GetGroupDataItem(ref List<DataItem> motherDataItemList, DataItem childDataItem)
        {
            try
            {
                foreach (DataItem dataItem in motherDataItemList)
                {
                    // Types match by exact, case-sensitive string comparison, so "A" and "a"
                    // become separate parents.
                    if (dataItem.DataItemType == childDataItem.DataItemType)
                        return dataItem;
                }
                // A new parent uses the type string as its id, name and value, and is added to the
                // shared list so the next child of that type finds it.
                DataItem newMotherDataItem = new DataItem();
                newMotherDataItem.DataItemType = childDataItem.DataItemType;
                newMotherDataItem.DataItemName = childDataItem.DataItemType;
                newMotherDataItem.DataItemValue = childDataItem.DataItemType;
                newMotherDataItem.DataItemId = childDataItem.DataItemType;
                newMotherDataItem.DataType = "string";
                motherDataItemList.Add(newMotherDataItem);
                return newMotherDataItem;
            }
            catch(Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
                return null;
            }
        }

        #endregion

        #region 生成左侧树数据
        /// <summary>
        /// 一级，二级章节列表数据
        /// </summary>
        /// <param name="tenderStructList"></param>
        /// <returns></returns>
        public List<ChapterItem> ChapterDataListAdapater(List<ChapterItem> tenderStructList)
        {
            // Returns only the level-1 chapters as roots. Every other item is attached to the
            // first root whose ParentId equals its own, and its ParentId is then replaced by that
            // root's id. For example, root {id "R", ParentId "P"} and item {Level "2", ParentId
            // "P"} leave the item under R with ParentId "R". Items with no matching root are left
            // out of the result. The entries are changed in place and SubItemList is appended to.
            // On an exception, the input list is returned.
            try
            {
                List<ChapterItem> tenderStructListClone = new List<ChapterItem>();
                tenderStructListClone = tenderStructList.FindAll(item =>
                {
                    // Level is a string, so only exactly "1" counts as a root.
                    if (item.Level == "1")
                    {
                        return true;
                    }
                    else
                        return false;
                });
                foreach (ChapterItem item in tenderStructList)
                {
                    if (item.Level == "1")
                        continue;
                    ChapterItem parentNode = tenderStructListClone.Find(delegateItem =>
                    {
                        if (delegateItem.ParentId == item.ParentId && delegateItem.Level == "1")
                        {
                            return true;
                        }
                        else
                            return false;
                    });
                    if (parentNode != null)
                    {
                        item.ParentNode = parentNode;
                        item.ParentId = parentNode.id;
                        parentNode.SubItemList.Add(item);
                    }
                }
                return tenderStructListClone;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                return tenderStructList;
            }
        }
        #endregion

        #region 工作面板
        /// <summary>
        /// 嵌入控件
        /// </summary>
        /// <param name="control"></param>
        /// <param name="parentControl"></param>
        public void EmbedControl(System.Windows.Forms.Control control, Control parentControl)
        {
            // A Form must stop being top-level before WinForms accepts it as a child control, so
            // it is hidden while its mode and border change.
            if (control is System.Windows.Forms.Form)
            {
                ((System.Windows.Forms.Form)control).TopLevel = false;
                ((System.Windows.Forms.Form)control).FormBorderStyle = FormBorderStyle.None;
                control.Visible = false;
            }
            // Existing children are removed but not disposed, so the panel shows only the new
            // control, filled to its size.
            parentControl.Controls.Clear();
            control.Parent = parentControl;
            control.Dock = DockStyle.Fill;
            control.Visible = true;
        }
        #endregion

        #region 生成PDF文件 合并 转PDF
        /// <summary>
        /// 生成PDF文件
        /// </summary>
        /// <returns></returns>
        public string GeneratePDFFile(EventHandler updatemsgEventHandler,ref string biddingDocFile)
        {
            // Runs the whole build in order: work folder, chapter merge into
            // Consts.Bidding_FileName.docx, table insertion, then PDF conversion into the same
            // folder. Progress text goes to the optional handler with null event args. Returns the
            // PDF path, or an empty string if an exception reaches the catch.
            try
            {
                string pdfFileName = Consts.Bidding_FileName + "." + "pdf";
                string bufferPath = CreateBufferPath(updatemsgEventHandler); //创建文件目录
                string biddingDocFile1 = Path.Combine(bufferPath, Consts.Bidding_FileName + "." + "docx");
                // The .docx path goes back through the ref parameter before merging starts, so the
                // caller has it even if a later step throws.
                biddingDocFile = biddingDocFile1;
                MergeFilesIntoBiddingFile(bufferPath, biddingDocFile1, updatemsgEventHandler);
                if (updatemsgEventHandler != null)
                {
                    updatemsgEventHandler("开始生成PDF文件", null);
                }
               
                //插入数据
                InsertTableToTemplate(biddingDocFile1, updatemsgEventHandler);

                string pdfFile = Path.Combine(bufferPath, pdfFileName);
                string error = string.Empty;
                AsposeWordEx.ToPdf(biddingDocFile1, out error, pdfFile, true);
                if (updatemsgEventHandler != null)
                {
                    updatemsgEventHandler("生成PDF文件完成", null);
                }
                return pdfFile;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
                return string.Empty;
            }
        }

        
        /// <summary>
        /// 把各个子文件合并到招标文件中
        /// </summary>
        public void MergeFilesIntoBiddingFile(string bufferPath, string biddingDocFile,EventHandler updatemsgEventHandler)
        {
            // Walks chapters in navigation-file order, so the merged content follows that order.
            try
            {
                ChapterList chapterDataList = GetChapterDataFromNavigationFile();
                if ((chapterDataList != null && chapterDataList.ItemList != null) && chapterDataList.ItemList.Count > 0)
                {
                    foreach (var chapterItem in chapterDataList.ItemList)
                    {
                        // Chapter types are matched case-insensitively on containing "doc", which
                        // also covers "docx"; other chapter types are skipped.
                        if (!(chapterItem.ChapterType.ToLower().Contains("doc") || chapterItem.ChapterType.ToLower().Contains("docx")))
                            continue;

                        // Whatever extension the chapter file has is swapped for .docx under
                        // Consts.EditPath, so "ch1/intro.doc" becomes "ch1/intro.docx". A file
                        // that does not exist is logged and skipped.
                        string filePath = Path.Combine(Consts.EditPath, chapterItem.FilePath);
                        int indexOf = filePath.LastIndexOf('.');
                        filePath = filePath.Substring(0, indexOf) + ".docx";
                        if(!File.Exists(filePath))
                        {
                            Comm.Library.LogHelper.WriteLog($"文件不存在：{filePath}");
                            continue;
                        }

                        if (updatemsgEventHandler != null)
                        {
                            updatemsgEventHandler($"正在合并{chapterItem.Title}文件...", null);
                        }

                        //第一步，处理背景色为纯白
                        string error = string.Empty;
                        // Each chapter is merged from a processed copy in the buffer folder, so
                        // the edit-folder original keeps its own background and bookmarks. The
                        // copy carries a bookmark named after the chapter title.
                        string bufferFilePath = AddFileAndProcess(bufferPath, filePath, chapterItem.Title); //处理文件
                        AsposeWordEx.MergeWordFile(bufferFilePath, biddingDocFile, ref error);  //合并文件到招标文件中
                    }
                }
                else
                {
                    Comm.Library.LogHelper.WriteLog("获取该范本数据项失败，失败原因：获取章节信息失败");
                }
            }
            catch (Exception ex)
            {
                // A throw here, even from a single chapter, stops the remaining chapters, but
                // GeneratePDFFile still goes on to insert tables and convert.
                Comm.Library.LogHelper.WriteLog(ex.Message);
            }
        }

        private string AddFileAndProcess(string bufferFilePath, string filePath, string bkName)
        {
            try
            {
                // Returns an empty string when the source is missing. Otherwise it copies the file
                // into the buffer folder under the same name, overwriting any earlier copy.
                if (!File.Exists(filePath))
                {
                    return string.Empty;
                }
                string newFile = Path.Combine(bufferFilePath, Path.GetFileName(filePath));
                File.Copy(filePath, newFile, true);

                string error = string.Empty;
                if(File.Exists(newFile))
                {
                    // The order matters: all existing bookmarks are removed before the single
                    // bkName bookmark is added, so that one survives in the copy.
                    AsposeWordEx.SetBlankBKColor(newFile); //设置背景色为纯白
                    AsposeWordEx.DeleteAllBookmarks(newFile, ref error);//删除文件中的所有书签
                    AsposeWordEx.AddBookmark(newFile, bkName, ref error); //添加书签，给合并的时候使用
                }
                return newFile;
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message);
                return string.Empty;
            }
        }

        /// <summary>
        /// 创建缓冲文件
        /// </summary>
        /// <param name="updatemsgEventHandler"></param>
        /// <returns></returns>
        public string CreateBufferPath(EventHandler updatemsgEventHandler)
        {
            // The GUID, 32 hex digits without dashes, is appended straight to Consts.BufferPath
            // with no separator, so that constant decides where the folder lands. Every call makes
            // a new folder.
            string path = Consts.BufferPath+Guid.NewGuid().ToString("N");
            try
            {
                if (updatemsgEventHandler != null)
                {
                    updatemsgEventHandler("开始生成招标文件...",null);
                }

                Directory.CreateDirectory(path);
                return path;
            }
            catch (Exception ex)
            {
                // Reached when the progress handler or the first CreateDirectory throws. Creation
                // is retried once, and a second failure is not caught here.
                Comm.Library.LogHelper.WriteLog(ex.Message);
                Directory.CreateDirectory(path);
                return path;
            }
        }

        /// <summary>
        /// 插入表格到文件中
        /// </summary>
        /// <param name="currentFileFullName"></param>
        /// <param name="updatemsgEventHandler"></param>
        public void InsertTableToTemplate(string currentFileFullName, EventHandler updatemsgEventHandler)
        {
            try
            {
                try
                {
                    // TurnXmlToHtmlTable runs over the edit folder with EvaluationFactors.docx as
                    // its target before any table is inserted. The location table below is read
                    // from that same file.
                    string excelIndicatorsFile = Path.Combine(Consts.EditPath, "EvaluationFactors.docx");  //指标对应的表格模板
                    WELRITEC.StructuralIndicators.TurnXmlToHtmlTable turnXmlToHtmlTable = new WELRITEC.StructuralIndicators.TurnXmlToHtmlTable(Consts.EditPath, excelIndicatorsFile);//创建指标表格
                    turnXmlToHtmlTable.ExecuteTransformByTree();

                    // All five bookmarks are checked up front, before any insertion, so inserting
                    // one table cannot change which later tables are tried. A missing bookmark
                    // just skips its table.
                    bool existBookMarkLocation = AsposeWordEx.IsExistBookMark(currentFileFullName, "gxebdItem_evaluationLocation");//定位表
                    bool existBookMarkComp = AsposeWordEx.IsExistBookMark(currentFileFullName, "gxebdItem_complianceFactors");//符合性评审表
                    bool existBookMarkBus = AsposeWordEx.IsExistBookMark(currentFileFullName, "gxebdItem_bussScoreFactors");//商务评审表 
                    bool existBookMarkTech = AsposeWordEx.IsExistBookMark(currentFileFullName, "gxebdItem_techScoreFactors");//技术评审表
                    bool existBookMarkPrice = AsposeWordEx.IsExistBookMark(currentFileFullName, "gxebdItem_priceFactors");//价格评审表

                    //插入定位表
                    if (existBookMarkLocation)
                    {
                        // Each table has its own try, so a failure is logged and the remaining
                        // tables are still inserted.
                        try
                        {
                            string excelIndicatorsFile2 = Path.Combine(Consts.EditPath, "EvaluationFactors.docx");
                            //定位表 标书中的评审指标位置表加书签，该书签下不要加其他的文本框，否则该表会替换掉文本框，令文本框不见了。
                            InsertEvaluationTable(excelIndicatorsFile2, "gxebdItem_evaluationLocation", currentFileFullName);
                        }
                        catch (Exception ex)
                        {
                            LogHelper.WriteLog($"插入指标出错！", ex);
                        }
                    }

                    //插入符合性评审得分表
                    if (existBookMarkComp)
                    {
                        try
                        {
                            string excelWriting = Path.Combine(Consts.EditPath, "ComplianceFactors_EvaluationFactors.docx");
                            InsertEvaluationTable(excelWriting, "gxebdItem_complianceFactors", currentFileFullName);
                        }
                        catch(Exception ex)
            {
                LogHelper.WriteLog($"插入指标出错！", ex);
                        }
                    }

                    //插入商务评审得分表
                    if (existBookMarkBus)
                    {
                        try
                        {
                            //商务指标 BussScoreFactors_EvaluationFactors
                            string busWriting = Path.Combine(Consts.EditPath, "BussScoreFactors_EvaluationFactors.docx");
                            InsertEvaluationTable(busWriting, "gxebdItem_bussScoreFactors", currentFileFullName);
                        }
                        catch (Exception ex)
                        {
                            LogHelper.WriteLog($"插入指标出错！", ex);
                        }
                    }

                    //插入技术评审得分表
                    if (existBookMarkTech)
                    {
                        try
                        {
                            //技术指标 TechScoreFactors_EvaluationFactors
                            string techWriting = Path.Combine(Consts.EditPath, "TechScoreFactors_EvaluationFactors.docx");
                            InsertEvaluationTable(techWriting, "gxebdItem_techScoreFactors", currentFileFullName);
                        }
                        catch (Exception ex)
                        {
                            LogHelper.WriteLog($"插入指标出错！", ex);
                        }
                    }

                    //插入价格评审得分表
                    if (existBookMarkPrice)
                    {
                        try
                        {
                            //价格指标 PriceFactors_EvaluationFactors
                            string priceWriting = Path.Combine(Consts.EditPath, "PriceFactors_EvaluationFactors.docx");
                            InsertEvaluationTable(priceWriting, "gxebdItem_priceFactors", currentFileFullName);
                        }
                        catch (Exception ex)
                        {
                            LogHelper.WriteLog($"插入指标出错！", ex);
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("插入文件失败！", ex);
                }
            }
            finally
            {
                // The finally always posts this last progress message, even after a failure.
                updatemsgEventHandler?.Invoke($"正在刷新数据...", null);
            }
        }


        /// <summary>
        /// 插入评审表
        /// </summary>
        /// <param name="bookMarkName"></param>
        /// <param name="dfilePath"></param>
        public void InsertPriceLocationTable(string bookMarkName, string dfilePath)
        {
            try
            {
                // Nothing happens unless the target document already has the bookmark.
                if (!AsposeWordEx.IsExistBookMark(dfilePath, bookMarkName))
                {
                    return;
                }

                string error = string.Empty;
                #region 插入多个表格
                #region 根据书签名插入对应的表格
                string bidPriceIndexFilePath = string.Empty;
                bidPriceIndexFilePath = System.IO.Path.Combine(Consts.EditPath, "BidPriceTableIndex.xml");
                if (File.Exists(bidPriceIndexFilePath))
                {
                    // Without the index file, or with an empty index, nothing is inserted.
                    var bidPriceTableInfoList = XmlSerializerHelper.DeserializerFromFile<BidPriceTableInfoList>(bidPriceIndexFilePath);
                    if (bidPriceTableInfoList != null && bidPriceTableInfoList.ItemList != null && bidPriceTableInfoList.ItemList.Count > 0)
                    {
                        #region 读取文件
                        // Builds BidPriceBlank.doc in the edit folder from the index. The first
                        // listed table file replaces it, and each later one is merged into it in
                        // index order, so three entries give one file holding tables 1, 2 and 3.
                        // Entries whose table file is missing are skipped.
                        string filePath = System.IO.Path.Combine(Consts.EditPath, "BidPriceBlank.doc");
                        for (int i = 0; i < bidPriceTableInfoList.ItemList.Count; i++)
                        {
                            BidPriceTableItemInfo itemInfo = bidPriceTableInfoList.ItemList[i];
                            if (i == 0)
                            {
                                string singleBidPriceTable = Path.Combine(Consts.EditPath, itemInfo.PriceTableHtmlFileName);
                                if (!File.Exists(singleBidPriceTable))
                                {
                                    continue;
                                }
                                if (File.Exists(filePath))
                                {
                                    File.Delete(filePath);
                                }
                                File.Copy(singleBidPriceTable, filePath);
                            }
                            else
                            {
                                string singleBidPriceTable = Path.Combine(Consts.EditPath, itemInfo.PriceTableHtmlFileName);
                                if (!File.Exists(singleBidPriceTable))
                                {
                                    continue;
                                }
                                error = string.Empty;
                                bool ret = AsposeWordEx.MergeWordFile(singleBidPriceTable, filePath, ref error);
                                if (!ret)
                                {
                                    Comm.Library.LogHelper.WriteLog(error);
                                }
                            }
                        }
                        #endregion
                        error = string.Empty;
                        // The combined file goes in at the bookmark in one step. Any error text is
                        // logged and not thrown.
                        AsposeWordEx.InsertWordFile(filePath, dfilePath, bookMarkName, ref error);
                        if (!string.IsNullOrEmpty(error))
                        {
                            Comm.Library.LogHelper.WriteLog(error);
                        }
                    }
                }
                #endregion
                #endregion
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
            }
        }

        #region 插入评审指标表到文件中
        /// <summary>
        /// 插入评审表
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="bookMarkName"></param>
        /// <param name="dfilePath"></param>
        public void InsertEvaluationTable(string filePath, string bookMarkName, string dfilePath)
        {
            // Inserts filePath at bookMarkName in dfilePath and logs any returned error text.
            // Exceptions from the insert go to the caller, and InsertTableToTemplate catches them
            // per table.
            string error = string.Empty;
            AsposeWordEx.InsertDocumentAtBookmark(filePath, dfilePath, bookMarkName, ref error);
            if (!string.IsNullOrEmpty(error))
            {
                Comm.Library.LogHelper.WriteLog(error);
            }
        }
        #endregion
        /// <summary>
        /// Cache for the parsed FileNavigation.xml. Once loaded, it is reused for this instance's
        /// lifetime, so later changes to that file are not seen.
        /// </summary>
        private ChapterList NavChapterList { get; set; }

        public ChapterList GetChapterDataFromNavigationFile()
        {
            try
            {
                if (NavChapterList == null)
                {
                    string fileName = Path.Combine(Consts.EditPath, "FileNavigation.xml");
                    if (!File.Exists(fileName))
                    {
                        // A missing file returns a fresh empty list without caching it, so the
                        // next call looks again.
                        return new ChapterList();
                    }

                    NavChapterList = XmlSerializerHelper.DeserializerFromFile<ChapterList>(fileName, "chapterList");
                }
                return NavChapterList;
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message);
                return new ChapterList();
            }
        }

        #region 初始化单文件的基本信息
        /// <summary>
        /// 初始化单文件的基本信息
        /// </summary>
        public void InitSingleFileBaseInfo()
        {
            try
            {
                string fileName = Path.Combine(Consts.EditPath, "SingleFileBaseInfo.xml");
                List<TemplateCategoryItem> templateList = null;
                if (File.Exists(fileName))
                {
                    // Only the first template entry is kept. With no file or no entries,
                    // TemplateProperty keeps its previous value.
                    templateList = XmlSerializerHelper.DeserializerFromFile<List<TemplateCategoryItem>>(fileName, "templateList");
                }
                if (templateList != null && templateList.Count > 0)
                {
                    TemplateProperty = templateList[0];
                }
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message);
            }
        }
        #endregion

        #region  初始化评审指标
        /// <summary>
        /// 初始化评审指标
        /// </summary>
        public void InitEvaluationFactors()
        {
            try
            {
                string fileName = Path.Combine(Consts.EditPath, "EvaluationFactors.xml");
                if (File.Exists(fileName))
                {
                    // A loaded file replaces the field. When the file is absent, the field keeps
                    // whatever an earlier call left in it.
                    EvaluationFactors = XmlSerializerHelper.DeserializerFromFile<PrjEvalFactors>(fileName, "PrjEvalFactors");
                }
                // Falls back to a single-pack default when nothing loaded or the loaded data has
                // no packs. That default has no factors and EvalMethod "00".
                if (!(EvaluationFactors != null && EvaluationFactors.PackEvalFactorList != null) || EvaluationFactors.PackEvalFactorList.Count <= 0)
                {
                    EvaluationFactors = new PrjEvalFactors();
                    EvaluationFactors.IsPack = false;
                    EvaluationFactors.PackEvalFactorList = new List<PackEvalFactors>();
                    PackEvalFactors packItem = new PackEvalFactors()
                    {
                        PackId = Guid.NewGuid().ToString("N"),
                        PackName = $"项目名称",
                        PackCode = "项目编号",
                        ComplianceFactors = new List<Factor>(),
                        PriceFactors = new List<Factor>(),
                        ScoreFactors = new List<Factor>(),
                        EvalMethod = "00"
                    };
                    EvaluationFactors.PackEvalFactorList.Add(packItem);
                }

                // Placeholder tender and first-pack names are written every time, even over a
                // loaded file. The result is saved back, so a completed call always leaves the
                // file holding these placeholders.
                EvaluationFactors.TenderName = "评审指标模板";
                EvaluationFactors.TenderNo = "项目编号";
                EvaluationFactors.PackEvalFactorList[0].PackName = $"项目名称";
                EvaluationFactors.PackEvalFactorList[0].PackCode = "项目编号";

                XmlSerializerHelper.SerializerToFile<PrjEvalFactors>(EvaluationFactors, fileName);

            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message);
            }
        }
        #endregion
        #region 初始化报价表索引
        /// <summary>
        /// 初始化开标一览表索引
        /// </summary>
        /// <returns></returns>
        public void InitBidPriceTableIndex()
        {
            try
            {
                string fileName = Path.Combine(Consts.EditPath, "BidPriceTableIndex.xml");
                // Acts only when the index file is absent: a one-table default is stored in
                // bidPriceTableInfoList and saved. When the file exists, the field is neither
                // loaded nor changed.
                if (!File.Exists(fileName))
                {
                    bidPriceTableInfoList = new BidPriceTableInfoList();
                    bidPriceTableInfoList.ItemList = new List<BidPriceTableItemInfo>();
                    BidPriceTableItemInfo itemInfo = new BidPriceTableItemInfo()
                    {
                        TableName = $"开标一览表",
                        IsContainsTotal = "true",
                        HasLoadingData = "00",
                        Name = $"项目名称",
                        PackCode = "项目编号",
                        PackId = Guid.NewGuid().ToString("N"),
                        PackName = $"开标一览表"
                    };
                    bidPriceTableInfoList.ItemList.Add(itemInfo);


                    XmlSerializerHelper.SerializerToFile<BidPriceTableInfoList>(bidPriceTableInfoList, fileName);
                }
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message);
            }
        }
        #endregion
        #region 初始化招标文件的基本信息
        /// <summary>
        /// 初始化招标文件的基本信息
        /// </summary>
        public void InitTenderStruct()
        {
            try
            {
                // Writes the same BidPriceTableIndex.xml as InitBidPriceTableIndex, but with Name
                // "开标一览表" and PackCode "001", and leaves the field untouched. Whichever of the two
                // runs first while the file is missing decides its contents, and the other then
                // does nothing.
                string fileName = Path.Combine(Consts.EditPath, "BidPriceTableIndex.xml");
                if (!File.Exists(fileName))
                {
                    var bidPriceTableInfoList = new BidPriceTableInfoList();
                    bidPriceTableInfoList.ItemList = new List<BidPriceTableItemInfo>();
                    BidPriceTableItemInfo itemInfo = new BidPriceTableItemInfo()
                    {
                        TableName = $"开标一览表",
                        IsContainsTotal = "true",
                        HasLoadingData = "00",
                        Name = $"开标一览表",
                        PackCode = "001",
                        PackId = Guid.NewGuid().ToString("N"),
                        PackName = $"开标一览表"
                    };
                    bidPriceTableInfoList.ItemList.Add(itemInfo);
                    XmlSerializerHelper.SerializerToFile<BidPriceTableInfoList>(bidPriceTableInfoList, fileName);
                }
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message);
            }
        }
        #endregion
        #region 属性
        /// <summary>
        /// 评审指标
        /// </summary>
        PrjEvalFactors EvaluationFactors = null;
        /// <summary>
        /// Set only when InitBidPriceTableIndex writes the default index; null otherwise.
        /// </summary>
        public BidPriceTableInfoList bidPriceTableInfoList = null;
        #endregion

        #region 打开资源管理器并定位文件
        public void OpenFolderAndSelectFile(string fileFullName)
        {
            // Explorer's /select switch opens the containing folder with the file highlighted. The
            // path is quoted so spaces in it survive.
            System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo("Explorer.exe");
            psi.Arguments = "/e,/select,\"" + fileFullName + "\"";
            System.Diagnostics.Process.Start(psi);
        }
        #endregion

        #endregion
    }
}
