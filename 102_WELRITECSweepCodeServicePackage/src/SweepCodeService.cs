/*
 * Wraps five calls to one sweep-code web service. Each request method builds a field string, logs
 * a copy with the password and access token masked, sends it with
 * HttpWebRequestUtils.RequestString to _serviceUrl plus an action suffix, and reads the JSON reply
 * through JsonResultPack. SetServiceUrl must run first, because every request URL starts with the
 * stored address. Each method returns false on a transport failure, a non-OK reply or a missing
 * expected value, and hands detail back through lInfo.
 */
using System;
using System.Collections.Generic;
using WELRITEC.HttpWebRequestUtils;
using WELRITEC.JsonHelper;
using Comm.Library;

namespace WELRITEC.SweepCodeService.Package
{
    public class SweepCodeService : ISweepCodeService
    {
        /// <summary>
        /// Base address set only by SetServiceUrl; if it was never set, C# concatenation treats the
        /// null as empty and the URL is just the action suffix.
        /// </summary>
        private string _serviceUrl;

        /// <summary>
        /// Returns "" for null and otherwise percent-encodes reserved characters, so "a b&amp;c"
        /// becomes "a%20b%26c" and one value cannot split into extra fields.
        /// </summary>
        private static string EncodeFormValue(string value)
        {
            return value == null ? "" : Uri.EscapeDataString(value);
        }

        /// <summary>
        /// Requests the signed value and encrypted certificate; returns true only when the reply is
        /// OK and both come back non-empty.
        /// </summary>
        public bool GetSweepCodeEncryptBaseInfo(string userName, string password, string accessToken, string orgCode, string IdNumber,
          string TId, out string signVal, out string encCert, out string lInfo)
        {
            string url = _serviceUrl + "?getEncryptBaseInfo";

            // One template builds both the sent data and the log copy, so their field order always
            // matches.
            string method = "&userName={0}&password={1}&accessToken={2}&orgCode={3}&IdNumber={4}&TId={5}";

            string postData = string.Format(method, EncodeFormValue(userName), EncodeFormValue(password), accessToken,
              EncodeFormValue(orgCode), EncodeFormValue(IdNumber), EncodeFormValue(TId));

            // The log copy uses raw values with asterisks in place of the password and token, so
            // LogHelper never receives either of them.
            string logData = string.Format(method, userName, "******", "******", orgCode, IdNumber, TId);

            // signVal and encCert stay empty on every path that does not find them.
            signVal = "";
            encCert = "";
            lInfo = "";

            LogHelper.WriteLog("获取扫描加密基础信息:" + url + logData);

            string jsonData = "";

            // On a transport failure, the lInfo set by RequestString is kept and the method falls
            // through to false.
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, postData, out jsonData, out lInfo))
            {
                if (JsonResultPack.GetInstance(jsonData).RetIsOk())
                {
                    string data = JsonResultPack.GetInstance(jsonData).Data;

                    // The Data payload is parsed as a flat string map only to test which keys
                    // exist; the values are then read through GetDataKeyValue.
                    Dictionary<string, string> jsData = JsonResolveTool.Deserialize<Dictionary<string, string>>(data);

                    if (jsData.ContainsKey("signVal"))
                    {
                        signVal = JsonResultPack.GetInstance(jsonData).GetDataKeyValue("signVal");
                    }

                    if (jsData.ContainsKey("encCert"))
                    {
                        encCert = JsonResultPack.GetInstance(jsonData).GetDataKeyValue("encCert");
                    }

                    // The reply's Msg is copied even on an OK reply, so a false return caused by a
                    // missing value still carries it.
                    lInfo = JsonResultPack.GetInstance(jsonData).Msg;

                    // Both values are required: an OK reply carrying only signVal still returns
                    // false.
                    if (!string.IsNullOrEmpty(signVal) && !string.IsNullOrEmpty(encCert))
                    {
                        return true;
                    }
                }
                else
                {
                    // A non-OK reply is logged in full, and its Msg is handed back through lInfo.
                    LogHelper.WriteLog(jsonData);

                    lInfo = JsonResultPack.GetInstance(jsonData).Msg;
                }
            }
            return false;
        }

        public bool SetSweepCodeDecPackBaseInfo(string userName, string password, string accessToken, string tenderNoNumber, string stageType,
          string TId, string decPackBaseInfo, string decType, string bidOpeningMothod, out string lInfo)
        {
            string url = _serviceUrl + "?setDecPackBaseInfo";

            string method = "&userName={0}&password={1}&accessToken={2}&tenderNoNumber={3}&stageType={4}&TId={5}&decPackBaseInfo={6}&decType={7}&bidOpeningMothod={8}";

            string postData = string.Format(method, EncodeFormValue(userName), EncodeFormValue(password), accessToken, EncodeFormValue(tenderNoNumber),
              EncodeFormValue(stageType), EncodeFormValue(TId), decPackBaseInfo, EncodeFormValue(decType), EncodeFormValue(bidOpeningMothod));

            string logData = string.Format(method, userName, "******", "******", tenderNoNumber, stageType, TId, decPackBaseInfo, decType, bidOpeningMothod);

            lInfo = "";

            LogHelper.WriteLog("递要扫码解密的包件信息到服务端:" + url + logData);

            string jsonData = "";

            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, postData, out jsonData, out lInfo))
            {
                // No payload is read here: an OK status alone makes the call succeed, and lInfo
                // then holds whatever RequestString set.
                if (JsonResultPack.GetInstance(jsonData).RetIsOk())
                {
                    return true;
                }
                else
                {
                    LogHelper.WriteLog(jsonData);

                    lInfo = JsonResultPack.GetInstance(jsonData).Msg;
                }
            }
            return false;
        }

        /// <summary>
        /// Asks whether the QR code for TId has been scanned for the given actionType.
        /// </summary>
        public bool GetQRCodeIsScaned(string userName, string password, string accessToken, string orgCode, string IdNumber, string TId,
          string actionType, out string lInfo)
        {
            string url = _serviceUrl + "?getQRCodeIsScaned";

            string method = "&userName={0}&password={1}&accessToken={2}&orgCode={3}&IdNumber={4}&TId={5}&actionType={6}";

            string postData = string.Format(method, EncodeFormValue(userName), EncodeFormValue(password), accessToken, EncodeFormValue(orgCode),
              EncodeFormValue(IdNumber), EncodeFormValue(TId), EncodeFormValue(actionType));

            string logData = string.Format(method, userName, "******", "******", orgCode, IdNumber, TId, actionType);

            lInfo = "";

            LogHelper.WriteLog("获取是否已扫码:" + url + logData);

            string jsonData = "";

            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, postData, out jsonData, out lInfo))
            {
                if (JsonResultPack.GetInstance(jsonData).RetIsOk())
                {
                    string data = JsonResultPack.GetInstance(jsonData).Data;

                    Dictionary<string, string> jsData = JsonResolveTool.Deserialize<Dictionary<string, string>>(data);

                    // Only the exact string "01" counts as scanned. Any other value, a missing
                    // key, or a failed or non-OK call all return false. Only the non-OK path
                    // replaces lInfo with the reply's Msg.
                    if (jsData.ContainsKey("isScaned") && jsData["isScaned"] == "01")
                    {
                        return true;
                    }
                    else return false;
                }
                else
                {
                    LogHelper.WriteLog(jsonData);

                    lInfo = JsonResultPack.GetInstance(jsonData).Msg;
                }
            }
            return false;
        }

        /// <summary>
        /// Runs the same scanned check with TId as the only input, sent as the single field
        /// "TId=&lt;value&gt;".
        /// </summary>
        public bool GetQRCodeIsScanedMINETIA(string TId, out string lInfo)
        {
            // Unlike the other calls, no "?" comes before the action, so an address ending in "/"
            // yields ".../getQRCodeIsScaned?".
            string url = _serviceUrl + "getQRCodeIsScaned?";

            string queryData = string.Format("TId={0}", TId);

            lInfo = "";

            LogHelper.WriteLog("获取是否已扫码:" + url + queryData);

            string jsonData = "";

            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, queryData, out jsonData, out lInfo))
            {
                if (JsonResultPack.GetInstance(jsonData).RetIsOk())
                {
                    string data = JsonResultPack.GetInstance(jsonData).Data;

                    Dictionary<string, string> jsData = JsonResolveTool.Deserialize<Dictionary<string, string>>(data);

                    if (jsData.ContainsKey("isScaned") && jsData["isScaned"] == "01")
                    {
                        return true;
                    }
                    else return false;
                }
                else
                {
                    LogHelper.WriteLog(jsonData);

                    lInfo = JsonResultPack.GetInstance(jsonData).Msg;
                }
            }
            return false;
        }

        /// <summary>
        /// Reports whether decryption has already started for TId, returning true only when
        /// decryptIsStarted is exactly "01".
        /// </summary>
        public bool GetDecryptIsStarted(string userName, string password, string accessToken, string TId, out string lInfo)
        {
            string url = _serviceUrl + "?getDecryptIsStarted";

            string method = "&userName={0}&password={1}&accessToken={2}&TId={3}";

            string postData = string.Format(method, EncodeFormValue(userName), EncodeFormValue(password), accessToken, EncodeFormValue(TId));

            string logData = string.Format(method, userName, "******", "******", TId);

            lInfo = "";

            LogHelper.WriteLog("获取是否已开始解密:" + url + logData);

            string jsonData = "";

            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(url, postData, out jsonData, out lInfo))
            {
                if (JsonResultPack.GetInstance(jsonData).RetIsOk())
                {
                    string data = JsonResultPack.GetInstance(jsonData).Data;

                    Dictionary<string, string> jsData = JsonResolveTool.Deserialize<Dictionary<string, string>>(data);

                    if (jsData.ContainsKey("decryptIsStarted") && jsData["decryptIsStarted"] == "01")
                    {
                        return true;
                    }
                    else return false;
                }
                else
                {
                    LogHelper.WriteLog(jsonData);

                    lInfo = JsonResultPack.GetInstance(jsonData).Msg;
                }
            }
            return false;
        }

        /// <summary>
        /// Stored without checks; it can be changed between calls, and the next request uses the
        /// new value.
        /// </summary>
        public void SetServiceUrl(string serviceUrl)
        {
            _serviceUrl = serviceUrl;
        }
    }
}
