/*
 * Calls three actions of the bid-opening web service, each chosen by a query suffix on the base
 * URL from SettingConfig, and unpacks the JSON reply. Every method builds a parameter string, logs
 * the URL with password and access token masked, sends it through
 * HttpWebRequestUtils.RequestString, and checks the reply's result flag with JsonResultPack. On a
 * transport failure lInfo holds whatever RequestString wrote; on a rejected reply it takes the
 * reply's Msg. The class has no fields, so the methods share no state and can be called in any
 * order.
 */
using WELRITEC.BaseLibrary;
using Comm.Library;
using System.Net.Sockets;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using WELRITEC.JsonHelper;
using WELRITEC.HttpWebRequestUtils;
using Newtonsoft.Json;
using WELRITEC.SweepCodeSignService.Model;
namespace WELRITEC.SweepCodeSignService
{
    /// <summary>
    /// 晒码签章服务
    /// </summary>
    public class SWeepCodeSignService : ISWeepCodeSignService
    {
        #region 获取要签章的图片信息
        /// <summary>
        /// Returns the Base64 seal image read from the signImageBase64Str key of the reply data, or
        /// null when the request fails or the reply is not OK.
        /// </summary>
        public string GetSignaturePicInfo(string userName, string accessToken, string password, out string lInfo)
        {
            string strUrl = SettingConfig.SystemConfigManager().GetBidOpeningServiceUrl() + "?getSignaturePicInfo";
            // The password is percent-encoded so that & or = inside it stay part of the value.
            string param = string.Format("&userName={0}&password={1}&accessToken={2}", userName, System.Uri.EscapeDataString(password ?? ""), accessToken);//获取数据所需要的参数
            lInfo = "";
            // Only the user name is written out; password and access token appear as *** in the
            // log.
            LogHelper.WriteLog("获取要签章的图片信息:" + strUrl + string.Format("&userName={0}&password=***&accessToken=***", userName));
            string strResult;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(strUrl, param, out strResult, out lInfo))
            {
                LogHelper.WriteLog("获取要签章的图片信息完成解析数据:" + strResult);
                if (JsonResultPack.GetInstance(strResult).RetIsOk())
                {

                    return JsonResultPack.GetInstance(strResult).GetDataKeyValue("signImageBase64Str");
                }

                lInfo = JsonResultPack.GetInstance(strResult).Msg;
                LogHelper.WriteLog("获取要签章的图片信息失败"+lInfo);
                return null;
            }
            // Transport failure: lInfo keeps the message set by RequestString.
            return null;
        }
        #endregion
        #region<获取要签章的图片列表信息>
        /// <summary>
        /// Returns the seal images for certId, deserialized from the signImages data key, or null
        /// on a failed request or rejected reply.
        /// </summary>
        public List<SignImage> GetSignaturePicListInfo(string userName, string accessToken,string certId , out string lInfo)
        {
            string strUrl = SettingConfig.SystemConfigManager().GetBidOpeningServiceUrl() + "?getCertSignImages";
            string param = string.Format("&userName={0}&accessToken={1}&certId={2}", userName, accessToken, certId);//获取数据所需要的参数
            lInfo = "";
            LogHelper.WriteLog("获取要签章的图片列表信息:" + strUrl + string.Format("&userName={0}&accessToken=***&certId={1}", userName, certId));
            string strResult;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(strUrl, param, out strResult, out lInfo))
            {
                LogHelper.WriteLog("获取要签章的图片信息完成解析数据:" + strResult);
                if (JsonResultPack.GetInstance(strResult).RetIsOk())
                {
                    List<SignImage> obj = null;
                    var Optionslist = JsonResultPack.GetInstance(strResult).GetDataKeyValue("signImages");
                    // An OK reply without a signImages entry also yields null, with lInfo left as
                    // RequestString set it.
                    if (null != Optionslist)
                        obj = JsonResolveTool.Deserialize<List<SignImage>>(Optionslist);
                    return obj;
                }
                lInfo= JsonResultPack.GetInstance(strResult).Msg;
                LogHelper.WriteLog("获取要签章的图片信息失败" + lInfo);
                return null;
            }
            return null;
        }
        #endregion

        #region 获取要签章签名的数据
        /// <summary>
        /// Returns true only when the request goes through, the reply is OK and it carries a
        /// non-empty signatureSignVal; in every other case it returns false.
        /// </summary>
        public bool GetSignatureBaseInfo(string userName, string accessToken, string password, string TId, out string signatureSignVal, out string lInfo)
        {
            string strUrl = SettingConfig.SystemConfigManager().GetBidOpeningServiceUrl() + "?getSignatureBaseInfo";
            string param = string.Format("&userName={0}&password={1}&accessToken={2}&TId={3}", userName, System.Uri.EscapeDataString(password ?? ""), accessToken, TId);//获取数据所需要的参数
            signatureSignVal = "";
            lInfo = "";
            LogHelper.WriteLog("获取要签章的签名数据地址:" + strUrl + string.Format("&userName={0}&password=***&accessToken=***&TId={1}", userName, TId));
            string strResult;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(strUrl, param, out strResult, out lInfo))
            {
                LogHelper.WriteLog("获取要签章的签名数据 解析数据:" + strResult);
                if (JsonResultPack.GetInstance(strResult).RetIsOk())
                {
                    var data = JsonResultPack.GetInstance(strResult).Data;
                    // The data is first parsed into a string dictionary so the key can be checked
                    // before it is read; without the key signatureSignVal stays empty and the
                    // method returns false.
                    var obj = JsonResolveTool.Deserialize<Dictionary<string, string>>(data);
                    if (obj.ContainsKey("signatureSignVal"))
                    {
                        signatureSignVal = JsonResultPack.GetInstance(strResult).GetDataKeyValue("signatureSignVal");
                    }

                    // lInfo takes the server message on success too, so a non-empty lInfo does not
                    // by itself mean failure.
                    lInfo = JsonResultPack.GetInstance(strResult).Msg;
                    if (!string.IsNullOrEmpty(signatureSignVal))
                    {
                        return true;
                    }
                }
                else
                {
                    // On a rejected reply this method logs the whole raw reply, where the other
                    // two methods log only Msg.
                    LogHelper.WriteLog("获取要签章的签名数据失败:" + strResult);
                    lInfo = JsonResultPack.GetInstance(strResult).Msg;
                }
            }
            return false;
        }

        #endregion
    }
}
