/*
 * Decrypts the bid files of a batch of packs in one of two ways: by the local CA device, where
 * each pack decrypts itself, or through a phone app. In the phone-app path, every pack's encrypted
 * key goes to the app service in one request, and the decrypted keys come back in one request;
 * each pack's decryption envelope is then submitted. One shared instance also owns a one-shot 5 s
 * timer that keeps applying for bid opening until some pack is allowed. Results reach callers
 * through the done, exception and apply-done events, and per-pack failures go to each controller's
 * DoBidOpeningException with an errorType code in Exception.Data.
 */
using CA.Helper;
using CA.Helper.BusinessLogic;
using CA.Helper.Model;
using Comm.Library.XML;
using WELRITEC.BaseLibrary;
using WELRITEC.BasicInfo.Model;
using WELRITEC.BatchPacksBidOpening.BusinessLogic;
using WELRITEC.BatchPacksBidOpening.Common;
using WELRITEC.BidOpeningService;
using WELRITEC.JsonHelper;
using WELRITEC.ProjectInfo.Model;
using WELRITEC.ProjectService;
using WELRITEC.Res;
using WELRITEC.SweepCodeService;
using System;
using Comm.Library;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using WELRITEC.ProjectInfo.BusinessLogic;
using WELRITEC.BidOpeningService.EncryptInfoList;
using WELRITEC.BidOpeningService.DecryptInfoList;
using WELRITEC.BidOpeningService.Tender;
using WELRITEC.BidOpeningService.Engin;
using WELRITEC.ProjectInfo.ProjectMng.BusinessLogic;
using WELRITEC.BidOpeningService.EncryptInfoList.QrCode;
using System.Threading;

namespace WELRITEC.BatchPacksBidOpening.Controllers
{
    public class DecryptBidFileController
    {
        /// <summary>
        /// Total attempts, not extra retries, for each app-service request. With 3,
        /// SetEncryptionStrToAppService and GetDecryptInfo give up after the third failure.
        /// </summary>
        private const int NetReqMaxRetryCount = 3;
        /// <summary>
        /// 申请开标定时器间隔时间（5秒）
        /// </summary>
        private int _TimerDistance = 5000;
        /// <summary>
        /// Created unarmed. StartTimerBidOpeningApply arms it to fire once, and
        /// BidOpeningApplyForTimer re-arms it after every unsuccessful round, so the application
        /// repeats until a pack is allowed.
        /// </summary>
        private System.Threading.Timer _BidOpeningApplyTimer;
        /// <summary>
        /// 解密文件控制类Instance
        /// </summary>
        private static DecryptBidFileController _instance;
        private PackBidOpeningStatusController _packBidOpeningStatusController;
        /// <summary>
        /// App-service client used for both the set-key and get-key requests of the batched QR-code
        /// flow. It is obtained from the factory once per instance.
        /// </summary>
        ISweepCodeService _sweepCodeService = SweepCodeServiceFactory.GetSweepCodeService();

        /// <summary>
        /// 批量解密完成事件
        /// </summary>
        public event EventHandler OnDecryptBidFilesDone;

        /// <summary>
        /// 批量解密异常事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="ex"></param>
        public delegate void DecryptBidFilesExceptionDelegate(object sender, Exception ex);
        /// <summary>
        /// 批量解密异常事件
        /// 不使用系统自带的EventHandler原因：不方便传递过来Exception对象
        /// </summary>
        public event DecryptBidFilesExceptionDelegate OnDecryptBidFilesException;

        /// <summary>
        /// 构造函数
        /// </summary>
        private DecryptBidFileController()
        {
            //申请开标定时器
            _BidOpeningApplyTimer = new System.Threading.Timer(new System.Threading.TimerCallback(BidOpeningApplyTimerProc));
        }


        /// <summary>
        /// Lazily creates the single instance on the first call. Every later caller gets the same
        /// object, so its events, timer and _bidEnvelopList are shared.
        /// </summary>
        public static DecryptBidFileController Instance()
        {
            if (_instance == null)
                _instance = new DecryptBidFileController();
            return _instance;

        }

        /// <summary>
        /// 批量解密文件
        /// </summary>
        /// <param name="packBidOpeningControllerList">packBidOpeningControllerList</param>
        public void DecryptBidFiles(List<PackBidOpeningStatusController> packBidOpeningControllerList)
        {
            //初始化CA和加密设备 读取CA
            bool isCAInited = CADecryptHelper.InitCA();

            //自己搜集的解密CA读取错误的问题 主要是由于点击取消选择证书导致的错误  错误代码是-500
            if (CADecryptHelper.CAHelperProvider != null && string.IsNullOrEmpty(CADecryptHelper.CAHelperProvider.GetCurrentCertID()))
            {
                // This check runs before the init result is looked at. When a provider exists but
                // has no selected certificate, the error is errorType "11" even if InitCA also
                // failed. "12" is raised only when init failed and either there is no provider or
                // a certificate is selected.
                Exception ex = new Exception("取消选择证书");
                ex.Data.Add("errorType", "11");
                DoOnDecryptBidFilesException(this, ex);
                // On either CA error no pack is started and OnDecryptBidFilesDone is not raised,
                // so callers see only the exception event.
                return;
            }
            else if (!isCAInited)
            {
                Exception ex = new Exception("CA初始化失败,请确认CA驱动已安装并且CA已插入");
                ex.Data.Add("errorType", "12");
                DoOnDecryptBidFilesException(this, ex);
                return;
            }

            // Packs decrypt one after another on this thread. The done event fires only after
            // StartBidOpening has returned for all of them.
            foreach (PackBidOpeningStatusController packBidOpeningController in packBidOpeningControllerList)
            {
                packBidOpeningController.StartBidOpening();
            }

            DoOnDecryptBidFilesDone();
        }

        /// <summary>
        /// 解密二维码
        /// </summary>
        /// <param name="obj"></param>
        public void DecryptBidFilesQrCode(object obj)
        {
            // obj is expected to be the List<PackBidOpeningStatusController> handed over by a
            // thread start.
            List<PackBidOpeningStatusController> packBidOpeningControllerList = obj as List<PackBidOpeningStatusController>;


            // Unlike the batched path, each pack talks to the phone app on its own through
            // StartBidOpeningQrCode.
            foreach (PackBidOpeningStatusController packBidOpeningController in packBidOpeningControllerList)
            {
                packBidOpeningController.StartBidOpeningQrCode();
            }

            DoOnDecryptBidFilesDone();
        }

        /// <summary>
        /// 批量解密二维码（优化，仅访问一次手机端，一次申请设置秘钥、一次获取秘钥）
        /// </summary>
        /// <param name="obj">参数obj：BidOpening</param>
        public void BatchDecryptBidFilesQrCode(object obj)
        {
            List<PackBidOpeningStatusController> packBidOpeningControllerList = obj as List<PackBidOpeningStatusController>;
            // OnDecryptBidFilesDone is raised after this returns, even when the batch stopped
            // early on a failure.
            StartBatchBidOpeningQrCode(packBidOpeningControllerList);

            DoOnDecryptBidFilesDone();
        }

        /// <summary>
        /// Envelopes of the packs accepted in the current batch, added in the same order as the
        /// selected controller list. The list is cleared at the start of every batch and read later
        /// to rebuild each pack's decryption envelope.
        /// </summary>
        private List<BidEnvelop> _bidEnvelopList = new List<BidEnvelop>();
        /// <summary>
        /// 批量解密二维码
        /// </summary>
        /// <param name="packBidOpeningControllerList">packBidOpeningControllerList</param>
        public void StartBatchBidOpeningQrCode(List<PackBidOpeningStatusController> packBidOpeningControllerList)
        {
            _bidEnvelopList.Clear();
            EncryptInfoList encryptInfoList = new EncryptInfoList();
            encryptInfoList._EncryptInfoList = new List<EncryptInfo>();
            List<PackBidOpeningStatusController> selectedPackBidOpeningControllerList = new List<PackBidOpeningStatusController>();
            // Stage one marks each pack as started and applies for bid opening. A pack is logged
            // and left out of every later step when its application fails, its envelope XML does
            // not deserialize, or its envelope has no encrypted file.
            foreach (PackBidOpeningStatusController packBidOpeningController in packBidOpeningControllerList)
            {
                packBidOpeningController.DoBidOpeningStart();

                bool execSuccess = packBidOpeningController.ExecBidOpeningApply();
                if (!execSuccess)
                {
                    LogHelper.WriteLog(string.Format("{0}-{1}：申请开标失败", Consts.TenderNo, packBidOpeningController.PackInfo.PackCode));
                    continue;
                }

                BidEnvelop bidEnvelop = XmlSerializerHelper.Deserializer<BidEnvelop>(packBidOpeningController.BidOpeningEnvelopStr);
                if (bidEnvelop == null)
                {
                    LogHelper.WriteLog(string.Format("{0}-{1}：信封（BidEnvelop）反序列化失败", Consts.TenderNo, packBidOpeningController.PackInfo.PackCode));
                    continue;
                }
                if (bidEnvelop.EncryptFileInfoList == null || bidEnvelop.EncryptFileInfoList.Count == 0)
                {
                    LogHelper.WriteLog(string.Format("{0}-{1}：信封中EncryptFileInfoList为空", Consts.TenderNo, packBidOpeningController.PackInfo.PackCode));
                    continue;
                }
                selectedPackBidOpeningControllerList.Add(packBidOpeningController);
                _bidEnvelopList.Add(bidEnvelop);

                // Only the first encrypted file's key is sent, keyed by PackId. The key the app
                // returns for it is later written into every file of that pack's decryption
                // envelope.
                EncryptInfo encryptInfo = new EncryptInfo();
                encryptInfo.Key = packBidOpeningController.PackInfo.PackId;
                encryptInfo.CertSn = bidEnvelop.EncCertId;
                encryptInfo.EncryptStr = bidEnvelop.EncryptFileInfoList[0].EncryptKey;
                encryptInfo.CaOrgType = bidEnvelop.CaOrgType;
                encryptInfoList._EncryptInfoList.Add(encryptInfo);
            }
            // With no accepted pack, the method returns without contacting the app service.
            if (selectedPackBidOpeningControllerList.Count == 0 || encryptInfoList == null || encryptInfoList._EncryptInfoList == null || encryptInfoList._EncryptInfoList.Count == 0)
                return;

            // The encrypted keys of all packs travel in one JSON body.
            string encInfoListJson = JsonResolveTool.Serialize(encryptInfoList);
            // On failure, SetEncryptionStrToAppService has already sent the exception to every
            // selected pack.
            bool setSuccess = SetEncryptionStrToAppService(selectedPackBidOpeningControllerList, encInfoListJson);
            if (!setSuccess)
                return;

            // An empty result means GetDecryptInfo already reported errorType "01" to every
            // selected pack.
            string bidDecryptEnvelopeStr = GetDecryptInfo(selectedPackBidOpeningControllerList);
            if (string.IsNullOrEmpty(bidDecryptEnvelopeStr))
            {
                LogHelper.WriteLog("没有获取到解密信封！");
                return;
            }

            // Entries are matched back to packs by Key, which was set to PackId above. Entries
            // whose key matches no selected controller are skipped further down.
            DecryptInfoList decryptInfoList = JsonResolveTool.Deserialize<DecryptInfoList>(bidDecryptEnvelopeStr);
            if (decryptInfoList == null || decryptInfoList._decryptInfoList == null || decryptInfoList._decryptInfoList.Count == 0)
            {
                LogHelper.WriteLog("从App服务端获取到的解密信封格式不正确bidDecryptEnvelopeStr：" + bidDecryptEnvelopeStr);
                return;
            }

            foreach (var decryptInfo in decryptInfoList._decryptInfoList)
            {
                // Three outcomes end an entry here. An empty key is only logged, and the pack gets
                // neither an exception nor an envelope. "-1" is reported as a failed app
                // decryption with errorType "20". "-2" is reported as a missing app certificate
                // with errorType "19".
                if (string.IsNullOrEmpty(decryptInfo.DecryptStr))
                {
                    LogHelper.WriteLog(string.Format("包：{0}的解密秘钥为空", decryptInfo.Key));
                    continue;
                }
                else if (decryptInfo.DecryptStr == "-1")
                {
                    var message = Consts.GetLangHelperInstance().GetValueByKey("DecryptBidFileController_appFailedDecrypt", "手机APP解密信封失败！");
                    LogHelper.WriteLog(message);
                    var ex = new Exception(message);
                    ex.Data.Add("errorType", "20");
                    // Only the first selected controller with this PackId receives the exception.
                    var packBidOpeningStatusControllerList = selectedPackBidOpeningControllerList.FindAll((PackBidOpeningStatusController x) => x.PackInfo.PackId == decryptInfo.Key);
                    if (packBidOpeningStatusControllerList.Count != 0)
                    {
                        packBidOpeningStatusControllerList[0].DoBidOpeningException(ex);
                    }
                    continue;
                }
                else if (decryptInfo.DecryptStr == "-2")
                {
                    var message = Consts.GetLangHelperInstance().GetValueByKey("DecryptBidFileController_appNotFindCert", "手机APP未找到解密证书！");
                    LogHelper.WriteLog(message);
                    var ex = new Exception(message);
                    ex.Data.Add("errorType", "19");
                    var packBidOpeningStatusControllerList = selectedPackBidOpeningControllerList.FindAll((PackBidOpeningStatusController x) => x.PackInfo.PackId == decryptInfo.Key);
                    if (packBidOpeningStatusControllerList.Count != 0)
                    {
                        packBidOpeningStatusControllerList[0].DoBidOpeningException(ex);
                    }
                    continue;
                }


                // The normal case: the controller is found again by PackId, and then its stored
                // envelope is looked up.
                var packBidOpeningStatusControllerList2 = selectedPackBidOpeningControllerList.FindAll((PackBidOpeningStatusController x) => x.PackInfo.PackId == decryptInfo.Key);
                if (packBidOpeningStatusControllerList2.Count == 0)
                {
                    continue;
                }

                var bidEnvelopList = _bidEnvelopList.FindAll(x =>
                 {
                     bool isMatch = false;
                     // A pack whose PackInfo reports a project is matched on the envelope's
                     // PrjCode, and any other pack on the envelope's PackCode. Example: a project
                     // pack with PackCode P1 matches the stored envelope whose PrjCode is P1.
                     if (packBidOpeningStatusControllerList2[0].PackInfo.IsProjectBool())
                     {
                         isMatch = (string)x.PrjCode == packBidOpeningStatusControllerList2[0].PackInfo.PackCode;
                     }
                     else
                     {
                         isMatch = (string)x.PackCode == packBidOpeningStatusControllerList2[0].PackInfo.PackCode;
                     }
                     return isMatch;
                 });


                if (bidEnvelopList.Count == 0)
                {
                    continue;
                }

                // The stored BidEnvelop is serialized back to XML and converted into a decryption
                // envelope. All of its file entries then receive the single key returned by the
                // app.
                var decEnvelop = DecEnvelop.GetDecDevelop(BidEnvelopHelper.GetBidEvelopObject(XmlSerializerHelper.Serializer<BidEnvelop>(bidEnvelopList[0])));

                foreach (var item in decEnvelop.DecryptFileInfoList)
                {
                    item.DecryptKey = decryptInfo.DecryptStr;
                }

                LogHelper.WriteLog("完成解密信封");
                // bidDecryptEnvelopeStr is reused to hold this pack's envelope XML. The app
                // response it held earlier has already been parsed.
                bidDecryptEnvelopeStr = DecEnvelop.GetDecEvelopStr(decEnvelop);
                // Submits the envelope for each selected controller with this PackId. A failed
                // submit skips only that controller's result timer, and a successful one starts
                // polling for the decryption result.
                foreach (PackBidOpeningStatusController packBidOpeningController in selectedPackBidOpeningControllerList)
                {
                    if (packBidOpeningController.PackInfo.PackId != decryptInfo.Key)
                    {
                        continue;
                    }

                    setSuccess = packBidOpeningController.ExecSubmmitBidOpeningEnvelope(bidDecryptEnvelopeStr);
                    if (!setSuccess)
                    {
                        continue;
                    }
                    packBidOpeningController.StartGetDecryptResultTimer();
                }
            }

        }

        /// <summary>
        /// 插入加密秘钥到App
        /// </summary>
        /// <param name="encryptStr"></param>
        /// <returns></returns>
        public bool SetEncryptionStrToAppService(List<PackBidOpeningStatusController> pList, string encryptStr)
        {
            // Every pack is first shown status "02", and then the single request is tried up to
            // NetReqMaxRetryCount times back to back with no pause. Example: three false returns
            // log failures 1, 2 and 3, send an errorType "01" exception to every pack in pList,
            // and return false.
            LogHelper.WriteLog("开始设置加密秘钥到APP服务端encryptStr:" + encryptStr);
            foreach (PackBidOpeningStatusController pBidOC in pList)
            {
                pBidOC.DoBidOpeningStatusChange(Consts.GetLangHelperInstance().GetValueByKey("DecryptBidFileController_settingUpKey", "正在设置秘钥"), "02");
            }

            //执行设置
            string errMessage = "";
            int retryCount = 0;
            while (true)
            {
                // Sends the app-service token, Consts.DecryptTId, the JSON body, the unified
                // transaction code and the selected platform code. The service fills errMessage on
                // failure.
                bool execSuccess = this._sweepCodeService.SetEncryptionStrToAppService(Consts.UserInfo.AccessToken_AppService, Consts.DecryptTId, encryptStr, Consts.UserInfo.UnifiedTransactionCode, WELRITEC.BaseLibrary.ServicesConfig.ServicesConfigManager().GetSelectedPlatformCode(), ref errMessage);
                if (execSuccess)
                    break;

                retryCount++;
                LogHelper.WriteLog(">>>设置加密秘钥到APP服务端失败！" + errMessage);
                LogHelper.WriteLog(string.Format("{0}设置加密秘钥到APP服务端失败{1}", Consts.TenderNo, retryCount));
                if (retryCount >= NetReqMaxRetryCount)
                {
                    string strInfoById = "设置加密秘钥到APP服务端失败！（超过最大重试次数）";
                    Consts.GetLangHelperInstance().GetValueByKey("Exception_DownloadDecryptEnvelopeFailed", ref strInfoById);
                    LogHelper.WriteLog(strInfoById);
                    var ex = new Exception(strInfoById);
                    ex.Data.Add("errorType", "01");
                    foreach (PackBidOpeningStatusController pBidOC in pList)
                    {
                        pBidOC.DoBidOpeningException(ex);
                    }
                    return false;
                }
            }

            LogHelper.WriteLog("设置加密秘钥到APP服务端：成功");
            return true;
        }

        /// <summary>
        /// 从App获取解密数据
        /// </summary>
        /// <param name="pList"></param>
        /// <returns></returns>
        public string GetDecryptInfo(List<PackBidOpeningStatusController> pList)
        {
            // Works like SetEncryptionStrToAppService, but any non-empty response counts as
            // success and failed attempts are spaced 5 s apart. Example: attempts run at about 0
            // s, 5 s and 10 s, and the third failure reports errorType "01" to every pack and
            // returns "" without sleeping.
            LogHelper.WriteLog("开始从App服务端获取解密秘钥");
            foreach (PackBidOpeningStatusController pBidOC in pList)
            {
                pBidOC.DoBidOpeningStatusChange("正在获取秘钥", "02");
            }

            //执行获取
            string errMessage = "";
            int retryCount = 0;
            while (true)
            {
                // Unlike the set request, this passes an empty third argument and no platform
                // code.
                string decryEnvelope = this._sweepCodeService.GetDecryptInfo(Consts.UserInfo.AccessToken_AppService, Consts.DecryptTId, "", Consts.UserInfo.UnifiedTransactionCode, ref errMessage);
                if (!string.IsNullOrEmpty(decryEnvelope))
                    return decryEnvelope;
                retryCount++;
                LogHelper.WriteLog(">>>从App服务端获取解密秘钥失败！" + errMessage);
                LogHelper.WriteLog(string.Format("{0}从App服务端获取解密秘钥失败{1}", Consts.TenderNo, retryCount));
                if (retryCount >= NetReqMaxRetryCount)
                {
                    string strInfoById = "从App服务端获取解密秘钥失败！（超过最大重试次数）";
                    Consts.GetLangHelperInstance().GetValueByKey("Exception_DownloadDecryptEnvelopeFailed", ref strInfoById);
                    LogHelper.WriteLog(strInfoById);
                    var ex = new Exception(strInfoById);
                    ex.Data.Add("errorType", "01");
                    foreach (PackBidOpeningStatusController pBidOC in pList)
                    {
                        pBidOC.DoBidOpeningException(ex);
                    }
                    return "";
                }
                Thread.Sleep(5000);//休息5秒重试
            }
        }

        /// <summary>
        /// 申请开标完成事件
        /// </summary>
        /// <param name="allowBidOpening">allowBidOpening</param>
        public delegate void BidOpeningApplyDoneEventHandler(bool allowBidOpening);
        /// <summary>
        /// 申请开标完成时的事件
        /// </summary>
        public event BidOpeningApplyDoneEventHandler OnBidOpeningApplyDone;


        /// <summary>
        /// 批量解密完成事件
        /// </summary>        
        private void DoOnDecryptBidFilesDone()
        {
            // Raised with null EventArgs on whatever thread ran the batch. Nothing happens when
            // there are no subscribers.
            if (OnDecryptBidFilesDone != null)
            {
                OnDecryptBidFilesDone(this, null);
            }
        }

        /// <summary>
        /// 申请开标定时器回调
        /// </summary>
        /// <param name="state"></param>
        private void BidOpeningApplyTimerProc(object state)
        {
            // The apply round is moved off the timer callback onto a fresh thread.
            AsyncBidOpeningApplyForTimer();
        }

        /// <summary>
        /// 批量解密异常的事件处理
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="ex">ex</param>
        private void DoOnDecryptBidFilesException(object sender, Exception ex)
        {
            // Always passes this as the sender, whatever sender argument was given.
            if (OnDecryptBidFilesException != null)
            {
                OnDecryptBidFilesException(this, ex);
            }
        }

        /// <summary>
        /// 参数化同步方法
        /// </summary>
        /// <param name="obj">obj</param>
        public void DecryptBidFiles(object obj)
        {
            // This overload is the ParameterizedThreadStart target. The direct cast requires obj
            // to be the controller list.
            List<PackBidOpeningStatusController> packBidOpeningControllerList = (List<PackBidOpeningStatusController>)obj;
            LogHelper.WriteLog("开始批量解密 " + packBidOpeningControllerList.Count.ToString());
            this.DecryptBidFiles(packBidOpeningControllerList);
        }

        /// <summary>
        /// 执行异步批量文件解密
        /// </summary>
        /// <param name="packBidOpeningControllerList">packBidOpeningControllerList</param>
        public void AsyncDecryptBidFile(List<PackBidOpeningStatusController> packBidOpeningControllerList)
        {
            // The thread binds to the object overload of DecryptBidFiles, so the batch and its
            // events run on that new thread.
            Thread decryptThread = new Thread(new ParameterizedThreadStart(this.DecryptBidFiles));
            decryptThread.Start(packBidOpeningControllerList);
        }

        /// <summary>
        /// 执行异步批量文件解密(二维码方式)
        /// </summary>
        /// <param name="packBidOpeningControllerList">packBidOpeningControllerList</param>
        public void AsyncDecryptBidFileQrCode(List<PackBidOpeningStatusController> packBidOpeningControllerList)
        {
            LogHelper.WriteLog("开始批量解密 " + packBidOpeningControllerList.Count);
            // Uses the batched QR-code path rather than DecryptBidFilesQrCode.
            Thread decryptThread = new Thread(new ParameterizedThreadStart(this.BatchDecryptBidFilesQrCode));
            decryptThread.Start(packBidOpeningControllerList);
        }

        /// <summary>
        /// 异步执行定时申请开标
        /// </summary>
        private void AsyncBidOpeningApplyForTimer()
        {
            Thread startTimerThread = new Thread(new ThreadStart(BidOpeningApplyForTimer));
            startTimerThread.Start();
        }

        /// <summary>
        /// 定时申请开标
        /// </summary>
        private void BidOpeningApplyForTimer()
        {
            bool allowBidOpening = false;

            // The default pack is tried first, but only when its SignStatus is "01". If it is
            // skipped or refused, the other packs with SignStatus "01" and a BidOpeningStatus
            // other than "05" are tried in list order until one succeeds.
            if (Consts.DefaultPackBidOpeningStatusController.StatusInfo.SignStatus == "01")
            {
                allowBidOpening = Consts.DefaultPackBidOpeningStatusController.ExecBidOpeningApply();
            }

            //如果默认包的档案为空，或默认包未申请开标，则尝试其它包是否允许申请开标
            if (allowBidOpening == false)
            {
                foreach (PackBidOpeningStatusController item in Consts.PackBidOpeningStatusControllerList)
                {
                    if (Consts.DefaultPackBidOpeningStatusController == item)
                    {
                        continue;
                    }
                    if (item.StatusInfo.SignStatus == "01" && item.StatusInfo.BidOpeningStatus != "05")
                    {
                        allowBidOpening = item.ExecBidOpeningApply();
                        if (allowBidOpening)
                        {
                            break;
                        }
                    }
                }
            }

            LogHelper.WriteLog("ExecBidOpeningApply返回" + allowBidOpening.ToString());

            // Subscribers are told the outcome of every round, whether it succeeded or not.
            if (this.OnBidOpeningApplyDone != null)
                this.OnBidOpeningApplyDone(allowBidOpening);

            // A refused round re-arms the one-shot timer, so rounds repeat every 5 s plus their
            // own running time until some pack is allowed.
            if (allowBidOpening == false)
            {
                LogHelper.WriteLog("再次启动ExecBidOpeningApply");
                this.StartTimerBidOpeningApply();
            }
        }

        /// <summary>
        /// 启动定时申请开标
        /// </summary>
        public void StartTimerBidOpeningApply()
        {
            // Due time is _TimerDistance (5000 ms) and the period is 0, so the timer fires once
            // per call, and calling again before it fires restarts the wait.
            _BidOpeningApplyTimer.Change(this._TimerDistance, 0);
        }

        /// <summary>
        /// 异步启动定时申请开标
        /// </summary>
        public void AsyncStartTimerBidOpeningApply()
        {
            // Only the arming runs on the new thread. The first apply round still starts 5 s later
            // from the timer.
            Thread startTimerThread = new Thread(new ThreadStart(StartTimerBidOpeningApply));
            startTimerThread.Start();
        }
    }
}
