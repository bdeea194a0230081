/*
 * Wraps three calls to a remote invoice HTTP service: listing invoices page by page, adding or
 * updating one, and deleting one by id. Each method joins the configured invoice service base URL
 * with a method path and formats its arguments into an ampersand-prefixed query-style string. It
 * then logs the URL and a masked copy of the parameters, and sends the request through
 * HttpWebRequestV2.RequestString. JsonResultPack judges the reply: success yields data or true,
 * while a failed result or a transport error puts a message into the ref lInfo, and an exception
 * inside the try block is logged and mapped to null or false. The class holds no state, so its
 * methods can be called in any order.
 */
using System;
using System.Collections.Generic;
using WELRITEC.BaseModel;
using Comm.Net.Base;
using Comm.Library.Log;
using WELRITEC.JsonHelper;
using Comm.Net.HttpWebRequestV2;
using WELRITEC.BaseLibrary;
using WELRITEC.InvoiceService.Model;
using Newtonsoft.Json.Linq;

namespace WELRITEC.InvoiceService
{
    /// <summary>
    /// 发票信息
    /// </summary>
    public class InvoiceService : IInvoiceService
    {
        /// <summary>
        /// 查询发票信息(列表信息)
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="accessToken"></param>
        /// <param name="auditStatus"></param>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <param name="invoiceType"></param>
        /// <param name="pageInfo"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public List<InvoiceInfo> GetInvoiceInfoList(string userName, string password, string accessToken, string auditStatus, string pageNo, string pageSize, string invoiceType, ref PageInfo pageInfo, ref string lInfo)
        {
            // The path getSupplierInvoiceList is appended to the configured base URL; the other
            // two methods differ only in this path and in the parameters they send.
            string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetInvoiceServiceUrl(), "getSupplierInvoiceList");
            // Values are inserted exactly as given and in this order; a null argument becomes an
            // empty value, e.g. auditStatus null with pageNo "1" gives "&auditStatus=&pageNo=1".
            string param = string.Format("&userName={0}&password={1}&accessToken={2}&auditStatus={3}&pageNo={4}&pageSize={5}&invoiceType={6}", userName, password, accessToken, auditStatus, pageNo, pageSize, invoiceType);
            // A separate string is built for the log with password and accessToken replaced by
            // ***, so the indices shift because those two arguments are left out.
            string logParam = string.Format("&userName={0}&password=***&accessToken=***&auditStatus={1}&pageNo={2}&pageSize={3}&invoiceType={4}", userName, auditStatus, pageNo, pageSize, invoiceType);
            LogHelper.WriteLog("获取发票信息列表URL:" + url);
            LogHelper.WriteLog("获取发票信息列表请求参数:" + logParam);
            // If the transport fails, RequestString returns false and errorMsg is handed back
            // through lInfo in the else branch; receiveContent is read only when this call
            // succeeds.
            if (HttpWebRequestV2.RequestString(url, param, out string receiveContent, out string errorMsg))
            {
                try
                {
                    LogHelper.WriteLog("获取发票信息列表返回结果:" + receiveContent);
                    // RetIsOk judges success from the service's own result envelope rather than
                    // from the transport outcome, so a reply that was delivered can still be
                    // treated as a failure here.
                    if (JsonResultPack.GetInstance(receiveContent).RetIsOk())
                    {
                        List<InvoiceInfo> myInvoiceInfos = new List<InvoiceInfo>();
                        string data = JsonResultPack.GetInstance(receiveContent).Data;
                        {
                            // pageInfo is filled field by field from the data object; it is passed
                            // by ref and not created here, so a null pageInfo throws, and the
                            // catch below then logs and returns null.
                            pageInfo.CurrentPage = JsonResultPack.GetInstance(receiveContent).GetDataKeyValue("current");
                            pageInfo.Pages = JsonResultPack.GetInstance(receiveContent).GetDataKeyValue("pages");
                            pageInfo.PageSize = JsonResultPack.GetInstance(receiveContent).GetDataKeyValue("size");
                            pageInfo.Total = JsonResultPack.GetInstance(receiveContent).GetDataKeyValue("total");
                            // records holds the JSON array of invoices as text, and Deserialize
                            // maps its keys onto InvoiceInfo through the JsonProperty names.
                            string records = JsonResultPack.GetInstance(receiveContent).GetDataKeyValue("records");
                            myInvoiceInfos = JsonResolveTool.Deserialize<List<InvoiceInfo>>(records);

                        }
                        // The caller receives the list and the filled pageInfo together; on this
                        // path lInfo keeps the value the caller passed in.
                        return myInvoiceInfos;
                    }
                    else
                    {
                        // Msg is the service's failure text, and the method returns null, so
                        // callers must check for null before using the list.
                        lInfo = JsonResultPack.GetInstance(receiveContent).Msg;
                        LogHelper.WriteLog("获取发票信息列表请求失败:" + lInfo);
                        return null;
                    }
                }
                catch (Exception ex)
                {
                    // Parsing and deserialization errors land here and are logged with the
                    // exception; the caller sees only a null result.
                    LogHelper.WriteLog("异常", ex);
                    return null;
                }
            }
            else
            {
                lInfo = errorMsg;
                return null;
            }
        }

        /// <summary>
        /// 修改发票信息 或 新增 发票
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="accessToken"></param>
        /// <param name="invoiceInfo"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public bool AddOrUpdateInvoiceInfo(string userName, string accessToken, InvoiceInfo invoiceInfo, ref string lInfo)
        {
            // One endpoint covers both add and update; this method sends InvoiceId as id and
            // leaves the choice between adding and updating to the service.
            string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetInvoiceServiceUrl(), "addOrUpdateSupplierInvoiceInfo");
            // Fifteen values are placed by position (indices 0 to 14), so a field added to the
            // format needs a matching argument in the same slot; these names are spelled
            // separately from the JsonProperty names of InvoiceInfo, e.g. bankname here versus
            // bankName there.
            string param = string.Format("&id={0}&departName={1}&invoiceType={2}&invoiceTitle={3}&taxpayerIdentificationNumber={4}&bankname={5}&bankaccount={6}&taxpayertel={7}&taxpayeraddr={8}&consigneeName={9}&consigneeAddress={10}&consigneeMobileNum={11}&consigneeEmail={12}&userName={13}&accessToken={14}",
                invoiceInfo.InvoiceId, invoiceInfo.DepartName, invoiceInfo.InvoiceType, invoiceInfo.InvoiceTitle, invoiceInfo.TaxNo,invoiceInfo.BankName,invoiceInfo.BankAccount,
                invoiceInfo.TaxPayerTel, invoiceInfo.TaxPayerAddr, invoiceInfo.ConsigneeName, invoiceInfo.ConsigneeAddress, invoiceInfo.ConsigneeMobilenum, invoiceInfo.ConsigneeEmail, userName, accessToken);

            LogHelper.WriteLog("添加发票信息:" + url);
            // The token is masked by replacing the exact "&accessToken=value" text; every other
            // field, including the bank account, is logged as sent.
            LogHelper.WriteLog("添加发票信息:" + param.Replace("&accessToken=" + accessToken, "&accessToken=***"));
            if (HttpWebRequestV2.RequestString(url, param, out string receiveContent, out string errorMsg))
            {
                try
                {
                    LogHelper.WriteLog("修改发票信息返回结果:" + receiveContent);
                    if (JsonResultPack.GetInstance(receiveContent).RetIsOk())
                    {
                        // Unlike the delete call, a successful add or update also passes the
                        // service message back through lInfo.
                        lInfo = JsonResultPack.GetInstance(receiveContent).Msg;
                        return true;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(receiveContent).Msg;
                        LogHelper.WriteLog("修改发票信息请求失败:" + lInfo);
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
                lInfo = errorMsg;
                return false;
            }
        }

        /// <summary>
        /// 删除发票
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="accessToken"></param>
        /// <param name="Id"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public bool DeleteInvoiceInfo(string userName, string accessToken, string Id, ref string lInfo)
        {
            string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetInvoiceServiceUrl(), "deleteInvoiceByInvoiceId");
            // Id is sent as invoiceId without any check, so an empty or null Id still produces a
            // request.
            string param = string.Format("&invoiceId={0}&userName={1}&accessToken={2}", Id, userName,accessToken);
            LogHelper.WriteLog("删除发票信息:" + url);
            LogHelper.WriteLog("删除发票信息:" + string.Format("&invoiceId={0}&userName={1}&accessToken=***", Id, userName));
            if (HttpWebRequestV2.RequestString(url, param, out string receiveContent, out string errorMsg))
            {
                try
                {
                    LogHelper.WriteLog("删除发票信息返回结果:" + receiveContent);
                    if (JsonResultPack.GetInstance(receiveContent).RetIsOk())
                    {
                        // Success leaves lInfo unchanged.
                        return true;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(receiveContent).Msg;
                        LogHelper.WriteLog("删除发票信息请求失败:" + lInfo);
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
                lInfo = errorMsg;
                return false;
            }
        }
    }
}
