/*
 * Runs one qualification chapter end to end: it loads the chapter's records from an XML file in
 * the work folder, shows each record as a card in a panel, and writes the records into an
 * Aspose.Words document as a table followed by their attached scans or appendix entries. The
 * IModel passed to the constructor is the shared state. LoadDataSource replaces its Qualifications
 * list on first load, and SaveDoc, GetFileName and GetFileId read it afterwards.
 * AutoReferenceLoadDataSource reads records from the shared library folder instead, filters them,
 * copies their attachments into the work folder through RefrenceList, and only then saves the
 * chapter XML and marks the model as changed. The add and modify dialogs return their results
 * through refEvent, so it should be set before either dialog opens.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using WELRITEC.EvaluationFactorsModels;
using WELRITEC.BaseModel;
using WELRITEC.QualificationModels.BidFile;
using WELRITEC.QualificationModels.BidFile.ViewModel;
using WELRITEC.QualificationModels.StructModel;
using WELRITEC.FormBase.Common;
using WELRITEC.FormBase;
using WELRITEC.BidQualification.Operation;
using WELRITEC.BidQualification.Common;
using Aspose.Words;
using Comm.Library.AsposeHelper;
using WELRITEC.ProjectService;
using Comm.Library.Log;
using WELRITEC.BidQualificationService;
using WELRITEC.QualificationModels.BidFileModel;
using WELRITEC.QualificationModels;
using WELRITEC.BaseHelper;
using Comm.Library.XML;
using WELRITEC.QualificationAutoReference.Common;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.BidQualificationService.View.QualificationView;
using WELRITEC.QualificationModels.StructBaseModel;
using WELRITEC.BidLibrary;
using WELRITEC.BidLibrary.Common;
using WELRITEC.BidLibrary.View;
using BidFileModel = WELRITEC.QualificationModels.BidFileModel;
using StructBaseModel = WELRITEC.QualificationModels.StructBaseModel;

namespace WELRITEC.BidQualificationService.View
{
    public class BLLBase : IBLL
    {
        /// <summary>
        /// The chapter model given to the constructor. Every method takes its paths, file names,
        /// chapter type and record list from it.
        /// </summary>
        private IModel model;
        /// <summary>
        /// Handler attached to each FrmDealQualification dialog's EventReturnStructModel. It is
        /// removed before it is added, so it stays subscribed only once on each dialog.
        /// </summary>
        public BidFileModel.CommonHelper.ReturnStruct refEvent { get; set; }
        /// <summary>
        /// 卡片挂载控件
        /// </summary>
        public virtual FlowLayoutPanel Container { protected get; set; }
        /// <summary>
        /// 特殊卡片控件
        /// </summary>
        public Panel SpecialCardContainer { protected get; set; }
        /// <summary>
        /// 实际的容器--有分页控件的情况下使用
        /// </summary>
        public virtual Control RealContainer
        {
            // Loading, clearing, focusing and deselecting cards all go through this property, so
            // an override moves all of them to the other host at once.
            get
            {
                return Container;
            }
        }
        /// <summary>
        /// 父窗口
        /// </summary>
        protected IEnterpriseQualiUIController ParentForm { get; set; }
        /// <summary>
        /// 读取bidFileCategory.xml里面配置的格式
        /// </summary>
        protected BidFileCategory bidFileCategoryModel{
            // The XML file is read and deserialized on every access. Callers that read this
            // property several times, such as AddNewStructData, parse the file each time. The
            // first entry whose Type equals the chapter type is returned, or null when no entry
            // matches.
            get{
                string path = Path.Combine(QuaModelConsts.BidQuaFormConfigPath, "BidFileCategory.xml");
                List<BidFileCategory> bidFileCategoryList =Comm.Library.XML.XmlSerializerHelper.DeserializerFromFile<List<BidFileCategory>>(path, "BidFileCategorys");
                foreach (var item in bidFileCategoryList)
                {
                    if (item.Type == model.ChapterType)
                    {
                        return item;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Doc文档每页最大宽度(能写入数据的最大宽度)
        /// </summary>
        protected readonly double pageTotalPoint = Aspose.Words.ConvertUtil.MillimeterToPoint(185);
        /// <summary>
        /// Only stores the chapter model. A subclass may keep its own typed reference to the same
        /// object.
        /// </summary>
        protected BLLBase(IModel t)
        {
            this.model = t;
        }

        /// <summary>
        /// Builds the reference window and then runs a first query through the lambda passed to
        /// LoadHelper.ShowMsg. The lambda returns the window only when that query finds at least
        /// one record and null otherwise, so callers must treat null as "nothing to reference".
        /// </summary>
        public virtual Form GetRefForm<T>(IModel model, T tmodel, bool isHaveLeader = false) where T : BidFileModel.IStructModel
        {
            QuaRefrenceMainFrm<T> refrm = new QuaRefrenceMainFrm<T>(model, this, tmodel, isHaveLeader);
            return LoadHelper.ShowMsg<QuaRefrenceMainFrm<T>>(msg =>
       {
           PageInfo pageInfo = new PageInfo();
           string receiveInfo = string.Empty;
           // An empty search word and a new PageInfo ask for the first page of all records.
           List<T> qualificationList = refrm.GetRefList(string.Empty, ref pageInfo, ref receiveInfo);
           if (qualificationList != null && qualificationList.Count > 0)
           {
               return refrm;
           }
           else
               return null;
       });
        }

        //删除记录
        public virtual void DeleteQualification()
        {

        }
        /// <summary>
        /// Converts model.Qualifications to the concrete type T and writes them under the root name
        /// TypeSerializeName. The target is the chapter file in the work folder, which is the same
        /// file LoadDataSource reads back.
        /// </summary>
        public void XmlSerializerToFile<T>(IModel model) where T : BidFileModel.IStructModel
        {
            /*序列化节点到具体的文件*/
            XmlSerializerHelper.SerializerToFile(BidFileModel.CommonHelper.TypeChangeForItoT<T>(model.Qualifications), model.TypeSerializeName, Path.Combine(model.workPath, model.BidLibraryFileName));
        }
        /// <summary>
        /// Starts from the in-memory list. On first load, the chapter XML in the work folder
        /// replaces that list when the file exists, and the result is stored back into
        /// model.Qualifications so later saves and file-name checks use it. Items are sorted with
        /// their own CompareSortResult on every call, first load or not.
        /// </summary>
        public virtual List<TSource> LoadDataSource<TSource>(bool isFristLoad) where TSource : BidFileModel.IStructModel
        {
            List<TSource> dataSource = BidFileModel.CommonHelper.TypeChangeForItoT<TSource>(model.Qualifications);
            if (isFristLoad)
            {
                string xmlPath = Path.Combine(model.workPath, model.BidLibraryFileName);
                if (File.Exists(xmlPath))
                {
                    dataSource = XmlSerializerHelper.DeserializerFromFile<List<TSource>>(xmlPath, model.TypeSerializeName);
                }
                model.Qualifications = BidFileModel.CommonHelper.TypeChangeForTtoI(dataSource);
            }
            dataSource.Sort((p1, p2) => p1.CompareSortResult(p1, p2));
            return dataSource;
        }

        /// <summary>
        /// Reads the chapter file from the library folder at library
        /// root\QuaSignName\BidLibraryFileName. It keeps only the records that match the
        /// auto-reference filters for this chapter type and organization, then copies their
        /// attachments and saves them as the chapter's work file. It returns true only when both
        /// the copy and the write succeed. Any exception is logged and gives false.
        /// </summary>
        public virtual bool AutoReferenceLoadDataSource<TSource>() where TSource : BidFileModel.IStructModel
        {
            try
            {

                string filePath = Path.Combine(BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetBidLibraryFileSavePath(), Path.Combine(model.QuaSignName, model.BidLibraryFileName));
                List<TSource> dataSource = new List<TSource>();
                if (File.Exists(filePath))
                {
                    dataSource = XmlSerializerHelper.DeserializerFromFile<List<TSource>>(filePath, model.TypeSerializeName);
                }
                List<FilterModel> filterModelList = LinqHelper.GetFilterModelListByAutoReference(model.ChapterType, BidQualificationConsts.OrganizationName);
                List<TSource> tempList = LinqHelper.GetFilterExpression<TSource>(filterModelList, dataSource);
                // The flag starts as true, so an empty filter result clears the referenced data
                // unless the user answers No.
                bool isClearData = true;
                if (!BaseCommonHelper.IsHasData<List<TSource>>(tempList))
                {
                    // The question is shown on the main form through ControlInvoke. Answering No
                    // leaves the existing work file untouched, and the method then returns false.
                    BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () =>
                    {
                        if (DialogResult.No == WELRITEC.FrmMessageBox.FrmMessage.Show("按条件未筛选出" + model.QuaName + "数据，是否清空已引用的数据？", WELRITEC.FrmMessageBox.FrmMessageType.Question))
                        {
                            isClearData = false;
                        }

                    }, false);
                }

                if (isClearData)
                {
                    List<IStructModel> list = BidFileModel.CommonHelper.TypeChangeForTtoI<TSource>(tempList);

                    // RefrenceList runs first and && stops on false, so the work XML is written
                    // only after the attachment copy step reports success.
                    if(RefrenceList(list) && XmlSerializerHelper.SerializerToFile<List<TSource>>(tempList, model.TypeSerializeName, Path.Combine(model.workPath, model.BidLibraryFileName)))
                    {
                        // Marks the chapter as changed so that it gets saved again.
                        model.isChange = true;
                        return true;
                    }
                }

                return false;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("获取本地资质证明文件数据错误AutoReferenceLoadDataSource：" + ex.Message);
                return false;
            }

        }

        /// <summary>
        /// Copies each record's attachments from the library folder into the work folder's "files"
        /// directory. It also rewrites each DownloadUrl to the relative files\name form that
        /// GetRowValue later combines with workPath. Missing source files are skipped without a
        /// message, but their URLs are still rewritten. Any exception is logged and returns false,
        /// and files copied before it stay in place.
        /// </summary>
        private bool RefrenceList(List<IStructModel> tempList)
        {
            try
            {
                string filesPath = Path.Combine(model.workPath, "files");
                if (!Directory.Exists(filesPath))
                    Directory.CreateDirectory(filesPath);

                foreach (var item in tempList)
                {
                    var sourceFilesPath = WELRITEC.BaseHelper.BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetBidLibraryFileSavePath();
                    foreach (var fileItem in item.ScanCertificateList)
                    {
                        LogHelper.WriteLog("DownloadUrl以\"-\"开头，开始替换");
                        var suffix = fileItem.FileSuffix;
                        // Drops the first character of DownloadUrl, which the log describes as a
                        // leading "-", and resolves the rest under the library root.
                        var srcFileName = Path.Combine(sourceFilesPath, fileItem.DownloadUrl.Substring(1, fileItem.DownloadUrl.GetLength() - 1));
                        LogHelper.WriteLog("去除\"-\"后,实际源文件地址：" + srcFileName);
                        // The target name is FileId when it is set and FullFileName otherwise.
                        // Because File.Copy overwrites, two attachments with the same name end as
                        // one file.
                        var destFileName = string.IsNullOrEmpty(fileItem.FileId) ? fileItem.FullFileName : fileItem.FileId;
                        var destPath = Path.Combine(filesPath, destFileName);
                        LogHelper.WriteLog("实际目标地址：" + destPath);
                        // The URL is rewritten before the existence check, so a record whose
                        // source file is missing still points at files\name.
                        fileItem.DownloadUrl = Path.Combine("files", destFileName);
                        LogHelper.WriteLog("DownloadUrl替换完成，替换后地址：" + fileItem.DownloadUrl);
                        if (File.Exists(srcFileName))
                        {
                            File.Copy(srcFileName, destPath, true);
                        }
                    }
                    if (item.ProjectLeaderList != null && item.ProjectLeaderList.Count > 0)
                    {
                        foreach (var leadItem in item.ProjectLeaderList)
                        {
                            // Only the first ScanCertificate entry of each leader is handled. A
                            // URL with no "-" is taken as an image stored under library
                            // root\model.FileId\Images and is copied under its FileId.
                            var splitUrl = leadItem.ScanCertificate[0].DownloadUrl.Split('-');
                            if (splitUrl.Length < 2)
                            {
                                //copy图片的之前需获取保存文件的url
                                string srcFileName = Path.Combine(sourceFilesPath + "\\" + model.FileId + "\\Images", leadItem.ScanCertificate[0].FileId);
                                string destPath = Path.Combine(filesPath, leadItem.ScanCertificate[0].FileId);
                                if (File.Exists(srcFileName))
                                {
                                    File.Copy(srcFileName, destPath, true);
                                }
                            }
                            else
                            {
                                // Everything after the first '-' is used, so later '-' characters
                                // stay part of the path.
                                var realUrl = string.Join("-", splitUrl.Skip(1).ToArray());
                                if (realUrl.StartsWith(@"\"))
                                {
                                    var urlStrArr = realUrl.Split('\\');
                                    var urlStrList = urlStrArr.ToList();
                                    urlStrList.RemoveAt(0);
                                    realUrl = urlStrList.Aggregate(string.Empty, (current, info) => current + "\\" + info);
                                }
                                // The source path is the library root, a backslash and realUrl.
                                // For example, realUrl "x\y.png" gives root\x\y.png.
                                var srcFileName = sourceFilesPath + "\\" + realUrl;
                                var suffix = leadItem.ScanCertificate[0].FileSuffix;
                                // A new GUID name with the scan's FileSuffix means repeated
                                // references never overwrite each other. The leader's URL points
                                // at files\guid.suffix whether or not the source exists.
                                var destFileName = Guid.NewGuid().ToString("N") + "." + suffix;
                                var destPath = Path.Combine(filesPath, destFileName);
                                leadItem.ScanCertificate[0].DownloadUrl = Path.Combine("files", destFileName);
                                if (File.Exists(srcFileName))
                                {
                                    File.Copy(srcFileName, destPath, true);
                                }
                            }
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("copy附件错误:" + ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Loads and sorts the data and disposes every existing card. It then creates one
        /// QuaCardMain per record, calls Init on it, and adds it on the main form's thread.
        /// Afterwards the first card gets focus and the special card panel is shown, so
        /// SpecialCardContainer must be set before this call.
        /// </summary>
        public virtual void LoadView<T>(bool isFristLoad) where T : BidFileModel.IStructModel
        {
            List<T> dataSource = LoadDataSource<T>(isFristLoad);
            // The controls are copied to a list before Clear so they can still be disposed
            // afterwards, because ControlCollection.Clear removes controls without disposing them.
            List<Control> oldControls = RealContainer.Controls.Cast<Control>().ToList();
            RealContainer.Controls.Clear();
            oldControls.ForEach(c => c.Dispose());
            foreach (var item in dataSource)
            {
                var card = CreateCardForm<T>(item, model);
                card.Init(null);
                UserControl control = (UserControl)card;
                BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () => RealContainer.Controls.Add(control), false);

            }
            if (RealContainer.Controls.Count > 0)
                RealContainer.Controls[0].Focus();

            SpecialCardContainer.Visible = true;
        }

        /// <summary>
        /// With no records, the document is saved as it is and the chapter's appendix entries are
        /// cleared. Otherwise it writes a level-1 heading with the index item's name and a table
        /// with one column per TitleColumn and one row per record. GetRowValue then adds the
        /// attachments, the appendix list is updated, and the document is saved in the work folder
        /// under DocFileName.
        /// </summary>
        public virtual void SaveDoc(Document doc, BidFileIndexItem eqBidFileIndexItem)
        {
            DocumentBuilder builder = AsposeHelper.GetBuilder(doc);
            if (model.Qualifications == null || model.Qualifications.Count == 0)
            {
                doc.Save(Path.Combine(model.workPath, model.DocFileName));
                AppendixFiles.Clear(model.ChapterType, model.workPath);
            }
            else
            {
                AsposeHelper.InsertTextToDoc(doc, builder, "StyleLevel1WithoutLevel", eqBidFileIndexItem.Name);
                List<UCellStyle> titleCellStyleList = new List<UCellStyle>();
                List<UCellStyle> cellStyleList = new List<UCellStyle>();

                List<string> titleList = new List<string>();
                foreach (TitleColumn item in this.model.FormInfos.TitleColumnlist)
                {
                    titleList.Add(item.TitleText);

                    UCellStyle titleStyle = new UCellStyle();
                    // Each column width is CellWidthPercent percent of pageTotalPoint, which is
                    // 185 mm in points. For example, "20" gives the point width of 37 mm. A value
                    // that is not a number makes double.Parse throw.
                    titleStyle.CellWidth = this.pageTotalPoint * double.Parse(item.CellWidthPercent) / 100;
                    titleStyle.CellStyle = "StyletTitleCenter";
                    titleCellStyleList.Add(titleStyle);

                    UCellStyle cellStyle = new UCellStyle();
                    cellStyle.CellWidth = this.pageTotalPoint * double.Parse(item.CellWidthPercent) / 100;
                    cellStyle.CellStyle = "styleCellTextLeft";
                    cellStyleList.Add(cellStyle);
                }

                // Each cell is GetValue(ModelName, record).ToString(). The typed range variable
                // casts every item in Qualifications to Qualification, so an item of any other
                // type throws InvalidCastException here.
                var rows = (from StructBaseModel.Qualification item in model.Qualifications
                                     select (from column in this.model.FormInfos.TitleColumnlist
                                             select GetValue(column.ModelName, item).ToString()).ToList()).ToList();
                AsposeHelper.InsertTableToDoc(doc, builder, titleCellStyleList, cellStyleList, titleList, rows);
                List<AppendixFiles> appendixList = new List<AppendixFiles>();
                // Handed to GetRowValue, which fills the dictionary and clears it again for each
                // record.
                Dictionary<string, List<string>> appentDocDic = new Dictionary<string, List<string>>();
                GetRowValue(model.Qualifications, ref appentDocDic, ref doc, ref builder, ref appendixList);
                if (appendixList != null)
                {
                    AppendixFiles.UpdateListByChapterType(appendixList, model.ChapterType, model.workPath);
                }
                doc.Save(Path.Combine(model.workPath, model.DocFileName));
            }
        }


        /// <summary>
        /// Passes the category's library XML, chapter type, page settings and search word to
        /// OperationData.quaDataQualification. The Qualification results are then converted to T.
        /// </summary>
        public virtual List<T> LoadQualificationForService<T>(string searchword, string pageSize, string pageNumber, ref PageInfo pageInfo, ref string receiveInfo,bool isRefrenceForService) where T : BidFileModel.IStructModel
        {
            // Without a category entry for the chapter type, an empty list is returned.
            // Example: FilePath "X" gives <library root>\X\X.xml.
            if (bidFileCategoryModel == null)
                return new List<T>();
            string categoryXMLPath = Path.Combine(BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetBidLibraryFileSavePath(), bidFileCategoryModel.FilePath + "\\" + bidFileCategoryModel.FilePath + ".xml");
            List<StructBaseModel.Qualification> list = OperationData.quaDataQualification.GetDataList(this.model.ChapterType, categoryXMLPath, model.TypeSerializeName, ref pageInfo, pageSize, pageNumber, searchword, "");
            return BidFileModel.CommonHelper.TypeChangeForT1ToT2<T, StructBaseModel.Qualification>(list);
        }

        /// <summary>
        /// Does nothing when the chapter has no category entry. Otherwise it opens the add dialog
        /// for the category folder and upload type, and the new record comes back through refEvent.
        /// The using block disposes the dialog once it closes.
        /// </summary>
        public virtual void AddNewStructData()
        {
            if (bidFileCategoryModel == null)
                return;

            using (FrmDealQualification form = new FrmDealQualification(bidFileCategoryModel.FilePath, bidFileCategoryModel.UploadFileType, model, BidQualificationConsts.OrganizationName))
            {
                form.EventReturnStructModel -= refEvent;
                form.EventReturnStructModel += refEvent;

                if (form.ShowDialog().Equals(DialogResult.OK))
                {
                    BidLibraryController.GetTimeV2("", "0403");
                }
            }
            return ;
        }

        /// <summary>
        /// Needs a category entry and at least one card. The selected card's model is read as a
        /// Qualification and edited in a dialog that uses BidEditPath, and the result comes back
        /// through refEvent.
        /// </summary>
        public virtual void ModifyStructData(IQuaCard selectedCard)
        {
            if (bidFileCategoryModel == null)
                return ;

            if (RealContainer.Controls.Count == 0)
            {
                WELRITEC.FrmMessageBox.FrmMessage.Show("请添加或引用数据后再修改");
                return ;
            }

            var standModel = selectedCard.GetModel<StructBaseModel.Qualification>();

            using (FrmDealQualification form = new FrmDealQualification(bidFileCategoryModel.FilePath, bidFileCategoryModel.UploadFileType, BidQualificationConsts.BidEditPath, model, standModel))
            {
                form.EventReturnStructModel -= refEvent;
                form.EventReturnStructModel += refEvent;

                if (form.ShowDialog().Equals(DialogResult.OK))
                {
                    BidLibraryController.GetTimeV2("", "0304");
                }
            }
        }
        /// <summary>
        /// Reads the named property by reflection from the item's runtime type. IsPerpetual is read
        /// only when the type name is exactly BusinessLicense or Qualification. Every other type
        /// keeps true, so its PeriodValidityOfDateTime always shows "长期". A null value becomes "".
        /// A property name the type lacks makes GetProperty return null, and the call throws.
        /// </summary>
        public object GetValue<T>(string propertyName, T item)
        {
            bool isPerpetual = true;
            switch (item.GetType().Name)
            { 
                case "BusinessLicense":
                    isPerpetual=((object)item as StructBaseModel.BusinessLicense).IsPerpetual;
                    break;
                case "Qualification":
                    isPerpetual=((object)item as StructBaseModel.Qualification).IsPerpetual;
                    break;
            }
            
            if (propertyName == "PeriodValidityOfDateTime" & isPerpetual)
                return "长期";

            object value = item.GetType().GetProperty(propertyName).GetValue(item, null);
            if (value != null)
            {
                return value;
            }
            else
                return "";
        }

        /// <summary>
        /// 添加初始化
        /// </summary>
        public virtual void FrmInitEvent<T>(IEnterpriseQualiUIController form) where T : IStructModel, new() { }

        /// <summary>
        /// This version returns an empty list. Overrides can supply values for the given chapter.
        /// </summary>
        public virtual List<StuctAutoValue> StructAutoGetValues(string chapterType,string chapterName="")
        {
            return new List<StuctAutoValue>();
        }

        /// <summary>
        /// The configured text is split on "|", and its first two parts wrap the index item's name
        /// in 《》. For example, "A|B" gives "A《name》B". Fewer than two parts throws. The file is
        /// saved under BidEditPath, not in the work folder.
        /// </summary>
        public virtual void NoResponseSaveDoc(Document noResponseDoc, BidFileIndexItem eqBidFileIndexItem)
        {
            DocumentBuilder chapter8Builder = AsposeHelper.GetBuilder(noResponseDoc);
            string[] strs = BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetAppendNoResponseText().Split('|');
            string filePath = Path.Combine(BidQualificationConsts.BidEditPath, model.DocFileName);
            AsposeHelper.InsertTextToDoc(noResponseDoc, chapter8Builder, "StyleLevel1WithoutLevel", eqBidFileIndexItem.Name);
            AsposeHelper.InsertTextToDoc(noResponseDoc, chapter8Builder, "StyleContent", string.Format("{0}《{1}》{2}", strs[0], eqBidFileIndexItem.Name, strs[1]));
            noResponseDoc.Save(filePath);
        }

        #region 私有方法

        //创建卡片，传入标段数据源，章节数据源
        private IQuaCard CreateCardForm<T>(BidFileModel.IStructModel t, IModel model) where T : BidFileModel.IStructModel
        {
            // Each card's UpdateSelectedStatus is wired to UpdateCardSelectedStatus so that a
            // selection can clear the selected state of every card.
            QuaCardMain<T> card = new QuaCardMain<T>(t, model, this);
            card.UpStatus = model.UpDate;
            card.UpdateSelectedStatus += UpdateCardSelectedStatus;
            return card;
        }
        #endregion

        /// <summary>
        /// For each record, images and Word files are appended to the document under the key
        /// "CertificateName-Id". Every other attachment gets a "详见附录" line and a new AppendixFiles
        /// entry with a fresh GUID id. The dictionary holds one record at a time: it is filled,
        /// passed to AppendDocOrPicture and then cleared. Exceptions go back to SaveDoc, which does
        /// not catch them.
        /// </summary>
        public virtual void GetRowValue(List<BidFileModel.IStructModel> QualificationList, ref Dictionary<string, List<string>> appentDocDic, ref Document doc, ref DocumentBuilder db, ref List<AppendixFiles> appendixList)
        {
            try
            {
                foreach (StructBaseModel.Qualification item in QualificationList)
                {
                    string str = item.CertificateName + "-" + item.Id;
                    List<string> filePathList = new List<string>();
                    List<LinQManage.Models.TEQAttachment> downloadUrlList = new List<LinQManage.Models.TEQAttachment>();//其他类型两外添加附录

                    foreach (var scanCertificateItem in item.ScanCertificateList)
                    {
                        // The lowercased extension of DownloadUrl is compared with jpg, jpeg, gif,
                        // png, bmp, doc and docx. Anything else, including a URL with no
                        // extension, becomes an appendix entry.
                        if (Path.GetExtension(scanCertificateItem.DownloadUrl).ToLower() == ".jpg" || Path.GetExtension(scanCertificateItem.DownloadUrl).ToLower() == ".gif" || Path.GetExtension(scanCertificateItem.DownloadUrl).ToLower() == ".png" || Path.GetExtension(scanCertificateItem.DownloadUrl).ToLower() == ".bmp" || Path.GetExtension(scanCertificateItem.DownloadUrl).ToLower() == ".docx" || Path.GetExtension(scanCertificateItem.DownloadUrl).ToLower() == ".doc" || Path.GetExtension(scanCertificateItem.DownloadUrl).ToLower() == ".jpeg")
                        {
                            // Each entry is the full path, then "*", then the display name, for
                            // example workPath\files\a.png*Licence.
                            filePathList.Add(Path.Combine(model.workPath, scanCertificateItem.DownloadUrl) + "*" + scanCertificateItem.FileName);
                        }
                        else
                        {
                            downloadUrlList.Add(scanCertificateItem);
                        }
                    }
                    // Add throws when the key already exists. Clearing after each record means
                    // only two records with the same name and Id in one call can collide.
                    appentDocDic.Add(str, filePathList);
                    AsposeHelper.AppendDocOrPicture(doc, db, appentDocDic, true, "StyleContent", true, 3);
                    appentDocDic.Clear();
                    foreach (var scanCertificateItem in downloadUrlList)
                    {
                        AppendixFiles file = new AppendixFiles();
                        file.FileName = scanCertificateItem.FileName;
                        file.FilePath = scanCertificateItem.DownloadUrl;
                        file.ChapterType = model.ChapterType;
                        file.Id = Guid.NewGuid().ToString("N");
                        appendixList.Add(file);
                        AsposeHelper.InsertTextToDoc(doc, db, "StyleContent", "详见附录： " + scanCertificateItem.FileName);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 控制卡片的选中状态
        /// 保证只含有1张选中的卡片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void UpdateCardSelectedStatus(object sender, EventArgs e)
        {
            // Every control in RealContainer is cast to IQuaCard, so any control that is not a
            // card throws here.
            foreach (IQuaCard item in RealContainer.Controls)
            {
                item.IsCardSelected = false;
            }
        }

        /// <summary>
        /// 获取调装载体类
        /// </summary>
        /// <returns></returns>
        protected virtual BidFileModel.IStructModel GetType()
        {
            // This method hides object.GetType only for unqualified calls inside this class.
            // GetValue calls item.GetType() on the item itself, so it still gets the runtime type.
            return new StructBaseModel.Qualification();
        }
        /// <summary>
        /// Returns BidLibraryFileName only when the chapter has at least one record. A null or
        /// empty list gives "".
        /// </summary>
        public static string GetFileName(IModel model)
        { 
            if (model.Qualifications == null) return string.Empty;
            
            return model.Qualifications.Count == 0 ? string.Empty : model.BidLibraryFileName;
        }
        /// <summary>
        /// FileId is returned only when GetFileName is not empty, so an empty chapter has neither a
        /// file name nor an id.
        /// </summary>
        public static string GetFileId(IModel model)
        {
            return string.IsNullOrEmpty(GetFileName(model)) ? string.Empty : model.FileId;
        }
    }
}
