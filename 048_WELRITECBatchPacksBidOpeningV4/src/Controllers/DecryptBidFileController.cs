using CA.Interface;
using WELRITEC.AppFrame;
using WELRITEC.BatchPacksBidOpeningV4.BusinessLogic;
using WELRITEC.BatchPacksBidOpeningV4.Common;
using WELRITEC.BatchPacksBidOpeningV4.Model;
using System;
using System.Collections.Generic;
using System.Threading;

namespace WELRITEC.BatchPacksBidOpeningV4.Controllers
{
    /// <summary>
    /// Starts decryption for a batch of lots and polls every 5 seconds whether any lot may begin
    /// decrypting.
    /// </summary>
    public class DecryptBidFileController
    {
        private Timer _BidOpeningApplyTimer;
        private static DecryptBidFileController _instance;
        private const int NetReqMaxRetryCount = 3;
        private PackBidOpeningStatusController _packBidOpeningStatusController;
        private int _TimerDistance = 5000;
        private DecryptBidFileController()
        {
            // The timer is created with no due time, so it never fires until
            // StartTimerBidOpeningApply calls Change.
            _BidOpeningApplyTimer = new Timer(BidOpeningApplyTimerProc);
        }

        public static DecryptBidFileController Instance()
        {
            if (_instance == null)
                _instance = new DecryptBidFileController();
            return _instance;
        }

        /// <summary>
        /// The CA device must initialize and a certificate must be chosen before any lot starts.
        /// Each call raises exactly one of OnDecryptBidFilesException or OnDecryptBidFilesDone.
        /// errorType "12" marks an init failure and "11" a cancelled certificate choice.
        /// </summary>
        public void DecryptBidFiles(List<PackChildDecryptInfo> packBidOpeningControllerList)
        {
            bool hasInit = CADecryptHelper.InitCA();

            if (!hasInit)
            {
                Exception ex = new Exception("CA初始化失败,请确认CA驱动已安装并且CA已插入");
                ex.Data.Add("errorType", "12");
                DoOnDecryptBidFilesException(this, ex);
            }
            else if (CADecryptHelper.CAHelperProvider != null && string.IsNullOrEmpty(CADecryptHelper.CAHelperProvider.GetCurrentCertID()))
            {
                Exception ex = new Exception("取消选择证书");
                ex.Data.Add("errorType", "11");
                DoOnDecryptBidFilesException(this, ex);
            }
            else
            {
                // Lots are started one after another in list order, on the calling thread.
                foreach (PackChildDecryptInfo info in packBidOpeningControllerList)
                {
                    info.packBidOpeningStatusController.StartBidOpening(info.packChildStatus.BidType);
                }
                DoOnDecryptBidFilesDone();
            }
        }


        private void DoOnDecryptBidFilesDone()
        {
            if (OnDecryptBidFilesDone != null)
            {
                OnDecryptBidFilesDone(this, null);
            }
        }

        public event EventHandler OnDecryptBidFilesDone;
        private void DoOnDecryptBidFilesException(object sender, Exception ex)
        {
            if (OnDecryptBidFilesException != null)
            {
                OnDecryptBidFilesException(this, ex);
            }
        }

        public event DecryptBidFilesExceptionDelegate OnDecryptBidFilesException;
        public delegate void DecryptBidFilesExceptionDelegate(object sender, Exception ex);

        /// <summary>
        /// This object overload lets the method serve as a thread start. obj must be a
        /// List&lt;PackChildDecryptInfo&gt;, otherwise the cast throws.
        /// </summary>
        public void DecryptBidFiles(object obj)
        {
            List<PackChildDecryptInfo> list = (List<PackChildDecryptInfo>)obj;
            Comm.Library.Log.LogHelper.WriteLog("开始批量解密 " + list.Count.ToString());
            DecryptBidFiles(list);
        }

        /// <summary>
        /// Returns at once. Both events are raised on the worker thread, so UI handlers must
        /// marshal to the UI thread themselves.
        /// </summary>
        public void AsyncDecryptBidFile(List<PackChildDecryptInfo> packBidOpeningControllerList)
        {
            Thread bidOpeningApplyThread = new Thread(DecryptBidFiles);
            bidOpeningApplyThread.Start(packBidOpeningControllerList);
        }

        private void AsyncBidOpeningApplyForTimer()
        {
            Thread _bidStatusInfoThread = new Thread(BidOpeningApplyForTimer);
            _bidStatusInfoThread.Start();
        }

        public delegate void BidOpeningApplyContinueEventHandler();
        public delegate void BidOpeningApplyDoneEventHandler(bool allowBidOpening);

        public event BidOpeningApplyDoneEventHandler OnBidOpeningApplyDone;
        public event BidOpeningApplyContinueEventHandler OnBidOpeningApplyContinue;
        /// <summary>
        /// Decryption is allowed as soon as one lot is signed, not over, has its meeting not ended,
        /// and has decryption started. Otherwise the timer is rearmed and the check repeats every 5
        /// seconds.
        /// </summary>
        private void BidOpeningApplyForTimer()
        {
            bool allowBidOpening = false;
            foreach (PackBidOpeningStatusController packController in Consts.PackBidOpeningStatusControllerList)
            {
                if (packController.StatusInfo.IsSignComplete() && !packController.StatusInfo.BidOpeningIsOver() && !packController.StatusInfo.IsOpenMeetingEnd())
                {
                    allowBidOpening = packController.StatusInfo.IsDecryptionStart();
                    if (allowBidOpening)
                    {
                        break;
                    }
                }
            }

            Comm.Library.Log.LogHelper.WriteLog("ExecBidOpeningApply返回" + allowBidOpening.ToString());

            if (OnBidOpeningApplyDone != null) OnBidOpeningApplyDone(allowBidOpening);
            if (!allowBidOpening)
            {
                if (OnBidOpeningApplyContinue != null) OnBidOpeningApplyContinue();
                Comm.Library.Log.LogHelper.WriteLog("再次启动ExecBidOpeningApply");
                StartTimerBidOpeningApply();
            }
        }

        public void StartTimerBidOpeningApply()
        {
            // A period of 0 makes the timer fire once. Each round rearms it only after finishing,
            // so rounds never overlap.
            _BidOpeningApplyTimer.Change(_TimerDistance, 0);
        }

        public void AsyncStartTimerBidOpeningApply()
        {
            Thread _BidOpeningApplyForTimerThread = new Thread(StartTimerBidOpeningApply);
            _BidOpeningApplyForTimerThread.Start();
        }

        private void BidOpeningApplyTimerProc(Object state)
        {
            AsyncBidOpeningApplyForTimer();
        }
    }
}
