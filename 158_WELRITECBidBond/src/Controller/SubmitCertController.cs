/*
 * Calls the bid bond endpoints for submitting payment vouchers, creating a pay order and applying
 * for or returning a letter of guarantee. Each method joins the login account, access token and
 * call-specific ids into an '&'-separated parameter string. It combines a configured base URL with
 * a method path, then sends the request through ApplyService or the common service proxy. The
 * fileId returned by ApplySubmitSupplierBidBondCertInfo is a parameter of both
 * SubmitSupplierBidBondCertInfo overloads, and HasImportCertFiles checks the chosen attachments on
 * disk. Exceptions are logged and turned into false or null. The single instance is created lazily
 * under a lock.
 */
namespace WELRITEC.BidBond.Controller
{
    using Comm.Library.Log;
    using Comm.Net.Base;
    using WELRITEC.ApplyInfoService;
    using WELRITEC.BaseLibrary;
    using WELRITEC.BidBond.Common;
    using WELRITEC.BidBond.Model;
    using WELRITEC.BidBond.View;
    using WELRITEC.BidBond.View.Controls;
    using WELRITEC.BidBondPayService;
    using WELRITEC.CommonMessage;
    using WELRITEC.CommonService;
    using WELRITEC.ProjectManagerCommonInfo;
    using WELRITEC.ServiceProxy;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using System;
    using System.Collections.Generic;
    using System.IO;

    /// <summary>
    /// 提交凭证
    /// </summary>
    internal class SubmitCertController
    {
        private static readonly object _obj = new object();

        private static SubmitCertController instance = null;

        private readonly IBidBondPayService bidBondPayService;

        private ICommonServiceNormal commonServiceNormal = null;
        /// <summary>
        /// 获取唯一实例对象
        /// </summary>
        public static SubmitCertController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        if (instance == null)
                        {
                            instance = new SubmitCertController();
                        }
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        private SubmitCertController()
        {
            // Both services are fetched once, in the private constructor that only Instance calls.
            this.bidBondPayService = BidBondPayServiceFactory.GetBidBondPayService();
            this.commonServiceNormal = ServiceProxyFactory.Create();
        }

        /// <summary>
        /// 申请提交凭证
        /// </summary>
        internal bool ApplySubmitSupplierBidBondCertInfo(string stageId, string id, ref string applyMes, ref string fileId, string supplierName = null, string inDate = null, string payerNo = null, string payerBankName = null, string amount = null, string flowNo = null, string supplierPayBankAcctName = null, string supplierPayBankAcct = null)
        {
            // flag stays false if anything throws before ApplyInfo returns.
            bool flag = false;
            try
            {
                string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetBidBondDepositGuaranteeUrl(), "applySupplierBidBondGuaranteeCertInfoById");
                string param = null;

                // The voucher-info form takes priority. The bank-info form is used only when the
                // voucher setting is not "01", and the plain form is used when neither setting is
                // "01".
                if (Consts.Instance.GetIsShowPayVouchersInfo() == "01")
                {
                    // Optional arguments left as null are rendered by string.Format as empty text,
                    // so the request carries keys such as "&supplierName=" with no value.
                    param = string.Format("&userName={0}&accessToken={1}&tenderNoNumber={2}&stageType={3}&stageIds={4}&ids={5}&supplierName={6}&inDate={7}&payerNo={8}&payerBankName={9}&amount={10}", Consts.MemberShip.LoginAccount.LoginAccount, Consts.MemberShip.LoginAccount.AccessToken, Consts.TenderProjectPacks.TenderNoNumber, ProjectContext.StageType, stageId, id, supplierName, inDate, payerNo, payerBankName, amount);
                }
                else if (Consts.Instance.IsNeedBankInfoFuction() == "01")
                {
                    param = string.Format("&userName={0}&accessToken={1}&tenderNoNumber={2}&stageType={3}&stageIds={4}&ids={5}&flowNo={6}&supplierPayBankAcctName={7}&supplierPayBankAcct={8}", Consts.MemberShip.LoginAccount.LoginAccount, Consts.MemberShip.LoginAccount.AccessToken, Consts.TenderProjectPacks.TenderNoNumber, ProjectContext.StageType, stageId, id, flowNo, supplierPayBankAcctName, supplierPayBankAcct);
                }
                else
                {
                    param = string.Format("&userName={0}&accessToken={1}&tenderNoNumber={2}&stageType={3}&stageIds={4}&ids={5}", Consts.MemberShip.LoginAccount.LoginAccount, Consts.MemberShip.LoginAccount.AccessToken, Consts.TenderProjectPacks.TenderNoNumber, ProjectContext.StageType, stageId, id);
                }

                // ApplyInfo fills applyMes and fileId through the ref parameters. The fileId
                // obtained here is then passed to SubmitSupplierBidBondCertInfo.
                flag = ApplyService.ApplyInfo(url, param, "申请提交保证金凭证", ref applyMes, ref fileId);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("保证金-申请提交凭证失败", ex);
            }
            return flag;
        }

        /// <summary>
        /// 提交凭证
        /// </summary>
        internal bool SubmitSupplierBidBondCertInfo(string stageId, string id, string fileId, string transferType, ref string applyMes)
        {
            bool flag = false;
            try
            {
                string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetBidBondDepositGuaranteeUrl(), "submitBailFeeFileInfo");
                // transferType is sent as bailPayType.
                string param = string.Format("&userName={0}&accessToken={1}&tenderNoNumber={2}&stageType={3}&stageIds={4}&ids={5}&fileId={6}&bailPayType={7}", Consts.MemberShip.LoginAccount.LoginAccount, Consts.MemberShip.LoginAccount.AccessToken, Consts.TenderProjectPacks.TenderNoNumber, ProjectContext.StageType, stageId, id, fileId, transferType);

                flag = ApplyService.SubmitInfo(url, param, "提交保证金凭证", ref applyMes);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("保证金-提交凭证失败", ex);
            }
            return flag;
        }


        /// <summary>
        /// 提交凭证
        /// </summary>
        internal bool SubmitSupplierBidBondCertInfo(string stageId, string id, string fileId, string transferType, string bondInfos, ref string applyMes)
        {
            bool flag = false;
            try
            {
                string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetBidBondDepositGuaranteeUrl(), "submitBailFeeFileInfo");
                string param = string.Format("&userName={0}&accessToken={1}&tenderNoNumber={2}&stageType={3}&stageIds={4}&ids={5}&fileId={6}&bailPayType={7}", Consts.MemberShip.LoginAccount.LoginAccount, Consts.MemberShip.LoginAccount.AccessToken, Consts.TenderProjectPacks.TenderNoNumber, ProjectContext.StageType, stageId, id, fileId, transferType);
                // bondInfos is appended as-is, so it must begin with '&' and use key=value pairs
                // to add extra parameters. A null or empty value sends the same request as the
                // other overload.
                if (!string.IsNullOrEmpty(bondInfos))
                {
                    param += bondInfos;
                }
                // Apart from the optional bondInfos, the request matches the other overload; only
                // the description passed to SubmitInfo differs.
                flag = ApplyService.SubmitInfo(url, param, "提交退投标保证金相关信息", ref applyMes);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("保证金-提交退投标保证金相关信息失败", ex);
            }
            return flag;
        }

        /// <summary>
        /// 判断是否导入附件
        /// </summary>
        internal bool HasImportCertFiles(List<CtrlCertItem> ctrlCertItems)
        {
            try
            {
                // A null or empty list returns false, so at least one attachment is required.
                if (ctrlCertItems != null && ctrlCertItems.Count > 0)
                {
                    // Find returns null only when no item lacks an attachment or points at a
                    // missing file. As a result, true means every item has an existing file on
                    // disk. File.Exists also returns false for a null path.
                    if (ctrlCertItems.Find(x => x._attachmentFile == null || !File.Exists(x._attachmentFile.FullFileName)) == null)
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("保证金-提交前验证导入文件是否存在失败", ex);
            }
            return false;
        }

        /// <summary>
        /// 创建工行缴费订单
        /// </summary>
        /// <param name="stageId">阶段Id</param>
        /// <param name="id">保证金Id</param>
        /// <param name="transferType">缴费方式</param>
        /// <param name="messageInfo">MessageInfo</param>
        /// <returns>PayInfo</returns>
        internal PayInfo CreateBailFeePayOrder(string stageId, string id, string transferType, ref MessageInfo messageInfo)
        {
            try
            {
                // This call uses its own configured base URL, CreateBailFeePayOrderUrl, rather
                // than the deposit guarantee URL used by the voucher calls.
                string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().CreateBailFeePayOrderUrl(), "createBailFeePayOrder");
                string param = string.Format("&userName={0}&accessToken={1}&tenderNoNumber={2}&stageType={3}&stageIds={4}&ids={5}&bailPayType={6}", Consts.MemberShip.LoginAccount.LoginAccount, Consts.MemberShip.LoginAccount.AccessToken, Consts.TenderProjectPacks.TenderNoNumber, ProjectContext.StageType, stageId, id, transferType);

                // The proxy maps the response onto PayInfo, giving an order number and a web
                // payment URL.
                return commonServiceNormal.GetResult<PayInfo>(url, param, ref messageInfo);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("保证金-工行支付失败", ex);
            }
            // Null is returned only when an exception was caught and logged.
            return null;
        }



        /// <summary>
        /// 申请保函
        /// </summary>
        internal bool ApplyLetterGuarantee(string tenderId, string packId, ref string guaranteePayStatus, ref string platformAddress, ref MessageInfo messageInfo)
        {
            try
            {
                string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetApplyLetterGuaranteeUrlUrl(), "saveInfo");
                string param = string.Format("&userName={0}&accessToken={1}&tenderId={2}&packId={3}", Consts.MemberShip.LoginAccount.LoginAccount, Consts.MemberShip.LoginAccount.AccessToken, tenderId, packId);
                // The dictionary is seeded with the caller's current values and passed by ref, so
                // the proxy can fill it with response fields or replace it.
                Dictionary<string, object> result = new Dictionary<string, object>();
                result.Add("guaranteePayStatus", guaranteePayStatus);
                result.Add("platformAddress", platformAddress);
                string json_result = "";
                bool bResult = commonServiceNormal.GetResult(url, param,ref json_result, ref result, ref messageInfo);

                // A null dictionary after the call counts as failure. The generic message is set
                // only if the proxy left MessageDesc empty, so a server message is kept.
                if (result == null)
                {
                    if (string.IsNullOrEmpty(messageInfo.MessageDesc))
                    {
                        messageInfo.MessageDesc = "申请保函失败！";
                    }
                    return false;
                }

                // Each ref value is overwritten only when its key is present; otherwise the
                // caller's input stays. If the value under a key is null, ToString throws, and the
                // catch returns false.
                if (result.ContainsKey("guaranteePayStatus"))
                {
                    guaranteePayStatus = result["guaranteePayStatus"].ToString();
                }
                if (result.ContainsKey("platformAddress"))
                {
                    platformAddress = result["platformAddress"].ToString();
                }

                // The result is the proxy's own success flag, whether or not either key was found.
                return bResult;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("保证金-申请保函发生错误", ex);
                return false;
            }
        }

        /// <summary>
        /// 申请保函
        /// </summary>
        internal bool ApplyLetterGuaranteeJC(string tenderId, string packId, string stageId, string id, ref string guaranteePayStatus, ref string platformAddress, ref MessageInfo messageInfo)
        {
            try
            {
                // This variant uses a separate base URL and the applyGuarantee path. It also sends
                // stageId, and sends id as accountId.
                string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetApplyLetterGuaranteeJCUrl(), "applyGuarantee");
                string param = string.Format("&userName={0}&accessToken={1}&tenderId={2}&packId={3}&stageId={4}&accountId={5}", Consts.MemberShip.LoginAccount.LoginAccount, Consts.MemberShip.LoginAccount.AccessToken, tenderId, packId, stageId, id);
               
                Dictionary<string, object> result = new Dictionary<string, object>();
                result.Add("guaranteePayStatus", guaranteePayStatus);
                result.Add("platformAddress", platformAddress);
                string json_result = "";
                bool bResult = commonServiceNormal.GetResult(url, param, ref json_result, ref result, ref messageInfo);

                if (result == null)
                {
                    if (string.IsNullOrEmpty(messageInfo.MessageDesc))
                    {
                        messageInfo.MessageDesc = "申请保函失败！";
                    }
                    return false;
                }

                // The response is read the same way as in ApplyLetterGuarantee: present keys
                // overwrite the ref values, and absent keys leave them unchanged.
                if (result.ContainsKey("guaranteePayStatus"))
                {
                    guaranteePayStatus = result["guaranteePayStatus"].ToString();
                }
                if (result.ContainsKey("platformAddress"))
                {
                    platformAddress = result["platformAddress"].ToString();
                }

                return bResult;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("保证金-申请保函发生错误", ex);
                return false;
            }
        }



        /// <summary>
        /// 申请保函
        /// </summary>
        internal bool ApplyLetterGuaranteeHN(string tenderNo, string packNo, ref string platformAddress, ref MessageInfo messageInfo)
        {
            try
            {
                string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetApplyLetterGuaranteeHNUrl(), "getGuaranteeInfoUrl");
                // tenderNo and packNo are sent as tenderProjectCode and bidSectionCode. The login
                // account fills both userName and platformAccountCode, and the real name fills
                // platformAccountName.
                string param = string.Format("&userName={0}&accessToken={1}&tenderProjectCode={2}&bidSectionCode={3}&platformOrgCode={4}&platformAccountName={5}&platformAccountCode={6}",
                    Consts.MemberShip.LoginAccount.LoginAccount, Consts.MemberShip.LoginAccount.AccessToken, tenderNo, packNo,
                    Consts.MemberShip.LoginAccount.OrgCode, Consts.MemberShip.LoginAccount.RealName, Consts.MemberShip.LoginAccount.LoginAccount);
                // The dictionary starts empty here, so only what the proxy returns is read
                // afterwards.
                Dictionary<string, object> result = new Dictionary<string, object>();
                string json_result = "";
                bool bResult = commonServiceNormal.GetResult(url, param, ref json_result, ref result, ref messageInfo);

                if (result == null)
                {
                    if (string.IsNullOrEmpty(messageInfo.MessageDesc))
                    {
                        messageInfo.MessageDesc = "申请保函失败！";
                    }
                    return false;
                }

                // The address comes from the guaranteeUrl key. If that key is absent,
                // platformAddress keeps the caller's value.
                if (result.ContainsKey("guaranteeUrl"))
                {
                    platformAddress = result["guaranteeUrl"].ToString();
                }

                return bResult;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("保证金-申请保函发生错误", ex);
                return false;
            }
        }




        /// <summary>
        /// 申请保函
        /// </summary>
        internal bool ApplyLetterGuaranteeZN(string tenderId, string packId,string stageId,string systemCode, ref string platformAddress, ref MessageInfo messageInfo)
        {
            try
            {
                // This uses the same bank-flow base URL as BankFlowController, with the
                // sendElgApply path.
                string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetBankFlowUrl(), "sendElgApply");
                string param = string.Format("&userName={0}&accessToken={1}&tenderId={2}&packId={3}&stageId={4}&systemCode={5}",
                    Consts.MemberShip.LoginAccount.LoginAccount, Consts.MemberShip.LoginAccount.AccessToken, tenderId, packId, stageId, systemCode);
                string json_result ="";
                Dictionary<string, object> result = new Dictionary<string, object>();
                bool bResult = commonServiceNormal.GetResult(url, param, ref json_result, ref result, ref messageInfo);

                if (result == null)
                {
                    if (string.IsNullOrEmpty(messageInfo.MessageDesc))
                    {
                        messageInfo.MessageDesc = "申请保函失败！";
                    }
                    return false;
                }

                // The address comes from the orderURL key.
                if (result.ContainsKey("orderURL"))
                {
                    platformAddress = result["orderURL"].ToString();
                }
                // A non-empty errorMsg replaces MessageDesc even when the call reports success, so
                // callers should check both the return value and the message.
                if (result.ContainsKey("errorMsg") && !string.IsNullOrEmpty(result["errorMsg"].ToString()))
                {
                    messageInfo.MessageDesc = result["errorMsg"].ToString();
                }

                return bResult;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("保证金-申请保函发生错误", ex);
                return false;
            }
        }

        /// <summary>
        /// 申请退回保函
        /// </summary>
        internal bool ApplyReturnLetterGuaranteeZN(string tenderId, string packId, string stageId, ref string platformAddress, ref MessageInfo messageInfo)
        {
            try
            {
                // This uses the returnElg path on the bank-flow base URL. It does not send a
                // systemCode.
                string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetBankFlowUrl(), "returnElg");
                string param = string.Format("&userName={0}&accessToken={1}&tenderId={2}&packId={3}&stageId={4}",
                    Consts.MemberShip.LoginAccount.LoginAccount, Consts.MemberShip.LoginAccount.AccessToken, tenderId, packId, stageId);
                string json_result = "";
                Dictionary<string, object> result = new Dictionary<string, object>();
                bool bResult = commonServiceNormal.GetResult(url, param, ref json_result, ref result, ref messageInfo);

                if (result == null)
                {
                    if (string.IsNullOrEmpty(messageInfo.MessageDesc))
                    {
                        // Only the default message differs from ApplyLetterGuaranteeZN; the
                        // response handling below is the same.
                        messageInfo.MessageDesc = "申请退回保函失败！";
                    }
                    return false;
                }

                if (result.ContainsKey("orderURL"))
                {
                    platformAddress = result["orderURL"].ToString();
                }
                if (result.ContainsKey("errorMsg") && !string.IsNullOrEmpty(result["errorMsg"].ToString()))
                {
                    messageInfo.MessageDesc = result["errorMsg"].ToString();
                }

                return bResult;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("保证金-申请退回保函发生错误", ex);
                return false;
            }
        }
    }
}
