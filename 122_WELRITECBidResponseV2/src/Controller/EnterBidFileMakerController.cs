/*
 * Builds the parameter string used to launch the bid-file maker for one lot, and resolves a local
 * path tied to the tender's documents. GetEnterBidFileMakerParam picks the lot, then
 * StartBidMakerParam joins lot, login, project-context and server-time values into '&name=value'
 * pairs. BidTypeChange shifts each comma-separated two-digit type code up or down by one.
 * GetBiddingFilePath reads the local tender's index XML to map a stage id to a file path.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using WELRITEC.ProjectService.Model;
using PackInfo = WELRITEC.ProjectService.Model.PackInfo;
using WELRITEC.ProjectManagerCommonInfo;
using Comm.Library.Log;
using WELRITEC.ProjectManagerV2Models;
using WELRITEC.ProjectInfo.ServiceProxy;
using WELRITEC.ProjectManagerCommonInfo.Controller;
using WELRITEC.BaseModel.BidFile;

using Comm.Library;



using Comm.Library.XML;
using WELRITEC.BidResponseV2.Common;
using Comm.Library.FileTransferV3;



using System.Windows.Forms;

using WELRITEC.BasedataServices.ServiceProxy;
using Comm.Library.Security;
using WELRITEC.CommonService;
using WELRITEC.CommonMessage;
using Comm.Controls.VCL;
using WELRITEC.BidResponseV2.Common.Model;
using Comm.Controls.VM;
using WELRITEC.BidResponseV2.Common.Enum;
using WELRITEC.GlobalTimer;

namespace WELRITEC.BidResponseV2.Controller
{
    /// <summary>
    /// 制作投标文件的Controller
    /// </summary>
    class EnterBidFileMakerController
    {
        private static readonly object _obj = new object();
        private static EnterBidFileMakerController instance = null;

        public static EnterBidFileMakerController Instance
        {
            get
            {
                // The controller is created under the lock when the field is found null, and the
                // stored instance is returned on later reads.
                if (instance == null)
                {
                    lock (_obj)
                    {
                        instance = new EnterBidFileMakerController();
                    }
                }
                return instance;
            }
        }

        private EnterBidFileMakerController()
        {
        }

        /// <summary>
        /// 投标流程启动广播消息
        /// </summary>
        /// <param name="msg"></param>
        internal void SendMessage(WELRITEC.ProjectManagerV2Models.BroadcastMsgForPM msg)
        { 
        }

        /// <summary>
        /// With IsPack "01" the lot is the one whose StageId equals stageid. Otherwise it is the
        /// first entry of PackInfoList, if the list has any. When no lot is found, the result is an
        /// empty string.
        /// </summary>
        internal string GetEnterBidFileMakerParam(TenderProjectPacks tpp, string stageid, string bidType,string bidStage,string isViewBidFile,string chapterId,string chapterName)
        {
            string param = "";
            PackInfo pi = null;
            //多包
            if (tpp.IsPack == "01")
            {
                //找到阶段包件
                pi = tpp.PackInfoList.Find(x => x.StageId == stageid);
            }
            else
            {
                if (tpp.PackInfoList != null && tpp.PackInfoList.Count > 0)
                {
                    pi = tpp.PackInfoList[0];
                }
            }

            if (pi != null)
            {
                //开标方式 一阶段开标还是两段开标条
                param = StartBidMakerParam(tpp, stageid, bidType, param, pi, bidStage, isViewBidFile,chapterId,chapterName);
            }

            return param;
        }

        /// <summary>
        /// 获取投标制作工具启动命令
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        private string StartBidMakerParam(TenderProjectPacks tpp, string stageid, string bidType, string param, PackInfo pi,string bidStage,string isViewBidFile,string chapterId,string chapterName)
        {
            //开标时间
            string openTime = pi.SubmitEndTime;
            // For two-step opening lots, stage "01" sends the lot's OpeningTime as the bid end
            // time. Every other case keeps SubmitEndTime.
            if (pi.IsTwoBidOpening == "01")
            {
                //如果drag等于00说明是第一阶段  如果等于01说明是第二阶段 这里只修改开标时间 其他的都是投第二阶段的
                if (bidStage == "01")
                {
                    openTime = pi.OpeningTime;
                }
            }
            //文件大小限制
            string fileSizeLimit = "300";
            // BidFileTotalSizeLimit "1" raises the limit sent from "300" to "2000". Any other
            // value, null included, keeps "300".
            if (pi.BidFileTotalSizeLimit == "1")
            {
                fileSizeLimit = "2000";
            }


            string strbidType = bidType;
            // In a single-stage context the code "03" is stripped from the type list. ",03" is
            // removed first so no comma is left behind: "01,03" becomes "01", and "03" alone
            // becomes an empty string.
            if (ProjectContext.StageType == "00")//单阶段
            {
                strbidType = strbidType.Replace(",03", "");
                strbidType = strbidType.Replace("03", "");

            }
         

            // Values are appended unchanged, and the incoming param value is overwritten.
            // biddingBudget is always sent empty. globalTime is the server time formatted as year,
            // month and day with Chinese unit characters. isZwrQuote falls back to "00" when
            // unset.
            param = "&packCode=" + pi.PackCodeWithOutSpecialCharacters+ "&stageId=" + stageid + "&userId=" + WELRITEC.BidResponseV2.Common.Consts.MemerShip.LoginAccount.LoginAccount +
                "&accessToken=" + WELRITEC.BidResponseV2.Common.Consts.MemerShip.LoginAccount.AccessToken + 
                "&createMethod=01" +
                "&isNeedBidServiceFee=" + pi.IsSaleBidServicefee +
                "&bidServiceFeeStatus=" + pi.HasPayBidServiceFee +
                "&decMethod=" + pi.BidDocumentDecryptionMethod + "&organizationName=" + WELRITEC.BidResponseV2.Common.Consts.MemerShip.LoginAccount.OrganizationName + "&biddingBudget="
                + "&tenderMethord=" + tpp.TenderMethod
                + "&isIncludeNotPublicBid=" + pi.IsIncludeNotPublicBid + "&isGiveUpBid=" + pi.IsGiveUpBid + "&bidStartTime=" + pi.BidStartTime + "&bidEndTime=" + openTime + "&packId=" + pi.PackId + "&bidFileMakeType=" + strbidType + "&bidStage=" + bidStage + "&isPack=" + tpp.IsPack +
                "&organizationCode=" + WELRITEC.BidResponseV2.Common.Consts.MemerShip.LoginAccount.OrgCode + "&projectBuyersName=" + WELRITEC.BidResponseV2.Common.Consts.Instance.tenderProjectPacks.BuyersName +
                "&isViewBidFile=" + isViewBidFile + "&bidFileTotalSizeLimit=" + fileSizeLimit + "&chapterId=" + chapterId + "&limitPrice=" + pi.LimitPrice +
                "&projectName=" + WELRITEC.BidResponseV2.Common.Consts.Instance.tenderProjectPacks.ProjectName + "&chapterName=" + chapterName + "&iSNoCaTender=" + tpp.ISNoCaTender + "&packName=" + pi.PackName + "&isIntelligentEval=" + pi.IsIntelligentEval + "&globalTime=" + GlobalTimer.GlobalTimer._ServerTime.ToString("yyyy年MM月dd日")+
                "&isBusinessReview=" + pi.IsIntelligentReview + "&isInvoiceVerification=" + pi.IsInvoiceVerification + "&isZwrQuote=" + (string.IsNullOrEmpty(pi.IsZwrQuote) ? "00" : pi.IsZwrQuote);

            return param;
        }

        /// <summary>
        /// Each comma-separated code is parsed as an integer, shifted by one, padded to two digits,
        /// and joined to the others with no separator. For example, "01,03" with isPlus gives
        /// "0204", and "02" without it gives "01". Any failure, such as an empty or non-numeric
        /// part, is logged and an empty string is returned.
        /// </summary>
        public string BidTypeChange(string bidType, bool isPlus)
        {
            string res = string.Empty;

            try
            {
                string[] typeArr = bidType.Split(',');

                StringBuilder sbType = new StringBuilder();
                foreach (string s in typeArr)
                {
                    if (isPlus)
                    {
                        sbType.Append((Convert.ToInt32(s) + 1).ToString().PadLeft(2, '0'));
                    }
                    else
                    {
                        sbType.Append((Convert.ToInt32(s) - 1).ToString().PadLeft(2, '0'));
                    }
                }

                res = sbType.ToString();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("投标响应-转换招标文件chapterType失败", ex);
            }

            return res;
        }
        internal string GetBiddingFilePath(string tenderNoNumber, string stageid)
        {
            string filePath = "";
            try
            {
                //本地的项目路径
                string localPath = TenderInfoController.Instance.GetLocalProjectPath();
                // The index file sits in the tender's folder under the local project path. Because
                // the two are joined by plain concatenation, the local path must end in a
                // separator.
                string biddingFileIndexPath = localPath + tenderNoNumber + System.IO.Path.DirectorySeparatorChar + Consts.BiddingDocumentFileIndexFileName;
                
                if (System.IO.File.Exists(biddingFileIndexPath))
                {
                    List<BiddingFileIndexItem> indexList = XmlSerializerHelper.DeserializerFromFile<List<BiddingFileIndexItem>>(biddingFileIndexPath, WELRITEC.BidResponseV2.Common.Consts.BiddingDocumentIndexRootName);
                    if (indexList != null)
                    {
                        foreach (BiddingFileIndexItem index in indexList)
                        {
                            // The first index entry whose StageId matches decides the path. Its
                            // FileId is combined with the index file's own folder, and on platform
                            // type "02" the stage type string is appended directly to that path.
                            if (stageid == index.StageId)
                            {
                                string fileIndexRoot = Directory.GetParent(biddingFileIndexPath).FullName;
                                filePath = Path.Combine(fileIndexRoot, index.FileId);
                                if (BaseLibrary.Common.PlatFormInfo.PlatFormType == "02")
                                {
                                    filePath += ProjectContext.StageType;
                                }
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A read or parse failure is logged and returns an empty path, the same result as
                // a missing file or no matching stage.
                LogHelper.WriteLog("获取招标文件索引失败",ex);
            }
            return filePath;
        }

       
    }
}
