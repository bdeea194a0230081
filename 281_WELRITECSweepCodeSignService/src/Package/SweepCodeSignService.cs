/*
 * Implements the signing-service client. Each method joins an endpoint name to the stored base
 * URL, sends a parameter string through HttpWebRequestUtils.RequestString, and reads the JSON
 * reply with JsonResultPack. The outcome has three cases. If the transport fails, lInfo keeps
 * whatever RequestString set. If the reply's result is not OK, the server message is copied into
 * lInfo. If the reply is OK, the wanted field is taken from its data section. SetServiceUrl must
 * run before any request, because every URL is built from the field it sets.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using WELRITEC.HttpWebRequestUtils;
using WELRITEC.JsonHelper;
using Newtonsoft.Json;
using Comm.Library;
using WELRITEC.SweepCodeSignService.Model;

namespace WELRITEC.SweepCodeSignService.Package
{
    /// <summary>
    /// Its only state is the base URL, so one configured instance can serve repeated calls.
    /// </summary>
    public class SweepCodeSignService : ISweepCodeSignService
    {
        /// <summary>
        /// Null until SetServiceUrl runs. Concatenating null yields only the endpoint suffix, e.g.
        /// "?getCertSignImages" with no host.
        /// </summary>
        private string _serviceUrl;

        /// <summary>
        /// Stored exactly as given, with no trimming or validation. The caller must therefore
        /// supply the trailing form that each endpoint family expects.
        /// </summary>
        public void SetServiceUrl(string serviceUrl)
        {
            _serviceUrl = serviceUrl;
        }

        /// <summary>
        /// Hides credentials before a parameter string is logged. It rewrites the text after each
        /// "password=" or "accessToken=" up to the next "&amp;". Example:
        /// "&amp;userName=a&amp;password=p1&amp;accessToken=t9" becomes
        /// "&amp;userName=a&amp;password=***&amp;accessToken=***". Other keys, such as TId or
        /// idCard, pass through unchanged.
        /// </summary>
        private static string MaskSecrets(string pars)
        {
            // Null or empty input is returned as is, because Regex.Replace throws on a null input.
            if (string.IsNullOrEmpty(pars))
                return pars;
            return Regex.Replace(pars, "((?:password|accessToken)=)[^&]*", "$1***");
        }

        /// <summary>
        /// 9.1获取人员签名首选签章接口
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="accessToken"></param>
        /// <param name="password"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public string GetSignaturePicInfo(string userName, string accessToken, string password,out string lInfo)
        {
            // This endpoint family appends "?name" to the URL, so _serviceUrl must not end in a
            // question mark. The MINETIA family below instead expects a URL that ends just before the
            // endpoint name.
            string lurl = _serviceUrl + "?getSignaturePicInfo";
            // User name and password are URL-encoded before insertion, so a value containing & or =
            // does not change the query.
            string lpars = string.Format("&userName={0}&password={1}&accessToken={2}", Uri.EscapeDataString(userName ?? ""), Uri.EscapeDataString(password ?? ""), accessToken);
            lInfo = "";
            LogHelper.WriteLog("获取要签章的图片信息:" + lurl + MaskSecrets(lpars));
            // When RequestString returns false, the method returns null and lInfo keeps the
            // message RequestString set. When it returns true, the body still has to pass the
            // result check below.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(lurl, lpars, out var rString, out lInfo))
            {
                LogHelper.WriteLog("获取要签章的图片信息完成解析数据:" + rString);
                if (JsonResultPack.GetInstance(rString).RetIsOk())
                {
                    // The data field signImageBase64Str is returned as text, without any decoding.
                    string lsignImageBase64Str = JsonResultPack.GetInstance(rString).GetDataKeyValue("signImageBase64Str");
                    return lsignImageBase64Str;
                }
                else
                {
                    // A non-OK reply puts the server message in lInfo and returns null, just as a
                    // transport failure does.
                    lInfo = JsonResultPack.GetInstance(rString).Msg;
                    LogHelper.WriteLog("获取要签章的图片信息失败" + lInfo);
                    return null;
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获取人员签名首选签章图片列表
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="accessToken"></param>
        /// <param name="certId"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public List<SignImage> GetSignaturePicListInfo(string userName, string accessToken, string certId, out string lInfo)
        {
            // Uses the same "?endpoint" URL shape and "&"-prefixed parameters as
            // GetSignaturePicInfo.
            string lurl = _serviceUrl + "?getCertSignImages";
            string lpars = string.Format("&userName={0}&accessToken={1}&certId={2}", userName, accessToken, certId);
            lInfo = "";
            LogHelper.WriteLog("获取要签章的图片列表信息:" + lurl + MaskSecrets(lpars));
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(lurl, lpars, out var rString, out lInfo))
            {
                LogHelper.WriteLog("获取要签章的图片信息完成解析数据:" + rString);
                if (JsonResultPack.GetInstance(rString).RetIsOk())
                {
                    // A null return covers three cases: transport failure, a non-OK result, and an
                    // OK reply without signImages. Only the non-OK case sets lInfo to the server
                    // message, so null alone does not mean an error.
                    List<SignImage> liSignImages = null;
                    string signImages= JsonResultPack.GetInstance(rString).GetDataKeyValue("signImages");

                    if (signImages != null)
                        liSignImages = JsonResolveTool.Deserialize<List<SignImage>>(signImages);

                    return liSignImages;
                }
                else
                {
                    lInfo = JsonResultPack.GetInstance(rString).Msg;
                    LogHelper.WriteLog("获取要签章的图片信息失败" + lInfo);
                    return null;
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 9.2获取人员签名首选签章签名数据接口-7.2.1.6
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="accessToken"></param>
        /// <param name="password"></param>
        /// <param name="TId"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public bool GetSignatureBaseInfo(string userName, string accessToken, string password, string TId, out string signatureSignVal, out string lInfo)
        {
            string lurl = _serviceUrl + "?getSignatureBaseInfo";
            string lpars = string.Format("&userName={0}&password={1}&accessToken={2}&TId={3}", Uri.EscapeDataString(userName ?? ""), Uri.EscapeDataString(password ?? ""), accessToken, TId);
            // Both outputs start empty, so signatureSignVal stays empty on every failure path.
            signatureSignVal = "";
            lInfo = "";
            LogHelper.WriteLog("获取要签章的签名数据地址:" + lurl + MaskSecrets(lpars));
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(lurl, lpars, out var rString, out lInfo))
            {
                LogHelper.WriteLog("获取要签章的签名数据 解析数据:" + rString);
                if (JsonResultPack.GetInstance(rString).RetIsOk())
                {
                    var llData = JsonResultPack.GetInstance(rString).Data;
                    // The data section is parsed into a string dictionary only to test whether the
                    // signatureSignVal key exists before reading it.
                    Dictionary<string, string> liData = JsonResolveTool.Deserialize<Dictionary<string, string>>(llData);
                    if (liData.ContainsKey("signatureSignVal"))
                    {
                        signatureSignVal = JsonResultPack.GetInstance(rString).GetDataKeyValue("signatureSignVal");
                    }
                    // On an OK reply, lInfo is replaced by the server message whether or not a
                    // signature came back.
                    lInfo = JsonResultPack.GetInstance(rString).Msg;
                    // Success requires a non-empty value. An OK reply that lacks the key, or
                    // carries an empty value, falls through to return false.
                    if (!string.IsNullOrEmpty(signatureSignVal))
                    {
                        return true;
                    }
                }
                else
                {
                    // The whole raw reply is logged here, whereas the image-list methods log only
                    // the message.
                    LogHelper.WriteLog("获取要签章的签名数据失败:" + rString);
                    lInfo = JsonResultPack.GetInstance(rString).Msg;
                }
            }
            return false;
        }

        /// <summary>
        /// 北京CA-获取人员签名首选签章图片列表
        /// </summary>
        /// <param name="unifiedTransactionCode"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public List<SignImage> GetSignaturePicListInfoMINETIA(string unifiedTransactionCode, out string lInfo)
        {
            // The endpoint name and "?" are appended directly to the base URL, and the parameters
            // have no leading "&". For example, a base ending in "/ca/" gives
            // ".../ca/getSealImageListInfo?" followed by "unifiedTransactionCode=...".
            string lurl = _serviceUrl + "getSealImageListInfo?";
            string lpars = string.Format("unifiedTransactionCode={0}", unifiedTransactionCode);
            lInfo = "";
            // The parameters include no password or accessToken, so the line is logged without
            // MaskSecrets and also echoed to the console.
            LogHelper.WriteLog("获取要签章的图片列表信息:" + lurl + lpars);
            Console.WriteLine("获取要签章的图片列表信息:" + lurl + lpars);
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(lurl, lpars, out var rString, out lInfo))
            {
                if (JsonResultPack.GetInstance(rString).RetIsOk())
                {
                    List<SignImage> liSignImages = null;
                    // Images are read from sealImageInfoList rather than signImages, with the same
                    // null handling as GetSignaturePicListInfo.
                    string signImages = JsonResultPack.GetInstance(rString).GetDataKeyValue("sealImageInfoList");

                    if (signImages != null)
                        liSignImages = JsonResolveTool.Deserialize<List<SignImage>>(signImages);

                    return liSignImages;
                }
                else
                {
                    lInfo = JsonResultPack.GetInstance(rString).Msg;
                    LogHelper.WriteLog("获取要签章的图片信息失败" + lInfo);
                    return null;
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 北京CA-获取人员签名首选签章签名数据接口-7.2.3.3
        /// </summary>
        /// <param name="TId"></param>
        /// <param name="signatureSignVal"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public bool GetSignatureValueMINETIA(string TId,  out string signatureSignVal, out string allReturn, out string lInfo)
        {
            string lurl = _serviceUrl + "getSignatureValue?";
            string lpars = string.Format("TId={0}", TId);
            signatureSignVal = "";
            allReturn = "";
            lInfo = "";
            LogHelper.WriteLog("获取要签章的签名数据地址:" + lurl + lpars);
            Console.WriteLine("获取要签章的签名数据地址:" + lurl + lpars);

            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(lurl, lpars, out var rString, out lInfo))
            {
                LogHelper.WriteLog("获取要签章的签名数据 解析数据:" + rString);
                if (JsonResultPack.GetInstance(rString).RetIsOk())
                {
                    var llData = JsonResultPack.GetInstance(rString).Data;
                    // allReturn exposes the raw data text of any OK reply, even one that has no
                    // signature value and ends in false.
                    allReturn = llData;
                    Dictionary<string, string> liData = JsonResolveTool.Deserialize<Dictionary<string, string>>(llData);
                    // The key here is signatureValue, not signatureSignVal as in
                    // GetSignatureBaseInfo.
                    if (liData.ContainsKey("signatureValue"))
                    {
                        signatureSignVal = JsonResultPack.GetInstance(rString).GetDataKeyValue("signatureValue");
                    }
                    lInfo = JsonResultPack.GetInstance(rString).Msg;
                    if (!string.IsNullOrEmpty(signatureSignVal))
                    {
                        return true;
                    }
                }
                else
                {
                    LogHelper.WriteLog("获取要签章的签名数据失败:" + rString);
                    lInfo = JsonResultPack.GetInstance(rString).Msg;
                }
            }
            return false;
        }

        /// <summary>
        /// 获取人员签名首选签章图片列表
        ///在平台认为sealToOrgId未来是没有什么意义了，代为签订时使用的是身份证，所以无需3体系代码了，如果确实有需要当前使用身份证即可。
        /// </summary>
        /// <param name="unifiedTransactionCode"></param>
        /// <param name="idCard">身份证</param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public List<SignImage> GetSignaturePicListInfo1(string accessToken, string unifiedTransactionCode, String idCard, out string lInfo)
        {
            string lurl = _serviceUrl + "getSealImageListInfo?";
            // Same endpoint as GetSignaturePicListInfoMINETIA, with accessToken and idCard added.
            // Only the token is masked in the log line below.
            string lpars = string.Format("unifiedTransactionCode={0}&accessToken={1}&idCard={2}", unifiedTransactionCode, accessToken, idCard);
            lInfo = "";
            LogHelper.WriteLog("获取要签章的图片列表信息:" + lurl + MaskSecrets(lpars));
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(lurl, lpars, out var rString, out lInfo))
            {
                if (JsonResultPack.GetInstance(rString).RetIsOk())
                {
                    List<SignImage> liSignImages = null;
                    string signImages = JsonResultPack.GetInstance(rString).GetDataKeyValue("sealImageInfoList");

                    if (signImages != null)
                        liSignImages = JsonResolveTool.Deserialize<List<SignImage>>(signImages);

                    // As in the other list methods, null results from a transport failure, a
                    // non-OK reply, or an OK reply without sealImageInfoList.
                    return liSignImages;
                }
                else
                {
                    lInfo = JsonResultPack.GetInstance(rString).Msg;
                    LogHelper.WriteLog("获取要签章的图片信息失败" + lInfo);
                    return null;
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获取人员签名首选签章签名数据接口
        /// </summary>
        /// <param name="TId"></param>
        /// <param name="signatureSignVal"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public bool GetSignatureValue1(string accessToken, string TId, string unifiedTransactionCode, String idCard, out string signatureSignVal, out string allReturn, out string caOrgType, out string lInfo)
        {
            string lurl = _serviceUrl + "getSignatureValue?";
            // Parameters go out in the order TId, accessToken, unifiedTransactionCode, idCard,
            // regardless of the method's argument order.
            string lpars = string.Format("TId={0}&accessToken={1}&unifiedTransactionCode={2}&idCard={3}", TId, accessToken, unifiedTransactionCode, idCard);
            signatureSignVal = "";
            allReturn = "";
            caOrgType = "";
            lInfo = "";
            LogHelper.WriteLog("获取要签章的签名数据地址:" + lurl + MaskSecrets(lpars));
            Console.WriteLine("获取要签章的签名数据地址:" + lurl + MaskSecrets(lpars));

            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(lurl, lpars, out var rString, out lInfo))
            {
                LogHelper.WriteLog("获取要签章的签名数据 解析数据:" + rString);
                if (JsonResultPack.GetInstance(rString).RetIsOk())
                {
                    var llData = JsonResultPack.GetInstance(rString).Data;
                    // Set before any key check, so callers receive the raw data even when false is
                    // returned.
                    allReturn = llData;
                    Dictionary<string, string> liData = JsonResolveTool.Deserialize<Dictionary<string, string>>(llData);
                    if (liData.ContainsKey("signatureValue"))
                    {
                        signatureSignVal = JsonResultPack.GetInstance(rString).GetDataKeyValue("signatureValue");
                    }
                    // caOrgType is optional. When absent it stays empty and does not affect the
                    // boolean result, which depends only on signatureValue.
                    if (liData.ContainsKey("caOrgType"))
                    {
                        caOrgType = JsonResultPack.GetInstance(rString).GetDataKeyValue("caOrgType");
                    }
                    lInfo = JsonResultPack.GetInstance(rString).Msg;
                    if (!string.IsNullOrEmpty(signatureSignVal))
                    {
                        return true;
                    }
                }
                else
                {
                    LogHelper.WriteLog("获取要签章的签名数据失败:" + rString);
                    lInfo = JsonResultPack.GetInstance(rString).Msg;
                }
            }
            return false;
        }

        /// <summary>
        /// 获取公钥证书
        /// </summary>
        /// <param name="TId"></param>
        /// <param name="lInfo"></param>
        /// <returns>返回公钥证书</returns>
        public string GetPubCert(string TId, out string lInfo)
        {
            string lurl = _serviceUrl + "getPubCert?";
            string lpars = string.Format("TId={0}", TId);
            lInfo = "";
            LogHelper.WriteLog("获取公钥证书:" + lurl + lpars);
            Console.WriteLine("获取公钥证书:" + lurl + lpars);
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(lurl, lpars, out var rString, out lInfo))
            {
                if (JsonResultPack.GetInstance(rString).RetIsOk())
                {
                    var llData = JsonResultPack.GetInstance(rString).Data;
                    Dictionary<string, string> liData = JsonResolveTool.Deserialize<Dictionary<string, string>>(llData);
                    // Returns as soon as the cert key exists, even if its value is empty. In that
                    // case lInfo keeps what RequestString set rather than the server message.
                    if (liData.ContainsKey("cert"))
                    {
                        return JsonResultPack.GetInstance(rString).GetDataKeyValue("cert");
                    }
                    // An OK reply without cert copies the server message into lInfo before falling
                    // through.
                    lInfo = JsonResultPack.GetInstance(rString).Msg;
                }
                else
                {
                    LogHelper.WriteLog("获取公钥证书失败:" + rString);
                    lInfo = JsonResultPack.GetInstance(rString).Msg;
                }
            }

            // Every failure path ends here with an empty string, unlike the image methods, which
            // return null.
            return "";
        }

        /// <summary>
        /// 告诉调用方APP,引证平台使用的签章服务商
        /// </summary>
        /// <param name="Tid"></param>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public bool SetSealImageListInfo(string accessToken, string unifiedTransactionCode, string sealBelong, string sealToOrgId, string platformCode, string caOrgType, string Tid, String idCard, out string lInfo)
        {
            string lurl = _serviceUrl + "setSealImageListInfo?";
            // Placeholders follow the query order, not the parameter order: sealBelong is {1} and
            // accessToken is {2}. Adding a key means updating the format string and the argument
            // list together, or values land under the wrong keys.
            string lpars = string.Format("unifiedTransactionCode={0}&sealBelong={1}&accessToken={2}&sealToOrgId={3}&platformCode={4}&caOrgType={5}&TId={6}&idCard={7}", unifiedTransactionCode, sealBelong, accessToken, sealToOrgId, platformCode, caOrgType, Tid, idCard);
            lInfo = "";
            LogHelper.WriteLog("将使用的签章返回给app服务端做记录:" + lurl + MaskSecrets(lpars));
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(lurl, lpars, out var rString, out lInfo))
            {
                LogHelper.WriteLog("将使用的签章返回给app服务端做记录result:" + rString);
                // Only the result flag is checked and the data section is never read. On success,
                // lInfo keeps whatever RequestString set.
                if (JsonResultPack.GetInstance(rString).RetIsOk())
                {

                    LogHelper.WriteLog("将使用的签章返回给app服务端做记录:成功");
                    return true;
                }
                else
                {
                    lInfo = JsonResultPack.GetInstance(rString).Msg;
                    LogHelper.WriteLog("将使用的签章返回给app服务端做记录失败" + lInfo);
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
    }
}
