/*
 * Calls a remote invoice service over HTTP to list, add and delete invoice records, and to list
 * the invoices of a virtual account. Each method builds a URL from a SettingConfig base plus an
 * action name, percent-encodes its arguments through Encode into an ampersand-joined parameter
 * string, and sends both with RequestString. The reply is wrapped by JsonResultPack. When it
 * reports failure, its Msg goes to lInfo and to the log, and the method returns null. On success
 * the list methods read the invoiceInfoLiteList data key, and the add and delete methods return
 * "0".
 */
using System;
using System.Collections.Generic;
using Comm.Library;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.HttpWebRequestUtils;
using WELRITEC.JsonHelper;
using WELRITEC.UserService;

namespace WELRITEC.UserService
{
    public class InvoiceLiteService : IInvoiceLiteService
    {
        /// <summary>
        /// Turns null into an empty string and percent-escapes everything else, so a value such as
        /// "a b&amp;c" becomes "a%20b%26c" and cannot break the &amp;name=value layout of the
        /// parameter string.
        /// </summary>
        private static string Encode(string value)
        {
            return value == null ? string.Empty : Uri.EscapeDataString(value);
        }
        /// <summary>
        /// 发票信息
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="accessToken"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public List<InvoiceInfoLite> GetInvoiceInfoList(string userName, string password, string accessToken, ref string lInfo)
        {
            string url = SettingConfig.SystemConfigManager().GetInvoiceLiteServiceUrl() + "?getInvoiceInfoList";
            // The three credential pairs go out as userName, accessToken, password, which differs
            // from the order of the method's own arguments.
            string param = string.Format("&userName={0}&accessToken={1}&password={2}", Encode(userName), Encode(accessToken), Encode(password));
            string messageBack;
            string errMsg;

            // RequestString reports a transport failure through its return value; messageBack is
            // parsed only when it returns true, and errMsg is used only when it returns false.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, param, out messageBack, out errMsg))
            {
                try
                {
                    // A reply that arrives but whose result flag is not OK is a refusal from the
                    // service: its message is handed back through lInfo and logged, and the caller
                    // gets null just as for a transport failure.
                    if (!JsonResultPack.GetInstance(messageBack).RetIsOk())
                    {
                        lInfo = JsonResultPack.GetInstance(messageBack).Msg;
                        LogHelper.WriteLog(lInfo);
                        return null;
                    }
                    var user = new List<InvoiceInfoLite>();
                    // The invoices sit as a JSON string under the invoiceInfoLiteList key of the
                    // reply data, which is then deserialized into the returned list.
                    var userInfoString = JsonResultPack.GetInstance(messageBack).GetDataKeyValue("invoiceInfoLiteList");
                    user = JsonResolveTool.Deserialize<List<InvoiceInfoLite>>(userInfoString);
                    return user;
                }
                catch (Exception e)
                {
                    // Any exception raised while reading or deserializing the reply is only
                    // logged; lInfo keeps whatever the caller passed in, so a null result with an
                    // unchanged lInfo points here.
                    LogHelper.WriteLog("异常", e);
                    return null;
                }
            }
            else
            {
                // A transport failure passes the request error text straight to the caller through
                // lInfo without writing it to the log.
                lInfo = errMsg;
                return null;
            }
        }

        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="accessToken"></param>
        /// <param name="invoiceType"></param>
        /// <param name="invoiceTitle"></param>
        /// <param name="invoiceTax"></param>
        /// <param name="invoiceCompanyAddr"></param>
        /// <param name="telephone"></param>
        /// <param name="invoiceBank"></param>
        /// <param name="invoiceBankAccount"></param>
        /// <param name="email"></param>
        /// <param name="mailingAddress"></param>
        /// <param name="contacts"></param>
        /// <param name="contactTelephone"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public string AddInvoice(string userName, string password, string accessToken, string invoiceType, string invoiceTitle, string invoiceTax,
            string invoiceCompanyAddr,string telephone, string invoiceBank,string invoiceBankAccount, string email,string mailingAddress, string contacts, string contactTelephone,ref string lInfo)
        {
            string url = SettingConfig.SystemConfigManager().GetInvoiceLiteServiceUrl() + "?addInvoice";
            // Fourteen name=value pairs are sent; invoiceType is the fourth argument but the last
            // placeholder, {13}, so adding a field means keeping the placeholders and the Encode
            // list in step.
            string param = string.Format(
                "&userName={0}&accessToken={1}&password={2}&invoiceTitle={3}&invoiceTax={4}&invoiceCompanyAddr={5}&telephone={6}" +
                "&invoiceBank={7}&invoiceBankAccount={8}&email={9}&mailingAddress={10}&contacts={11}&contactTelephone={12}&invoiceType={13}",
                Encode(userName), Encode(accessToken), Encode(password), Encode(invoiceTitle), Encode(invoiceTax), Encode(invoiceCompanyAddr), Encode(telephone), Encode(invoiceBank), Encode(invoiceBankAccount), Encode(email), Encode(mailingAddress),
                Encode(contacts), Encode(contactTelephone), Encode(invoiceType));
            string messageBack;
            string errMsg;

            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, param, out messageBack, out errMsg))
            {
                try
                {
                    if (!JsonResultPack.GetInstance(messageBack).RetIsOk())
                    {
                        lInfo = JsonResultPack.GetInstance(messageBack).Msg;
                        LogHelper.WriteLog(lInfo);
                        return null;
                    }
                    else
                    {
                        // Success carries no data back; the fixed string "0" marks it, while every
                        // failure path returns null, so callers should test for null rather than
                        // for a particular value.
                        return "0";
                    }                    
                }
                catch (Exception e)
                {
                    LogHelper.WriteLog("异常", e);
                    return null;
                }
            }
            else
            {
                lInfo = errMsg;
                return null;
            }
        }

        /// <summary>
        /// 删除发票信息
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="accesstoken"></param>
        /// <param name="lInfo"></param>
        /// <param name="invoiceId">发票id</param>
        /// <returns></returns>
        public string DeleteInvoice(string userName,string password,string accesstoken,string invoiceId,ref string lInfo)
        {
            string url = SettingConfig.SystemConfigManager().GetInvoiceLiteServiceUrl() + "?deleteInvoice";
            // The invoice to delete is named only by invoiceId, sent alongside the same three
            // credential pairs.
            string param = string.Format("&userName={0}&accessToken={1}&password={2}&invoiceId={3}", Encode(userName), Encode(accesstoken), Encode(password), Encode(invoiceId));
            string messageBack;
            string errMsg;

            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, param, out messageBack, out errMsg))
            {
                try
                {
                    if (!JsonResultPack.GetInstance(messageBack).RetIsOk())
                    {
                        lInfo = JsonResultPack.GetInstance(messageBack).Msg;
                        LogHelper.WriteLog(lInfo);
                        return null;
                    }
                    else
                    {
                        // As in AddInvoice, a successful delete returns "0" and any failure
                        // returns null.
                        return "0";
                    }
                }
                catch (Exception e)
                {
                    LogHelper.WriteLog("异常", e);
                    return null;
                }
            }
            else
            {
                lInfo = errMsg;
                return null;
            }
        }

        /// <summary>
        /// 获取发票申请
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="accesstoken"></param>
        /// <param name="virtualAccount"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public List<InvoiceInfoLite> GetVirtualAccountInvoiceInfoByVirtualAccount(string userName, string password, string accesstoken, string virtualAccount, ref string lInfo)
        {
            // Unlike the other three methods, this one takes its base URL from
            // GetProjectServiceUrl, so it reaches whatever endpoint that setting names.
            string url = SettingConfig.SystemConfigManager().GetProjectServiceUrl() + "?getVirtualAccountInvoiceInfoByVirtualAccount";
            string param = string.Format("&userName={0}&accessToken={1}&password={2}&virtualAccount={3}", Encode(userName), Encode(accesstoken), Encode(password), Encode(virtualAccount));
            string messageBack, errMsg;

            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, param, out messageBack, out errMsg))
            {
                try
                {
                    if (!JsonResultPack.GetInstance(messageBack).RetIsOk())
                    {
                        lInfo = JsonResultPack.GetInstance(messageBack).Msg;
                        LogHelper.WriteLog(lInfo);
                        return null;
                    }
                    var user = new List<InvoiceInfoLite>();
                    // The reply is read the same way as in GetInvoiceInfoList, from the
                    // invoiceInfoLiteList data key.
                    var userInfoString = JsonResultPack.GetInstance(messageBack).GetDataKeyValue("invoiceInfoLiteList");
                    user = JsonResolveTool.Deserialize<List<InvoiceInfoLite>>(userInfoString);
                    return user;
                }
                catch (Exception e)
                {
                    // As in the other methods, an exception here is logged and yields null without
                    // touching lInfo.
                    LogHelper.WriteLog("异常", e);
                    return null;
                }
            }
            else
            {
                lInfo = errMsg;
                return null;
            }
        }
    }
}
