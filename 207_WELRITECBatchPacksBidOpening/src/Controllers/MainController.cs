/*
 * Drives entry into the bid-opening room for a batch of packs. Each pack in
 * Common.Consts.PackInfoList is wrapped in a PackBidOpeningStatusController, and their statuses
 * are fetched from the bid-opening service on a worker thread. Packs already finished under the
 * other stage type are dropped, the room is entered for one chosen pack, and statuses are then
 * polled on a timer until every pack reports its opening over. The controller list is the one held
 * by Common.Consts.PackBidOpeningStatusControllerList and handed to every view container built
 * here. Outcomes are reported only through InitializeFinish and InitializeFail, and FrmMain must
 * be set before the invalid-pack dialog can be shown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;

using WELRITEC.ProjectService.Model;
using Comm.Library;
using WELRITEC.BidOpeningService.Model;

namespace WELRITEC.BatchPacksBidOpening.Controllers
{
    public delegate void VoidDelegate();
    /// <summary>
    /// Receives the service message text, or an empty string when there is no message to pass on.
    /// </summary>
    public delegate void FailDelegate(string linfo);

    public class MainController
    {
        /// <summary>
        /// Raised on the worker thread after the room is entered for the default pack, just before
        /// polling starts, so a handler that touches the UI needs Invoke.
        /// </summary>
        public event VoidDelegate InitializeFinish;
        /// <summary>
        /// Raised on the worker thread, with the service message when it contains -10065 and with
        /// an empty string in every other failure case.
        /// </summary>
        public event FailDelegate InitializeFail;

        /// <summary>
        /// The service is obtained once from the factory, when the controller is constructed.
        /// </summary>
        WELRITEC.BidOpeningService.IBidOpeningService _bidopeningServce = WELRITEC.BidOpeningService.BidOpeningServiceFactory.GetBidOpeningService();
        List<PackBidOpeningStatusController> _packBidOpeningStatusInfoList = null;
        public Form FrmMain = null;

        private bool isShowedInvalidPack = false;

        public MainController()
        { 
            _packBidOpeningStatusInfoList = new List<PackBidOpeningStatusController>();
            // Publishes this list instance to Common.Consts; later code clears and refills it in
            // place, so that shared reference stays current.
            Common.Consts.PackBidOpeningStatusControllerList = _packBidOpeningStatusInfoList;
        }

        public List<PackBidOpeningStatusController> GetPackBidOpeningInfoList
        {
            get { return _packBidOpeningStatusInfoList; }
        }

        /// <summary>
        /// Rebuilds one controller per PackInfo, in the same order as packInfoList. Clearing in
        /// place, rather than creating a new list, keeps the reference held in Common.Consts valid.
        /// </summary>
        public void CreatePackBidOpeningStatusInfoList(List<PackInfo> packInfoList)
        {
            if (_packBidOpeningStatusInfoList == null)
            {
                _packBidOpeningStatusInfoList = new List<PackBidOpeningStatusController>();
                Common.Consts.PackBidOpeningStatusControllerList = _packBidOpeningStatusInfoList;
            }
            if (_packBidOpeningStatusInfoList.Count > 0)
            {
                _packBidOpeningStatusInfoList.Clear();
            }

            PackBidOpeningStatusController packstatus = null;
            foreach (PackInfo packinfo in packInfoList)
            {
                packstatus = new PackBidOpeningStatusController(packinfo);
                _packBidOpeningStatusInfoList.Add(packstatus);
            }
        }

        public Control CreateInitializeBlockContainerControl()
        {
            View.CtrlInitializeBlockContainer ctrlInitializeContainer = new View.CtrlInitializeBlockContainer();
            // Each Create...Control method builds a new view and hands it this shared controller
            // list rather than building a separate one.
            ctrlInitializeContainer.LoadData(_packBidOpeningStatusInfoList);
            return ctrlInitializeContainer;
        }

        public View.CtrlSignBlockContainer CreateSignBlockContainerControl()
        {
            View.CtrlSignBlockContainer ctrlSignBlockContainer = new View.CtrlSignBlockContainer();
            ctrlSignBlockContainer.LoadData(_packBidOpeningStatusInfoList);
            return ctrlSignBlockContainer;
        }

        public View.CtrlDecryptContainer CreateDecryptBlockContainerControl()
        {
            View.CtrlDecryptContainer ctrlDecryptBlockContainer = new View.CtrlDecryptContainer();
            ctrlDecryptBlockContainer.LoadData(_packBidOpeningStatusInfoList);
            return ctrlDecryptBlockContainer;
        }

        public View.CtrlZZAppSweepCodeDecryptContainer CreateZZAppSweepCodeDecryptBlockContainerControl()
        {
            View.CtrlZZAppSweepCodeDecryptContainer ctrlZZAppSweepCodeDecryptBlockContainer = new View.CtrlZZAppSweepCodeDecryptContainer();
            ctrlZZAppSweepCodeDecryptBlockContainer.LoadData(_packBidOpeningStatusInfoList);
            return ctrlZZAppSweepCodeDecryptBlockContainer;
        }

        public View.CtrlConfirmContainer CreateConfirmBlockContainerControl()
        {
            View.CtrlConfirmContainer ctrlConfirmContainer = new View.CtrlConfirmContainer();
            ctrlConfirmContainer.LoadData(_packBidOpeningStatusInfoList);
            return ctrlConfirmContainer;
        }

        public View.CtrlFinishContainer CreateFinishBlockContainerControl()
        {
            View.CtrlFinishContainer ctrlFinishContainer = new View.CtrlFinishContainer();
            ctrlFinishContainer.LoadData(_packBidOpeningStatusInfoList);
            return ctrlFinishContainer;
        }

        public void RefreshSignBlock(View.CtrlSignBlockContainer ctrlSignContainer)
        {
        }

        /// <summary>
        /// Runs EnterOneRoomService on a new thread so the caller returns at once; results come
        /// back only through the two events.
        /// </summary>
        public void GetEnterRoomServiceByNewThread()
        {
            Thread enterRoomThread = new Thread(new ThreadStart(EnterOneRoomService));
            enterRoomThread.Start();
        }

        /// <summary>
        /// Runs on the worker thread. It rebuilds the controllers, fetches statuses, filters out
        /// packs finished under the other stage type, checks that a meeting is open, enters the
        /// room for one pack, and then starts polling. Every exit path except the invalid-pack
        /// dialog ends by raising one of the two events.
        /// </summary>
        private void EnterOneRoomService()
        {
            // This has to come before the fetch, because GetPackBidOpeningStatusInfoListFromServer
            // reads the tender from the first controller and throws when the list is empty.
            CreatePackBidOpeningStatusInfoList(Common.Consts.PackInfoList);

            string linfo = "";
            List<BidOpeningStatusInfo> packBOStatusList = GetPackBidOpeningStatusInfoListFromServer(Common.Consts.BidOpeningStageType, ref linfo);
            // A message containing -10065 is handled as its own failure, and the message is passed
            // on to InitializeFail unchanged.
            if (linfo.Contains("-10065"))
            {
                if (InitializeFail != null)
                {
                    InitializeFail(linfo);
                }
                LogHelper.WriteLog(string.Format("进入开标室失败：{0}", linfo));
                return;
            }
            if (packBOStatusList == null || packBOStatusList.Count == 0)
            {
                if (InitializeFail != null)
                {
                    InitializeFail("");
                }
                LogHelper.WriteLog("进入开标室：获取开标状态失败！");
                return;
            }
            else
            {
                RefreshPackBidOpeningStatusInfoList(packBOStatusList);
            }

            if (!this.isShowedInvalidPack)
            {
                // Stage type 00 skips the cross-stage check; 01 is checked against stage 02, and
                // 02 against 01.
                if (Common.Consts.BidOpeningStageType != "00")
                {
                    List<BidOpeningStatusInfo> packBOStatusList2 = null;
                    if (Common.Consts.BidOpeningStageType == "01")
                    {
                        packBOStatusList2 = GetPackBidOpeningStatusInfoListFromServer("02", ref linfo);
                        linfo = "";
                        if (linfo.Contains("-10065"))
                        {
                            if (InitializeFail != null)
                            {
                                InitializeFail(linfo);
                            }
                            return;
                        }
                    }
                    if (Common.Consts.BidOpeningStageType == "02")
                    {
                        packBOStatusList2 = GetPackBidOpeningStatusInfoListFromServer("01", ref linfo);
                        linfo = "";
                        if (linfo.Contains("-10065"))
                        {
                            if (InitializeFail != null)
                            {
                                InitializeFail(linfo);
                            }
                            return;
                        }
                    }
                    if (packBOStatusList2 != null)
                    {
                        List<BidOpeningStatusInfo> opened = new List<BidOpeningStatusInfo>();
                        for (int i = 0; i < packBOStatusList2.Count; i++)
                        {
                            // A pack counts as finished elsewhere when its opening status is 05
                            // and its decryption status is not 01. For example, statuses (05, 00)
                            // mark it for removal, while (05, 01) leave it in place.
                            if (packBOStatusList2[i].BidOpeningStatus == "05")
                            {
                                if (packBOStatusList2[i].DecryptionStatus != "01")
                                    opened.Add(packBOStatusList2[i]);
                            }
                        }

                        if (opened.Count > 0)
                        {
                            Common.Consts.InvalidPackInfoList = new List<PackInfo>();

                            // Each finished pack is removed from three lists: the global
                            // PackInfoList (after first being recorded as invalid), the controller
                            // list and the current status list. The loops run backwards and stop
                            // at the first stage-id match, so only one entry per list is removed.
                            for (int i = 0; i < opened.Count; i++)
                            {
                                for (int j = Common.Consts.PackInfoList.Count - 1; j >= 0; j--)
                                {
                                    if (opened[i].StageId == Common.Consts.GetStageId(Common.Consts.PackInfoList[j]))
                                    {
                                        Common.Consts.InvalidPackInfoList.Add(Common.Consts.PackInfoList[j]);
                                        Common.Consts.PackInfoList.RemoveAt(j);
                                        break;
                                    }
                                }
                                for (int j = _packBidOpeningStatusInfoList.Count - 1; j >= 0; j--)
                                {
                                    if (opened[i].StageId == _packBidOpeningStatusInfoList[j].StatusInfo.StageId)
                                    {
                                        _packBidOpeningStatusInfoList.RemoveAt(j);
                                        break;
                                    }
                                }
                                for (int j = packBOStatusList.Count - 1; j >= 0; j--)
                                {
                                    if (opened[i].StageId == packBOStatusList[j].StageId)
                                    {
                                        packBOStatusList.RemoveAt(j);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }

                // When there are invalid packs, the dialog lists them. If no status is left for
                // the current stage, the dialog is told so and the main form is closed after it.
                if (Common.Consts.InvalidPackInfoList != null && Common.Consts.InvalidPackInfoList.Count > 0)
                {
                     bool isCloseFrmMain = false;

                     if (packBOStatusList == null || packBOStatusList.Count == 0)
                     {
                         isCloseFrmMain = true;
                     }

                     // ShowDialog and Close have to run on the UI thread. FrmMain.Invoke runs this
                     // delegate there and blocks the worker until the dialog returns.
                     MethodInvoker optionMethodInvoker = delegate
                      {

                          View.FrmInvalidPacksTip invalidPackTip = new View.FrmInvalidPacksTip(Common.Consts.InvalidPackInfoList, isCloseFrmMain);
                          invalidPackTip.ShowDialog(FrmMain);
                          this.isShowedInvalidPack = true;
                          if (isCloseFrmMain)
                          {
                              FrmMain.Close();
                          }
                      };

                    FrmMain.Invoke(optionMethodInvoker);
                }
            }

            // At least one remaining pack must have its meeting open; otherwise entry fails with
            // an empty message.
            bool flag = false;
            for (int i = 0; i < packBOStatusList.Count; i++)
            { 
                if (packBOStatusList[i].OpenMeetingBooleanStatus)
                {
                    flag = true;
                }
            }

            if (!flag)
            {
                if (InitializeFail != null)
                {
                    InitializeFail("");

                }
                return;
            }

            // The pack used to enter the room is chosen as the first open pack not yet at status
            // 05, then the first open pack, and failing both the first controller.
            PackBidOpeningStatusController firstOpenPack = null;
            foreach (PackBidOpeningStatusController pack in _packBidOpeningStatusInfoList)
            {
                if (pack.StatusInfo.OpenMeetingBooleanStatus && pack.StatusInfo.BidOpeningStatus != "05")
                { 
                    firstOpenPack = pack;
                    break;
                }
            }
            if (firstOpenPack == null)
            {
                foreach (PackBidOpeningStatusController pack in _packBidOpeningStatusInfoList)
                {
                    if (pack.StatusInfo.OpenMeetingBooleanStatus)
                    {
                        firstOpenPack = pack;
                        break;
                    }
                }
            }

            if (firstOpenPack == null)
                firstOpenPack = _packBidOpeningStatusInfoList[0];

            PackBidOpeningStatusController pbos = firstOpenPack;
            string linfo2 = "";
            // The room is entered for this single pack only, and a null result counts as failure.
            Dictionary<string, string> results = _bidopeningServce.EnterBidOpening(Common.Consts.UserInfo.LoginAccount, Common.Consts.UserInfo.LoginAccountPassword, Common.Consts.UserInfo.AccessToken, pbos.PackInfo.TenderNo, pbos.PackInfo.PackCode, Common.Consts.StageType, Common.Consts.GetStageId(pbos.PackInfo), pbos.PackInfo.TenderNoNumber, Common.Consts.BidOpeningStageType, ref linfo2);

            if (results != null)
            {
                // Checks GlobalTimer once a second until it reports ready, so EnterRoom never runs
                // before then; there is no limit on the wait.
                while (true)
                {
                    if (WELRITEC.GlobalTimer.GlobalTimer.TimeIsReady)
                    {
                        break;
                    }
                    Thread.Sleep(1000);
                }

                pbos.EnterRoom(results);
            }

            // Only a successful entry while DefaultPackInfo is still null records the default
            // pack, raises InitializeFinish and starts polling. Every other case raises
            // InitializeFail.
            if (results != null && Common.Consts.DefaultPackInfo == null)
            {
                Common.Consts.DefaultPackInfo = pbos.PackInfo;
                Common.Consts.DefaultPackBidOpeningStatusController = pbos;
                Common.Consts.DicOpeningRoomInfo_DefaultPack = results;
                if (InitializeFinish != null)
                {
                    InitializeFinish();
                }
                // The single-argument Timer constructor leaves the timer unscheduled;
                // StartGetStatusStageInfoTimer arms it.
                _getStatusInfoTimer = new System.Threading.Timer(new TimerCallback(TimerProc));
                StartGetStatusStageInfoTimer();
            }
            else
            {
                if (InitializeFail != null)
                {
                    InitializeFail("");
                }
            }

        }

        /// <summary>
        /// Removes every controller whose meeting is not open and returns their PackInfo objects in
        /// pList. Because the loop walks backwards, pList is in reverse list order.
        /// </summary>
        public void FilterpackBidOpeningStatusInfoListInfoList(out List<PackInfo> pList)
        {
            pList = new List<PackInfo>();
            for (int i = _packBidOpeningStatusInfoList.Count - 1; i >= 0; i--)
            { 
                PackBidOpeningStatusController pack= _packBidOpeningStatusInfoList[i];
                if (!pack.StatusInfo.OpenMeetingBooleanStatus)
                {
                    pList.Add(pack.PackInfo);
                    _packBidOpeningStatusInfoList.Remove(pack);
                }
            }
        }

        /// <summary>
        /// Removes each pack in pList from the global PackInfoList, matching with List.Contains
        /// equality. A null or empty pList does nothing.
        /// </summary>
        public void FilterPackListInfoList(List<PackInfo> pList)
        {
            if (pList != null && pList.Count > 0)
            {
                for (int i = pList.Count - 1; i >= 0; i--)
                {
                    if (Common.Consts.PackInfoList.Contains(pList[i]))
                    {
                        Common.Consts.PackInfoList.Remove(pList[i]);
                    }
                }
            }

        }

        int finishEnterRoomThreadCount = 0;
        /// <summary>
        /// Polling delay in milliseconds: 10000 gives 10 seconds between the end of one fetch and
        /// the start of the next.
        /// </summary>
        int _TimerDistance = 10000;
        System.Threading.Thread _getStatusInfoThread = null;
        System.Threading.Timer _getStatusInfoTimer = null;

        private void StartGetStatusStageInfoTimer()
        {
            // A period of 0 makes the timer fire once. Each fetch re-arms it only after finishing,
            // so two fetches never overlap.
            this._getStatusInfoTimer.Change(_TimerDistance, 0);            
        }
        
        private void TimerProc(object stage)
        {
            AsyncGetStatusInfo();
        }

        private void AsyncGetStatusInfo()
        {
            // Each tick does its fetch on a fresh thread, so the timer callback returns at once.
            _getStatusInfoThread = new System.Threading.Thread(new ThreadStart(GetBidStatusInfoAndRefreshUI));
            _getStatusInfoThread.Start();
        }

        private void GetBidStatusInfoAndRefreshUI()
        {
            List<BidOpeningStatusInfo> packBidOpeningStatusList = null;
            try
            {
                string linfo = "";
                // Refreshes the controllers from the latest server statuses; an exception is
                // logged and swallowed so polling can continue.
                packBidOpeningStatusList = GetPackBidOpeningStatusInfoListFromServer(Common.Consts.BidOpeningStageType, ref linfo);
                if (packBidOpeningStatusList != null)
                {                   
                    RefreshPackBidOpeningStatusInfoList(packBidOpeningStatusList);
                }                
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message);
            }
            finally
            {
                // Re-arms the timer unless a fetch returned a list in which every pack reports its
                // opening over. A null result, or an exception thrown before the fetch returns,
                // keeps polling going.
                if (packBidOpeningStatusList == null || !(AllPackBidOpeningIsOver(packBidOpeningStatusList)))
                {
                    StartGetStatusStageInfoTimer();
                }
            }
        }

        /// <summary>
        /// Builds one batch request. The tender fields come from the first controller, which must
        /// exist, and the pack codes and stage ids are joined from Common.Consts.PackInfoList, so
        /// packs removed from that list are no longer queried. Service messages come back through
        /// linfo.
        /// </summary>
        public List<BidOpeningStatusInfo> GetPackBidOpeningStatusInfoListFromServer(string stageType, ref string linfo)
        {
            string tenderNo = _packBidOpeningStatusInfoList[0].PackInfo.TenderNo;
            string tenderNumber = _packBidOpeningStatusInfoList[0].PackInfo.TenderNoNumber;
            string packCode = Common.Consts.GetPackCodesByPackList(Common.Consts.PackInfoList);
            string stageId = Common.Consts.GetPackStageIdsByPackList(Common.Consts.PackInfoList);

            List<BidOpeningStatusInfo> statusInfos = _bidopeningServce.GetBidOpeningStatusInfoList(Common.Consts.UserInfo.LoginAccount, Common.Consts.UserInfo.LoginAccountPassword, Common.Consts.UserInfo.AccessToken, tenderNo, packCode, Common.Consts.StageType, tenderNumber, stageId, stageType, ref linfo);
            return statusInfos;
        }

        /// <summary>
        /// Returns true for an empty list, so an empty server answer also stops polling.
        /// </summary>
        private bool AllPackBidOpeningIsOver(List<BidOpeningStatusInfo> statusList)
        {
            foreach (BidOpeningStatusInfo status in statusList)
            {
                if (!status.BidOpeningIsOver())
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Matches controllers and statuses by stage id. A controller with no matching status keeps
        /// its previous status, and each matching status is passed to StatusChange in turn.
        /// </summary>
        public void RefreshPackBidOpeningStatusInfoList(List<BidOpeningStatusInfo> statusList)
        {
            foreach (PackBidOpeningStatusController pack in _packBidOpeningStatusInfoList)
            {
                foreach (BidOpeningStatusInfo newStatus in statusList)
                {
                    if (Common.Consts.GetStageId(pack.PackInfo) == newStatus.StageId)
                    {
                        pack.StatusChange(newStatus);
                    }
                }
            }
        }

        /// <summary>
        /// Controllers without a StatusInfo are ignored, and any SignStatus other than 01 counts as
        /// unsigned.
        /// </summary>
        public bool IsHaveUnSignPack()
        {
            foreach (PackBidOpeningStatusController pack in _packBidOpeningStatusInfoList)
            {
                if (pack.StatusInfo !=null && pack.StatusInfo.SignStatus != "01")
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Controllers without a StatusInfo are ignored, and any DecryptionStatus other than 01
        /// counts as undecrypted.
        /// </summary>
        public bool IsHaveUnDecryptPack()
        {
            foreach (PackBidOpeningStatusController pack in _packBidOpeningStatusInfoList)
            {
                if (pack.StatusInfo != null && pack.StatusInfo.DecryptionStatus != "01")
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Only ConfirmResultType 00 counts as unconfirmed; controllers without a StatusInfo are
        /// ignored.
        /// </summary>
        public bool IsHaveUnConfirmPack()
        {
            foreach (PackBidOpeningStatusController pack in _packBidOpeningStatusInfoList)
            {
                if (pack.StatusInfo != null && pack.StatusInfo.ConfirmResultType == "00")
                {
                    return true;
                }
            }
            return false;
        }
    }
}
