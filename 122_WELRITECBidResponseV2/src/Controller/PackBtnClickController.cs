/*
 * Groups several small singleton controllers used by the bid response screens.
 * EnterBidFileMakerController picks the pack for a stage and turns it, plus login and project
 * data, into the '&key=value' launch string for the bid maker tool. ExportController.IsNum reduces
 * time strings to digits for the receipt file names that OpenFileController builds.
 * InitFormItemController works out a pack's bid status and sorts packs into the two-stage-opening
 * groups held in TwoOpeningInfo lists, which TwoOpeningController then queries. TenderController
 * reads chapter lists from TenderStruct XML files and calls the bid response and project web
 * services with the logged-in account's name and access token.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using WELRITEC.ProjectService.Model;
using WELRITEC.BaseModel.BidFile;
using Comm.Library.XML;
using WELRITEC.BaseLibrary.Common;
using WELRITEC.ProjectService;
using Comm.Library;
using Comm.Net.Base;
using WELRITEC.BaseModel;
using WELRITEC.ProjectManagerV2Models;
using Comm.Controls.VCL;
using WELRITEC.BidResponseV2.Controller.Operations;
using Comm.Library.Log;
using LogHelper = Comm.Library.Log.LogHelper;
using Comm.Library.Security;
using WELRITEC.CommonService;
using WELRITEC.CommonMessage;
using WELRITEC.BidResponseV2.Common;
using WELRITEC.BidResponseV2.Model;
using WELRITEC.BidResponseV2.View.Controls;
using WELRITEC.ProjectManagerCommonInfo.Controller;

namespace WELRITEC.BidResponseV2.Controller
{
    /// <summary>
    /// 工具按钮单击事件处理
    /// </summary>
    internal class OpenFileController
    {
        #region 单例模式

        /// <summary>
        /// Every singleton below uses this same lock pattern; the null test is repeated inside the
        /// lock, so the instance field is written only once even if threads race on first access.
        /// </summary>
        static readonly object _obj = new object();
        static OpenFileController instance = null;

        public static OpenFileController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        if (instance == null)
                            instance = new OpenFileController();
                    }
                }
                return instance;
            }
        }

        #endregion

        private OpenFileController() { }

        /// <summary>
        /// 打开文件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        internal void OpenFile(object sender, EventArgs e) { 
        }

        /// <summary>
        /// 创建撤销投标回执文件的名称
        /// </summary>
        /// <returns></returns>
        internal string CreateCancelBidHuizhiFileName(string editBuffer, string timeStr)
        {
            //定义文件名
            string parentPath = Path.Combine(editBuffer, "CancelBidHuizhi");
            //检测目录是否存在，不存在则创建
            if (!Directory.Exists(parentPath)) Directory.CreateDirectory(parentPath);
            //格式化时间
            string tmpTime = ExportController.Instance.IsNum(timeStr);
            //组合文件路径
            return Path.Combine(parentPath, tmpTime + ".pdf");
        }
        /// <summary>
        /// 创建投标回执文件的名称
        /// </summary>
        /// <returns></returns>
        internal string CreateBidHuizhiFileName(string editBuffer, string bidTime)
        {
            //定义文件名
            string parentPath = Path.Combine(editBuffer, "BidHuizhi");
            // CreateDirectory also creates editBuffer itself when it is missing, so the returned
            // path always has an existing parent folder.
            if (!Directory.Exists(parentPath)) Directory.CreateDirectory(parentPath);

            //定义文件名称
            string tmpBidTime = ExportController.Instance.IsNum(bidTime);
            // The name keeps only the digits and commas of bidTime, e.g. "12:30:05" gives
            // "123005.pdf". The same time always gives the same path, and a time with no digits
            // gives ".pdf".
            return Path.Combine(parentPath, tmpBidTime + ".pdf");
        }

    }

    /// <summary>
    /// Holds the string helper that turns time strings into file-name parts.
    /// </summary>
    internal class ExportController
    {
        #region 单例模式

        static readonly object _obj = new object();
        static ExportController instance = null;

        public static ExportController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        if (instance == null)
                            instance = new ExportController();
                    }
                }
                return instance;
            }
        }

        #endregion

        private ExportController() { }

        /// <summary>
        /// 文件外发操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void ExportBidEnvelop(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 格式化字符串
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public string IsNum(string str)
        {
            string result = "";
            // Keeps each character that char.IsNumber accepts, plus literal commas, and drops
            // everything else, e.g. "1,234.5 元" gives "1,2345". Accepted non-ASCII numerals are
            // kept as they are, not turned into ASCII digits. A null str throws at str.Length.
            for (int i = 0; i < str.Length; i++)
            {
                if (char.IsNumber(str, i))//对于全角的也可以准确判断
                {
                    result = result + str.Substring(i, 1);
                }
                else
                {
                    if (str.Substring(i, 1) == ",")
                    {
                        result = result + str.Substring(i, 1);
                    }
                }
            }
            return result;
        }
    }

    /// <summary>
    /// Builds the parameter string the bid maker tool is started with, and finds bidding document
    /// files through the local index.
    /// </summary>
    internal class EnterBidFileMakerController
    {
        #region 单例模式

        static readonly object _obj = new object();
        static EnterBidFileMakerController instance = null;

        public static EnterBidFileMakerController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        if (instance == null)
                            instance = new EnterBidFileMakerController();
                    }
                }
                return instance;
            }
        }

        #endregion

        private EnterBidFileMakerController() { }

        internal void SendMessage(BroadcastMsgForPM msg)
        {
        }

        /// <summary>
        /// 获取开启工具的启动参数
        /// </summary>
        internal string GetEnterBidFileMakerParam(TenderProjectPacks tpp, string stageid, string bidType, string bidStage, string isViewBidFile, string chapterId, string chapterName)
        {
            string param = "";
            PackInfo packinfo = null;
            // When IsPack is "01" the pack is matched by StageId, and a null PackInfoList throws
            // here. For any other value the first listed pack is used, whatever stageid is.
            if (tpp.IsPack == "01")
            {
                packinfo = tpp.PackInfoList.Find(x => x.StageId == stageid);
            }
            else
            {
                if (tpp.PackInfoList != null && tpp.PackInfoList.Count > 0)
                {
                    packinfo = tpp.PackInfoList[0];
                }
            }


            // When no pack is found the result stays empty, so the caller gets no parameters at
            // all.
            if (packinfo != null)
            {
                param = StartBidMakerParam(tpp, stageid, bidType, param, packinfo, bidStage, isViewBidFile, chapterId, chapterName);
            }

            return param;
        }

        private string StartBidMakerParam(WELRITEC.ProjectService.Model.TenderProjectPacks tpp, string stageid, string bidType, string param, WELRITEC.ProjectService.Model.PackInfo pi, string bidStage, string isViewBidFile, string chapterId, string chapterName)
        {
            // bidEndTime defaults to SubmitEndTime. Only a two-stage-opening pack ("01") in bid
            // stage "01" sends OpeningTime instead.
            string bidEndTime = pi.SubmitEndTime;

            if (pi.IsTwoBidOpening == "01")
            {
                if (bidStage == "01")
                {
                    bidEndTime = pi.OpeningTime;
                }
            }

            // The limit sent is "300" unless BidFileTotalSizeLimit is exactly "1", which gives
            // "2000"; null or any other value keeps "300".
            string bidFileTotalSizeLimit = "300";//投标文件上限大小
            if (pi.BidFileTotalSizeLimit == "1")
            {
                bidFileTotalSizeLimit = "2000";
            }

            string biddingtype = bidType;
            //世采投标时出现了03的章节目录，导致过滤不了，核对制作时的代码，制作时没有过滤03
            if (WELRITEC.ProjectManagerCommonInfo.ProjectContext.StageType == "00")
            {

                // Order matters: ",03" removes the code from the middle or end, "03," from the
                // start, and bare "03" when it is the only entry. For example, "01,03,02" becomes
                // "01,02", "03,01" becomes "01", and "03" becomes "". A null bidType throws on
                // this path.
                biddingtype = biddingtype.Replace(",03","");
                biddingtype = biddingtype.Replace("03,", "");
                biddingtype = biddingtype.Replace("03", "");
            }

            // The string starts with '&' so it can follow BidPath=... directly. Account name,
            // token, organization name and code come from Consts.MemerShip, and the buyer and
            // project names come from Consts.Instance.tenderProjectPacks rather than from tpp.
            // createMethod is always 01 and biddingBudget is always empty. A null field is
            // appended as an empty value.
            param = "&packCode=" + pi.PackCodeWithOutSpecialCharacters + "&stageId=" + stageid + "&userId=" + Consts.MemerShip.LoginAccount.LoginAccount + "&accessToken=" + Consts.MemerShip.LoginAccount.AccessToken + "&createMethod=01&isNeedBidServiceFee=" + pi.IsSaleBidServicefee + "&bidServiceFeeStatus=" + pi.HasPayBidServiceFee + "&decMethod=" + pi.BidDocumentDecryptionMethod + "&organizationName=" + Consts.MemerShip.LoginAccount.OrganizationName + "&biddingBudget=&tenderMethord=" + tpp.TenderMethod + "&isIncludeNotPublicBid=" + pi.IsIncludeNotPublicBid + "&isGiveUpBid=" + pi.IsGiveUpBid + "&bidStartTime=" + pi.BidStartTime + "&bidEndTime=" + bidEndTime + "&packId=" + pi.PackId + "&bidFileMakeType=" + biddingtype + "&bidStage=" + bidStage + "&isPack=" + tpp.IsPack + "&organizationCode=" + Consts.MemerShip.LoginAccount.OrgCode + "&projectBuyersName=" + Consts.Instance.tenderProjectPacks.BuyersName + "&isViewBidFile=" + isViewBidFile + "&bidFileTotalSizeLimit=" + bidFileTotalSizeLimit + "&chapterId=" + chapterId + "&limitPrice=" + pi.LimitPrice + "&projectName=" + WELRITEC.BidResponseV2.Common.Consts.Instance.tenderProjectPacks.ProjectName + "&chapterName=" + chapterName + "&iSNoCaTender=" + tpp.ISNoCaTender + "&isIntelligentEval=" + pi.IsIntelligentEval;
            return param;
        }

        /// <summary>
        /// 根据打开数组标识转化成TenderRoot的索引数组
        /// </summary>
        /// <param name="bidType"></param>
        /// <param name="isPlus"></param>
        public string BidTypeChange(string bidType, bool isPlus)
        {
            string resultBidType = string.Empty;
            try
            {
                // Shifts each comma-separated number up or down by one and joins the results with
                // no separator, each padded to at least two digits. For example, "01,02" gives
                // "0203" with isPlus true and "0001" with it false, and "00" shifted down gives
                // "-1". Any non-numeric entry stops the whole conversion: the error is logged and
                // "" is returned even if earlier entries converted. That includes the empty entry
                // left by a trailing comma, and a null bidType.
                string[] bidTypes = bidType.Split(',');
                StringBuilder sb = new StringBuilder();
                foreach (var bidTypeNum in bidTypes)
                {
                    if (isPlus)
                    {
                        sb.Append((Convert.ToInt32(bidTypeNum) + 1).ToString().PadLeft(2, '0'));
                    }
                    else
                    {
                        sb.Append((Convert.ToInt32(bidTypeNum) - 1).ToString().PadLeft(2, '0'));
                    }
                }
                resultBidType = sb.ToString();
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("投标响应-转换招标文件chapterType失败", ex);
            }
            return resultBidType;
        }

        /// <summary>
        /// 获取招标文件路径
        /// </summary>
        internal string GetBiddingFilePath(string tenderNoNumber,string stageid)
        {
            string biddingFilePath = "";

            try
            {
                //工程文件的目录
                string localProject = WELRITEC.ProjectManagerCommonInfo.Controller.TenderInfoController.Instance.GetLocalProjectPath();

                //工程的招标文件索引
                string IndexPath = localProject + tenderNoNumber + System.IO.Path.DirectorySeparatorChar + WELRITEC.BidResponseV2.Common.Consts.BiddingDocumentFileIndexFileName;
               
                if (File.Exists(IndexPath))
                {
                    List<BiddingFileIndexItem> bdfIndex = XmlSerializerHelper.DeserializerFromFile<List<BiddingFileIndexItem>>(IndexPath, WELRITEC.BidResponseV2.Common.Consts.BiddingDocumentIndexRootName);
                    if (bdfIndex != null)
                    {
                        foreach (var index in bdfIndex)
                        {
                            // The first index entry whose StageId equals stageid wins, and the
                            // file path is its FileId inside the index's own folder. On platform
                            // "02" the current StageType is appended to that path directly, with
                            // no separator.
                            if (stageid == index.StageId)
                            {
                                //获取索引所在目录
                                string Dir = System.IO.Directory.GetParent(IndexPath).FullName;
                                //拼接完整的招标文件路径
                                biddingFilePath = Path.Combine(Dir, index.FileId);
                                //针对世采档案增加阶段类型
                                if (WELRITEC.BaseLibrary.Common.PlatFormInfo.PlatFormType == "02")
                                    biddingFilePath += WELRITEC.ProjectManagerCommonInfo.ProjectContext.StageType;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A missing index, no matching stage or a read error all return an empty string;
                // only the error is logged.
                Comm.Library.Log.LogHelper.WriteLog("获取招标文件索引失败", ex);
            }
            return biddingFilePath;
        }
    }

    /// <summary>
    /// Holds the panel bookkeeping for packs that have been bid on.
    /// </summary>
    internal class DictionaryController
    {
        #region 单例模式

        static readonly object _obj = new object();
        static DictionaryController instance = null;

        public static DictionaryController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        if (instance == null)
                            instance = new DictionaryController();
                    }
                }
                return instance;
            }
        }

        #endregion

        private DictionaryController() { }

        internal void AddItem(Dictionary<int, PanelEx> hasBidList, Dictionary<int, PanelEx> dicPackPanel, int i)
        {
            // Copies the panel stored under key i in dicPackPanel into hasBidList and does nothing
            // when dicPackPanel lacks i. An old entry under i is removed first because
            // Dictionary.Add throws on a duplicate key. The lock on _obj, the same object the
            // Instance getter locks on, keeps concurrent calls from interleaving. hasBidList must
            // not be null once i is found, because Add is reached even when its own null check
            // fails.
            lock (_obj)
            {
                if (dicPackPanel != null && dicPackPanel.Count > 0 && dicPackPanel.ContainsKey(i))
                {
                    if (hasBidList != null && hasBidList.Count > 0 && hasBidList.ContainsKey(i))
                    {
                        hasBidList.Remove(i);
                    }
                    hasBidList.Add(i, dicPackPanel[i]);
                }
            }
        }
    }

    /// <summary>
    /// 第一阶段，第二阶段业务控制器
    /// </summary>
    internal class TwoOpeningController
    {
        #region 单例模式

        static readonly object _obj = new object();
        static TwoOpeningController instance = null;

        public static TwoOpeningController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        if (instance == null)
                            instance = new TwoOpeningController();
                    }
                }
                return instance;
            }
        }

        #endregion

        private TwoOpeningController() { }

        public bool HasValue(List<TwoOpeningInfo> twoOpeningInfos, WELRITEC.ProjectManagerV2Models.EnumOpenType eop)
        {
            // True only when the first TwoOpeningInfo with open type eop has a non-empty pack
            // list; later entries of the same type are not checked. A null list throws.
            TwoOpeningInfo twoOpeningInfo = twoOpeningInfos.Find(x => x.OpenType == eop);
            if (twoOpeningInfo != null && twoOpeningInfo.PackInfos != null && twoOpeningInfo.PackInfos.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 是否有两步开标包件
        /// </summary>
        /// <returns></returns>
        internal bool HasTwoOpening()
        {
            // True when any item in Consts.PackItemList has BidStage "01"; a null PackItemList
            // throws here.
            return Consts.PackItemList.Find(x => x.BidStage == "01") != null;
        }
    }

    /// <summary>
    /// 初始化包件数据
    /// </summary>
    internal class InitFormItemController
    {

        #region 单例模式

        static readonly object _obj = new object();
        static InitFormItemController instance = null;

        public static InitFormItemController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        if (instance == null)
                            instance = new InitFormItemController();
                    }
                }
                return instance;
            }
        }

        #endregion

        private InitFormItemController() { }

        #region 改变包件状态下的控件

        public delegate void ShowItemInfoHandle(PackInfo packInfo, Consts.BidStatus bidStatus, string bidStage);
        public event ShowItemInfoHandle ShowItemInfo;

        /// <summary>
        /// 获取包件的投标状态
        /// </summary>
        /// <param name="packInfo"></param>
        /// <returns></returns>
        public Consts.BidStatus GetPackBidStatus(WELRITEC.ProjectService.Model.PackInfo packInfo, string bidStage = "00")
        {
            // On platform "02" the status comes straight from the pack's BidStatus code, and
            // bidStage and BidFileList are ignored. "01" gives Bid, "00" or "02" gives NotBid, and
            // anything else, including null, gives UnKnown.
            if (WELRITEC.BaseLibrary.Common.PlatFormInfo.PlatFormType == "02")
            {
                switch (packInfo.BidStatus)
                {
                    case "01":
                        return Consts.BidStatus.Bid;
                    case "02":
                    case "00":
                        return Consts.BidStatus.NotBid;
                    default:
                        return Consts.BidStatus.UnKnown;
                }
            }

            // On other platforms, a pack with no per-type bid file records has an unknown status
            // rather than a not-bid one.
            if (packInfo.BidFileList == null || packInfo.BidFileList.Count == 0)
            {
                return Consts.BidStatus.UnKnown;
            }
            else
            {
                List<BidStatusOfBidType> bidLists = new List<BidStatusOfBidType>();

                //第一阶段则单独判断
                if (bidStage == "01")//第一阶段
                {
                    //查找技术标的状态
                    BidStatusOfBidType bidStatus = packInfo.BidFileList.Find(x => x.BidType == "03" && x.BidStatus == "01");
                    // In stage "01" only a record of type "03" with status "01" counts; records of
                    // other types do not affect the result.
                    if (bidStatus != null)
                    {
                        return Consts.BidStatus.Bid;
                    }
                    else
                    {
                        return Consts.BidStatus.NotBid;
                    }
                }
                else//第二阶段
                {
                    // Type "03" is left out of the check when the project stage type is "00", or
                    // when a two-stage pack has IsSubmitBidPrice equal to WELRITECNo_00. A null
                    // IsSubmitBidPrice does not match here and falls to the full check.
                    if ((packInfo.IsTwoBidOpening == Consts.WELRITECYes_01 && packInfo.IsSubmitBidPrice == Consts.WELRITECNo_00) || WELRITEC.ProjectManagerCommonInfo.ProjectContext.StageType == "00")
                    {
                        // A record counts as done when its BidStatus equals Consts.BidOK. For
                        // example, with types 01 and 02 done and 03 pending, this branch gives Bid
                        // because 03 is skipped, while the full check below gives NotBid.
                        bidLists = packInfo.BidFileList.FindAll(x => x.BidType != "03" && x.BidStatus != Consts.BidOK);
                        if (bidLists.Count > 0)
                        {
                            return Consts.BidStatus.NotBid;
                        }
                        else
                        {
                            return Consts.BidStatus.Bid;
                        }
                    }
                    else
                    {
                        bidLists = packInfo.BidFileList.FindAll(x => x.BidStatus != Consts.BidOK);
                        if (bidLists.Count > 0)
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


        }

        /// <summary>
        /// 是否所有章节都已投标
        /// </summary>
        /// <param name="bidList"></param>
        /// <returns></returns>
        private static Consts.BidStatus IsAllChapterBid(List<BidStatusOfBidType> bidList)
        {
            // NotBid when any chapter in Consts.TenderStructXmlRootList has no record in bidList
            // with a matching BidType. Only the presence of a record counts, not its status. With
            // no chapter list loaded the result is Bid.
            if (Consts.TenderStructXmlRootList != null && Consts.TenderStructXmlRootList.Count > 0)
            {
                List<WELRITEC.BidResponseV2.Model.Chapter> notExistChapter = Consts.TenderStructXmlRootList.FindAll(x => bidList.Find(y => y.BidType == x.ChapterType) == null);
                if (notExistChapter.Count > 0)
                {
                    //存在还没投标的
                    return Consts.BidStatus.NotBid;
                }
            }

            //已经都投标
            return Consts.BidStatus.Bid;
        }

        /// <summary>
        /// 判断是否有两步开标包件需要处理
        /// </summary>
        /// <param name="tenderProjectPacks"></param>
        /// <returns></returns>
        public bool GetTwoOpeningInfo(WELRITEC.ProjectService.Model.TenderProjectPacks tenderProjectPacks)
        {
            bool flag = false;
            try
            {
                // True when at least one pack is two-stage and has an IsSubmitBidPrice that is
                // empty or WELRITECNo_00. Here an empty value counts, as in HasPackInSecondStage
                // but unlike the second-stage branch of GetPackBidStatus. Errors are logged and
                // give false.
                if (tenderProjectPacks.PackInfoList != null && tenderProjectPacks.PackInfoList.Find(x => x.IsTwoBidOpening == Consts.WELRITECYes_01 && (string.IsNullOrEmpty(x.IsSubmitBidPrice) || x.IsSubmitBidPrice == Consts.WELRITECNo_00)) != null)
                {
                    flag = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("投标响应-筛选两步开标包件失败！", ex);
            }
            return flag;
        }

        /// <summary>
        /// 增加开标对象
        /// </summary>
        /// <param name="tenderProjectPacks"></param>
        public void AddOpeningType(WELRITEC.ProjectService.Model.TenderProjectPacks tenderProjectPacks, List<TwoOpeningInfo> twoOpeningList, WELRITEC.ProjectManagerV2Models.EnumOpenType eop)
        {
            TwoOpeningInfo twoOpeningInfo = new TwoOpeningInfo();

            List<PackInfo> packInfos = null;
            // OpenBids takes every pack under stage "00", and SubmitBids takes only two-stage
            // packs under stage "01". Any other eop leaves packInfos null, so nothing is added.
            // For OpenBids the entry holds tenderProjectPacks.PackInfoList itself, not a copy, so
            // adding to its PackInfos later changes the project's list as well. For SubmitBids,
            // FindAll returns an empty list rather than null when nothing matches, so an entry
            // with no packs is still added, and HasValue reports it as having no value.
            switch (eop)
            {
                case WELRITEC.ProjectManagerV2Models.EnumOpenType.OpenBids:
                    twoOpeningInfo.BidStage = "00";
                    twoOpeningInfo.OpenType = WELRITEC.ProjectManagerV2Models.EnumOpenType.OpenBids;
                    packInfos = tenderProjectPacks.PackInfoList;
                    break;
                case WELRITEC.ProjectManagerV2Models.EnumOpenType.SubmitBids:
                    twoOpeningInfo.BidStage = "01";
                    twoOpeningInfo.OpenType = WELRITEC.ProjectManagerV2Models.EnumOpenType.SubmitBids;
                    packInfos = tenderProjectPacks.PackInfoList.FindAll(x => x.IsTwoBidOpening == Consts.WELRITECYes_01);
                    break;
            }

            if (packInfos == null)
            {
                LogHelper.WriteLog("投标响应-没有筛选到两步开标包件");
                return;
            }
            twoOpeningInfo.PackInfos = packInfos;
            twoOpeningList.Add(twoOpeningInfo);
        }

        /// <summary>
        /// 增加非两步开标项目
        /// </summary>
        /// <param name="tenderProjectPacks"></param>
        /// <param name="twoOpeningInfos"></param>
        public void GetNotTwoOpeningPackInfos(WELRITEC.ProjectService.Model.TenderProjectPacks tenderProjectPacks, ref List<TwoOpeningInfo> twoOpeningInfos)
        {
            try
            {
                TwoOpeningInfo twoOpeningInfo = twoOpeningInfos.Find(x => x.OpenType == WELRITEC.ProjectManagerV2Models.EnumOpenType.OpenBids);
                if (twoOpeningInfo == null)
                {
                    twoOpeningInfo = new TwoOpeningInfo();
                    twoOpeningInfo.PackInfos = new List<PackInfo>();
                    twoOpeningInfo.OpenType = WELRITEC.ProjectManagerV2Models.EnumOpenType.OpenBids;
                }

                List<PackInfo> otherPackInfos = null;

                // Collects the packs that are not two-stage and not already in the OpenBids entry.
                // When none are found the method returns before adding anything, so an empty
                // OpenBids entry is never created here; otherwise a new entry is added to the list
                // only once.
                otherPackInfos = tenderProjectPacks.PackInfoList.FindAll(x => x.IsTwoBidOpening != Consts.WELRITECYes_01 && !twoOpeningInfo.PackInfos.Contains(x));

                if (otherPackInfos.Count == 0) return;
                //加入
                twoOpeningInfo.PackInfos.AddRange(otherPackInfos);
                if (!twoOpeningInfos.Contains(twoOpeningInfo)) twoOpeningInfos.Add(twoOpeningInfo);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("投标响应-筛选非两步开标包件失败！", ex);
            }
        }

        #endregion
        #region 修改章节的样式

        /// <summary>
        /// 章节的样式
        /// </summary>
        /// <param name="pnl"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        internal void ChapterPanelStyle(PanelEx pnl, int width, int height)
        {
            // Hides all four border lines, leaves one pixel of padding and sets the given size.
            pnl.BorderRenderStyle.ShowBottomLine = false;
            pnl.BorderRenderStyle.ShowLeftLine = false;
            pnl.BorderRenderStyle.ShowRightLine = false;
            pnl.BorderRenderStyle.ShowTopLine = false;
            pnl.Padding = new Padding(1);
            pnl.Width = width;
            pnl.Height = height;
        }
        #endregion

        #region 增加两步开标判断方法

        /// <summary>
        /// 第一阶段是否有包件
        /// </summary>
        /// <param name="packItemList"></param>
        /// <returns></returns>
        internal bool HasPackInFirstStage(List<CtrlContainer> packItemList)
        {
            try
            {
                // True when any container's pack is two-stage. A container with a null packInfo
                // throws, which is logged and gives false.
                if (packItemList.Find(x => x.packInfo.IsTwoBidOpening == Consts.WELRITECYes_01) != null)
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("两步开标-第一阶段是否有包失败", ex);
            }
            return false;
        }

        /// <summary>
        /// 第二阶段是否有包件
        /// </summary>
        /// <param name="packItemList"></param>
        /// <returns></returns>
        internal bool HasPackInSecondStage(List<CtrlContainer> packItemList)
        {
            try
            {
                // A two-stage pack stays in the second stage until IsSubmitBidPrice equals
                // WELRITECYes_01. A null value counts as not submitted.
                if (packItemList.Find(x => x.packInfo.IsTwoBidOpening == Consts.WELRITECYes_01 && x.packInfo.IsSubmitBidPrice != Consts.WELRITECYes_01) != null)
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
        /// 获取包件的投标阶段
        /// </summary>
        /// <param name="packInfo"></param>
        internal string GetBidStage(PackInfo packInfo)
        {
            // A null pack, or any IsTwoBidOpening value other than WELRITECYes_01, maps to stage
            // "00".
            string bidStage = "00";
            if (packInfo != null && packInfo.IsTwoBidOpening == Consts.WELRITECYes_01)
            {
                bidStage = "01";
            }
            return bidStage;
        }

        #endregion
    }

    /// <summary>
    /// 招标信息项目逻辑处理类
    /// </summary>
    internal class TenderController
    {
        #region 单例模式

        static readonly object _obj = new object();
        static TenderController instance = null;

        public static TenderController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        if (instance == null)
                            instance = new TenderController();
                    }
                }
                return instance;
            }
        }
        #endregion

        /// <summary>
        /// Service client obtained once, when the singleton is built, and shared by both web
        /// service calls below.
        /// </summary>
        private ICommonServiceNormal commonServiceNormal = null;

        private TenderController()
        {
            commonServiceNormal = CommonServiceNormalFactory.GetCommonService();
        }

        /// <summary>
        /// 从TenderStruct.xml 文件中获取章节列表
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        internal List<WELRITEC.BidResponseV2.Model.Chapter> GetList(string filePath, string stageId)
        {
            try
            {
                if (Directory.Exists(filePath))
                {
                    //TenderStruct.xml文件
                    string tenderStructPath = Path.Combine(filePath, "TenderStruct.xml");
                    // A TenderStruct.xml in filePath takes priority over the fallback file.
                    if (File.Exists(tenderStructPath))
                    {
                        return XmlSerializerHelper.DeserializerFromFile<List<WELRITEC.BidResponseV2.Model.Chapter>>(tenderStructPath, Consts.TenderStructXmlRootName);
                    }

                    //TenderStruct_T.xml文件
                    string tspath = Path.Combine(filePath, "TenderStruct_T.xml");
                    // When filePath has no TenderStruct_T.xml, the bundled template from the
                    // application's Template\BidMaker folder is copied there first. If the
                    // template is missing as well, reading the absent file throws and the method
                    // returns null. A filePath that is not a directory also returns null.
                    if (!File.Exists(tspath))
                    {
                        string tempTBPath = Path.Combine(Application.StartupPath, @"Template\BidMaker\TenderStruct_T.xml");
                        if (File.Exists(tempTBPath))
                        {
                            File.Copy(tempTBPath, tspath);
                        }
                    }

                    //解析文件
                    return XmlSerializerHelper.DeserializerFromFile<List<WELRITEC.BidResponseV2.Model.Chapter>>(tspath, Consts.TenderStructXmlRootName);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("投标响应-读取招标文件tenderstruct.xml失败", ex);
            }
            return null;
        }

        /// <summary>
        /// 获取投标信息
        /// </summary>
        /// <param name="tenderNoNumber"></param>
        /// <param name="stageType"></param>
        /// <param name="messageInfo"></param>
        /// <returns></returns>
        internal List<PackInfo> GetSupplierTenderInfoList(string tenderNoNumber, string stageType, ref MessageInfo messageInfo)
        {
            // Returns null without calling the service when no account is logged in.
            if (Consts.MemerShip != null && Consts.MemerShip.LoginAccount != null)
            {
                string otherErrors = "";
                string url = URIUtils.CombineUrlAndMethodPath(WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetBidResponseServiceUrl(), "listTenderBidResponse");
                // The query starts with '&' and carries the login name and access token. Service
                // errors placed in otherErrors are not passed back, while messageInfo is filled
                // for the caller.
                string param = "&userName=" + Consts.MemerShip.LoginAccount.LoginAccount + "&accessToken=" + Consts.MemerShip.LoginAccount.AccessToken + "&tenderNoNumber=" + tenderNoNumber + "&stageType=" + stageType;

                return commonServiceNormal.GetResultNoPage<List<PackInfo>>(url, param, ref otherErrors, ref messageInfo);
            }
            return null;
        }

        /// <summary>
        /// Returns "01" when DocProps.xml has a BillType that is neither empty nor "00", or when
        /// any appendix index entry has Type "bill"; otherwise it returns "00". The appendix index
        /// is read only when DocProps has not already decided.
        /// </summary>
        private string IsHasBill(string wordPath)
        {
            string xmlfile = Path.Combine(wordPath, "DocProps.xml");

            if (File.Exists(xmlfile))
            {
                DocProps docPro = (DocProps)XmlSerializerHelper.DeserializerFromFile<DocProps>(xmlfile);
                if (!string.IsNullOrEmpty(docPro.BillType) && !docPro.BillType.Equals("00"))
                {
                    return "01";
                }
            }

            List<FileIndexItemInfo> fileItemList = ReadAppendixIndexList(wordPath);
            if (fileItemList != null && fileItemList.Count > 0)
            {
                for (int i = 0; i < fileItemList.Count; i++)
                {
                    FileIndexItemInfo info = fileItemList[i];
                    if (info.Type == "bill")
                        return "01";
                }
            }

            return "00";


        }
        /// <summary>
        /// 读取附件索引列表
        /// </summary>
        /// <param name="filePath">参数文件路径</param>
        /// <returns>返回附件索引列表列表</returns>
        public List<FileIndexItemInfo> ReadAppendixIndexList(string filePath)
        {
            List<FileIndexItemInfo> fileItemList = new List<FileIndexItemInfo>();
            string paramFilePath = Path.Combine(filePath, "BiddingAppendixIndex.xml");
            // A missing index gives an empty list, not null. The XML namespace is read from the
            // file and passed along with the root name fileItemList.
            if (!File.Exists(paramFilePath)) return fileItemList;

            string nameSpace = XmlSerializerHelper.GetNameSpaceByFile(paramFilePath);
            fileItemList = XmlSerializerHelper.DeserializerFromFile<List<FileIndexItemInfo>>(paramFilePath, "fileItemList", nameSpace);

            return fileItemList;
        }

        /// <summary>
        /// 通过tenderID 查询项目是否有文件到处标准
        /// </summary>
        /// <param name="tenderId"></param>
        /// <param name="commonMessage"></param>
        /// <returns></returns>
        internal bool GetisExsitProjectMatterStandardByTenderId(string tenderNoNumber, string tenderId, ref MessageInfo commonMessage)
        {
            string strExtMethod = "";
            string strError = "";
            // The login check here goes through Membership.GetIMemberShip instead of
            // Consts.MemerShip.
            if (WELRITEC.Membership.Membership.GetIMemberShip() != null && WELRITEC.Membership.Membership.GetIMemberShip().LoginAccount != null)
            {
                string projectInfoURL = "";
                projectInfoURL = URIUtils.CombineUrlAndMethodPath(WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetProjectServiceUrl(), "isExsitProjectMatterStandardByTenderId");
                // tenderId goes into the URL as '?tenderId=…', while the account, token and
                // tenderNoNumber are passed separately as the '&' parameter string.
                string param1 = string.Format("?tenderId={0}", tenderId);
                string param2 = string.Format("&userName={0}&accessToken={1}&tenderNoNumber={2}",
                    WELRITEC.Membership.Membership.GetIMemberShip().LoginAccount.LoginAccount,
                     WELRITEC.Membership.Membership.GetIMemberShip().LoginAccount.AccessToken, tenderNoNumber);
                string projectInfoMethodURL = projectInfoURL + param1;
                strError = commonServiceNormal.GetResultString(projectInfoMethodURL, param2, "", ref strExtMethod, ref commonMessage);
                // Only a returned string of exactly "01" gives true; any other value, or no
                // logged-in account, gives false.
                if (strError == "01")
                    return true;
            }

            return false;
        }
    }
}
