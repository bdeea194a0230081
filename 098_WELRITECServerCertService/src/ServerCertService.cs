/*
 * Fetches an encryption certificate serial number and public certificate from the configured
 * certificate service. It posts the user name, access token and tender number, then parses the
 * Data field of the JSON result into a string map. The boolean result reports success. lInfo
 * carries the server message on success, or the server or transport message on most failures.
 */
using System;
using System.Collections.Generic;

namespace WELRITEC.ServerCertService
{
    public class ServerCertService : IServerCertService
    {
        public bool GetEncPubCertInfo(string userName, string accessToken, string tenderNoNumber, ref string lInfo, out string encCertSn, out string pubCert)
        {
            string url = Comm.Net.Base.URIUtils.CombineUrlAndMethodPath(WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetServiceCertUrl(), "getEncPubCertInfo");
            string data = "&userName=" + userName + "" + "&accessToken=" + accessToken + "" + "&tenderNoNumber=" + tenderNoNumber;
            // The access token is masked here, while the other fields are logged as sent.
            Comm.Library.Log.LogHelper.WriteLog("getEncPubCertInfo:" + url + "&userName=" + userName + "&accessToken=***" + "&tenderNoNumber=" + tenderNoNumber);
            // Defaulting both outputs first means every return path leaves them assigned.
            encCertSn = "";
            pubCert = "";
            string res, msg;
            if (Comm.Net.HttpWebRequestV2.HttpWebRequestV2.RequestString(url, data, out res, out msg))
            {
                Comm.Library.Log.LogHelper.WriteLog("返回数据getEncPubCertInfo:" + res);
                WELRITEC.JsonHelper.JsonResultPack resJson = WELRITEC.JsonHelper.JsonResultPack.GetInstance(res);
                if (resJson.RetIsOk())
                {
                    string data2 = WELRITEC.JsonHelper.JsonResultPack.GetInstance(res).Data;
                    try
                    {
                        Dictionary<string, string> sMap = WELRITEC.JsonHelper.JsonResolveTool.Deserialize<Dictionary<string, string>>(data2);
                        if (sMap.ContainsKey("encCertSn"))
                        {
                            encCertSn = sMap["encCertSn"];
                        }
                        // pubCert is required, so a missing key fails with a message set in lInfo.
                        // A missing encCertSn is tolerated: the call still succeeds with an empty
                        // serial.
                        if (sMap.ContainsKey("pubCert"))
                        {
                            pubCert = sMap["pubCert"];
                        }
                        else
                        {
                            lInfo = "未获取到加密证书";
                            return false;
                        }
                        lInfo = resJson.Msg;
                        return true;
                    }
                    catch (Exception)
                    {
                        // Deserialization or lookup errors return false without assigning lInfo,
                        // so the caller's incoming value is kept.
                        Comm.Library.Log.LogHelper.WriteLog(">>>当前进度：服务器返回错误（getEncPubCertInfo）");
                        return false;
                    }
                }
                else
                {
                    Comm.Library.Log.LogHelper.WriteLog(">>>当前进度：服务器返回错误（getEncPubCertInfo）");
                    Comm.Library.Log.LogHelper.WriteLog(res);
                    lInfo = resJson.Msg;
                    return false;
                }
            }
            else
            {
                // Transport-level failure: the request helper's message becomes lInfo.
                lInfo = msg;
                return false;
            }
        }
    }
}
