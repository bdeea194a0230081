/*
 * Works out from lot data whether a supplier has bid on a lot, and how lots split between two-step
 * opening and ordinary opening. GetPackBidStatus turns a lot's status code or its per-file status
 * list into a BidStatus. GetTwoOpeningInfo, AddOpeningType and GetNotTwoOpeningPackInfos test or
 * fill TwoOpeningInfo groups from the project's lot list. HasPackInFirstStage,
 * HasPackInSecondStage and GetBidStage classify lots by IsTwoBidOpening, and a panel helper strips
 * the borders and sets the size of a chapter panel.
 */
using System;
using System.Collections.Generic;
using WELRITEC.ProjectService.Model;
using Comm.Controls.VCL;
using System.Windows.Forms;
using WELRITEC.BidResponseV2.View.Controls;
using WELRITEC.BidResponseV2.Model;
using WELRITEC.ProjectManagerV2Models;
using PackInfo = WELRITEC.ProjectService.Model.PackInfo;
using Comm.Library.Log;
using Comm.Library;
using WELRITEC.CommonService;
using WELRITEC.CommonMessage;
using WELRITEC.Membership;
using Consts = WELRITEC.BidResponseV2.Common.Consts;
using WELRITEC.BidResponseV2.Common;
using WELRITEC.BaseLibrary.Common;
using WELRITEC.ProjectManagerCommonInfo;
using WELRITEC.ProjectManagerCommonInfo.Controller;

namespace WELRITEC.BidResponseV2.Controller
{
    /// <summary>
    /// 初始化包件controller
    /// </summary>
    class InitFormItemController
    {
        private static readonly object _obj = new object();
        private static InitFormItemController instance = null;

        public delegate void ShowItemInfoHandle(PackInfo packInfo, Consts.BidStatus bidStatus, string bidStage);
        public event ShowItemInfoHandle ShowItemInfo;

        public static InitFormItemController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        instance = new InitFormItemController();
                    }
                }
                return instance;
            }
        }

        private InitFormItemController()
        {
        }

        /// <summary>
        /// On platform type "02" the lot's own BidStatus code decides: "01" is Bid, "00" and "02"
        /// are NotBid, and anything else is UnKnown. On other platforms the per-type file list
        /// decides, and a null or empty list is UnKnown.
        /// </summary>
        public Consts.BidStatus GetPackBidStatus(PackInfo packInfo, string bidStage = "00")
        {
            if (PlatFormInfo.PlatFormType == "02")
            {
                switch (packInfo.BidStatus)
                {
                    //已投标
                    case "01":
                        return Consts.BidStatus.Bid;
                    //未投标
                    case "02":
                    //企业暂无
                    case "00":
                        return Consts.BidStatus.NotBid;
                    default:
                        return Consts.BidStatus.UnKnown;
                }
            }

            if (packInfo.BidFileList == null || packInfo.BidFileList.Count <= 0)
            {
                return Consts.BidStatus.UnKnown;
            }
            else
            {
                List<BidStatusOfBidType> notBid = new List<BidStatusOfBidType>();

                //两步开标、不开标价第一阶段时只判断busiBid
                if (bidStage == "01")
                {
                    // In stage "01" only type "03" files count. The lot is Bid as soon as any type
                    // "03" entry has status "01", whatever the other files say.
                    var _busibid = packInfo.BidFileList.Find(x => x.BidType == "03" && x.BidStatus == "01");
                    if (_busibid != null)
                    {
                        return Consts.BidStatus.Bid;
                    }
                    else
                    {
                        return Consts.BidStatus.NotBid;
                    }

                }
                else
                {
                    //自行定义投标文件章节时
                    if (packInfo.IsTwoBidOpening == "01" && packInfo.IsSubmitBidPrice == "00" || ProjectContext.StageType == "00")
                    {
                        //投标文件制作方式 00=分别商务资信技术文件  01=合并制作文件  02=无需制作投标文件  03=自行定义投标文件章节
                        if (Consts.Instance.GetIsOnlyBidBusicss())
                        {
                            // This branch runs when the lot is two-step with IsSubmitBidPrice
                            // "00", or the context is single-stage, since && binds before ||. Type
                            // "03" files are left out of the check, and type "02" files too when
                            // GetIsOnlyBidBusicss is true. Any remaining file whose status differs
                            // from Consts.BidOK makes the lot NotBid.
                            notBid = packInfo.BidFileList.FindAll(x => x.BidType != "03" && x.BidType != "02" && x.BidStatus != Consts.BidOK);
                        }
                        else
                        {
                            notBid = packInfo.BidFileList.FindAll(x => x.BidType != "03" && x.BidStatus != Consts.BidOK);
                        }

                        if (notBid.Count > 0)
                        {
                            return Consts.BidStatus.NotBid;
                        }
                        else
                        {
                            return Consts.BidStatus.Bid;
                        }
                    }
                    //网上竞价提前告知商务开标   还是要用 03判断
                    else if (Consts.Instance.tenderProjectPacks.TenderMethod == "19") // 01=公开招标 19=网上竞价招标
                    {
                        // For tender method "19" only type "03" files are collected, and the first
                        // one alone decides. It is Bid if its status equals Consts.BidOK, and
                        // NotBid if the status differs or no type "03" file exists.
                        notBid = packInfo.BidFileList.FindAll(x => x.BidType == "03");

                        //busibid已投标则算已投标
                        if (notBid.Count > 0 && notBid[0].BidStatus == Consts.BidOK)
                        {
                            return Consts.BidStatus.Bid;
                        }
                        else
                        {
                            return Consts.BidStatus.NotBid;
                        }
                    }

                    // In every other case all files must carry Consts.BidOK. For example, three
                    // files with one not yet bid give NotBid.
                    notBid = packInfo.BidFileList.FindAll(x => x.BidStatus != Consts.BidOK);
                    if (notBid.Count > 0)
                    {
                        return Consts.BidStatus.NotBid;
                    }
                    else
                    {
                        return Consts.BidStatus.Bid;
                    }
                }
            }
        }

        /// <summary>
        /// 是否所有章节都投标了
        /// </summary>
        /// <returns></returns>
        private static Consts.BidStatus IsAllChapterBid(List<BidStatusOfBidType> bidList)
        {
            // Returns NotBid when at least one chapter in Consts.TenderStructXmlRootList has a
            // ChapterType found among bidList's BidType values. A null or empty structure list, or
            // no match, gives Bid.
            if (Consts.TenderStructXmlRootList != null && Consts.TenderStructXmlRootList.Count > 0)
            {
                if (Consts.TenderStructXmlRootList.FindAll(x => bidList.Find(y => y.BidType == x.ChapterType) != null).Count > 0)
                {
                    return Consts.BidStatus.NotBid;
                }
            }

            return Consts.BidStatus.Bid;
        }

        /// <summary>
        /// 标记是否有两步开标的包件
        /// </summary>
        /// <returns></returns>
        public bool GetTwoOpeningInfo(WELRITEC.ProjectService.Model.TenderProjectPacks tenderProjectPacks)
        {
            bool res = false;
            try
            {
                // True when any lot is two-step opening and its IsSubmitBidPrice is empty or "00".
                // A null lot list gives false, and a logged exception also gives false.
                if (tenderProjectPacks.PackInfoList != null && tenderProjectPacks.PackInfoList.Find(x => x.IsTwoBidOpening == "01" && (string.IsNullOrEmpty(x.IsSubmitBidPrice) || x.IsSubmitBidPrice == "00")) != null)
                {
                    res = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("投标响应-筛选两步开标包件失败！", ex);
            }

            return res;
        }

        /// <summary>
        /// Appends one TwoOpeningInfo per call. NotTwoOpen takes bid stage "00" and the whole lot
        /// list. IsTwoOpen takes stage "01" and only the lots with IsTwoBidOpening "01", still
        /// appending an entry when none match. Any other enum value, or a null lot list for
        /// NotTwoOpen, logs a message and leaves the list unchanged.
        /// </summary>
        public void AddOpeningType(WELRITEC.ProjectService.Model.TenderProjectPacks tenderProjectPacks, List<TwoOpeningInfo> twoOpeningList, EnumOpenType eop)
        {
            TwoOpeningInfo tempPack = new TwoOpeningInfo();

            List<PackInfo> tempPackInfos = null;

            switch (eop)
            {
                case EnumOpenType.NotTwoOpen:
                    tempPack.BidStage = "00";
                    tempPack.OpenType = EnumOpenType.NotTwoOpen;
                    tempPackInfos = tenderProjectPacks.PackInfoList;
                    break;
                case EnumOpenType.IsTwoOpen:
                    tempPack.BidStage = "01";
                    tempPack.OpenType = EnumOpenType.IsTwoOpen;
                    tempPackInfos = tenderProjectPacks.PackInfoList.FindAll(x => x.IsTwoBidOpening == "01");
                    break;
            }

            if (tempPackInfos == null)
            {
                LogHelper.WriteLog("投标响应-没有筛选到两步开标包件");
                return;
            }
            tempPack.PackInfos = tempPackInfos;

            twoOpeningList.Add(tempPack);
        }

        /// <summary>
        /// 添加两步开标及不开标价的第一阶段信息到TwoOpeningInfo
        /// </summary>
        /// <param name="twoOpeningInfos"></param>
        public void GetNotTwoOpeningPackInfos(WELRITEC.ProjectService.Model.TenderProjectPacks tenderProjectPacks, ref List<TwoOpeningInfo> twoOpeningInfos)
        {
            try
            {
                // Reuses an existing NotTwoOpen entry: only lots it does not hold yet are added,
                // and the entry is added at the end only if the list does not already hold it. This
                // may also throw when an existing entry has a null PackInfos.
                TwoOpeningInfo tempPackInfos = twoOpeningInfos.Find(x => x.OpenType == EnumOpenType.NotTwoOpen);
                if (tempPackInfos == null)
                {
                    tempPackInfos = new TwoOpeningInfo();
                    tempPackInfos.PackInfos = new List<PackInfo>();
                    tempPackInfos.OpenType = EnumOpenType.NotTwoOpen;
                }

                List<PackInfo> tempXSBid = null;

                // When no new lot is found the method returns early, so a newly built entry is
                // never added to the list. An entry created here gets no BidStage, unlike those
                // from AddOpeningType. Errors such as a null lot list are logged.
                tempXSBid = tenderProjectPacks.PackInfoList.FindAll(x => x.IsTwoBidOpening != "01" && !tempPackInfos.PackInfos.Contains(x));

                if (tempXSBid.Count <= 0)
                {
                    return;
                }
                tempPackInfos.PackInfos.AddRange(tempXSBid);
                if (!twoOpeningInfos.Contains(tempPackInfos))
                {
                    twoOpeningInfos.Add(tempPackInfos);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("投标响应-筛选非两步开标包件失败！", ex);
            }
        }

        #region 待定

        /// <summary>
        /// 设置章节面板上控件的状态
        /// </summary>
        internal void ChapterPanelStyle(PanelEx pnl, int width, int height)
        {

            // Hides all four border lines and sets one pixel of padding on every side, then
            // applies the given size.
            pnl.BorderRenderStyle.ShowBottomLine = false;
            pnl.BorderRenderStyle.ShowLeftLine = false;
            pnl.BorderRenderStyle.ShowRightLine = false;
            pnl.BorderRenderStyle.ShowTopLine = false;
            pnl.Padding = new Padding(1);
            pnl.Width = width;
            pnl.Height = height;

        }
        #endregion

        internal bool HasPackInFirstStage(List<CtrlContainer> packItemList)
        {
            try
            {
                // A lot counts for the first stage when IsTwoBidOpening is "01". Any exception,
                // for example from an entry with no packInfo, is logged and read as false.
                if (packItemList.Find(x => x.packInfo.IsTwoBidOpening == "01") != null)
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("两步开标-第一阶段是否有包失败",ex);
            }
            return false;
        }

        internal bool HasPackInSecondStage(List<CtrlContainer> packItemList)
        {
            try
            {
                // The second stage also needs IsSubmitBidPrice to be something other than "01", so
                // a null or empty value counts too.
                if (packItemList.Find(x => x.packInfo.IsTwoBidOpening == "01"
                    && x.packInfo.IsSubmitBidPrice != "01") != null)
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("两步开标-第二阶段是否有包失败", ex);
            }
            return false;
        }

        /// <summary>
        /// 不开标价包件和两步开标的包件都认为是投第一阶段
        /// </summary>
        /// <param name="packInfo"></param>
        /// <returns></returns>
        internal string GetBidStage(PackInfo packInfo)
        {
            // Returns "01" for two-step lots and "00" for everything else, null included. These
            // match the stage codes that GetPackBidStatus and AddOpeningType use.
            string bidStage = "00";
            //第一阶段的包件
            if (packInfo != null && packInfo.IsTwoBidOpening == "01")
            {
                bidStage = "01";
            }
            return bidStage;
        }
    }
}
