/*
 * Posts a parameter string to a URL through HttpWebRequestV2 and reads the reply with
 * JsonResultPack, logging the URL, parameters and raw reply under the caller's applyInfo label.
 * Both methods follow one flow: a transport failure or non-ok reply returns false with a message
 * in info, and an exception while reading the reply returns false.
 */
using System;

using Comm.Library.Log;
using Comm.Net.HttpWebRequestV2;
using WELRITEC.JsonHelper;



namespace WELRITEC.ApplyInfoService
{
    public class ApplyService
    {
        /// <summary>
        /// Returns true only when the request goes through and RetIsOk holds; info is not written
        /// on that path.
        /// </summary>
        public static bool ApplyInfo(string url, string param, string applyInfo, ref string info, ref string fileId)
        {
            string reqUrl = url;
            string reqParam = param;

            LogHelper.WriteLog(applyInfo + "-请求Url:" + reqUrl);
            LogHelper.WriteLog(applyInfo + "-请求参数:" + reqParam);

            string retResult;
            string reqErrMsg;
            // A transport failure is not logged here; the caller sees it only through reqErrMsg,
            // which is copied into info below.
            if (HttpWebRequestV2.RequestString(reqUrl, reqParam, out retResult, out reqErrMsg))
            {
                LogHelper.WriteLog( applyInfo + "-返回结果:" + retResult);

                try
                {
                    if (JsonResultPack.GetInstance(retResult).RetIsOk())
                    {
                        // On any false return, fileId keeps the value the caller passed in.
                        fileId = JsonResultPack.GetInstance(retResult).GetDataKeyValue("fileId");  //获取返回fileId

                        LogHelper.WriteLog( applyInfo + "-完成:");

                        return true;
                    }
                    else
                    {
                        info = JsonResultPack.GetInstance(retResult).Msg;

                        LogHelper.WriteLog(applyInfo + "-请求失败:" + info);

                        return false;
                    }
                }
                catch (Exception ex)
                {
                    // Info and fileId stay as the caller passed them, so a false result here may
                    // come with an empty or stale info.
                    LogHelper.WriteLog("异常", ex);
                    return false;
                }
            }
            else
            {
                info = reqErrMsg;
                return false;
            }
        }

        /// <summary>
        /// Same flow as ApplyInfo, but nothing is read from a successful reply.
        /// </summary>
        public static bool SubmitInfo(string url, string param, string applyInfo, ref string info)
        {
            string reqUrl = url;
            string reqParam = param;

            LogHelper.WriteLog(applyInfo + "-请求Url:" + reqUrl);
            LogHelper.WriteLog(applyInfo + "-请求参数:" + reqParam);

            string retResult;
            string reqErrMsg;
            if (HttpWebRequestV2.RequestString(reqUrl, reqParam, out retResult, out reqErrMsg))
            {
                LogHelper.WriteLog( applyInfo + "-返回结果:" + retResult);

                try
                {
                    if (JsonResultPack.GetInstance(retResult).RetIsOk())
                    {
                        return true;
                    }
                    else
                    {
                        info = JsonResultPack.GetInstance(retResult).Msg;

                        LogHelper.WriteLog(applyInfo + "-请求失败:" + info);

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
                info = reqErrMsg;
                return false;
            }
        }
    }
}
