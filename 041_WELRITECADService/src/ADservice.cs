/*
 * Fetches the advertisement list for a location, tool, platform and keyword from a remote HTTP
 * endpoint whose base URL comes from system configuration. The reply is read as a result pack. On
 * success its dataList entry is deserialized into ServiceADInfo objects. Otherwise null is
 * returned and lInfo carries the server's or the transport's message.
 */
using WELRITEC.ADService.Model;
using System;
using System.Collections.Generic;
using WELRITEC.JsonHelper;
using WELRITEC.HttpWebRequestUtils;
namespace WELRITEC.ADService
{
    public partial class ADService:IADservice
    {

        public List<ServiceADInfo> GetAdvertisementList(string locationId, string toolsCode, string platformCode, string keyWords, ref string lInfo)
        {
            string path = BaseLibrary.SettingConfig.SystemConfigManager().GetADServiceUrl() + "?getAdvertisementListOutside";
            // Only keyWords is URL-escaped, and a null keyWords is sent empty; the other three
            // values go in as given.
            string parameters = string.Format("&locationId={0}&toolsCode={1}&platformCode={2}&keyWords={3}", locationId, toolsCode, platformCode, Uri.EscapeDataString(keyWords ?? string.Empty));
            Comm.Library.Log.LogHelper.WriteLog("getAdvertisementListOutside_Url:" + path + parameters);
            string outstr = null;
            string outInfo=null;
            if (HttpWebRequestUtils.HttpWebRequestUtils.RequestString(path, parameters, out outstr, out outInfo))
            {
                try
                {
                    // The raw reply is parsed again for each of the status check, the data
                    // extraction and the message.
                    if (JsonResultPack.GetInstance(outstr).RetIsOk())
                    {
                        List<ServiceADInfo> ls = new List<ServiceADInfo>();
                        String data = JsonResultPack.GetInstance(outstr).GetDataKeyValue("dataList");
                        ls = JsonResolveTool.Deserialize<List<ServiceADInfo>>(data);
                        return ls;
                    }
                    else
                    {
                        lInfo = JsonResultPack.GetInstance(outstr).Msg;

                        Comm.Library.Log.LogHelper.WriteLog(lInfo);
                        return null;
                    }

                }
                catch (Exception ex)
                {
                    // Parse or deserialize failures are logged and give null, leaving lInfo
                    // untouched.
                    Comm.Library.Log.LogHelper.WriteLog("异常", ex);
                    return null;
                }
            }
            else
            {
                // A failed request leaves lInfo with the request's own message, and nothing is
                // logged.
                lInfo = outInfo;
                
                return null;
            }
        }
    }
}
