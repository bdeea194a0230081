/*
 * Calls three HTTP endpoints of a remote signing service and turns their JSON replies into
 * results. Each method adds an endpoint name to the address from SetServiceUrl, posts a form-style
 * body that starts with '&', and logs the request with the access token masked. It then checks the
 * reply's status through JsonResultPack before reading its data. Failures return null or false and
 * leave a message in lInfo. The factory creates a fresh instance for each call, so each one needs
 * SetServiceUrl first.
 */
using System.Collections.Generic;
using System.Reflection;
using Comm.Library.Log;
using Comm.Net.HttpWebRequestV2;
using WELRITEC.JsonHelper;
using WELRITEC.QRCodePDFService.Model;

namespace WELRITEC.QRCodePDFService
{
    public class QRCodePDFService : IQRCodePDFService
    {
        /// <summary>
        /// Joined to the endpoint name with no separator added, so the value must already end with
        /// the separator, for example '/'.
        /// </summary>
        private string _serviceUrl;

        public void SetServiceUrl(string serviceUrl)
        {
            _serviceUrl = serviceUrl;
        }

        /// <summary>
        /// 获取签章图片信息
        /// </summary>
        public List<SignImage> GetSignaturePicListInfo(string userName, string accessToken, string certId, out string lInfo)
        {
            var url = _serviceUrl + "getCertSignImages";
            var jsonPost = string.Format("&userName={0}&accessToken={1}&certId={2}", userName, accessToken, certId);
            lInfo = "";
            // The log repeats the body with the token replaced by ***, so the real token is not
            // written to the log.
            LogHelper.WriteLog("getCertSignImages_url:" + url + string.Format("&userName={0}&accessToken={1}&certId={2}", userName, "***", certId));
            string result;
            // If the request itself fails, lInfo keeps what RequestString reported and null is
            // returned.
            if (HttpWebRequestV2.RequestString(url, jsonPost, out result, out lInfo))
            {
                if (JsonResultPack.GetInstance(result).RetIsOk())
                {
                    // A successful reply with no signImages key also returns null, the same value
                    // as a failure.
                    List<SignImage> signImageList = null;
                    string dataJson = JsonResultPack.GetInstance(result).GetDataKeyValue("signImages");
                    if (dataJson != null)
                        signImageList = JsonResolveTool.Deserialize<List<SignImage>>(dataJson);
                    return signImageList;
                }
                else
                {
                    lInfo = JsonResultPack.GetInstance(result).Msg;
                    LogHelper.WriteLog("获取要签章的图片信息失败" + lInfo);
                }
            }
            return null;
        }

        /// <summary>
        /// 获取要签章的签名数据
        /// </summary>
        public bool GetSignatureBaseInfo(string userName, string accessToken, string TId, out string signatureSignVal, out string lInfo)
        {
            var url = _serviceUrl + "getSignatureBaseInfo";
            var jsonPost = string.Format("&userName={0}&accessToken={1}&TId={2}", userName, accessToken, TId);
            // Both outputs start empty, so every return path leaves them set.
            signatureSignVal = "";
            lInfo = "";
            LogHelper.WriteLog("获取要签章的签名数据地址:" + url + string.Format("&userName={0}&accessToken={1}&TId={2}", userName, "***", TId));
            string result;
            if (HttpWebRequestV2.RequestString(url, jsonPost, out result, out lInfo))
            {
                LogHelper.WriteLog("获取要签章的签名数据 解析数据:" + result);
                if (JsonResultPack.GetInstance(result).RetIsOk())
                {
                    var data = JsonResultPack.GetInstance(result).Data;
                    var reData = JsonResolveTool.Deserialize<Dictionary<string, string>>(data);
                    // The key is first checked in the data parsed as a dictionary, then read again
                    // through GetDataKeyValue. If the key is absent, signatureSignVal stays empty.
                    if (reData.ContainsKey("signatureSignVal"))
                    {
                        signatureSignVal = JsonResultPack.GetInstance(result).GetDataKeyValue("signatureSignVal");
                    }
                    lInfo = JsonResultPack.GetInstance(result).Msg;

                    // Returns true only for a non-empty value. A successful reply whose
                    // signatureSignVal is missing or empty still returns false, with lInfo holding
                    // the server message.
                    if (!string.IsNullOrEmpty(signatureSignVal))
                    {
                        return true;
                    }
                }
                else
                {
                    LogHelper.WriteLog("获取要签章的签名数据失败:" + result);
                    lInfo = JsonResultPack.GetInstance(result).Msg;
                }
            }
            return false;
        }
        /// <summary>
        /// 获取是否已扫码(服务端)默认加签
        /// </summary>
        public bool GetQRCodeIsScaned(string userName, string accessToken, string orgCode, string IdNumber, string TId, string actionType, out string lInfo)
        {
            var url = _serviceUrl + "getQRCodeIsScaned";
            string jsonPost = string.Format("&userName={0}&accessToken={1}&" +
                                            "orgCode={2}&IdNumber={3}&TId={4}&actionType={5}", userName, accessToken, orgCode, IdNumber, TId, actionType);
            lInfo = "";
            LogHelper.WriteLog("获取是否已扫码:" + url + string.Format("&userName={0}&accessToken={1}&" +
                                            "orgCode={2}&IdNumber={3}&TId={4}&actionType={5}", userName, "***", orgCode, IdNumber, TId, actionType));
            // Transport messages go to lInfo2, so lInfo stays empty on any reply with ok status.
            // It is copied over only when the request itself fails.
            string result, lInfo2;
            if (HttpWebRequestV2.RequestString(url, jsonPost, out result, out lInfo2))
            {
                if (JsonResultPack.GetInstance(result).RetIsOk())
                {
                    var data = JsonResultPack.GetInstance(result).Data;
                    var reData = JsonResolveTool.Deserialize<Dictionary<string, string>>(data);
                    // Only the exact string "01" counts as scanned. A missing key or any other
                    // value, for example "00", gives false.
                    if (reData.ContainsKey("isScaned") && reData["isScaned"] == "01")
                    {
                        return true;
                    }
                    return false;
                }
                else
                {
                    LogHelper.WriteLog(result);
                    lInfo = JsonResultPack.GetInstance(result).Msg;
                    return false;
                }
            }
            lInfo = lInfo2;
            return false;
        }
    }

    /// <summary>
    /// 加签服务工厂类
    /// </summary>
    public class QRCodePDFServiceFactory
    {
        /// <summary>
        /// 动态获取加签服务套件接口
        /// </summary>
        public static IQRCodePDFService GetSweepCodeSignService()
        {
            // CreateInstance returns a new object on each call, or null if this assembly has no
            // type with that name. The result needs SetServiceUrl before use.
            return (IQRCodePDFService)Assembly.GetExecutingAssembly().CreateInstance("WELRITEC.QRCodePDFService.QRCodePDFService");
        }
    }
}
