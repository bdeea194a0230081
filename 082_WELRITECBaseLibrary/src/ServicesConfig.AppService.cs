/*
 * Reads the app service address from the shared xmlDocument, which must be loaded before either
 * method is called; only the first /services/appService node is used.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Comm.Library;

namespace WELRITEC.BaseLibrary
{
    public partial class ServicesConfig
    {
        #region 公共方法

        //得到服务列表

        //预览时pdf生成类型

        public string GetAppService()
        {
            string appService = "";
            //从Config文件中读取appService地址信息
            XmlNodeList appServiceList = xmlDocument.SelectNodes("/services/appService");
            // With no such node, both methods return an empty string.
            if (appServiceList == null || appServiceList.Count <= 0)
            {
                return "";
            }
            else
            {
                return appServiceList[0].Attributes["host"].Value;
            }
        }
        //获得CA授权信息
        public string GetAppCaAuthorizeUrl()
        {
            string url = "";
            //从Config文件中读取appService地址信息
            XmlNodeList appServiceList = xmlDocument.SelectNodes("/services/appService");
            if (appServiceList == null || appServiceList.Count <= 0)
            {
                return "";
            }
            else
            {
                url = appServiceList[0].Attributes["host"].Value;
                XmlNodeList webrequestList = xmlDocument.SelectNodes("/services/appService/httpWebRequest/qrCodeUrl");
                string qrCodeUrl = webrequestList[0].InnerText;
                return url + qrCodeUrl;
            }
        }
        #endregion
    }
}
