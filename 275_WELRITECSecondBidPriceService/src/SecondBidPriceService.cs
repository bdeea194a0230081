/*
 * Calls a remote multi-round bid price endpoint, whose base URL comes from system settings, either
 * to fetch a user's bid price items or to confirm uploaded files. Each call escapes its arguments
 * with EscapeParam, sends them with RequestString, and reads the JSON reply through JsonResultPack
 * and its status check. Results come back as the return value, while messages and errors come back
 * in the ref string. SecondBidPriceServiceFactory builds the same service class by reflection from
 * its full type name.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using WELRITEC.HttpWebRequestUtils;
using WELRITEC.JsonHelper;
using WELRITEC.SecondBidPriceService.Model;
using Comm.Library;
namespace WELRITEC.SecondBidPriceService
{
    /// <summary>
    /// 清标服务实例工厂
    /// </summary>
    public class SecondBidPriceServiceFactory
    {
        /// <summary>
        /// 创建清标信息服务
        /// </summary>
        /// <returns></returns>
        public static ISecondBidPriceService GetSweepCodeService()
        {
            // CreateInstance looks the class up by its full name string, so renaming
            // SecondBidPriceService or moving it to another namespace makes CreateInstance return
            // null, and this method then returns null too.
            return (ISecondBidPriceService)Assembly.GetExecutingAssembly().CreateInstance("WELRITEC.SecondBidPriceService.SecondBidPriceService");
        }
    }

    /// <summary>
    /// 获取清标列表的API服务
    /// </summary>
    public class SecondBidPriceService : ISecondBidPriceService
    {
        /// <summary>
        /// 获取多轮报价项目列表
        /// </summary>
        /// <param name="tenderNoNumber"></param>
        /// <param name="tenderNo"></param>
        /// <param name="packCode"></param>
        /// <param name="stageType"></param>
        /// <param name="stageId"></param>
        /// <param name="userName"></param>
        /// <param name="accessToken"></param>
        /// <param name="password"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public List<Model.SecondBidPriceItem> GetUserSecondBidPriceList(string tenderNoNumber, string tenderNo, string packCode, string stageType, string stageId, string userName, string accessToken, string password, ref string lInfo)
        {
            // The action name is the only item after the question mark, and every pair in reqParam
            // starts with an ampersand.
            string strUrl = BaseLibrary.SettingConfig.SystemConfigManager().GetsecondBidPriceUrl() + "?getUserSecondBidPriceList";
            string reqParam = "&userName={0}&accessToken={1}&password={2}&tenderNoNumber={3}&tenderNo={4}&packCode={5}&stageType={6}&stageId={7}";

            // Values are escaped before going into the query, so a value holding "&" or "=" stays
            // one parameter.
            reqParam = string.Format(reqParam, EscapeParam(userName), EscapeParam(accessToken), EscapeParam(password),
                EscapeParam(tenderNoNumber), EscapeParam(tenderNo), EscapeParam(packCode), EscapeParam(stageType), EscapeParam(stageId));

            string strResponse;
            string strErrInfo;
            // A true result only means the request went through. The JSON status checked below
            // decides success, and a false result leaves the reason in strErrInfo.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(strUrl, reqParam, out strResponse, out strErrInfo))
            {
                try
                {
                    // Each GetInstance call parses strResponse again. Every failure path below
                    // returns null, so callers must read lInfo to tell server errors, malformed
                    // replies and connection failures apart.
                    if (JsonResultPack.GetInstance(strResponse).RetIsOk())
                    {//如果请求成功
                        // The list arrives as the string value of the secondBidPriceList data key
                        // and is then deserialized into items.
                        string resultStr = JsonResultPack.GetInstance(strResponse).GetDataKeyValue("secondBidPriceList");
                        List<WELRITEC.SecondBidPriceService.Model.SecondBidPriceItem> lstCheckRegistItem =
                            JsonResolveTool.Deserialize<List<WELRITEC.SecondBidPriceService.Model.SecondBidPriceItem>>(resultStr);
                        lInfo = JsonResultPack.GetInstance(strResponse).Msg;
                        return lstCheckRegistItem;
                    }
                    else
                    {//如果返回为错误的信息
                        lInfo = JsonResultPack.GetInstance(strResponse).Msg;
                        LogHelper.WriteLog(lInfo);
                        return null;
                    }
                }
                catch (Exception err)
                {
                    // A malformed reply lands here, and lInfo carries the exception message.
                    lInfo = err.Message;
                    LogHelper.WriteLog("获取用户多轮报价列表异常", err);
                    return null;
                }
            }
            else
            {//如果连接错误
                // Unlike the two branches above, a connection failure is not written to the log
                // here.
                lInfo = strErrInfo;
                return null;
            }
        }

        /// <summary>
        /// 确认多轮报价文件
        /// </summary>
        /// <param name="tenderNoNumber"></param>
        /// <param name="tenderNo"></param>
        /// <param name="packCode"></param>
        /// <param name="stageType"></param>
        /// <param name="stageId"></param>
        /// <param name="offerTimes"></param>
        /// <param name="userName"></param>
        /// <param name="accessToken"></param>
        /// <param name="password"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public bool ConfirmSecondBidPriceFiles(string tenderNoNumber, string tenderNo, string packCode, string stageType, string stageId, string offerTimes, string userName, string accessToken, string password, ref string lInfo)
        {
            string strUrl = BaseLibrary.SettingConfig.SystemConfigManager().GetsecondBidPriceUrl() + "?confirmSecondBidPriceFiles";
            string reqParam = "&userName={0}&accessToken={1}&password={2}&tenderNoNumber={3}&tenderNo={4}&packCode={5}&stageType={6}&stageId={7}&offerTimes={8}";

            reqParam = string.Format(reqParam, EscapeParam(userName), EscapeParam(accessToken), EscapeParam(password),
                EscapeParam(tenderNoNumber), EscapeParam(tenderNo), EscapeParam(packCode), EscapeParam(stageType), EscapeParam(stageId), EscapeParam(offerTimes));

            string strResponse;
            // This blank value is replaced straight away by the out argument of RequestString, so
            // after a transport failure lInfo holds its error text.
            lInfo = "";

            // Only the URL is logged, and before sending; the query string that carries the
            // password is left out.
            LogHelper.WriteLog("确认多轮报价文件上传成功:" + strUrl);

            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(strUrl, reqParam, out strResponse, out lInfo))
            {
                try
                {
                    if (JsonResultPack.GetInstance(strResponse).RetIsOk())
                    {//如果请求成功
                        return true;
                    }
                    else
                    {
                        LogHelper.WriteLog(strResponse);
                        // The server message replaces the RequestString text, and control then
                        // falls through to the final false return.
                        lInfo = JsonResultPack.GetInstance(strResponse).Msg;
                    }
                }
                catch (Exception err)
                {
                    // Here lInfo keeps whatever RequestString put in it, unlike the list method,
                    // which stores the exception message.
                    LogHelper.WriteLog("确认多轮报价失败", err);
                    return false;
                }
            }
            return false;
        }

        private static string EscapeParam(string value)
        {
            // A null argument becomes an empty value rather than being dropped, so its pair still
            // appears in the query; for example, "a&b" is sent as "a%26b".
            return value == null ? "" : Uri.EscapeDataString(value);
        }

    }
}
