using System;
using System.Collections.Generic;
using System.IO;
using Comm.Library.FileTransferV3;
using Comm.Library.Log;
using Comm.Library.XML;
using WELRITEC.BaseModel.User;
using WELRITEC.BiddingDocumentsService.Model;
using WELRITEC.BidOpeningServiceV3;
using WELRITEC.CommonMessage;
using WELRITEC.FrmMessageBox;
using WELRITEC.InquireComparePriceService;
using WELRITEC.InquireComparePriceService.Model;
using WELRITEC.ProjectManagerCommonInfo.Controller;
using WELRITEC.ProjectService;
using WELRITEC.ProjectService.Model;
using WELRITEC.VideoConference.Model;
using WELRITEC.VideoConferenceService;

namespace WELRITEC.ProjectManager
{
    /// <summary>
    /// 项目管理主控：登录用户的本地项目（最近项目列表 MyProject.xml、各项目目录下的项目包组文件）、
    /// 招标文件的本地路径与下载，以及项目、轮次、询比价的平台请求。
    /// 本地布局：项目数据目录\TenderIdOrNo\TenderNoNumber.xml（项目包组），
    /// 项目数据目录\TenderIdOrNo\阶段类型\[包件编号\]标段Id\（招标文件）。
    /// </summary>
    public class FrmMainControl
    {
        private static readonly object _obj = new object();
        private static FrmMainControl manager = null;

        /// <summary>
        /// 单实例
        /// </summary>
        public static FrmMainControl FrmMainControlManager()
        {
            if (manager == null)
            {
                lock (_obj)
                {
                    if (manager == null)
                        manager = new FrmMainControl();
                }
            }
            return manager;
        }

        private FrmMainControl()
        {
        }

        private static UserInfo Account
        {
            get { return Consts.MeberShip.LoginAccount; }
        }

        #region 本地项目

        /// <summary>
        /// 登录用户的项目数据目录（以路径分隔符结尾）
        /// </summary>
        public string GetLocalProjectPath()
        {
            return TenderInfoController.Instance.GetLocalProjectPath();
        }

        private string MyProjectFile
        {
            get { return GetLocalProjectPath() + Consts.MY_PROJECT_FILE_NAME; }
        }

        private string GetTenderProjectPacksFile(TenderProject tenderProject)
        {
            return Path.Combine(GetLocalProjectPath() + tenderProject.TenderIdOrNo, tenderProject.TenderNoNumber + ".xml");
        }

        /// <summary>
        /// 最近项目列表（没有时为空列表）
        /// </summary>
        public List<TenderProject> GetCurrUserProject()
        {
            if (!File.Exists(MyProjectFile))
                return new List<TenderProject>();
            return XmlSerializerHelper.DeserializerFromFile<List<TenderProject>>(MyProjectFile, Consts.MYPROJECT_ROOTNAME) ?? new List<TenderProject>();
        }

        /// <summary>
        /// 保存最近项目列表
        /// </summary>
        public void SaveLocalProjectToFile(List<TenderProject> projectList)
        {
            XmlSerializerHelper.SerializerToFile<List<TenderProject>>(projectList, Consts.MYPROJECT_ROOTNAME, MyProjectFile);
        }

        /// <summary>
        /// 在项目目录中保存项目包组信息
        /// </summary>
        public void CreateTenderProjectPacksFile(TenderProjectPacks tenderProjectPacks)
        {
            string fileName = GetTenderProjectPacksFile(tenderProjectPacks);
            Directory.CreateDirectory(Path.GetDirectoryName(fileName));
            // Refreshes run on threads of their own; two of them must not write the file at once.
            lock (ProjectFileLock)
                XmlSerializerHelper.SerializerToFile<TenderProjectPacks>(tenderProjectPacks, fileName);
        }

        private static readonly object ProjectFileLock = new object();

        /// <summary>
        /// 本地保存的项目包组信息，没有时为 null
        /// </summary>
        public TenderProjectPacks GetTenderProjectPacks(TenderProject tenderProject)
        {
            string fileName = GetTenderProjectPacksFile(tenderProject);
            if (!File.Exists(fileName))
                return null;
            return XmlSerializerHelper.DeserializerFromFile<TenderProjectPacks>(fileName);
        }

        /// <summary>
        /// 本地是否已有此项目（项目目录中有项目包组文件）
        /// </summary>
        public bool HasLocalProject(string prjCode, bool hasTenderId, bool hasTenderNoNumber)
        {
            string path = GetLocalProjectPath() + prjCode;
            return Directory.Exists(path) && Directory.GetFiles(path, "*.xml").Length > 0;
        }

        /// <summary>
        /// 从最近项目列表中移除项目并删除它的本地数据
        /// </summary>
        public bool DeleteLocalProject(TenderProject tenderProject)
        {
            List<TenderProject> list = GetCurrUserProject();
            list.RemoveAll(x => x.TenderIdOrNo == tenderProject.TenderIdOrNo);
            SaveLocalProjectToFile(list);
            string path = GetLocalProjectPath() + tenderProject.TenderIdOrNo;
            if (!string.IsNullOrEmpty(tenderProject.TenderIdOrNo) && Directory.Exists(path))
                Directory.Delete(path, true);
            return true;
        }

        /// <summary>
        /// 在项目数据目录下创建目录
        /// </summary>
        public void CreateBizPath(string relativePath)
        {
            Directory.CreateDirectory(Path.Combine(GetLocalProjectPath(), relativePath.Replace('\\', Path.DirectorySeparatorChar)));
        }

        /// <summary>
        /// 招标文件（stageType 00 为资格预审文件）的本地目录，以路径分隔符结尾
        /// </summary>
        public string GetBiddingFilePath(TenderProjectPacks project, PackInfo pack, string stageType)
        {
            string path = GetLocalProjectPath() + project.TenderIdOrNo + Path.DirectorySeparatorChar + stageType + Path.DirectorySeparatorChar;
            if (pack != null)
                return path + pack.PackCodeWithOutSpecialCharacters + Path.DirectorySeparatorChar + (stageType == "00" ? pack.PreStageId : pack.StageId) + Path.DirectorySeparatorChar;
            return path + (stageType == "00" ? project.PreStageId : project.StageId) + Path.DirectorySeparatorChar;
        }

        /// <summary>
        /// 目录中文件的总大小（如"1.5MB"），目录不存在或为空时为空串
        /// </summary>
        public string GetFileSize(string path)
        {
            if (!Directory.Exists(path))
                return "";
            long size = 0;
            foreach (string file in Directory.GetFiles(path, "*", SearchOption.AllDirectories))
                size += new FileInfo(file).Length;
            return size == 0 ? "" : Comm.Library.SystemUtils.FileUtil.GetFileSizeString(size);
        }

        #endregion

        #region 招标文件下载

        /// <summary>
        /// 向平台申请招标文件下载，返回下载任务（保存为招标文件目录下的 biddingFile.ezb）；
        /// 平台拒绝时显示平台的消息并返回 null
        /// </summary>
        public IDownloadFile GetBiddingFileDownloadIntf(IntPtr owner, TenderProjectPacks project, PackInfo pack, string stageType)
        {
            string stageId = pack != null ? (stageType == "00" ? pack.PreStageId : pack.StageId)
                                          : (stageType == "00" ? project.PreStageId : project.StageId);
            string errorMessage = "";
            MessageInfo messageInfo = new MessageInfo();
            string downUrl = BiddingDocumentDownloadController.Instance.GetBiddingFileApply(project.TenderNo, stageType, stageId, "01", project.TenderNoNumber, ref errorMessage, ref messageInfo);
            if (string.IsNullOrEmpty(downUrl))
            {
                string message = !string.IsNullOrEmpty(messageInfo.MessageDesc) ? messageInfo.MessageDesc : errorMessage;
                LogHelper.WriteLog("申请下载招标文件失败：" + message);
                FrmMessage.Show("下载失败！\r\n" + message);
                return null;
            }
            string savePath = GetBiddingFilePath(project, pack, stageType);
            Directory.CreateDirectory(savePath);
            BiddingDocument biddingDocument = new BiddingDocument();
            biddingDocument.DownloadUrl = downUrl;
            return BiddingDocumentDownloadController.Instance.GetBiddingFileDownloadIntf(biddingDocument, savePath + "biddingFile.ezb");
        }

        /// <summary>
        /// 平台时间（本机时间加上最近一次对时的差值）
        /// </summary>
        public DateTime GetServerTime()
        {
            return QueryServerTimeHelper.ServerTime;
        }

        #endregion

        #region 平台项目

        /// <summary>
        /// 项目管理主界面取项目并进入其详情（主界面创建时设置）
        /// </summary>
        public Action<TenderProject> OnEnterProject { get; set; }

        /// <summary>
        /// 进入挂牌或竞价项目：由主界面从平台取项目后进入其详情
        /// </summary>
        public void GotoListingOrAcution(TenderProject tenderProject)
        {
            if (OnEnterProject != null)
                OnEnterProject(tenderProject);
        }

        /// <summary>
        /// 从平台获取项目及包组信息，失败时为 null，原因在 errorMessage
        /// </summary>
        public TenderProjectPacks GetTenderProjectPacks(string tenderNo, string tenderNoNumber, string stageType, string userName, string accessToken, string password, out string errorMessage)
        {
            string lInfo = "";
            TenderProjectPacks result = ProjectServiceFactory.GetProjectService().GetProjectInfoByCode(tenderNo, tenderNoNumber, stageType, userName, accessToken, password, ref lInfo);
            errorMessage = lInfo;
            return result;
        }

        /// <summary>
        /// 多轮报价项目的轮次（第一项为当前轮），失败时为 null
        /// </summary>
        public List<ProjectRoundInfo> GetProjectRoundInfoList(string tenderNo, string tenderNoNumber, out string errorMessage)
        {
            string lInfo = "";
            List<ProjectRoundInfo> result = ProjectServiceFactory.GetProjectService().GetProjectRoundInfoList(Account.LoginAccount, Account.AccessToken, Account.LoginAccountPassword, tenderNo, tenderNoNumber, ref lInfo);
            errorMessage = lInfo;
            return result;
        }

        /// <summary>
        /// 询比价项目的报价轮次
        /// </summary>
        public List<InquireCompareRoundInfo> GetInquireCompareRoundInfoList(string userName, string password, string accessToken, string tenderNo, string tenderNoNumber, out string errorMessage)
        {
            string lInfo = "";
            List<InquireCompareRoundInfo> result = InquireComparePriceServiceFactory.GetInquireCompareService().GetInquireCompareRoundInfoList(userName, password, accessToken, tenderNo, tenderNoNumber, ref lInfo);
            errorMessage = lInfo;
            return result;
        }

        /// <summary>
        /// 轮次号的中文数字（1 为"一"，12 为"十二"）
        /// </summary>
        public string NumberToChinese(int number)
        {
            const string digits = "零一二三四五六七八九";
            if (number < 0 || number > 99)
                return number.ToString();
            if (number < 10)
                return digits[number].ToString();
            return (number / 10 == 1 ? "" : digits[number / 10].ToString()) + "十" + (number % 10 == 0 ? "" : digits[number % 10].ToString());
        }

        #endregion

        #region 异议、澄清与询比价

        /// <summary>
        /// 项目（包件）的异议
        /// </summary>
        public List<Objection> GetObjectionList(string userName, string accessToken, string password, string tenderNo, string tenderNoNumber, string packCode, string stageId, ref string lInfo)
        {
            return ProjectServiceFactory.GetProjectService().GetObjectionList(userName, accessToken, password, tenderNo, tenderNoNumber, packCode, stageId, ref lInfo);
        }

        /// <summary>
        /// 招标人发出的澄清
        /// </summary>
        public List<Clarify> GetClarifyList(string userName, string accessToken, string password, string tenderNo, string tenderNoNumber, string packCode, string stageId, ref string lInfo)
        {
            return ProjectServiceFactory.GetProjectService().GetClarifyList(userName, accessToken, password, tenderNo, tenderNoNumber, packCode, stageId, ref lInfo);
        }

        /// <summary>
        /// 要求投标人澄清的问题（投标文件澄清）
        /// </summary>
        public List<TenderBidClarifyInfo> GetClarifyReqList(string userName, string accessToken, string password, string tenderNo, string tenderNoNumber, string packCode, string stageId, ref string lInfo)
        {
            return ProjectServiceFactory.GetProjectService().GetClarifyReqList(userName, accessToken, password, tenderNo, tenderNoNumber, packCode, stageId, ref lInfo);
        }

        /// <summary>
        /// 发送回执（"0" 为成功）
        /// </summary>
        public string SentClarifyReceipt(string userName, string accessToken, string password, string id, string receiptFileId, string receiptType, ref string lInfo)
        {
            return ProjectServiceFactory.GetProjectService().SentClarifyReceipt(userName, accessToken, password, id, receiptFileId, receiptType, ref lInfo);
        }

        /// <summary>
        /// 回复已读
        /// </summary>
        public string SetClarifyQuestionReadStatus(string userName, string accessToken, string password, string code, string clarificationType, ref string lInfo)
        {
            return ProjectServiceFactory.GetProjectService().SetClarifyQuestionReadStatus(userName, accessToken, password, code, clarificationType, ref lInfo);
        }

        /// <summary>
        /// 提交澄清文件（"0" 为成功）
        /// </summary>
        public string SentBidClarifyFile(string userName, string accessToken, string password, string id, string receiptFileId, ref string lInfo)
        {
            return ProjectServiceFactory.GetProjectService().SentBidClarifyFile(userName, accessToken, password, id, receiptFileId, ref lInfo);
        }

        /// <summary>
        /// 上传文件（回执、澄清、报价附件）到文件服务，fileRelationId 关联到项目
        /// </summary>
        public Comm.Library.FileTransfer.IUploadFile UploadInquireCompareFile(string fileType, string fileName, string userName, string accessToken, string password, string fileRelationId, string tenderNo, string tenderNoNumber)
        {
            return UploadInquireCompareFile(fileType, fileName, userName, accessToken, password, fileRelationId, tenderNo, tenderNoNumber, "");
        }

        /// <summary>
        /// 上传文件，关联到项目的标段
        /// </summary>
        public Comm.Library.FileTransfer.IUploadFile UploadInquireCompareFile(string fileType, string fileName, string userName, string accessToken, string password, string fileRelationId, string tenderNo, string tenderNoNumber, string stageId)
        {
            string url = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetUploadFileServiceUrl()
                + string.Format("?fileType={0}&userName={1}&accessToken={2}&password={3}&fileRelationId={4}&tenderNo={5}&tenderNoNumber={6}&stageId={7}",
                    fileType, userName, accessToken, password, fileRelationId, tenderNo, tenderNoNumber, stageId);
            return Comm.Library.FileTransfer.FileTransferFactory.GetFileUploadIntf(fileName, url,
                WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount(),
                WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes(), "");
        }

        /// <summary>
        /// 响应招标转谈判（responseStatus 01 确认，02 拒绝；"0" 为成功）
        /// </summary>
        public string ResponseTenderTurnNego(string userName, string accessToken, string password, string tenderNo, string tenderNoNumber, string packCode, string stageId, string responseStatus, ref string lInfo)
        {
            return ProjectServiceFactory.GetProjectService().ResponseTenderTurnNego(userName, accessToken, password, tenderNo, tenderNoNumber, packCode, stageId, responseStatus, ref lInfo);
        }

        /// <summary>
        /// 上传报价附件
        /// </summary>
        public Comm.Library.FileTransfer.IUploadFile UploadInquireCompareFile(string fileName, string userName, string accessToken, string password, string fileRelationId, string tenderNo, string tenderNoNumber)
        {
            return UploadInquireCompareFile("inquireCompareFile", fileName, userName, accessToken, password, fileRelationId, tenderNo, tenderNoNumber);
        }

        /// <summary>
        /// 反向竞价的当前报价信息
        /// </summary>
        public ReverseAuctionBidPriceinfo GetReverseAuctionBidPriceInfoByTenderNo(string userName, string password, string accessToken, string tenderNo, string tenderNoNumber, ref string lInfo)
        {
            return InquireComparePriceServiceFactory.GetInquireCompareService().GetReverseAuctionBidPriceInfoByTenderNo(userName, password, accessToken, tenderNo, tenderNoNumber, ref lInfo);
        }

        /// <summary>
        /// 我的历次报价
        /// </summary>
        public List<InquireCompareBidPriceInfo> GetMyReverseAuctionBidPriceInfoList(string userName, string password, string accessToken, string tenderNo, string tenderNoNumber, ref string lInfo)
        {
            return InquireComparePriceServiceFactory.GetInquireCompareService().GetMyReverseAuctionBidPriceInfoList(userName, password, accessToken, tenderNo, tenderNoNumber, ref lInfo);
        }

        /// <summary>
        /// 提交报价
        /// </summary>
        public bool SubmitBidPriceInfo(string userName, string password, string accessToken, string tenderNo, string tenderNoNumber, string bidPrice, string currency, string relationFileId, string inquireCompareType, ref string lInfo)
        {
            return InquireComparePriceServiceFactory.GetInquireCompareService().SubmitBidPriceInfo(userName, password, accessToken, tenderNo, tenderNoNumber, bidPrice, currency, relationFileId, inquireCompareType, ref lInfo);
        }

        #endregion

        #region 视频会议

        /// <summary>
        /// 在会议服务器上注册当前登录用户（账号为登录名，名称为单位名称）
        /// </summary>
        public bool UserRegistration(string meetingServerAddress, out MessageRegistration messageRegistration, ref string lInfo)
        {
            return VideoConferenceServiceFactory.GetVideoConferenceService().UserRegistration(meetingServerAddress, Account.LoginAccount, Account.CompanyName, out messageRegistration, ref lInfo);
        }

        #endregion

        #region 开标结果确认

        /// <summary>
        /// 标段的解密时间，失败时为 null
        /// </summary>
        public string GetDeryptTime(string userName, string password, string accessToken, string tenderNo, string packCode, string stageType, string stageId, string tenderNoNumber, string openStageType, ref string lInfo)
        {
            return BidOpeningServiceFactory.GetBidOpeningService().GetBidOpeningDecryptTime(userName, password, accessToken, tenderNo, packCode, stageType, stageId, tenderNoNumber, openStageType, ref lInfo);
        }

        /// <summary>
        /// 开标文件（fileFrom 为文件类型）的下载地址，失败时为 null
        /// </summary>
        public string GetDownloadUrl(string userName, string password, string accessToken, string tenderNo, string packCode, string stageType, string stageId, string tenderNoNumber, string fileFrom, string openStageType, ref string lInfo)
        {
            return BidOpeningServiceFactory.GetBidOpeningService().GetSupplierBidOpeningFileUrl(userName, password, accessToken, tenderNo, packCode, stageType, stageId, tenderNoNumber, fileFrom, openStageType, ref lInfo);
        }

        /// <summary>
        /// 确认开标一览表：下载地址，及确认时间和版本
        /// </summary>
        public string GetConfirmBidOpeningResultInfo(string userName, string password, string accessToken, string tenderNo, string packCode, string stageType, string stageId, string tenderNoNumber, string openStageType, string fileFrom, out string confirmTime, out string version, ref string lInfo)
        {
            return BidOpeningServiceFactory.GetBidOpeningService().GetConfirmBidOpeningResultInfo(userName, password, accessToken, tenderNo, packCode, stageType, stageId, tenderNoNumber, fileFrom, openStageType, out confirmTime, out version, ref lInfo);
        }

        /// <summary>
        /// 申请上传确认开标结果文件
        /// </summary>
        public bool ApplySubmitConfirmResultFile(string userName, string password, string accessToken, string tenderNo, string packCode, string stageType, string stageId, string tenderNoNumber, string openStageType, string version, ref string lInfo)
        {
            return BidOpeningServiceFactory.GetBidOpeningService().ApplySubmitConfirmResultFile(userName, password, accessToken, tenderNo, packCode, stageType, stageId, tenderNoNumber, openStageType, version, ref lInfo);
        }

        #endregion
    }
}
