/*
 * Drives one package's bid-opening workflow on the client. A controller bound to a PackInfo asks
 * the bid-opening service for permission, downloads the bid envelope, decrypts each file key with
 * the bidder's CA certificate, and submits the decrypted envelope back. UI parts register as
 * status, enter-room and per-volume bid-opening handlers. Each step reports progress or failure to
 * the handler whose PackChildStatusInfo.BidType matches the volume being processed. Network steps
 * retry a bounded number of times, and failures are delivered as Exception objects carrying an
 * errorType code in Data rather than thrown. The CA path and the imported guarantee-envelope path
 * run on background threads, and the guarantee path marshals its dialogs onto the control's UI
 * thread before it applies and submits.
 */
using System;
using System.Collections.Generic;
using WELRITEC.BatchPacksBidOpeningV3.Common;
using WELRITEC.BidOpeningServiceV3;
using WELRITEC.BidOpeningServiceV3.Model;
using Comm.Library.Log;
using WELRITEC.BatchPacksBidOpeningV3;
using WELRITEC.FrmMessageBox;
using CA.Helper;
using CA.Helper.Model;
using WELRITEC.ProjectService.Model;
using WELRITEC.Internationalized;
using Comm.Library.SystemUtils;
namespace WELRITEC.BatchPacksBidOpeningV3
{
    /// <summary>
    /// Immutable pair of display text and status code handed to a bid-opening handler. In this file
    /// the codes run from "01" (applying) through "02" (downloading) and "03" (decrypting) to "04"
    /// (submitting) and "05" (waiting for server decryption). It does not derive from EventArgs.
    /// </summary>
    public class BidOpeningStatusChangeEventArgs
    {
        private string _statusInfo;
        private string _statusId;
        public BidOpeningStatusChangeEventArgs(string statusInfo, string statusId) 
        {
            _statusInfo = statusInfo;
            _statusId = statusId;
        }
        public string StatusInfo { get { return _statusInfo; } }
        public string StatusId { get { return _statusId; } }
    }
    /// <summary>
    /// Holds per-package state: the pack, the latest status and room info, and the handler lists.
    /// Reports are routed by volume (bid type), so a handler must be registered before any step
    /// reports for its volume, otherwise those reports are dropped.
    /// </summary>
    public class PackBidOpeningStatusController
    {
        /// <summary>
        /// Every registered status handler receives each StatusChange call, in registration order.
        /// </summary>
        private List<IStatusChangeHandler> _statusChangeHandlerList;
        /// <summary>
        /// Only one enter-room handler is kept; a later SetEnterRoomHandler call replaces the
        /// earlier one.
        /// </summary>
        private IEnterRoomHandler _enterRoomHandler;
        /// <summary>
        /// Per-volume handlers. Lookups take the first entry whose PackChildStatusInfo.BidType
        /// equals the requested bid type, so a second handler registered for the same bid type
        /// never receives calls.
        /// </summary>
        private List<IBidOpeningHandler> _bidOpeningHandlerList = new List<IBidOpeningHandler>();
        /// <summary>
        /// Obtained once from BidOpeningServiceFactory in the constructor and shared by the apply,
        /// envelope download and submit steps.
        /// </summary>
        private IBidOpeningService _bidOpeningService;
        //网络请求失败最大的重试次数
        private const int NetReqMaxRetryCount = 3;
        /// <summary>
        /// 包件的开标室信息
        /// </summary>
        private PackBidOpeningRoomInfo _packBidOpeningRoomInfo;
        /// <summary>
        /// Last status passed to StatusChange; it stays null until the first call.
        /// </summary>
        private BidOpeningStatusInfo _statusInfo;
        /// <summary>
        /// 包号
        /// </summary>
        private WELRITEC.ProjectService.Model.PackInfo _packInfo;
        private string _bidOpeningEnvelopStr;

        public PackBidOpeningRoomInfo PackRoomInfo { get { return _packBidOpeningRoomInfo; } }
        public BidOpeningStatusInfo StatusInfo { get { return _statusInfo; } }
        /// <summary>
        /// Concatenates TenderPath, the pack code without special characters, a separator, the
        /// stage id and a closing separator. It creates that directory on every read if it is
        /// missing, so reading the property touches the file system. With no pack it yields an
        /// empty string.
        /// </summary>
        public string PackPath
        {
            get
            {
                if (_packInfo != null)
                {
                    string packPath = Consts.TenderPath +  _packInfo.PackCodeWithOutSpecialCharacters + 
                        System.IO.Path.DirectorySeparatorChar + Consts.GetStageId(_packInfo) + System.IO.Path.DirectorySeparatorChar;
                    if (!System.IO.Directory.Exists(packPath))
                    {
                        System.IO.Directory.CreateDirectory(packPath);
                    }
                    return packPath;
                }
                return "";
            }
        }
        /// <summary>
        /// Appends the BidOpeningFilePath subfolder to PackPath and creates it on read, like its
        /// parent. For a PackPath ending in a separator, the result ends in BidOpeningFilePath
        /// followed by another separator.
        /// </summary>
        public string BidOpeningPackPath
        {
            get
            {
                if (PackPath!=null)
                {
                    string bidOpeningPackPath = PackPath+ "BidOpeningFilePath" +
                        System.IO.Path.DirectorySeparatorChar;
                    if (!System.IO.Directory.Exists(bidOpeningPackPath))
                    {
                        System.IO.Directory.CreateDirectory(bidOpeningPackPath);
                    }
                    return bidOpeningPackPath;
                }
                return "";
            }
        }
        /// <summary>
        /// 包编号信息
        /// </summary>
        public WELRITEC.ProjectService.Model.PackInfo PackInfo { get { return _packInfo; } }
        private int _TimerDistance = 3000;

        public string BidOpeningEnvelopStr
        {
            get { return _bidOpeningEnvelopStr; }
            set { _bidOpeningEnvelopStr = value; }
        }
        /// <summary>
        /// Shared text buffer used by the UI lambdas in ImportBidGuaranteeEnvelopBidOpening. Each
        /// use first sets the fallback text and then passes the buffer by ref to the language
        /// lookup, which may replace it.
        /// </summary>
        string langVal = "";
        /// <summary>
        /// 开始解密的分册
        /// </summary>
        public List<string> _startDecryptBidtypeList = new List<string>();

        /// <summary>
        /// The service is fetched here once, so a controller keeps the same service instance for
        /// all of its steps.
        /// </summary>
        public PackBidOpeningStatusController(WELRITEC.ProjectService.Model.PackInfo p)
        {
            _packInfo = p;
            _statusChangeHandlerList = new List<IStatusChangeHandler>();
            _bidOpeningService = BidOpeningServiceFactory.GetBidOpeningService();
        }

        public void SetStatusChangeHandler(IStatusChangeHandler statusChangeHandler)
        { 
            // There is no duplicate check, so adding the same handler twice makes it receive each
            // status change twice.
            _statusChangeHandlerList.Add(statusChangeHandler);
        }
        public void StatusChange(BidOpeningStatusInfo statusInfo)
        {
            // The status is stored before handlers run, so StatusInfo already returns the new
            // value inside a handler. Handlers are then called synchronously on the caller's
            // thread.
            _statusInfo = statusInfo;
            foreach (IStatusChangeHandler h in _statusChangeHandlerList)
            {
                h.StatusChange(statusInfo);
            }
        }

        public void SetEnterRoomHandler(IEnterRoomHandler enterRoomHandler) 
        {
            _enterRoomHandler = enterRoomHandler;
        }
        public void EnterRoom(PackBidOpeningRoomInfo roomInfo)
        {
            // Room info is stored even when no handler is set, so PackRoomInfo always reflects the
            // last room entered.
            _packBidOpeningRoomInfo = roomInfo;
            if (_enterRoomHandler != null)
            {
                _enterRoomHandler.EnterRoom(roomInfo);
            }
        }

        public void SetBidOpeningHandler(IBidOpeningHandler bidOpeningHandler)
        {
            _bidOpeningHandlerList.Add(bidOpeningHandler);
        }

        private void DoBidOpeningDone(string bidType)
        {
            IBidOpeningHandler findHandler = _bidOpeningHandlerList.Find((o) => o.PackChildStatusInfo.BidType == bidType);
            if (findHandler != null)
                findHandler.BidOpeningDone();
        }
        /// <summary>
        /// Like the other Do* dispatchers, this finds the first handler for the bid type and calls
        /// it. If no handler matches, the notification is silently dropped.
        /// </summary>
        public void DoBidOpeningStatusChange(string statusInfo, string statusId, string bidType)
        {
            IBidOpeningHandler findHandler = _bidOpeningHandlerList.Find((o) => o.PackChildStatusInfo.BidType == bidType);
            if (findHandler != null)
                findHandler.BidOpeningStatusChange(new BidOpeningStatusChangeEventArgs(statusInfo, statusId));
        }
        /// <summary>
        /// Errors are delivered to the handler rather than thrown; the calling step then returns
        /// false or stops.
        /// </summary>
        public void DoBidOpeningException(Exception ex, string bidType)
        {
            IBidOpeningHandler findHandler = _bidOpeningHandlerList.Find((o) => o.PackChildStatusInfo.BidType == bidType);
            if (findHandler != null)
                findHandler.BidOpeningException(ex);
        }
        public void DoBidOpeningStart(string bidType)
        {
            IBidOpeningHandler findHandler = _bidOpeningHandlerList.Find((o) => o.PackChildStatusInfo.BidType == bidType);
            if (findHandler != null)
                findHandler.StartBidOpening();
        }

        /// <summary>
        /// 申请开标
        /// </summary>
        /// <param name="bidType"></param>
        /// <returns></returns>
        public bool ExecBidOpeningApply(string bidType="")
        {
            // Uses NetReqMaxRetryCount as the attempt limit.
            return ExecBidOpeningApply(NetReqMaxRetryCount,bidType);
        }
        /// <summary>
        /// Marks the affected volumes as applying, then calls BidOpeningApply until the transport
        /// call succeeds or retryTime attempts fail, with no delay between attempts. blRet tells
        /// whether the request went through, and retValue carries the server's decision. With
        /// retryTime 3, failures raise retryCount to 1, 2 and then 3, and the third stops the loop,
        /// so at most three calls are made. A retryTime of 0 or 1 allows only one call.
        /// </summary>
        public bool ExecBidOpeningApply(int retryTime,string bidType="")
        {
            SetApplyState(bidType);
            int maxRetryCount = retryTime;
            string errMsg = "";
            bool retValue = false;
            int retryCount = 0;
            while (true)
            {
                bool blRet = this._bidOpeningService.BidOpeningApply(Consts.UserInfo.LoginAccount, Consts.UserInfo.LoginAccountPassword, Consts.UserInfo.AccessToken, Consts.TenderNo, this.PackInfo.PackNo, Consts.StageType, Consts.GetStageId(this.PackInfo), Consts.TenderNoNumber, Consts.BidOpeningStageType, ref errMsg, out retValue);
                if (blRet)
                    break;
                retryCount++;
                LogHelper.WriteLog(string.Format("申请开标网络请求失败！({0})", retryCount.ToString()));
                if (retryCount >= maxRetryCount)
                {
                    
                    string strMsg = "开标申请失败！（超过最大重试次数）";
                    LogHelper.WriteLog(strMsg);
                    // The Chinese text is the fallback; GetValueByKey may replace it by ref with
                    // the localized message for the key.
                    Consts.GetLangHelperInstance().GetValueByKey("Exception_BidOpeningApplyFailed", ref strMsg);
                    Exception ex = new Exception(strMsg);
                    // errorType "01" marks exhausted network retries, which lets handlers tell it
                    // apart from "00" (server refused) set below.
                    ex.Data.Add("errorType", "01");
                    // Routed by the given bidType. When this method is called with an empty
                    // bidType, only a handler whose BidType is empty would receive the error.
                    DoBidOpeningException(ex, bidType);
                    return false;
                }
            }
            LogHelper.WriteLog("完成申请开标");
            LogHelper.WriteLog("申请开标请求成功，返回值" + retValue.ToString());
            // A request that went through can still be refused: retValue false means the server
            // does not allow opening, and that is reported with errorType "00".
            if (!retValue)
            {
                string strMsg = "服务端返回不允许开标";
                LogHelper.WriteLog(strMsg);
                Consts.GetLangHelperInstance().GetValueByKey("Exception_NotAllowBidOpening", ref strMsg);
                Exception ex = new Exception(strMsg);
                ex.Data.Add("errorType", "00");
                DoBidOpeningException(ex, bidType);
                return false;
            }
            return true;
        }

        public void SetApplyState(string bidType="")
        {
            // With a bidType, only that volume gets status "01". With an empty bidType, every
            // registered CtrlDecryptBlock whose IsChecked is true gets it, and other handler types
            // are skipped.
            if (!string.IsNullOrEmpty(bidType))
            {
                LogHelper.WriteLog("开始申请开标");
                DoBidOpeningStatusChange("正在申请开标", "01", bidType);
            }
            else
            {
                foreach (IBidOpeningHandler hd in _bidOpeningHandlerList)
                {
                    if (hd is View.CtrlDecryptBlock)
                    {
                        View.CtrlDecryptBlock ctrl = hd as View.CtrlDecryptBlock;
                        if (ctrl != null && ctrl.IsChecked)
                        {
                            LogHelper.WriteLog("开始申请开标");
                            DoBidOpeningStatusChange("正在申请开标", "01", ctrl.PackChildStatusInfo.BidType);
                        }
                    }
                }
            }

        }

        /// <summary>
        /// 下载信封
        /// </summary>
        /// <param name="bidType"></param>
        /// <param name="bidOpeningEnvelopStr"></param>
        /// <returns></returns>
        public bool ExecGetBidOpeningEnvelop(string bidType, out string bidOpeningEnvelopStr)
        {
            // A download counts as successful only when the service returns a non-empty list. Null
            // and an empty list are both retried, up to NetReqMaxRetryCount attempts, and
            // exhausting them reports errorType "01".
            LogHelper.WriteLog("开始下载信封");
            DoBidOpeningStatusChange("正在下载信封","02", bidType);
            // Assigned before the loop so the out parameter is defined on every failure path.
            bidOpeningEnvelopStr = "";
            string strOutMessage = "";
            int retryCount = 0;
            List<BidEnvelope> bidBMdeList;
            while (true)
            {
                bidBMdeList = this._bidOpeningService.GetBidEnvelope(Consts.UserInfo.LoginAccount, Consts.UserInfo.LoginAccountPassword, Consts.UserInfo.AccessToken, Consts.TenderNo, this.PackInfo.PackNo, Consts.StageType, Consts.GetStageId(this.PackInfo), Consts.TenderNoNumber, Consts.BidOpeningStageType, bidType, ref strOutMessage);
                if ((bidBMdeList != null) && (bidBMdeList.Count > 0))
                    break;
                retryCount++;
                LogHelper.WriteLog(">>>下载投标信封失败！");
                LogHelper.WriteLog(string.Format("{0}-{1}-{2}下载解密信封失败{3}", Consts.TenderNo, this.PackInfo.PackNo, bidType,retryCount));
                if (retryCount >= NetReqMaxRetryCount)
                {
                    string strMsg = "下载解密信封失败！（超过最大重试次数）";
                    Consts.GetLangHelperInstance().GetValueByKey("Exception_DownloadDecryptEnvelopeFailed", ref strMsg);
                    LogHelper.WriteLog(strMsg);
                    Exception ex = new Exception(strMsg);
                    ex.Data.Add("errorType", "01");
                    DoBidOpeningException(ex, bidType);
                    return false;
                }
            }
            LogHelper.WriteLog("完成下载信封");
            // Only the first returned envelope's XML is used; any further entries are ignored.
            bidOpeningEnvelopStr = bidBMdeList[0].BidEnvelopeXml;
            return true;
        }

        public bool GetBidOpeningEnvelop(out string bidOpeningEnvelopStr)
        {
            LogHelper.WriteLog("开始下载信封");
            bidOpeningEnvelopStr = "";
            string strOutMessage = "";
            int retryCount = 0;
            string bidBMdeList;
            while (true)
            {
                bidBMdeList = "";
                if (!string.IsNullOrEmpty(bidBMdeList))
                    break;
                retryCount++;
                LogHelper.WriteLog(">>>下载投标信封失败！");
                LogHelper.WriteLog(string.Format("{0}-{1}下载解密信封失败{2}", Consts.TenderNo, this.PackInfo.PackNo,retryCount));
                if (retryCount >= NetReqMaxRetryCount)
                {
                    string strMsg = "下载解密信封失败！（超过最大重试次数）";
                    Consts.GetLangHelperInstance().GetValueByKey("Exception_DownloadDecryptEnvelopeFailed", ref strMsg);
                    
                    LogHelper.WriteLog(strMsg);
                    return false;
                }
            }
            LogHelper.WriteLog("完成下载信封");
            bidOpeningEnvelopStr = bidBMdeList;
            return true;
        }

        /// <summary>
        /// Parses the envelope XML and compares the CA's current certificate IDs with those
        /// recorded in the envelope. It then fills DecryptKey for each DecryptFileInfo by
        /// decrypting its EncryptKey with the CA private key, and serializes the result. Every
        /// failure, including exceptions from parsing or CA calls, ends in DoBidOpeningException
        /// and a false return.
        /// </summary>
        public bool ExecDecryptBidEnvelop(string bidEnvelopeStr, out string bidDecryptEnvelopeStr, string bidType)
        {
            try 
            {
                LogHelper.WriteLog("开始解密信封");
                DoBidOpeningStatusChange(Consts.GetLangHelperInstance().GetValueByKey("DecryptBidFileController_decryptingEnvelope", "正在解密信封"), "03", bidType);
                bidDecryptEnvelopeStr = "";
                BidEnvelop bidEvelopObj = BidEnvelopHelper.GetBidEvelopObject(bidEnvelopeStr);
                DecEnvelop decEvelopObj = DecEnvelop.GetDecDevelop(bidEvelopObj);
                //投标人CA
                CAHelper caHelper = BusinessLogic.CADecryptHelper.CAHelperProvider;
                // When Keyboard.ControlIsPress() returns true, the certificate comparison is
                // skipped entirely.
                if (!Keyboard.ControlIsPress())
                {
                    // Decryption is refused only when both the certificate ID and the encryption
                    // certificate ID differ from the envelope's; if either one matches, it
                    // proceeds. A refusal is reported with errorType "05", and both ID pairs are
                    // logged side by side.
                    if (caHelper.GetCurrentCertID() != bidEvelopObj.CertID && caHelper.GetCurrentEncCertID() != bidEvelopObj.EncCertId)
                    {
                        string msg = "数字证书Key不匹配，请插入投标时的数字证书Key。";
                        Consts.GetLangHelperInstance().GetValueByKey("Exception_CANotMatch", ref msg);
                        LogHelper.WriteLog(msg);
                        LogHelper.WriteLog(caHelper.GetCurrentCertID() + "---" + bidEvelopObj.CertID+"");
                        LogHelper.WriteLog(caHelper.GetCurrentEncCertID() + "---" + bidEvelopObj.EncCertId+"");
                        Exception ex = new Exception(msg);
                        ex.Data.Add("errorType", "05");
                        DoBidOpeningException(ex, bidType);
                        return false;
                    }
                }
                string currentEncryptKey = "";
                string currentDecryptKey = "";
                string currentPrivKeyDec = "";
                LogHelper.WriteLog("开始解密信封AA");
                int i = 0;
                foreach (DecryptFileInfo fileInfo in decEvelopObj.DecryptFileInfoList)
                {
                    LogHelper.WriteLog("开始解密信封" + i++);
                    //使用缓存，如果连续解密则使用上次解密的值
                    if (string.IsNullOrEmpty(currentEncryptKey) || currentEncryptKey != fileInfo.EncryptKey)
                    {
                        // Only the immediately preceding key is cached. For EncryptKey values A,
                        // A, B, A the CA is called for the first, third and fourth files.
                        currentPrivKeyDec = caHelper.PriKeyDec(fileInfo.EncryptKey);
                        // When IsNeedDecryptKeyEnvelope() is true, the first result is itself
                        // wrapped and is decrypted a second time with the private key.
                        if (!string.IsNullOrEmpty(currentPrivKeyDec) && caHelper.IsNeedDecryptKeyEnvelope())
                            currentPrivKeyDec = caHelper.PriKeyDec(currentPrivKeyDec);
                        // An empty result from either pass aborts the whole envelope with
                        // errorType "02", with the CA's last error text appended. Files already
                        // processed keep their DecryptKey, but nothing is serialized.
                        if (string.IsNullOrEmpty(currentPrivKeyDec))
                        {
                            bool IsAllowBidGuarantee = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetAppSettingsIsAllowBidGuarantee();
                            string strMsg;
                            string errMsg = caHelper.GetLastErrorMsg();

                            string langVal = "投标信封解密失败";
                            Consts.GetLangHelperInstance().GetValueByKey("Exception_EnvelopeDecryptionFailed", ref langVal);
                            strMsg = langVal + "：" + errMsg;

                            LogHelper.WriteLog(strMsg);
                            Exception ex = new Exception(strMsg);
                            ex.Data.Add("errorType", "02");
                            DoBidOpeningException(ex, bidType);
                            return false;
                        }
                    }

                    // Updated after every file so the next iteration compares against this file's
                    // EncryptKey.
                    currentEncryptKey = fileInfo.EncryptKey;
                    currentDecryptKey = currentPrivKeyDec;
                    fileInfo.DecryptKey = currentPrivKeyDec;
                }
                LogHelper.WriteLog("完成解密信封");
                // The out string is filled only after every file has a DecryptKey.
                bidDecryptEnvelopeStr = DecEnvelop.GetDecEvelopStr(decEvelopObj);
                return true;
            }
            catch (Exception ex)
            {
                // Any exception inside the try is tagged with errorType "02", the same code as a
                // failed key decryption, and the out string is reset to empty.
                LogHelper.WriteLog("本地解密信封异常：", ex);
                ex.Data.Add("errorType", "02");
                DoBidOpeningException(ex, bidType);
                bidDecryptEnvelopeStr = "";
                return false;
            }
        }

        /// <summary>
        /// Sends the decrypted envelope under status "04" and retries the same way as the apply
        /// step. The service's out message from the last attempt goes into both the per-attempt log
        /// line and the final exception text, which uses errorType "01".
        /// </summary>
        public bool ExecSubmmitBidOpeningEnvelope(string decryptBidEnvelopeStr, string bidType)
        {
            LogHelper.WriteLog("开始提交投标信封");

            DoBidOpeningStatusChange(Consts.GetLangHelperInstance().GetValueByKey("DecryptBidFileController_submittingEnvelope", "正在提交信封"), "04", bidType);
            string strOutMessage = "";
            int retryCount = 0;
            while (true)
            {
                bool blRet = this._bidOpeningService.SubmmitBidOpeningEnvelope(Consts.UserInfo.LoginAccount, Consts.UserInfo.LoginAccountPassword, Consts.UserInfo.AccessToken, Consts.TenderNo, this.PackInfo.PackNo, Consts.StageType, Consts.GetStageId(this.PackInfo), Consts.TenderNoNumber, decryptBidEnvelopeStr, Consts.BidOpeningStageType, bidType, ref strOutMessage);
                if (blRet)
                    break;
                retryCount++;
                LogHelper.WriteLog(string.Format("上传开标信封失败！{0}({1}) 类型{2}", strOutMessage, retryCount.ToString(), bidType));
                if (retryCount >= NetReqMaxRetryCount)
                {
                    string langVal = "上传开标信封超过次数退出";
                    Consts.GetLangHelperInstance().GetValueByKey("Exception_ThanTimesExit", ref langVal);
                    string strMsg = string.Format(langVal + "！({0})", strOutMessage);
                    LogHelper.WriteLog(strMsg);
                    Exception ex = new Exception(strMsg);
                    ex.Data.Add("errorType", "01");
                    DoBidOpeningException(ex, bidType);
                    return false;
                }
            }
            LogHelper.WriteLog("完成提交投标信封");
            return true;
        }

        /// <summary>
        /// Runs the four steps strictly in order, each feeding the next: apply, download, decrypt,
        /// submit. Each step has already reported its own failure to the handler, so this method
        /// just returns on false. Status "05" is set only after a successful submit.
        /// </summary>
        public void StartBidOpening(string bidType)
        {
            //开始开标
            DoBidOpeningStart(bidType);
            bool blRet = ExecBidOpeningApply(bidType);
            if (!blRet)
                return;
            string bidOpeningEnvelopStr;
            blRet = ExecGetBidOpeningEnvelop(bidType, out bidOpeningEnvelopStr);
            if (!blRet)
                return;
            string decryptBidEnvelopeStr;
            blRet = ExecDecryptBidEnvelop(bidOpeningEnvelopStr, out decryptBidEnvelopeStr, bidType);
            if (!blRet)
                return;
            blRet = ExecSubmmitBidOpeningEnvelope(decryptBidEnvelopeStr, bidType);
            if (!blRet)
                return;
            DoBidOpeningStatusChange("正在等待服务器解密", "05", bidType);
        }
        
        /// <summary>
        /// 初始化CA
        /// </summary>
        /// <param name="bidType"></param>
        public void StartAsyncInitCAAndBidOpening(string bidType)
        {
            // Starts a new thread on every call and does not keep a reference to it. The caller
            // returns at once and learns the outcome only through the handlers.
            System.Threading.Thread thread = new System.Threading.Thread(this.StartInitCAAndBidOpening);
            thread.Start(bidType);
        }
        /// <summary>
        /// 初始化CA
        /// </summary>
        /// <param name="bidType"></param>
        public void StartInitCAAndBidOpening(object bidType)
        {
            // Takes object so it can serve as a ParameterizedThreadStart. A null bidType still
            // initializes the CA, but then reports nothing and starts no bid opening.
            var t = "";
            if (bidType != null)
            {
                t = bidType.ToString();
            }
            bool isSuccess = BusinessLogic.CADecryptHelper.InitCA();
            // This check comes before isSuccess. A provider whose current certificate ID is empty
            // is treated as a cancelled certificate selection (errorType "11"), even when InitCA
            // reported success. Only when this does not apply does a false isSuccess give
            // errorType "12".
            if (BusinessLogic.CADecryptHelper.CAHelperProvider != null && string.IsNullOrEmpty(BusinessLogic.CADecryptHelper.CAHelperProvider.GetCurrentCertID()))
            {
                //投标开启了保证金、取消选择证书
                string langVal = "取消选择证书";
                Consts.GetLangHelperInstance().GetValueByKey("Exception_DeselectCertificate", ref langVal);
                Exception ex = new Exception(langVal);
                ex.Data.Add("errorType", "11");
                if (bidType != null) 
                {
                    DoBidOpeningException(ex,t);
                }
            }
            else if (!isSuccess)
            {
                string langVal = "CA初始化失败,请确认CA驱动已安装并且CA已插入";
                Consts.GetLangHelperInstance().GetValueByKey("Exception_CAInitializingfailed", ref langVal);
                Exception ex = new Exception(langVal);
                ex.Data.Add("errorType", "12");
                if (bidType != null) 
                {
                    DoBidOpeningException(ex,t);
                }
            }
            else if(bidType != null)
            {
                StartBidOpening(t);
            }
        }

        /// <summary>
        /// 弹出框选择文件，导入投标保障信封解密
        /// </summary>
        /// <param name="ctrl"></param>
        public void StartAsyncImportBidGuaranteeEnvelopBidOpening(object ctrl)
        {
            // Same threading pattern as StartAsyncInitCAAndBidOpening; ctrl is passed through as
            // the thread argument.
            System.Threading.Thread thread = new System.Threading.Thread(this.ImportBidGuaranteeEnvelopBidOpening);
            thread.Start(ctrl);
        }
        /// <summary>
        /// 弹出框选择文件，导入投标保障信封解密
        /// </summary>
        /// <param name="ctrl"></param>
        public void ImportBidGuaranteeEnvelopBidOpening(object ctrl)
        {
            // Only a View.CtrlDecryptBlock argument does anything. File selection, validation and
            // key decryption run in selectEnvelope on the control's UI thread through Invoke.
            // Invoke blocks this worker until the lambda returns, so the isOK and
            // bidDecryptEnvelopeStr values set there are visible afterwards. The worker then
            // applies and submits with no download step, because the envelope comes from the
            // chosen .bde file.
            string bidDecryptEnvelopeStr = "";
            bool isOK = false;
            if (ctrl is View.CtrlDecryptBlock)
            {
                var c = ctrl as View.CtrlDecryptBlock;
                System.Windows.Forms.MethodInvoker selectEnvelope = () =>
                {
                    // The network is checked on the UI thread before the dialog opens. A failed
                    // probe shows a message and leaves isOK false, so the checkbox is re-enabled
                    // below.
                    if (!CheckIsNetWorking())
                    {
                        langVal = "您的网络已断开，请检查网络后再试";
                        Consts.GetLangHelperInstance().GetValueByKey("FrmMain_NetWorkdisConnected", ref langVal);
                        FrmMessage.ShowModal(langVal);
                        return;
                    }
                    else
                    {
                        System.Windows.Forms.OpenFileDialog dlg = new System.Windows.Forms.OpenFileDialog();
                        dlg.Filter = "投标保障电子信封|*.bde";
                        dlg.Title = string.Format("请选择您的投标保障信封（[{0}]{1}-[{2}]{3}{4})", Consts.TenderNo, Consts.TenderName, this.PackInfo.PackNo, this.PackInfo.PackName, c.PackChildStatusInfo.BidTypeName);
                        dlg.CheckFileExists = true;
                        if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            BidEnvelop bidEvelopObj;
                            try
                            {
                                // Any parse error is treated as a wrong file format, and the
                                // exception detail is not kept.
                                bidEvelopObj = BidEnvelopHelper.GetBidEvelopFromFile(dlg.FileName);
                            }
                            catch 
                            {
                                langVal = "导入的投标保障数字信封格式不正确，请选择正确的标保障数字信封文件！";
                                Consts.GetLangHelperInstance().GetValueByKey("Exception_Importfailed1", ref langVal);
                                FrmMessage.ShowModal(langVal);
                                return;
                            }
                            // Checks run in the order project, pack, volume, and the first
                            // mismatch stops with a modal message. The pack check is skipped when
                            // Consts.IsPackBool() is true.
                            if (bidEvelopObj.PrjCode != Consts.TenderNo)
                            {
                                langVal = "导入的投标保障数字信封项目编码不一致，请导入本项目对应的投标保障数字信封！";
                                Consts.GetLangHelperInstance().GetValueByKey("Exception_Importfailed2", ref langVal);
                                string msg = langVal;
                                FrmMessage.ShowModal(msg);
                                return;

                            }
                            else if (!Consts.IsPackBool() && bidEvelopObj.PackCode != this.PackInfo.PackNo)
                            {
                                langVal = "导入的投标保障数字信封{0}编码不一致，请导入本{1}对应的投标保障数字信封！";
                                Consts.GetLangHelperInstance().GetValueByKey("Exception_Importfailed3", ref langVal);
                                string msg = string.Format(langVal, Consts.PackNameCall, Consts.PackNameCall);
                                FrmMessage.ShowModal(msg);
                                return;
                            }
                            else if (bidEvelopObj.BidType != c.PackChildStatusInfo.BidType)
                            {

                                langVal = "导入的投标保障数字信封的分册信息不一致，请导入{0}的投标保障数字信封！";
                                Consts.GetLangHelperInstance().GetValueByKey("Exception_Importfailed4", ref langVal);
                                string msg = string.Format(langVal, c.PackChildStatusInfo.BidTypeName);
                                FrmMessage.ShowModal(msg);
                                return;
                            }
                            else
                            {

                                // The handler is told that opening has started only after the file
                                // has passed every check.
                                DoBidOpeningStart(c.PackChildStatusInfo.BidType);
                                LogHelper.WriteLog("开始保障信封解密");
                                DecEnvelop decEvelopObj = DecEnvelop.GetDecDevelop(bidEvelopObj);
                                CAHelper caHelper = BusinessLogic.CADecryptHelper.CAHelperProvider;
                                foreach (DecryptFileInfo fileInfo in decEvelopObj.DecryptFileInfoList)
                                {
                                    //保障信封的加密方式与投标信封不一样
                                    string currentPrivKeyDec = Comm.Library.Security.DESCryptography.Decrypt(fileInfo.EncryptKey, "bidGuarantee");
                                    if (string.IsNullOrEmpty(currentPrivKeyDec))
                                    {
                                        string errMsg = "投标保障数字信封解密失败!";
                                        Consts.GetLangHelperInstance().GetValueByKey("Exception_Biddecryptionfailed1", ref errMsg);
                                        LogHelper.WriteLog(errMsg);
                                        Exception ex = new Exception(errMsg);
                                        ex.Data.Add("errorType", "04");
                                        DoBidOpeningException(ex, c.PackChildStatusInfo.BidType);
                                        return;
                                    }
                                    fileInfo.DecryptKey = currentPrivKeyDec;
                                }
                                bidDecryptEnvelopeStr = DecEnvelop.GetDecEvelopStr(decEvelopObj);
                                LogHelper.WriteLog("保障信封准备完毕");
                                isOK = true;
                            }
                        }
                    }
                };
                // If the control has no window handle, the lambda never runs and isOK stays false.
                // The else branch's Invoke is skipped as well, so nothing visible happens.
                if (c.IsHandleCreated)
                    c.Invoke(selectEnvelope);
                if (isOK)
                {
                    // A false result has already been reported to the handler; the extra modal
                    // only adds a user-facing message on the UI thread.
                    bool blRet = ExecBidOpeningApply(c.PackChildStatusInfo.BidType);

                    if (!blRet)
                    {
                        System.Windows.Forms.MethodInvoker showApplyFailed = () =>
                        {
                            langVal = "申请解密失败！项目经理未启动解密。";
                            Consts.GetLangHelperInstance().GetValueByKey("MsgBox_decryptionfailed", ref langVal);
                            FrmMessage.ShowModal(langVal);
                        };
                        if (c.IsHandleCreated)
                            c.Invoke(showApplyFailed);
                        return;
                    }
                    LogHelper.WriteLog("解密信封：----------------" + bidDecryptEnvelopeStr);
                    blRet = ExecSubmmitBidOpeningEnvelope(bidDecryptEnvelopeStr, c.PackChildStatusInfo.BidType);
                    if (!blRet)
                    {
                        System.Windows.Forms.MethodInvoker showUploadFailed = () =>
                        {
                            langVal = "上传解密信封失败！";
                            Consts.GetLangHelperInstance().GetValueByKey("MsgBox_uploadDecryptionEnvelopeFailed", ref langVal);
                            FrmMessage.ShowModal(langVal);
                        };
                        if (c.IsHandleCreated)
                            c.Invoke(showUploadFailed);
                        return;
                    }
                    // Same final status as StartBidOpening, reached after a successful submit of
                    // the imported envelope.
                    DoBidOpeningStatusChange("正在等待服务器解密", "05", c.PackChildStatusInfo.BidType);
                }
                else
                {
                    // Reached on a cancelled dialog, a network failure, any validation mismatch or
                    // a failed guarantee decryption. It re-enables the control's checkbox so the
                    // user can try again.
                    System.Windows.Forms.MethodInvoker enableCheckBox = () =>
                    {
                        c.cbox.Enabled = true;
                    };
                    if (c.IsHandleCreated)
                        c.Invoke(enableCheckBox);
                }
                
            }
        }
        /// <summary>
        /// 检查是否可以联网
        /// </summary>
        /// <returns></returns>
        public bool CheckIsNetWorking()
        {
            // Probes reachability by opening a TCP connection to the host and port of the selected
            // service URL. Uri.Port supplies the scheme default, such as 80 for http or 443 for
            // https, when the URL has none. The using block closes the connection at once. A
            // malformed URL or a refused connection throws and is caught, so any failure returns
            // false.
            try
            {
                string serverUrl = WELRITEC.BaseLibrary.ServicesConfig.ServicesConfigManager().GetSelectedServiceUrl();
                if (string.IsNullOrEmpty(serverUrl))
                {
                    return false;
                }
                var uri = new Uri(serverUrl);
                using (System.Net.Sockets.TcpClient t2 = new System.Net.Sockets.TcpClient(uri.Host, uri.Port))//连接到服务器
                {
                    if (t2.Connected)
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
    }
}
