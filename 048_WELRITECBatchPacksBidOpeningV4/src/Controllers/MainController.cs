using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WELRITEC.BatchPacksBidOpeningV4.Common;
using WELRITEC.BidOpeningServiceV3;
using Comm.Library.Log;
using WELRITEC.BatchPacksBidOpeningV4.View;
using Comm.Library.FileTransferV3;
using WELRITEC.BatchPacksBidOpeningV4.Model;
using WELRITEC.FrmMessageBox;
using System.Threading;
using WELRITEC.BidOpeningServiceV3.Model;
using WELRITEC.ProjectService.Model;
using WELRITEC.GlobalTimer;
using WELRITEC.ProjectService;
using WELRITEC.JsonHelper;
using Newtonsoft.Json;
using WELRITEC.AppFrame;

namespace WELRITEC.BatchPacksBidOpeningV4.Controllers
{

    /// <summary>
    /// Builds one status controller per lot, enters the opening rooms, then polls status every 10
    /// seconds until every lot's opening is over.
    /// </summary>
    public class MainController
    {
        private Thread _getStatusInfoThread;
        private System.Threading.Timer _getStatusInfoTimer;
        private IBidOpeningService _bidopeningServce = BidOpeningServiceFactory.GetBidOpeningService();
        private List<PackBidOpeningStatusController> _packBidOpeningStatusInfoList = null;

        public Form FrmMain = null;
        private bool isShowedInvalidPack = false;
        private int finishEnterRoomThreadCount = 0;

        //定义定时器执行间隔时间
        private int _TimerDistance = 10 * 1000;

        /// <summary>
        /// The same list object is published to Consts, so other controllers see later additions
        /// and removals.
        /// </summary>
        public MainController()
        {
            _packBidOpeningStatusInfoList = new List<PackBidOpeningStatusController>();
            Consts.PackBidOpeningStatusControllerList = _packBidOpeningStatusInfoList;
        }

        public List<PackBidOpeningStatusController> GetPackBidOpeningInfoList
        {
            get { return _packBidOpeningStatusInfoList; }
        }

        /// <summary>
        /// Clears and refills the existing list instead of replacing it, so the reference held in
        /// Consts stays valid. Controllers follow the order of packInfoList.
        /// </summary>
        public void CreatePackBidOpeningStatusInfoList(List<PackInfo> packInfoList)
        {
            if (_packBidOpeningStatusInfoList == null)
            {
                _packBidOpeningStatusInfoList = new List<PackBidOpeningStatusController>();
                Consts.PackBidOpeningStatusControllerList = _packBidOpeningStatusInfoList;
            }

            if (_packBidOpeningStatusInfoList.Count > 0)
            {
                _packBidOpeningStatusInfoList.Clear();
            }

            foreach (PackInfo packInfo in packInfoList)
            {
                PackBidOpeningStatusController packBidOpeningStatusInfo = new PackBidOpeningStatusController(packInfo);
                _packBidOpeningStatusInfoList.Add(packBidOpeningStatusInfo);
            }
        }

        #region "初始化块容器方法"

        /// <summary>
        /// 创建"初始化块容器"控件
        /// </summary>
        public Control CreateInitializeBlockContainerControl()
        {
            CtrlInitializeBlockContainer ctrlInitializeContainer = new CtrlInitializeBlockContainer();
            ctrlInitializeContainer.LoadData(_packBidOpeningStatusInfoList);

            return ctrlInitializeContainer;
        }

        #endregion

        #region "签章块容器方法"
        /// <summary>
        /// 创建"签章块容器"控件
        /// </summary>
        public CtrlSignBlockContainer CreateSignBlockContainerControl()
        {
            CtrlSignBlockContainer ctrlSignContainer = new CtrlSignBlockContainer();
            ctrlSignContainer.SignSuccessEvent += ctrlSignContainer_SignSuccessEvent;
            ctrlSignContainer.LoadData(_packBidOpeningStatusInfoList);

            return ctrlSignContainer;
        }

        public void ctrlSignContainer_SignSuccessEvent()
        {
            InitializeFinish();
        }

        #endregion

        #region "解密块容器方法"
        /// <summary>
        /// 创建"解密块容器"控件
        /// </summary>
        public CtrlDecryptContainer  CreateDecryptBlockContainerControl()
        {
            CtrlDecryptContainer ctrlDecryptContainer = new CtrlDecryptContainer();
            ctrlDecryptContainer.LoadData(_packBidOpeningStatusInfoList);

            return ctrlDecryptContainer;
        }


        #endregion

        #region "结束处理容器方法"
        /// <summary>
        /// 创建"结束处理容器"控件
        /// </summary>
        public CtrlFinishContainer CreateFinishBlockContainerControl()
        {
            CtrlFinishContainer ctrlFinishContainer = new CtrlFinishContainer();
            ctrlFinishContainer.LoadData(_packBidOpeningStatusInfoList);

            return ctrlFinishContainer;
        }
        #endregion

        /// <summary>
        /// 刷新签章块容器
        /// </summary>
        /// <param name="ctrlSignContainer"></param>
        public void RefreshSignBlock(CtrlSignBlockContainer ctrlSignContainer)
        {
        }

        /// <summary>
        /// Runs on a worker thread. UI work goes through FrmMain.Invoke, so FrmMain must be set
        /// before this is called.
        /// </summary>
        public void GetEnterRoomServiceByNewThread()
        {
            Thread _EnterRoomForTimerThread = new Thread(EnterOneRoomService);
            _EnterRoomForTimerThread.Start();
        }

        private void EnterOneRoomService()
        {
            CreatePackBidOpeningStatusInfoList(Consts.PackInfoList);
            string errorMsg = "";

            List<BidOpeningStatusInfo> statusInfoList = GetPackBidOpeningStatusInfoListFromServer(Consts.BidOpeningStageType, out errorMsg);
            // An error message containing "-10065" stops room entry and passes the server message
            // to InitializeFail.
            if (errorMsg.Contains("-10065"))
            {
                if (InitializeFail != null)
                {
                    InitializeFail(errorMsg);
                }
                LogHelper.WriteLog(string.Format("进入开标室失败：{0}", errorMsg));
                return;
            }


            // A null or empty status list shows a message on the UI thread and then fails with an
            // empty message.
            if (statusInfoList == null || statusInfoList.Count == 0)
            {
                MethodInvoker mi2 = delegate()
                {
                    FrmMessage.ShowModal("进入开标室失败：获取开标状态失败！");
                };
                FrmMain.Invoke(mi2);

                if (InitializeFail != null)
                {
                    InitializeFail("");
                }
                LogHelper.WriteLog("进入开标室：获取开标状态失败！");
                return;
            }

            // Controllers are refreshed before the voided-lot check, which compares their
            // StatusInfo stage ids.
            RefreshPackBidOpeningStatusInfoList(statusInfoList);

            #region 检查作废标段
            // This check runs again on every call until the voided-lot dialog has been shown once.
            if (!isShowedInvalidPack)
            {
                // Stage "00" is never checked. Stages "01" and "02" each query the other stage's
                // status.
                if (Consts.BidOpeningStageType!="00")
                {
                    List<BidOpeningStatusInfo> unStatusInfoList = null;
                    if (Consts.BidOpeningStageType == "01")
                    {
                        unStatusInfoList = GetPackBidOpeningStatusInfoListFromServer("02", out errorMsg);
                        errorMsg = errorMsg ?? "";
                        if (errorMsg.Contains("-10065"))
                        {
                            if (InitializeFail != null)
                            {
                                InitializeFail(errorMsg);
                            }

                            return;
                        }
                    }
                    if (Consts.BidOpeningStageType == "02")
                    {
                        unStatusInfoList = GetPackBidOpeningStatusInfoListFromServer("01", out errorMsg);
                        errorMsg = errorMsg ?? "";
                        if (errorMsg.Contains("-10065"))
                        {
                            if (InitializeFail != null)
                            {
                                InitializeFail(errorMsg);
                            }

                            return;
                        }
                    }

                    if (unStatusInfoList != null)
                    {
                        List<BidOpeningStatusInfo> validBidOpeningStatusInfos = new List<BidOpeningStatusInfo>();
                        for (int i = 0; i < unStatusInfoList.Count; i++)
                        {
                            // A lot counts as voided when its opening in the other stage is over
                            // and the supplier's decryption there did not succeed.
                            if (unStatusInfoList[i].BidOpeningIsOver() && !unStatusInfoList[i].IsSupplierDecryptSucceed())
                            {
                                validBidOpeningStatusInfos.Add(unStatusInfoList[i]);
                            }
                        }

                        if (validBidOpeningStatusInfos.Count > 0)
                        {
                            // InvalidPackInfoList is replaced only when voided lots were found;
                            // otherwise it keeps any earlier value.
                            Consts.InvalidPackInfoList = new List<PackInfo>();
                            for (int i = 0; i < validBidOpeningStatusInfos.Count; i++)
                            {
                                // Each voided lot is removed from PackInfoList, the controller
                                // list and this call's status list. Each loop runs backward and
                                // stops at its first match, so at most one entry per stage id goes
                                // from each list.
                                for (int k = Consts.PackInfoList.Count - 1; k >= 0; k--)
                                {
                                    if (validBidOpeningStatusInfos[i].StageId == Consts.GetStageId(Consts.PackInfoList[k]))
                                    {
                                        Consts.InvalidPackInfoList.Add(Consts.PackInfoList[k]);
                                        Consts.PackInfoList.RemoveAt(k);
                                        break;
                                    }
                                }

                                for (int j = _packBidOpeningStatusInfoList.Count - 1; j >= 0; j--)
                                {
                                    if (validBidOpeningStatusInfos[i].StageId == _packBidOpeningStatusInfoList[j].StatusInfo.StageId)
                                    {
                                        _packBidOpeningStatusInfoList.RemoveAt(j);
                                        break;
                                    }
                                }

                                for (int j = statusInfoList.Count - 1; j >= 0; j--)
                                {
                                    if (validBidOpeningStatusInfos[i].StageId == statusInfoList[j].StageId)
                                    {
                                        statusInfoList.RemoveAt(j);
                                        break;
                                    }
                                }
                            }

                        }

                    }

                }
                #endregion


                #region 显示作废标段

                if (Consts.InvalidPackInfoList != null && Consts.InvalidPackInfoList.Count > 0)
                {
                    bool isCloseFrmMain = false;
                    // If every lot was voided, the dialog is told so and the main form closes
                    // after it is dismissed.
                    if (statusInfoList == null || statusInfoList.Count == 0)
                    {
                        isCloseFrmMain = true;
                    }

                    // Invoke blocks this worker thread until the dialog on the UI thread closes.
                    MethodInvoker mi1 = delegate()
                    {
                        FrmInvalidPacksTip frm = new FrmInvalidPacksTip(Consts.InvalidPackInfoList, isCloseFrmMain);
                        frm.ShowDialog(FrmMain);

                        isShowedInvalidPack = true;

                        if (isCloseFrmMain)
                        {
                            FrmMain.Close();
                        }
                    };
                    FrmMain.Invoke(mi1);
                }
            }

            #endregion


            // Entry continues only if at least one lot's meeting has started or ended. Otherwise
            // it fails with an empty message.
            bool isPacksIsOpenMeetingStart = false;
            for (int i = 0; i < statusInfoList.Count; i++)
            {
                if (statusInfoList[i].IsOpenMeetingStart() || statusInfoList[i].IsOpenMeetingEnd())
                {
                    isPacksIsOpenMeetingStart = true;
                    break;
                }
            }
            if (!isPacksIsOpenMeetingStart)
            {
                if (InitializeFail != null)
                {
                    InitializeFail("");
                }
                return;

            }

            // 优先查找开标中有进行中一个标段
            PackBidOpeningStatusController packController = null;
            foreach (PackBidOpeningStatusController controller in _packBidOpeningStatusInfoList)
            {
                if (controller.StatusInfo.IsOpenMeetingStart() && !controller.StatusInfo.BidOpeningIsOver() && !controller.StatusInfo.IsOpenMeetingEnd())
                {
                    packController = controller;
                    break;
                }
            }
            if (packController == null)
            {
                foreach (PackBidOpeningStatusController controller in _packBidOpeningStatusInfoList)
                {
                    if (controller.StatusInfo.IsOpenMeetingStart() || controller.StatusInfo.IsOpenMeetingEnd())
                    {
                        packController = controller;
                        break;
                    }
                }
            }

            if (packController == null)
            {
                packController = _packBidOpeningStatusInfoList[0];
            }

            PackBidOpeningStatusController item = packController;

            // Stage ids are joined with commas and the trailing comma is trimmed. For example, ids
            // A and B give "A,B".
            string packIdList = "";
            string packCodeList = "";
            foreach (PackBidOpeningStatusController controller in _packBidOpeningStatusInfoList)
            {
                packIdList += Consts.GetStageId(controller.PackInfo) + ",";
                packCodeList += controller.PackInfo.PackNo + ",";
            }
            if (!string.IsNullOrEmpty(packIdList))
            {
                packIdList = packIdList.Substring(0, packIdList.Length - 1);
            }

            string err = "";
            List<PackBidOpeningRoomInfo> roomInfoList = _bidopeningServce.EnterBidOpening(Consts.UserInfo.LoginAccount, Consts.UserInfo.LoginAccountPassword,Consts.UserInfo.AccessToken,
                Consts.TenderNo, Consts.StageType,packIdList, Consts.TenderNoNumber, Consts.BidOpeningStageType, ref err);
            if (roomInfoList != null)
            {
                // Waits in 1 second steps with no timeout until the global timer is ready,
                // blocking this thread until then.
                while (true)
                {
                    if (GlobalTimer.GlobalTimer.TimeIsReady)
                    {
                        break;
                    }

                    Thread.Sleep(1000);
                }
                foreach (PackBidOpeningRoomInfo roomInfo in roomInfoList)
                {
                    if (roomInfo != null)
                    {
                        // Rooms are matched by PackInfo.StageId. A room for an unknown stage ends
                        // entry and leaves the remaining rooms not entered.
                        PackBidOpeningStatusController targetPack = _packBidOpeningStatusInfoList.Find(o=>o.PackInfo.StageId==roomInfo.StageId);
                        if (targetPack != null)
                        {
                            targetPack.EnterRoom(roomInfo);
                        }
                        else
                        {
                            MethodInvoker mi3 = delegate()
                            {
                                FrmMessage.ShowModal("进入开标室失败001：获取标段开标室信息不正确。");
                            };
                            FrmMain.Invoke(mi3);

                            if (InitializeFail != null)
                            {
                                InitializeFail("");
                            }
                            return;
                        }
                    }
                }

            }
            else
            {
                MethodInvoker mi4 = delegate()
                {
                    FrmMessage.ShowModal("进入开标室失败：" + err);
                };
                FrmMain.Invoke(mi4);

                if (InitializeFail != null)
                {
                    InitializeFail("");
                }
                return;
            }

            // The default lot, InitializeFinish and the status timer are set up only while
            // DefaultPackInfo is null. A later call with a default already set goes to
            // InitializeFail instead.
            if (roomInfoList != null && roomInfoList.Count > 0 && Consts.DefaultPackInfo == null)
            {
                Consts.DefaultPackInfo = item.PackInfo;
                Consts.DefaultPackBidOpeningStatusController = item;
                PackBidOpeningRoomInfo info = roomInfoList.Find(o => o.StageId == item.PackInfo.StageId);
                if (info != null)
                {
                    Consts.DicOpeningRoomInfo_DefaultPack = info;
                }
                else
                {
                    FrmMessage.ShowModal("进入开标室失败002：获取标段开标室信息不正确。");
                    return;
                }

                if (InitializeFinish != null)
                {
                    InitializeFinish();
                }

                // Polling starts only after InitializeFinish has run.
                _getStatusInfoTimer = new System.Threading.Timer(TimerProc);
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

        public event VoidDelegate InitializeFinish;
        public event FailDelegate InitializeFail;

        #region "第一阶段：初始化时定时从服务器获取开标状态信息"
        /// <summary>
        /// Fires once after 10 seconds. Each poll rearms it when done, so polls never overlap.
        /// </summary>
        private void StartGetStatusStageInfoTimer()
        {
            //定时器等待_TimerDistance毫秒后触发定时器事件，而后间隔0
            _getStatusInfoTimer.Change(_TimerDistance, 0);
        }

        private void TimerProc(Object stage)
        {
            AsyncGetStatusInfo();
        }

        private void AsyncGetStatusInfo()
        {
            _getStatusInfoThread = new Thread(GetBidStatusInfoAndRefreshUI);
            _getStatusInfoThread.Start();
        }

        /// <summary>
        /// The timer is rearmed in finally, so a failed request or an exception still leads to
        /// another poll. Polling stops once every returned lot is over, which includes an empty
        /// returned list.
        /// </summary>
        private void GetBidStatusInfoAndRefreshUI()
        {
            List<BidOpeningStatusInfo> statusInfoList = null;
            try
            {

                string errorMsg = "";
                statusInfoList = GetPackBidOpeningStatusInfoListFromServer(Consts.BidOpeningStageType, out errorMsg);

                if (statusInfoList != null)
                {
                    RefreshPackBidOpeningStatusInfoList(statusInfoList);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
            finally
            {
                if (statusInfoList == null || !AllPackBidOpeningIsOver(statusInfoList))
                {
                    StartGetStatusStageInfoTimer();
                }
            }
        }

        /// <summary>
        /// Always queries with the current Consts.PackInfoList, so lots already removed as voided
        /// are left out.
        /// </summary>
        public List<BidOpeningStatusInfo> GetPackBidOpeningStatusInfoListFromServer(string stageType, out string linfo)
        {
            string tenderNo = Consts.TenderNo;
            string tenderNoNumber = Consts.TenderNoNumber;
            string packNoList = Consts.GetPackCodesByPackList(Consts.PackInfoList);
            string packIdList = Consts.GetPackStageIdsByPackList(Consts.PackInfoList);
            linfo = "";
            List<BidOpeningStatusInfo> ret = _bidopeningServce.GetBidOpeningStatusInfoList(Consts.UserInfo.LoginAccount, Consts.UserInfo.LoginAccountPassword, Consts.UserInfo.AccessToken,
                tenderNo, packNoList, Consts.StageType, tenderNoNumber, packIdList, stageType, ref linfo);
            return ret;
        }

        /// <summary>
        /// 判断所有的标段开标是否完成
        /// </summary>
        /// <param name="statusList"></param>
        private bool AllPackBidOpeningIsOver(List<BidOpeningStatusInfo> statusList)
        {
            foreach (BidOpeningStatusInfo info in statusList)
            {
                if (!info.BidOpeningIsOver())
                {
                    return false;
                }
            }
            return true;
        }
        #endregion

        #region "刷新页面使用的公共方法"
        /// <summary>
        /// Each controller receives every status entry with its stage id. Entries for stages with
        /// no controller are ignored.
        /// </summary>
        public void RefreshPackBidOpeningStatusInfoList(List<BidOpeningStatusInfo> statusList)
        {
            foreach (PackBidOpeningStatusController controller in _packBidOpeningStatusInfoList)
            {
                foreach (BidOpeningStatusInfo info in statusList)
                {
                    if (Consts.GetStageId(controller.PackInfo) == info.StageId)
                    {
                        controller.StatusChange(info);
                    }
                }
            }
        }
        #endregion

        #region
        /// <summary>
        /// Only "01" counts as signed. Controllers whose StatusInfo is null are skipped.
        /// </summary>
        public bool IsHaveUnSignPack()
        {
            foreach (PackBidOpeningStatusController info in _packBidOpeningStatusInfoList)
            {
                if (info.StatusInfo != null)
                {
                    if (info.StatusInfo.SignStatus != "01")
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Only "01" counts as decrypted. Controllers whose StatusInfo is null are skipped.
        /// </summary>
        public bool IsHaveUnDecryptPack()
        {
            foreach (PackBidOpeningStatusController info in _packBidOpeningStatusInfoList)
            {
                if (info.StatusInfo != null && info.StatusInfo.DecryptionStatus != "01")
                {
                    return true;
                }
            }

            return false;
        }
        #endregion

    }
}
