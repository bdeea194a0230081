/*
 * Prepares the start of a bid: it builds the parameter string handed to the bid delivery tool and
 * asks the user to confirm before bidding. GenerateDeliveryBidStartParaFile finds the pack for a
 * stage in the given TenderProjectPacks, works out the pack code, opening time, submission window
 * and the bidder's organization, and joins them as &key=value pairs. PreBid picks a decryption
 * notice from the encryption type and stage, shows it in the way set by the reminder type from
 * Consts, and reports whether bidding may go ahead.
 */
using Comm.Library.Log;
using WELRITEC.BidResponseV2.Common;
using WELRITEC.BidResponseV2.View.Controls;
using WELRITEC.CommonMessage;
using WELRITEC.CommonService;
using WELRITEC.ProjectManagerCommonInfo;
using WELRITEC.ProjectManagerV2Models;
using WELRITEC.ProjectService.Model;
using WELRITEC.ProjectService.Service;
using System;
using System.Windows.Forms;
using Consts = WELRITEC.BidResponseV2.Common.Consts;

namespace WELRITEC.BidResponseV2.Controller
{
    /// <summary>
    /// 投标前业务
    /// </summary>
    internal class PrepareBidController
    {
        #region 单例实例
        private static readonly object _obj = new Object();
        private static PrepareBidController instance = null;
        private PrepareBidController()
        {
            // This controller gets its service client from CommonServiceNormalFactory; the client
            // is created once, when Instance first builds the controller.
            this.commonServiceNormal = WELRITEC.CommonService.CommonServiceNormalFactory.GetCommonService();
        }
        public static PrepareBidController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        instance = new PrepareBidController();
                    }
                }
                return instance;
            }
        }
        #endregion

        private ICommonServiceNormal commonServiceNormal = null;

        /// <summary>
        /// 生成 用于投标工具所需xml的参数
        /// </summary>
        /// <param name="bidStage"></param>
        /// <param name="stageId"></param>
        /// <param name="chapterName"></param>
        /// <param name="tenderProjectPacks"></param>
        /// <returns></returns>
        public string GenerateDeliveryBidStartParaFile(string bidStage, string stageId, string chapterName, TenderProjectPacks tenderProjectPacks)
        {
            // This initial value is returned only when an exception occurs; a stage with no
            // matching pack returns null instead.
            string resultXml = "";
            try
            {
                //2、生成用于投标工具所需xml的参数
                string deliveryerMan = "";
                // The first pack whose StageId matches is used. A null tenderProjectPacks or
                // PackInfoList throws and ends in the outer catch, which returns an empty string.
                PackInfo packInfo = tenderProjectPacks.PackInfoList.Find(x => x.StageId == stageId);
                if (packInfo != null)
                {
                    deliveryerMan = "";
                    // The deliverer is the organization of the logged-in account; it stays empty
                    // when there is no member or no account.
                    if (Membership.Membership.GetIMemberShip() != null &&
                        Membership.Membership.GetIMemberShip().LoginAccount != null)
                    {
                        deliveryerMan = Membership.Membership.GetIMemberShip().LoginAccount.OrganizationName;
                    }

                    // Pack code and name stay empty unless the tender is issued in packs (IsPack
                    // "01"); the code used is the one without special characters.
                    string packNo = "";
                    string packName = "";

                    //分包发标场景下包件代码处理
                    if (tenderProjectPacks.IsPack == "01")
                    {
                        packNo = packInfo.PackCodeWithOutSpecialCharacters;
                        packName = packInfo.PackName;
                    }
                    string platCode = tenderProjectPacks.PlatCode;

                    //计算开标时间
                    string bidOpeningTime = "";
                    // With two-stage opening (IsTwoBidOpening "01"), stage "00" uses the technical
                    // opening time, stage "01" uses the main opening time, and any other stage
                    // leaves the time empty. Without it, the main opening time is used.
                    if (packInfo.IsTwoBidOpening == "01")
                    {
                        //是否分时开标 yes
                        switch (bidStage)
                        {
                            //技术标分时开标时间
                            case "00":
                                bidOpeningTime = packInfo.TechnicalOpeningTime;
                                break;
                            case "01":
                                bidOpeningTime = packInfo.OpeningTime;
                                break;
                            default:
                                break;
                        }
                    }
                    else
                    {
                        bidOpeningTime = packInfo.OpeningTime;
                    }

                    //限价
                    string limitPrice = tenderProjectPacks.LimitPrice;
                    string bidStartTime = "";
                    string submitEndTime = "";
                    // Normally the submission deadline is the pack's SubmitEndTime. For two-stage
                    // opening in stage "01" it is replaced by the main opening time.
                    string packSubmitEndTime = packInfo.SubmitEndTime;
                    //如果是分时开标，且投标阶段为"01"，投标截止时间为开标时间
                    if (packInfo.IsTwoBidOpening == "01")
                    {
                        if (bidStage == "01")
                        {
                            packSubmitEndTime = packInfo.OpeningTime;
                        }
                    }
                    try
                    {
                        DateTime mydatetime = DateTime.MinValue;
                        // Both times are parsed using the current culture and rewritten as
                        // yyyy-MM-dd HH:mm:ss, so a parseable value with a single-digit month or
                        // hour gains leading zeros. A value that does not parse leaves its field
                        // empty, and only a log line records it.
                        if (DateTime.TryParse(packInfo.BidStartTime, out mydatetime))
                        {
                            bidStartTime = Convert.ToDateTime(
                            packInfo.BidStartTime).ToString("yyyy-MM-dd HH:mm:ss");
                        }
                        else
                        {
                            LogHelper.WriteLog("投标xml日期格式转换失败3");
                        }

                        if (DateTime.TryParse(packSubmitEndTime, out mydatetime))
                        {
                            submitEndTime = Convert.ToDateTime(
                            packSubmitEndTime).ToString("yyyy-MM-dd HH:mm:ss");
                        }
                        else
                        {
                            LogHelper.WriteLog("投标xml日期格式转换失败4");
                        }
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLog("投标响应-点击投标，设置投标工具所需参数失败 ", ex);
                    }

                    // The stage type sent to the tool comes from ProjectContext, not from the
                    // bidStage argument.
                    string stageType = ProjectContext.StageType;

                    // resultXml is still empty while this expression is evaluated, so its repeated
                    // uses add nothing. The result starts with &tenderNo= and holds thirteen pairs
                    // in this order, with the start time sent as submitStartTime and all values
                    // inserted unencoded.
                    resultXml = "&tenderNo=" + tenderProjectPacks.TenderNo +
                        resultXml + "&tenderNoNumber=" + tenderProjectPacks.TenderNoNumber +
                          resultXml + "&tenderName=" + tenderProjectPacks.TenderName +
                           resultXml + "&deliveryerMan=" + deliveryerMan +
                            resultXml + "&packNo=" + packNo +
                             resultXml + "&packName=" + packName +
                              resultXml + "&platCode=" + platCode +
                               resultXml + "&bidOpeningTime=" + bidOpeningTime +
                                resultXml + "&limitPrice=" + limitPrice +
                                 resultXml + "&submitStartTime=" + bidStartTime +
                                  resultXml + "&submitEndTime=" + submitEndTime +
                                  resultXml + "&chapterName=" + chapterName +
                                  resultXml + "&stageType=" + stageType;

                    return resultXml;
                }
                return null;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("更新投标工具所需xml失败", ex);
            }
            return "";
        }

        /// <summary>
        /// 点击开始投标（检验投标截止时间、点击投标）
        /// </summary>
        /// <param name="ctrlChapterItem"></param>
        /// <param name="encryptType"></param>
        /// <returns>true能投标，false不能投标</returns>
        internal bool PreBid(Control ctrlChapterItem, string encryptType)
        {
            bool result = false;
            // The default notice is for decryption by the bidder; encryptType "01" replaces it
            // with a server-decryption notice.
            string starTips = Consts.GetLangHelperInstance().GetValueByKey("FrmMain_ShowMsgzizhujiemi", "本项目采用投标人自主加解密方式，请在规定的开标时间之前提前登录投标工具软件，并在线参与解密");
            if (encryptType == "01")
            {
                // The prequalification wording is chosen only when the stage type is "00" and the
                // qualification-text switch returns "01"; every other case with "01" gets the
                // opening-time wording.
                if (!string.IsNullOrEmpty(ProjectContext.StageType) && ProjectContext.StageType == "00" && Consts.Instance.GetIsNeedShowQualificationStageCopywritingFunction() == "01")
                {
                    starTips = Consts.GetLangHelperInstance().GetValueByKey("FrmMain_ShowMsgzishen", "本项目采用服务器解密方式，在到达资格预审申请文件递交截止时间后，服务器将对递交截止时间之前投递的所有资格预审申请文件进行统一解密是继续投递?");
                }
                else
                {
                    starTips = Consts.GetLangHelperInstance().GetValueByKey("FrmMain_ShowMsg", "本项目采用服务器解密方式，在到达开标时间后，服务器将对投标截止时间之前投递的所有标书进行统一解密");
                }
            }

            // The reminder type decides how the notice is shown: "01" asks Yes/No, "02" shows
            // nothing, and "00" or any other value shows it for information only.
            switch (Consts.GetBidRemainerType())
            {
                case "01":
                    {
                        starTips += Consts.GetLangHelperInstance().GetValueByKey("FrmMain_ShowMsgIfContinue", "，是否继续投递？");
                        // This is the only branch that can return false: if the user answers No,
                        // the bid does not start.
                        if (System.Windows.Forms.DialogResult.Yes ==
                            MessageBox.Show(ctrlChapterItem, starTips, Consts.GetLangHelperInstance().GetValueByKey("FrmMain_prompt", "提示"), MessageBoxButtons.YesNo))
                        {
                            result = true;
                        }
                        break;
                    }
                case "02":
                    {
                        result = true;
                    }
                    break;
                case "00":
                default:
                    {
                        MessageBox.Show(ctrlChapterItem, starTips, Consts.GetLangHelperInstance().GetValueByKey("FrmMain_prompt", "提示"));
                        // The plain notice cannot be declined, so closing it always allows
                        // bidding.
                        result = true;
                    }
                    break;
            }

            return result;
        }
    }
}
