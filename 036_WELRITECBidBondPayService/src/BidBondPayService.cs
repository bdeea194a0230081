/*
 * Calls the remote bid-bond endpoints over HTTP on behalf of a supplier and turns their JSON
 * replies into models or success flags. Every public method follows one path: it joins the
 * configured bid-bond base URL with an endpoint name, formats userName, accessToken and the call's
 * own values into a parameter string, sends that through HttpWebRequestV2.RequestString, and then
 * asks JsonResultPack whether the reply is OK. If the request fails, info gets strException. If
 * the server reports a failure, info gets the reply's Msg. If reading the reply throws, the
 * exception is only logged and info keeps what the caller passed. The class keeps no fields, so
 * each call stands alone and reads the base URL from configuration again.
 */
using System;
using System.Collections.Generic;
using Comm.Library.Log;
using Comm.Net.Base;

using Comm.Net.HttpWebRequestV2;

using WELRITEC.JsonHelper;
using WELRITEC.BaseLibrary;
using WELRITEC.BidBondPayService.Model;
namespace WELRITEC.BidBondPayService
{
    /// <summary>
    /// Internal, so code outside this assembly reaches it only through IBidBondPayService as
    /// returned by BidBondPayServiceFactory, which creates it by its full type name; renaming this
    /// class or its namespace makes that factory return null.
    /// </summary>
    internal class BidBondPayService : IBidBondPayService
    {
        /// <summary>
        /// 3.1 供应商获取订单列表
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="accessToken"></param>
        /// <param name="pageSize"></param>
        /// <param name="currentPage"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="info"></param>
        /// <returns></returns>
        public List<BidCashDepositInfo> GetSupplierBidBondList(string userName, string accessToken,string pageSize,string currentPage, string tenderNoNumber,ref string info)
        {
            // The endpoint name is appended to the base URL from SettingConfig; the methods below
            // mainly differ in this name and in the parameters they format.
            string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetBidBondUrl(), "getSupplierBidBondList");
            // Values are placed as given, and the order differs from the method signature:
            // tenderNoNumber is {2}, and currentPage goes out under the name pageNo. For example,
            // userName "u", token "t", pageSize "10", currentPage "2" and tenderNoNumber "N1" give
            // "&userName=u&accessToken=t&tenderNoNumber=N1&pageSize=10&pageNo=2".
            string param = string.Format("&userName={0}&accessToken={1}&tenderNoNumber={2}&pageSize={3}&pageNo={4}",userName,accessToken, tenderNoNumber, pageSize, currentPage);
            string retStr, strException;

            // Only a true result leads to parsing; the reply body arrives in retStr.
            if (HttpWebRequestV2.RequestString(url, param, out retStr, out strException))
            {
                try
                {
                    // The whole reply is logged before any parsing, so a reply that later fails to
                    // parse is still on record.
                    LogHelper.WriteLog("获取投标保证金返回结果：" + retStr);
                    // RetIsOk judges the JSON reply itself, so a request that RequestString
                    // reports as sent can still take the else branch.
                    if (JsonResultPack.GetInstance(retStr).RetIsOk())
                    {
                        string data = JsonResultPack.GetInstance(retStr).Data;
                        // Data is read as a JSON array of BidCashDepositInfo; any exception from
                        // this parsing lands in the catch below, which returns null.
                        List<BidCashDepositInfo> bondList = JsonResolveTool.Deserialize<List<BidCashDepositInfo>>(data);
                        // On success info is also filled with the reply's Msg, so callers get the
                        // server message on both the OK and the failed path.
                        info = JsonResultPack.GetInstance(retStr).Msg;
                        return bondList;
                    }
                    else
                    {
                        info = JsonResultPack.GetInstance(retStr).Msg;
                        LogHelper.WriteLog(info);
                        // A null return covers every failure; the reason is in info, except after
                        // an exception.
                        return null;
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions are logged and swallowed; info is not written here, so it keeps
                    // the caller's value.
                    LogHelper.WriteLog("异常", ex);
                    return null;
                }
            }
            else
            {
                // The request itself failed: no reply was parsed, and info gets the text
                // RequestString reported.
                info = strException;
                return null;
            }
        }

        /// <summary>
        /// 3.2 供应商申请提交投标保证金凭证
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="accessToken"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="stageType"></param>
        /// <param name="stageIds"></param>
        /// <param name="ids"></param>
        /// <param name="info"></param>
        /// <param name="fileId"></param>
        /// <returns></returns>
        public bool ApplySubmitSupplierBidBondCertInfo(string userName, string accessToken, string tenderNoNumber, string stageType, string stageIds,string ids,ref string info,ref string fileId)
        {
            string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetBidBondUrl(), "applySubmitSupplierBidBondCertInfo");
            // Unlike the list call, this one sends stageType, stageIds and ids and no paging
            // values.
            string param = string.Format("&userName={0}&accessToken={1}&tenderNoNumber={2}&stageType={3}&stageIds={4}&ids={5}", userName, accessToken, tenderNoNumber, stageType, stageIds,ids);
            LogHelper.WriteLog("投标人申请提交投标保证金凭证-请求Url:" + url);
            // MaskToken works only on the logged copy; param itself still carries the real token
            // for the request.
            LogHelper.WriteLog("投标人申请提交投标保证金凭证-请求参数:" + MaskToken(param, accessToken));
            string retStr, strException;
            if (HttpWebRequestV2.RequestString(url, param, out retStr, out strException))

            {
                LogHelper.WriteLog("投标人申请提交投标保证金凭证-返回结果:" + retStr);
                try
                {
                    if (JsonResultPack.GetInstance(retStr).RetIsOk())
                    {
                        // fileId is set only on an OK reply, read from the reply's data under the
                        // key "fileId"; on every other path it keeps the caller's value, so read
                        // it only when the method returns true. info is left untouched on success.
                        fileId = JsonResultPack.GetInstance(retStr).GetDataKeyValue("fileId");
                        LogHelper.WriteLog("投标人申请提交投标保证金凭证-完成:");
                        return true;
                    }
                    else
                    {
                        // In this method info is written only here and on request failure.
                        info = JsonResultPack.GetInstance(retStr).Msg;
                        LogHelper.WriteLog("投标人申请提交投标保证金凭证-请求失败:" + info);
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                    return false;
                }
            }
            else
            {
                info = strException;
                return false;
            }
        }

        /// <summary>
        /// 3.3.提交投标保证金凭证信息
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="accessToken"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="stageType"></param>
        /// <param name="stageIds"></param>
        /// <param name="fileIds"></param>
        /// <param name="info"></param>
        /// <param name="ids"></param>
        /// <returns></returns>
        public bool SubmitSupplierBidBondPayInfo(string userName, string accessToken,string tenderNoNumber, string stageType,string stageIds,string fileIds,string ids, ref string info)
        {
            // The remote endpoint is submitSupplierBidBondCertInfo, a different name from this
            // method's.
            string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetBidBondUrl(), "submitSupplierBidBondCertInfo");
            // fileIds sits between stageIds and ids; all three are passed through unchanged, so
            // their content is built by the caller.
            string param = string.Format("&userName={0}&accessToken={1}&tenderNoNumber={2}&stageType={3}&stageIds={4}&fileIds={5}&ids={6}", userName, accessToken,tenderNoNumber, stageType,stageIds,fileIds,ids);
            LogHelper.WriteLog("3.4 投标人提交投标保证金凭证信息-请求Url:" + url);
            LogHelper.WriteLog("3.4 投标人提交投标保证金凭证信息-请求参数:" + MaskToken(param, accessToken));
            string retStr, strException;
            if (HttpWebRequestV2.RequestString(url, param, out retStr, out strException))

            {
                LogHelper.WriteLog("3.4 投标人提交投标保证金凭证信息-返回结果:" + retStr);
                try
                {
                    // Success returns true with info untouched; only the failure paths write to
                    // info.
                    if (JsonResultPack.GetInstance(retStr).RetIsOk())
                    {
                        return true;
                    }
                    else
                    {
                        info = JsonResultPack.GetInstance(retStr).Msg;
                        LogHelper.WriteLog("3.4 投标人提交投标保证金凭证信息-请求失败:"+info);
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                    return false;
                }
            }

            else
            {
                info = strException;
                return false;
            }
        }
        /// <summary>
        /// 3.6.获取投标保证金缴纳状态信息
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="accessToken"></param>
        /// <param name="id"></param>
        /// <param name="info"></param>
        /// <returns></returns>
        public PaidCashDepositInfo GetSupplierBidBondCertInfoById(string userName, string accessToken, string id, ref string info)
        {
            // The three ById lookups share this shape and all deserialize into
            // PaidCashDepositInfo; they differ only in the endpoint name.
            string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetBidBondUrl(), "getSupplierBidBondCertInfoById");
            // Only userName, accessToken and id are sent; for example id "42" gives
            // "&userName=u&accessToken=t&id=42".
            string param = string.Format("&userName={0}&accessToken={1}&id={2}", userName, accessToken, id);
            string retStr, strException;

            if (HttpWebRequestV2.RequestString(url, param, out retStr, out strException))
            {
                try
                {
                    if (JsonResultPack.GetInstance(retStr).RetIsOk())
                    {
                        string data = JsonResultPack.GetInstance(retStr).Data;
                        // Data here is read as a single JSON object, not an array as in the list
                        // call, so bondList holds one PaidCashDepositInfo.
                        PaidCashDepositInfo bondList = JsonResolveTool.Deserialize<PaidCashDepositInfo>(data);
                        info = JsonResultPack.GetInstance(retStr).Msg;
                        return bondList;
                    }
                    else
                    {
                        info = JsonResultPack.GetInstance(retStr).Msg;
                        LogHelper.WriteLog(info);
                        return null;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                    return null;
                }
            }
            else
            {
                info = strException;
                return null;
            }
        }
        /// <summary>
        /// 3.5 供应商申请提交投标保证金到账保函凭证
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="accessToken"></param>
        /// <param name="id"></param>
        /// <param name="info"></param>
        /// <returns></returns>
        public bool ApplySupplierBidBondGuaranteeCertInfoById(string userName, string accessToken, string id, ref string info)
        {
            // Sends only the id and, unlike 3.2, reads nothing from the reply's data beyond
            // whether it is OK.
            string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetBidBondUrl(), "applySupplierBidBondGuaranteeCertInfoById");
            string param = string.Format("&userName={0}&accessToken={1}&id={2}", userName, accessToken, id);
            LogHelper.WriteLog("3.4 投标人提交投标保证金凭证信息-请求Url:" + url);
            LogHelper.WriteLog("3.4 投标人提交投标保证金凭证信息-请求参数:" + MaskToken(param, accessToken));
            string retStr, strException;
            if (HttpWebRequestV2.RequestString(url, param, out retStr, out strException))

            {

                LogHelper.WriteLog("3.4 投标人提交投标保证金凭证信息-返回结果:" + retStr);

                try
                {
                    if (JsonResultPack.GetInstance(retStr).RetIsOk())
                    {
                        return true;
                    }
                    else
                    {
                        info = JsonResultPack.GetInstance(retStr).Msg;
                        LogHelper.WriteLog("3.4 投标人提交投标保证金凭证信息-请求失败:" + info);
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                    return false;
                }
            }

            else
            {
                info = strException;
                return false;
            }
        }

        /// <summary>
        /// 3.6 供应商提交投标保证金到账保函凭证信息
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="accessToken"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="stageType"></param>
        /// <param name="stageIds"></param>
        /// <param name="fileIds"></param>
        /// <param name="ids"></param>
        /// <param name="price"></param>
        /// <param name="currency"></param>
        /// <param name="validStartTime"></param>
        /// <param name="validEndTime"></param>
        /// <param name="issueCompany"></param>
        /// <param name="info"></param>
        /// <returns></returns>
        public bool SubmitSupplierBidBondGuaranteeCertInfoById(string userName, string accessToken, string tenderNoNumber, string stageType, string stageIds, string fileIds, string ids, string price, string currency, string validStartTime, string validEndTime, string issueCompany, ref string info)
        {
            // Posts to the endpoint named submitGuaranteeCertInfo.
            string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetBidBondUrl(), "submitGuaranteeCertInfo");
            string param = string.Format("&userName={0}&accessToken={1}&tenderNoNumber={2}&stageType={3}&stageIds={4}&fileIds={5}&ids={6}", userName, accessToken, tenderNoNumber, stageType, stageIds, fileIds, ids);
            LogHelper.WriteLog("3.4 投标人提交投标保证金凭证信息-请求Url:" + url);
            LogHelper.WriteLog("3.4 投标人提交投标保证金凭证信息-请求参数:" + MaskToken(param, accessToken));
            string retStr, strException;
            if (HttpWebRequestV2.RequestString(url, param, out retStr, out strException))

            {

                LogHelper.WriteLog("3.4 投标人提交投标保证金凭证信息-返回结果:" + retStr);
                try
                {
                    if (JsonResultPack.GetInstance(retStr).RetIsOk())
                    {
                        return true;
                    }
                    else
                    {
                        info = JsonResultPack.GetInstance(retStr).Msg;
                        LogHelper.WriteLog("3.4 投标人提交投标保证金凭证信息-请求失败:" + info);
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                    return false;
                }
            }

            else
            {
                info = strException;
                return false;
            }
        }

        /// <summary>
        /// 3.7 供应商查看缴纳保函状态
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="accessToken"></param>
        /// <param name="id"></param>
        /// <param name="info"></param>
        /// <returns></returns>
        public PaidCashDepositInfo GetSupplierBidBondGuaranteeCertInfoById(string userName, string accessToken, string id, ref string info)
        {
            // Same flow as GetSupplierBidBondCertInfoById, against the guarantee endpoint.
            string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetBidBondUrl(), "getSupplierBidBondGuaranteeCertInfoById");
            string param = string.Format("&userName={0}&accessToken={1}&id={2}", userName, accessToken, id);
            string retStr, strException;

            if (HttpWebRequestV2.RequestString(url, param, out retStr, out strException))
            {
                try
                {
                    if (JsonResultPack.GetInstance(retStr).RetIsOk())
                    {
                        string data = JsonResultPack.GetInstance(retStr).Data;
                        PaidCashDepositInfo bondList = JsonResolveTool.Deserialize<PaidCashDepositInfo>(data);
                        info = JsonResultPack.GetInstance(retStr).Msg;
                        return bondList;
                    }
                    else
                    {
                        info = JsonResultPack.GetInstance(retStr).Msg;
                        LogHelper.WriteLog(info);
                        return null;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                    return null;
                }
            }
            else
            {
                info = strException;
                return null;
            }
        }

        /// <summary>
        /// 3.7 供应商查看退款信息
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="accessToken"></param>
        /// <param name="id"></param>
        /// <param name="info"></param>
        /// <returns></returns>
        public PaidCashDepositInfo GetSupplierBidBondRefundInfoById(string userName, string accessToken, string id, ref string info)
        {
            // Refund lookup; it reuses PaidCashDepositInfo, whose RefundPrice and RefundTime
            // properties are the refund-specific ones.
            string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetBidBondUrl(), "getSupplierBidBondRefundInfoById");
            string param = string.Format("&userName={0}&accessToken={1}&id={2}", userName, accessToken, id);
            string retStr, strException;

            if (HttpWebRequestV2.RequestString(url, param, out retStr, out strException))
            {
                try
                {
                    if (JsonResultPack.GetInstance(retStr).RetIsOk())
                    {
                        string data = JsonResultPack.GetInstance(retStr).Data;
                        PaidCashDepositInfo bondList = JsonResolveTool.Deserialize<PaidCashDepositInfo>(data);
                        info = JsonResultPack.GetInstance(retStr).Msg;
                        return bondList;
                    }
                    else
                    {
                        info = JsonResultPack.GetInstance(retStr).Msg;
                        LogHelper.WriteLog(info);
                        return null;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                    return null;
                }
            }
            else
            {
                info = strException;
                return null;
            }
        }

        /// <summary>
        /// 日志中隐藏访问令牌
        /// </summary>
        /// <param name="param"></param>
        /// <param name="accessToken"></param>
        /// <returns></returns>
        private static string MaskToken(string param, string accessToken)
        {
            // A null or empty token returns param as is, which also keeps string.Replace from
            // throwing on an empty search string. Otherwise every occurrence is replaced: token
            // "abc" turns "&userName=u&accessToken=abc&id=1" into
            // "&userName=u&accessToken=***&id=1", and the same text inside any other value is
            // masked too.
            return string.IsNullOrEmpty(accessToken) ? param : param.Replace(accessToken, "***");
        }
    }
}
