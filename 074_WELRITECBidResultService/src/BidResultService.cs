using Comm.Library;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.BidResultService.Model;
using WELRITEC.HttpWebRequestUtils;
using WELRITEC.JsonHelper;
using System;
using System.Collections.Generic;

namespace WELRITEC.BidResultService
{
    /// <summary>
    /// 中标结果通知书接口
    /// </summary>
    internal class BidResultService : IBidResultService
    {
        /// <summary>
        /// 中标结果通知书接口
        /// </summary>
        public List<BidNoticeInfo> GetBidResultInfoList(string username, string accessToken, string password, string tenderNo, string stageType, string tenderNoNumber, string stageId, ref string lInfo)
        {
            // The method name rides in the query string, so the form body begins with '&' and
            // carries only the parameters.
            string url = SettingConfig.SystemConfigManager().GetBidNoticeServiceUrl() + "?getBidNoticeInfoList"; // 方法名

            string parmStr = "&userName={0}&accessToken={1}&password={2}&tenderNo={3}&stageType={4}&tenderNoNumber={5}&stageId={6}";

            // Values are URL-encoded so that '&' or '=' inside a value stays within its own field;
            // accessToken is not, as the transport also sends it as the X-AUTH-TOKEN header.
            string postStr = string.Format(parmStr, EncodeFormValue(username), accessToken, EncodeFormValue(password), EncodeFormValue(tenderNo), EncodeFormValue(stageType), EncodeFormValue(tenderNoNumber), EncodeFormValue(stageId));

            string retString = "";

            // On transport failure lInfo holds whatever RequestString set and null is returned
            // without parsing.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, postStr, out retString, out lInfo))
            {
                
                try
                {

                    JsonResultPack infoPack = JsonResultPack.GetInstance(retString);
                    if (infoPack.RetIsOk())
                    {

                        //准备返回的参数
                        string target = infoPack.GetDataKeyValue("bidNoticeInfoList");
                        
                        // Only the "bidNoticeInfoList" data key is read; other data keys in the
                        // reply are ignored.
                        List<BidNoticeInfo> bidNoticeInfoListObj = JsonResolveTool.Deserialize<List<BidNoticeInfo>>(target);

                       

                        // On success lInfo is replaced with the server message, overwriting any
                        // transport message.
                        lInfo = infoPack.Msg;
                        return bidNoticeInfoListObj;

                    }
                    else
                    {
                        // On a not-ok reply the server message goes both to the caller and to the
                        // log, and null is returned.
                        lInfo = infoPack.Msg;
                        LogHelper.WriteLog(lInfo);
                    }

                }
                catch (Exception e)
                {
                    // Parse or deserialize errors are logged; lInfo carries the error message and
                    // the caller gets null.
                    lInfo = e.Message;
                    LogHelper.WriteLog("异常", e);
                }


            }

            return null;
        }

        private static string EncodeFormValue(string value)
        {
            return value == null ? "" : Uri.EscapeDataString(value);
        }

    }
}
