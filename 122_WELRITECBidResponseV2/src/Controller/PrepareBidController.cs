/*
 * Prepares a bid submission in two ways: it builds the parameter string passed to the bid delivery
 * tool for one pack, and it asks the user to confirm the decryption mode before bidding. The
 * parameter builder takes the pack from the given TenderProjectPacks by stage id, the supplier
 * name from the current membership and the stage type from ProjectContext. The pre-bid check picks
 * its warning text from the encryption type and its prompt style from Consts.GetBidRemainerType.
 */
using Comm.Library.Log;
using WELRITEC.BidResponseV2.Common;
using WELRITEC.CommonService;
using WELRITEC.Membership;
using WELRITEC.ProjectManagerCommonInfo;
using WELRITEC.ProjectService;
using WELRITEC.ProjectService.Model;
using System;
using System.Windows.Forms;

namespace WELRITEC.BidResponseV2.Controller
{
    /// <summary>
    /// 投标前检查类
    /// </summary>
    internal class PrepareBidController
    {
        private static readonly object _obj = new object();
        private static PrepareBidController instance = null;
        public static PrepareBidController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        if (instance == null)
                            instance = new PrepareBidController();
                    }
                }
                return instance;
            }
        }
        private ICommonServiceNormal commonServiceNormal = null;

        private PrepareBidController()
        {
            commonServiceNormal = CommonServiceNormalFactory.GetCommonService();
        }

        /// <summary>
        /// 生成投标工具所需启动参数
        /// </summary>
        /// <param name="bidStage"></param>
        /// <param name="stageId"></param>
        /// <param name="chapterName"></param>
        /// <param name="tenderProjectPacks"></param>
        /// <returns></returns>
        public string GenerateDeliveryBidStartParaFile(string bidStage, string stageId, string chapterName,TenderProjectPacks tenderProjectPacks)
        {
            // The result is a series of &key=value pairs in fixed order, starting with &tenderNo,
            // and values are appended as they are, without URL encoding. It returns null when no
            // pack matches stageId and an empty string when an exception reaches the outer catch.
            string para = "";
            PackInfo packInfo;
            try
            {
                // Find returns the first pack whose StageId matches; a null PackInfoList throws
                // here and ends in the empty-string result.
                packInfo = tenderProjectPacks.PackInfoList.Find(x => x.StageId == stageId);
                if (packInfo == null)
                {
                    return null;
                }
                //投标人名称
                string supplierName = "";
                // Without a member or login account, the deliveryer name is sent empty.
                if (WELRITEC.Membership.Membership.GetIMemberShip() != null && WELRITEC.Membership.Membership.GetIMemberShip().LoginAccount != null)
                {
                    supplierName = WELRITEC.Membership.Membership.GetIMemberShip().LoginAccount.OrganizationName;
                }
                //标段编号
                string packCode = "";
                //标段名称
                string packName = "";
                // Pack code and pack name are sent only when IsPack is 01; otherwise both
                // parameters go out empty.
                if (tenderProjectPacks.IsPack == "01")
                {
                    packCode = packInfo.PackCodeWithOutSpecialCharacters;
                    packName = packInfo.PackName;
                }
                //平台标识号
                string platCode = tenderProjectPacks.PlatCode;
                //开标时间
                string openingTime = "";

                // With two-stage opening, stage 00 uses the technical opening time and stage 01
                // uses the normal one, and any other stage leaves it empty. Single-stage packs
                // always use OpeningTime.
                if (packInfo.IsTwoBidOpening == "01")
                {
                    switch (bidStage)
                    {
                        case "00":
                            openingTime = packInfo.TechnicalOpeningTime;
                            break;
                        case "01":
                            openingTime = packInfo.OpeningTime;
                            break;
                    }
                }
                else
                {
                    openingTime = packInfo.OpeningTime;
                }
                //标底
                string limitPrice = "";

                if (!string.IsNullOrEmpty(tenderProjectPacks.LimitPrice))
                {
                    limitPrice = tenderProjectPacks.LimitPrice;
                }

                //报名开始时间
                string submitStartTime = "";
                //报名截止时间
                string submitEndTime = "";

                // The submission deadline is normally SubmitEndTime, but stage 01 of a two-stage
                // opening uses OpeningTime instead.
                string endTime = packInfo.SubmitEndTime;
                if (packInfo.IsTwoBidOpening == "01")
                {
                    if (bidStage == "01")
                    {

                        endTime = packInfo.OpeningTime;
                    }

                }

                // This try block stands alone, so a date failure only blanks the two submit times
                // and the rest of the parameters are still built.
                try
                {
                    DateTime bidTime = DateTime.MinValue;

                    // TryParse runs before the Convert call, so an unparseable start time is
                    // logged and sent empty. Valid values are rewritten as yyyy-MM-dd HH:mm:ss.
                    if (!DateTime.TryParse(packInfo.BidStartTime, out bidTime))
                    {
                        LogHelper.WriteLog("投标xml日期格式转换失败3");
                    }
                    else
                    {
                        submitStartTime = Convert.ToDateTime(packInfo.BidStartTime).ToString("yyyy-MM-dd HH:mm:ss");
                    }

                    DateTime openTime = DateTime.MinValue;

                    if (!DateTime.TryParse(endTime, out openTime))
                    {
                        LogHelper.WriteLog("投标xml日期格式转换失败4");
                    }
                    else
                    {
                        submitEndTime = Convert.ToDateTime(endTime).ToString("yyyy-MM-dd HH:mm:ss");
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("投标响应-点击投标，设置投标工具所需参数失败 ", ex);
                }

                //分册名称
                string ChapterName = chapterName;
                //购买文件时本地标识号
                string stageType = ProjectContext.StageType;

                para += "&tenderNo=" + tenderProjectPacks.TenderNo;
                para += "&tenderNoNumber=" + tenderProjectPacks.TenderNoNumber;
                para += "&tenderName=" + tenderProjectPacks.TenderName;
                para += "&deliveryerMan=" + supplierName;
                para += "&packNo=" + packCode;
                para += "&packName=" + packName;
                para += "&platCode=" + platCode;
                para += "&bidOpeningTime=" + openingTime;
                para += "&limitPrice=" + limitPrice;
                para += "&submitStartTime=" + submitStartTime;
                para += "&submitEndTime=" + submitEndTime;
                para += "&chapterName=" + ChapterName;
                para += "&stageType=" + ProjectContext.StageType;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("更新投标工具所需xml失败", ex);
                return "";
            }
            return para;
        }

        /// <summary>
        /// 投标前检查
        /// </summary>
        /// <returns></returns>
        internal bool PreBid(Control ctrlChapterItem, string encryptType)
        {
            // Returns false only when the reminder type is 01 and the user answers No. Type 02
            // goes ahead silently, and any other type shows the warning as a plain notice and goes
            // ahead.
            bool ok = false;
            string chapterWarning = "本项目采用投标人自主加解密方式，请在规定的开标时间之前提前登录投标工具软件，并在线参与解密";
            // Encryption type 01 replaces the default self-decryption warning with the
            // server-decryption one.
            if (encryptType == "01")
            {
                chapterWarning = "本项目采用服务器解密方式，在到达开标时间后，服务器将对投标截止时间之前投递的所有标书进行统一解密";
            }
            switch (WELRITEC.BidResponseV2.Common.Consts.GetBidRemainerType())
            {
                case "01":
                    // Only this branch turns the warning into a question, by appending a confirm
                    // prompt.
                    chapterWarning += "，是否继续投递？";
                    if (DialogResult.Yes == MessageBox.Show(ctrlChapterItem, chapterWarning, "提示", MessageBoxButtons.YesNo))
                    {
                        ok = true;
                    }
                    break;
                case "02":
                    ok = true;
                    break;
                default:
                    MessageBox.Show(ctrlChapterItem, chapterWarning, "提示");
                    ok = true;
                    break;
            }

            return ok;
        }
    }
}
