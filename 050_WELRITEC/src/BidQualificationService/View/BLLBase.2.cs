/*
 * Loads a chapter's qualification records, shows them as cards in a WinForms panel and writes them
 * into an Aspose.Words document as a table, followed by each record's image or Word attachments or
 * appendix references. The IModel given to the constructor is the shared state: its Qualifications
 * list, workPath, file names and ChapterType drive almost every method. Auto-reference reads the
 * enterprise library file and filters it by the chapter's rules. It then copies the matching
 * records' certificate files into workPath\files, rewrites their download paths and overwrites the
 * work-folder XML. Add and modify open a dialog that returns its result through refEvent.
 * Container and SpecialCardContainer must be assigned before LoadView runs.
 */
using WELRITEC.BaseHelper;
using Comm.Library.Log;
using WELRITEC.BaseModel;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.BidLibrary;
using WELRITEC.BidLibrary.Common;
using WELRITEC.BidQualification.Common;
using WELRITEC.BidQualification.Operation;
using WELRITEC.BidQualificationService.View.QualificationView;
using WELRITEC.FormBase.Common;
using WELRITEC.FrmMessageBox;
using WELRITEC.QualificationModels;
using WELRITEC.QualificationModels.BidFileModel;
using WELRITEC.QualificationModels.BidFile;
using WELRITEC.QualificationModels.StructBaseModel;
using WELRITEC.QualificationModels.StructModel;
using Comm.Library.XML;
using WELRITEC.BidLibrary.View;
using WELRITEC.QualificationAutoReference.Common;
using LinQManage.Models;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using Comm.Library.AsposeHelper;
using Aspose.Words;
using AppendixFiles = WELRITEC.QualificationModels.BidFile.AppendixFiles;
using WELRITEC.BaseLibrary;

namespace WELRITEC.BidQualificationService.View
{
    public class BLLBase : IBLL
    {
        /// <summary>
        /// The chapter model passed to the constructor; LoadDataSource replaces its Qualifications
        /// list on first load, and SaveDoc reads that list.
        /// </summary>
        private IModel model;
        /// <summary>
        /// Handler attached to the add and modify dialogs' EventReturnStructModel, through which
        /// they return the edited record.
        /// </summary>
        public CommonHelper.ReturnStruct refEvent { get; set; }

        /// <summary>
        /// 添加资格卡片的容器只读
        /// </summary>
        public virtual FlowLayoutPanel Container { protected get; set; }

        /// <summary>
        /// 添加特殊卡片的容器
        /// </summary>
        public Panel SpecialCardContainer { protected get; set; }

        /// <summary>
        /// 实际容器（包括特殊卡片容器）
        /// </summary>
        public virtual Control RealContainer
        {
            // The base version returns Container only. Card loading, selection clearing and the
            // empty check in ModifyStructData all go through this property, so an override changes
            // what they see.
            get
            {
                return Container;
            }
        }

        /// <summary>
        /// 父窗体
        /// </summary>
        /// <value>The parent form.</value>
        protected IEnterpriseQualiUIController ParentForm { get; set; }

        /// <summary>
        /// 当前的资格类型数据实体（实体来源：索引文件BidFileIndex中配置的BidFileCategory）
        /// </summary>
        /// <value>The bid file category model.</value>
        protected BidFileCategory bidFileCategoryModel
        {
            // Re-reads BidFileCategory.xml on every access and returns the first entry whose Type
            // equals model.ChapterType, or null when none matches. Callers return early on null.
            get {
                var bidFileCategorysPath = Path.Combine(QuaModelConsts.BidQuaFormConfigPath, "BidFileCategory.xml");
                List<BidFileCategory> ccList = XmlSerializerHelper.DeserializerFromFile<List<BidFileCategory>>(bidFileCategorysPath, "BidFileCategorys");
                foreach (BidFileCategory sp in ccList)
                {
                    if (sp.Type == model.ChapterType)
                    {

                        return sp;
                    }
                }
                return null;
            }
        }

        #region 属性
        
        /// <summary>
        /// Read by NoResponseSaveDoc, where its last entry decides the heading level.
        /// </summary>
        public virtual List<SerailStyle> SerailStyleList
        {
            get;
            set;
        }
        #endregion

        /// <summary>
        /// Table width budget computed once from 185 mm; SaveDoc sizes each column as a percentage
        /// of it.
        /// </summary>
        protected readonly double pageTotalPoint = ConvertUtil.MillimeterToPoint(185d);

        /// <summary>
        /// Holds the entry NoResponseSaveDoc last took from SerailStyleList; starts as a new
        /// SerailStyle.
        /// </summary>
        private SerailStyle serailStyle = new SerailStyle();

        /// <summary>
        /// Subclasses pass their chapter model, which every instance method then uses.
        /// </summary>
        protected BLLBase(IModel t)
        {
            model = t;
        }

        /// <summary>
        /// Builds the reference form and, inside LoadHelper.ShowMsg, queries the first page with an
        /// empty search word. The form is returned only when that query yields at least one record.
        /// </summary>
        public virtual Form GetRefForm<T>(IModel model, T tmodel, bool isHaveLeader = false) where T : IStructModel
        {
            QuaRefrenceMainFrm<T> refrm = new QuaRefrenceMainFrm<T>(model, this, tmodel, isHaveLeader);
            Form found = LoadHelper.ShowMsg(msg =>
            {
                PageInfo pageInfo = new PageInfo();
                string returnMsg = string.Empty;
                var list = refrm.GetRefList(string.Empty, ref pageInfo, ref returnMsg);
                if (list != null && list.Count > 0)
                {
                    return refrm;
                }
                return null;
            });
            // With nothing to reference, the unused form is disposed and null is returned, so the
            // caller has nothing to show.
            if (found == null)
                refrm.Dispose();
            return found;
        }

        public virtual void DeleteQualification()
        {

        }

        /// <summary>
        /// Writes the current model.Qualifications, converted to List&lt;T&gt;, to the library XML
        /// file in workPath under the root name TypeSerializeName.
        /// </summary>
        public void XmlSerializerToFile<T>(IModel model) where T:IStructModel
        {
            XmlSerializerHelper.SerializerToFile(CommonHelper.TypeChangeForItoT<T>(model.Qualifications), model.TypeSerializeName, Path.Combine(model.workPath, model.BidLibraryFileName));
        }

        
        /// <summary>
        /// 加载数据源
        /// </summary>
        public virtual List<TSource> LoadDataSource<TSource>(bool isFristLoad) where TSource : IStructModel
        {
            List<TSource> listQualification = CommonHelper.TypeChangeForItoT<TSource>(model.Qualifications);
            // On first load the in-memory list is replaced by the work-folder XML when that file
            // exists, and model.Qualifications is reassigned so later saves see the same records.
            // When the file is missing, the existing in-memory records are kept.
            if (isFristLoad)
            {
                string path = Path.Combine(model.workPath, model.BidLibraryFileName);
                if (File.Exists(path))
                {
                    listQualification = XmlSerializerHelper.DeserializerFromFile<List<TSource>>(path, model.TypeSerializeName);
                }
                model.Qualifications = CommonHelper.TypeChangeForTtoI<TSource>(listQualification);
            }
            //排序
            listQualification.Sort((p1, p2) => p1.CompareSortResult(p1, p2));
            return listQualification;
        }

        /// <summary>
        /// 自动引用加载数据源
        /// </summary>
        public virtual bool AutoReferenceLoadDataSource<TSource>() where TSource : IStructModel
        {
            // Returns true only when the attachments were copied and the filtered list was saved;
            // any exception is logged and returns false.
            try
            {
                // Source file, for example: <library save
                // path>\<QuaSignName>\<BidLibraryFileName>. A missing file gives an empty list,
                // which then takes the empty-result path below.
                var path = Path.Combine(BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetBidLibraryFileSavePath(), Path.Combine(model.QuaSignName, model.BidLibraryFileName));
                List<TSource> listQualification = new List<TSource>(); 
                if (File.Exists(path))
                {
                    listQualification = XmlSerializerHelper.DeserializerFromFile<List<TSource>>(path, model.TypeSerializeName);
                }
                // Filter rules come from the chapter type and the organization name; records that
                // match none of them are dropped.
                List<FilterModel> fmList = LinqHelper.GetFilterModelListByAutoReference(model.ChapterType, BidQualificationConsts.OrganizationName);
                List<TSource> tempList = LinqHelper.GetFilterExpression<TSource>(fmList, listQualification);//根据过滤条件，查询出数据

                // Defaults to true, so a non-empty result always proceeds. An empty result writes
                // an empty list, clearing earlier references, unless the user answers No.
                bool isClearData = true;
                if (!BaseCommonHelper.IsHasData<List<TSource>>(tempList))
                {
                    // The prompt goes through ControlInvoke on the main form, and its answer is
                    // read after that call.
                    BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () =>
                    {
                        if (DialogResult.No == FrmMessage.Show("按条件未筛选出" + model.QuaName + "数据，是否清空已引用的数据？", FrmMessageType.warning))
                        {
                            isClearData = false;
                        }
                    });
                }
                if (isClearData)
                {
                    List<IStructModel> targetList = CommonHelper.TypeChangeForTtoI<TSource>(tempList);
                    // Attachments are copied before the XML is written, so a copy failure returns
                    // false and leaves the work-folder file unchanged.
                    if (RefrenceList(targetList))
                    {
                        if (XmlSerializerHelper.SerializerToFile<List<TSource>>(tempList, model.TypeSerializeName, Path.Combine(model.workPath, model.BidLibraryFileName)))
                        {
                            model.isChange = true;
                            return true;
                        }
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
        /// Copies each record's certificate files from the enterprise library into workPath\files
        /// and points their DownloadUrl at the copies. Missing source files are skipped without
        /// error. Any exception is logged and makes the method return false.
        /// </summary>
        private bool RefrenceList(List<IStructModel> tempList)
        {
            try
            {
                var strCertificatePath = Path.Combine(model.workPath, "files");//资质证明文件引用 引用位置
                // The target folder is created first so that File.Copy has a destination.
                if (!Directory.Exists(strCertificatePath)) Directory.CreateDirectory(strCertificatePath);
                foreach (IStructModel item in tempList)
                {
                    //资质证明文件、图片
                    string strSourcePath = BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetBidLibraryFileSavePath();//企业资质库目录
                    foreach (var certificate in item.ScanCertificateList)
                    {
                        LogHelper.WriteLog("DownloadUrl以\"-\"开头，开始替换");
                        string fileType = certificate.FileSuffix;
                        // The first character of DownloadUrl is dropped and the rest is joined to
                        // the library root. For example, "-A\B.png" becomes Path.Combine(root,
                        // "A\B.png").
                        string fileNo = Path.Combine(strSourcePath, certificate.DownloadUrl.Substring(1, certificate.DownloadUrl.Length - 1));
                        LogHelper.WriteLog("去除\"-\"后,实际源文件地址：" + fileNo);
                        // The copy is named by FileId when that is set, otherwise by FullFileName;
                        // an existing file of that name is overwritten.
                        string filename = string.IsNullOrEmpty(certificate.FileId) ? certificate.FullFileName : certificate.FileId;//系统重置copy后的文件名称                    
                        string targetPath = Path.Combine(strCertificatePath, filename);
                        LogHelper.WriteLog("实际目标地址：" + targetPath);
                        //格式转换  为了加载文件
                        certificate.DownloadUrl = Path.Combine("files", filename);
                        LogHelper.WriteLog("DownloadUrl替换完成，替换后地址：" + certificate.DownloadUrl);
                        if (File.Exists(fileNo))
                        {
                            File.Copy(fileNo, targetPath, true);
                        }
                    }

                    if (item.ProjectLeaderList!=null&&item.ProjectLeaderList.Count>0)
                    {
                        foreach (var projectLeaderItem in item.ProjectLeaderList)
                        {
                            // Only the first ScanCertificate of each project leader is used. Its
                            // URL is split at the first '-' into at most two parts; a URL without
                            // '-' takes the branch below.
                            var sourceCertificate = projectLeaderItem.ScanCertificate[0].DownloadUrl.Split(new char[] { '-' }, 2);
                            if (sourceCertificate.Length<2)
                            {
                                //如果不是从企业资质证明中选取，则直接从该项目文件夹汇中找到different文件拷贝
                                string projectLeaderCertificateSourcePath = Path.Combine(BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetBidLibraryFileSavePath() + "\\" + model.FileId + "\\Images", projectLeaderItem.ScanCertificate[0].FileId);
                                // Without a dash, the file comes from the project's Images folder
                                // under model.FileId and keeps its FileId name; DownloadUrl is
                                // left as it was.
                                string projectLeaderCertificateDifferentPath = Path.Combine(strCertificatePath, projectLeaderItem.ScanCertificate[0].FileId);
                                if (File.Exists(projectLeaderCertificateSourcePath))
                                {
                                    File.Copy(projectLeaderCertificateSourcePath, projectLeaderCertificateDifferentPath, true);
                                }
                            }
                            else
                            {
                                var oldCertificate = sourceCertificate[1];
                                if (oldCertificate.StartsWith("\\"))
                                {
                                    var oldCertificateSplit = oldCertificate.Split('\\');
                                    var oldCertificateList = oldCertificateSplit.ToList();
                                    oldCertificateList.RemoveAt(0);
                                    oldCertificate = oldCertificateList.Aggregate(string.Empty, (current, info) => current + "\\" + info);
                                }
                                // With a dash, the part after it is treated as a path under the
                                // library root and joined by string concatenation.
                                string projectLeaderCertificateSourcePath = BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetBidLibraryFileSavePath() + "\\" + oldCertificate;
                                string projectLeaderType = projectLeaderItem.ScanCertificate[0].FileSuffix;
                                // A new GUID name, 32 hex digits in "N" format, plus FileSuffix
                                // keeps copies from colliding, and DownloadUrl is pointed at that
                                // name.
                                string projectLeaderCertificate = Guid.NewGuid().ToString("N") + "." + projectLeaderType;
                                string projectLeaderCertificateDifferentPath = Path.Combine(strCertificatePath, projectLeaderCertificate);
                                projectLeaderItem.ScanCertificate[0].DownloadUrl = Path.Combine("files", projectLeaderCertificate);
                                if (File.Exists(projectLeaderCertificateSourcePath))
                                {
                                    File.Copy(projectLeaderCertificateSourcePath, projectLeaderCertificateDifferentPath, true);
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
        /// 加载控件方法
        /// </summary>
        /// <typeparam name="T"></typeparam>
        public virtual void LoadView<T>(bool isFristLoad) where T : IStructModel
        {
            // Order: reload the records, dispose the old cards, create and initialise one card per
            // record, add each card on the main form's thread, focus the first card, then show
            // SpecialCardContainer.
            List<T> listQualification = LoadDataSource<T>(isFristLoad);

            // The controls are listed before Clear because Controls.Clear only detaches them; each
            // is disposed explicitly afterwards.
            var oldCards = RealContainer.Controls.Cast<Control>().ToList();
            RealContainer.Controls.Clear();
            foreach (var oldCard in oldCards)
            {
                oldCard.Dispose();
            }

            foreach (T kh in listQualification)
            {
                var quaCard = CreateCardForm<T>(kh, model);
                // Each card is initialised before it is added to the container.
                quaCard.Init(null);
                UserControl ctrl = (UserControl)quaCard;
                BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () => RealContainer.Controls.Add((Control)ctrl));
            }

            if (RealContainer.Controls.Count > 0)
            {
                RealContainer.Controls[0].Focus();
            }
            SpecialCardContainer.Visible = true;
        }

        /// <summary>
        /// 保存
        /// </summary>
        public virtual void SaveDoc(Document doc, BidFileIndexItem eqBidFileIndexItem)
        {
            // Without records, the document is saved as it is and this chapter's appendix entries
            // are cleared. Otherwise a heading, the table and the attachments are written, the
            // appendix list is stored and the document is saved to workPath.
            var db = AsposeHelper.GetBuilder(doc);
            if (model.Qualifications == null || model.Qualifications.Count == 0)
            {//没有企业资质证明或者项目管理班子
                doc.Save(Path.Combine(model.workPath, model.DocFileName));
                QualificationModels.BidFile.AppendixFiles.Clear(model.ChapterType, model.workPath);
            }
            else
            {
                AsposeHelper.InsertTextToDoc(doc, db, "StyleLevel1WithoutLevel", eqBidFileIndexItem.Name);
                var widthList = new List<UCellStyle>();
                var contentStyleList = new List<UCellStyle>();
                var titleTextList = new List<string>();
                foreach (var item in model.FormInfos.TitleColumnlist)
                {
                    titleTextList.Add(item.TitleText);
                    var ss = new UCellStyle();
                    // Column width is a percentage of pageTotalPoint; CellWidthPercent "20" gives
                    // a fifth of the width. double.Parse throws on text that is not a number.
                    ss.CellWidth = pageTotalPoint * double.Parse(item.CellWidthPercent) / 100;
                    ss.CellStyle = "StyletTitleCenter";
                    widthList.Add(ss);

                    var ss2 = new UCellStyle();
                    ss2.CellWidth = pageTotalPoint * double.Parse(item.CellWidthPercent) / 100;
                    ss2.CellStyle = "styleCellTextLeft";
                    contentStyleList.Add(ss2);
                }

                // One row per record, in model.Qualifications order, with one cell per title
                // column taken from GetValue by ModelName. Cast throws if an element is not a
                // Qualification.
                var rowText =
                    model.Qualifications.Cast<Qualification>().Select(
                        item =>
                            model.FormInfos.TitleColumnlist.Select(column => GetValue(column.ModelName, item).ToString())
                                .ToList()).ToList();

                AsposeHelper.InsertTableToDoc(doc, db, widthList, contentStyleList, titleTextList, rowText);
                List<QualificationModels.BidFile.AppendixFiles> appendixList = new List<QualificationModels.BidFile.AppendixFiles>();
                Dictionary<string, List<string>> appentDocDic = new Dictionary<string, List<string>>();
                // Appends each record's attachments after the table and fills appendixList with
                // the files that cannot be embedded.
                GetRowValue(model.Qualifications, ref appentDocDic, ref doc, ref db, ref appendixList);
                if (appendixList != null)
                {
                    // Stores this chapter's appendix entries in workPath.
                    QualificationModels.BidFile.AppendixFiles.UpdateListByChapterType(appendixList, model.ChapterType, model.workPath);
                }
                doc.Save(Path.Combine(model.workPath, model.DocFileName));
            }
        }

        /// <summary>
        /// 加载企业库数据（资质证明）
        /// </summary>
        /// <typeparam name="TSource">Type Source.</typeparam>
        /// <param name="searchword">Condition.</param>
        /// <param name="pageSize">Page size.</param>
        /// <param name="pageNumber">Page Number.</param>
        /// <param name="pageInfo">Page Info.</param>
        /// <param name="receiveInfo">Receive Info.</param>
        public virtual List<T> LoadQualificationForService<T>(string searchword, string pageSize, string pageNumber, ref PageInfo pageInfo, ref string receiveInfo, bool isRefrenceForService) where T:IStructModel
        {
            // Returns an empty list when the chapter has no category entry.
            if (bidFileCategoryModel == null)
                return new List<T>();
            // Library data file, for example with FilePath "X": <library save path>\X\X.xml. It is
            // read page by page, filtered by searchword and converted to T.
            string fileName = Path.Combine(BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetBidLibraryFileSavePath(),
                                           bidFileCategoryModel.FilePath + "\\" + bidFileCategoryModel.FilePath + ".xml");
            return CommonHelper.TypeChangeForT1ToT2<T, Qualification>(OperationData.quaDataQualification.GetDataList(model.ChapterType, fileName, model.TypeSerializeName,
                                                                             ref pageInfo, pageSize, pageNumber, searchword, ""));
        }

        /// <summary>
        /// 添加新数据
        /// </summary>
        public virtual void AddNewStructData()
        {
            if (bidFileCategoryModel == null)
            {
                return;
            }

            // The dialog gets the category's folder and upload type, the model and the
            // organization name.
            using (FrmCloudDealQualification frmDealQualification = new FrmCloudDealQualification(
                    bidFileCategoryModel.FilePath,
                    bidFileCategoryModel.UploadFileType, model,
                    WELRITEC.BidQualification.Common.BidQualificationConsts.OrganizationName))
            {
                // Removing the handler before adding it keeps it attached at most once.
                frmDealQualification.EventReturnStructModel -= refEvent;
                frmDealQualification.EventReturnStructModel += refEvent;
                if (frmDealQualification.ShowDialog().Equals(DialogResult.OK))
                {
                    BidLibraryController.GetTimeV2("", "0403");
                }
            }
        }

        /// <summary>
        /// 修改数据
        /// </summary>
        /// <param name="selectedCard">Selected card.</param>
        public virtual void ModifyStructData(IQuaCard selectedCard)
        {
            // Leaves at once, before any check or dialog, when the chapter has no category entry.
            if (bidFileCategoryModel == null)
            {
                return;
            }
            // With no cards there is no selection to edit, so the user is told to add or reference
            // data first.
            if (RealContainer.Controls.Count == 0)
            {
                FrmMessage.Show("请添加或引用数据后再修改");
                return;
            }
            // The selected card's record is read as a Qualification and handed to the edit dialog.
            Qualification kcmodel = selectedCard.GetModel<Qualification>();
            using (FrmCloudDealQualification frmDealQua = new FrmCloudDealQualification(bidFileCategoryModel.FilePath,
                                                                              bidFileCategoryModel.UploadFileType,
                                                                              WELRITEC.BidQualification.Common.BidQualificationConsts.BidEditPath, model,
                                                                              kcmodel))
            {
                frmDealQua.EventReturnStructModel -= refEvent;
                frmDealQua.EventReturnStructModel += refEvent;
                if (frmDealQua.ShowDialog().Equals(DialogResult.OK))
                {
                    BidLibraryController.GetTimeV2("", "0304");
                }
            }
        }

        /// <summary>
        /// Looks a property up by name through reflection. Only the BusinessLicense and
        /// Qualification types read IsPerpetual; any other type keeps the default of true.
        /// </summary>
        public object GetValue<T>(string propertyName, T item)
        {
            bool isPerpetual=true;
            switch (item.GetType().Name)
            {
                case "BusinessLicense":
                     isPerpetual = (item as BusinessLicense).IsPerpetual;
                    break;
                case "Qualification":
                     isPerpetual = ((Qualification) (object) item).IsPerpetual;
                    break;
            }
            // A perpetual record shows "长期" in the PeriodValidityOfDateTime column instead of a
            // date.
            if (propertyName=="PeriodValidityOfDateTime"&isPerpetual==true)
            {
                return "长期";
            }
            // GetProperty returns null for an unknown name, so a column ModelName that matches no
            // property throws here. A null property value is returned as "".
            object result = item.GetType().GetProperty(propertyName).GetValue(item, null);
            if (result != null)
            {
                return result;
            }
            return "";
        }

        /// <summary>
        /// 窗体初始化相关事件
        /// </summary>
        /// <typeparam name="T"></typeparam>
        public virtual void FrmInitEvent<T>(IEnterpriseQualiUIController form) where T : IStructModel, new()
        {
        }

        public virtual List<StuctAutoValue> StructAutoGetValues(string chapterType, string chapterName = "")
        {
            return new List<StuctAutoValue>();
        }

        /// <summary>
        /// Writes a heading and a fixed statement for an unanswered item, then saves to
        /// BidEditPath\DocFileName rather than to workPath.
        /// </summary>
        public virtual void NoResponseSaveDoc(Document noResponseDoc, BidFileIndexItem eqBidFileIndexItem)
        {
            DocumentBuilder db = AsposeHelper.GetBuilder(noResponseDoc);
            string noRespnseText = BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetAppendNoResponseText();
            // The setting is split at '|' into the text before and after the quoted name. For
            // example, "A|B" with name X gives "A《X》B". A setting without '|' makes the [1] index
            // throw.
            string[] noResponseArray = noRespnseText.Split('|');//以|分割前后语句
            string path = Path.Combine(WELRITEC.BidQualification.Common.BidQualificationConsts.BidEditPath, this.model.DocFileName);

            // The last style sets the heading level: Deep 3 gives "StyleLevel3". For the first
            // serial (Serail 1) of a nested level with a ParentName, the parent heading is
            // inserted first at StyleLevel{Deep-1}.
            if (SerailStyleList?.Count > 0)
            {
                this.serailStyle = SerailStyleList.Last();
                if (this.serailStyle.Deep > 1 && this.serailStyle.Serail == 1 && !string.IsNullOrEmpty(this.serailStyle.ParentName))
                {
                    AsposeHelper.InsertTextToDoc(noResponseDoc, db, string.Format("StyleLevel{0}", this.serailStyle.Deep - 1), this.serailStyle.ParentName);
                }
            }

            // Without any serial styles, the heading uses StyleLevel1WithoutLevel.
            AsposeHelper.InsertTextToDoc(noResponseDoc, db, SerailStyleList?.Count > 0 ? string.Format("StyleLevel{0}", this.serailStyle.Deep):"StyleLevel1WithoutLevel", eqBidFileIndexItem.Name);
            // One sentence is written per PerformanceStatusAndName entry, using its Value;
            // otherwise one sentence is written using the item's Name.
            if (eqBidFileIndexItem.PerformanceStatusAndName?.Count > 0)
            {
                foreach (var item in eqBidFileIndexItem.PerformanceStatusAndName)
                {
                    AsposeHelper.InsertTextToDoc(noResponseDoc, db, "StyleContent", noResponseArray[0] + "《" + item.Value + "》" + noResponseArray[1]);
                }
            }
            else
            {
                AsposeHelper.InsertTextToDoc(noResponseDoc, db, "StyleContent", string.Format("{0}《{1}》{2}", noResponseArray[0], eqBidFileIndexItem.Name, noResponseArray[1]));
            }

            noResponseDoc.Save(path);
        }

        /// <summary>
        /// 资格卡片
        /// </summary>
        /// <returns>The card form.</returns>
        /// <param name="t">T.</param>
        /// <param name="model">Model.</param>
        /// <typeparam name="T">The 1st type parameter.</typeparam>
        private IQuaCard CreateCardForm<T>(IStructModel t, IModel model) where T : IStructModel
        {
            // The card takes the model's UpDate status.
            QuaCardMain<T> quaCardMain = new QuaCardMain<T>(t, model, this);
            quaCardMain.UpStatus = model.UpDate;
            // Selecting a card raises UpdateSelectedStatus, which clears the selection flag on
            // every card.
            quaCardMain.UpdateSelectedStatus += this.UpdateCardSelectedStatus;
            return quaCardMain;
        }

        #region 备级函数

        /// <summary>
        /// For each record, image and Word attachments are embedded under the title
        /// "CertificateName-Id". Every other attachment becomes an AppendixFiles entry with a
        /// "详见附录" line in the document.
        /// </summary>
        public virtual void GetRowValue(List<IStructModel> QualificationList,
            ref Dictionary<string, List<string>> appentDocDic, ref Document doc, ref DocumentBuilder db, ref List<QualificationModels.BidFile.AppendixFiles> appendixList)
        {
            try
            {
                foreach (var item in QualificationList)
                {
                    // Every record must be a Qualification; for any other type, the as cast gives
                    // null and this line throws.
                    string titleName = (string)(item as Qualification).CertificateName + "-" + (item as Qualification).Id;
                    List<string> filesList = new List<string>();
                    List<TEQAttachment> stringList = new List<TEQAttachment>();
                    //判断资质文件类型，只有图片，word文件可以添加
                    foreach (var file in (item.ScanCertificateList))
                    {
                        // The extension of DownloadUrl is compared case-insensitively against jpg,
                        // jpeg, gif, png, bmp, doc and docx.
                        if ((Path.GetExtension(file.DownloadUrl).ToLower() == ".jpg" ||
                            Path.GetExtension(file.DownloadUrl).ToLower() == ".gif" ||
                            Path.GetExtension(file.DownloadUrl).ToLower() == ".png" ||
                            Path.GetExtension(file.DownloadUrl).ToLower() == ".bmp" ||
                            Path.GetExtension(file.DownloadUrl).ToLower() == ".docx" ||
                            Path.GetExtension(file.DownloadUrl).ToLower() == ".doc") ||
                            Path.GetExtension(file.DownloadUrl).ToLower() == ".jpeg")
                        {
                            // Entry format: the full path under workPath, then "*", then the
                            // display FileName.
                            filesList.Add(Path.Combine(model.workPath, file.DownloadUrl) + "*" + file.FileName);
                        }
                        else
                        {
                            stringList.Add(file);
                        }
                    }
                    // The dictionary holds only the current record, which AppendDocOrPicture
                    // receives on its own.
                    appentDocDic.Add(titleName, filesList);
                    //插入文件
                    AsposeHelper.AppendDocOrPicture(doc, db, appentDocDic, true, "StyleContent", true , 3);
                    // Clearing after each record means a later record with the same title does not
                    // make Add throw.
                    appentDocDic.Clear();

                    // Each appendix entry gets a new GUID Id and keeps the record's DownloadUrl as
                    // its FilePath.
                    foreach (var appendix in stringList)
                    {
                        QualificationModels.BidFile.AppendixFiles appendixItem = new QualificationModels.BidFile.AppendixFiles();
                        appendixItem.FileName = appendix.FileName;
                        appendixItem.FilePath = appendix.DownloadUrl;
                        appendixItem.ChapterType = model.ChapterType;
                        appendixItem.Id = Guid.NewGuid().ToString("N");
                        appendixList.Add(appendixItem);

                        AsposeHelper.InsertTextToDoc(doc, db, "StyleContent", "详见附录： " + appendix.FileName);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Every control in RealContainer is cast to IQuaCard, so the container must hold only
        /// cards.
        /// </summary>
        protected void UpdateCardSelectedStatus(object sender, EventArgs e)
        {
            foreach (IQuaCard card in RealContainer.Controls)
            {
                card.IsCardSelected = false;
            }
        }

        /// <summary>
        /// The base record type is Qualification; subclasses may return another type.
        /// </summary>
        protected virtual IStructModel GetType()
        {
            return new Qualification();
        }

        /// <summary>
        /// 保证库文件名称
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public static string GetFileName(IModel model)
        {
            if (model.Qualifications == null) return string.Empty;
            return model.Qualifications.Count == 0 ? string.Empty : model.BidLibraryFileName;
        }

        /// <summary>
        /// FileId is returned only when GetFileName is non-empty, so a chapter with no records
        /// yields an empty id.
        /// </summary>
        public static string GetFileId(IModel model)
        {
            return string.IsNullOrEmpty(GetFileName(model)) ? string.Empty : model.FileId;
        }

        #endregion
    }
}
