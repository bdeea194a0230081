/*
 * Calls a remote payment service for bid document fees, bid service fees, cash deposits, invoices
 * and sales agreements. Most public methods follow the same path. They read the base URL from
 * SettingConfig, append an action name after '?', and build an '&key=value' string from their
 * arguments. They send both through HttpWebRequestUtils.RequestString and read the JSON reply
 * through JsonResultPack. A positive RetIsOk lets them pull one data key and deserialize it with
 * JsonResolveTool; anything else yields null, an empty string or false, with the reason usually
 * placed in the ref lInfo argument. PayOrder and PayBidServiceOrder instead escape every value and
 * open the assembled URL with Process.Start, and the class keeps no fields, so calls share no
 * state.
 */
using WELRITEC.BaseLibrary;
using WELRITEC.BidPayService.Model;
using WELRITEC.BaseModel.User;
using WELRITEC.HttpWebRequestUtils;
using WELRITEC.JsonHelper;
using System;
using System.Collections.Generic;
using Comm.Library;
using System.Diagnostics;
using System.Windows.Forms;
using Newtonsoft.Json;
using WELRITEC.FrmMessageBox;

namespace WELRITEC.BidPayService
{
    /// <summary>
    /// Has no fields and no constructor, so each call stands alone. Every method calls
    /// SettingConfig.SystemConfigManager().GetPayServiceUrl() afresh instead of holding a copy of
    /// the base URL.
    /// </summary>
    class BidPayService : IBidPayService
    {
        /// <summary>
        /// 获取招标文件缴费信息
        /// </summary>
        /// <param name="username">用户名</param>
        /// <param name="accessToken">登录令牌</param>
        /// <param name="password">密码</param>
        /// <param name="tenderNo">项目编号</param>
        /// <param name="stageType">标段(包)类型 0: 标段 1:子包</param>
        /// <param name="tenderNoNumber">标段编号或子包编号</param>
        /// <param name="stageIds">标段Id列表,以逗号分隔</param>
        /// <param name="lInfo"></param>
        /// <returns>招标文件缴费信息</returns>
        public List<BidDocPayInfo> GetBidDocPayInfoList(string username, string accessToken, string password, string tenderNo, string stageType, string tenderNoNumber, string stageIds, ref string lInfo)
        {
            // The action name sits in the query right after '?', and postData begins with '&', so
            // the parameters can follow the action name directly.
            string url = SettingConfig.SystemConfigManager().GetPayServiceUrl() + "?getBidDocPayInfoList";
            // string.Format writes a null argument as an empty string, so a missing stageIds, for
            // example, is still sent as 'stageIds=' rather than being dropped from the request.
            string postData = string.Format("&userName={0}&accessToken={1}&password={2}&tenderNo={3}&stageType={4}&tenderNoNumber={5}&stageIds={6}",
                username, accessToken, password, tenderNo, stageType, tenderNoNumber,stageIds);
            // Both are plain locals filled through out by RequestString: result holds the reply
            // body, and msg is what gets reported when the request itself fails.
            string result;
            string msg;
            // A false return means the request itself failed, so the JSON branch is skipped and
            // msg becomes lInfo. A true return only means a reply arrived; its business status is
            // checked next.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, postData, out result, out msg))
            {
                //json解析
                try
                {
                    // RetIsOk checks the status in the service's JSON envelope.
                    // JsonResultPack.GetInstance is called again for each field read below, each
                    // time on the same result text.
                    if (JsonResultPack.GetInstance(result).RetIsOk())
                    {
                        // GetDataKeyValue returns the value stored under the named data key as a
                        // string, which is then handed to the deserializer.
                        string strlist = JsonResultPack.GetInstance(result).GetDataKeyValue("bidDocPayInfoList");                       
                        // Any exception from a malformed or mismatched list lands in the catch
                        // below, which returns null just like a failed request.
                        List<BidDocPayInfo> bidDocPayInfoList =  JsonResolveTool.Deserialize<List<BidDocPayInfo>>(strlist);
                        // On success lInfo is overwritten with the server's message as well.
                        // Callers must therefore use the return value, not an empty lInfo, to
                        // detect success.
                        lInfo = JsonResultPack.GetInstance(result).Msg;
                        return bidDocPayInfoList;
                    }
                    else
                    {
                        // The service answered but rejected the call. Its message is both returned
                        // through lInfo and written to the log before null is returned.
                        lInfo = JsonResultPack.GetInstance(result).Msg;
                        LogHelper.WriteLog(lInfo);
                        return null;
                    }
                }
                catch (Exception ex)
                {
                    // Only the exception is logged here; lInfo keeps whatever the caller passed
                    // in. A null result with an unchanged lInfo therefore points to a parsing
                    // failure rather than a refusal.
                    LogHelper.WriteLog("异常", ex);
                    return null;
                }
            }
            else
            {
                // Transport failure: the text from RequestString is passed back, and nothing is
                // logged on this path.
                lInfo =msg;
                return null;
            }
        }

        /// <summary>
        ///  组建此次购买文件/资料费订单(生成订单编号)
        /// </summary>
        /// <param name="username">用户名</param>
        /// <param name="accessToken">登录令牌</param>
        /// <param name="password">密码</param>
        /// <param name="tenderNo">项目编号</param>
        /// <param name="stageType">标段(包)类型 0: 标段 1:子包</param>
        /// <param name="tenderNoNumber">标段编号或子包编号</param>
        /// <param name="payType">缴费类型 zb:招标文件 zl:资料费用</param>
        /// <param name="payMode">缴费渠道 1线下2线上</param>
        /// <param name="stageIds">标段Id列表,以逗号分隔</param>
        /// <param name="linker">联系人</param>
        /// <param name="linkTel">联系电话</param>
        /// <param name="bulletinId">所购买的招标文件公告Id</param>
        /// <param name="orderNo">订单编号（可选，为空时则由系统生成）</param>
        /// <param name="invoiceId">发票Id</param>
        /// <param name="isMailPaperBidDoc">是否邮寄纸质文件（1：需要 0:不需要）</param>
        /// <param name="isMailInvoice">是否需要邮寄发票 1是 0否</param>
        /// <param name="mailAddress">寄送地址</param>
        /// <param name="recipient">联系人</param>
        /// <param name="recipientTel">联系电话</param>
        /// <param name="lInfo"></param>
        /// <param name="invoiceType">发票类型：0-纸质发票，1-电子发票</param>
        /// <param name="mailboxUrl">邮箱地址</param>
        /// <returns>订单编号</returns>
        public string CreateBidDocPayOrder(string username, string accessToken, string password, string tenderNo, string stageType, string tenderNoNumber, string payType, string payMode, string stageIds, string linker, string linkTel, string bulletinId, string orderNo, string invoiceId, string isMailPaperBidDoc, string isMailInvoice, string mailAddress, string recipient, string recipientTel, string invoiceType, string mailboxUrl, ref string lInfo)
        {
            // Creates the order on the server; the order number is the only data read from the
            // reply.
            string url = SettingConfig.SystemConfigManager().GetPayServiceUrl() + "?createBidDocPayOrder";
            // Argument positions do not follow the signature. payMode is argument 12 and goes out
            // as payModeId, isMailPaperBidDoc is sent as postNeed, and isMailInvoice as
            // isPostInvoice. Adding a field means extending both the placeholder indexes and the
            // argument list in step.
            string postData = string.Format("&userName={0}&accessToken={1}&password={2}&tenderNo={3}&stageType={4}&tenderNoNumber={5}&payType={6}&stageIds={7}&linker={8}&linkTel={9}&bulletinId={10}&orderNo={11}&payModeId={12}&invoiceId={13}&postNeed={14}&isPostInvoice={15}&mailAddress={16}&recipient={17}&recipientTel={18}&invoiceType={19}&mailboxUrl={20}",
                username, accessToken, password, tenderNo, stageType, tenderNoNumber, payType, stageIds, linker, linkTel, bulletinId, orderNo, payMode,invoiceId,isMailPaperBidDoc,isMailInvoice,mailAddress,recipient,recipientTel,invoiceType,mailboxUrl);
            string result;
            string msg;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, postData, out result, out msg))
            {
                //json解析
                try
                {
                    if (JsonResultPack.GetInstance(result).RetIsOk())
                    {
                        // Returns the raw string under orderNo. On this success path lInfo is not
                        // touched, so it still holds the caller's value.
                        return JsonResultPack.GetInstance(result).GetDataKeyValue("orderNo");
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(result).Msg;
                        LogHelper.WriteLog(lInfo);
                        // An empty string is this method's failure signal, whether the service
                        // refused, the reply could not be parsed, or the request failed.
                        return "";
                    }
                }
                catch (Exception ex)
                {
                    // Parsing failures are only logged; lInfo is left unchanged, unlike the
                    // refusal branch above.
                    LogHelper.WriteLog("异常", ex);
                    return "";
                }
            }
            else
            {
                lInfo = msg;
                return "";
            }
        }

        /// <summary>
        /// 订单缴费(网上缴费)
        /// </summary>
        /// <param name="username">用户名</param>
        /// <param name="accessToken">登录令牌</param>
        /// <param name="password">密码</param>
        /// <param name="tenderNo">项目编号</param>
        /// <param name="stageType">标段(包)类型 0: 标段 1:子包</param>
        /// <param name="tenderNoNumber">标段编号或子包编号</param>
        /// <param name="payType">缴费类型 zb:招标文件 zl:资料费用</param>
        /// <param name="payModeId">缴费渠道(支付通道的ID) 1线下2线上</param>
        /// <param name="stageIds">标段Id列表,以逗号分隔</param>
        /// <param name="linker">联系人</param>
        /// <param name="linkTel">联系电话</param>
        /// <param name="orderNo">订单编号（可选，为空时则由系统生成）</param>
        /// <param name="bulletinId">所购买的招标文件公告Id</param>
        /// <param name="invoiceId">发票Id</param>
        /// <param name="isMailPaperBidDoc">是否邮寄纸质文件（1：需要 0:不需要）</param>
        /// <param name="isMailInvoice">是否需要邮寄发票 1是 0否</param>
        /// <param name="mailAddress">寄送地址</param>
        /// <param name="recipient">联系人</param>
        /// <param name="invoiceType">发票类型：0-纸质发票，1-电子发票</param>
        /// <param name="recipientTel">联系电话</param>
        /// <param name="mailboxUrl">邮箱地址</param>
        public void PayOrder(string username, string accessToken, string password, string tenderNo, string stageType, string tenderNoNumber, string payType, string payModeId, string stageIds, string linker, string linkTel, string orderNo, string bulletinId, string invoiceId, 
            string isMailPaperBidDoc, string isMailInvoice, string mailAddress, string recipient, string invoiceType, string recipientTel,string mailboxUrl)
        {
            // Opens the payment page instead of calling the service in the background, using the
            // same base URL with the bidDocPay action.
            string url = SettingConfig.SystemConfigManager().GetPayServiceUrl() + "?bidDocPay";
            // Every value passes through EncodeQueryValue because the whole string is handed on as
            // one URL. A linker such as 'Li & Co' becomes 'Li%20%26%20Co' and cannot start a new
            // key. recipientTel is argument 18 and invoiceType 19, the reverse of their order in
            // the signature, but each still lands under its own named key.
            string postData = string.Format("&userName={0}&accessToken={1}&password={2}&tenderNo={3}&stageType={4}&tenderNoNumber={5}&payType={6}&stageIds={7}&linker={8}&linkTel={9}&orderNo={10}&bulletinId={11}&payModeId={12}&invoiceId={13}&postNeed={14}&isPostInvoice={15}&mailAddress={16}&recipient={17}&recipientTel={18}&invoiceType={19}&mailboxUrl={20}",
             EncodeQueryValue(username), EncodeQueryValue(accessToken), EncodeQueryValue(password), EncodeQueryValue(tenderNo), EncodeQueryValue(stageType), EncodeQueryValue(tenderNoNumber), EncodeQueryValue(payType), EncodeQueryValue(stageIds), EncodeQueryValue(linker), EncodeQueryValue(linkTel), EncodeQueryValue(orderNo), EncodeQueryValue(bulletinId), EncodeQueryValue(payModeId), EncodeQueryValue(invoiceId), EncodeQueryValue(isMailPaperBidDoc), EncodeQueryValue(isMailInvoice), EncodeQueryValue(mailAddress), EncodeQueryValue(recipient), EncodeQueryValue(recipientTel), EncodeQueryValue(invoiceType), EncodeQueryValue(mailboxUrl));
            // Process.Start receives url + postData, i.e. the base URL followed by
            // '?bidDocPay&userName=...'. The method returns once the launch is attempted and
            // learns nothing about whether the payment succeeded. A launch error is shown in a
            // modal FrmMessage box with the exception text; it is not rethrown or logged.
            try
            {
                Process.Start(url + postData);
            }
            catch(Exception e)
            { FrmMessage.ShowModal("打开支付页面失败！\r\n" + e.Message); }
        }

        /// <summary>
        /// 提交招标文件缴费凭证
        /// </summary>
        /// <param name="username">用户名</param>
        /// <param name="accessToken">登录令牌</param>
        /// <param name="password">密码</param>
        /// <param name="tenderNo">项目编号 </param>
        /// <param name="stageType">标段(包)类型 0：标段 1:子包</param>
        /// <param name="tenderNoNumber">标段编号或子包编号</param>
        /// <param name="payType">缴费类型 zb:招标文件 zl:资料费用</param>
        /// <param name="stageIds">标段Id列表,以逗号分隔</param>
        /// <param name="linker">联系人</param>
        /// <param name="linkTel">联系电话</param>
        /// <param name="bulletinId">所购买的招标文件公告Id</param>
        /// <param name="attachmentFileId">附件Id</param>
        /// <param name="invoiceId">发票Id</param>
        /// <param name="isMailPaperBidDoc">是否邮寄纸质文件（1：需要 0:不需要）</param>
        /// <param name="isMailInvoice">是否需要邮寄发票 1是 0否</param>
        /// <param name="mailAddress">寄送地址</param>
        /// <param name="recipient">联系人</param>
        /// <param name="recipientTel">联系电话</param>
        /// <param name="invoiceType">发票类型 0纸质 1电子</param>
        /// <param name="mailboxUrl">邮箱地址</param>
        /// <param name="lInfo"></param>
        /// <returns>是否提交成功</returns>
        public bool SubmitBidDocFeeEvidenceInfo(string username, string accessToken, string password, string tenderNo, string stageType, string tenderNoNumber, string payType, string stageIds, string linker, string linkTel, string bulletinId, string attachmentFileId, string invoiceId, 
            string isMailPaperBidDoc, string isMailInvoice, string mailAddress, string recipient, string recipientTel, string invoiceType, string mailboxUrl,ref string lInfo)
        {
            // Submits a bid document fee certificate that refers to the uploaded file by
            // attachmentFileId.
            string url = SettingConfig.SystemConfigManager().GetPayServiceUrl() + "?submitBidDocFeeCertificateInfo";
            // Uses the same key renames as the order call: isMailPaperBidDoc is sent as postNeed
            // and isMailInvoice as isPostInvoice. This request carries no payModeId or orderNo.
            string postData = string.Format("&userName={0}&accessToken={1}&password={2}&tenderNo={3}&stageType={4}&tenderNoNumber={5}&payType={6}&stageIds={7}&linker={8}&linkTel={9}&bulletinId={10}&attachmentFileId={11}&invoiceId={12}&postNeed={13}&isPostInvoice={14}&mailAddress={15}&recipient={16}&recipientTel={17}&invoiceType={18}&mailboxUrl={19}",
            username, accessToken, password, tenderNo, stageType, tenderNoNumber, payType, stageIds, linker, linkTel, bulletinId, attachmentFileId, invoiceId, isMailPaperBidDoc, isMailInvoice, mailAddress, recipient, recipientTel, invoiceType, mailboxUrl);
            string result;
            string msg;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, postData, out result, out msg))
            {
                //json解析
                try
                {
                    // Success carries no payload; only the status is read, and lInfo is left as
                    // passed in.
                    if (JsonResultPack.GetInstance(result).RetIsOk())
                    {
                        return true;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(result).Msg;
                        LogHelper.WriteLog(lInfo);
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    // Unlike the getter methods, this catch fills lInfo with ex.ToString(), so the
                    // caller sees the full exception text including its stack trace.
                    LogHelper.WriteLog("异常", ex);
                    lInfo = ex.ToString();
                    return false;
                }
            }
            else
            {
                lInfo = msg;
                return false;
            }
        }

        /// <summary>
        /// 获取可用的支付方式列表
        /// </summary>
        /// <param name="username"></param>
        /// <param name="accessToken"></param>
        /// <param name="password"></param>
        /// <param name="tenderNo">项目编号</param>
        /// <param name="stageType">标段(包)类型 0: 标段 1:子包</param>
        /// <param name="tenderNoNumber">标段编号或子包编号</param>
        /// <param name="feeType">费用类型 zb:招标文件 zl:资料费用</param>
        /// <param name="lInfo"></param>
        /// <returns>支付通道列表</returns>
        public List<PayModeInfo> GetPayTypes(string username,string accessToken,string password,string tenderNo,string stageType,string tenderNoNumber,string feeType,ref string lInfo)
        {
            // Lists the payment channels the service offers for one fee type. The key here is
            // feeType, where the order methods use payType.
            string url = SettingConfig.SystemConfigManager().GetPayServiceUrl() + "?getPayModeInfoList";
            string postData = string.Format("&userName={0}&accessToken={1}&password={2}&tenderNo={3}&stageType={4}&tenderNoNumber={5}&feeType={6}",
                username, accessToken, password,tenderNo,stageType,tenderNoNumber,feeType);
            string result;
            string msg;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, postData, out result, out msg))
            {
                //json解析
                try
                {
                    if (JsonResultPack.GetInstance(result).RetIsOk())
                    {
                        // The list arrives under payModeInfoList and is deserialized into
                        // PayModeInfo entries.
                        string strlist = JsonResultPack.GetInstance(result).GetDataKeyValue("payModeInfoList");
                        List<PayModeInfo> payModeInfoList = JsonResolveTool.Deserialize<List<PayModeInfo>>(strlist);
                        // lInfo receives the server message on success as well as on refusal.
                        lInfo = JsonResultPack.GetInstance(result).Msg;
                        return payModeInfoList;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(result).Msg;
                        LogHelper.WriteLog(lInfo);
                        return null;
                    }
                }
                catch (Exception ex)
                {
                    // A parsing failure yields null with lInfo unchanged, the same null that a
                    // refusal or a transport failure gives.
                    LogHelper.WriteLog("异常", ex);
                    return null;
                }
            }
            else
            {
                lInfo = msg;
                return null;
            }
        }

        /// <summary>
        /// 查询缴费订单信息
        /// </summary>
        /// <param name="username"></param>
        /// <param name="accessToken"></param>
        /// <param name="password"></param>
        /// <param name="username"></param>
        /// <param name="accessToken"></param>
        /// <param name="password"></param>
        /// <param name="orderNo">订单编号</param>
        /// <param name="stageType">标段(包)类型 0: 标段 1:子包</param>
        /// <param name="tenderNoNumber">标段编号或子包编号</param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public List<BidDocPayInfo> GetBidDocPayInfoListByOrderNo(string username,string accessToken,string password,string orderNo,string tenderNoNumber,string stageType,ref string lInfo)
        {
            // Looks up payment records for one order. Unlike GetBidDocPayInfoList, it sends no
            // tenderNo or stageIds.
            string url = SettingConfig.SystemConfigManager().GetPayServiceUrl() + "?getBidDocPayInfoListByOrderNo";
            // tenderNoNumber comes before stageType both in the signature and in the query, the
            // reverse of the other methods. Positional callers must pass them in this order.
            string postData = string.Format("&userName={0}&accessToken={1}&password={2}&orderNo={3}&tenderNoNumber={4}&stageType={5}",
                username, accessToken, password, orderNo, tenderNoNumber,stageType);
            string result;
            string msg;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, postData, out result, out msg))
            {
                //json解析
                try
                {
                    if (JsonResultPack.GetInstance(result).RetIsOk())
                    {
                        // Reads the same bidDocPayInfoList key as GetBidDocPayInfoList, so both
                        // return lists of the same model.
                        string strlist = JsonResultPack.GetInstance(result).GetDataKeyValue("bidDocPayInfoList");
                        List<BidDocPayInfo> bidDocPayInfoList = JsonResolveTool.Deserialize<List<BidDocPayInfo>>(strlist);
                        lInfo = JsonResultPack.GetInstance(result).Msg;
                        return bidDocPayInfoList;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(result).Msg;
                        LogHelper.WriteLog(lInfo);
                        return null;
                    }
                }
                catch (Exception ex)
                {
                    // A parse failure returns null without setting lInfo.
                    LogHelper.WriteLog("异常", ex);
                    return null;
                }
            }
            else
            {
                lInfo = msg;
                return null;
            }
        }

        /// <summary>
        /// 取消订单
        /// </summary>
        /// <param name="username"></param>
        /// <param name="accessToken"></param>
        /// <param name="password"></param>
        /// <param name="username"></param>
        /// <param name="accessToken"></param>
        /// <param name="password"></param>
        /// <param name="orderNo">订单编号</param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public bool CancelBidDocPayOrderNo(string username, string accessToken, string password, string orderNo, ref string lInfo)
        {
            // Cancels a bid document fee order identified only by orderNo plus the login fields.
            string url = SettingConfig.SystemConfigManager().GetPayServiceUrl() + "?cancelBidDocPayOrderNo";
            string postData = string.Format("&userName={0}&accessToken={1}&password={2}&orderNo={3}",
                username, accessToken, password, orderNo);
            string result;
            string msg;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, postData, out result, out msg))
            {
                //json解析
                try
                {
                    // True only when the service reports success. A refused cancel and a failed
                    // request both give false and are told apart by lInfo.
                    if (JsonResultPack.GetInstance(result).RetIsOk())
                    {
                        return true;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(result).Msg;
                        LogHelper.WriteLog(lInfo);
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    // A parse failure also gives false but leaves lInfo untouched, so the caller
                    // may see no reason text.
                    LogHelper.WriteLog("异常", ex);
                    return false;
                }
            }
            else
            {
                lInfo = msg;
                return false;
            }
        }

        /// <summary>
        /// 查询招标服务费信息
        /// </summary>
        /// <param name="username"></param>
        /// <param name="accessToken"></param>
        /// <param name="password"></param>
        /// <param name="username"></param>
        /// <param name="accessToken"></param>
        /// <param name="password"></param>
        /// <param name="tenderNo">项目编号</param>
        /// <param name="stageType">标段(包)类型 0: 标段 1:子包</param>
        /// <param name="tenderNoNumber">标段编号或子包编号</param>
        /// <param name="stageIds">标段Id列表,以逗号分隔</param>
        /// <param name="viewPayType"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public List<BidServicePayInfo> GetProjectBidServicePayInfo(string username, string accessToken, string password, string tenderNo, string stageType, string tenderNoNumber, string stageIds, string viewPayType ,ref string lInfo)
        {
            // Fetches service fee details; viewPayType is passed through unchanged under its own
            // key.
            string url = SettingConfig.SystemConfigManager().GetPayServiceUrl() + "?getProjectBidServicePayInfo";
            string postData = string.Format("&userName={0}&accessToken={1}&password={2}&tenderNo={3}&stageType={4}&tenderNoNumber={5}&stageIds={6}&viewPayType={7}",
                username, accessToken, password, tenderNo, stageType, tenderNoNumber, stageIds, viewPayType);
            string result;
            string msg;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, postData, out result, out msg))
            {
                //json解析
                try
                {
                    if (JsonResultPack.GetInstance(result).RetIsOk())
                    {
                        // Two data keys are read: the list itself and maximumLimit, which the
                        // reply holds once rather than per item.
                        string strlist = JsonResultPack.GetInstance(result).GetDataKeyValue("bidServicePayInfoList");
                        string strlist2 = JsonResultPack.GetInstance(result).GetDataKeyValue("maximumLimit");
                        List<BidServicePayInfo> bidServicePayInfoList = JsonResolveTool.Deserialize<List<BidServicePayInfo>>(strlist);
                        // The null and Count checks stop an empty or missing list from throwing on
                        // index 0. In that case maximumLimit is simply discarded.
                        if (bidServicePayInfoList != null && bidServicePayInfoList.Count > 0)
                        {
                            // Only the first item gets MaximumLimit. With three items returned,
                            // items 1 and 2 keep whatever the deserializer gave them, so readers
                            // must take the limit from element 0.
                            bidServicePayInfoList[0].MaximumLimit = strlist2;
                        }
                        lInfo = JsonResultPack.GetInstance(result).Msg;
                        return bidServicePayInfoList;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(result).Msg;
                        LogHelper.WriteLog(lInfo);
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
                lInfo = msg;
                return null;
            }
        }

        /// <summary>
        /// 组建此次招标服务费订单(生成订单编号)
        /// </summary>
        /// <param name="username">用户名</param>
        /// <param name="accessToken">登录令牌</param>
        /// <param name="password">密码</param>
        /// <param name="tenderNo">项目编号</param>
        /// <param name="stageType">标段(包)类型 0: 标段 1:子包</param>
        /// <param name="tenderNoNumber">标段编号或子包编号</param>
        /// <param name="payType">缴费类型 ht:合同保证金 cgzfbz:采购支付保证金</param>
        /// <param name="payMode">缴费渠道 1线下2线上</param>
        /// <param name="stageIds">标段Id列表,以逗号分隔</param>
        /// <param name="linker">联系人</param>
        /// <param name="linkTel">联系电话</param>
        /// <param name="orderNo">订单编号</param>
        /// <param name="invoiceId">Id</param>
        /// <param name="isMailInvoice">是否邮寄发票（1：是 0:否）</param>
        /// <param name="mailAddress">邮寄地址</param>
        /// <param name="recipient">收件人</param>
        /// <param name="recipientTel">收件人电话</param>
        /// <param name="bulletinId">所购买的招标文件公告Id</param>
        /// <param name="fileId">附件Id</param>
        /// <param name="mailboxUrl">邮箱地址</param>
        /// <param name="invoiceType">发票类型：0-纸质发票，1-电子发票</param>
        /// <param name="salesAgreementFileId">销售合同编号</param>
        /// <param name="lInfo"></param>
        /// <returns>订单编号</returns>
        public string CreateBidServicePayOrder(string username, string accessToken, string password, string tenderNo, string stageType, string tenderNoNumber, string payType, string payMode, string stageIds, string linker, string linkTel, string orderNo, string invoiceId, string isMailInvoice, string mailAddress, string recipient, string recipientTel, string bulletinId, string fileId, string mailboxUrl, string invoiceType, string salesAgreementFileId, ref string lInfo)
        {
            // Creates a service fee order; fileId goes out as attachmentFileId and payMode as
            // payModeId.
            string url = SettingConfig.SystemConfigManager().GetPayServiceUrl() + "?createBidServicePayOrder";
            // Unlike the bid document order, there is no postNeed key; the only mail flag sent is
            // isPostInvoice, and salesAgreementFileId is the last key.
            string postData = string.Format("&userName={0}&accessToken={1}&password={2}&tenderNo={3}&stageType={4}&tenderNoNumber={5}&payType={6}&stageIds={7}&linker={8}&linkTel={9}&orderNo={10}&payModeId={11}&invoiceId={12}&isPostInvoice={13}&mailAddress={14}&recipient={15}&recipientTel={16}&bulletinId={17}&attachmentFileId={18}&mailboxUrl={19}&invoiceType={20}&salesAgreementFileId={21}",
                username, accessToken, password, tenderNo, stageType, tenderNoNumber, payType, stageIds, linker, linkTel, orderNo,payMode,invoiceId,isMailInvoice,mailAddress,recipient,recipientTel,bulletinId,fileId,mailboxUrl,invoiceType,salesAgreementFileId);
            string result;
            string msg;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, postData, out result, out msg))
            {
                //json解析
                try
                {
                    if (JsonResultPack.GetInstance(result).RetIsOk())
                    {
                        // Returns the orderNo text from the reply; lInfo is untouched on success.
                        return JsonResultPack.GetInstance(result).GetDataKeyValue("orderNo");
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(result).Msg;
                        LogHelper.WriteLog(lInfo);
                        return "";
                    }
                }
                catch (Exception ex)
                {
                    // Logged only: returns the same empty string as every other failure, with
                    // lInfo unchanged.
                    LogHelper.WriteLog("异常", ex);
                    return "";
                }
            }
            else
            {
                lInfo = msg;
                return "";
            }
        }

        /// <summary>
        /// 创建交易服务费订单，网银支付时带上所选银行、账户类型与卡类型
        /// </summary>
        /// <returns>订单编号</returns>
        public string CreateBidServicePayOrder(string username, string accessToken, string password, string tenderNo, string stageType, string tenderNoNumber, string payType, string payMode, string stageIds, string linker, string linkTel, string orderNo, string invoiceId, string isMailInvoice, string mailAddress, string recipient, string recipientTel, string bulletinId, string fileId, string mailboxUrl, string invoiceType, string salesAgreementFileId, string bankCode, string accountType, string cardType, ref string lInfo)
        {
            // This overload adds three values, bankCode, accountType and cardType, as keys 22 to
            // 24 after salesAgreementFileId. The rest of the query matches the shorter overload
            // key for key.
            string url = SettingConfig.SystemConfigManager().GetPayServiceUrl() + "?createBidServicePayOrder";
            string postData = string.Format("&userName={0}&accessToken={1}&password={2}&tenderNo={3}&stageType={4}&tenderNoNumber={5}&payType={6}&stageIds={7}&linker={8}&linkTel={9}&orderNo={10}&payModeId={11}&invoiceId={12}&isPostInvoice={13}&mailAddress={14}&recipient={15}&recipientTel={16}&bulletinId={17}&attachmentFileId={18}&mailboxUrl={19}&invoiceType={20}&salesAgreementFileId={21}&bankCode={22}&accountType={23}&cardType={24}",
                username, accessToken, password, tenderNo, stageType, tenderNoNumber, payType, stageIds, linker, linkTel, orderNo, payMode, invoiceId, isMailInvoice, mailAddress, recipient, recipientTel, bulletinId, fileId, mailboxUrl, invoiceType, salesAgreementFileId, bankCode, accountType, cardType);
            // RequestResult performs the request, the status check and the logging. It returns the
            // raw reply only when RetIsOk passed, and otherwise has already set lInfo.
            string result = RequestResult(url, postData, ref lInfo);
            // A null from RequestResult becomes an empty string, matching how the shorter overload
            // reports failure. GetDataKeyValue here runs outside any try block, so an exception
            // from it reaches the caller.
            return result == null ? "" : JsonResultPack.GetInstance(result).GetDataKeyValue("orderNo");
        }

        /// <summary>
        /// 交易服务费按金额缴费
        /// </summary>
        /// <returns>是否缴费成功，失败原因在lInfo</returns>
        public bool BidServiceFeeAmountPay(string username, string accessToken, string password, string tenderNo, string stageType, string tenderNoNumber, string payType, string payMode, string stageIds, string linker, string linkTel, string orderNo, string invoiceId, string isMailInvoice, string mailAddress, string recipient, string recipientTel, string bulletinId, string fileId, string mailboxUrl, string invoiceType, string salesAgreementFileId, ref string lInfo)
        {
            // Pays a service fee by amount through a direct service call, using the
            // bidServiceFeeAmountPay action, rather than opening a page.
            string url = SettingConfig.SystemConfigManager().GetPayServiceUrl() + "?bidServiceFeeAmountPay";
            // The query is identical, key for key, to that of the shorter
            // CreateBidServicePayOrder; only the action differs.
            string postData = string.Format("&userName={0}&accessToken={1}&password={2}&tenderNo={3}&stageType={4}&tenderNoNumber={5}&payType={6}&stageIds={7}&linker={8}&linkTel={9}&orderNo={10}&payModeId={11}&invoiceId={12}&isPostInvoice={13}&mailAddress={14}&recipient={15}&recipientTel={16}&bulletinId={17}&attachmentFileId={18}&mailboxUrl={19}&invoiceType={20}&salesAgreementFileId={21}",
                username, accessToken, password, tenderNo, stageType, tenderNoNumber, payType, stageIds, linker, linkTel, orderNo, payMode, invoiceId, isMailInvoice, mailAddress, recipient, recipientTel, bulletinId, fileId, mailboxUrl, invoiceType, salesAgreementFileId);
            // Success is simply a non-null reply from RequestResult, and no data key is read. On
            // failure, lInfo already holds the reason.
            return RequestResult(url, postData, ref lInfo) != null;
        }

        /// <summary>
        /// 发出请求，返回成功的应答；请求失败或应答不成功时返回null，原因在lInfo
        /// </summary>
        private static string RequestResult(string url, string postData, ref string lInfo)
        {
            // Shared by the longer CreateBidServicePayOrder overload and BidServiceFeeAmountPay,
            // so the request, the status check and the error reporting live in one place.
            string result;
            string msg;
            // Early return on transport failure: the text from RequestString goes to lInfo, and
            // nothing is logged.
            if (!HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, postData, out result, out msg))
            {
                lInfo = msg;
                return null;
            }
            try
            {
                // A positive status returns the unparsed reply, so each caller can read its own
                // data keys.
                if (JsonResultPack.GetInstance(result).RetIsOk())
                {
                    return result;
                }
                // Reached only on refusal: lInfo gets the server message, which is also logged,
                // and control falls through to the final return null.
                lInfo = JsonResultPack.GetInstance(result).Msg;
                LogHelper.WriteLog(lInfo);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
                // Sets lInfo to ex.Message, which is shorter than the ex.ToString() used by the
                // submit methods. Every null return from this helper has therefore assigned lInfo.
                lInfo = ex.Message;
            }
            // Single exit shared by the refusal and exception paths.
            return null;
        }

        /// <summary>
        /// 提交招标服务费缴费凭证
        /// </summary>
        /// <param name="username">用户名</param>
        /// <param name="accessToken">登录令牌</param>
        /// <param name="password">密码</param>
        /// <param name="tenderNo">项目编号</param>
        /// <param name="stageType">标段(包)类型 0：标段 1:子包</param>
        /// <param name="tenderNoNumber">标段编号或子包编号</param>
        /// <param name="payType">缴费类型 ht:合同保证金 cgzfbz:采购支付保证金</param>
        /// <param name="stageIds">标段Id列表,以逗号分隔</param>
        /// <param name="linker">联系人</param>
        /// <param name="linkTel">联系电话</param>
        /// <param name="attachmentFileId">附件Id</param>
        /// <param name="invoiceId">Id</param>
        /// <param name="isMailInvoice">是否邮寄发票（1：是 0:否）</param>
        /// <param name="mailAddress">邮寄地址</param>
        /// <param name="recipient">收件人</param>
        /// <param name="recipientTel">收件人电话</param>
        /// <param name="bulletinId">所购买的招标文件公告Id</param>
        /// <param name="mailboxUrl">邮箱地址</param>
        /// <param name="invoiceType">发票类型：0-纸质发票，1-电子发票</param>
        /// <param name="salesAgreementFileId">销售合同编号</param>
        /// <param name="lInfo"></param>
        /// <returns>是否提交成功</returns>
        public bool SubmitBidServiceFeeEvidenceInfo(string username, string accessToken, string password, string tenderNo, string stageType, string tenderNoNumber, string payType, string stageIds, string linker, string linkTel, string attachmentFileId, string invoiceId,string isMailInvoice,string mailAddress,string recipient,string recipientTel,string bulletinId,string mailboxUrl,string invoiceType, string salesAgreementFileId,ref string lInfo)
        {
            // Submits a service fee certificate. attachmentFileId is sent under that same key
            // name, and no orderNo or payModeId is included.
            string url = SettingConfig.SystemConfigManager().GetPayServiceUrl() + "?submitBidServiceFeeCertificateInfo";
            string postData = string.Format("&userName={0}&accessToken={1}&password={2}&tenderNo={3}&stageType={4}&tenderNoNumber={5}&payType={6}&stageIds={7}&linker={8}&linkTel={9}&attachmentFileId={10}&invoiceId={11}&isPostInvoice={12}&mailAddress={13}&recipient={14}&recipientTel={15}&bulletinId={16}&mailboxUrl={17}&invoiceType={18}&salesAgreementFileId={19}",
                username, accessToken, password, tenderNo, stageType, tenderNoNumber, payType, stageIds, linker, linkTel, attachmentFileId, invoiceId, isMailInvoice, mailAddress, recipient, recipientTel, bulletinId, mailboxUrl, invoiceType, salesAgreementFileId);
            string result;
            string msg;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, postData, out result, out msg))
            {
                //json解析
                try
                {
                    // Success reads no data and leaves lInfo untouched.
                    if (JsonResultPack.GetInstance(result).RetIsOk())
                    {
                        return true;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(result).Msg;
                        LogHelper.WriteLog(lInfo);
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    // The full exception text from ToString goes into lInfo, as in
                    // SubmitBidDocFeeEvidenceInfo.
                    LogHelper.WriteLog("异常", ex);
                    lInfo = ex.ToString();
                    return false;
                }
            }
            else
            {
                lInfo = msg;
                return false;
            }
        }

        /// <summary>
        /// 订单缴费
        /// </summary>
        /// <param name="username">用户名</param>
        /// <param name="accessToken">登录令牌</param>
        /// <param name="password">密码</param>
        /// <param name="tenderNo">项目编号</param>
        /// <param name="stageType">标段(包)类型 0: 标段 1:子包</param>
        /// <param name="tenderNoNumber">标段编号或子包编号</param>
        /// <param name="payType">缴费类型 ht:合同保证金 cgzfbz:采购支付保证金</param>
        /// <param name="payModeId">缴费渠道 1线下2线上</param>
        /// <param name="stageIds">标段Id列表,以逗号分隔</param>
        /// <param name="linker">联系人</param>
        /// <param name="linkTel">联系电话</param>
        /// <param name="orderNo">订单编号</param>
        /// <param name="invoiceId">Id</param>
        /// <param name="isMailInvoice">是否邮寄发票（1：是 0:否）</param>
        /// <param name="mailAddress">邮寄地址</param>
        /// <param name="recipient">收件人</param>
        /// <param name="recipientTel">收件人电话</param>
        /// <param name="bulletinId">所购买的招标文件公告Id</param>
        /// <param name="fileId">附件Id</param>
        /// <param name="mailboxUrl">邮箱地址</param>
        /// <param name="invoiceType">发票类型：0-纸质发票，1-电子发票</param>
        public void PayBidServiceOrder(string username, string accessToken, string password, string tenderNo, string stageType, string tenderNoNumber, string payType, string payModeId, string stageIds, string linker, string linkTel, string orderNo,string invoiceId,string isMailInvoice,string mailAddress,string recipient,string recipientTel,string bulletinId,string fileId,string mailboxUrl,string invoiceType)
        {
            // Browser-based payment for a service fee order, the counterpart of PayOrder, using
            // the bidServiceFeePay action.
            string url = SettingConfig.SystemConfigManager().GetPayServiceUrl() + "?bidServiceFeePay";
            // Every value is escaped with EncodeQueryValue. The query has 21 keys, none of them
            // salesAgreementFileId, which the service fee order calls do send.
            string postData = string.Format("&userName={0}&accessToken={1}&password={2}&tenderNo={3}&stageType={4}&tenderNoNumber={5}&payType={6}&stageIds={7}&linker={8}&linkTel={9}&orderNo={10}&payModeId={11}&invoiceId={12}&isPostInvoice={13}&mailAddress={14}&recipient={15}&recipientTel={16}&bulletinId={17}&attachmentFileId={18}&mailboxUrl={19}&invoiceType={20}",
                EncodeQueryValue(username), EncodeQueryValue(accessToken), EncodeQueryValue(password), EncodeQueryValue(tenderNo), EncodeQueryValue(stageType), EncodeQueryValue(tenderNoNumber), EncodeQueryValue(payType), EncodeQueryValue(stageIds), EncodeQueryValue(linker), EncodeQueryValue(linkTel), EncodeQueryValue(orderNo), EncodeQueryValue(payModeId), EncodeQueryValue(invoiceId), EncodeQueryValue(isMailInvoice), EncodeQueryValue(mailAddress), EncodeQueryValue(recipient), EncodeQueryValue(recipientTel), EncodeQueryValue(bulletinId), EncodeQueryValue(fileId), EncodeQueryValue(mailboxUrl), EncodeQueryValue(invoiceType));
            try
            {
                // Launching the page is the whole result: the method returns nothing, and a launch
                // error is only shown in a modal message, not logged.
                Process.Start(url + postData);
            }
            catch (Exception e)
            { FrmMessage.ShowModal("打开支付页面失败！\r\n" + e.Message); }
            
        }

        /// <summary>
        /// Escapes one query value for PayOrder and PayBidServiceOrder. Null and empty both become
        /// an empty string, so 'key=' is still emitted and Uri.EscapeDataString never receives
        /// null.
        /// </summary>
        private static string EncodeQueryValue(string value)
        {
            // Uri.EscapeDataString percent-encodes reserved characters and UTF-8 encodes non-ASCII
            // text. For example, 'a b' becomes 'a%20b' and 'a=b' becomes 'a%3Db'.
            return string.IsNullOrEmpty(value) ? string.Empty : Uri.EscapeDataString(value);
        }

        /// <summary>
        /// 取消订单
        /// </summary>
        /// <param name="username">用户名</param>
        /// <param name="accessToken">登录令牌</param>
        /// <param name="password">密码</param>
        /// <param name="orderNo">订单编号</param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public bool CancelBidServicePayOrderNo(string username, string accessToken, string password, string orderNo,ref string lInfo)
        {
            // Cancels a service fee order. The request has the same shape as
            // CancelBidDocPayOrderNo but uses the cancelBidServicePayOrderNo action.
            string url = SettingConfig.SystemConfigManager().GetPayServiceUrl() + "?cancelBidServicePayOrderNo";
            string postData = string.Format("&userName={0}&accessToken={1}&password={2}&orderNo={3}",
                username, accessToken, password, orderNo);
            string result;
            string msg;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, postData, out result, out msg))
            {
                //json解析
                try
                {
                    // True only on a positive status, and lInfo is left alone in that case.
                    if (JsonResultPack.GetInstance(result).RetIsOk())
                    {
                        return true;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(result).Msg;
                        LogHelper.WriteLog(lInfo);
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    // A parse failure returns false without setting lInfo.
                    LogHelper.WriteLog("异常", ex);
                    return false;
                }
            }
            else
            {
                lInfo = msg;
                return false;
            }
        }

        /// <summary>
        /// 查询缴费订单信息
        /// </summary>
        /// <param name="username">用户名</param>
        /// <param name="accessToken">登录令牌</param>
        /// <param name="password">密码</param>
        /// <param name="orderNo">订单编号</param>
        /// <param name="stageType">标段(包)类型 0: 标段 1:子包</param>
        /// <param name="tenderNoNumber">标段编号或子包编号</param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public List<BidServicePayInfo> GetBidServicePayInfoByOrderNo(string username, string accessToken, string password, string orderNo, string tenderNoNumber, string stageType, ref string lInfo)
        {
            // Reads service fee payment records for one order, mirroring
            // GetBidDocPayInfoListByOrderNo, including the tenderNoNumber-before-stageType order.
            string url = SettingConfig.SystemConfigManager().GetPayServiceUrl() + "?getBidServicePayInfoByOrderNo";
            string postData = string.Format("&userName={0}&accessToken={1}&password={2}&orderNo={3}&tenderNoNumber={4}&stageType={5}",
                username, accessToken, password, orderNo, tenderNoNumber, stageType);
            string result;
            string msg;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, postData, out result, out msg))
            {
                //json解析
                try
                {
                    if (JsonResultPack.GetInstance(result).RetIsOk())
                    {
                        // Unlike GetProjectBidServicePayInfo, no maximumLimit is read here, so
                        // MaximumLimit on these items is only what the deserializer sets.
                        string strlist = JsonResultPack.GetInstance(result).GetDataKeyValue("bidServicePayInfoList");
                        List<BidServicePayInfo> bidServicePayInfoList = JsonResolveTool.Deserialize<List<BidServicePayInfo>>(strlist);
                        lInfo = JsonResultPack.GetInstance(result).Msg;
                        return bidServicePayInfoList;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(result).Msg;
                        LogHelper.WriteLog(lInfo);
                        return null;
                    }
                }
                catch (Exception ex)
                {
                    // A parse failure gives null, with lInfo as the caller passed it.
                    LogHelper.WriteLog("异常", ex);
                    return  null;
                }
            }
            else
            {
                lInfo = msg;
                return null;
            }
        }

        /// <summary>
        /// 获取缴纳凭证中的发票信息
        /// </summary>
        /// <param name="username">用户名</param>
        /// <param name="accessToken">登录令牌</param>
        /// <param name="password">密码</param>
        /// <param name="orderNo">订单编号</param>
        /// <param name="lInfo"></param>
        /// <param name="isInvoiceFileExist">是否存在电子发票1:有0:无</param>
        /// <returns></returns>
        public InvoiceInfo GetBidPayInvoiceInfoByOrderId(string username, string accessToken, string password, string orderNo, out string isInvoiceFileExist,ref string lInfo)
        {
            // Fetches invoice details for an order, plus a flag telling whether an electronic
            // invoice file exists.
            string url = SettingConfig.SystemConfigManager().GetPayServiceUrl() + "?getBidPayInvoiceInfoByOrderId";
            // The orderNo argument is sent under the key orderId.
            string postData = string.Format("&userName={0}&accessToken={1}&password={2}&orderId={3}",
                username, accessToken, password, orderNo);
            string result;
            string msg;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, postData, out result, out msg))
            {
                //json解析
                try
                {
                    if (JsonResultPack.GetInstance(result).RetIsOk())
                    {
                        string strlist = JsonResultPack.GetInstance(result).GetDataKeyValue("invoiceInfo");
                        // The invoice comes from the invoiceInfo key and is deserialized as a
                        // single InvoiceInfo, not a list.
                        InvoiceInfo invoiceInfo = JsonResolveTool.Deserialize<InvoiceInfo>(strlist);
                        lInfo = JsonResultPack.GetInstance(result).Msg;
                        // The flag is read from its own data key and passed back as raw text,
                        // documented as '1' when a file exists and '0' when not.
                        string isExist = JsonResultPack.GetInstance(result).GetDataKeyValue("isInvoiceFileExist");
                        isInvoiceFileExist = isExist;
                        return invoiceInfo;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(result).Msg;
                        LogHelper.WriteLog(lInfo);
                        // isInvoiceFileExist is an out parameter, so every exit path must assign
                        // it. The failure paths use an empty string, which lets a caller tell 'no
                        // answer' from '0'.
                        isInvoiceFileExist = "";
                        return null;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                    // Exception path: the flag is emptied and the exception logged, while lInfo is
                    // left unchanged.
                    isInvoiceFileExist = "";
                    return null;
                }
            }
            else
            {
                lInfo = msg;
                isInvoiceFileExist = "";
                return null;
            }
        }

        /// <summary>
        /// 获取电子发票附件下载的地址【用户】
        /// </summary>
        /// <param name="username">用户名</param>
        /// <param name="accessToken">登录令牌</param>
        /// <param name="password">密码</param>
        /// <param name="orderNo">订单编号</param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public string GetDownloadElecInvoiceUrlByOrderId(string username, string accessToken, string password, string orderNo, ref string lInfo)
        {
            // Requests the download address of an order's electronic invoice; orderNo again goes
            // out as orderId.
            string url = SettingConfig.SystemConfigManager().GetPayServiceUrl() + "?getDownloadElecInvoiceUrlByOrderId";
            string postData = string.Format("&userName={0}&accessToken={1}&password={2}&orderId={3}",
                username, accessToken, password, orderNo);
            string result;
            string msg;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, postData, out result, out msg))
            {
                //json解析
                try
                {
                    if (JsonResultPack.GetInstance(result).RetIsOk())
                    {
                        // The downloadUrl string is returned as received. lInfo is untouched on
                        // success, and an empty string marks any failure.
                        return JsonResultPack.GetInstance(result).GetDataKeyValue("downloadUrl");
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(result).Msg;
                        LogHelper.WriteLog(lInfo);
                        return "";
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                    return "";
                }
            }
            else
            {
                lInfo = msg;
                return "";
            }
        }
        /// <summary>
        /// 生成销售合同
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="accessToken"></param>
        /// <param name="password"></param>
        /// <param name="tenderNo"></param>
        /// <param name="stageType"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="stageIds"></param>
        /// <param name="packCodes"></param>
        /// <param name="bulletinId"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public string CreateSalesAgreement(string userName, string accessToken, string password, string tenderNo, string stageType
            ,string tenderNoNumber, string stageIds, string packCodes, string bulletinId, ref string lInfo)
        {
            // Asks the service to produce a sales agreement and returns its download address.
            string url = SettingConfig.SystemConfigManager().GetPayServiceUrl() + "?createSalesAgreement";
            // Unlike the order calls, this request carries packCodes and bulletinId and no
            // payType; null values are still sent as empty keys.
            string postData = string.Format("&userName={0}&accessToken={1}&password={2}&tenderNo={3}&stageType={4}&tenderNoNumber={5}&stageIds={6}&packCodes={7}&bulletinId={8}",
                userName, accessToken, password, tenderNo, stageType, tenderNoNumber, stageIds, packCodes, bulletinId);
            string result;
            string msg;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, postData, out result, out msg))
            {
                //json解析
                try
                {
                    if (JsonResultPack.GetInstance(result).RetIsOk())
                    {
                        // Only downloadUrl is read from the reply, so the caller gets the address
                        // and nothing else about the agreement.
                        string downloadUrl = JsonResultPack.GetInstance(result).GetDataKeyValue("downloadUrl");
                        return downloadUrl;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(result).Msg;
                        LogHelper.WriteLog(lInfo);
                        return "";
                    }
                }
                catch (Exception ex)
                {
                    // Parse failures return an empty string with lInfo unchanged.
                    LogHelper.WriteLog("异常", ex);
                    return "";
                }
            }
            else
            {
                lInfo = msg;
                return "";
            }
        }

        /// <summary>
        /// 获取销售合同
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="accessToken"></param>
        /// <param name="password"></param>
        /// <param name="orderId"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public string GetSalesAgreementByOrderId(string userName, string accessToken, string password, string orderId, ref string lInfo)
        {
            // Retrieves the address of an existing sales agreement by orderId, reading the same
            // downloadUrl key as CreateSalesAgreement.
            string url = SettingConfig.SystemConfigManager().GetPayServiceUrl() + "?getSalesAgreementByOrderId";
            string postData = string.Format("&userName={0}&accessToken={1}&password={2}&orderId={3}",
                userName, accessToken, password, orderId);
            string result;
            string msg;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, postData, out result, out msg))
            {
                //json解析
                try
                {
                    if (JsonResultPack.GetInstance(result).RetIsOk())
                    {
                        string downloadUrl = JsonResultPack.GetInstance(result).GetDataKeyValue("downloadUrl");
                        return downloadUrl;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(result).Msg;
                        LogHelper.WriteLog(lInfo);
                        return "";
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                    return "";
                }
            }
            else
            {
                lInfo = msg;
                return "";
            }
        }

        /// <summary>
        /// 获取投标保证金信息
        /// </summary>
        /// <param name="username">用户名</param>
        /// <param name="accessToken">登录令牌</param>
        /// <param name="password">密码</param>
        /// <param name="tenderNo">项目编号</param>
        /// <param name="stageType">标段(包)类型 0:标段 1:子包</param>
        /// <param name="tenderNoNumber">标段编号或子包编号</param>
        /// <param name="stageIds">标段Id列表, 逗号隔开</param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public List<BidCashDepositInfo> GetBidCashDepositInfoList(string username, string accessToken, string password, string tenderNo, string stageType, string tenderNoNumber, string stageIds, ref string lInfo)
        {
            // Lists bid cash deposit entries for the given stages.
            string url = SettingConfig.SystemConfigManager().GetPayServiceUrl() + "?getBidCashDepositInfoList";
            string postData = string.Format("&userName={0}&accessToken={1}&password={2}&tenderNo={3}&stageType={4}&tenderNoNumber={5}&stageIds={6}",
                username, accessToken, password, tenderNo, stageType, tenderNoNumber, stageIds);
            // The logged copy of the request repeats the URL and the identifying fields but leaves
            // out accessToken and password. It is written before the request, so it appears even
            // when the request fails.
            LogHelper.WriteLog("getBidCashDepositInfoList_URL:" + url + string.Format("&userName={0}&tenderNo={1}&stageType={2}&tenderNoNumber={3}&stageIds={4}",
                username, tenderNo, stageType, tenderNoNumber, stageIds));
            string result;
            string msg;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, postData, out result, out msg))
            {
                //json解析
                try
                {
                    if (JsonResultPack.GetInstance(result).RetIsOk())
                    {
                        // The list is read from bidCashDepositInfoList into BidCashDepositInfo
                        // items.
                        string strlist = JsonResultPack.GetInstance(result).GetDataKeyValue("bidCashDepositInfoList");
                        List<BidCashDepositInfo> bidCashDepositInfoList = JsonResolveTool.Deserialize<List<BidCashDepositInfo>>(strlist);
                        lInfo = JsonResultPack.GetInstance(result).Msg;
                        return bidCashDepositInfoList;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(result).Msg;
                        LogHelper.WriteLog(lInfo);
                        return null;
                    }
                }
                catch (Exception ex)
                {
                    // As in the other getters, a parse failure returns null with lInfo unchanged.
                    LogHelper.WriteLog("异常", ex);
                    return null;
                }
            }
            else
            {
                lInfo = msg;
                return null;
            }
        }

        /// <summary>
        /// 提交投标保证金缴纳凭证
        /// </summary>
        /// <param name="username">用户名</param>
        /// <param name="accessToken">登录令牌</param>
        /// <param name="password">密码</param>
        /// <param name="tenderNo">项目编号</param>
        /// <param name="stageType">标段(包)类型 0:标段 1:子包</param>
        /// <param name="tenderNoNumber">标段编号或子包编号</param>
        /// <param name="payType">缴费类型 tbbzj:投标保证金</param>
        /// <param name="stageId">标段Id</param>
        /// <param name="packCode">包编号</param>
        /// <param name="linker">联系人</param>
        /// <param name="linkTel">联系电话</param>
        /// <param name="bankName">开户行</param>
        /// <param name="payAccountName">付款账户名</param>
        /// <param name="payAccount">付款账户</param>
        /// <param name="attachmentFileId">附件Id</param>
        /// <param name="certHistoryFileId">历史凭证文件Id</param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public bool SubmitBidCashDepositCertificateInfo(string username, string accessToken, string password, string tenderNo, string stageType, string tenderNoNumber, string payType, string stageId, string packCode, string linker, string linkTel,
            string bankName, string payAccountName, string payAccount, string attachmentFileId, string certHistoryFileId, ref string lInfo)
        {
            // Submits a cash deposit certificate for a single stage, taking stageId and packCode
            // rather than a comma-separated list of stage ids.
            string url = SettingConfig.SystemConfigManager().GetPayServiceUrl() + "?submitBidCashDepositCertificateInfo";
            // attachmentFileId is sent under the key fileRelationId, while certHistoryFileId keeps
            // its own name.
            string postData = string.Format("&userName={0}&accessToken={1}&password={2}&tenderNo={3}&stageType={4}&tenderNoNumber={5}&payType={6}&stageId={7}&packCode={8}&linker={9}&linkTel={10}&bankName={11}&payAccountName={12}&payAccount={13}&fileRelationId={14}&certHistoryFileId={15}",
                username, accessToken, password, tenderNo, stageType, tenderNoNumber, payType, stageId, packCode, linker, linkTel, bankName, payAccountName, payAccount, attachmentFileId, certHistoryFileId);
            string result;
            string msg;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, postData, out result, out msg))
            {
                //json解析
                try
                {
                    // Success returns true and leaves lInfo untouched.
                    if (JsonResultPack.GetInstance(result).RetIsOk())
                    {
                        return true;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(result).Msg;
                        LogHelper.WriteLog(lInfo);
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                    // lInfo receives ex.ToString(), as in the other submit methods.
                    lInfo = ex.ToString();
                    return false;
                }
            }
            else
            {
                lInfo = msg;
                return false;
            }
        }

        /// <summary>
        /// 获取已缴纳凭证信息
        /// </summary>
        /// <param name="username"></param>
        /// <param name="accessToken"></param>
        /// <param name="password"></param>
        /// <param name="tenderNo"></param>
        /// <param name="stageType"></param>
        /// <param name="tenderNoNumber"></param>
        /// <param name="orderNumber"></param>
        /// <param name="stageId"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public PaidCashDepositInfo getMyCashDepositInfo(string username, string accessToken, string password, string tenderNo, string stageType, string tenderNoNumber, string orderNumber, string stageId, ref string lInfo)
        {
            // Fetches the paid deposit certificate for one stage.
            string url = SettingConfig.SystemConfigManager().GetPayServiceUrl() + "?getMyCashDepositInfo";
            // The key order differs from the other methods, starting with tenderNo, but each value
            // is still bound to its named key.
            string postData = string.Format("&tenderNo={0}&stageType={1}&userName={2}&accessToken={3}&password={4}&tenderNoNumber={5}&stageId={6}",
                tenderNo, stageType, username, accessToken, password, tenderNoNumber, stageId);
            string result;
            string msg;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, postData, out result, out msg))
            {
                // Logging happens only after RequestString succeeds, and the logged request leaves
                // out accessToken and password.
                LogHelper.WriteLog("获取缴纳凭证信息请求参数：getMyCashDepositInfo：" + url + string.Format("&tenderNo={0}&stageType={1}&userName={2}&tenderNoNumber={3}&stageId={4}",
                    tenderNo, stageType, username, tenderNoNumber, stageId));
                // The raw reply is logged in full before parsing, so its content is in the log
                // even when the status is not ok.
                LogHelper.WriteLog("获取缴纳凭证信息返回数据：getMyCashDepositInfo：" + result);
                //json解析
                try
                {
                    if (JsonResultPack.GetInstance(result).RetIsOk())
                    {
                        string strlist = JsonResultPack.GetInstance(result).GetDataKeyValue("paidCashDepositInfo");
                        // paidCashDepositInfo is deserialized as a single PaidCashDepositInfo
                        // object.
                        PaidCashDepositInfo paidCashDepositInfo = JsonResolveTool.Deserialize<PaidCashDepositInfo>(strlist);
                        lInfo = JsonResultPack.GetInstance(result).Msg;
                        return paidCashDepositInfo;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(result).Msg;
                        LogHelper.WriteLog(lInfo);
                        return null;
                    }
                }
                catch (Exception ex)
                {
                    // A parse failure gives null with lInfo unchanged.
                    LogHelper.WriteLog("异常", ex);
                    return null;
                }
            }
            else
            {
                lInfo = msg;
                return null;
            }
        }
    }
}
