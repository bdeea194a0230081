/*
 * Runs bid opening for one pack, separately for each bid type. For a bid type it asks the server
 * for permission, downloads the encrypted bid envelope, decrypts each file key with the CA
 * certificate and submits the decrypted envelope. Each step reports a status code from "01" to
 * "05" to the registered handler whose BidType matches. A failure is passed to that handler as an
 * Exception object carrying an "errorType" code instead of being thrown. Network steps retry a
 * fixed number of times, and the CA path runs on a worker thread. The guarantee-envelope path
 * reads a local .bde file and decrypts it with a fixed key on the UI thread through Invoke before
 * applying and submitting.
 */
using CA.Helper.Model;
using Comm.Library.Log;
using Comm.Library.XML;
using WELRITEC.BatchPacksBidOpeningV4.BusinessLogic;
using WELRITEC.BatchPacksBidOpeningV4.Common;
using WELRITEC.BatchPacksBidOpeningV4.View;
using WELRITEC.BaseLibrary;
using WELRITEC.BidOpeningServiceV3;
using WELRITEC.BidOpeningServiceV3.Model;
using WELRITEC.FrmMessageBox;
using WELRITEC.ProjectService.Model;
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;

namespace WELRITEC.BatchPacksBidOpeningV4
{
    /// <summary>
    /// Holds the state for one pack: the pack, the service proxy, the latest status and room info,
    /// and the handler lists that callers fill before starting a run.
    /// </summary>
    public class PackBidOpeningStatusController
    {
        /// <summary>
        /// Obtained once in the constructor; every network step calls it with the credentials and
        /// tender identifiers from Consts.
        /// </summary>
        private IBidOpeningService _bidOpeningService;
        private PackBidOpeningRoomInfo _packBidOpeningRoomInfo;
        private BidOpeningStatusInfo _statusInfo;
        private PackInfo _packInfo;

        public List<string> _startDecryptBidtypeList = new List<string>();
        /// <summary>
        /// Stores the pack, creates the status-handler list and gets the service from the factory;
        /// the bid-opening handler list is already created by its field initializer.
        /// </summary>
        public PackBidOpeningStatusController(PackInfo p)
        {
            _packInfo = p;
            _statusChangeHandlerList = new List<IStatusChangeHandler>();
            _bidOpeningService = BidOpeningServiceFactory.GetBidOpeningService();
        }
        private List<IBidOpeningHandler> _bidOpeningHandlerList = new List<IBidOpeningHandler>();
        private int _TimerDistance = 3000;
        /// <summary>
        /// Shared scratch text for localized message-box strings, written by the import flow and
        /// CheckEnvelope; several methods declare a local of the same name that hides this field.
        /// </summary>
        private string langVal = "";

        #region properties
        /// <summary>
        /// 回车开标间信息
        /// </summary>
        public PackBidOpeningRoomInfo PackRoomInfo
        {
            get { return _packBidOpeningRoomInfo; }
        }
        /// <summary>
        /// 开标状态信息
        /// </summary>
        public BidOpeningStatusInfo StatusInfo
        {
            get { return _statusInfo; }
        }
        /// <summary>
        /// 标段路径
        /// </summary>
        public string PackPath
        {
            get
            {
                if (_packInfo != null)
                {
                    // Builds TenderPath + pack code + separator + stage id + separator, e.g.
                    // "D:\T\" with pack "P01" and stage "2" gives "D:\T\P01\2\"; every read
                    // creates the folder if it is missing.
                    string tenderFilePaths = Consts.TenderPath + _packInfo.PackCodeWithOutSpecialCharacters + System.IO.Path.DirectorySeparatorChar +
                                             Consts.GetStageId(_packInfo) + System.IO.Path.DirectorySeparatorChar;

                    if (!System.IO.Directory.Exists(tenderFilePaths))
                        System.IO.Directory.CreateDirectory(tenderFilePaths);
                    return tenderFilePaths;
                }
                else
                    return "";

            }
        }
        /// <summary>
        /// 解密信封存盘路径
        /// </summary>
        public string BidOpeningPackPath
        {
            get
            {
                if (PackPath != null)
                {
                    // Appends a "BidOpeningFilePath" subfolder to PackPath, e.g.
                    // "D:\T\P01\2\BidOpeningFilePath\", and creates it on first read.
                    var bidOpeningPackPaths = PackPath + "BidOpeningFilePath" + System.IO.Path.DirectorySeparatorChar;
                    if (!System.IO.Directory.Exists(bidOpeningPackPaths))
                        System.IO.Directory.CreateDirectory(bidOpeningPackPaths);
                    return bidOpeningPackPaths;
                }
                else
                    return "";
            }
        }
        /// <summary>
        /// 投标标段信息
        /// </summary>
        public PackInfo PackInfo
        {
            get
            {
                return _packInfo;
            }
        }
        /// <summary>
        /// 未解密信封内容
        /// </summary>
        private string bidOpeningEnvelopStr = "";
        public string BidOpeningEnvelopStr
        {
            get
            {
                return bidOpeningEnvelopStr;
            }
            set
            {
                bidOpeningEnvelopStr = value;
            }
        }
        #endregion

        private List<IStatusChangeHandler> _statusChangeHandlerList;

        /// <summary>
        /// Handlers accumulate in call order; registering the same handler twice makes it receive
        /// each status twice.
        /// </summary>
        public void SetStatusChangeHandler(IStatusChangeHandler statusChangeHandler)
        {
            _statusChangeHandlerList.Add(statusChangeHandler);
        }

        public void StatusChange(BidOpeningStatusInfo statusInfo)
        {
            // The new status is stored before any handler runs, so handlers that read StatusInfo
            // already see the value they are being told about.
            _statusInfo = statusInfo;

            foreach (IStatusChangeHandler item in _statusChangeHandlerList)
            {
                item.StatusChange(statusInfo);
            }
        }

        private IEnterRoomHandler _enterRoomHandler = null;
        /// <summary>
        /// 设置处理开标间状态变化的处理者
        /// </summary>
        public void SetEnterRoomHandler(IEnterRoomHandler enterRoomHandler)
        {
            // Only one enter-room handler is kept; a later call replaces the earlier one.
            _enterRoomHandler = enterRoomHandler;
        }

        public void EnterRoom(PackBidOpeningRoomInfo roomInfo)
        {
            // Room info is stored even when no handler is set, so PackRoomInfo is still current in
            // that case.
            _packBidOpeningRoomInfo = roomInfo;
            if (_enterRoomHandler != null)
            {
                _enterRoomHandler.EnterRoom(roomInfo);
            }
        }

        #region 设置开标状态变化时处理对象
        /// <summary>
        /// 设置开标状态变化时处理对象
        /// </summary>
        public void SetBidOpeningHandler(IBidOpeningHandler bidOpeningHandler)
        {
            // The Do* methods search this list by PackChildStatusInfo.BidType with Find, which
            // returns the first match, so when two handlers share a bid type only the earlier one
            // gets events.
            _bidOpeningHandlerList.Add(bidOpeningHandler);
        }
        #endregion

        #region DoBidOpeningEvent
        /// <summary>
        /// 开标完成事件
        /// </summary>
        private void DoBidOpeningDone(string bidType)
        {
            // When no handler has this bid type, the event is dropped without notice; the other
            // Do* methods behave the same way.
            var currHandle = _bidOpeningHandlerList.Find(o => o.PackChildStatusInfo.BidType == bidType);
            if (currHandle != null) currHandle.BidOpeningDone();
        }
        /// <summary>
        /// 开标状态变化事件
        /// </summary>
        public void DoBidOpeningStatusChange(string statusInfo, string statusId, string bidType)
        {
            var currHandle = _bidOpeningHandlerList.Find(o => o.PackChildStatusInfo.BidType == bidType);
            // Status ids used in this class: "01" applying, "02" downloading the envelope, "03"
            // decrypting, "04" submitting, "05" waiting for server decryption.
            if (currHandle != null) currHandle.BidOpeningStatusChange(new BidOpeningStatusChangeEventArgs(statusInfo, statusId));
        }
        /// <summary>
        /// 开标异常状态变化事件、异常情况
        /// </summary>
        public void DoBidOpeningException(Exception ex, string bidType)
        {
            // Exceptions reach the handler with Data["errorType"]: "00" server refused, "01"
            // retries exhausted, "02" CA decryption failed, "04" guarantee-key decryption failed,
            // "05" certificate mismatch, "11" certificate selection cancelled, "12" CA
            // initialization failed.
            var currHandle = _bidOpeningHandlerList.Find(o => o.PackChildStatusInfo.BidType == bidType);
            if (currHandle != null) currHandle.BidOpeningException(ex);
        }
        /// <summary>
        /// 开标开始
        /// </summary>
        public void DoBidOpeningStart(string bidType)
        {
            var currHandle = _bidOpeningHandlerList.Find(o => o.PackChildStatusInfo.BidType == bidType);
            if (currHandle != null) currHandle.StartBidOpening();
        }
        #endregion

        #region 开标操作流程
        /// <summary>
        /// 申请开标
        /// </summary>
        /// <returns>true为允许开标，false为失败或不允许开标</returns>
        public bool ExecBidOpeningApply(string bidType = "")
        {
            // Uses the default of three attempts.
            return ExecBidOpeningApply(NetReqMaxRetryCount, bidType);
        }

        private const int NetReqMaxRetryCount = 3;
        public bool ExecBidOpeningApply(int retryTime, string bidType = "")
        {
            // Publishes status "01" before the first request, so handlers show the applying state
            // even if every attempt fails.
            SetApplyState(bidType);
            int reTryTimes = retryTime;

            string error = "";
            bool flag = false;

            int errorReTrytimes = 0;
            
            // A false return means the request itself failed, and it is retried at once with no
            // delay. The out flag carries the server's decision. With retryTime 3, three failures
            // bring errorReTrytimes to 3 and end with error "01". A retryTime of 0 or less stops
            // after the first failure, since 1 >= 0.
            while (!_bidOpeningService.BidOpeningApply(Consts.UserInfo.LoginAccount, Consts.UserInfo.LoginAccountPassword, Consts.UserInfo.AccessToken, Consts.TenderNo, PackInfo.PackNo, Consts.StageType, Consts.GetStageId(PackInfo), Consts.TenderNoNumber, Consts.BidOpeningStageType, ref error, out flag))
            {
                errorReTrytimes++;
                LogHelper.WriteLog(string.Format("申请开标网络请求失败！({0})", errorReTrytimes.ToString()));
                if (errorReTrytimes >= reTryTimes)
                {
                    string msgstr = "开标申请失败！（超过最大重试次数）";
                    LogHelper.WriteLog(msgstr);
                    // msgstr is passed by ref to the language helper, which may replace the
                    // Chinese default with localized text before it becomes the exception message.
                    Consts.GetLangHelperInstance().GetValueByKey("Exception_BidOpeningApplyFailed", ref msgstr);
                    Exception ex = new Exception(msgstr);
                    ex.Data.Add("errorType", "01");
                    DoBidOpeningException(ex, bidType);
                    return false;
                }
            }
            LogHelper.WriteLog("完成申请开标");
            LogHelper.WriteLog("申请开标请求成功，返回值" + flag.ToString());
            // The request succeeded but the server refused, which is reported as "00" so handlers
            // can tell it apart from network failure "01".
            if (!flag)
            {
                string msgstr = "服务端返回不允许开标";
                LogHelper.WriteLog(msgstr);
                Consts.GetLangHelperInstance().GetValueByKey("Exception_NotAllowBidOpening", ref msgstr);
                Exception ex = new Exception(msgstr);
                ex.Data.Add("errorType", "00");
                DoBidOpeningException(ex, bidType);
                return false;
            }
            return true;
        }

        public void SetApplyState(string bidType = "")
        {
            // With a bid type, only that handler gets status "01". With an empty one, every
            // CtrlDecryptBlock handler whose IsChecked is true gets it, and handlers of any other
            // type are skipped.
            if (!string.IsNullOrEmpty(bidType))
            {
                LogHelper.WriteLog("开始申请开标");
                DoBidOpeningStatusChange("正在申请开标", "01", bidType);
            }
            else
            {
                foreach (var item in _bidOpeningHandlerList)
                {
                    if (item is CtrlDecryptBlock)
                    {
                        var model = item as CtrlDecryptBlock;
                        if (model != null && model.IsChecked)
                        {
                            LogHelper.WriteLog("开始申请开标");

                            DoBidOpeningStatusChange("正在申请开标", "01", model.PackChildStatusInfo.BidType);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 下载投标信封
        /// </summary>
        /// <param name="bidOpeningEnvelopStr">投标信封字符串(out)</param>
        /// <returns>true为成功，false为失败</returns>
        public bool ExecGetBidOpeningEnvelop(string bidType, out string bidOpeningEnvelopStr)
        {
            LogHelper.WriteLog("开始下载信封");
            // The status is published before the first attempt, the same way as in the apply step.
            DoBidOpeningStatusChange("正在下载信封", "02", bidType);

            bidOpeningEnvelopStr = "";
            string error = "";
            int reTryTimes = 0;
            List<BidEnvelope> bidEnvelopes;

            while (true)
            {
                // Counts as success only when a non-null, non-empty list comes back; each empty or
                // null result uses up one of the NetReqMaxRetryCount attempts.
                bidEnvelopes = _bidOpeningService.GetBidEnvelope(Consts.UserInfo.LoginAccount, Consts.UserInfo.LoginAccountPassword, Consts.UserInfo.AccessToken, Consts.TenderNo, PackInfo.PackNo, Consts.StageType, Consts.GetStageId(PackInfo), Consts.TenderNoNumber, Consts.BidOpeningStageType, bidType, ref error);
                if (bidEnvelopes != null && bidEnvelopes.Count > 0)
                {
                    break;
                }
                reTryTimes += 1;
                LogHelper.WriteLog(">>>下载投标信封失败！");
                LogHelper.WriteLog(string.Format("{0}-{1}-{2}下载解密信封失败{3}", Consts.TenderNo, PackInfo.PackNo, bidType, reTryTimes));
                if (reTryTimes >= NetReqMaxRetryCount)
                {
                    string msgstr = "下载解密信封失败！（超过最大重试次数）";
                    Consts.GetLangHelperInstance().GetValueByKey("Exception_DownloadDecryptEnvelopeFailed", ref msgstr);
                    LogHelper.WriteLog(msgstr);
                    Exception ex = new Exception(msgstr);
                    ex.Data.Add("errorType", "01");
                    DoBidOpeningException(ex, bidType);
                    return false;
                }
            }

            LogHelper.WriteLog("完成下载信封");
            // Only the first envelope's XML is returned, and any further envelopes in the list are
            // ignored.
            bidOpeningEnvelopStr = bidEnvelopes[0].BidEnvelopeXml;
            return true;
        }
        /// <summary>
        /// 下载投标信封
        /// </summary>
        /// <param name="bidOpeningEnvelopStr">投标信封字符串(out)</param>
        /// <returns>true为成功，false为失败</returns>
        public bool GetBidOpeningEnvelop(out string bidOpeningEnvelopStr)
        {
            LogHelper.WriteLog("开始下载信封");

            bidOpeningEnvelopStr = "";
            string error = "";
            int reTryTimes = 0;
            string result = "";
            while (true)
            {
                result = "";
                if (!string.IsNullOrEmpty(result))
                {
                    break;
                }
                reTryTimes += 1;
                LogHelper.WriteLog(">>>下载投标信封失败！");
                LogHelper.WriteLog(string.Format("{0}-{1}下载解密信封失败{2}", Consts.TenderNo, PackInfo.PackNo, reTryTimes));
                if (reTryTimes >= NetReqMaxRetryCount)
                {
                    string msgstr = "下载解密信封失败！（超过最大重试次数）";
                    Consts.GetLangHelperInstance().GetValueByKey("Exception_DownloadDecryptEnvelopeFailed", ref msgstr);
                    LogHelper.WriteLog(msgstr);
                    return false;
                }
            }
            LogHelper.WriteLog("完成下载信封");
            bidOpeningEnvelopStr = result;
            return true;
        }
        /// <summary>
        /// 解密
        /// </summary>
        /// <param name="bidEnvelopeStr">投标信封字符串</param>
        /// <param name="bidDecryptEnvelopeStr">解密信封字符串(out)</param>
        /// <returns>true为成功，false为失败</returns>
        public bool ExecDecryptBidEnvelop(string bidEnvelopeStr, out string bidDecryptEnvelopeStr, string bidType)
        {
            // Any exception from parsing, the CA helper or the dialog is caught below and reported
            // as errorType "02" with an empty output string.
            try
            {
                LogHelper.WriteLog("开始解密信封");
                DoBidOpeningStatusChange(WELRITEC.BatchPacksBidOpeningV4.Common.Consts.GetLangHelperInstance().GetValueByKey("DecryptBidFileController_decryptingEnvelope", "正在解密信封"), "03", bidType);

                bidDecryptEnvelopeStr = "";
                // The XML is parsed into a BidEnvelop, and DecEnvelop exposes the per-file entries
                // whose DecryptKey fields this loop fills in.
                BidEnvelop bidEnvelop = CA.Helper.BidEnvelopHelper.GetBidEvelopObject(bidEnvelopeStr);
                DecEnvelop decEnvelop = DecEnvelop.GetDecDevelop(bidEnvelop);
                CA.Helper.CAHelper caHelper = CADecryptHelper.CAHelperProvider;
                //KSIC无法验证
                if (!Comm.Library.SystemUtils.Keyboard.ControlIsPress())
                {
                    // The check runs only while the Control key is not held. The envelope is
                    // rejected only when both the signing certificate id and the encryption
                    // certificate id differ from the inserted key's ids. If either one matches,
                    // decryption goes ahead.
                    if (caHelper.GetCurrentCertID() != bidEnvelop.CertID && caHelper.GetCurrentEncCertID() != bidEnvelop.EncCertId)
                    {
                        string errstr = "数字证书Key不匹配，请插入投标时的数字证书Key。";
                        Consts.GetLangHelperInstance().GetValueByKey("Exception_CANotMatch", ref errstr);
                        LogHelper.WriteLog(errstr);
                        LogHelper.WriteLog(caHelper.GetCurrentCertID() + "---" + bidEnvelop.CertID);
                        LogHelper.WriteLog(caHelper.GetCurrentEncCertID() + "---" + bidEnvelop.EncCertId);
                        Exception ex = new Exception(errstr);
                        ex.Data.Add("errorType", "05");
                        DoBidOpeningException(ex, bidType);
                        return false;

                    }
                }
                // Caches the last encrypted key so that adjacent entries sharing a key are
                // decrypted once. For entries A, A, B there are two CA calls and the second A
                // reuses the first result. For A, B, A there are three calls, because only the
                // previous entry is compared.
                string lastEncryptKey = "";
                string lastDecryptKey = "";
                string decryptKey = "";
                LogHelper.WriteLog("开始解密信封AA");
                int i = 0;
                foreach (DecryptFileInfo item in decEnvelop.DecryptFileInfoList)
                {
                    LogHelper.WriteLog("开始解密信封" + i++);
                    //<-------优化解密数据，相同条目视为同信封。优化解密时间。-------->
                    if (string.IsNullOrEmpty(lastEncryptKey) || lastEncryptKey != item.EncryptKey)
                    {
                        //SM2解密
                        if (bidEnvelop.EncMethod == "03")
                        {
                            if (!caHelper.SM2Decrypto(item.EncryptKey, Consts.UserInfo.OrganizationName, ref decryptKey))
                            {
                                string errstr = "投标信封解密失败,请重试";
                                Exception ex = new Exception(errstr);
                                ex.Data.Add("errorType", "02");
                                DoBidOpeningException(ex, bidType);
                                return false;
                            }
                        }
                        //非对称加密
                        else if (bidEnvelop.EncMethod == "04")
                        {
                            // Method "04" decrypts with the private key and shows the first eight
                            // characters of the result as a hint in FrmDecPW. Cancelling that
                            // dialog returns false without raising any exception event, so the
                            // handler receives nothing more after status "03".
                            decryptKey = caHelper.PriKeyDec(item.EncryptKey);
                            string packInfoString = "(" + PackInfo.PackNo + ")" + PackInfo.PackName;
                            string passWordHint = decryptKey.Substring(0, 8);
                            var jmwimd = new FrmDecPW(passWordHint, packInfoString);
                            if (jmwimd.ShowDialog() != DialogResult.OK)
                            {
                                return false;
                            }

                            // When the CA helper reports that the decrypted key is itself wrapped,
                            // a second private-key decryption runs on it.
                            if (!string.IsNullOrEmpty(decryptKey) && caHelper.IsNeedDecryptKeyEnvelope())
                            {
                                decryptKey = caHelper.PriKeyDec(decryptKey);
                            }
                        }
                        else
                        {
                            // Every method other than "03" and "04" takes this private-key path,
                            // with the same optional second decryption.
                            decryptKey = caHelper.PriKeyDec(item.EncryptKey);
                            if (!string.IsNullOrEmpty(decryptKey) && caHelper.IsNeedDecryptKeyEnvelope())
                                decryptKey = caHelper.PriKeyDec(decryptKey);
                        }
                        // An empty key after any method fails the whole envelope. The CA helper's
                        // last error text is appended to the message, and the handler gets
                        // errorType "02".
                        if (string.IsNullOrEmpty(decryptKey))
                        {
                            bool bidIsAllowBG = SettingConfig.SystemConfigManager().GetAppSettingsIsAllowBidGuarantee();

                            string appLastErrmsg = caHelper.GetLastErrorMsg();
                            string langVal = "投标信封解密失败";
                            Consts.GetLangHelperInstance().GetValueByKey("Exception_EnvelopeDecryptionFailed", ref langVal);
                            string msgstr = langVal + "：" + appLastErrmsg;
                            {
                                LogHelper.WriteLog(msgstr);
                                Exception ex = new Exception(msgstr);
                                ex.Data.Add("errorType", "02");
                                DoBidOpeningException(ex, bidType);
                                return false;
                            }

                        }
                    }
                    // The cache is updated for every entry, including entries that reused the
                    // previous key.
                    lastEncryptKey = item.EncryptKey;
                    lastDecryptKey = decryptKey;
                    item.DecryptKey = decryptKey;
                }
                LogHelper.WriteLog("完成解密信封");
                // The entries, now carrying their DecryptKey values, are serialized back into the
                // decrypted envelope string that is submitted to the server.
                bidDecryptEnvelopeStr = DecEnvelop.GetDecEvelopStr(decEnvelop);
                return true;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("本地解密信封异常：", e);
                e.Data.Add("errorType", "02");
                DoBidOpeningException(e, bidType);
                bidDecryptEnvelopeStr = "";
                return false;
            }
        }
        /// <summary>
        /// 提交投标信封
        /// </summary>
        /// <param name="decryptBidEnvelopeStr">解密信封（参数）</param>
        /// <returns>true为成功，false为失败</returns>
        public bool ExecSubmmitBidOpeningEnvelope(string decryptBidEnvelopeStr, string bidType)
        {
            LogHelper.WriteLog("开始提交投标信封");
            DoBidOpeningStatusChange(WELRITEC.BatchPacksBidOpeningV4.Common.Consts.GetLangHelperInstance().GetValueByKey("DecryptBidFileController_submittingEnvelope", "正在提交信封"), "04", bidType);

            string error = "";
            int reTryTimes = 0;

            while (true)
            {
                // Retries immediately on a false return; error holds the service's message from
                // the latest attempt and is included in the final exception.
                if (_bidOpeningService.SubmmitBidOpeningEnvelope(Consts.UserInfo.LoginAccount, Consts.UserInfo.LoginAccountPassword, Consts.UserInfo.AccessToken, Consts.TenderNo, PackInfo.PackNo, Consts.StageType, Consts.GetStageId(PackInfo), Consts.TenderNoNumber, decryptBidEnvelopeStr, Consts.BidOpeningStageType, bidType, ref error))
                {
                    break;
                }
                reTryTimes += 1;

                LogHelper.WriteLog(string.Format("上传开标信封失败！{0}({1}) 类型{2}", error, reTryTimes.ToString(), bidType));
                if (reTryTimes >= NetReqMaxRetryCount)
                {
                    string langVal = "上传开标信封失败!";
                    Consts.GetLangHelperInstance().GetValueByKey("Exception_ThanTimesExit", ref langVal);
                    // The message becomes the localized text followed by "！(" + error + ")", with
                    // error taken from the last failed attempt.
                    string msgstr = string.Format(langVal + "！({0})", error);
                    LogHelper.WriteLog(msgstr);
                    Exception ex = new Exception(msgstr);
                    ex.Data.Add("errorType", "01");
                    DoBidOpeningException(ex, bidType);
                    return false;
                }
            }
            LogHelper.WriteLog("完成提交投标信封");
            return true;
        }
        #endregion

        /// <summary>
        /// Runs apply, download, decrypt and submit in that order and stops at the first false.
        /// Each failing step has already sent its exception to the handler, so this method only
        /// returns. Status "05" is published only after a successful submit.
        /// </summary>
        public void StartBidOpening(string bidType)
        {
            DoBidOpeningStart(bidType);

            bool flag = false;
            flag = ExecBidOpeningApply(bidType);
            if (!flag)
            {
                return;
            }
            string bidOpeningEnvelopStr;
            flag = ExecGetBidOpeningEnvelop(bidType, out bidOpeningEnvelopStr);
            if (!flag)
            {
                return;
            }
            LogHelper.WriteLog("投标信封内容：" + bidOpeningEnvelopStr);
            string bidDecryptEnvelopeStr;
            flag = ExecDecryptBidEnvelop(bidOpeningEnvelopStr, out bidDecryptEnvelopeStr, bidType);

            if (!flag)
                return;
            flag = ExecSubmmitBidOpeningEnvelope(bidDecryptEnvelopeStr, bidType);
            
            LogHelper.WriteLog(PackInfo.PackCodeWithOutSpecialCharacters + "----" + bidType + "-----提交信封成功");
            if (!flag)
                return;
            DoBidOpeningStatusChange("正在等待服务器解密", "05", bidType);
        }

        /// <summary>
        /// 异步启动StartInitCAAndBidOpening
        /// </summary>
        public void StartAsyncInitCAAndBidOpening(string bidType)
        {
            // Starts a foreground thread by default, so the process stays alive until the run
            // ends. Every Do* callback and the FrmDecPW dialog run on this worker thread.
            Thread thread = new Thread(new ParameterizedThreadStart(StartInitCAAndBidOpening));
            thread.Start(bidType);
        }
        /// <summary>
        /// 初始化CA，并开始进行开标
        /// </summary>
        public void StartInitCAAndBidOpening(object bidType)
        {
            // A null bidType still initializes CA but raises no events and starts no opening.
            string type = "";

            if (bidType != null)
            {
                type = bidType.ToString();
            }

            // The empty-certificate check comes before the initOK check. A provider whose current
            // certificate id is empty therefore reports "11" (selection cancelled) even when
            // InitCA returned false.
            bool initOK = CADecryptHelper.InitCA();
            if (CADecryptHelper.CAHelperProvider != null && string.IsNullOrEmpty(CADecryptHelper.CAHelperProvider.GetCurrentCertID()))
            {
                string langVal = "取消选择证书";
                Consts.GetLangHelperInstance().GetValueByKey("Exception_DeselectCertificate", ref langVal);
                Exception ex = new Exception(langVal);
                ex.Data.Add("errorType", "11");
                if (bidType != null)
                {
                    DoBidOpeningException(ex, type);
                }
                return;
            }
            else if (!initOK)
            {
                string langVal = "CA初始化失败,请确认CA驱动已安装并且CA已插入";
                Consts.GetLangHelperInstance().GetValueByKey("Exception_CAInitializingfailed", ref langVal);
                Exception ex = new Exception(langVal);
                ex.Data.Add("errorType", "12");
                if (bidType != null)
                {
                    DoBidOpeningException(ex, type);
                }
                return;
            }

            if (bidType != null)
            {
                StartBidOpening(type);
            }
        }

        /// <summary>
        /// 启动导入保障信封开标
        /// </summary>
        public void StartAsyncImportBidGuaranteeEnvelopBidOpening(object ctrl)
        {
            // The control is passed through the thread's object parameter, and
            // ImportBidGuaranteeEnvelopBidOpening casts it back.
            Thread thread = new Thread(new ParameterizedThreadStart(ImportBidGuaranteeEnvelopBidOpening));
            thread.Start(ctrl);
        }
        /// <summary>
        /// 导入保障信封开标
        /// </summary>
        public void ImportBidGuaranteeEnvelopBidOpening(object ctrl)
        {
            string bidDecryptEnvelopeStr = "";
            bool isOK = false;

            // Any argument that is not a CtrlDecryptBlock is ignored.
            if (ctrl is CtrlDecryptBlock)
            {
                CtrlDecryptBlock c = ctrl as CtrlDecryptBlock;

                // Invoke runs the delegate synchronously on the UI thread, so isOK and
                // bidDecryptEnvelopeStr assigned inside it are visible below. If the handle is not
                // created, nothing runs, isOK stays false, and the re-enable step below is also
                // skipped.
                if (c.IsHandleCreated)
                    c.Invoke(new MethodInvoker(() =>
                    {
                        // The connectivity probe runs before the file dialog, so an offline user
                        // only sees the message and cbox stays disabled.
                        if (!CheckIsNetWorking())
                        {
                            langVal = "您的网络已断开，请检查网络后再试";
                            Consts.GetLangHelperInstance().GetValueByKey("FrmMain_NetWorkdisConnected", ref langVal);
                            FrmMessage.ShowModal(langVal);
                            return;
                        }

                        OpenFileDialog openFileDialog = new OpenFileDialog();
                        openFileDialog.Filter = "投标保障电子信封|*.bde";
                        openFileDialog.Title = string.Format("请选择您的投标保障信封（[{0}]{1}-[{2}]{3}{4})", Consts.TenderNo, Consts.TenderName, PackInfo.PackNo, PackInfo.PackName, c.PackChildStatusInfo.BidTypeName);
                        openFileDialog.CheckFileExists = true;

                        if (openFileDialog.ShowDialog() == DialogResult.OK)
                        {
                            BidEnvelop bidEnvelop;
                            try
                            {
                                // Any parse exception, whatever its type, is treated as a wrongly
                                // formatted file and shown as a message box.
                                bidEnvelop = CA.Helper.BidEnvelopHelper.GetBidEvelopFromFile(openFileDialog.FileName);
                            }
                            catch
                            {
                                langVal = "导入的投标保障数字信封格式不正确，请选择正确的标保障数字信封文件！";
                                Consts.GetLangHelperInstance().GetValueByKey("Exception_Importfailed1", ref langVal);
                                FrmMessage.ShowModal(langVal);
                                return;
                            }

                            if (!CheckEnvelope(bidEnvelop, c))
                            {
                                return;
                            }

                            // Decryption with the fixed key runs on the UI thread inside this
                            // delegate; success marks the import for apply and submit on the
                            // calling thread.
                            if (EecryptEnvelope(bidEnvelop, c, out bidDecryptEnvelopeStr))
                            {
                                isOK = true;
                            }
                        }
                    }));

                if (isOK)
                {
                    // The apply step runs only after the local file has decrypted. A refusal
                    // already sends an exception to the handler and also shows a message box here.
                    bool ok = ExecBidOpeningApply(c.PackChildStatusInfo.BidType);
                    if (!ok)
                    {
                        if (c.IsHandleCreated)
                            c.Invoke(new MethodInvoker(() =>
                            {
                                langVal = "申请解密失败！项目经理未启动解密。";
                              
                                Consts.GetLangHelperInstance().GetValueByKey("MsgBox_decryptionfailed",ref langVal);
                 
                                FrmMessage.ShowModal(langVal);
                            }));
                        return;
                    }
                    // Logs only the length of the decrypted envelope, never its content.
                    LogHelper.WriteLog("解密信封：----------------" + (bidDecryptEnvelopeStr ?? "").Length);
                    ok = ExecSubmmitBidOpeningEnvelope(bidDecryptEnvelopeStr, c.PackChildStatusInfo.BidType);
                    if (!ok)
                    {
                        if (c.IsHandleCreated)
                            c.Invoke(new MethodInvoker(() =>
                            {
                                langVal = "上传解密信封失败！";
                                Consts.GetLangHelperInstance().GetValueByKey("MsgBox_uploadDecryptionEnvelopeFailed",ref langVal);
                                FrmMessage.ShowModal(langVal);
                            }));
                        return;
                    }

                    // Published only after a successful submit, matching the end of the CA path.
                    DoBidOpeningStatusChange("正在等待服务器解密", "05", c.PackChildStatusInfo.BidType);
                }
                else
                {
                    // After a cancel, a rejected file, a failed decryption or a missing network,
                    // the checkbox is re-enabled so the user can try again.
                    if (c.IsHandleCreated)
                        c.Invoke(new MethodInvoker(() =>
                        {
                            c.cbox.Enabled = true;
                        }));
                }
            }

        }

        /// <summary>
        /// Treats the network as up only when a TCP connection to the configured service URL's host
        /// and port opens. The TcpClient constructor connects synchronously and throws on failure,
        /// which the catch turns into false. A URL without an explicit port uses its scheme's
        /// default port, e.g. 80 for http.
        /// </summary>
        public bool CheckIsNetWorking()
        {
            try
            {
                var url = ServicesConfig.ServicesConfigManager().GetSelectedServiceUrl();
                if (string.IsNullOrEmpty(url))
                {
                    return false;
                }
                Uri myUri = new Uri(url);
                using (TcpClient tcpc = new TcpClient(myUri.Host, myUri.Port))
                {
                    if (tcpc.Connected)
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
        /// <summary>
        /// 加载本地保障信封
        /// </summary>
        /// <param name="c"></param>
        public string AutoLoadLocalEnvelope(CtrlDecryptBlock c)
        {
            // Only builds the path from the pack's stage id and the block's bid type name; whether
            // a file exists there is not checked.
            return Consts.GetEnvelopeFilePath(_packInfo.StageId, c.PackChildStatusInfo.BidTypeName);
        }
        /// <summary>
        /// Checks project code, then pack code, then bid type, and stops at the first mismatch with
        /// a message box. The pack-code check is skipped when Consts.IsPackBool() is true.
        /// </summary>
        public bool CheckEnvelope(BidEnvelop bidEnvelop, CtrlDecryptBlock c)
        {
            if (bidEnvelop.PrjCode != (CData)Consts.TenderNo)
            {
                langVal = "导入的投标保障数字信封项目编码不一致，请导入本项目对应的投标保障数字信封！";
                Consts.GetLangHelperInstance().GetValueByKey("Exception_Importfailed2", ref langVal);
                string msgstr = langVal;
                FrmMessage.ShowModal(msgstr);
                return false;
            }

            if (!Consts.IsPackBool() && bidEnvelop.PackCode != (CData)PackInfo.PackNo)
            {
                langVal = "导入的投标保障数字信封{0}编码不一致，请导入本{1}对应的投标保障数字信封！";
                Consts.GetLangHelperInstance().GetValueByKey("Exception_Importfailed3", ref langVal);
                // Both placeholders get the same PackNameCall term, e.g. "pack" in both the "{0}
                // code" and "this {1}" parts.
                string msgstr = string.Format(langVal, Consts.PackNameCall, Consts.PackNameCall);
                FrmMessage.ShowModal(msgstr);
                return false;
            }

            if (bidEnvelop.BidType != c.PackChildStatusInfo.BidType)
            {
                langVal = "导入的投标保障数字信封的分册信息不一致，请导入{0}的投标保障数字信封！";
                Consts.GetLangHelperInstance().GetValueByKey("Exception_Importfailed4", ref langVal);
                string msgstr = "正确";
                // With no bid type name, the message box is shown with an empty string.
                if (!string.IsNullOrEmpty(c.PackChildStatusInfo.BidTypeName))
                {
                    msgstr = string.Format(langVal, c.PackChildStatusInfo.BidTypeName);
                }
                else
                {
                    msgstr = "";
                }
                FrmMessage.ShowModal(msgstr);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Raises the start event for the block's bid type, then decrypts every entry's key with
        /// DES and a fixed key. Unlike the CA path, identical adjacent keys are not cached. An
        /// empty result stops the loop and sends errorType "04" to the handler.
        /// </summary>
        public bool EecryptEnvelope(BidEnvelop bidEnvelop, CtrlDecryptBlock c, out string bidDecryptEnvelopeStr)
        {

            bidDecryptEnvelopeStr = "";
            DoBidOpeningStart(c.PackChildStatusInfo.BidType);
            LogHelper.WriteLog("开始保障信封解密");
            DecEnvelop decEnvelop = DecEnvelop.GetDecDevelop(bidEnvelop);
            CA.Helper.CAHelper caHelper = CADecryptHelper.CAHelperProvider;

            foreach (DecryptFileInfo item in decEnvelop.DecryptFileInfoList)
            {
                //端到端固定密码解密
                string decryptKey = Comm.Library.Security.DESCryptography.Decrypt(item.EncryptKey, "<bid-guarantee-key>");
                if (string.IsNullOrEmpty(decryptKey))
                {
                    string msgstr = "投标保障数字信封解密失败!";
                    Consts.GetLangHelperInstance().GetValueByKey("Exception_Biddecryptionfailed1", ref msgstr);
                    LogHelper.WriteLog(msgstr);
                    Exception ex = new Exception(msgstr);
                    ex.Data.Add("errorType", "04");
                    DoBidOpeningException(ex, c.PackChildStatusInfo.BidType);
                    return false;
                }
                item.DecryptKey = decryptKey;
            }

            // Serialized the same way as in the CA path, so the submit step accepts either kind of
            // envelope.
            bidDecryptEnvelopeStr = DecEnvelop.GetDecEvelopStr(decEnvelop);
            LogHelper.WriteLog("保障信封准备完毕");
            return true;
        }
    }
}
