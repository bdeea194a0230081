/*
 * Serves the bid-response screens as a lazily created singleton. It asks remote services about
 * payment and bid-receipt state, asks the server to confirm or withdraw a bid, and builds the
 * launch URL or parameter string for the external delivery tool. Service calls go through two
 * ICommonServiceNormal proxies created once in the private constructor. Every request carries the
 * login account's user name and access token, and most also carry ProjectContext.StageType. Local
 * helpers read DocProps.xml, list chapters not yet bid, probe the configured service host over
 * TCP, find a running process by name and bring its window forward, and build the path of a
 * withdrawal receipt PDF.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using WELRITEC.BaseLibrary;
using WELRITEC.BaseLibrary.Common;
using WELRITEC.CommonMessage;
using WELRITEC.CommonService;
using WELRITEC.DeliveryBidServiceV3.Model;
using WELRITEC.FileTransferModels;
using WELRITEC.ProjectManagerCommonInfo;
using WELRITEC.ProjectManagerCommonInfo.Common;
using WELRITEC.ProjectService.Model;
using WELRITEC.ServiceProxy;

using Comm.Library.Log;
using Comm.Library.Security;
using Comm.Library.XML;
using Comm.Net.Base;
using WELRITEC.BaseModel;
using WELRITEC.BidResponseV2.Common;
using static WELRITEC.BidResponseV2.Common.Consts;
using Consts = WELRITEC.BidResponseV2.Common.Consts;
using WELRITEC.BiddingDocumentChanged.BLL.Controller;
using WELRITEC.BidResponseV2.View.Controls;
using WELRITEC.ProjectManagerV2Models;
using WELRITEC.GetProjectConfigFile;

namespace WELRITEC.BidResponseV2.Controller
{
    class BidController
    {
        #region 变量

        /// <summary>
        /// Lock object that guards only the first creation of instance in Instance.
        /// </summary>
        private readonly static object _obj = new object();

        /// <summary>
        /// Shared instance, created on the first read of Instance; nothing in this class resets it.
        /// </summary>
        private static BidController instance = null;

        /// <summary>
        /// Proxy from ServiceProxyFactory, used for the typed record lookups in HasBid and
        /// BidStatus.
        /// </summary>
        private ICommonServiceNormal commonServiceNormal = null;

        /// <summary>
        /// Proxy from CommonServiceNormalFactory, used for the string results read from the
        /// "downUrl" field in ConfirmBidComplete and WithdrawBid.
        /// </summary>
        private ICommonServiceNormal commonService = null;

        /// <summary>
        /// Win32 call used by BringWindowToFront, which always passes true for fAltTab.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern bool SwitchToThisWindow(IntPtr hWnd, bool fAltTab);

        #endregion

        #region 单例类创建及构造函数
        public static BidController Instance
        {
            get
            {
                // Double-checked creation. The outer test skips the lock once the instance exists.
                // The inner test stops a second thread that passed the outer test at the same
                // moment from creating another instance.
                if (instance == null)
                {
                    lock (_obj)
                    {
                        if (instance == null)
                        {
                            instance = new BidController();
                        }
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// Private, so Instance is the only way to obtain the controller, and both proxies are
        /// built exactly once.
        /// </summary>
        private BidController()
        {
            this.commonServiceNormal = ServiceProxyFactory.Create();
            this.commonService = CommonServiceNormalFactory.GetCommonService();
        }
        #endregion

        /// <summary>
        /// 判断是否缴纳投标服务费 (根据是否需要缴纳标书费判断)
        /// </summary>
        /// <param name="tenderProjectPacks"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        internal bool HasPayBidServiceFee(TenderProjectPacks tenderProjectPacks, int id)
        {
            // A missing pack set counts as not paid, so callers get false rather than an
            // exception.
            if (tenderProjectPacks == null)
            {
                return false;
            }
            try
            {

                // In the multi-pack branch, id is used as a list index, not a stage id. An index
                // out of range throws, and the catch below turns that into false.
                if (tenderProjectPacks.IsPack == "01")
                {//多包交易
                    var packInfo = tenderProjectPacks.PackInfoList[id];
                    if (packInfo.IsSaleBidServicefee == "01")
                    {//需要付费
                        return packInfo.HasPayBidServiceFee == "01" ? true : false;
                    }
                    // When no service fee is required, the pack counts as paid.
                    return true;
                }

                // For a single-pack project, only the first entry decides. An empty PackInfoList
                // throws, and the catch turns that into false.
                if (tenderProjectPacks.PackInfoList[0].IsSaleBidServicefee == "01")
                {//需要付费
                    return tenderProjectPacks.PackInfoList[0].HasPayBidServiceFee == "01" ? true : false;
                }
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("投标响应-判断是否缴纳投标服务费失败", ex);
                return false;
            }

        }

        #region 另一种 做法判断 是否投标
        /// <summary>
        /// 判断是否已经投标
        /// </summary>
        /// <param name="tp">当前标段</param>
        /// <param name="stageId">当前包件</param>
        /// <param name="bidType"></param>
        /// <param name="bidRecordInfo"></param>
        /// <returns></returns>
        internal bool HasBid(TenderProjectPacks tp, string stageId, string bidType,ref BidRecordInfo bidRecordInfo)
        {
            // Receives the proxy's message text; HasBid does not look at it.
            string lInfo = "";
            string requestUrl = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetTenderBidReceiptServiceUrl(), "getNewBidRecordInfo");
            // Every value is put into the &key=value string as it stands. tenderNoNumber comes
            // from the given pack set, and stageType comes from the shared ProjectContext.
            string requestParams = string.Format("&userName={0}&accessToken={1}&stageType={2}&stageId={3}&tenderNoNumber={4}&bidType={5}", MemerShip.LoginAccount.LoginAccount, MemerShip.LoginAccount.AccessToken, ProjectContext.StageType, stageId, tp.TenderNoNumber, bidType);
            
            WELRITEC.DeliveryBidServiceV3.Model.BidRecordInfo info = this.commonServiceNormal.GetResultNoPage<WELRITEC.DeliveryBidServiceV3.Model.BidRecordInfo>(requestUrl, requestParams, ref lInfo);
           // A null result covers both "no record" and a failed call. Either way, bidRecordInfo
           // keeps whatever the caller passed in, and the method returns false.
           if (info != null)
            {
                // The record is handed back even when its receipt type is not "00", so a caller
                // that gets false can still inspect the record.
                bidRecordInfo = info;
               return info.ReceiptType == "00" ? true : false;
            }

            return false;
        }

        /// <summary>
        /// Sends the same request as HasBid but returns the raw record, or null, and leaves its
        /// meaning to the caller.
        /// </summary>
        internal BidRecordInfo BidStatus(TenderProjectPacks tp, string stageId, string bidType)
        {
            string lInfo = "";
            string requestUrl = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetTenderBidReceiptServiceUrl(), "getNewBidRecordInfo");
            string requestParams = string.Format("&userName={0}&accessToken={1}&stageType={2}&stageId={3}&tenderNoNumber={4}&bidType={5}", MemerShip.LoginAccount.LoginAccount, MemerShip.LoginAccount.AccessToken, ProjectContext.StageType, stageId, tp.TenderNoNumber, bidType);

            WELRITEC.DeliveryBidServiceV3.Model.BidRecordInfo info = this.commonServiceNormal.GetResultNoPage<WELRITEC.DeliveryBidServiceV3.Model.BidRecordInfo>(requestUrl, requestParams, ref lInfo);
           return info;
        }
        #endregion
        /// <summary>
        /// 判断文件是否需要后台加密
        /// </summary>
        /// <param name="savePath"></param>
        /// <returns></returns>
        internal bool IsHasBill(string savePath)
        {
            try
            {
                // Reads the DocProps.xml file that sits directly inside savePath.
                string DocProp_path = Path.Combine(savePath, @"DocProps.xml");
                if (File.Exists(DocProp_path))
                {
                    DocProps Props = XmlSerializerHelper.DeserializerFromFile<DocProps>(DocProp_path);
                    // An empty BillType or "00" means false, and any other value means true. A
                    // missing file, or a read or deserialize error (which is logged), also ends in
                    // false.
                    if (string.IsNullOrEmpty(Props.BillType) || Props.BillType.Equals("00"))
                    {
                        return false;
                    }
                    return true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("读取docprops.xml是否需要加密属性失败", ex);
            }
            return false;
        }

        /// <summary>
        /// 投标完成  未完成投标的章节
        /// </summary>
        /// <param name="ctrlChapterItems"></param>
        /// <returns></returns>
        internal string GetNotBidChapter(List<WELRITEC.BidResponseV2.View.Controls.CtrlChapterItem> ctrlChapterItems)
        {
            string chapterNames = "";
            // Walks the list from the end, so names come out in reverse order. For example, items
            // A (Bid), B and C (not bid) give "C，B".
            for (int i = ctrlChapterItems.Count - 1; i >= 0; i--)
            {
                if (ctrlChapterItems[i].BidStatus != WELRITEC.BidResponseV2.Common.Consts.BidStatus.Bid)
                {//尚未投标的章节
                    chapterNames += ctrlChapterItems[i].ChapterName + "，";
                }
            }
            if (!string.IsNullOrEmpty(chapterNames))
            {
                // Strips the trailing full-width comma left by the loop. An empty list, or one
                // where every chapter is Bid, returns "".
                chapterNames = chapterNames.TrimEnd(new char[] { '，' });
            }
            return chapterNames;
        }

        /// <summary>
        /// Checks reachability by opening a TCP connection to the host and port of the selected
        /// service URL. A URL with no explicit port uses its scheme's default, such as 80 for http
        /// or 443 for https. The TcpClient constructor connects synchronously, so the call blocks
        /// until it connects or fails. A bad URI or a refused or timed-out connection throws, is
        /// logged, and returns false.
        /// </summary>
        public bool CheckIsNetWorking()
        {
            try
            {
                string host = ServicesConfig.ServicesConfigManager().GetSelectedServiceUrl();
                if (string.IsNullOrEmpty(host))
                {
                    return false;
                }
                Uri uri = new Uri(host);
                // The connection is only opened to prove it can be; using closes it straight away.
                using (TcpClient Client = new TcpClient(uri.Host, uri.Port))
                {
                    if (Client.Connected)
                    {
                        return true;
                    }
                    return false;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("客户端检测网络状态失败。", ex);
                return false;
            }

        }


        #region 生成投标工具启动参数
        /// <summary>
        /// 唤醒投标工具.
        /// </summary>
        /// <param name="stageId">包件Id</param>
        /// <param name="ep">投标文件路径</param>
        /// <param name="bidType">封标类型</param>
        /// <param name="bidStage">投标阶段</param>
        /// <param name="decrMethod">解密方式</param>
        /// <param name="operation">"bid"投标，withdraw撤标</param>
        internal string StartDeliveryToolParam(string stageId, string ep, string bidType, string bidStage, string decrMethod, string operation)
        {
            // Short form of the launch string: account credentials, edit path, decryption method,
            // stage and the bid or withdraw operation. operateType is fixed to "01" and
            // isIncludeNotPublicBid is sent empty. The five-argument overload below adds the
            // project and pack fields to this.
            return "gxtbm://userName=" + MemerShip.LoginAccount.LoginAccount
                + "&accessToken=" + MemerShip.LoginAccount.AccessToken
                + "&password=" + MemerShip.LoginAccount.LoginAccountPassword
                + "&editPath=" + ep
                + "&operateType=01"
                + "&isIncludeNotPublicBid="
                + "&orgCode=" + MemerShip.LoginAccount.OrgCode
                + "&decMethod=" + decrMethod
                + "&stageId=" + stageId
                + "&bidType=" + bidType
                + "&bidStage=" + bidStage
                + "&bidOrWithdraw=" + operation;
        }

        /// <summary>
        /// 谁的方法就让谁来生成所需文件
        /// </summary>
        /// <returns></returns>
        public string GenerateDeliveryBidStartParaFile(string stageId, TenderProjectPacks tenderProjectPacks, string bidStage)
        {
            // Returns the project, pack and time fields as a fragment that starts with "&", in the
            // same &key=value form as the short launch string. No file is written here.
            string strXmlyPath = "";
            try
            {
                PackInfo packInfo = tenderProjectPacks.PackInfoList.Find(x => x.StageId == stageId);
                // An unknown stageId returns null; an exception inside the method returns ""
                // instead.
                if (packInfo == null) return null;
                string deliveryerMan = "";
                if (WELRITEC.Membership.Membership.GetIMemberShip() != null && WELRITEC.Membership.Membership.GetIMemberShip().LoginAccount != null)
                {
                    deliveryerMan = WELRITEC.Membership.Membership.GetIMemberShip().LoginAccount.OrganizationName;
                }
                string packNo = "";
                string packName = "";
                // Pack number and name are sent only for multi-pack projects; a single-pack
                // project sends them empty.
                if (tenderProjectPacks.IsPack == "01")
                {
                    packNo = packInfo.PackNo;
                    packName = packInfo.PackName;
                }
                string platCode = tenderProjectPacks.PlatCode;
                string bidOpeningTime = "";
                // With two-stage opening, bidStage "00" takes the technical opening time and "01"
                // takes the main opening time. Any other stage value leaves bidOpeningTime empty.
                if (packInfo.IsTwoBidOpening == "01")
                {
                    switch (bidStage)
                    {
                        case "00":
                            bidOpeningTime = packInfo.TechnicalOpeningTime;
                            break;
                        case "01":
                            bidOpeningTime = packInfo.OpeningTime;
                            break;
                    }
                }
                else
                {
                    bidOpeningTime = packInfo.OpeningTime;
                }
                string limitPrice = tenderProjectPacks.LimitPrice;
                string submitStartTime = "";
                string submitEndTime = "";

                string endTime = packInfo.SubmitEndTime;
                // In stage "01" of a two-stage opening, the submission window ends at OpeningTime
                // rather than SubmitEndTime.
                if (packInfo.IsTwoBidOpening == "01")
                {
                    if (bidStage == "01")
                    {
                        endTime = packInfo.OpeningTime;
                    }
                }
                try
                {
                    DateTime dateTime = DateTime.MinValue;
                    // Times that parse are rewritten as "yyyy-MM-dd HH:mm:ss". A time that does
                    // not parse stays empty, and the log records which of the two failed.
                    if (DateTime.TryParse(packInfo.BidStartTime, out dateTime))
                    {
                        submitStartTime = Convert.ToDateTime(packInfo.BidStartTime).ToString("yyyy-MM-dd HH:mm:ss");
                    }
                    else
                    {
                        LogHelper.WriteLog("投标xml日期格式转换失败1");
                    }
                    if (DateTime.TryParse(endTime, out dateTime))
                    {
                        submitEndTime = Convert.ToDateTime(endTime).ToString("yyyy-MM-dd HH:mm:ss");
                    }
                    else
                    {
                        LogHelper.WriteLog("投标xml日期格式转换失败2");
                    }
                }
                catch (Exception exc)
                {
                    LogHelper.WriteLog("投标工具xml，投标时间转换失败", exc);
                }
                string StageType = ProjectContext.StageType;
                // The fragment begins with "&tenderNo=" and ends with "&stageType=". stageType is
                // read from ProjectContext again rather than from the local StageType.
                strXmlyPath = "&tenderNo=" + tenderProjectPacks.TenderNo
                    + "&tenderNoNumber=" + tenderProjectPacks.TenderNoNumber
                    + "&tenderName=" + tenderProjectPacks.TenderName
                    + "&deliveryerMan=" + deliveryerMan
                    + "&packNo=" + packNo
                    + "&packName=" + packName
                    + "&platCode=" + platCode
                    + "&bidOpeningTime=" + bidOpeningTime
                    + "&submitStartTime=" + submitStartTime
                    + "&submitEndTime=" + submitEndTime
                    + "&stageType=" + ProjectContext.StageType;
                return strXmlyPath;
            }
            catch (Exception exc)
            {
                LogHelper.WriteLog("更新投标工具所需xml失败", exc);
            }
            // Reached only after the outer catch, so "" signals an exception and null signals an
            // unknown stage.
            return "";
        }
        #endregion

        #region 创建撤标回执签章文件名
        /// <summary>
        /// Creates the CancelBidHuizhi folder under editBuffer if it is missing, then names the
        /// file from the digits and commas in timeStr. For example, "12:30:45" gives
        /// "...\CancelBidHuizhi\123045.pdf". Two calls whose timeStr has the same digits get the
        /// same path.
        /// </summary>
        internal string CreateCancelBidHuizhiFileName(string editBuffer, string timeStr)
        {
            string dir = editBuffer + "\\CancelBidHuizhi\\";
            if (!Directory.Exists(dir))
                Directory.CreateDirectory(dir);

            string name = IsNum(timeStr);
            return dir + name + ".pdf";
        }

        /// <summary>
        /// Keeps every character that Char.IsNumber accepts, plus commas, and drops everything
        /// else. For example, "1,2-3" gives "1,23". Char.IsNumber also accepts non-ASCII numeric
        /// characters such as full-width digits. A null str throws.
        /// </summary>
        public string IsNum(string str)
        {
            string result = "";
            for (int i = 0; i < str.Length; i++)
            {
                if (Char.IsNumber(str, i))
                {
                    result += str.Substring(i, 1);
                }
                else
                {
                    if (str.Substring(i, 1) == ",")
                    {
                        result += str.Substring(i, 1);
                    }
                }
            }
            return result;
        }
        #endregion

        #region 投标工具是否已经启动
        public void BringWindowToFront(Process process)
        {

            // Uses the process's main window handle as returned by Process.MainWindowHandle.
            SwitchToThisWindow(process.MainWindowHandle, true);
        }

        /// <summary>
        /// 进程是否已经启动
        /// </summary>
        /// <param name="processName"></param>
        /// <param name="process"></param>
        public bool HasProcessIsUse(string processName, ref Process process)
        {
            // Returns the first process whose name matches exactly, case-sensitively and without
            // ".exe", skipping any name that contains ".vshost". When nothing matches, process is
            // left as passed in.
            Process[] processList = Process.GetProcesses();
            foreach (Process checkProcess in processList)
            {
                //投标工具进程名
                if (checkProcess.ProcessName == processName
                    && !(checkProcess.ProcessName.ToLower().Contains(".vshost")))
                {
                    process = checkProcess;
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region 确定投标
        internal bool ComfirmBid(BroadcastMsgForPM msg)
        {
            try
            {
                // The "as" cast gives null when ObjectData is not a TransferItem. The next line
                // then throws, and the catch returns false.
                TransferItem transferItem = msg.ObjectData as TransferItem;
                bool result = false;
                string lastTime = transferItem.LastTime;
                string message = string.Empty;
                string downUrl = "";
                // The chapter type is what ConfirmBidComplete receives as its bidType argument.
                string UploadFileName = transferItem.ChapterType;
                string stageId = transferItem.StageId;
                string tenderNoNumber = transferItem.TenderNoNumber;
                string fileRelationId = transferItem.FileRelationId;
                string encMethod = transferItem.EncMethod;
                string caType = transferItem.CaType;
                string caUserName = transferItem.CaUserName;
                string caMobilePhone = transferItem.CaMobilePhone;
                string encCertId = transferItem.EncCertId;

                // When the platform type is "02", no confirmation request is sent, so downUrl
                // stays empty and the method returns false.
                if (PlatFormInfo.PlatFormType != "02")
                {
                    downUrl = ConfirmBidComplete(lastTime, UploadFileName, fileRelationId, encMethod, caType, caUserName, caMobilePhone, encCertId, stageId, tenderNoNumber, ref message);
                }
                else
                {
                    string onlyCode = HardwareUtils.GetComputerID();
                }


                if (string.IsNullOrEmpty(downUrl))//客户端接口返回的记录id是空的 就认为是发送失败了 文件传输中心那边会有重发机制 过段事件再取缓存
                {
                    return result;
                }
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("确认投标失败", ex);
                return false;
            }

        }
        #endregion

        #region 消息总线  发送消息  发布投标成功 事件
        internal void SendMessageBidSuccess(string bidStage)
        {
            // Message text is "BID_SUCCESS/" plus the stage, for example "BID_SUCCESS/01". It is
            // sent on the platform's app-id channel under the app name "项目管理".
            string str = "BID_SUCCESS/" + bidStage;

            string sendChanner = PlatFormInfo.PlatFormTypeAppId;
            string appName = "项目管理";
            string SendType = "sendmessage";

            ApplicationConsts.SendMessage(sendChanner, str, appName, SendType);
        }

        /// <summary>
        /// 【确认投标】后台确认投标
        /// </summary>
        public string ConfirmBidComplete(string lastTime, string bidType, string fileRelationId, string encMethod, string caType, string caUserName, string caMobilePhone, string encCertId, string stageId, string tenderNoNumber, ref string message)
        {
            // Posts the confirmation to the bid service. lastTime travels as
            // biddingFileChangedTime, caType travels as certType, and fileType is fixed to
            // "bidFile". The result is the response's "downUrl" field, and any server text comes
            // back through message.
            string requestUrl = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetBidServiceUrl(), "confirmBidComplete");
            string requestParams = string.Format("&userName={0}&accessToken={1}&stageType={2}&stageId={3}&tenderNoNumber={4}&bidType={5}&fileRelationId={6}&encMethod={7}&certType={8}&caUserName={9}&caMobilePhone={10}&encCertId={11}&biddingFileChangedTime={12}&fileType={13}",
                   MemerShip.LoginAccount.LoginAccount, MemerShip.LoginAccount.AccessToken, ProjectContext.StageType, stageId, tenderNoNumber, bidType
                   , fileRelationId, encMethod, caType, caUserName, caMobilePhone, encCertId, lastTime, "bidFile");

            // This MessageInfo exists only to satisfy the proxy signature; its contents are not
            // returned to the caller.
            MessageInfo messageInfo = new MessageInfo();
            return this.commonService.GetResultString(requestUrl, requestParams, "downUrl", ref message, ref messageInfo);

        }

        /// <summary>
        /// 调用系统的【撤标】接口方法
        /// </summary>
        /// <param name="stageId"></param>
        /// <param name="bidType"></param>
        /// <param name="messageInfo"></param>
        /// <returns>downUrl</returns>
        public string WithdrawBid(string stageId, string bidType, ref MessageInfo messageInfo)
        {
            // Takes tenderNoNumber from the shared Consts.Instance.tenderProjectPacks, so that
            // value must be set before calling. A null there throws, and nothing here catches it.
            string requestUrl = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetBidServiceUrl(), "withdrawBid");

            string requestParams = string.Format("&userName={0}&accessToken={1}&stageType={2}&stageId={3}&tenderNoNumber={4}&bidType={5}",
                MemerShip.LoginAccount.LoginAccount, MemerShip.LoginAccount.AccessToken, ProjectContext.StageType, stageId, Consts.Instance.tenderProjectPacks.TenderNoNumber, bidType);

            return this.commonService.GetResultString(requestUrl, requestParams, "downUrl", ref messageInfo);
        }
        #endregion

        #region 生成投标工具启动参数
        /// <summary>
        /// 唤醒投标工具.
        /// </summary>
        /// <param name="stageId">包件Id</param>
        /// <param name="ep">投标文件路径</param>
        /// <param name="bidType">封标类型</param>
        /// <param name="bidStage">投标阶段</param>
        /// <param name="decrMethod">解密方式</param>
        internal string StartDeliveryToolParam(string stageId, string ep, string bidType, string bidStage, string decrMethod)
        {
            // Full launch URL in one string. It holds the fields of the short form, with
            // bidOrWithdraw fixed to "bid", followed by project fields like
            // GenerateDeliveryBidStartParaFile plus limitPrice and iSNoCaTender. All project data
            // comes from the shared Consts.Instance.tenderProjectPacks rather than a parameter.
            string strURL = "";
            try
            {
                PackInfo packInfo = Consts.Instance.tenderProjectPacks.PackInfoList.Find(x => x.StageId == stageId);
                // An unknown stageId returns null. An exception returns "", because strURL is
                // assigned only right before the successful return.
                if (packInfo == null) return null;
                string deliveryerMan = "";
                string agencyName = "";
                if (WELRITEC.Membership.Membership.GetIMemberShip() != null && WELRITEC.Membership.Membership.GetIMemberShip().LoginAccount != null)
                {
                    deliveryerMan = WELRITEC.Membership.Membership.GetIMemberShip().LoginAccount.OrganizationName;
                }
                string packNo = "";
                string packName = "";

                // Unlike GenerateDeliveryBidStartParaFile, pack code and name are always sent, and
                // the code comes from PackCodeWithOutSpecialCharacters.
                packNo = packInfo.PackCodeWithOutSpecialCharacters;
                packName = packInfo.PackName;

                string platCode = Consts.Instance.tenderProjectPacks.PlatCode;
                string bidOpeningTime = "";
                // Opening-time choice is the same as in GenerateDeliveryBidStartParaFile: in
                // two-stage mode "00" takes the technical time, "01" takes the main time, and any
                // other stage gives "".
                if (packInfo.IsTwoBidOpening == "01")
                {
                    switch (bidStage)
                    {
                        case "00":
                            bidOpeningTime = packInfo.TechnicalOpeningTime;
                            break;
                        case "01":
                            bidOpeningTime = packInfo.OpeningTime;
                            break;
                    }
                }
                else
                {
                    bidOpeningTime = packInfo.OpeningTime;
                }
                string limitPrice = Consts.Instance.tenderProjectPacks.LimitPrice;
                string submitStartTime = "";
                string submitEndTime = "";

                string endTime = packInfo.SubmitEndTime;
                // In two-stage stage "01", the submission window ends at OpeningTime, matching
                // GenerateDeliveryBidStartParaFile.
                if (packInfo.IsTwoBidOpening == "01")
                {
                    if (bidStage == "01")
                    {
                        endTime = packInfo.OpeningTime;
                    }
                }
                try
                {
                    DateTime dateTime = DateTime.MinValue;
                    // Times are reformatted to "yyyy-MM-dd HH:mm:ss"; a value that does not parse
                    // is sent empty and logged.
                    if (DateTime.TryParse(packInfo.BidStartTime, out dateTime))
                    {
                        submitStartTime = Convert.ToDateTime(packInfo.BidStartTime).ToString("yyyy-MM-dd HH:mm:ss");
                    }
                    else
                    {
                        LogHelper.WriteLog("投标xml日期格式转换失败3");
                    }
                    if (DateTime.TryParse(endTime, out dateTime))
                    {
                        submitEndTime = Convert.ToDateTime(endTime).ToString("yyyy-MM-dd HH:mm:ss");
                    }
                    else
                    {
                        LogHelper.WriteLog("投标xml日期格式转换失败4");
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("投标响应-点击投标，设置投标工具所需参数失败 ", ex);
                }

                string StageType = ProjectContext.StageType;
                strURL = "gxtbm://userName=" + MemerShip.LoginAccount.LoginAccount
                    + "&accessToken=" + MemerShip.LoginAccount.AccessToken
                    + "&password=" + MemerShip.LoginAccount.LoginAccountPassword
                    + "&editPath=" + ep
                    + "&operateType=01"
                    + "&isIncludeNotPublicBid="
                    + "&orgCode=" + MemerShip.LoginAccount.OrgCode
                    + "&decMethod=" + decrMethod
                    + "&stageId=" + stageId
                    + "&bidType=" + bidType
                    + "&bidStage=" + bidStage
                    + "&bidOrWithdraw=bid"
                    + "&tenderNo=" + Consts.Instance.tenderProjectPacks.TenderNo
                    + "&tenderNoNumber=" + Consts.Instance.tenderProjectPacks.TenderNoNumber
                    + "&tenderName=" + Consts.Instance.tenderProjectPacks.TenderName
                    + "&deliveryerMan=" + deliveryerMan
                    + "&packNo=" + packNo
                    + "&packName=" + packName
                    + "&platCode=" + platCode
                    + "&bidOpeningTime=" + bidOpeningTime
                    + "&limitPrice=" + limitPrice
                    + "&submitStartTime=" + submitStartTime
                    + "&submitEndTime=" + submitEndTime
                    + "&stageType=" + ProjectContext.StageType
                    + "&iSNoCaTender=" + Consts.Instance.tenderProjectPacks.ISNoCaTender;
                return strURL;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("生成投标工具启动参数失败", ex);
            }
            return strURL;
        }

        #endregion
        internal void SetNotShowBidCompleteTip()
        {
            // Forwards to Consts.Instance, which holds and applies this setting.
            Consts.Instance.SetAppSettingIsNotShowBidComplete();
        }


    }
}
