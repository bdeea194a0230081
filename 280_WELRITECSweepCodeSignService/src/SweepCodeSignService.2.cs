/*
 * Fetches signing data from a remote service: each call posts a form body to the configured URL
 * with an action name appended as a query string. It logs the request, then reads the JSON reply
 * through JsonResultPack, checking its result flag before taking data or Msg. SetServiceUrl must
 * run first, since both requests build on the stored URL.
 */
using WELRITEC.HttpWebRequestUtils;
using WELRITEC.JsonHelper;
using WELRITEC.SweepCodeSignService.Model;
using System.Collections.Generic;
using Comm.Library;

namespace WELRITEC.SweepCodeSignService
{
    public class SweepCodeSignService : ISweepCodeSignService
    {
        /// <summary>
        /// Set only by SetServiceUrl; each request appends "?" plus an action name to it.
        /// </summary>
        string _serviceUrl;

        /// <summary>
        /// Returns the parsed list on success; returns null if the transport fails or the reply is
        /// not ok. lInfo then carries the transport error or the server's Msg.
        /// </summary>
        public List<SignPicInfo> GetSignaturePicInfo(string userName, string accessToken, string password, out string lInfo)
        {
            List<SignPicInfo> signPicInfos = new List<SignPicInfo>();
            string dRequestUrl = this._serviceUrl + "?getSignaturePicInfo";
            // User name and password are URL-encoded before being joined into the form body.
            string dPostData = string.Format("&userName={0}&password={1}&accessToken={2}", System.Uri.EscapeDataString(userName ?? ""), System.Uri.EscapeDataString(password ?? ""), accessToken);
            lInfo = "";
            LogHelper.WriteLog("获取要签章的图片信息:" + dRequestUrl + "&userName=" + userName);
            string dJsonTxt;
            // When the request itself fails, lInfo keeps whatever RequestString wrote and no reply
            // is parsed.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(dRequestUrl, dPostData, out dJsonTxt, out lInfo))
            {
                LogHelper.WriteLog("获取要签章的图片信息完成解析数据:" + dJsonTxt);

                if (JsonResultPack.GetInstance(dJsonTxt).RetIsOk())
                {
                    // The list comes from the "picInfos" entry of the reply's data.
                    string dDataTxt = JsonResultPack.GetInstance(dJsonTxt).GetDataKeyValue("picInfos");
                    signPicInfos = JsonResolveTool.Deserialize<List<SignPicInfo>>(dDataTxt);
                    lInfo = JsonResultPack.GetInstance(dJsonTxt).Msg;
                    return signPicInfos;
                }
                else
                {
                    lInfo = JsonResultPack.GetInstance(dJsonTxt).Msg;
                    LogHelper.WriteLog("获取要签章的图片信息失败" + lInfo);
                    return null;
                }
            }
            else return null;

        }


        /// <summary>
        /// Returns true only when the reply is ok and carries a non-empty signatureSignVal.
        /// </summary>
        public bool GetSignatureBaseInfo(string userName, string accessToken, string password, string TId, out string signatureSignVal, out string lInfo)
        {
            // With no URL configured, no request is sent and both outputs are null rather than
            // empty.
            if (string.IsNullOrEmpty(this._serviceUrl))
            {
                signatureSignVal = null;
                lInfo = null;
                return false;
            }
            string dRequestUrl = this._serviceUrl + "?getSignatureBaseInfo";
            string dPostData = string.Format("&userName={0}&password={1}&accessToken={2}&TId={3}", System.Uri.EscapeDataString(userName ?? ""), System.Uri.EscapeDataString(password ?? ""), accessToken, TId);
            signatureSignVal = "";
            lInfo = "";

            LogHelper.WriteLog("获取要签章的签名数据地址:" + dRequestUrl + "&userName=" + userName + "&TId=" + TId);
            string dJsonTxt;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(dRequestUrl, dPostData, out dJsonTxt, out lInfo))
            {
                LogHelper.WriteLog("获取要签章的签名数据 解析数据:" + dJsonTxt);

                if (JsonResultPack.GetInstance(dJsonTxt).RetIsOk())
                {
                    string dDataTxt = JsonResultPack.GetInstance(dJsonTxt).Data;
                    var dDict = JsonResolveTool.Deserialize<Dictionary<string, string>>(dDataTxt);
                    // If the data lacks a "signatureSignVal" key, signatureSignVal stays "" and
                    // the call returns false, even though lInfo gets the server's Msg.
                    if (dDict.ContainsKey("signatureSignVal"))
                    {
                        signatureSignVal = JsonResultPack.GetInstance(dJsonTxt).GetDataKeyValue("signatureSignVal");
                    }
                    lInfo = JsonResultPack.GetInstance(dJsonTxt).Msg;
                    if (!string.IsNullOrEmpty(signatureSignVal))
                    {
                        return true;
                    }
                }
                else
                {
                    LogHelper.WriteLog("获取要签章的签名数据失败:" + dJsonTxt);
                    lInfo = JsonResultPack.GetInstance(dJsonTxt).Msg;
                }
            }
            // Reached on transport failure, a non-ok reply, or an empty signature value.
            return false;
        }

        /// <summary>
        /// Must be called before either request method.
        /// </summary>
        public void SetServiceUrl(string serviceUrl)
        {
            this._serviceUrl = serviceUrl;
        }
    }
}
