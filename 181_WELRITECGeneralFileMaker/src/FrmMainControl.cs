/*
 * Acts as the shared manager behind the general file maker, reached through the lazily created
 * Manager instance. Thin wrappers forward each bulletin kind's apply, confirm, file-apply and
 * approver queries to the general file service, filling most arguments from the static Consts
 * state such as AccessToken, StageIds, TenderNoNumber and FileRelationId. A preparation path
 * creates a fresh edit folder, writes DocProps.xml, loads data items from a template XML and fills
 * them from two service dictionaries, then converts the edited document to PDF and packs selected
 * edit-folder files with an index XML into a zip. Word editor regions are tracked with static
 * reentrancy flags so that edits typed into them flow back into data items. InitCurrentEditPath
 * has to run before the rest, because nearly every file path is built from Consts.EditPath.
 */
namespace WELRITEC.GeneralFileMaker
{
    using Comm.Library;
    using Comm.Library.FileTransfer;
    using Comm.Library.XML;
    using Comm.Library.Zip;
    using Comm.Controls.Office;
    using WELRITEC.BaseLibrary;
    using WELRITEC.BaseModel;
    using WELRITEC.BaseModel.DataItems;
    using WELRITEC.GeneralFileMaker.BusinessLogic.FileType;
    using WELRITEC.GeneralFileMaker.Common;
    using AsposeWordEx = WELRITEC.GeneralFileMaker.Common.AsposeWordEx;
    using WELRITEC.GeneralFileMaker.Model;
    using WELRITEC.GeneralFileService;
    using WELRITEC.GeneralFileService.Model;
    using WELRITEC.ProjectService;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Text.RegularExpressions;
    using Microsoft.Office.Interop.Word;
    using Application = WELRITEC.BaseLibrary.Application;

    public partial class FrmMainControl
    {
        public WELRITEC.GeneralFileService.Model.ApproverInfo approverInfo = new WELRITEC.GeneralFileService.Model.ApproverInfo();
        /// <summary>
        /// Sent as is with every Confirm...Complete call except GetConfirmContractComplete, so
        /// whatever it holds at that moment goes to the service.
        /// </summary>
        public WELRITEC.GeneralFileService.Model.ProcessToolInitDto processToolInitDto = new WELRITEC.GeneralFileService.Model.ProcessToolInitDto();
        /// <summary>
        /// The Get...ByUserId wrappers hand back their own out parameter of this name; none of them
        /// writes this field.
        /// </summary>
        public string processDefinitionKey;
        /// <summary>
        /// Start offset of the Word editor region the caret was last inside, or -1 when there is
        /// none; UpdateDataItemValue compares it with the current region to notice that the caret
        /// has left a region.
        /// </summary>
        private int currEditorLeft = -1;
        /// <summary>
        /// Text of that region as read when the caret entered it; a different text on leaving means
        /// the region was edited and its data item must be updated.
        /// </summary>
        private string oldEditorValue = null;
        /// <summary>
        /// Document stored by BatchUpdateDataItems before it updates; GetDocPositionEditorText and
        /// IsHaveEditorAtPostion build their ranges on it, so they rely on a batch update having
        /// set it first.
        /// </summary>
        private Document _document = null;
        /// <summary>
        /// _currSel and _currStart remember the last fallback in GetSelectionEditorOfLeft: the
        /// shifted selection start and the editor start found there, so a repeat at the same place
        /// returns the cached start without moving the selection again.
        /// </summary>
        private int _currSel = 0;
        private int _currStart = 0;

        /// <summary>
        /// 文档是否发生过变化：可用于跟踪hashcode，来判断是否从其编辑状态修改过，比如文件被更换，内容修改等。
        /// </summary> 
        public bool IsDocFileChanged = true;
        /// <summary>
        /// 是否需要编辑
        /// </summary>
        public bool IsNeedToEdited = true;

        /// <summary>
        /// Document used by ModifyDataItame; it stays null until a caller assigns it, and
        /// ModifyDataItem then skips the Word update and only writes the XML file.
        /// </summary>
        public Document WordDocument = null;

        public string Const_Xml_ResultNoticeList = "ResultNoticeList.xml";
        public string Const_RootName_ResultNoticeList = "ResultNoticeList";

        /// <summary>
        /// Filled through the out parameter of QueryAllBulletinInfo each time
        /// GetProjectInfoOfOnLine runs.
        /// </summary>
        public QueryAllBulletinInfoVo AllBulletinRuleInfo = new QueryAllBulletinInfoVo();

        /// <summary>
        /// These values come from the project bulletin dictionary in GetProjectInfoOfOnLine and are
        /// set only when their key is present; since the instance is shared, a missing key leaves
        /// the value from an earlier run in place. isSaledByProject is true exactly when
        /// tenderDocumentSaleMethod is "01". projectAreaName instead comes from the variable
        /// dictionary.
        /// </summary>
        public bool isSaledByProject;
        public string documentPrice;
        public string bailPrice;
        public string buildDetailAddress;
        public string buyerAddr;
        public string projectAreaName;

        public string supplierName;
        public SupplierEvaluationResult CurrentSupplier;
        /// <summary>
        /// Iterated by the per-supplier overloads of Zipfiles and Export, where each SupplierId
        /// forms the GeneralFile_&lt;id&gt; file names; a null list throws inside their try blocks,
        /// which log the error and go on.
        /// </summary>
        public List<SupplierEvaluationResult> SuppliersList;

        /// <summary>
        /// Both service fields come from the same factory call; _generalFileService serves bid
        /// opening, pack supplier lists and token refresh, while _biddingMakerService serves
        /// everything else.
        /// </summary>
        private IGeneralFileService _biddingMakerService = GeneralFileServiceFactory.GetGeneralFileService();
        private IProjectService _projectService = ProjectServiceFactory.GetProjectService();
        private IGeneralFileService _generalFileService = GeneralFileServiceFactory.GetGeneralFileService();

        /// <summary>
        /// Hold the transfer objects last created by GetDownloadBiddingFileInf and
        /// GetUploadBiddingFileInf; each call replaces the previous object.
        /// </summary>
        private IDownloadFile _fileDownload;
        private IUploadFile _fileUpload;

        /// <summary>
        /// Data items loaded by GetProjectInfoOfOnLine or GetProjectInfoOfOffLine; it can be null
        /// when the expected XML file is absent.
        /// </summary>
        private DataItemList dataItemList = null;
        /// <summary>
        /// Pack list that CreatePackListFile writes to PackInfoList.xml; it starts empty, so
        /// nothing is written until a caller sets PackList.
        /// </summary>
        private List<PackSupplierInfo> packList = new List<PackSupplierInfo>();
        private string currentTemplateFile = string.Empty;
        /// <summary>
        /// Cache behind DocPropsInfo; it is loaded on first read and is not refreshed when
        /// SetDocProps rewrites DocProps.xml.
        /// </summary>
        private DocProps docPropsInfo = null;

        private static FrmMainControl instance;

        /// <summary>
        /// Keys are the same thirteen GeneralFileType codes that GetConfigType handles; several
        /// keys, such as "31", "32" and "33", map to the same value.
        /// </summary>
        public Dictionary<string, string> DicBulletinType = new Dictionary<string, string>()
        {
            { "01", "102" },
            { "11", "10206" },
            { "21", "10201" },
            { "31", "10202" },
            { "32", "10202" },
            { "33", "10202" },
            { "41", "10210" },
            { "101", "10211" },
            { "05", "10207" },
            { "06", "10203" },
            { "43", "10212" },
            { "50", "10213" },
            { "42", "10205" }
        };

        /// <summary>
        /// The four static flags are reentrancy locks for the editor tracking below: each method
        /// sets its own flag inside a try and clears it in finally, and the methods return early
        /// when a flag they check is already set. Being static, they are shared by every instance
        /// of the class.
        /// </summary>
        private static bool isBatchUpdateDataItem;

        private static bool isDoUpdateDataItemValue;

        private static bool isGetSelectionEditorLeft;

        private static bool isHasEditorAtPostion;

        private List<ChangedEntity> changedList;

        /// <summary>
        /// Created on first read, so the getter returns a list unless a caller has assigned null
        /// through the setter.
        /// </summary>
        public List<ChangedEntity> ChangedList
        {
            get
            {
                if (changedList == null)
                {
                    changedList = new List<ChangedEntity>();
                }
                return changedList;
            }
            set { changedList = value; }
        }

        public DataItemList DataItemList
        {
            get { return dataItemList; }
            set { dataItemList = value; }
        }

        public List<PackSupplierInfo> PackList
        {
            get { return packList; }
            set { packList = value; }
        }

        /// <summary>
        /// Raised by UpdateDataItemValue with the data item id cut from the bookmark name and the
        /// trimmed editor text, after the change has been written through the bookmark.
        /// </summary>
        public event ModifyDataItemValue SynchroDataItemValue;

        /// <summary>
        /// Creates the shared instance on the first read, with no locking, and returns the same
        /// object afterwards; the packaging methods go through it to reach the index helpers.
        /// </summary>
        public static FrmMainControl Manager
        {
            get
            {
                if (instance == null)
                {
                    instance = new FrmMainControl();
                }
                return instance;
            }
        }

        /// <summary>
        /// Maps Consts.GeneralFileType to the key of its audit configuration, for use with
        /// GetSystemConfigValueByConfigType; for example "43" and "50" both give
        /// "resultNotice-audit-config". Any code outside the listed cases gives an empty string.
        /// </summary>
        public string GetConfigType()
        {
            switch (Consts.GeneralFileType)
            {
                case "01":
                case "21":
                    return "tenderBulletin-audit-config";
                case "31":
                case "32":
                case "33":
                    return "tenderInvitation-audit-config";
                case "05":
                    return "candidateBulletin-audit-config";
                case "06":
                    return "resultBulletin-audit-config";
                case "43":
                case "50":
                    return "resultNotice-audit-config";
                case "41":
                case "101":
                    return "zsNotice-audit-config";
                case "11":
                    return "changeBulletin-audit-config";
                case "42":
                    return "clarification-audit-config";
            }
            return string.Empty;
        }

        #region 供应商上传生产文件（包含下载及进度条等相关事件）
        public IDownloadFile GetDownloadBiddingFileInf(string downloadUrl, string savePath)
        {
            // Builds a download object for the URL and target path from the configured thread and
            // retry counts, then deletes any existing file at savePath so the transfer does not
            // meet an old copy. The object is kept in _fileDownload and returned without any
            // events attached.
            int maxThreads = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount();
            int exceptionRetryTimes = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes();
            _fileDownload = FileTransferFactory.GetDownloadFileIntf(savePath,
                downloadUrl, maxThreads, exceptionRetryTimes);

            if (File.Exists(savePath))
            {
                File.Delete(savePath);
            }

            return _fileDownload;
        }

        /// <summary>
        /// Public relays for upload progress, completion, errors and per-file results; the
        /// fileUpload_* handlers below forward sender and arguments unchanged, and each does
        /// nothing while no subscriber is attached.
        /// </summary>
        public event FileProgress UpLoadTranProgress;
        public event EventHandler UpLoadAllFileTranOver;
        public event FileTransferException UpLoadFileTransferException;
        public event FileTranOver UpLoadFileTranOver;

        #region 发布公开招标公告

        /// <summary>
        /// Asks the service to open a candidate bulletin application for the current stage ids and
        /// tender number, returning the file relation id through a local copy. The confirm call
        /// sends Consts.FileRelationId, not this out value, so the id only reaches it once a caller
        /// stores it there.
        /// </summary>
        public bool GetApplyCandidateBulletin(out string fileRelationId, out string lInfo)
        {
            string fileRelationIdout = string.Empty;
            bool bret = _biddingMakerService.GetApplyCandidateBulletin(Consts.AccessToken,
                Consts.StageIds, Consts.TenderNoNumber, out fileRelationIdout, out lInfo);
            fileRelationId = fileRelationIdout;
            return bret;
        }

        /// <summary>
        /// Confirms the uploaded candidate bulletin with the caller's file name and use status plus
        /// tender, stage and mode values from Consts and the current processToolInitDto; the
        /// service message comes back through lInfo.
        /// </summary>
        public bool GetConfirmCandidateBulletinComplete(string sourceFileName, string useStatus, out string lInfo)
        {
            string lInfoout = string.Empty;
            bool bret = _biddingMakerService.GetConfirmCandidateBulletinComplete(Consts.AccessToken, Consts.TenderNo,
                Consts.TenderNoNumber, Consts.StageType, Consts.StageIds, Consts.Mode, useStatus,
                sourceFileName, Consts.FileRelationId, this.processToolInitDto, out lInfoout);
            lInfo = lInfoout;
            return bret;
        }

        /// <summary>
        /// Returns the service result for the candidate bulletin file of the current stage ids; any
        /// error text comes back in message.
        /// </summary>
        public string GetCandidateBulletinFileApply(out string message)
        {
            return _biddingMakerService.GetCandidateBulletinFileApply(Consts.AccessToken, Consts.StageIds, out message);
        }

        /// <summary>
        /// Fetches one page of approvers for this bulletin kind, filtered by Consts.GeneralFileType
        /// and the tender number; totalCount and processDefinitionKey are filled by the service.
        /// </summary>
        public List<ApproverInfo> GetToolCandidateBulletinByUserId(int pageNo, int pageSize, out string totalCount,
           out string processDefinitionKey, ref string errorMessage)
        {
            return _biddingMakerService.GetToolCandidateBulletinByUserId(Consts.AccessToken, Consts.GeneralFileType, Consts.TenderNoNumber,
                pageNo, pageSize, out totalCount, out processDefinitionKey, ref errorMessage);
        }

        /// <summary>
        /// Builds the upload URL from the configured attachment base plus /toolsUploadFileNew and a
        /// query string of session values; with GeneralFileType "06" the first parameter reads
        /// fileType=generalFile_06, while useStatus is always "01" and fileExt always "egg". The
        /// upload object is stored in _fileUpload and returned.
        /// </summary>
        public IUploadFile GetUploadBiddingFileInf(string fileName)
        {
            int dmaxTransferExceptionRetryTimes = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes();
            int maxFileTransferThreadCount = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount();
            string fileUploadUrl = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetAttachmentUrl() + "/toolsUploadFileNew";

            fileUploadUrl = fileUploadUrl + string.Format("?fileType=generalFile_{0}&accessToken={1}&userName={2}&tenderNo={3}&stageType={4}&mode={5}&tenderNoNumber={6}&fileRelationId={7}&stageIds={8}&useStatus={9}&fileExt={10}",
                Consts.GeneralFileType,
                Consts.AccessToken,
                Consts.UserName,
                Consts.TenderNo,
                Consts.StageType,
                Consts.Mode,
                Consts.TenderNoNumber,
                Consts.FileRelationId,
                Consts.StageIds,
                "01",
                "egg");

            _fileUpload = FileTransferFactory.GetFileUploadIntf(fileName, fileUploadUrl,
                maxFileTransferThreadCount, dmaxTransferExceptionRetryTimes, string.Empty);

            return _fileUpload;
        }

        private void fileUpload_TranProgress(object sender, float progress)
        {
            if (this.UpLoadTranProgress != null)
            {
                this.UpLoadTranProgress(sender, progress);
            }
        }

        private void fileUpload_AllFileTranOver(object sender, EventArgs e)
        {
            if (this.UpLoadAllFileTranOver != null)
            {
                this.UpLoadAllFileTranOver(sender, e);
            }
        }

        /// <summary>
        /// abort is passed by reference, so a value set by the subscriber reaches the transfer code
        /// that raised this event.
        /// </summary>
        private void fileUpload_FileTransferException(object sender, Exception exception, ref bool abort)
        {
            if (this.UpLoadFileTransferException != null)
            {
                this.UpLoadFileTransferException(sender, exception, ref abort);
            }
        }

        /// <summary>
        /// responseData is passed by reference, so a subscriber can read or replace the server
        /// response that the transfer code sees afterwards.
        /// </summary>
        private void fileUpload_FileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            if (this.UpLoadFileTranOver != null)
            {
                this.UpLoadFileTranOver.Invoke(sender, fileName, url, ref responseData);
            }
        }
        #endregion

        #region 发布中标结果公告
        /// <summary>
        /// Same apply pattern as the candidate bulletin, for the win-bid result bulletin: the
        /// service returns a file relation id for the current stage ids and tender number.
        /// </summary>
        public bool GetApplyWinBidResultBulletin(out string fileRelationId, out string lInfo)
        {
            string fileRelationIdout = string.Empty;
            bool bret = _biddingMakerService.GetApplyWinBidResultBulletin(Consts.AccessToken, Consts.StageIds, Consts.TenderNoNumber, out fileRelationIdout, out lInfo);
            fileRelationId = fileRelationIdout;
            return bret;
        }

        /// <summary>
        /// Same confirm pattern for the result bulletin; only the file name and use status come
        /// from the caller, every identifier from Consts.
        /// </summary>
        public bool GetConfirmResultBulletinComplete(string sourceFileName, string useStatus, out string lInfo)
        {
            string linfoout = string.Empty;
            bool bret = _biddingMakerService.GetConfirmResultBulletinComplete(Consts.AccessToken,
                Consts.TenderNo, Consts.TenderNoNumber, Consts.StageType, Consts.StageIds, Consts.Mode, useStatus,
                sourceFileName, Consts.FileRelationId, this.processToolInitDto, out linfoout);
            lInfo = linfoout;
            return bret;
        }

        public string GetWinBidResultBulletinFileApply(out string message)
        {
            return _biddingMakerService.GetWinBidResultBulletinFileApply(Consts.AccessToken, Consts.StageIds, out message);
        }

        public List<ApproverInfo> GetToolResultBulletinByUserId(int pageNo, int pageSize, out string totalCount,
           out string processDefinitionKey, ref string errorMessage)
        {
            return _biddingMakerService.GetToolResultBulletinByUserId(Consts.AccessToken,
                Consts.GeneralFileType, Consts.TenderNoNumber, pageNo, pageSize, out totalCount, out processDefinitionKey,
                ref errorMessage);
        }
        #endregion

        #region 发布中标结果通知书
        /// <summary>
        /// Result notices additionally send the notice type and Consts.RelationID, here as well as
        /// in the matching confirm and file-apply calls.
        /// </summary>
        public bool GetApplyResultNotice(string noticeType, out string fileRelationId, out string lInfo)
        {
            string fileRelationIdout = string.Empty;
            bool bret = _biddingMakerService.GetApplyResultNotice(Consts.AccessToken, Consts.StageIds,
                Consts.TenderNoNumber, noticeType, Consts.RelationID, out fileRelationIdout, out lInfo);
            fileRelationId = fileRelationIdout;
            return bret;
        }

        public bool GetConfirmResultNoticeComplete(string sourceFileName, string useStatus, string noticeType, out string lInfo)
        {
            string lInfoout = string.Empty;
            bool bret = _biddingMakerService.GetConfirmResultNoticeComplete(Consts.AccessToken, Consts.TenderNo,
                Consts.TenderNoNumber, Consts.StageType, Consts.StageIds, Consts.Mode, useStatus,
                sourceFileName, noticeType, Consts.RelationID, Consts.FileRelationId, this.processToolInitDto, out lInfoout);
            lInfo = lInfoout;
            return bret;
        }

        public string GetResultNoticeFileApply(string noticeType, out string message)
        {
            return _biddingMakerService.GetResultNoticeFileApply(Consts.AccessToken, Consts.StageIds, noticeType, Consts.RelationID, out message);
        }

        /// <summary>
        /// Unlike the bulletin queries, this one filters by the given fileQualificationType instead
        /// of Consts.GeneralFileType.
        /// </summary>
        public List<ApproverInfo> GetToolResultNoticeByUserId(string fileQualificationType, int pageNo, int pageSize, out string totalCount,
           out string processDefinitionKey, ref string errorMessage)
        {
            return _biddingMakerService.GetToolResultNoticeByUserId(Consts.AccessToken, fileQualificationType,
                Consts.TenderNoNumber, pageNo, pageSize, out totalCount, out processDefinitionKey, ref errorMessage);
        }
        #endregion
        
        #region 发布中标通知书
        /// <summary>
        /// Zs notices send the notice type but, unlike result notices, no Consts.RelationID, in
        /// apply, confirm and file-apply alike.
        /// </summary>
        public bool GetApplyZsNotice(string noticeType, out string fileRelationId, out string lInfo)
        {
            string fileRelationIdout = string.Empty;
            bool bret = _biddingMakerService.GetApplyZsNotice(Consts.AccessToken, Consts.StageIds,
                Consts.TenderNoNumber, noticeType, out fileRelationIdout, out lInfo);
            fileRelationId = fileRelationIdout;
            return bret;
        }

        public bool GetConfirmZsNoticeComplete(string sourceFileName, string useStatus, string noticeType, out string lInfo)
        {
            string lInfoout = string.Empty;
            bool bret = _biddingMakerService.GetConfirmZsNoticeComplete(Consts.AccessToken, Consts.TenderNo,
                Consts.TenderNoNumber, Consts.StageType, Consts.StageIds, Consts.Mode, useStatus,
                sourceFileName, noticeType, Consts.FileRelationId, this.processToolInitDto, out lInfoout);
            lInfo = lInfoout;
            return bret;
        }

        public string GetZsNoticeFileApply(string noticeType, out string message)
        {
            return _biddingMakerService.GetZsNoticeFileApply(Consts.AccessToken, Consts.StageIds, noticeType, out message);
        }

        public List<ApproverInfo> GetToolZsNoticeByUserId(string fileQualificationType, int pageNo, int pageSize,
            out string totalCount, out string processDefinitionKey, ref string errorMessage)
        {
            return _biddingMakerService.GetToolZsNoticeByUserId(Consts.AccessToken, fileQualificationType,
                Consts.TenderNoNumber, pageNo, pageSize, out totalCount, out processDefinitionKey, ref errorMessage);
        }
        #endregion

        #region 公开招标
        /// <summary>
        /// Returns the project's bulletin data keyed by Consts.RelationID both as a dictionary and,
        /// through bulletinInfo, as a QueryAllBulletinInfoVo.
        /// </summary>
        public Dictionary<string, string> QueryAllBulletinInfo(out QueryAllBulletinInfoVo bulletinInfo, ref string lInfo)
        {
            return _biddingMakerService.QueryAllBulletinInfo(Consts.AccessToken, Consts.RelationID, out bulletinInfo, ref lInfo);
        }


        /// <summary>
        /// Open-tender bulletins apply by tender number and stage ids; the returned id goes out
        /// through a local copy as in the other apply wrappers.
        /// </summary>
        public bool GetApplyBulletin(out string fileRelationId, out string lInfo)
        {
            string fileRelationIdout = string.Empty;
            bool bret = _biddingMakerService.GetApplyBulletin(Consts.AccessToken, Consts.TenderNoNumber,
                 Consts.StageIds, out fileRelationIdout, out lInfo);
            fileRelationId = fileRelationIdout;
            return bret;
        }

        public bool GetConfirmBulletinComplete(string sourceFileName, string useStatus, out string lInfo)
        {
            string lInfoout = string.Empty;
            bool bret = _biddingMakerService.GetConfirmBulletinComplete(Consts.AccessToken, Consts.TenderNo,
                Consts.TenderNoNumber, Consts.StageType, Consts.StageIds, Consts.Mode, useStatus,
                sourceFileName, Consts.FileRelationId, this.processToolInitDto, out lInfoout);
            lInfo = lInfoout;
            return bret;
        }

        public string GetBulletinFileApply(out string lInfo)
        {
            return _biddingMakerService.GetBulletinFileApply(Consts.AccessToken, Consts.StageIds, out lInfo);
        }

        /// <summary>
        /// Asks the service about the configuration named by configType, such as a key from
        /// GetConfigType; the boolean is the service result and errorMessage carries any failure
        /// text.
        /// </summary>
        public bool GetSystemConfigValueByConfigType(string configType, ref string errorMessage)
        {
            return _biddingMakerService.GetSystemConfigValueByConfigType(Consts.AccessToken, configType, ref errorMessage);
        }

        public List<ApproverInfo> GetToolbulletinByUserId(int pageNo, int pageSize, out string totalCount,
           out string processDefinitionKey, ref string errorMessage)
        {
            return _biddingMakerService.GetToolbulletinByUserId(Consts.AccessToken, Consts.GeneralFileType, Consts.TenderNoNumber,
                pageNo, pageSize, out totalCount, out processDefinitionKey, ref errorMessage);
        }
        #endregion


        #region 合同
        /// <summary>
        /// Contract files follow the same apply step; their confirm call below sends
        /// Consts.RelationID and, unlike the bulletin confirms, no processToolInitDto.
        /// </summary>
        public bool GetApplyContractFile(out string fileRelationId, out string lInfo)
        {
            string fileRelationIdout = string.Empty;
            bool bret = _biddingMakerService.GetApplyContractFile(Consts.AccessToken, Consts.TenderNoNumber, Consts.StageIds, out fileRelationIdout, out lInfo);
            fileRelationId = fileRelationIdout;
            return bret;
        }

        public bool GetConfirmContractComplete(string sourceFileName, string useStatus, out string lInfo)
        {
            string lInfoout = string.Empty;
            bool bret = _biddingMakerService.GetConfirmContractComplete(Consts.AccessToken, Consts.RelationID, Consts.TenderNo,
                Consts.TenderNoNumber, Consts.StageType, Consts.StageIds, Consts.Mode, useStatus, sourceFileName, Consts.FileRelationId, out lInfoout);
            lInfo = lInfoout;
            return bret;
        }

        #endregion


        #region 邀请招标

        /// <summary>
        /// Invitation tenders query by Consts.RelationID like open tenders and return the same VO
        /// type through bulletinInfo.
        /// </summary>
        public Dictionary<string, string> QueryAllInvitationInfo(out QueryAllBulletinInfoVo bulletinInfo, ref string lInfo)
        {
            return _biddingMakerService.QueryAllInvitationInfo(Consts.AccessToken, Consts.RelationID, out bulletinInfo, ref lInfo);
        }
        public bool GetApplyInvitation(out string fileRelationId, out string lInfo)
        {
            string fileRelationIdout = string.Empty;
            bool bret = _biddingMakerService.GetApplyInvitation(Consts.AccessToken, Consts.TenderNoNumber,
                 Consts.StageIds, out fileRelationIdout, out lInfo);
            fileRelationId = fileRelationIdout;
            return bret;
        }

        public bool GetConfirmInvitationComplete(string sourceFileName, string useStatus, out string lInfo)
        {
            string lInfoout = string.Empty;
            bool bret = _biddingMakerService.GetConfirmInvitationComplete(Consts.AccessToken, Consts.TenderNo,
                Consts.TenderNoNumber, Consts.StageType, Consts.StageIds, Consts.Mode, useStatus,
                sourceFileName, Consts.FileRelationId, this.processToolInitDto, out lInfoout);
            lInfo = lInfoout;
            return bret;
        }

        public string GetInvitationFileApply(out string lInfo)
        {
            return _biddingMakerService.GetInvitationFileApply(Consts.AccessToken, Consts.StageIds, out lInfo);
        }

        /// <summary>
        /// 邀请招标业务数据接口
        /// </summary>
        /// <param name="accessToken"></param>
        /// <param name="timeStamp"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public Dictionary<string, string> GetInvitationBizByTimeStamp(string accessToken, string timeStamp, string tenderNoNumber, ref string errorMessage)
        {
            // Sends the session's token, timestamp and tender number from Consts;
            // GetPackCodesAndStageIds takes packCodes and stageIds from the returned dictionary
            // for invitation types "31", "32" and "33".
            return _biddingMakerService.GetInvitationBizByTimeStamp(Consts.AccessToken, Consts.TimeStamp, Consts.TenderNoNumber, ref errorMessage);
        }


        public List<ApproverInfo> GetToolInvitationByUserId(int pageNo, int pageSize, out string totalCount,
           out string processDefinitionKey, ref string errorMessage)
        {
            return _biddingMakerService.GetToolInvitationByUserId(Consts.AccessToken, Consts.GeneralFileType,
                Consts.TenderNoNumber, pageNo, pageSize, out totalCount, out processDefinitionKey, ref errorMessage);
        }
        #endregion

        #region 更改公告
        public Dictionary<string, string> GetChangeBulletinInfoOfBiddingManager(ref string lInfo)
        {
            // Change bulletins and clarifications are keyed by Consts.RelationID for both the info
            // query and the apply step, rather than by tender number and stage ids.
            return _biddingMakerService.GetChangeBulletinInfoOfBiddingManager(Consts.AccessToken, Consts.RelationID, ref lInfo);
        }

        public bool GetApplyChangeBulletin(out string fileRelationId, out string lInfo)
        {
            return _biddingMakerService.GetApplyChangeBulletin(Consts.AccessToken, Consts.RelationID, out fileRelationId, out lInfo);
        }


        public bool GetConfirmChangeBulletinComplete(string sourceFileName, string useStatus, out string lInfo)
        {
            // The change bulletin confirm also sends Consts.RelationID, placed before the tender
            // number.
            return _biddingMakerService.GetConfirmChangeBulletinComplete(Consts.AccessToken, Consts.RelationID,
                Consts.TenderNo, Consts.TenderNoNumber, Consts.StageType, Consts.StageIds, Consts.Mode,
                useStatus, sourceFileName, Consts.FileRelationId, this.processToolInitDto, out lInfo);
        }

        public string GetChangeBulletinFileApply(out string lInfo)
        {
            return _biddingMakerService.GetChangeBulletinFileApply(Consts.AccessToken, Consts.StageIds, out lInfo);
        }

        public Dictionary<string, string> GetChangeBulletinBizByTimeStamp(ref string errorMessage)
        {
            // Used by GetPackCodesAndStageIds for type "11" to obtain packCodes and stageIds.
            return _biddingMakerService.GetChangeBulletinBizByTimeStamp(Consts.AccessToken, Consts.TimeStamp, Consts.TenderNoNumber, ref errorMessage);
        }

        public List<ApproverInfo> GetToolChangeBulletinByUserId(int pageNo, int pageSize, out string totalCount,
           out string processDefinitionKey, ref string errorMessage)
        {
            return _biddingMakerService.GetToolChangeBulletinByUserId(Consts.AccessToken, Consts.GeneralFileType, Consts.TenderNoNumber,
                pageNo, pageSize, out totalCount, out processDefinitionKey, ref errorMessage);
        }

        #endregion

        #region 澄清公告、修改公告

        public Dictionary<string, string> GetAllClarificationInfo(ref string lInfo)
        {
            return _biddingMakerService.GetAllClarificationInfo(Consts.AccessToken, Consts.RelationID, ref lInfo);
        }

        public bool GetApplyAddendumClarification(out string fileRelationId, out string lInfo)
        {
            return _biddingMakerService.GetApplyAddendumClarification(Consts.AccessToken, Consts.RelationID, out fileRelationId, out lInfo);
        }

        public bool GetConfirmAddendumClarificationComplete(string sourceFileName, string useStatus, out string lInfo)
        {
            return _biddingMakerService.GetConfirmAddendumClarificationComplete(Consts.AccessToken, Consts.RelationID,
                Consts.TenderNo, Consts.TenderNoNumber, Consts.StageType, Consts.StageIds, Consts.Mode, useStatus,
                sourceFileName, Consts.FileRelationId, this.processToolInitDto, out lInfo);
        }

        public string GetClarificationFileApply(out string lInfo)
        {
            return _biddingMakerService.GetClarificationFileApply(Consts.AccessToken, Consts.StageIds, out lInfo);
        }

        public Dictionary<string, string> GetClarificationBizByTimeStamp(ref string lInfo)
        {
            // Used by GetPackCodesAndStageIds for type "42" to obtain packCodes and stageIds.
            return _biddingMakerService.GetClarificationBizByTimeStamp(Consts.AccessToken, Consts.TimeStamp, Consts.TenderNoNumber, ref lInfo);
        }

        public List<ApproverInfo> GetToolClarificationByUserId(int pageNo, int pageSize, out string totalCount,
           out string processDefinitionKey, ref string errorMessage)
        {
            return _biddingMakerService.GetToolClarificationByUserId(Consts.AccessToken, Consts.GeneralFileType, Consts.TenderNoNumber,
                pageNo, pageSize, out totalCount, out processDefinitionKey, ref errorMessage);
        }

        #endregion

        #endregion
        #region 合成生产公告步骤

        #region 1.初始化当前操作项目的编辑路径
        public bool InitCurrentEditPath()
        {
            // Creates a new edit folder temp\WELRITEC.GeneralFileMaker\OnLineBidding (or
            // OffLineBidding)\guid and stores it in Consts.EditPath. Any StartupType other than
            // exactly "OnLine" uses the offline folder.
            bool ret = false;

            LogHelper.WriteLog(">>>当前进度： 执行当前项目编辑路径的创建操作");
            // Root temp folder of the application; the project info loaders also copy the data
            // item template into the same subfolder used here.
            string rootPath = Application.GetApplicationResTempPath();

            string bufferPath = rootPath + Path.DirectorySeparatorChar + "WELRITEC.GeneralFileMaker";
            if (Consts.StartupType == "OnLine")
            {
                bufferPath = Path.Combine(bufferPath, "OnLineBidding");
            }
            else
            {
                bufferPath = Path.Combine(bufferPath, "OffLineBidding");
            }

            if (!Directory.Exists(bufferPath))
            {
                Directory.CreateDirectory(bufferPath);
            }

            try
            {
                // Deletes every edit folder left in this mode's folder before creating a new one,
                // so only the current session's folder remains. A locked folder stops the loop;
                // the error is only logged and a new folder is still created.
                DirectoryInfo di = new DirectoryInfo(bufferPath);
                DirectoryInfo[] diList = di.GetDirectories();
                for (int i = diList.Length - 1; i >= 0; i--)
                {
                    diList[i].Delete(true);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
            // A 32-digit hex GUID without hyphens names the new folder, so it gets a fresh name
            // distinct from the folders just deleted.
            Consts.EditPath = Path.Combine(bufferPath, System.Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Consts.EditPath);
            if (!Directory.Exists(bufferPath))
            {
                return false;
            }
            else
            {
                // When an exported package is being imported, its unpacked top-level files in
                // Consts.ImportEzbFilePath are copied into the new edit folder, overwriting by
                // name; subfolders are not copied.
                if (Consts.IsImprotEzbFile)
                {
                    var sourceFile = Consts.ImportEzbFilePath;
                    var sourceFiles = Directory.GetFiles(sourceFile);
                    foreach (var fileName in sourceFiles)
                    {
                        File.Copy(fileName, Consts.EditPath + Path.DirectorySeparatorChar + Path.GetFileName(fileName), true);
                    }
                }

                // From here the method returns true whatever the template lookup finds; an absent
                // TemplateItems.xml or no matching item just leaves Consts.TemplatePath as it was.
                ret = true;
                //初始化模板参数
                TemplateItemList templateItemList = new TemplateItemList();
                string itemPath = Application.GetGeneralFileMakerTemplatePath() + Path.DirectorySeparatorChar + "Templates" + Path.DirectorySeparatorChar + "TemplateItems.xml";
                if (File.Exists(itemPath))
                {
                    templateItemList = XmlSerializerHelper.DeserializerFromFile<TemplateItemList>(itemPath, "templateItemList");
                    //根据模板项目获取模板路径
                    if (!string.IsNullOrEmpty(Consts.GeneralFileType))
                    {
                        foreach (TemplateItem t in templateItemList.ItemList)
                        {
                            // An item must match both file type and tender project type; the loop
                            // does not stop at the first match, so the last matching item in the
                            // XML decides the path, Templates\<TenderProjectTypeStr>\<FilePath>
                            // under the template root.
                            if (t.FileType.Equals(Consts.GeneralFileType) && t.TenderProjectType.Equals(Consts.TenderProjectType))
                            {
                                Consts.TemplatePath = Application.GetGeneralFileMakerTemplatePath() + Path.DirectorySeparatorChar + "Templates" + Path.DirectorySeparatorChar + t.TenderProjectTypeStr + Path.DirectorySeparatorChar + t.FilePath;
                            }
                        }
                    }
                }
                LogHelper.WriteLog(">>>当前进度： 完成当前项目编辑路径的创建操作");
                return ret;
            }
        }
        #endregion

        #region 2.初始化DocProps文件
        //过程：初始化DocProps文件 
        public void InitDocPropsFile(bool isUrlStart)
        {
            // Writes a new DocProps.xml into the edit folder from the current project codes,
            // assembly version, start mode and stage type, replacing any existing file; unlike
            // SetDocProps it sets no Guid, template name or template MD5.
            DocProps docProps = new DocProps();
            string docPropsFile = Path.Combine(Consts.EditPath, "DocProps.xml");
            docProps.PrjCode = Consts.TenderNo;
            docProps.PackCode = Consts.PackCodes;
            docProps.AppVersion = AssemblyVersion;
            docProps.UrlStart = isUrlStart;
            docProps.StageType = Consts.StageType;

            XmlSerializerHelper.SerializerToFile<DocProps>(docProps, docPropsFile);
        }
        #endregion

        #region 3.初始化BulletinInfo文件
        public void InitBulletinInfoFile()
        {
            BulletinItemList bulletinList = new BulletinItemList();
            string bullentinInfoFile = Path.Combine(Consts.EditPath, "generalFileInfo.xml");
            // Serializes Consts.BulletinItemList to generalFileInfo.xml in the edit folder;
            // Zipfiles and Export later overwrite the same file name with serialized FileProps.
            XmlSerializerHelper.SerializerToFile<BulletinItemList>(Consts.BulletinItemList, bullentinInfoFile);
        }
        private string AssemblyVersion
        {
            get
            {
                // Version of the executing assembly, written into DocProps.xml as AppVersion.
                return System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
        }
        #endregion

        #region 4.获取项目中的数据信息
        //获取在线项目中的数据信息
        public void GetProjectInfoOfOnLine()
        {
            #region 1.从本地文件中读取基础数值信息

            // Chooses the data item source: a project neither downloaded nor imported starts from
            // a fresh copy of the template XML placed in the shared temp subfolder, with every
            // value cleared so only service data fills it. Otherwise the edit folder's
            // BaseDataItems_WELRITEC.xml is used, falling back to the template copy when that file
            // is absent.
            if (!Consts.IsHadDownloadBiddingFile && !Consts.IsImprotEzbFile)
            {
                var rootPath = Application.GetApplicationResTempPath();
                var bufferPath = rootPath + Path.DirectorySeparatorChar + "WELRITEC.GeneralFileMaker";
                var sourcePath = Path.Combine(Consts.DataItemTemplatePath, "BaseDataItems_WELRITEC.xml");
                var destPath = Path.Combine(bufferPath, "BaseDataItems_WELRITEC.xml");
                File.Copy(sourcePath, destPath, true);
                dataItemList = GetDateItem(destPath);

                // Clearing matters because SetDataItemValue fills only empty values; a template
                // default left here would block the service value.
                foreach (var dataItem in dataItemList.ItemList)
                {
                    if (dataItem.DataItemValue != "")
                    {
                        dataItem.DataItemValue = "";
                    }
                }
                
            }
            else
            {
                var fileName = Consts.EditPath + "\\BaseDataItems_WELRITEC.xml";
                if (!File.Exists(fileName))
                {
                    LogHelper.WriteLog("上次上传的公告文件中，数据项文件丢失。将用本地数据项继续完成操作！");
                    var rootPath = Application.GetApplicationResTempPath();
                    var bufferPath = rootPath + Path.DirectorySeparatorChar + "WELRITEC.GeneralFileMaker";
                    var sourcePath = Path.Combine(Consts.DataItemTemplatePath, "BaseDataItems_WELRITEC.xml");
                    var destPath = Path.Combine(bufferPath, "BaseDataItems_WELRITEC.xml");
                    File.Copy(sourcePath, destPath, true);
                    dataItemList = GetDateItem(destPath);
                    foreach (var dataItem in dataItemList.ItemList)
                    {
                        if (dataItem.DataItemValue != "")
                        {
                            dataItem.DataItemValue = "";
                        }
                    }
                }
                else
                {
                    dataItemList = GetDateItem(fileName);

                    // If the edit folder file deserializes to null, the template is copied over it
                    // and read again from the same path.
                    if (dataItemList == null)
                    {
                        var sourcePath = Path.Combine(Consts.DataItemTemplatePath, "BaseDataItems_WELRITEC.xml");
                        File.Copy(sourcePath, fileName, true);
                        dataItemList = GetDateItem(fileName);
                    }
                }
            }
            #endregion
            LogHelper.WriteLog(">>>>当前进度：读取本地数据项成功");

            #region 3.从项目的数据中读取基础数值信息
            var allBulletinInfoList = new Dictionary<string, string>();
            string lInfo = string.Empty;
            // First source: the project bulletin dictionary from FileTypeContext, which also
            // refreshes AllBulletinRuleInfo. Every block in this region needs a non-empty
            // dictionary; otherwise the fields set below keep their earlier values.
            allBulletinInfoList = FileTypeContext.Manager.QueryAllBulletinInfo(out AllBulletinRuleInfo, ref lInfo);

            if (allBulletinInfoList != null && allBulletinInfoList.Keys.Count > 0)
            {
                if (allBulletinInfoList.ContainsKey("tenderDocumentSaleMethod"))
                {
                    isSaledByProject = allBulletinInfoList["tenderDocumentSaleMethod"] == "01";
                }
                if (allBulletinInfoList.ContainsKey("documentPrice"))
                {
                    documentPrice = allBulletinInfoList["documentPrice"];
                }
                if (allBulletinInfoList.ContainsKey("bailPrice"))
                {
                    bailPrice = allBulletinInfoList["bailPrice"];
                }
                if (allBulletinInfoList.ContainsKey("buildAddress"))
                {
                    buildDetailAddress = allBulletinInfoList["buildAddress"];
                }
                // The two address parts are joined with no separator: buildAddress "A" and
                // buildDetailAddress "B" give "AB". With only the detail key present, it is
                // appended to whatever the field already held.
                if (allBulletinInfoList.ContainsKey("buildDetailAddress"))
                {
                    buildDetailAddress += allBulletinInfoList["buildDetailAddress"];
                }

                if (allBulletinInfoList.ContainsKey("buyersLinkerAddress"))
                {
                    buyerAddr = allBulletinInfoList["buyersLinkerAddress"];
                }
                // Copies agentLinkerAddress to agenciesAddr and tenderingArea to biddingRange,
                // adding or overwriting those keys, so data items whose id uses the second name
                // are filled as well.
                if (allBulletinInfoList.ContainsKey("agentLinkerAddress"))
                {
                    string agenciesAddr = allBulletinInfoList["agentLinkerAddress"];
                    if (allBulletinInfoList.ContainsKey("agenciesAddr"))
                    {
                        allBulletinInfoList["agenciesAddr"] = agenciesAddr;
                    }
                    else
                    {
                        allBulletinInfoList.Add("agenciesAddr", agenciesAddr);
                    }
                }
                if (allBulletinInfoList.ContainsKey("tenderingArea"))
                {
                    string biddingRange = allBulletinInfoList["tenderingArea"];
                    if (allBulletinInfoList.ContainsKey("biddingRange"))
                    {
                        allBulletinInfoList["biddingRange"] = biddingRange;
                    }
                    else
                    {
                        allBulletinInfoList.Add("biddingRange", biddingRange);
                    }
                }
                // Adds the distinct material names of the current packs under materialName; this
                // costs one more service call, and an empty result leaves any existing
                // materialName value untouched.
                string matrialNames = GetMatrialNames();
                if (!string.IsNullOrEmpty(matrialNames))
                {
                    if (allBulletinInfoList.ContainsKey("materialName"))
                    {
                        allBulletinInfoList["materialName"] = matrialNames;
                    }
                    else
                    {
                        allBulletinInfoList.Add("materialName", matrialNames);
                    }
                }
                // Every key is tried against every data item; SetDataItemValue acts only where the
                // item's id, or its platform id when set, equals the key, fills only empty values
                // and marks the item read-only.
                foreach (var keyName in allBulletinInfoList.Keys)
                {
                    foreach (var item in dataItemList.ItemList)
                    {
                        SetDataItemValue(allBulletinInfoList, keyName, item);
                    }
                }

            }
            #endregion

            #region 4、从接口接口中获取（从WEB服务获取公告数据）
            LogHelper.WriteLog(">>>当前进度：开始下载项目数据信息");

            //获取相应的数据项的值
            Dictionary<string, string> dicDataItemList = GetDicDataItemList(Consts.UserName, Consts.AccessToken,
                Consts.Password, Consts.TenderNo, Consts.PackCodes, Consts.StageType, Consts.StageIds, Consts.TenderNoNumber, Consts.GeneralFileType, Consts.RelationID);
            // Second source: the general file variable dictionary. Because filled values are kept,
            // a key present in both dictionaries keeps the project bulletin value, while
            // tenderName and projectAreaName are also copied straight to Consts.TenderName and the
            // field.
            if (dicDataItemList != null && dicDataItemList.Keys.Count > 0)
            {
                foreach (string keyName in dicDataItemList.Keys)
                {
                    if (keyName == "tenderName")
                    {
                        Consts.TenderName = dicDataItemList[keyName];
                    }
                    if (keyName == "projectAreaName")
                    {
                        projectAreaName = dicDataItemList[keyName];
                    }
                    foreach (DataItem item in dataItemList.ItemList)//数据项列表
                    {
                        SetDataItemValue(dicDataItemList, keyName, item);
                    }
                }
            }
            #endregion

            //将ID对和等于集合key的value手动改为value值
            foreach (DataItem item in dataItemList.ItemList)//数据项列表
            {
                // Final pass: the lookup key is the platform id when set, else the item id. An
                // item tied to a source by InfoSource is cleared and made editable when that
                // source lacks its key, even if the other source filled it above; with the key
                // present, that source's value is applied again.
                string key = item.DataItemId;
                if (!string.IsNullOrEmpty(item.DataItemIdPlatform))
                {
                    key = item.DataItemIdPlatform;
                }
                //时间数据项使用系统登录时间
                if (item.DataItemId == "relDate")
                {
                    item.DataItemValue = Consts.RelDate;
                    item.DataItemReadOnly = "true";
                    if (item.DataType.ToLower() == "datetime")
                    {
                        try
                        {
                            item.DataItemValue = DateTime.Parse(item.DataItemValue).ToString(item.FormatString);
                        }
                        catch (Exception ex)
                        {
                            LogHelper.WriteLog("转换时间数据失败，原因：", ex);
                        }
                    }
                }
                if (item.InfoSource == InfoSourceEnum.Project)
                {
                    if (allBulletinInfoList == null || !allBulletinInfoList.ContainsKey(key))
                    {
                        item.DataItemReadOnly = "false";
                        item.DataItemValue = "";
                    }
                    else
                    {
                        SetDataItemValue(allBulletinInfoList, key, item);
                    }
                }
                else if (item.InfoSource == InfoSourceEnum.Bulletin)
                {
                    if (dicDataItemList == null || !dicDataItemList.ContainsKey(key))
                    {
                        item.DataItemReadOnly = "false";
                        item.DataItemValue = "";
                    }
                    else
                    {
                        SetDataItemValue(dicDataItemList, key, item);
                    }
                }
            }
        }

        /// <summary>
        /// Wraps the table rows of a markup fragment in a styled HTML page. The whole text is
        /// lower-cased first, cell content included; everything before the first "&lt;tr" is
        /// removed by Replace, which also removes any later repeat of that same text, and every
        /// "&lt;/table&gt;" is dropped so one closing tag can be appended. width is a page
        /// percentage, so 80 gives width="80%".
        /// </summary>
        public void XmlToHtml(string xmlPath, string htmlPath, double width)
        {

            StreamReader streamReader = new StreamReader(xmlPath, System.Text.Encoding.UTF8);
            String fileText = streamReader.ReadToEnd().ToLower();
            streamReader.Close();

            String fileTitle = Regex.Split(fileText, "<tr", RegexOptions.IgnoreCase)[0];
            fileText = fileText.Replace(fileTitle, "");
            fileText = fileText.Replace("</table>", "");

            String tableViewBegin = "<html>  <div align=center>";
            tableViewBegin += "<style type=\"text/css\">";
            tableViewBegin += "table.gridtable {";
            tableViewBegin += "    font-family: Microsoft YaHei;";
            tableViewBegin += "    font-size:10px;";
            tableViewBegin += "    color:#333333;";
            tableViewBegin += "    border-width: 1px;";
            tableViewBegin += "    border-color: #666666;";
            tableViewBegin += "    border-collapse: collapse;";
            tableViewBegin += "}";

            tableViewBegin += "table.gridtable th {";
            tableViewBegin += "    border-width: 1px;";
            tableViewBegin += "    padding: 3px;";
            tableViewBegin += "    border-style: solid;";
            tableViewBegin += "    border-color: #666666;";
            tableViewBegin += "    background-color: #dedede;";
            tableViewBegin += "}";
            tableViewBegin += "table.gridtable td {";
            tableViewBegin += "    border-width: 1px;";
            tableViewBegin += "    padding: 3px;";
            tableViewBegin += "    border-style: solid;";
            tableViewBegin += "    border-color: #666666;";
            tableViewBegin += "    background-color: #ffffff;";
            tableViewBegin += "}";
            tableViewBegin += "</style>";



            tableViewBegin += "  <table class=gridtable border=1  width=\"" + width.ToString() + "%\"";



            string tableViewEnd = "   </div>    </div>  </body>  </html> ";

            string allHtml = tableViewBegin + fileText + "</table>";
            allHtml += tableViewEnd;

            // Writes UTF-8 text and overwrites any existing file at htmlPath.
            StreamWriter streamWriter = new StreamWriter(htmlPath, false, System.Text.Encoding.UTF8);
            streamWriter.Write(allHtml);
            streamWriter.Close();
        }

        private void SetDataItemValue(Dictionary<string, string> dic, string key, DataItem dataItem)
        {
            // Applies dic[key] only when the item's effective id, the platform id when set, equals
            // key and the value is not blank. The value goes in only while the item is still
            // empty, yet the item is marked read-only either way, so a template-filled item
            // becomes locked with its own value. Datetime items have their current value parsed
            // and reformatted with FormatString; parse failures are logged and leave it unchanged.
            string dataitemid = dataItem.DataItemId;
            if (!string.IsNullOrEmpty(dataItem.DataItemIdPlatform))
            {
                dataitemid = dataItem.DataItemIdPlatform;
            }
            if ((dataitemid == key) && dic[key] != null && !string.IsNullOrEmpty(dic[key].Trim()))
            {
                //由模板已经填充的内容暂时不用替换
                if (string.IsNullOrEmpty(dataItem.DataItemValue))
                    dataItem.DataItemValue = dic[key];

                dataItem.DataItemReadOnly = "true";

                if (!string.IsNullOrEmpty(dic[key]))
                {
                    if (dataItem.DataType.ToLower() == "datetime")
                    {
                        try
                        {
                            dataItem.DataItemValue = DateTime.Parse(dataItem.DataItemValue).ToString(dataItem.FormatString);
                        }
                        catch (Exception ex)
                        {
                            LogHelper.WriteLog("转换时间数据失败，原因：", ex);
                        }
                    }
                }
            }
        }

        public string GetMatrialNames()
        {
            string ret = string.Empty;
            string lInfo = string.Empty;
            // Collects the distinct product names of all goods in the current packs, in first-seen
            // order, and joins them with commas: packs with goods A, B and B, C give "A,B,C". A
            // null service result or no goods gives an empty string.
            List<PackDetailInfo> packDetailInfoList = _biddingMakerService.GetMattersByPackIds(Consts.AccessToken, Consts.PackCodes, Consts.StageIds,
                Consts.TenderNoNumber, ref lInfo);
            List<string> matrialNameList = new List<string>();
            if (packDetailInfoList != null)
            {
                foreach (PackDetailInfo pack in packDetailInfoList)
                {
                    foreach (GoodsInfo goods in pack.goodsInfoList)
                    {
                        if (matrialNameList.Contains(goods.productName))
                            continue;
                        else
                        {
                            matrialNameList.Add(goods.productName);
                            ret += goods.productName + ",";
                        }
                    }
                }
                if (ret.Length > 0)
                {
                    // Drops the trailing comma that the loop leaves after the last name.
                    ret = ret.Substring(0, ret.Length - 1);
                }
            }
            return ret;
        }

        //获取离线项目中的数据信息
        public void GetProjectInfoOfOffLine()
        {
            LogHelper.WriteLog(">>>当前进度：开始处理离线项目数据信息");

            #region 1.从本地文件中读取基础数值信息
            // Offline projects make no service calls: without an import the template is copied and
            // cleared as in the online path; with an import the edit folder file is read with no
            // fallback, so dataItemList is null when that file is absent.
            if(!Consts.IsImprotEzbFile)
            {
                var rootPath = Application.GetApplicationResTempPath();
                var bufferPath = rootPath + Path.DirectorySeparatorChar + "WELRITEC.GeneralFileMaker";
                var sourcePath = Path.Combine(Consts.DataItemTemplatePath, "BaseDataItems_WELRITEC.xml");
                var destPath = Path.Combine(bufferPath, "BaseDataItems_WELRITEC.xml");
                File.Copy(sourcePath, destPath, true);
                dataItemList = GetDateItem(destPath);
                foreach (var dataItem in dataItemList.ItemList)
                {
                    if (dataItem.DataItemValue != "")
                    {
                        dataItem.DataItemValue = "";
                    }
                }
            }
            else
            {
                var fileName = Consts.EditPath + "\\BaseDataItems_WELRITEC.xml";
                dataItemList = GetDateItem(fileName);
            }
            #endregion
            LogHelper.WriteLog(">>>>当前进度：读取本地数据项成功");
        }

        /// <summary>
        /// 获取数据项
        /// </summary>
        /// <returns></returns>
        public DataItemList GetDateItem(string fileName)
        {
            return GetAllList(fileName);
        }

        public DataItemList GetAllList(string fileName)
        {
            DataItemList dataItems = null;
            // Returns null when the file does not exist; otherwise deserializes with the root
            // element "dataItemList".
            if (File.Exists(fileName))
                dataItems = XmlSerializerHelper.DeserializerFromFile<DataItemList>(fileName, "dataItemList");
            return dataItems;
        }
        #endregion

        #region 5.编辑当前生成公告文件生成PDF等

        public bool ImportDocument(string path, string docId)
        {
            // Copies path into the edit folder under the name docId, overwriting. The result only
            // says whether the target exists afterwards, so it is also true when path is absent
            // but an earlier copy sits there.
            string filename = System.IO.Path.Combine(Consts.EditPath, docId);
            if (File.Exists(path))
            {
                File.Copy(path, filename, true);
            }
            return File.Exists(filename);
        }

        /// <summary>
        /// 生成生产公告pdf文件
        /// </summary>
        /// <returns></returns>
        public bool ExportToPdf(string sourceFileName, string targetFileName)
        {
            // Tries AsposeWordEx.ToPdf first. A non-empty message runs the same conversion once
            // more, logs the second message and returns true without checking the output. With no
            // message the output file decides; when it is absent, the Base.HtmlToPdf converter is
            // tried, QuitApp runs in finally even on failure, and any exception gives false.
            string message = string.Empty;
            AsposeWordEx.ToPdf(sourceFileName, out message, targetFileName);
            if (!string.IsNullOrEmpty(message))
            {
                string fileExt = "";
                AsposeWordEx.ToPdf(sourceFileName, out fileExt, targetFileName);
                LogHelper.WriteLog(targetFileName + fileExt);
                return true;
            }
            else
            {
                if (System.IO.File.Exists(targetFileName))
                {
                    return true;
                }
                else
                {
                    try
                    {
                        string fileExt = "";
                        Base.HtmlToPdf.WpsToPdf wpsToPdf = new Base.HtmlToPdf.WpsToPdf();
                        try
                        {
                            wpsToPdf.ToPdf(sourceFileName, out fileExt, targetFileName);
                        }
                        finally
                        {
                            wpsToPdf.QuitApp();
                        }
                        LogHelper.WriteLog(targetFileName + fileExt);
                        return true;
                    }
                    catch (System.Runtime.InteropServices.COMException ex)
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
            }
        }

        public List<BulletinInfoFileIndexItem> GetAppendixIndexList()
        {
            // An absent index file gives an empty list rather than null; the root element
            // "generalFileList" matches the one SaveAppendixIndexList writes.
            string fileName = System.IO.Path.Combine(Consts.EditPath, "generalFileInfoFileIndex.xml");
            {
                if (!System.IO.File.Exists(fileName))
                {
                    return new List<BulletinInfoFileIndexItem>();
                }
                return XmlSerializerHelper.DeserializerFromFile<List<BulletinInfoFileIndexItem>>(fileName, "generalFileList");
            }
        }
        public BulletinInfoFileIndexItem ReadBulletinIndex()
        {
            // Returns the first index entry of type "general", the main document, or null when
            // there is none or no index file.
            var appendlist = GetAppendixIndexList();
            foreach (var item in appendlist)
            {
                if (item.Type == "general")//公告类型为general
                {
                    return item;
                }
            }

            return null;
        }

        public void ExportBiddingPDFFile(List<SupplierEvaluationResult> suppliersList)
        {
            try
            {
                // Each document is copied into a fresh scratch folder and converted there, and
                // only a PDF that appears is copied back to the edit folder, so a failed
                // conversion leaves nothing partial there. Any exception is logged and swallowed,
                // and the scratch folder is then left behind.
                LogHelper.WriteLog("方法：ExportBiddingPDFFile");
                // BufferPath is joined to the GUID with no separator, so it must end in one for
                // the scratch folder to sit inside it; the other buffer folders in this class are
                // named the same way.
                string bufferPath = Consts.BufferPath + System.Guid.NewGuid().ToString("N");
                if (Directory.Exists(bufferPath))
                {
                    Directory.Delete(bufferPath);
                }
                Directory.CreateDirectory(bufferPath);
                string fileName = string.Empty;
                // Types "41" and "101" have one document per supplier: with no configured
                // extension, "GeneralFile_S1.doc" is tried and "GeneralFile_S1.docx" used when the
                // first is absent, and the PDF becomes "GeneralFile_S1" plus
                // PurchasePDFFileNameExt. An absent document throws and ends the whole loop.
                if (Consts.GeneralFileType == "41" ||
                    Consts.GeneralFileType == "101")
                {
                    foreach (SupplierEvaluationResult supplier in suppliersList)
                    {
                        if (string.IsNullOrEmpty(Consts.BiddingFileNameExt))
                        {
                            fileName = "GeneralFile_" + supplier.SupplierId + ".doc";
                            if (!File.Exists(Path.Combine(Consts.EditPath, fileName)))
                            {
                                fileName = "GeneralFile_" + supplier.SupplierId + ".docx";
                            }
                        }
                        else
                        {
                            fileName = "GeneralFile_" + supplier.SupplierId + Consts.BiddingFileNameExt;
                        }
                        File.Copy(Path.Combine(Consts.EditPath, fileName), Path.Combine(bufferPath, fileName), true);
                        string pdfFileName = "GeneralFile_" + supplier.SupplierId + Consts.PurchasePDFFileNameExt;
                        ExportToPdf(Path.Combine(bufferPath, fileName), Path.Combine(bufferPath, pdfFileName));
                        if (File.Exists(Path.Combine(bufferPath, pdfFileName)))
                        {
                            File.Copy(Path.Combine(bufferPath, pdfFileName), Path.Combine(Consts.EditPath, pdfFileName), true);
                        }
                    }
                }
                else
                {
                    // Every other type has one GeneralFile document with Consts.BiddingFileNameExt
                    // and one GeneralFile PDF.
                    fileName = "GeneralFile" + Consts.BiddingFileNameExt;
                    File.Copy(Path.Combine(Consts.EditPath, fileName), Path.Combine(bufferPath, fileName), true);

                    string pdfFileName = "GeneralFile" + Consts.PurchasePDFFileNameExt;
                    ExportToPdf(Path.Combine(bufferPath, fileName), Path.Combine(bufferPath, pdfFileName));
                    if (File.Exists(Path.Combine(bufferPath, pdfFileName)))
                    {
                        File.Copy(Path.Combine(bufferPath, pdfFileName), Path.Combine(Consts.EditPath, pdfFileName), true);
                    }
                }

                // The scratch folder and its copies are removed once every document has been
                // handled.
                Directory.Delete(bufferPath, true);
                LogHelper.WriteLog("方法：ExportBiddingPDFFile，結束");
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
            }
        }

        public BidOpeningDetailInfo GetBidOpeningInfo()
        {
            string message = string.Empty;
            // Returns the bid opening details for the current stage ids; the service message is
            // not passed back.
            BidOpeningDetailInfo ret = _generalFileService.GetBidOpeningInfo(Consts.AccessToken, Consts.StageIds, ref message);
            return ret;
        }

        /// <summary>
        /// 压缩生成的字定义格式文件为可上传的传标文件
        /// </summary>
        public void Zipfiles(string destFileName)
        {
            // Packs the single-document edit folder for upload: the HTML text goes into
            // generalFileInfo.xml, the index is made to list the main document and notice file,
            // and the chosen files are copied flat into a new buffer folder and zipped there. The
            // zip path is that folder plus destFileName, and the folder is kept, reachable through
            // Consts.FilesBufferPath.
            List<string> fileNameList = new List<string>();

            #region 第2步：将生成公告信息xml文件拷贝到指定目录
            try
            {
                string pdfFileName = Path.Combine(Consts.EditPath, "GeneralFile" + Consts.PurchaseHTMFileNameExt);
                // An absent HTML file, or one under 50 characters, shows a message box and throws;
                // the catch below logs it and rethrows with a fixed text, so the caller always
                // gets an exception and nothing is zipped.
                if (!File.Exists(pdfFileName))
                {
                    System.Windows.Forms.MessageBox.Show("丢失公告html文件，点击编辑页面重新生成！");
                    throw new Exception("丢失公告html文件，点击编辑页面重新生成！");
                }

                FileStream reader = new FileStream(pdfFileName, FileMode.OpenOrCreate, FileAccess.Read);
                StreamReader sr = new StreamReader(reader, System.Text.Encoding.UTF8);
                string fileContent = sr.ReadToEnd();
                sr.Close();
                reader.Close();
                if (string.IsNullOrEmpty(fileContent) || fileContent.Count() < 50)
                {
                    System.Windows.Forms.MessageBox.Show("丢失公告html文件内容，点击编辑页面重新生成！");
                    throw new Exception("丢失公告html内容，点击编辑页面重新生成！");
                }
                // The HTML text goes into FileProps.FileContent through the explicit CData
                // conversion before FileProps is serialized.
                Consts.FileProps.FileContent = (CData)fileContent;

                string bullentinInfoFileName = Path.Combine(Consts.EditPath, "generalFileInfo.xml");
                XmlSerializerHelper.SerializerToFile<FileProps>(Consts.FileProps, bullentinInfoFileName);
                fileNameList.Add(bullentinInfoFileName);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("保存bulletinInfo.xml报错！", ex);
                throw new Exception("丢失公告html文件，点击编辑页面重新生成！");
            }
            #endregion

            #region 附件以及附件索引
            try
            {
                string bullentinInfoFileIndexFileName = Path.Combine(Consts.EditPath, "generalFileInfoFileIndex.xml");
                var indexs = new List<BulletinInfoFileIndexItem>();

                var bullentinInfoPdfFile = Path.Combine(Consts.EditPath, "GeneralFile" + Consts.PurchasePDFFileNameExt);
                var bullentinInfoDocFile = Path.Combine(Consts.EditPath, "GeneralFile" + Consts.BiddingFileNameExt);

                // With an index that has a general entry, the current GeneralFile document and PDF
                // are copied over that entry's GUID-named files and the index itself is not
                // rewritten. Otherwise a new general entry with a fresh GUID is created, a
                // NoticeFile entry is added when that document exists, and the index is saved.
                if (File.Exists(bullentinInfoFileIndexFileName))
                {
                    indexs = Manager.GetAppendixIndexList();
                    var item = ReadBulletinIndex();
                    if (item != null)
                    {
                        var f = Path.Combine(Consts.EditPath, item.FileName);
                        // The old copy is deleted first, so if the current GeneralFile document is
                        // absent the entry's file is gone rather than stale.
                        if (File.Exists(f)) File.Delete(f);
                        Manager.ImportDocument(bullentinInfoDocFile, item.FileName);
                        Manager.ImportDocument(bullentinInfoPdfFile, item.FileId + Consts.PurchasePDFFileNameExt);
                    }
                    else
                    {
                        item = new BulletinInfoFileIndexItem();
                        item.Name = Consts.TenderNo;
                        item.FileId = Guid().ToString();
                        item.FileExt = Consts.BiddingFileNameExt;
                        item.FileName = item.FileId + item.FileExt;
                        item.Type = "general";
                        Manager.ImportDocument(bullentinInfoPdfFile, item.FileId + Consts.PurchasePDFFileNameExt);
                        Manager.ImportDocument(bullentinInfoDocFile, item.FileName);

                        indexs.Add(item);

                        // The NoticeFile entry uses the file name without extension as FileId and
                        // Name and has type "NoticeFile", so the packing loop below adds its
                        // document but no PDF for it.
                        var noticeFilePath = Path.Combine(Consts.EditPath, "NoticeFile" + Consts.BiddingFileNameExt);
                        if(File.Exists(noticeFilePath))
                        {
                            indexs.Add(new BulletinInfoFileIndexItem
                            {
                                FileId = Path.GetFileNameWithoutExtension(noticeFilePath),
                                FileName = Path.GetFileName(noticeFilePath),
                                FileExt = Consts.BiddingFileNameExt,
                                Name = Path.GetFileNameWithoutExtension(noticeFilePath),
                                Type = "NoticeFile"
                            });
                        }

                        Manager.SaveAppendixIndexList(indexs);
                    }
                }
                else
                {
                    var item = new BulletinInfoFileIndexItem();
                    item.Name = Consts.TenderNo;
                    item.FileId = Guid().ToString();
                    item.FileExt = Consts.BiddingFileNameExt;
                    item.FileName = item.FileId + item.FileExt;
                    item.Type = "general";
                    Manager.ImportDocument(bullentinInfoPdfFile, item.FileId + Consts.PurchasePDFFileNameExt);
                    Manager.ImportDocument(bullentinInfoDocFile, item.FileName);
                    indexs.Add(item);

                    var noticeFilePath = Path.Combine(Consts.EditPath, "NoticeFile" + Consts.BiddingFileNameExt);
                    if (File.Exists(noticeFilePath))
                    {
                        indexs.Add(new BulletinInfoFileIndexItem
                        {
                            FileId = Path.GetFileNameWithoutExtension(noticeFilePath),
                            FileName = Path.GetFileName(noticeFilePath),
                            FileExt = Consts.BiddingFileNameExt,
                            Name = Path.GetFileNameWithoutExtension(noticeFilePath),
                            Type = "NoticeFile"
                        });
                    }
                    Manager.SaveAppendixIndexList(indexs);
                }

                // Lists the index and, for each entry, its document; the PDF named FileId plus
                // PurchasePDFFileNameExt is added only for general entries.
                if (File.Exists(bullentinInfoFileIndexFileName))
                {
                    fileNameList.Add(bullentinInfoFileIndexFileName);

                    indexs = Manager.GetAppendixIndexList();
                    if (indexs != null)
                    {
                        foreach (var item in indexs)
                        {
                            var docname = item.FileName;
                            if(item.Type.Equals("general"))
                            fileNameList.Add(Path.Combine(Consts.EditPath, item.FileId + Consts.PurchasePDFFileNameExt));//pdf文件名"GeneralFile" 转二进制流文件
                            fileNameList.Add(Path.Combine(Consts.EditPath, docname));//doc文件名"GeneralFiledoc"
                        }
                    }
                }

                // The plain GeneralFile document is packed too, beside its GUID-named copy;
                // "GeneralFiledoc" is the fallback name.
                var docPath = Path.Combine(Consts.EditPath, "GeneralFile" + Consts.BiddingFileNameExt);
                if (!File.Exists(docPath))
                {
                    docPath = Path.Combine(Consts.EditPath, "GeneralFiledoc");
                }
                if (File.Exists(docPath))
                {
                    fileNameList.Add(docPath);
                }

                // CopyFiles drops any listed path that does not exist, so listing a file that is
                // not there costs nothing.
                var filepath = Path.Combine(Consts.EditPath, "DocProps.xml");
                if (File.Exists(docPath))
                {
                    fileNameList.Add(filepath);
                }

                if (File.Exists(Path.Combine(Consts.EditPath, "BaseDataItems_WELRITEC.xml")))
                {
                    fileNameList.Add(Path.Combine(Consts.EditPath, "BaseDataItems_WELRITEC.xml"));
                }

                var htmfilefullname = "GeneralFile" + Consts.PurchaseHTMFileNameExt;
                var htmfilepath = Path.Combine(Consts.EditPath, htmfilefullname);
                if (File.Exists(htmfilepath))
                {
                    fileNameList.Add(htmfilepath);
                }

                // NoticeFile.pdf and NoticeFile.htm are packed by these fixed names whenever they
                // exist.
                var noticeFilepath = Path.Combine(Consts.EditPath, "NoticeFile.pdf");
                if (File.Exists(noticeFilepath))
                    fileNameList.Add(noticeFilepath);

                noticeFilepath = Path.Combine(Consts.EditPath, "NoticeFile.htm");
                if (File.Exists(noticeFilepath))
                    fileNameList.Add(noticeFilepath);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("保存bulletinInfoFileIndex.xml报错！", ex);
            }
            #endregion

            #region 第3步：将get放置到缓冲区
            // Each call makes a new buffer folder and records it in Consts.FilesBufferPath,
            // replacing the previous value; earlier buffer folders are not deleted here.
            Consts.FilesBufferPath = Consts.BufferPath + System.Guid.NewGuid().ToString("N");
            string currentBufferPath = Consts.FilesBufferPath;
            if (Directory.Exists(currentBufferPath))
            {
                Directory.Delete(currentBufferPath);
            }
            Directory.CreateDirectory(currentBufferPath);
            string fileName = "GeneralFile" + Consts.BiddingFileNameExt;

            // Files are copied flat by file name, so two listed paths with the same name end as
            // one file, the later one winning; the returned paths are what the zip receives.
            List<string> localFileNameList = CopyFiles(fileNameList, currentBufferPath);
            #endregion
            //压缩
            currentBufferPath += Path.DirectorySeparatorChar;
            // destFileName is a bare file name here and is placed inside the buffer folder; Export
            // instead takes a full destination path.
            destFileName = currentBufferPath + destFileName;
            ZipBiddingFiles(destFileName, localFileNameList);
        }

        /// <summary>
        /// Per-supplier variant for types that produce GeneralFile_&lt;SupplierId&gt; documents:
        /// generalFileInfo.xml holds a list of FileProps, one per supplier, each with its HTML
        /// content, type, relation id and supplier id. Index entries are matched by type "general"
        /// and SupplierId, reused or created per supplier, and the zip is built in a new buffer
        /// folder as in the single-document overload.
        /// </summary>
        public void Zipfiles(string destFileName, string generalFileType)
        {
            List<string> fileNameList = new List<string>();

            #region 第2步：将生成公告信息xml文件拷贝到指定目录
            try
            {
                List<FileProps> fileParamList = new List<FileProps>();
                foreach (SupplierEvaluationResult supplier in Manager.SuppliersList)
                {
                    string pdfFileName = Path.Combine(Consts.EditPath, "GeneralFile_" + supplier.SupplierId + Consts.PurchaseHTMFileNameExt);
                    FileStream reader = new FileStream(pdfFileName, FileMode.OpenOrCreate, FileAccess.Read);
                    StreamReader sr = new StreamReader(reader, System.Text.Encoding.UTF8);
                    CData fileContent = (CData)sr.ReadToEnd();
                    sr.Close();
                    reader.Close();
                    FileProps fileParam = new FileProps();
                    fileParam.FileType = Consts.GeneralFileType;
                    fileParam.RelationID = Consts.RelationID;
                    fileParam.FileContent = fileContent;
                    fileParam.SupplierId = supplier.SupplierId;
                    fileParamList.Add(fileParam);
                }

                string bullentinInfoFileName = Path.Combine(Consts.EditPath, "generalFileInfo.xml");
                // The file holds a list of FileProps, one per supplier, whereas the
                // single-document overload writes one FileProps.
                XmlSerializerHelper.SerializerToFile<List<FileProps>>(fileParamList, bullentinInfoFileName);
                fileNameList.Add(bullentinInfoFileName);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("保存generalFileInfo.xml报错！", ex);
            }
            #endregion

            #region 附件以及附件索引
            try
            {
                string bullentinInfoFileIndexFileName = Path.Combine(Consts.EditPath, "generalFileInfoFileIndex.xml");
                List<BulletinInfoFileIndexItem> indexs = new List<BulletinInfoFileIndexItem>();
                indexs = Manager.GetAppendixIndexList();

                string bullentinInfoPdfFile = string.Empty;
                string bullentinInfoDocFile = string.Empty;
                foreach (SupplierEvaluationResult supplier in Manager.SuppliersList)
                {
                    bullentinInfoPdfFile = Path.Combine(Consts.EditPath, "GeneralFile_" + supplier.SupplierId + Consts.PurchasePDFFileNameExt);
                    bullentinInfoDocFile = Path.Combine(Consts.EditPath, "GeneralFile_" + supplier.SupplierId + Consts.BiddingFileNameExt);

                    if (File.Exists(bullentinInfoFileIndexFileName))
                    {
                        // An entry found for this supplier keeps its GUID name, and its files are
                        // replaced with the supplier's current document and PDF; otherwise a new
                        // entry with a fresh GUID is created and filled the same way.
                        var item = indexs.FirstOrDefault(x => x.Type == "general" && x.SupplierId == supplier.SupplierId);
                        if (item != null)
                        {
                            var f = Path.Combine(Consts.EditPath, item.FileName);
                            if (File.Exists(f)) File.Delete(f);

                            Manager.ImportDocument(bullentinInfoDocFile, item.FileName);
                            Manager.ImportDocument(bullentinInfoPdfFile, item.FileId + Consts.PurchasePDFFileNameExt);
                        }
                        else
                        {
                            item = new BulletinInfoFileIndexItem();
                            item.Name = Consts.TenderNo;
                            item.FileId = Guid().ToString();
                            item.FileExt = Consts.BiddingFileNameExt;
                            item.FileName = item.FileId + item.FileExt;
                            item.Type = "general";
                            item.SupplierId = supplier.SupplierId;
                            Manager.ImportDocument(bullentinInfoPdfFile, item.FileId + Consts.PurchasePDFFileNameExt);
                            Manager.ImportDocument(File.Exists(bullentinInfoDocFile) ? bullentinInfoDocFile : bullentinInfoDocFile, item.FileName);

                            indexs.Add(item);
                        }
                    }
                    else
                    {
                        var item = new BulletinInfoFileIndexItem();
                        item.Name = Consts.TenderNo;
                        item.FileId = Guid().ToString();
                        item.FileExt = Consts.BiddingFileNameExt;
                        item.FileName = item.FileId + item.FileExt;
                        item.Type = "general";
                        item.SupplierId = supplier.SupplierId;
                        Manager.ImportDocument(bullentinInfoPdfFile, item.FileId + Consts.PurchasePDFFileNameExt);
                        Manager.ImportDocument(File.Exists(bullentinInfoDocFile) ? bullentinInfoDocFile : bullentinInfoDocFile, item.FileName);

                        indexs.Add(item);
                    }
                }

                // The index is saved after the loop in every case, so new per-supplier entries
                // persist even when an index already existed.
                Manager.SaveAppendixIndexList(indexs);
                if (File.Exists(bullentinInfoFileIndexFileName))
                {
                    fileNameList.Add(bullentinInfoFileIndexFileName);

                    indexs = Manager.GetAppendixIndexList();
                    if (indexs != null)
                    {
                        foreach (var item in indexs)
                        {
                            var docname = item.FileName;
                            if(item.Type.Equals("general")) fileNameList.Add(Path.Combine(Consts.EditPath, item.FileId + Consts.PurchasePDFFileNameExt));//pdf文件名"GeneralFile" 转二进制流文件
                            fileNameList.Add(Path.Combine(Consts.EditPath, docname));//doc文件名"GeneralFiledoc"
                        }
                    }
                }

                string filepath = Path.Combine(Consts.EditPath, "DocProps.xml");
                if (File.Exists(filepath))
                {
                    fileNameList.Add(filepath);
                }

                if (File.Exists(Path.Combine(Consts.EditPath, "BaseDataItems_WELRITEC.xml")))
                {
                    fileNameList.Add(Path.Combine(Consts.EditPath, "BaseDataItems_WELRITEC.xml"));
                }

                // Each supplier's plain document and HTML are packed beside the GUID-named copies
                // when they exist.
                foreach (SupplierEvaluationResult supplier in Manager.SuppliersList)
                {
                    string bullentinInfoDocFileExe = Path.Combine(Consts.EditPath, "GeneralFile_" + supplier.SupplierId + Consts.BiddingFileNameExt);
                    if (File.Exists(bullentinInfoDocFileExe))
                    {
                        fileNameList.Add(bullentinInfoDocFileExe);
                    }

                    string htmfilefullname = "GeneralFile_" + supplier.SupplierId + Consts.PurchaseHTMFileNameExt;
                    string htmfilepath = Path.Combine(Consts.EditPath, htmfilefullname);
                    if (File.Exists(htmfilepath))
                    {
                        fileNameList.Add(htmfilepath);
                    }
                } 
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("保存bulletinInfoFileIndex.xml报错！", ex);
            }
            #endregion

            #region 第3步：将get放置到缓冲区
            Consts.FilesBufferPath = Consts.BufferPath + System.Guid.NewGuid().ToString("N");
            string currentBufferPath = Consts.FilesBufferPath;
            if (Directory.Exists(currentBufferPath))
            {
                Directory.Delete(currentBufferPath);
            }
            Directory.CreateDirectory(currentBufferPath);
            string fileName = "GeneralFile" + Consts.BiddingFileNameExt;

            List<string> localFileNameList = CopyFiles(fileNameList, currentBufferPath);
            //压缩
            currentBufferPath += Path.DirectorySeparatorChar;
            destFileName = currentBufferPath + destFileName;
            ZipBiddingFiles(destFileName, localFileNameList);
            #endregion
        }

        public void ZipfilesCirculationSignature(string destFileName)
        {
            List<string> fileNameList = new List<string>();
            #region 第1步：获取公告文件相应的附件
            try
            {
                // Packs every top-level file in the edit folder except .egg files, compared
                // case-insensitively, into a zip in a new buffer folder recorded in
                // Consts.FilesBufferPath; subfolders are not included. A failure listing the
                // folder is logged and the zip is built from whatever was collected.
                string editPath = Consts.EditPath;
                DirectoryInfo root = new DirectoryInfo(Consts.EditPath);
                FileInfo[] files = root.GetFiles();
                foreach (FileInfo file in files)
                {
                    if (file.Extension.ToLower() != ".egg")
                    {
                        fileNameList.Add(file.FullName);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("压缩pdf等文件出错！", ex);
            }
            #endregion

            #region 第2步：将get放置到缓冲区
            Consts.FilesBufferPath = Consts.BufferPath + System.Guid.NewGuid().ToString("N");
            string currentBufferPath = Consts.FilesBufferPath;
            if (Directory.Exists(currentBufferPath))
            {
                Directory.Delete(currentBufferPath);
            }
            Directory.CreateDirectory(currentBufferPath);

            string fileName = "GeneralFile" + Consts.BiddingFileNameExt;
            List<string> localFileNameList = CopyFiles(fileNameList, currentBufferPath);
            currentBufferPath += Path.DirectorySeparatorChar;
            destFileName = currentBufferPath + destFileName;
            ZipBiddingFiles(destFileName, localFileNameList);
            #endregion
        }
        #endregion


        #region 6.反编译传标文件
        /// <summary>
        /// 保存公告文件中，附录文件的索引列表
        /// </summary>
        public void SaveAppendixIndexList(List<BulletinInfoFileIndexItem> list)
        {
            // Overwrites the whole index with the given list under the root element
            // "generalFileList", which GetAppendixIndexList expects.
            string fileName = Path.Combine(Consts.EditPath, "generalFileInfoFileIndex.xml");
            XmlSerializerHelper.SerializerToFile<List<BulletinInfoFileIndexItem>>(list, "generalFileList", fileName);
        }
        #endregion
        
        #region 拷文件
        /// <summary>
        /// 拷贝文件.
        /// </summary>
        /// <param name="srcDir">当前物理路径</param>
        /// <param name="tgtDir">目标物理路径</param>
        public void CopyDirectory(string srcDir, string tgtDir)
        {
            // Recursively copies files and subfolders, overwriting files of the same name and
            // creating the target tree as needed.
            System.IO.DirectoryInfo source = new DirectoryInfo(srcDir);
            System.IO.DirectoryInfo target = new DirectoryInfo(tgtDir);

            // Refuses a target inside the source, which would otherwise be copied into itself
            // recursively. The same folder is refused too, but not a sibling whose path merely
            // starts with the source text, such as ...\data2 for ...\data. This runs before the
            // source is checked, and a missing source then returns silently.
            if ((target.FullName.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar).StartsWith(source.FullName.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar, StringComparison.CurrentCultureIgnoreCase))
            {
                throw new Exception("父目录不能拷贝到子目录！");
            }

            if (!source.Exists)
            {
                return;
            }

            if (!target.Exists)
            {
                target.Create();
            }

            System.IO.FileInfo[] files = source.GetFiles();

            for (int i = 0; i < files.Length; i++)
            {
                // Paths are joined with a literal backslash, so this relies on Windows separators.
                File.Copy(files[i].FullName, target.FullName + @"\" + files[i].Name, true);
            }

            System.IO.DirectoryInfo[] dirs = source.GetDirectories();

            for (int j = 0; j < dirs.Length; j++)
            {
                CopyDirectory(dirs[j].FullName, target.FullName + @"\" + dirs[j].Name);
            }
        }

        private List<string> CopyFiles(List<string> fileNameList, string currentBufferPath)
        {
            // Copies each listed file or folder into currentBufferPath under its own name and
            // returns the new paths in list order; a folder is copied whole through CopyDirectory,
            // and paths that exist as neither are skipped without a log entry.
            List<string> ret = new List<string>();
            foreach (string fileName in fileNameList)
            {
                string localFileName = "";
                if (Directory.Exists(fileName))
                {
                    string localPath = Path.Combine(currentBufferPath, Path.GetFileName(fileName));
                    CopyDirectory(fileName, localPath);
                    localFileName = localPath;
                }
                else if (File.Exists(fileName))
                {
                    string fileNameChild = Path.GetFileName(fileName);
                    localFileName = Path.Combine(currentBufferPath, fileNameChild);
                    File.Copy(fileName, localFileName, true);
                }
                else
                {
                    continue;
                }
                ret.Add(localFileName);
            }
            return ret;
        }

        /// <summary>
        /// 将文件集拷贝到目标目录中
        /// </summary>
        /// <param name="sourcePath">生成公告文件存放路径</param>
        /// <param name="destPath">需要上传的压缩文件临时存放路径</param>
        /// <returns></returns>
        private bool CopyFiles(string sourcePath, string destPath)
        {
            // Copies every top-level file of sourcePath into destPath without overwriting, so an
            // existing target file throws out of the method. A file named exactly GeneralFile plus
            // an extension sets Consts.BiddingFileNameExt: "GeneralFile.docx" gives ".docx", while
            // "GeneralFile_S1.doc" starts with GeneralFile but does not count.
            bool ret = false;

            string[] fileNames = Directory.GetFiles(sourcePath); //获取路径下所有的文件 不包括路径

            foreach (string currentFileName in fileNames)
            {
                if (!File.Exists(currentFileName))
                {
                    continue;
                }
                string fileName = Path.GetFileName(currentFileName);
                if (fileName.StartsWith("GeneralFile"))
                {
                    string biddingExt = Path.GetExtension(fileName);
                    if (fileName.Equals("GeneralFile" + biddingExt))
                        Consts.BiddingFileNameExt = biddingExt;
                }
                string destFileName = Path.Combine(destPath, fileName);
                File.Copy(currentFileName, destFileName);
            }
            ret = true;
            return ret;
        }

        private bool CopyFiles(string sourcePath, string destPath, bool isCopyDataItem)
        {
            // Same copy with overwrite and with BaseDataItems_WELRITEC.xml optional; errors are
            // logged and true is returned even then, so the result says nothing about success.
            bool ret = false;
            try
            {
                string[] fileNames = Directory.GetFiles(sourcePath);//获取路径下所有的文件 不包括路径
                foreach (string currentFileName in fileNames)
                {
                    if (!File.Exists(currentFileName))
                    {
                        continue;
                    }
                    string fileName = Path.GetFileName(currentFileName);
                    if (fileName.StartsWith("GeneralFile"))
                    {
                        string biddingExt = Path.GetExtension(fileName);
                        if (fileName.Equals("GeneralFile" + biddingExt))
                            Consts.BiddingFileNameExt = biddingExt;
                    }

                    string destFileName = Path.Combine(destPath, fileName);
                    // With isCopyDataItem false, BaseDataItems_WELRITEC.xml stays behind; the
                    // extension check above still runs for it.
                    if (!isCopyDataItem && fileName.Equals("BaseDataItems_WELRITEC.xml"))
                    {
                        continue;
                    }
                    File.Copy(currentFileName, destFileName, true);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
            }
            ret = true;
            return ret;
        }

        /// <summary>
        /// 压缩中间文件
        /// </summary>
        /// <param name="fileFullName">压缩文件全路径（压缩文件名)</param>
        /// <param name="fileNameList">需要压缩的文件列表</param>
        public void ZipBiddingFiles(string fileFullName, List<string> fileNameList)
        {
            ZipFile zip = new ZipFile();
            zip.ZipFiles(fileNameList, fileFullName);
        }
        #endregion

        #region 解压数据包.

        /// <summary>
        /// 解压数据包.
        /// </summary>
        /// <param name="fileFullName"></param>
        /// <param name="destPath"></param>
        public void UnZipFiles(string fileFullName, string destPath)
        {
            UnZipFile unZip = new UnZipFile();
            // UnZip takes a two-element array: the archive path first, then the destination
            // folder.
            unZip.UnZip(new string[] { fileFullName, destPath });
        }

        public static string WriteFile(string FilePath)
        {
            // Reads a UTF-8 text file whose path MapPath resolves against the current web request,
            // so it depends on System.Web.HttpContext.Current. On a read failure the message is
            // written to the response and the response is ended.
            System.Text.Encoding code = System.Text.Encoding.GetEncoding("utf-8");
            string context = System.Web.HttpContext.Current.Server.MapPath(FilePath);

            string str1 = "";
            System.IO.StreamReader sr = null;
            try
            {
                sr = new System.IO.StreamReader(context, code);
                str1 = sr.ReadToEnd();
            }
            catch (Exception ex)
            {
                System.Web.HttpContext.Current.Response.Write(ex.Message);
                System.Web.HttpContext.Current.Response.End();
                sr.Close();
            }
            finally
            {
                sr.Close();
            }
            return str1;
        }
        #endregion

        #region 导出招标文件的数据项dll
        /// <summary>
        /// Same packaging as the single-document Zipfiles, but destFileName is the full zip path
        /// and the buffer folder is deleted afterwards. FileProps.FileType defaults to "01" when
        /// empty. There is no HTML size check, and a failure writing generalFileInfo.xml is only
        /// logged, so the zip is then built without it.
        /// </summary>
        public void Export(string destFileName)
        {
            List<string> fileNameList = new List<string>();

            #region 第2步：将生成公告信息xml文件拷贝到指定目录
            try
            {
                if (string.IsNullOrEmpty(Consts.FileProps.FileType))
                    Consts.FileProps.FileType = "01";
                // A null RelationID becomes an empty string before FileProps is serialized.
                if (string.IsNullOrEmpty(Consts.FileProps.RelationID))
                    Consts.FileProps.RelationID = string.Empty;
                string pdfFileName = Path.Combine(Consts.EditPath, "GeneralFile" + Consts.PurchaseHTMFileNameExt);
                FileStream reader = new FileStream(pdfFileName, FileMode.OpenOrCreate, FileAccess.Read);
                StreamReader sr = new StreamReader(reader, System.Text.Encoding.UTF8);
                CData fileContent = (CData)sr.ReadToEnd();
                sr.Close();
                reader.Close();
                Consts.FileProps.FileContent = fileContent;

                string bullentinInfoFileName = Path.Combine(Consts.EditPath, "generalFileInfo.xml");
                XmlSerializerHelper.SerializerToFile<FileProps>(Consts.FileProps, bullentinInfoFileName);
                fileNameList.Add(bullentinInfoFileName);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("保存generalFileInfo.xml报错！", ex);
            }
            #endregion

            #region 附件以及附件索引
            try
            {
                string bullentinInfoFileIndexFileName = Path.Combine(Consts.EditPath, "generalFileInfoFileIndex.xml");
                var indexs = new List<BulletinInfoFileIndexItem>();

                var bullentinInfoPdfFile = Path.Combine(Consts.EditPath, "GeneralFile" + Consts.PurchasePDFFileNameExt);
                var bullentinInfoDocFile = Path.Combine(Consts.EditPath, "GeneralFile" + Consts.BiddingFileNameExt);
                if (File.Exists(bullentinInfoFileIndexFileName))
                {
                    indexs = Manager.GetAppendixIndexList();
                    var item = ReadBulletinIndex();
                    if (item != null)
                    {
                        var f = Path.Combine(Consts.EditPath, item.FileName);
                        if (File.Exists(f)) File.Delete(f);
                        Manager.ImportDocument(bullentinInfoDocFile, item.FileName);
                        Manager.ImportDocument(bullentinInfoPdfFile, item.FileId + Consts.PurchasePDFFileNameExt);
                    }
                    else
                    {
                        item = new BulletinInfoFileIndexItem();
                        item.Name = Consts.TenderNo;
                        item.FileId = Guid().ToString();
                        item.FileExt = Consts.BiddingFileNameExt;
                        item.FileName = item.FileId + item.FileExt;
                        item.Type = "general";
                        Manager.ImportDocument(bullentinInfoPdfFile, item.FileId + Consts.PurchasePDFFileNameExt);
                        Manager.ImportDocument(bullentinInfoDocFile, item.FileName);

                        indexs.Add(item);

                        var noticeFilePath = Path.Combine(Consts.EditPath, "NoticeFile" + Consts.BiddingFileNameExt);
                        if (File.Exists(noticeFilePath))
                        {
                            indexs.Add(new BulletinInfoFileIndexItem
                            {
                                FileId = Path.GetFileNameWithoutExtension(noticeFilePath),
                                FileName = Path.GetFileName(noticeFilePath),
                                FileExt = Consts.BiddingFileNameExt,
                                Name = Path.GetFileNameWithoutExtension(noticeFilePath),
                                Type = "NoticeFile"
                            });
                        }
                        Manager.SaveAppendixIndexList(indexs);
                    }
                }
                else
                {
                    var item = new BulletinInfoFileIndexItem();
                    item.Name = Consts.TenderNo;
                    item.FileId = Guid().ToString();
                    item.FileExt = Consts.BiddingFileNameExt;
                    item.FileName = item.FileId + item.FileExt;
                    item.Type = "general";
                    Manager.ImportDocument(bullentinInfoPdfFile, item.FileId + Consts.PurchasePDFFileNameExt);
                    Manager.ImportDocument(bullentinInfoDocFile, item.FileName);
                    indexs.Add(item);

                    var noticeFilePath = Path.Combine(Consts.EditPath, "NoticeFile" + Consts.BiddingFileNameExt);
                    if (File.Exists(noticeFilePath))
                    {
                        indexs.Add(new BulletinInfoFileIndexItem
                        {
                            FileId = Path.GetFileNameWithoutExtension(noticeFilePath),
                            FileName = Path.GetFileName(noticeFilePath),
                            FileExt = Consts.BiddingFileNameExt,
                            Name = Path.GetFileNameWithoutExtension(noticeFilePath),
                            Type = "NoticeFile"
                        });
                    }

                    Manager.SaveAppendixIndexList(indexs);
                }

                if (File.Exists(bullentinInfoFileIndexFileName))
                {
                    fileNameList.Add(bullentinInfoFileIndexFileName);

                    indexs = Manager.GetAppendixIndexList();
                    if (indexs != null)
                    {
                        foreach (var item in indexs)
                        {
                            var docname = item.FileName;
                            if (item.Type.Equals("general"))
                                fileNameList.Add(Path.Combine(Consts.EditPath, item.FileId + Consts.PurchasePDFFileNameExt));//pdf文件名"GeneralFile" 转二进制流文件                            
                            fileNameList.Add(Path.Combine(Consts.EditPath, docname));//doc文件名"GeneralFiledoc"
                        }
                    }
                }

                var docPath = Path.Combine(Consts.EditPath, "GeneralFile" + Consts.BiddingFileNameExt);
                if (!File.Exists(docPath))
                {
                    docPath = Path.Combine(Consts.EditPath, "GeneralFiledoc");
                }
                if (File.Exists(docPath))
                {
                    fileNameList.Add(docPath);
                }

                var filepath = Path.Combine(Consts.EditPath, "DocProps.xml");
                if (File.Exists(docPath))
                {
                    fileNameList.Add(filepath);
                }

                if (File.Exists(Path.Combine(Consts.EditPath, "BaseDataItems_WELRITEC.xml")))
                {
                    fileNameList.Add(Path.Combine(Consts.EditPath, "BaseDataItems_WELRITEC.xml"));
                }

                var htmfilefullname = "GeneralFile" + Consts.PurchaseHTMFileNameExt;
                var htmfilepath = Path.Combine(Consts.EditPath, htmfilefullname);
                if (File.Exists(htmfilepath))
                {
                    fileNameList.Add(htmfilepath);
                }

                var noticeFilepath = Path.Combine(Consts.EditPath, "NoticeFile.pdf");
                if (File.Exists(noticeFilepath))
                    fileNameList.Add(noticeFilepath);

                noticeFilepath = Path.Combine(Consts.EditPath, "NoticeFile.htm");
                if (File.Exists(noticeFilepath))
                    fileNameList.Add(noticeFilepath);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("保存bulletinInfoFileIndex.xml报错！", ex);
            }
            #endregion

            string currentBufferPath = Consts.BufferPath + System.Guid.NewGuid().ToString("N");
            if (Directory.Exists(currentBufferPath))
            {
                Directory.Delete(currentBufferPath);
            }
            Directory.CreateDirectory(currentBufferPath);
            string fileName = "GeneralFile" + Consts.BiddingFileNameExt;
            List<string> localFileNameList = CopyFiles(fileNameList, currentBufferPath);
            // The zip is written straight to destFileName, and the buffer folder is then removed
            // together with its copies.
            ZipBiddingFiles(destFileName, localFileNameList);
            Directory.Delete(currentBufferPath, true);
        }

        /// <summary>
        /// Per-supplier export: indexes and packs each supplier's GeneralFile_&lt;SupplierId&gt;
        /// files as the per-supplier Zipfiles does, but writes the zip to the full path
        /// destFileName and deletes the buffer folder afterwards.
        /// </summary>
        public void Export(string destFileName, string generalFileType)
        {
            List<string> fileNameList = new List<string>();
            #region 第2步：将生成公告信息xml文件拷贝到指定目录
            try
            {
                if (string.IsNullOrEmpty(Consts.FileProps.FileType))
                    Consts.FileProps.FileType = "01";
                if (string.IsNullOrEmpty(Consts.FileProps.RelationID))
                    Consts.FileProps.RelationID = string.Empty;

                List<FileProps> fileParamList = new List<FileProps>();
                foreach (SupplierEvaluationResult supplier in Manager.SuppliersList)
                {
                    string pdfFileName = Path.Combine(Consts.EditPath, "GeneralFile_" + supplier.SupplierId + Consts.PurchaseHTMFileNameExt);
                    FileStream reader = new FileStream(pdfFileName, FileMode.OpenOrCreate, FileAccess.Read);
                    StreamReader sr = new StreamReader(reader, System.Text.Encoding.UTF8);
                    CData fileContent = (CData)sr.ReadToEnd();
                    sr.Close();
                    reader.Close();
                    FileProps fileParam = new FileProps();
                    fileParam.FileType = Consts.GeneralFileType;
                    fileParam.RelationID = Consts.RelationID;
                    fileParam.FileContent = fileContent;
                    fileParam.SupplierId = supplier.SupplierId;
                    fileParamList.Add(fileParam);
                }

                string bullentinInfoFileName = Path.Combine(Consts.EditPath, "generalFileInfo.xml");
                XmlSerializerHelper.SerializerToFile<FileProps>(Consts.FileProps, bullentinInfoFileName);
                fileNameList.Add(bullentinInfoFileName);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("保存generalFileInfo.xml报错！", ex);
            }
            #endregion

            #region 附件以及附件索引
            try
            {
                string bullentinInfoFileIndexFileName = Path.Combine(Consts.EditPath, "generalFileInfoFileIndex.xml");
                List<BulletinInfoFileIndexItem> indexs = new List<BulletinInfoFileIndexItem>();
                indexs = Manager.GetAppendixIndexList();

                string bullentinInfoPdfFile = string.Empty;
                string bullentinInfoDocFile = string.Empty;
                foreach (SupplierEvaluationResult supplier in Manager.SuppliersList)
                {
                    bullentinInfoPdfFile = Path.Combine(Consts.EditPath, "GeneralFile_" + supplier.SupplierId + Consts.PurchasePDFFileNameExt);
                    bullentinInfoDocFile = Path.Combine(Consts.EditPath, "GeneralFile_" + supplier.SupplierId + Consts.BiddingFileNameExt);

                    if (File.Exists(bullentinInfoFileIndexFileName))
                    {
                        var item = indexs.FirstOrDefault(x => x.Type == "general" && x.SupplierId == supplier.SupplierId);
                        if (item != null)
                        {
                            var f = Path.Combine(Consts.EditPath, item.FileName);
                            if (File.Exists(f)) File.Delete(f);

                            Manager.ImportDocument(bullentinInfoDocFile, item.FileName);
                            Manager.ImportDocument(bullentinInfoPdfFile, item.FileId + Consts.PurchasePDFFileNameExt);
                        }
                        else
                        {
                            item = new BulletinInfoFileIndexItem();
                            item.Name = Consts.TenderNo;
                            item.FileId = Guid().ToString();
                            item.FileExt = Consts.BiddingFileNameExt;
                            item.FileName = item.FileId + item.FileExt;
                            item.Type = "general";
                            item.SupplierId = supplier.SupplierId;
                            Manager.ImportDocument(bullentinInfoPdfFile, item.FileId + Consts.PurchasePDFFileNameExt);
                            Manager.ImportDocument(File.Exists(bullentinInfoDocFile) ? bullentinInfoDocFile : bullentinInfoDocFile, item.FileName);

                            indexs.Add(item);
                        }
                    }
                    else
                    {
                        var item = new BulletinInfoFileIndexItem();
                        item.Name = Consts.TenderNo;
                        item.FileId = Guid().ToString();
                        item.FileExt = Consts.BiddingFileNameExt;
                        item.FileName = item.FileId + item.FileExt;
                        item.Type = "general";
                        item.SupplierId = supplier.SupplierId;
                        Manager.ImportDocument(bullentinInfoPdfFile, item.FileId + Consts.PurchasePDFFileNameExt);
                        Manager.ImportDocument(File.Exists(bullentinInfoDocFile) ? bullentinInfoDocFile : bullentinInfoDocFile, item.FileName);

                        indexs.Add(item);
                    }
                }

                Manager.SaveAppendixIndexList(indexs);
                if (File.Exists(bullentinInfoFileIndexFileName))
                {
                    fileNameList.Add(bullentinInfoFileIndexFileName);

                    indexs = Manager.GetAppendixIndexList();
                    if (indexs != null)
                    {
                        foreach (var item in indexs)
                        {
                            var docname = item.FileName;
                            if (item.Type.Equals("general")) fileNameList.Add(Path.Combine(Consts.EditPath, item.FileId + Consts.PurchasePDFFileNameExt));//pdf文件名"GeneralFile" 转二进制流文件
                            fileNameList.Add(Path.Combine(Consts.EditPath, docname));//doc文件名"GeneralFiledoc"
                        }
                    }
                }

                string filepath = Path.Combine(Consts.EditPath, "DocProps.xml");
                if (File.Exists(filepath))
                {
                    fileNameList.Add(filepath);
                }

                if (File.Exists(Path.Combine(Consts.EditPath, "BaseDataItems_WELRITEC.xml")))
                {
                    fileNameList.Add(Path.Combine(Consts.EditPath, "BaseDataItems_WELRITEC.xml"));
                }

                foreach (SupplierEvaluationResult supplier in Manager.SuppliersList)
                {
                    string bullentinInfoDocFileExe = Path.Combine(Consts.EditPath, "GeneralFile_" + supplier.SupplierId + Consts.BiddingFileNameExt);
                    if (File.Exists(bullentinInfoDocFileExe))
                    {
                        fileNameList.Add(bullentinInfoDocFileExe);
                    }

                    string htmfilefullname = "GeneralFile_" + supplier.SupplierId + Consts.PurchaseHTMFileNameExt;
                    string htmfilepath = Path.Combine(Consts.EditPath, htmfilefullname);
                    if (File.Exists(htmfilepath))
                    {
                        fileNameList.Add(htmfilepath);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("保存bulletinInfoFileIndex.xml报错！", ex);
            }
            #endregion

            string currentBufferPath = Consts.BufferPath + System.Guid.NewGuid().ToString("N");
            if (Directory.Exists(currentBufferPath))
            {
                Directory.Delete(currentBufferPath);
            }
            Directory.CreateDirectory(currentBufferPath);
            string fileName = "GeneralFile" + Consts.BiddingFileNameExt;
            List<string> localFileNameList = CopyFiles(fileNameList, currentBufferPath);
            ZipBiddingFiles(destFileName, localFileNameList);
            Directory.Delete(currentBufferPath, true);
        }
        #endregion


        public bool CopyDocModifyBookmarkName(Document document, int PackCount, List<string> PackNums)
        {
            // Copies bookmark content for the extra packs: with PackCount 3 and PackNums
            // ["1","2","3"], the first entry is removed from the caller's list, leaving ["2","3"],
            // and WordHelper is asked for 2 copies. One pack or a null document returns false and
            // leaves the list untouched.
            if (PackCount <= 1)
                return false;
            if (document == null)
                return false;
            PackNums.RemoveAt(0);
            return WordHelper.CopyBookmarkContentToDocument(document, PackCount - 1, PackNums);
        }

        #region 文档保护

        /// <summary>
        /// 文档保护
        /// </summary>
        /// <param name="document">文档对象</param>
        /// <returns>是否已保护</returns>
        public bool HasProtected(Document document)
        {
            return ExOffice.HasProtected(document);
        }

        /// <summary>
        /// 锁定文档
        /// </summary>
        /// <param name="allDocument"></param>
        public void LockWord(Document allDocument)
        {
            // Applies read-only protection only to an unprotected document, so calling it twice
            // changes nothing.
            if (!ExOffice.HasProtected(allDocument))
            {
                ExOffice.ProtectionDocumentByOnlyReading(allDocument);
            }
        }

        public void BatchUpdateDataItems(Selection Sel, Document document)
        {
            // Entry point for editor tracking: it returns at once while any of the four flags is
            // set, so nested calls made while tracking is under way are ignored. It stores the
            // document in _document before UpdateDataItemValue, which reads it.
            if (isBatchUpdateDataItem || isDoUpdateDataItemValue || isGetSelectionEditorLeft || isHasEditorAtPostion){
                return;
            }

            //闭锁同步更新数据项
            isBatchUpdateDataItem = true;
            try
            {
                WordHelper.CheckAll(Sel);

                _document = document;
                UpdateDataItemValue(Sel);
            }
            finally { isBatchUpdateDataItem = false; }
        }

        private void UpdateDataItemValue(Selection Sel)
        {
            // Runs on each selection change. If the caret is still in the remembered editor region
            // nothing happens. When it has left one, that region's text is compared with the text
            // recorded on entry; a change is written through the bookmark at that position and
            // announced by SynchroDataItemValue. Then the current region, or -1, and its text are
            // remembered. Early returns pass through finally, which clears the flag.
            if (isDoUpdateDataItemValue || isGetSelectionEditorLeft || isHasEditorAtPostion){
                return;
            }
            
            //闭锁更新数据项
            isDoUpdateDataItemValue = true;
            try
            {
                #region 更新前一位置
                try
                {
                    int editorLeft = GetSelectionEditorOfLeft(Sel);
                    if (editorLeft == currEditorLeft)
                    {
                        return;
                    }

                    // Only a region remembered by the previous call is checked; if no editor
                    // remains at its offset, tracking resets to -1 without an update.
                    if (currEditorLeft > -1)
                    {
                        if (!IsHaveEditorAtPostion(currEditorLeft, Sel))
                        {
                            currEditorLeft = -1;
                            return;
                        }
     
                        string editorText = GetDocPositionEditorText(Sel, currEditorLeft);
                        if (editorText != oldEditorValue)
                        {
                            var range = GetDocPositionBookmark(Sel, currEditorLeft);
                            if (range == null)
                            {
                                currEditorLeft = -1;
                                return;
                            }
                            // Trims the bookmark range to the new text length, measured from its
                            // start, so the update covers exactly the edited text.
                            range.End = range.Start + editorText.Length;
                            UpdateDataItemByBookmark(editorText, range);

                            // The data item id is the part of the bookmark name between the first
                            // and second underscores: a name like "X_projectName_1" gives
                            // "projectName". A name without a second underscore throws, and the
                            // catch below only logs it.
                            string dataItemId = range.Name.Remove(0, range.Name.IndexOf('_') + 1);
                            dataItemId = dataItemId.Substring(0, dataItemId.IndexOf('_'));
                            if (SynchroDataItemValue != null)
                            {
                                SynchroDataItemValue(dataItemId, editorText.Trim());
                            }
                        }
                    }

                    // 获取当前编辑器内容
                    currEditorLeft = GetSelectionEditorOfLeft(Sel);
                    // With no editor under the caret the remembered text is cleared, so entering a
                    // region later starts a fresh comparison.
                    if (currEditorLeft == -1) {
                        oldEditorValue = "";
                    };
                    if (currEditorLeft > -1)
                    {
                        oldEditorValue = GetDocPositionEditorText(Sel, currEditorLeft);
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                }
                #endregion
            }
            finally
            {
                isDoUpdateDataItemValue = false;
            }
        }

        /// <summary>
        /// 获取文档当前编辑器文本
        /// </summary>
        /// <param name="position"></param>
        /// <returns></returns>
        private string GetDocPositionEditorText(Selection Sel, int position)
        {
            // The assertion is compiled only into debug builds; release builds do not check
            // position here.
            Debug.Assert(position > -1, "参数\"position\"应该大于等于0！");
            try
            {
                // Finds the region's end by growing a range from position one character at a time
                // while it still reports an editor, one COM call per character; the last end that
                // still did is endPos - 1. The text is returned through
                // ExOffice.FilterSpecialCharacters, and a position with no editor gives an empty
                // string.
                int endPos = position;
                object start, end;
                while (true)
                {
                    start = position;
                    end = endPos;
                    var t = _document.Range(ref start, ref end);
                    if (t.Editors.Count > 0)
                    {
                        endPos++;
                    }
                    else { break; }
                }

                if (_document.Range(ref start, ref start).Editors.Count > 0)
                {
                    end = endPos - 1;
                    string editorText = ExOffice.FilterSpecialCharacters(_document.Range(ref start, ref end).Text);
                    return editorText;
                }
                return "";
            }
            finally { }
        }

        private int GetSelectionEditorOfLeft(Selection Sel)
        {
            // Returns -2 when called while already running, -1 when the selection touches no
            // editor, otherwise the start offset of the selection's first editor, since COM
            // collections count from 1.
            if (isGetSelectionEditorLeft){
                return -2;
            }

            //闭锁，检索数据项超时
            isGetSelectionEditorLeft = true;
            try
            {
                if (Sel.Editors.Count > 0)
                {
                    //增加范围限制，检索超时
                    object start = 1;
                    Editor t = null;
                    try
                    {
                        t = Sel.Editors.Item(ref start);//此处会向前搜索光标位置，当前编辑器顶格或在文档开始位置空白时会异常
                    }
                    catch
                    {
                        //此处如果是文档开始，向前移动光标位置一格
                        if (_currSel == Sel.Start - 1)
                            return _currStart;
                        // The selection start is moved back one character to read the editor
                        // there, and the finally below moves it forward again. The shifted start
                        // and the offset found are cached, so a second failure at the same caret
                        // place returns the cached offset without moving the selection.
                        _currSel = Sel.Start - 1;
                        Sel.Start = Sel.Start - 1;
                        t = Sel.Editors.Item(ref start);
                        try
                        {
                            _currStart = t.Range.Start;
                            return t.Range.Start;
                        }
                        finally
                        {
                            Sel.Start = Sel.Start + 1;
                        }
                    }
                    return t.Range.Start;
                }
            }
            finally { isGetSelectionEditorLeft = false; }

            return -1;
        }

        private bool IsHaveEditorAtPostion(int position, Selection Sel)
        {
            // Checks whether a collapsed range at position lies in an editor; it returns false
            // when called reentrantly or when Word throws, and such an error is logged.
            if (isHasEditorAtPostion){
                return false;
            }

            //闭锁，检索数据项超时，
            isHasEditorAtPostion = true;
            try
            {
                object start = position;
                var r = _document.Range(ref start, ref start);
                if (r.Editors.Count > 0)
                {
                    //增加范围限制，检索超时
                    try
                    {
                        return true;
                    }
                    catch
                    {
                        return false;
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
                return false;
            }
            finally
            {
                isHasEditorAtPostion = false;
            }
        }

        #endregion

        /// <summary>
        /// 解锁部分Word文件
        /// </summary>
        public bool IsHaveUnLockPartWord(Selection sel)
        {
            return IsHaveUnlockBookmark(sel);
        }

        /// <summary>
        /// 设置DocProt文件信息
        /// </summary>
        public void SetDocProps()
        {
            // Updates DocProps.xml in the edit folder. A new file gets a fresh GUID, project and
            // pack codes, version, and the current template's name and MD5. An existing file keeps
            // its other fields, such as Guid and UrlStart, gets refreshed codes and version, and
            // gets new template values only when an MD5 was computed, so an absent template file
            // keeps the recorded template. StageType is set in both cases.
            var docPropsFile = Path.Combine(Consts.EditPath, "DocProps.xml");
            var docModel = string.Empty;
            if (!string.IsNullOrEmpty(Manager.CurrentTemplateFile)) docModel = Path.GetDirectoryName(Manager.CurrentTemplateFile);
            var docFileName = Path.GetFileNameWithoutExtension(Manager.CurrentTemplateFile);
             
            var md5 = string.Empty;
            // Errors while hashing the template are ignored and leave md5 empty.
            try
            {
                if (File.Exists(Manager.CurrentTemplateFile)) md5 = FileUtil.CretaeMD5(Manager.CurrentTemplateFile);                
            }
            catch { }

            DocProps props = null;
            if (!File.Exists(docPropsFile))
            {
                props = new DocProps();
                props.Guid = System.Guid.NewGuid().ToString("N");
                props.PrjCode = Consts.TenderNo;
                props.PackCode = Consts.PackCodes;
                props.AppVersion = AssemblyVersion;
                props.Template = docFileName;
                props.TemplateMD5 = md5;
            }
            else
            {
                props = XmlSerializerHelper.DeserializerFromFile<DocProps>(docPropsFile);
                props.PrjCode = Consts.TenderNo;
                props.PackCode = Consts.PackCodes;
                props.AppVersion = AssemblyVersion;
                if(!string.IsNullOrEmpty(md5))
                {
                    props.Template = docFileName;
                    props.TemplateMD5 = md5;
                }
            }

            props.StageType = Consts.StageType;

            XmlSerializerHelper.SerializerToFile<DocProps>(props, docPropsFile);
        }

        public void SetBulletinInfoFile()
        {
            // Same write as InitBulletinInfoFile, replacing generalFileInfo.xml in the edit
            // folder.
            string bullentinInfoFile = Path.Combine(Consts.EditPath, "generalFileInfo.xml");
            XmlSerializerHelper.SerializerToFile<BulletinItemList>(Consts.BulletinItemList, bullentinInfoFile);
        }



        #region 数据项合成/解析操作
        //获取生成gxtg文件的模板文件
        public TemplateInfo CurrentTemplate { set; get; }

        //当前系统使用的模板文件
        public string CurrentTemplateFile
        {
            get
            {
                return currentTemplateFile;
            }
            set
            {
                currentTemplateFile = value;
            }
        }

        public DocProps DocPropsInfo
        {
            get
            {
                // Loads from the edit folder on first read; when the file is absent it returns
                // null and tries again on the next read.
                if (docPropsInfo == null)
                {
                    docPropsInfo = GetDocProps();
                }
                return docPropsInfo;
            }
            set { docPropsInfo = value; }
        }

        public EditStatus CurrentEditStatus { get; set; }

        public DocProps GetDocProps()
        {
            // Passes the edit folder itself, the directory of EditPath\DocProps.xml, to the
            // overload, which returns null when the file is absent.
            string docPropsFile = Path.Combine(Consts.EditPath, "DocProps.xml");
            return GetDocProps(Path.GetDirectoryName(docPropsFile));
        }

        public DocProps GetDocProps(string path)
        {
            DocProps propsInfo = null;
            string filename = Path.Combine(path, "DocProps.xml");
            if (File.Exists(filename))
            {
                propsInfo = XmlSerializerHelper.DeserializerFromFile<DocProps>(filename);
            }
            return propsInfo;
        }

        public void OpenFolderAndSelectFile(string fileFullName)
        {
            // Starts Explorer with /e,/select,"<path>" so the folder opens with the file selected;
            // the quotes keep paths with spaces together.
            ProcessStartInfo info = new ProcessStartInfo("Explorer.exe");
            info.Arguments = "/e,/select,\"" + fileFullName + "\"";
            Process.Start(info);
        }

        public string GetDataItemSchema(string fileName)
        {
            StringBuilder result = new StringBuilder();
            string schema = string.Empty;
            // Returns what AsposeWordEx.GetVariablesContent reads from fileName under the name
            // "DataItemList"; XmlSerializer below can deserialize such text into a DataItemList.
            string resultValue = AsposeWordEx.GetVariablesContent(fileName, "DataItemList", ref schema);
            result.Append(resultValue);
            return result.ToString();
        }

        public DataItemList XmlSerializer(string schema)
        {
            // Deserializes into a local list; the class's dataItemList field is not changed.
            DataItemList dataItemList = XmlSerializerHelper.Deserializer<DataItemList>(schema);
            return dataItemList;
        }

        public void SerializerToFile(DataItemList dataItems, string fileName)
        {
            XmlSerializerHelper.SerializerToFile<DataItemList>(dataItems, fileName);
        }

        public List<DataItem> GetDataItemList(DataItemList srcList)
        {
            // Groups items by DataItemType into new header items, one per distinct type in
            // first-seen order, whose DataItemList holds the original items, not copies. Types A,
            // B, A give two headers: A with the first and third item, B with the second.
            List<DataItem> dataItemTypeList = new List<DataItem>();
            foreach (DataItem item in srcList.ItemList)
            {
                string dataitemType = item.DataItemType;
                bool isAdded = false;
                foreach (DataItem dataType in dataItemTypeList)
                {
                    if (dataType.DataItemType == dataitemType)
                    {
                        isAdded = true;
                        break;
                    }
                }
                if (!isAdded)
                {
                    DataItem tempItem = new DataItem();
                    tempItem.DataItemType = dataitemType;
                    dataItemTypeList.Add(tempItem);
                }
            }

            foreach (DataItem item in srcList.ItemList)
            {
                foreach (DataItem dataType in dataItemTypeList)
                {
                    if (item.DataItemType == dataType.DataItemType)
                    {
                        dataType.DataItemList.Add(item);
                        break;
                    }
                }
            }

            return dataItemTypeList;
        }

        private string FindPreFixByID(DataItem dataItem)
        {
            // Returns the id up to and including its last underscore: "p1_name" gives "p1_", and
            // an id with no underscore gives an empty string.
            return dataItem.DataItemId.Substring(0, dataItem.DataItemId.LastIndexOf('_') + 1);
        }


        private List<DataItem> GroupByRule(DataItem dataItem, string pattrenName)
        {
            // For each item whose id matches pattrenName, adds a "pack" node named by that item's
            // value and moves into it every item whose id contains the item's prefix, the matching
            // item included. With "p1_name" valued "Lot A", the node "p1_name" named "Lot A"
            // receives all items containing "p1_". The prefix is used as an unanchored regular
            // expression, and the new nodes are also returned.
            List<DataItem> packItemList = new List<DataItem>();
            List<DataItem> mathItemList = HaveMatchingItemID(dataItem.DataItemList, pattrenName);

            if (mathItemList != null && mathItemList.Count != 0)
            {
                foreach (DataItem packItem in mathItemList)
                {
                    string preFix = FindPreFixByID(packItem);
                    DataItem tempPackItem = new DataItem();
                    tempPackItem.DataItemId = packItem.DataItemId;
                    tempPackItem.DataItemName = packItem.DataItemValue;
                    tempPackItem.DataItemType = "pack";

                    List<DataItem> tempItemList = HaveMatchingItemID(dataItem.DataItemList, preFix);

                    dataItem.DataItemList.Add(tempPackItem);
                    packItemList.Add(tempPackItem);

                    if (tempItemList != null && tempItemList.Count != 0)
                    {
                        dataItem.DataItemList.RemoveAll(temp =>
                        {
                            if (string.IsNullOrEmpty(temp.DataItemId))
                                return false;
                            if (temp == tempPackItem)
                            {
                                return false;
                            }
                            return new Regex(preFix).IsMatch(temp.DataItemId);
                        });
                        tempPackItem.DataItemList = tempItemList;
                    }
                }
            }

            return packItemList;
        }

        private List<DataItem> HaveMatchingItemID(List<DataItem> theList, string pattern)
        {
            // Returns, in list order, the items whose non-empty id contains a match for pattern
            // anywhere in it.
            List<DataItem> itemList = new List<DataItem>();
            Regex reg = new Regex(pattern);

            foreach (DataItem item in theList)
            {
                if (!string.IsNullOrEmpty(item.DataItemId))
                {
                    if (reg.Match(item.DataItemId).Success)
                        itemList.Add(item);
                }
            }
            return itemList;
        }

        public bool SynchroUpdateDataItem(Document document, DataItemList list)
        {
            // Unprotects the document first, so it stays unprotected even when the list is empty
            // and false is returned. Ids become a dictionary in which the first value of a
            // duplicate id wins, and WordHelper writes them all in one call; exceptions are logged
            // and give false.
            UnLockWord(document);
            LogHelper.WriteLog("开始更新数据项（前后添加空格）！");
            try
            {
                if (list == null || list.ItemList.Count == 0)
                {
                    return false;
                }

                Dictionary<string, string> dicDataItem = new Dictionary<string, string>();
                foreach (DataItem item in list.ItemList)
                {
                    if (!dicDataItem.ContainsKey(item.DataItemId))
                    {
                        dicDataItem.Add(item.DataItemId, item.DataItemValue);
                    }
                }

                WordHelper.UpdateDataItemValue(document, dicDataItem);
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
                LogHelper.WriteLog("同步数据项异常");
                return false;
            }
        }

        public void UnLockWord(Document allDocument)
        {
            // Revision tracking is switched off before protection is removed; an unprotected
            // document is left as is.
            if (ExOffice.HasProtected(allDocument))
            {
                ExOffice.CloseTrackRevisions(allDocument);
                ExOffice.UnProtectionDocument(allDocument);
            }
        }

        /// <summary>
        /// 删除Word中的相应数据项
        /// </summary>
        /// <param name="dataItem"></param>
        /// <param name="doc"></param>
        /// <returns></returns>
        public bool DeleteDataItem(DataItem dataItem, Document document, string fileName, ref DataItemList list)
        {
            try
            {
                // Needs the data item XML file to exist. The item is removed from the Word
                // document by id, then the first list entry with that id is removed, and the whole
                // list is written back to fileName.
                if (!File.Exists(fileName)) return false;
                if (list == null && list.ItemList.Count == 0) return false;

                if (document != null) WordHelper.DeleteDataItem(document, dataItem.DataItemId);

                for (int i = 0; i < list.ItemList.Count; i++)
                {
                    if (list.ItemList[i].DataItemId == dataItem.DataItemId)
                    {
                        list.ItemList.RemoveAt(i);
                        break;
                    }
                }
                XmlSerializerHelper.SerializerToFile<DataItemList>(list, fileName);
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
                return false;
            }
        }

        public void DelDataItem(DataItem dataItem, Document wordDocument, string fileName, DataItemList dataItemmList)
        {
            DeleteDataItem(dataItem, wordDocument, fileName, ref dataItemList);
        }

        /// <summary>
        /// 添加数据项
        /// </summary>
        /// <param name="dataItem"></param>
        /// <param name="doc"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public bool AddDataItem(DataItem dataItem, Document document, string fileName, ref DataItemList list)
        {
            try
            {
                // Adds only to an existing file and a non-empty list, so the first item of an
                // empty list cannot be added here. The value is inserted into the document,
                // appended to the list without a duplicate check, and the whole list is saved.
                if (!File.Exists(fileName)) return false;
                if (list == null || list.ItemList.Count == 0) return false;
                if (document != null) WordHelper.InsertDataItem(document, dataItem.DataItemId, dataItem.DataItemValue);
                list.ItemList.Add(dataItem);
                XmlSerializerHelper.SerializerToFile<DataItemList>(list, fileName);
                return true;
            }

            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
                return false;
            }
        }

        public bool AddDataItem(DataItem dataItem, Document wordDocument, string fileName, DataItemList list)
        {
            // The list object is shared with the caller, so the caller still sees the appended
            // item.
            return AddDataItem(dataItem, wordDocument, fileName, ref list);
        }

        /// <summary>
        /// 修改数据项
        /// </summary>
        /// <param name="dataItem"></param>
        /// <param name="doc"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public bool ModifyDataItem(DataItem dataItem, Document document, string fileName, ref DataItemList list)
        {
            try
            {
                // Updates the first entry with the same id and saves the list before touching
                // Word, so a failure in the document step returns false with the file already
                // changed.
                if (!File.Exists(fileName))
                {
                    return false;
                }

                if (list == null && list.ItemList.Count == 0)
                {
                    return false;
                }

                for (int i = 0; i < list.ItemList.Count; i++)
                {
                    if (list.ItemList[i].DataItemId == dataItem.DataItemId)
                    {
                        list.ItemList[i].DataItemValue = dataItem.DataItemValue;
                        break;
                    }
                }
                XmlSerializerHelper.SerializerToFile<DataItemList>(list, fileName);

                // Word's version string is parsed as a number: "16.0" gives 16, above 11, so with
                // content controls present the update goes to them; otherwise
                // WordHelper.UpdateDataItemValue handles it.
                if (document != null)
                {
                    // 分不同模式更新数据项，default: Document, hide: ContentControl。
                    if (float.Parse(document.Application.Version) > 11 && document.ContentControls.Count > 0)
                    {
                        WordHelper.UpdateContentControlDataItem(document, dataItem.DataItemId, dataItem.DataItemValue);
                    }
                    else
                    {
                        WordHelper.UpdateDataItemValue(document, dataItem.DataItemId, dataItem.DataItemValue);
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
                return false;
            }
        }

        public void ModifyDataItame(DataItem dataItem, string fileName, DataItemList dataItemmList)
        {
            ModifyDataItem(dataItem, WordDocument, fileName, ref dataItemList);
        }

        public bool ModifyDataItem(string dataItemId, string dataItemValue, string fileName)
        {
            try
            {
                // Changes only the XML file: the first entry with dataItemId gets the new value
                // and the change is logged from old to new. An unknown id still rewrites the file
                // unchanged and returns true.
                if (!File.Exists(fileName))
                {
                    return false;
                }

                LogHelper.WriteLog("开始更新数据项...");
                DataItemList list = new DataItemList();
                list = XmlSerializerHelper.DeserializerFromFile<DataItemList>(fileName);
                for (int i = 0; i < list.ItemList.Count; i++)
                {
                    if (list.ItemList[i].DataItemId == dataItemId)
                    {
                        LogHelper.WriteLog(string.Format("{0}从{1}到{2}", dataItemId, list.ItemList[i].DataItemValue, dataItemValue));
                        list.ItemList[i].DataItemValue = dataItemValue;
                        break;
                    }
                }
                XmlSerializerHelper.SerializerToFile<DataItemList>(list, fileName);
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
                return false;
            }
        }

        public bool ModifyContentControlDataItem(string dataItemId, string dataItemValue, string fileName)
        {
            try
            {
                // Same file-only update without the log line; the Word document is not touched
                // here.
                if (!File.Exists(fileName))
                {
                    return false;
                }
                DataItemList list = new DataItemList();
                list = XmlSerializerHelper.DeserializerFromFile<DataItemList>(fileName);
                for (int i = 0; i < list.ItemList.Count; i++)
                {
                    if (list.ItemList[i].DataItemId == dataItemId)
                    {
                        list.ItemList[i].DataItemValue = dataItemValue;
                        break;
                    }
                }
                XmlSerializerHelper.SerializerToFile<DataItemList>(list, fileName);
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
                return false;
            }
        }

        public Dictionary<string, string> GetDicDataItemList(string userName, string accessToken, string password,
           string tenderNo, string packCode, string stageType, string stageId, string tenderNoNumber, string generalFileType, string relationID)
        {

            string message = string.Empty;
            // Asks GetGeneralFileVarInfo for the variable dictionary of tenderNoNumber with
            // accessToken; any returned message is logged and shown in FrmMessage, even when a
            // dictionary came back, and the dictionary is returned as is, possibly null.
            Dictionary<string, string> ret = _biddingMakerService.GetGeneralFileVarInfo(accessToken, tenderNoNumber, out message);
            if (!string.IsNullOrEmpty(message))
            {
                LogHelper.WriteLog(string.Format("获取GetGeneralFileVarInfo接口返回信息：{0}", message));
                FrmMessage.Show(message);
            }
            return ret;
        }

        public List<PackSupplierInfo> GetPackInfoListByStageId(string userName, string accessToken, string password,
            string tenderNo, string tenderNoNumber, string packCode, string stageId)
        {
            // Group "01" reads packs from the project service with mode "00" and keeps only id,
            // code and name, returning an empty list when the service gives null. Group "02" and
            // all others fall through to the general file service, which uses the prequalification
            // list for "41" and "101". The result is never null.
            string message = "";
            List<PackSupplierInfo> packList = null;

            if (Consts.GetGeneralFileTypeGroupType() == "01")//竞价
            {
                List<WELRITEC.ProjectService.Model.PackInfo> bigInfoList = _projectService.GetPackListByStageID(userName, accessToken, password,
                tenderNo, tenderNoNumber, packCode, stageId, "00", ref message);
                if (!string.IsNullOrEmpty(message))
                {
                    LogHelper.WriteLog(string.Format("获取GetPackListByStageID接口返回信息：{0}", message));
                    FrmMessage.Show(message);
                }

                packList = new List<PackSupplierInfo>();
                if (bigInfoList == null)
                    return packList;
                foreach (WELRITEC.ProjectService.Model.PackInfo item in bigInfoList)
                {
                    PackSupplierInfo itemPack = new PackSupplierInfo();
                    itemPack.PackId = item.PackId;
                    itemPack.PackCode = item.PackCode;
                    itemPack.PackName = item.PackName;
                    packList.Add(itemPack);
                }
                return packList;
            }
            else if (Consts.GetGeneralFileTypeGroupType() == "02")
            {

            }

            if (Consts.GeneralFileType == "41"
                || Consts.GeneralFileType == "101")
            {
                packList = _generalFileService.GetPrequalificationPackSupplierListByStageID(accessToken, tenderNoNumber, stageId, ref message);
            }
            else
            {
                packList = _generalFileService.GetPackSupplierListByStageID(accessToken, tenderNoNumber, stageId, ref message);
            }
            if(packList == null)
                packList = new List<PackSupplierInfo>();
            return packList;
        }

        /// <summary>
        /// 提交招标文件申请
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="accessToken"></param>
        /// <param name="password"></param>
        /// <param name="tenderNo"></param>
        /// <param name="packCode"></param>
        /// <param name="stageType"></param>
        /// <param name="stageId"></param>
        /// <param name="mode"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        public bool SubmitBiddingFileApply(string userName, string accessToken, string password,
           string tenderNo, string packCode, string stageType, string stageId, string mode, string tenderNoNumber, out string message)
        {
            message = "";
            return true;
        }

        //申请生产公告的附件文件
        public string GetBiddingFileApply(string userName, string accessToken, string password,
        string tenderNo, string packCode, string stageType, string stageId, string tenderNoNumber, string generalFileType, out string message)
        {
            message = "";
            string resultFileName = "";
            // Requests the bidding file with mode "00"; any message is shown to the user, and a
            // failed request returns an empty file name even if the service set one.
            bool success = _biddingMakerService.GetBiddingFileApply(userName, accessToken, password,
                    tenderNo, packCode, stageType, stageId, "00", out resultFileName, tenderNoNumber, generalFileType, out message);
            if (!string.IsNullOrEmpty(message))
            {
                FrmMessage.Show(string.Format("下载公告文件申请失败：{0}", message));
            }
            if (!success)
            {
                resultFileName = "";
            }
            return resultFileName;
        }

        public void CreatePackListFile()
        {
            // Writes PackInfoList.xml only for a non-empty list, so an empty list leaves any
            // earlier file in place.
            if (packList != null && packList.Count > 0)
            {
                string fileName = Consts.EditPath + "\\PackInfoList.xml";
                PackInfoList packInfoList = new PackInfoList();
                packInfoList.ItemList = packList;

                XmlSerializerHelper.SerializerToFile<PackInfoList>(packInfoList, fileName);
            }
        }

        public List<PackSupplierInfo> GetPackListFromFile()
        {
            string fileName = Consts.EditPath + "\\PackInfoList.xml";
            // Reads with the root element "packInfoList"; an absent file gives null rather than an
            // empty list.
            if (File.Exists(fileName))
            {
                List<PackSupplierInfo> packList = XmlSerializerHelper.DeserializerFromFile<PackInfoList>(fileName, "packInfoList").ItemList;
                return packList;
            }
            return null;
        }

        private string Guid()
        {
            // 32 hex digits without hyphens. This method hides the System.Guid type name inside
            // the class, which is why other code here writes System.Guid in full.
            return System.Guid.NewGuid().ToString("N");
        }

        #region  使用断言
        private void ShowException(bool condition, string describe)
        {
            // Debug.Assert is compiled only into debug builds, so release builds skip the check.
            System.Diagnostics.Debug.Assert(condition, describe);
            return;
        }
        #endregion


        #region 转换大写
        /// <summary>
        /// 转换大写
        /// </summary>
        /// <param name="lowerNum"></param>
        /// <returns></returns>
        public string ConvertUpperNum(string lowerNum)
        {
            try
            {
                // decimal.Parse only validates the input; the original string goes to NumToChn.
                // Input that is not a number, such as "abc", is logged and gives an empty string.
                decimal temp = decimal.Parse(lowerNum);
                NumConvert numConvert = new NumConvert();
                return numConvert.NumToChn(lowerNum);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("转换中标人大写顺序出错！", ex);
                return string.Empty;
            }
        }
        #endregion

        /// <summary>
        /// 获取参数包Code和阶段Id
        /// </summary>
        internal void GetPackCodesAndStageIds()
        {
            try
            {
                string message = string.Empty;
                // Result notices "43" and "50" and types "41" and "101" return at once and keep
                // the current Consts.PackCodes and StageIds.
                if (Consts.GeneralFileType == "43" ||
                    Consts.GeneralFileType == "50" ||
                    Consts.GeneralFileType == "41" ||
                    Consts.GeneralFileType == "101")
                    return;

                // Each type has its own business-data call; a type not listed leaves the
                // dictionary empty, which is logged below. Types "05" and "06" pass the tender
                // number before the timestamp, while "01" and "21" pass the timestamp first.
                Dictionary<string, string> dataItem = new Dictionary<string, string>();

                if (Consts.GeneralFileType == "05")
                {
                    dataItem = _biddingMakerService.GetCandidateBulletinBizByTimeStamp(Consts.AccessToken, Consts.TenderNoNumber, Consts.TimeStamp, out message);
                }
                else if (Consts.GeneralFileType == "06")
                {
                    dataItem = _biddingMakerService.GetResultBulletinBizByTimeStamp(Consts.AccessToken, Consts.TenderNoNumber, Consts.TimeStamp, out message);
                }
                else if (Consts.GeneralFileType == "01"
                    || Consts.GeneralFileType == "21")
                {
                    dataItem = _biddingMakerService.GetBulletinBizByParams(Consts.AccessToken, Consts.TimeStamp, Consts.TenderNoNumber, ref message);
                }
                else if (Consts.GeneralFileType == "31"
                    || Consts.GeneralFileType == "32"
                    || Consts.GeneralFileType == "33")
                {
                    dataItem = Manager.GetInvitationBizByTimeStamp(Consts.AccessToken, Consts.TimeStamp, Consts.TenderNoNumber, ref message);
                }
                else if (Consts.GeneralFileType == "11")
                {
                    dataItem = Manager.GetChangeBulletinBizByTimeStamp(ref message);
                }
                else if (Consts.GeneralFileType == "42")
                {
                    dataItem = Manager.GetClarificationBizByTimeStamp(ref message);
                }

                // An empty or null dictionary is logged; each key is then read on its own, so a
                // missing packCodes still lets stageIds be set, and a missing key keeps the old
                // Consts value.
                if (dataItem == null || dataItem.Count == 0)
                {
                    LogHelper.WriteLog("从接口获取PackCodes和StageId失败");
                }
                if (dataItem != null)
                {
                    try
                    {
                        Consts.PackCodes = dataItem["packCodes"];
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLog("错误：获取包编号集合失败" + ex.Message);
                    }
                    try
                    {
                        Consts.StageIds = dataItem["stageIds"];
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLog("错误：获取阶段Id失败" + ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(string.Format("异常：获取分包信息列表和阶段Id失败，详细信息{0}", ex.Message));
            }
        }

        public List<PackDetailInfo> GetMattersByContractIds()
        {
            string message = string.Empty;
            // Returns pack details by contract for the current session values; the service message
            // is not passed back.
            List<PackDetailInfo> ret = _biddingMakerService.GetMattersByContractIds(Consts.AccessToken, Consts.PackCodes, Consts.StageIds,
                Consts.TenderNoNumber, Consts.RelationID, Consts.GeneralFileType, ref message);
            return ret;
        }

        public Dictionary<string, string> GetCommonProjectInfos()
        {
            string message = string.Empty;
            // Returns the common project values for the current session; the service message is
            // not passed back.
            Dictionary<string, string> ret = _biddingMakerService.GetCommonProjectInfos(Consts.AccessToken, Consts.PackCodes, Consts.StageIds,
                Consts.TenderNoNumber, Consts.GeneralFileType, Consts.RelationID, out message);
            return ret;
        }

        //测试Token是否有效
        public bool RefreshAccessToken(out string lInfo)
        {
            // Checks the current Consts.AccessToken with the service; lInfo carries its message.
            return _generalFileService.RefreshAccessToken(Consts.AccessToken, out lInfo);
        }

        public List<GetTemplateLibraryListVo> GetTemplateLibraryList(string professionalCode, string templateType, int pageNo, int pageSize, out string totalCount, ref string errorMessage)
        {
            // Pages through the template library by professional code and template type;
            // totalCount is filled by the service.
            return _biddingMakerService.GetTemplateLibraryList(Consts.AccessToken,
                professionalCode, templateType, pageNo, pageSize, out totalCount, ref errorMessage);
        }

        /// <summary>
        /// 判断文件如果不存在或者已经打开返回false
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public bool IsFileExistOrNotUsed(string fileName)
        {
            if (!File.Exists(fileName))
            {
                LogHelper.WriteLog(string.Format("该文件不存在，文件名为：{0}", fileName));
                return false;
            }
            else
            {
                bool isCreated = false;
                FileStream s = null;
                try
                {
                    // Opening with FileShare.None fails while any other handle is open, so success
                    // means the file exists and nothing else holds it; the stream is closed at
                    // once. A failure is logged and gives false.
                    s = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.None);
                    isCreated = true;

                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("文件被占用：" + ex);
                }
                finally
                {
                    if (s != null)
                        s.Close();
                }
                return isCreated;
            }
        }
        #endregion
        #endregion
    }
}
