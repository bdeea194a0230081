using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Comm.Library;

namespace WELRITEC.BaseLibrary
{
    /// <summary>
    /// Wraps the services XML file. Every getter reads and every setter edits one shared in-memory
    /// XmlDocument, and only SaveServiceConfigFile writes it back. Each service element needs name,
    /// host and isSelected attributes; id is optional.
    /// </summary>
    public class ServicesConfig
    {
        #region 成员变量
        private XmlDocument xmlDocument = null;
        #endregion

        #region 构造方法
        /// <summary>
        /// Private, so the only instance comes from ServicesConfigManager.
        /// </summary>
        private ServicesConfig() 
        {
            xmlDocument = new XmlDocument();
            XmlDeclaration xmldecl;
            xmldecl = xmlDocument.CreateXmlDeclaration("1.0", "UTF-8", "yes");
            xmlDocument.AppendChild(xmldecl);
        }
        #endregion

        private static ServicesConfig systemServiceConfigInstance = null;
        public static ServicesConfig ServicesConfigManager()
        {
            // The instance is created and loaded once and then cached, so later edits to the file
            // on disk are not re-read.
            if (systemServiceConfigInstance == null)
            {
                systemServiceConfigInstance = new ServicesConfig();
                try
                {   
                    // A load failure is only logged. The cached instance keeps a document with no
                    // services, so every getter returns "" or an empty list, and later calls never
                    // retry the load.
                    systemServiceConfigInstance.LoadConfigFile();
                }
                catch (System.Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                }
            }
            return systemServiceConfigInstance;
        }

        #region 公共方法
        private void LoadConfigFile()
        {
            // With no resolver, DTDs and external entities named in the file are not fetched.
            xmlDocument.XmlResolver = null;
            // Load replaces the whole document, including the declaration added in the
            // constructor. That declaration is left only if loading fails.
            xmlDocument.Load(Application.GetServiceConfigFile());
        }
        /// <summary>
        /// 取出选中的服务Url
        /// </summary>
        /// <returns></returns>
        public string GetSelectedServiceUrl()
        {
            string url = "";
            // Takes the first service whose isSelected is exactly "true", compared
            // case-sensitively, and returns "" when none is selected. A service with no isSelected
            // attribute throws before it is reached.
            XmlNodeList list = xmlDocument.SelectNodes("/services/service");
            string isSelected;
            foreach (XmlNode node in list)
            {
                isSelected = node.Attributes["isSelected"].Value;
                if (isSelected == "true")
                {
                    url = node.Attributes["host"].Value;
                    break;
                }
            }
            return url;
        }
        public string GetServiceUrlByServerName(string serverName)
        {
            string url = "";
            XmlNodeList list = xmlDocument.SelectNodes("/services/service");
            string name;
            foreach (XmlNode node in list)
            {
                name = node.Attributes["name"].Value;
                // The first exact name match wins; "" when no service has that name.
                if (name == serverName)
                {
                    url = node.Attributes["host"].Value;
                    break;
                }
            }
            return url;
        }

        public List<string> GetSelectedServiceUrlList()
        {
            List<string> list = new List<string>();
            XmlNodeList xml_list = xmlDocument.SelectNodes("/services/service");
            foreach (XmlNode node in xml_list)
            {
                // One entry per service in document order, whatever its selection, so indexes
                // match GetSelectedServiceNameList. A service without host throws.
                list.Add(node.Attributes["host"].Value);
            }
            return list;
        }

        public List<string> GetSelectedServiceNameList()
        {
            List<string> list = new List<string>();
            XmlNodeList xml_list = xmlDocument.SelectNodes("/services/service");
            foreach (XmlNode node in xml_list)
            {
                list.Add(node.Attributes["name"].Value);
            }
            return list;
        }
        /// <summary>
        /// 取出选中的服务名称
        /// </summary>
        /// <returns></returns>
        public string GetSelectedServiceName()
        {
            string url = "";
            XmlNodeList list = xmlDocument.SelectNodes("/services/service");
            string isSelected;
            foreach (XmlNode node in list)
            {
                isSelected = node.Attributes["isSelected"].Value;
                if (isSelected == "true")
                {
                    url = node.Attributes["name"].Value;
                    break;
                }
            }
            return url;
        }
        /// <summary>
        /// 取出选中的服务Id
        /// </summary>
        /// <returns></returns>
        public string GetSelectedServiceId()
        {
            string url = "";
            XmlNodeList list = xmlDocument.SelectNodes("/services/service");
            string isSelected;
            foreach (XmlNode node in list)
            {
                isSelected = node.Attributes["isSelected"].Value;
                if (isSelected == "true")
                {
                    // The id attribute is optional: a selected service without one yields "".
                    if (node.Attributes["id"] != null)
                    {
                        url = node.Attributes["id"].Value;
                    }
                    break;
                }
            }
            return url;
        }

        /// <summary>
        /// 取出选中服务中不显示的应用Id
        /// </summary>
        /// <returns></returns>
        public List<string> GetSelectedServiceUnShowAppId()
        {
            List<string> list = new List<string>();
            XmlNodeList xmlList = xmlDocument.SelectNodes("/services/service");
            string isSelected;
            foreach (XmlNode node in xmlList)
            {
                isSelected = node.Attributes["isSelected"].Value;
                if (isSelected == "true")
                {
                    XmlNodeList childList= node.ChildNodes;
                    foreach (XmlNode cNode in childList)
                    {
                        // Only the first settings child of the first selected service is read.
                        if (cNode.Name == "settings")
                        {
                            XmlNodeList nodeSet = cNode.ChildNodes;
                            foreach (XmlNode setNode in nodeSet)
                            {
                                // Every child of settings, including comment or text nodes, must
                                // carry visible and id attributes, or this throws. Only the exact
                                // value "false" hides an app.
                                if (setNode.Attributes["visible"].Value == "false")
                                {
                                    list.Add(setNode.Attributes["id"].Value.ToString());
                                }
                            }
                            break;
                        }
                    }
                    break;
                }
            }
            return list;
        }


        /// <summary>
        /// 取出选中的服务中的"申请按钮"是否可见
        /// </summary>
        /// <returns></returns>
        public bool GetCanApplyByToolAtSelectedService()
        {
            // Defaults to true. The button is hidden only when applyVisible is exactly "false";
            // any exception, such as an appsSet without id, is swallowed and also gives true.
            try
            {
                XmlNodeList list = xmlDocument.SelectNodes("/services/service");
                string isSelected;

                foreach (XmlNode node in list)
                {
                    isSelected = node.Attributes["isSelected"].Value;
                    if (isSelected == "true")
                    {
                        XmlNodeList childList = node.ChildNodes;
                        foreach (XmlNode cNode in childList)
                        {
                            if (cNode.Name == "settings")
                            {
                                XmlNodeList nodeSet = cNode.ChildNodes;
                                foreach (XmlNode setNode in nodeSet)
                                {
                                    // Name is tested first, so only appsSet elements need an id.
                                    // Only the one with id "welritec_zbxx" is inspected, and the
                                    // first such match ends the search.
                                    if (setNode.Name == "appsSet" && setNode.Attributes["id"].Value == "welritec_zbxx")
                                    {
                                        XmlNodeList appSetChildren = setNode.ChildNodes;
                                        foreach (XmlNode innerNode in appSetChildren)
                                        {
                                            //如果申请按钮不可见
                                            if (innerNode.Name == "functions")
                                            {
                                                if (innerNode.Attributes["applyVisible"] != null && innerNode.Attributes["applyVisible"].Value == "false")
                                                {
                                                    return false;
                                                }
                                            }
                                        }
                                        //这里直接退出,已经没有其余操作
                                        break;
                                    }
                                }
                                // Only the first settings element is considered, even when it has
                                // no matching appsSet.
                                break;
                            }
                        }
                        break;
                    }
                }
            }
            catch
            {

            }
            return true;
        }

        /// <summary>
        /// 取出选中的服务中的"询标通知"菜单是否可见
        /// </summary>
        /// <returns></returns>
        public bool GetSelectedServiceIsShowInvitation()
        {
            // Same rules as GetCanApplyByToolAtSelectedService, using invitationVisible: true
            // unless it is exactly "false", and any error also gives true.
            try
            {
                XmlNodeList list = xmlDocument.SelectNodes("/services/service");
                string isSelected;

                foreach (XmlNode node in list)
                {
                    isSelected = node.Attributes["isSelected"].Value;
                    if (isSelected == "true")
                    {
                        XmlNodeList childList = node.ChildNodes;
                        foreach (XmlNode cNode in childList)
                        {
                            if (cNode.Name == "settings")
                            {
                                XmlNodeList nodeSet = cNode.ChildNodes;
                                foreach (XmlNode setNode in nodeSet)
                                {
                                    if (setNode.Name == "appsSet" && setNode.Attributes["id"].Value == "welritec_zbxx")
                                    {
                                        XmlNodeList appSetChildren = setNode.ChildNodes;
                                        foreach (XmlNode innerNode in appSetChildren)
                                        {
                                            //如果询标通知菜单不可见
                                            if (innerNode.Name == "functions")
                                            {
                                                if (innerNode.Attributes["invitationVisible"] != null && innerNode.Attributes["invitationVisible"].Value == "false")
                                                {
                                                    return false;
                                                }
                                            }
                                        }
                                        //这里直接退出,已经没有其余操作
                                        break;
                                    }
                                }
                                break;
                            }
                        }
                        break;
                    }
                }
            }
            catch
            {

            }
            return true;
        }
        /// <summary>
        /// 取出平台类型
        /// </summary>
        /// <returns></returns>
        public string GetSelectedPlatformType()
        {
            XmlNodeList list = xmlDocument.SelectNodes("/services/service");
            string isSelected;
            foreach (XmlNode node in list)
            {
                isSelected = node.Attributes["isSelected"].Value;
                // There is no break after the selected service. If it lacks a platformType child,
                // any later service marked "true" is checked too. Returns "" when none has one.
                if (isSelected == "true")
                {
                    XmlNodeList childList = node.ChildNodes;
                    foreach (XmlNode cNode in childList)
                    {
                        if (cNode.Name == "platformType")
                        {
                            return cNode.InnerText;
                        }
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// 取出选中的服务的平台编码
        /// </summary>
        /// <returns></returns>
        public string GetSelectedPlatformCode()
        {
            XmlNodeList list = xmlDocument.SelectNodes("/services/service");
            string isSelected;
            foreach (XmlNode node in list)
            {
                isSelected = node.Attributes["isSelected"].Value;
                // Same search as GetSelectedPlatformType, reading platformCode instead.
                if (isSelected == "true")
                {
                    XmlNodeList childList = node.ChildNodes;
                    foreach (XmlNode cNode in childList)
                    {
                        if (cNode.Name == "platformCode")
                        {
                            return cNode.InnerText;
                        }
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// 取出选中的服务的CA机构类型
        /// </summary>
        /// <returns></returns>
        public string GetSelectedCAOrgType()
        {
            XmlNodeList list = xmlDocument.SelectNodes("/services/service");
            string isSelected;
            foreach (XmlNode node in list)
            {
                isSelected = node.Attributes["isSelected"].Value;
                // Same search as GetSelectedPlatformType, reading CAOrgType instead.
                if (isSelected == "true")
                {
                    XmlNodeList childList = node.ChildNodes;
                    foreach (XmlNode cNode in childList)
                    {
                        if (cNode.Name == "CAOrgType")
                        {
                            return cNode.InnerText;
                        }
                    }
                }
            }
            return "";
        }
        
        /// <summary>
        /// 取出指定平台的类型
        /// </summary>
        /// <returns></returns>
        public string GetSelectedPlatformType(string name)
        {
            XmlNodeList list = xmlDocument.SelectNodes("/services/service");
            string serviceName;
            foreach (XmlNode node in list)
            {
                serviceName = node.Attributes["name"].Value;
                // Matches by name, not by selection. The first service with that name and a
                // platformType child wins.
                if (serviceName == name)
                {
                    XmlNodeList childList = node.ChildNodes;
                    foreach (XmlNode cNode in childList)
                    {
                        if (cNode.Name == "platformType")
                        {
                            return cNode.InnerText;
                        }
                    }
                }
            }
            return "";
        }
        //得到服务列表
        public List<string> GetServiceNameList()
        {
            List<string> list = new List<string>();
            XmlNodeList xml_list = xmlDocument.SelectNodes("/services/service");
            foreach (XmlNode node in xml_list)
            {
                // Same result as GetSelectedServiceNameList.
                list.Add(node.Attributes["name"].Value);
            }
            return list;
        }

        /// <summary>
        /// 取出选中的服务的Ca的Id
        /// </summary>
        /// <returns></returns>
        public string GetSelectedCAId()
        {
            XmlNodeList list = xmlDocument.SelectNodes("/services/service");
            string isSelected;
            foreach (XmlNode node in list)
            {
                isSelected = node.Attributes["isSelected"].Value;
                // Same search as GetSelectedPlatformType, reading the ca child.
                if (isSelected == "true")
                {
                    XmlNodeList childList = node.ChildNodes;
                    foreach (XmlNode cNode in childList)
                    {
                        if (cNode.Name == "ca")
                        {
                            return cNode.InnerText;
                        }
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// 取出选中的服务的Pdf的Id
        /// </summary>
        /// <returns></returns>
        public string GetSelectedPDFId()
        {
            XmlNodeList list = xmlDocument.SelectNodes("/services/service");
            string isSelected;
            foreach (XmlNode node in list)
            {
                isSelected = node.Attributes["isSelected"].Value;
                // Same search as GetSelectedPlatformType, reading the pdf child.
                if (isSelected == "true")
                {
                    XmlNodeList childList = node.ChildNodes;
                    foreach (XmlNode cNode in childList)
                    {
                        if (cNode.Name == "pdf")
                        {
                            return cNode.InnerText;
                        }
                    }
                }
            }
            return "";
        }
        //预览时pdf生成类型
        public string GetPreviewPdfId()
        {
            XmlNodeList list = xmlDocument.SelectNodes("/services/service");
            string isSelected;
            foreach (XmlNode node in list)
            {
                isSelected = node.Attributes["isSelected"].Value;
                if (isSelected == "true")
                {
                    XmlNodeList childList = node.ChildNodes;
                    foreach (XmlNode cNode in childList)
                    {
                        if (cNode.Name == "previewPdf")
                        {
                            return cNode.InnerText;
                        }
                    }
                }
            }
            // Falls back to the selected pdf id when no previewPdf child is found, so the preview
            // uses the same type when none is set.
            return GetSelectedPDFId();
        }
        /// <summary>
        /// 取出指定服务的Ca的Id
        /// </summary>
        /// <returns></returns>
        public string GetCAIdByServerName(string serverName)
        {
            XmlNodeList list = xmlDocument.SelectNodes("/services/service");
            foreach (XmlNode node in list)
            {
                // Exact, case-sensitive name match. For an attribute, InnerText is the same as its
                // value.
                if (node.Attributes["name"].InnerText == serverName)
                {
                    XmlNodeList childList = node.ChildNodes;
                    foreach (XmlNode cNode in childList)
                    {
                        if (cNode.Name == "ca")
                        {
                            return cNode.InnerText;
                        }
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// 取出指定服务的Pdf的Id
        /// </summary>
        /// <returns></returns>
        public string GetPDFIdByServerName(string serverName)
        {
            XmlNodeList list = xmlDocument.SelectNodes("/services/service");
            foreach (XmlNode node in list)
            {
                if (node.Attributes["name"].InnerText == serverName)
                {
                    XmlNodeList childList = node.ChildNodes;
                    foreach (XmlNode cNode in childList)
                    {
                        if (cNode.Name == "pdf")
                        {
                            return cNode.InnerText;
                        }
                    }
                }
            }
            return "";
        }
        /// <summary>
        /// 预览pdf生成类型
        /// </summary>
        /// <returns></returns>
        public string GetPreviewPdfIdByServerName(string serverName)
        {
            XmlNodeList list = xmlDocument.SelectNodes("/services/service");
            foreach (XmlNode node in list)
            {
                if (node.Attributes["name"].InnerText == serverName)
                {
                    XmlNodeList childList = node.ChildNodes;
                    foreach (XmlNode cNode in childList)
                    {
                        if (cNode.Name == "previewPdf")
                        {
                            return cNode.InnerText;
                        }
                    }
                }
            }
            // Unlike GetPreviewPdfId, there is no fallback to pdf: a missing previewPdf child
            // gives "".
            return "";
        }

        /// <summary>
        /// 根据名称取得服务器信息
        /// </summary>
        /// <returns></returns>
        public string GetServiceHostByServerName(string serverName)
        {
            XmlNodeList list = xmlDocument.SelectNodes("/services/service");
            foreach (XmlNode node in list)
            {
                if (node.Attributes["name"].InnerText == serverName)
                {
                    // Returns the host of the first service with that name, just as
                    // GetServiceUrlByServerName does.
                    return node.Attributes["host"].InnerText;
                }
            }
            return "";
        }

        /// <summary>
        /// 设置服务
        /// </summary>
        /// <param name="serverName"></param>
        /// <param name="caId"></param>
        /// <param name="pdfId"></param>
        /// <returns></returns>
        public bool SetServiceByName(string serverName, string serverUrl, string caId, string pdfId, string previewPdf)
        {
            try
            {
                XmlNodeList list = xmlDocument.SelectNodes("/services/service");
                string name;

                foreach (XmlNode node in list)
                {
                    // Every service is touched. The matching one gets the new host, ca, pdf and
                    // previewPdf and is selected; all others are deselected. Missing child
                    // elements are not created. If no name matches, nothing stays selected and the
                    // file is still saved.
                    name = node.Attributes["name"].Value;
                    if (name == serverName)
                    {
                        node.Attributes["host"].Value = serverUrl;
                        XmlNodeList childList = node.ChildNodes;
                        foreach (XmlNode cNode in childList)
                        {
                            if (cNode.Name == "ca")
                            {
                                cNode.InnerText = caId;
                            }
                            if (cNode.Name == "pdf")
                            {
                                cNode.InnerText = pdfId;
                            }
                            if (cNode.Name == "previewPdf")
                            {
                                cNode.InnerText = previewPdf;
                            }
                        }
                        // Several services sharing serverName all end up selected.
                        node.Attributes["isSelected"].Value = "true";
                    }
                    else
                    {
                        node.Attributes["isSelected"].Value = "false";
                    }
                }
                // Returns false when the save fails, even though the in-memory document already
                // holds the new values.
                if (SaveServiceConfigFile())
                    return true;
                return false;
            }
            catch (Exception ex)
            {
                // An exception midway leaves the in-memory document partly changed and unsaved. A
                // later successful save writes those changes too.
                LogHelper.WriteLog("保存配置文件失败。", ex);
                return false;
            }

        }
        /// <summary>
        /// 设置CA PDF类型
        /// </summary>
        /// <param name="caId"></param>
        /// <param name="pdfId"></param>
        /// <returns></returns>
        public bool SetCATypeAndPDFType(string caId, string pdfId)
        {
            try
            {
                XmlNodeList list = xmlDocument.SelectNodes("/services/service");

                foreach (XmlNode node in list)
                {   
                    // Only the first selected service is changed. With none selected, the
                    // unchanged document is still saved and true can be returned.
                    if (node.Attributes["isSelected"].Value == "true")
                    {                    
                        XmlNodeList childList = node.ChildNodes;
                        foreach (XmlNode cNode in childList)
                        {
                            if (cNode.Name == "ca")
                            {
                                cNode.InnerText = caId;
                            }
                            if (cNode.Name == "pdf")
                            {
                                cNode.InnerText = pdfId;
                            }
                        }
                        break;
                    }
                }
                if (SaveServiceConfigFile())
                    return true;
                return false;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("保存配置文件失败。", ex);
                return false;
            }
        }
        /// <summary>
        /// 根据平台Id来判断哪个平台为选中
        /// </summary>
        /// <param name="platformId"></param>
        public void SetServiceByPlatformId(string platformId)
        {
            XmlNodeList list = xmlDocument.SelectNodes("/services/service");
            string id;
            foreach (XmlNode node in list)
            {
                // Services without an id attribute keep their current isSelected, so one of them
                // can stay selected beside the match. With no match, only those can remain
                // selected.
                if (node.Attributes["id"] != null)
                {
                    id = node.Attributes["id"].Value;
                    if (id == platformId)
                    {
                        node.Attributes["isSelected"].Value = "true";
                    }
                    else
                    {
                        node.Attributes["isSelected"].Value = "false";
                    }
                }     
            }
            // The save result is ignored, and errors from missing attributes are not caught here.
            SaveServiceConfigFile();
        }
        /// <summary>
        /// 更改选中服务的名称
        /// </summary>
        /// <param name="serverName"></param>
        public void SetServiceByName(string serverName)
        {
            XmlNodeList list = xmlDocument.SelectNodes("/services/service");
            string name;
            foreach (XmlNode node in list)
            {
                // There is no try here. A service without name or isSelected throws after earlier
                // services were already changed in memory, and nothing is saved.
                name = node.Attributes["name"].Value;
                if (name == serverName)
                {
                    node.Attributes["isSelected"].Value = "true";
                }
                else
                {
                    node.Attributes["isSelected"].Value = "false";
                }
            }
            SaveServiceConfigFile();
            
        }
        public bool SetServiceByHost(string serverUrl)
        {
            try
            {
                XmlNodeList list = xmlDocument.SelectNodes("/services/service");
                string selectserverUrl;
                foreach (XmlNode node in list)
                {
                    // Hosts are compared as exact strings, so the same address with and without a
                    // trailing slash does not match.
                    selectserverUrl = node.Attributes["host"].Value;
                    if (selectserverUrl == serverUrl)
                    {
                        node.Attributes["isSelected"].Value = "true";
                    }
                    else
                    {
                        node.Attributes["isSelected"].Value = "false";
                    }
                }
                if (SaveServiceConfigFile())
                    return true;
                return false;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("保存配置文件失败。", ex);
                return false;
            }

        }
 
        /// <summary>
        /// 保存配置文件
        /// </summary>
        public bool SaveServiceConfigFile()
        {
            // Writes the whole in-memory document back to the file it was loaded from. A failure
            // is logged and reported as false, not thrown.
            try
            {
                //保存文件内容
                xmlDocument.Save(Application.GetServiceConfigFile());
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("保存配置文件失败。", ex);
                return false;
            }
        }

        public string ComposeAddress(string sourceAddress)
        {
            if (sourceAddress.Substring(0, sourceAddress.IndexOf("//") + 2) != "http://")
                sourceAddress = "http://" + sourceAddress;

            char[] endChar = sourceAddress.ToCharArray(sourceAddress.Length - 1, 1);
            if (endChar[0] != '/')
                sourceAddress += "/";

            return sourceAddress;
        }

        public string GetAppService()
        {
            string appService = "";
            //从Config文件中读取appService地址信息
            XmlNodeList appServiceList = xmlDocument.SelectNodes("/services/appService");
            // Only the first appService element is used, and its host attribute must exist.
            if (appServiceList == null || appServiceList.Count <= 0)
            {
                return "";
            }
            else
            {
                return appServiceList[0].Attributes["host"].Value;
            }
        }
        public string GetAppQRCodeServiceUrl()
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
