/*
 * Holds a set of protected flags that decide which sections the bidding-file editor shows. The
 * defaults are set here, and subclasses can override them because the fields are protected.
 * InitInfoTypeList turns these flags, together with Consts values, into the ordered navigation
 * list. The class also fetches pack lists and the file application from the project and bidding
 * services, and passes project-data building to ProjectInfoDirector through a
 * ProjectInfoBuilderBase. Several virtual methods here do nothing, return false or return their
 * input, so their real behaviour comes from overrides.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using WELRITEC.BaseModel.DataItems;
using WELRITEC.BiddingFileMaker.Common;
using WELRITEC.ProjectService;
using WELRITEC.ProjectService.Model;
using WELRITEC.BiddingService;
using WELRITEC.UserService;
using WELRITEC.BidOpeningList;
using WELRITEC.BaseLibrary;
using WELRITEC.EngineeringBill;
using Comm.Controls;
using Comm.Library.XML;
using Comm.Library;
using WELRITEC.BidPriceLibrary;
using Aspose.Words;
using WELRITEC.BiddingFileMaker.Model;
using PackInfo = WELRITEC.BiddingFileMaker.Model.PackInfo;

namespace WELRITEC.BiddingFileMaker
{
    /// <summary>
    /// By default the opening list, assessment, upload and BILL flags are on and the rest are off;
    /// only IsShowEvalPoint and IsShowBILL have public setters, so the other flags can change only
    /// inside subclasses.
    /// </summary>
    public abstract class IProjectBasicInfo
    {
        //投标预算
        protected bool _isShowBidBudget = false;
        //投标保证金
        protected bool _isShowBidBond = false;
        //技术规格书
        protected bool _isShowTechnologyStandard = false;
        //商务要求
        protected bool _isShowProjectBusinessRequires = false;
        //电子竞价表
        protected bool _isShowLandListingTemplate = false;
        //商务文件
        protected bool _isShowBusinessDoc = false;
        //开标一览表
        protected bool _isShowBidOpening = true;
        //评审办法
        protected bool _isShowAssessment = true;
        //上传附件
        protected bool _isShowUpload = true;

        protected bool _isShowBILL = true;
        //打分办法
        protected bool _isShowEvalPoint = false;
        //默认的标准价格表
        protected bool _isShowDefaultPriceTemplate = false;
        //默认的标准经济财务指标
        protected bool _isShowDefaultIndicatorsTemplate = false;
        //投标文档结构
        protected bool _isShowTenderStruct = false;
        //招标文件中是有技术经济文件
        protected bool _isShowTechnology = false;
        //表示是否是有息税前利润表的工程类
        protected bool _isSubjectType = false;
        //--增加客户端标题
        protected string _appTitle = "";
        //--增加导出招标文件的标题常量
        protected string _exportBidFileTitle = "";

        #region 属性

        /// <summary>
        /// 导出的招标文件的标题
        /// </summary>
        public string ExportBidFileTitle
        {
            get { return _exportBidFileTitle; }
        }

        /// <summary>
        /// 客户端的标题
        /// </summary>
        public string AppTitle
        {
            get { return _appTitle; }
        }

        /// <summary>
        /// 指示是否显示投标预算
        /// </summary>
        public bool IsShowBidBudget
        {
            get { return _isShowBidBudget; }

        }

        /// <summary>
        /// 指示是否显示投标保证金
        /// </summary>
        public bool IsShowBidBond
        {
            get { return _isShowBidBond; }

        }

        /// <summary>
        /// 指示是否显示技术规格书
        /// </summary>
        public bool IsShowTechnologyStandard
        {
            get { return _isShowTechnologyStandard; }

        }
        // 商务要求
        public bool IsShowProjectBusinessRequires
        {
            get { return _isShowProjectBusinessRequires; }

        }
        // 电子竞价表
        public bool IsShowLandListingTemplate
        {
            get { return _isShowLandListingTemplate; }

        }
        /// <summary>
        /// 指示是否显示商务文件
        /// </summary>
        public bool IsShowBusinessDoc
        {
            get { return _isShowBusinessDoc; }

        }
        /// <summary>
        /// 指示是否显示开标一览表
        /// </summary>
        public bool IsShowBidOpening
        {
            get { return _isShowBidOpening; }

        }
        /// <summary>
        /// 指示是否显示评审办法
        /// </summary>
        public bool IsShowAssessment
        {
            get { return _isShowAssessment; }

        }
        /// <summary>
        /// One of the two flags that outside code can switch after construction.
        /// </summary>
        public bool IsShowEvalPoint
        {
            get { return _isShowEvalPoint; }
            set { _isShowEvalPoint = value; }
        }
        public bool IsShowUpload
        {
            get { return _isShowUpload; }


        }
        public bool IsShowBILL
        {
            get { return _isShowBILL; }
            set { _isShowBILL = value; }
        }

        public bool IsShowDefaultPriceTemplate
        {
            get { return _isShowDefaultPriceTemplate; }


        }

        public bool IsShowDefaultIndicatorsTemplate
        {
            get { return _isShowDefaultIndicatorsTemplate; }


        }
        public bool IsShowTenderStruct
        {
            get { return _isShowTenderStruct; }
        }
        public bool IsShowTechnology
        {
            get { return _isShowTechnology; }
        }
        public bool IsSubjectType
        {
            get { return _isSubjectType; }
        }
        #endregion
        #region 通用方法
        /// <summary>
        /// Returns a new FrmBill only when Consts.IsQDForm is set and null otherwise; null is also
        /// returned when building the form throws, so callers must check for it.
        /// </summary>
        public virtual Form InitialBillForm()
        {
            try
            {
                if (Consts.IsQDForm)
                {
                    //新的清单功能,这部分整个APP统一用一个清单
                    return new FrmBill();
                }
                return null;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(string.Format("初始化清单窗体失败，原因：{0}", ex.Message));
                return null;
            }

        }
        #endregion

        //工具方法
        protected IProjectService _projectService = ProjectServiceFactory.GetProjectService();
        /// <summary>
        /// Both services are obtained from their factories as field initializers, so every instance
        /// has them before any constructor body runs.
        /// </summary>
        protected IBiddingService _biddingMakerService = BiddingServiceFactory.GetBiddingService();


        #region  获取包信息
        /// <summary>
        /// Asks the project service for the packs of one stage, always filtering with
        /// PARTICIPATING_TENDER.
        /// </summary>
        public virtual List<PackInfo> GetPackInfoListByStageId(string userName, string accessToken, string password, string tenderNo, string tenderNoNumber, string packCode, string stageId)
        {
            string errorMsg = "";
            List<ProjectService.Model.PackInfo> packList = _projectService.GetPackListByStageID(userName, accessToken, password, tenderNo, tenderNoNumber, packCode, stageId, Common.Enums.StageFilterType.PARTICIPATING_TENDER.ToString(), ref errorMsg);
            // A non-empty error is shown to the user in a message box but does not stop
            // processing; whatever list came back is still converted.
            if (!string.IsNullOrEmpty(errorMsg))
            {
                FrmMessage.Show(string.Format("获取包列表信息：{0}", errorMsg));
            }
            List<PackInfo> packinfoList = new List<PackInfo>();
            if (packList != null)
            {
                // Each pack is wrapped with a 1-based running number in service order, for example
                // three packs become 1, 2 and 3; a null list yields an empty list, never null.
                int count = 1;
                foreach (ProjectService.Model.PackInfo packInfo in packList)
                {
                    PackInfo packin = new PackInfo(packInfo, count);
                    count = count + 1;
                    packinfoList.Add(packin);
                }
            }
            return packinfoList;
        }
        /// <summary>
        ///  获取招标文件申请内容
        /// </summary>
        /// <returns></returns>
        public virtual string GetBiddingFileApply(string userName, string accessToken, string password, string tenderNo, string packCode, string stageType, string stageId, string tenderNoNumber, out string message)
        {
            message = "";
            string applyFileContent = "";
            // When the service reports failure, the content is forced to "", and the reason is
            // only in message; on success, message carries whatever the service set.
            bool result = _biddingMakerService.GetBiddingFileApply(userName, accessToken, password, tenderNo, packCode, stageType, stageId, "00", out applyFileContent, tenderNoNumber, out message);
            if (!result)
                applyFileContent = "";
            return applyFileContent;
        }
        #endregion
        #region 对项目信息进行基础处理

        /// <summary>
        /// Passes the builder to ProjectInfoDirector.Construct and returns its list unchanged; an
        /// override can add processing around it.
        /// </summary>
        public virtual DataItemList GetProjectInfo(ProjectInfoBuilderBase builder)
        {
            DataItemList dataItemList = ProjectInfoDirector.Construct(builder);
            return dataItemList;
        }

        #endregion

        /// <summary>
        /// Reports false, meaning no table was written, unless a subclass overrides it; the two
        /// methods after it are empty for the same reason.
        /// </summary>
        public virtual bool SerializerPackTableToFile(List<PackInfo> packList, string fileName)
        {
            return false;
        }
        public virtual bool SerializerProjectTableToFile(string fileName)
        {
            return false;
        }
        public virtual void InsertProjectOrPackInfoTableToBiddingFile(string bookMarkName, string targetFileFullPath, string sourceFileFullPath)
        {

        }
        /// <summary>
        /// Returns the grid XML exactly as given unless overridden.
        /// </summary>
        public virtual string AdapterTableWidthHandle(string priceGridXmlStr)
        {
            return priceGridXmlStr;
        }

        /// <summary>
        /// 增加标段价格组成表
        /// </summary>
        public virtual void AddSubjectItemPriceTable()
        {

        }
        /// <summary>
        ///  增加智能评审模块
        /// </summary>
        public virtual void AddIntelligentEval()
        {

        }
        public virtual void CopyNecessaryFilesToTemp()
        {

        }
        /// <summary>
        /// 初始化导航栏项
        /// </summary>
        public virtual List<InfoType> InitInfoTypeList()
        {
            // Entries come in a fixed order: basic info first, then each enabled section, with
            // attachments last; basic info and attachments are added unconditionally. Each section
            // type has its own distinct power-of-two ID. Example: with the default flags, a stage
            // that is not prequalification and IsQDForm false, the list is basic info (1),
            // assessment (2), opening list (4) and attachments (16).
            List<InfoType> infoTypeList = new List<InfoType>();

            InfoType infoType = new InfoType();
            infoType.Name = "基本信息";
            infoType.ID = 1;
            infoType.NodeType = InformationType.BASIC_INFOMATION;
            infoType.FileExt = "";
            infoTypeList.Add(infoType);

            if (IsShowAssessment)
            {
                infoType = new InfoType();
                infoType.Name = "评审办法";
                infoType.ID = 2;
                infoType.NodeType = InformationType.ASSESSMENT_APPROACH;
                infoType.FileExt = "";
                infoTypeList.Add(infoType);
            }

            // Side effect: Consts.IsHavePrice becomes true when the opening list is added and
            // false for prequalification; when it is not prequalification but the opening list is
            // hidden, it keeps its previous value, so code that reads it depends on this call
            // having run.
            if (!Consts.IsPrequalification())
            {
                if (IsShowBidOpening)
                {
                    infoType = new InfoType();
                    infoType.Name = "开标一览表";
                    infoType.ID = 4;
                    infoType.NodeType = InformationType.OPENING_LIST;
                    infoType.FileExt = "";
                    infoTypeList.Add(infoType);
                    Consts.IsHavePrice = true;
                }
            }
            else
            {
                Consts.IsHavePrice = false;
            }

            if (IsShowTenderStruct)
            {
                infoType = new InfoType();
                infoType.Name = "投标文档结构";
                infoType.ID = 16384;
                infoType.NodeType = InformationType.TENDERSTRUCT;
                infoType.FileExt = "";
                infoTypeList.Add(infoType);
            }
            // The technology specification entry is left out for prequalification even when its
            // flag is on, unlike the technology standard entry below, which depends only on its
            // own flag.
            if (!Consts.IsPrequalification() && IsShowTechnology)
            {
                infoType = new InfoType();
                infoType.Name = "技术规范书";
                infoType.ID = 32768;
                infoType.NodeType = InformationType.TECHNOLOGY;
                infoType.FileExt = "";
                infoTypeList.Add(infoType);
            }

            if (IsShowTechnologyStandard)
            {
                infoType = new InfoType();
                infoType.Name = "技术规格";
                infoType.ID = 64;
                infoType.NodeType = InformationType.TECHNOLOGYSTANDARD;
                infoType.FileExt = "";
                infoTypeList.Add(infoType);
            }
            if (IsShowProjectBusinessRequires)
            {
                infoType = new InfoType();
                infoType.Name = "商务要求";
                infoType.ID = 256;
                infoType.NodeType = InformationType.PROJECTBUSINESSREQUIRES;
                infoType.FileExt = "";
                infoTypeList.Add(infoType);
            }
            if (IsShowLandListingTemplate)
            {
                infoType = new InfoType();
                infoType.Name = "竞价表";
                infoType.ID = 1024;
                infoType.NodeType = InformationType.LANDLISTINGTEMPLATE;
                infoType.FileExt = "";
                infoTypeList.Add(infoType);
            }
            // The bill entry follows Consts.IsQDForm, the same switch InitialBillForm uses, so the
            // navigation entry and the bill form appear together.
            if (Consts.IsQDForm)
            {
                //新的清单功能,这部分整个APP统一用一个清单
                infoType = new InfoType();
                infoType.Name = "清单文件";
                infoType.ID = 8;
                infoType.NodeType = InformationType.BILL;
                infoType.FileExt = "";
                infoTypeList.Add(infoType);
            }
            if (IsShowBusinessDoc)
            {
                infoType = new InfoType();
                infoType.Name = "商务文件";
                infoType.ID = 4096;
                infoType.NodeType = InformationType.BUSINESSDOCFOLDER;
                infoType.FileExt = "";
                infoTypeList.Add(infoType);
            }

            infoType = new InfoType();
            infoType.Name = "附件";
            infoType.ID = 16;
            infoType.NodeType = InformationType.ATTATCHMENTFOLDER;
            infoType.FileExt = "";
            infoTypeList.Add(infoType);
            return infoTypeList;
        }

    }


    /// <summary>
    /// A builder fills _dataItemList through the two abstract methods; the read-only dataItemList
    /// property exposes it and stays null until a subclass assigns it.
    /// </summary>
    public abstract class ProjectInfoBuilderBase
    {
        protected DataItemList _dataItemList = null;
        public DataItemList dataItemList
        {
            get
            {
                return _dataItemList;
            }
        }
        public DataItemList SchemaDataItemList { get; set; }
        public abstract void GetDateItemStructure();
        public abstract DataItemList GetDataItemValues();

        /// <summary>
        /// --增加对数据集合的初始化
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        protected DataItemList GetDateItem(string fileName)
        {
            // Returns null when the file is missing instead of throwing; there is no exception
            // handling here, so any failure from the deserializer reaches the caller.
            DataItemList dataItemList = null;
            if (File.Exists(fileName))
            {
                dataItemList = XmlSerializerHelper.DeserializerFromFile<DataItemList>(fileName, "dataItemList");
            }
            return dataItemList;
        }
    }

}
