using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Comm.Library.Log;

namespace WELRITEC.BaseLibrary
{
    public partial class ServicesConfig
    {
        /// <summary>
        /// The cached instance handed out by ServicesConfigManager; null means the next call builds
        /// and loads a new one.
        /// </summary>
        private static ServicesConfig systemServiceConfigInstance = null;
        /// <summary>
        /// The in-memory copy of the configuration file. Setters change it before saving, so their
        /// edits are visible to anyone holding this instance even when the save fails.
        /// </summary>
        private XmlDocument xmlDocument = null;

        /// <summary>
        /// Private, so instances come only from ServicesConfigManager. Until LoadConfigFile fills
        /// the document, it holds only an XML declaration.
        /// </summary>
        private ServicesConfig()
        {
            xmlDocument = new XmlDocument();
            // With no resolver, loading does not fetch any external DTD or entity that the file
            // references.
            xmlDocument.XmlResolver = null;
            // XmlDocument.Load removes existing content, so this declaration remains only when
            // loading fails.
            XmlDeclaration xmldecl = xmlDocument.CreateXmlDeclaration("1.0", "UTF-8", "yes");
            xmlDocument.AppendChild(xmldecl);

        }

        /// <summary>
        /// Creates and caches the instance on the first call. If the file cannot be loaded, the
        /// exception is logged and the instance is still cached with an empty document. Lookups
        /// then find no nodes: they return "" or an empty list, IsWorldBankService and
        /// IsAsiaBankService return false, and the two visibility checks return true. The file is
        /// not read again until the cache is cleared.
        /// </summary>
        public static ServicesConfig ServicesConfigManager()
        {
            if (systemServiceConfigInstance == null)
            {
                // The field is assigned before loading, so a failed load still leaves this
                // instance cached.
                systemServiceConfigInstance = new ServicesConfig();

                try
                {
                    systemServiceConfigInstance.LoadConfigFile();
                }
                catch (Exception e)
                {
                    LogHelper.WriteLog("异常", e);
                }
            }

            return systemServiceConfigInstance;
        }

        private void LoadConfigFile()
        {
            // Reads from the same path that SaveServiceConfigFile writes to. A save followed by a
            // reset and a new ServicesConfigManager call therefore reloads the saved edits.
            xmlDocument.Load(ApplicationConsts.GetServiceConfigFile());
        }

        /// <summary>
        /// Returns the host of the first service whose isSelected is exactly "true", or "" when no
        /// service is selected. The match is case-sensitive, so "True" does not count. Every
        /// service up to the match needs an isSelected attribute, otherwise reading its Value
        /// throws.
        /// </summary>
        public string GetSelectedServiceUrl()
        {
            string serverUrl = "";

            XmlNodeList nodeList = xmlDocument.SelectNodes("/services/service");
            foreach (XmlNode objXmlNode in nodeList)
            {
                string selected = objXmlNode.Attributes["isSelected"].Value;
                if (selected == "true")
                {
                    serverUrl = objXmlNode.Attributes["host"].Value;
                    break;
                }
            }
            return serverUrl;
        }

        /// <summary>
        /// Compares the name attribute exactly and returns the host of the first match; if two
        /// services share a name, the earlier one in the file wins. GetServiceHostByServerName
        /// gives the same result.
        /// </summary>
        public string GetServiceUrlByServerName(string serverName)
        {
            string serverUrl = "";

            XmlNodeList nodeList = xmlDocument.SelectNodes("/services/service");
            foreach (XmlNode objXmlNode in nodeList)
            {
                string name = objXmlNode.Attributes["name"].Value;
                if (name == serverName)
                {
                    serverUrl = objXmlNode.Attributes["host"].Value;
                    break;
                }
            }
            return serverUrl;
        }

        /// <summary>
        /// 获到系统配置文件中软件服务URL地址列表文件
        /// </summary>
        public List<string> GetSelectedServiceUrlList()
        {
            // Collects the host of every service element in document order, selected or not; the
            // list is empty only when the file has no service elements.
            List<string> serverUrlList = new List<string>();
            XmlNodeList nodeList = xmlDocument.SelectNodes("/services/service");
            foreach (XmlNode objXmlNode in nodeList)
            {
                serverUrlList.Add(objXmlNode.Attributes["host"].Value);
            }
            return serverUrlList;
        }

        /// <summary>
        /// Lists the name of every service in document order, selected or not; GetServiceNameList
        /// builds the same list.
        /// </summary>
        public List<string> GetSelectedServiceNameList()
        {
            List<string> serverNameList = new List<string>();
            XmlNodeList nodeList = xmlDocument.SelectNodes("/services/service");
            foreach (XmlNode objXmlNode in nodeList)
            {
                serverNameList.Add(objXmlNode.Attributes["name"].Value);
            }
            return serverNameList;
        }

        /// <summary>
        /// Uses the same selection rule as GetSelectedServiceUrl but returns the name attribute;
        /// GetAsiaBankHost uses this result as its lookup key.
        /// </summary>
        public string GetSelectedServiceName()
        {
            string serverName = "";

            XmlNodeList nodeList = xmlDocument.SelectNodes("/services/service");
            foreach (XmlNode objXmlNode in nodeList)
            {
                string selected = objXmlNode.Attributes["isSelected"].Value;
                if (selected == "true")
                {
                    serverName = objXmlNode.Attributes["name"].Value;
                    break;
                }
            }
            return serverName;
        }

        /// <summary>
        /// The id attribute is optional here, unlike name and host. If the selected service has no
        /// id, the result is "", and the loop still stops at that first selected service instead of
        /// looking further.
        /// </summary>
        public string GetSelectedServiceId()
        {
            string serverId="";
            XmlNodeList nodeList = xmlDocument.SelectNodes("/services/service");
            foreach (XmlNode objXmlNode in nodeList)
            {
                string selected = objXmlNode.Attributes["isSelected"].Value;
                if (selected == "true")
                {
                    if (objXmlNode.Attributes["id"] != null)
                    {
                        serverId = objXmlNode.Attributes["id"].Value;
                    }
                    break;
                }
            }
            return serverId;
        }

        /// <summary>
        /// Reads only the first selected service and only its first settings child. It collects the
        /// id of each settings child whose visible attribute is exactly "false". For example,
        /// children with visible "false", "true", "false" and ids a, b, c give the list a, c. Each
        /// settings child must carry a visible attribute, and a hidden one must also carry an id,
        /// or the read throws.
        /// </summary>
        public List<string> GetSelectedServiceUnShowAppId()
        {
            List<string> unShowAppIdList = new List<string>();
            XmlNodeList nodeList = xmlDocument.SelectNodes("/services/service");
            foreach (XmlNode objXmlNode in nodeList)
            {
                string selected = objXmlNode.Attributes["isSelected"].Value;
                if (selected == "true")
                {
                    XmlNodeList secondChildNodeList = objXmlNode.ChildNodes;
                    foreach (XmlNode objSecondXmlNode in secondChildNodeList)
                    {
                        if (objSecondXmlNode.Name == "settings")
                        {
                            XmlNodeList thirdChildNodeList = objSecondXmlNode.ChildNodes;
                            foreach (XmlNode objThirdXmlNode in thirdChildNodeList)
                            {
                                string unShowAppId = objThirdXmlNode.Attributes["visible"].Value;
                                if (unShowAppId == "false")
                                {
                                    unShowAppIdList.Add(objThirdXmlNode.Attributes["id"].Value.ToString());
                                }
                            }
                            // Stops after the first settings element, so any later settings
                            // children of the same service are ignored.
                            break;
                        }
                    }
                    // Stops at the first selected service even when it has no settings child, so a
                    // second selected service is never checked.
                    break;
                }
            }
            return unShowAppIdList;
        }

        /// <summary>
        /// Defaults to true. It returns false only when the selected service's first settings
        /// element holds an appsSet with id "welritec_zbxx" whose functions child has applyVisible
        /// exactly "false". Any exception on the way, such as a missing attribute, also yields
        /// true.
        /// </summary>
        public bool GetCanApplyByToolAtSelectedService()
        {
            try
            {
                XmlNodeList nodeList = xmlDocument.SelectNodes("/services/service");
                foreach (XmlNode objXmlNode in nodeList)
                {
                    string selected = objXmlNode.Attributes["isSelected"].Value;
                    if (selected == "true")
                    {
                        XmlNodeList secondChildNodeList = objXmlNode.ChildNodes;
                        foreach (XmlNode objSecondXmlNode in secondChildNodeList)
                        {
                            if (objSecondXmlNode.Name == "settings")
                            {
                                XmlNodeList thirdChildNodeList = objSecondXmlNode.ChildNodes;
                                foreach (XmlNode objThirdXmlNode in thirdChildNodeList)
                                {
                                    // The Name test comes first, so the id is read only on appsSet
                                    // children.
                                    if (objThirdXmlNode.Name == "appsSet" && objThirdXmlNode.Attributes["id"].Value == "welritec_zbxx")
                                    {
                                        XmlNodeList fouthChildList = objThirdXmlNode.ChildNodes;
                                        foreach (XmlNode objFouthXmlNode in fouthChildList)
                                        {
                                            if (objFouthXmlNode.Name == "functions")
                                            {
                                                // Every functions child of the matching appsSet is
                                                // checked, and any one with applyVisible "false"
                                                // makes the result false. A functions child without
                                                // that attribute is passed over by the null test.
                                                if ((objFouthXmlNode.Attributes["applyVisible"] != null) && objFouthXmlNode.Attributes["applyVisible"].Value == "false")
                                                {
                                                    return false;
                                                }
                                            }
                                        }
                                        // Only the first appsSet with this id is examined; a later
                                        // one with the same id is never reached.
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
        /// Takes the same path as GetCanApplyByToolAtSelectedService: first selected service, its
        /// first settings child, the first appsSet with id "welritec_zbxx". It returns false only
        /// when one of that appsSet's functions children has invitationVisible exactly "false". A
        /// missing attribute, or any exception caught by the empty catch, ends at the final return
        /// of true.
        /// </summary>
        public bool GetSelectedServiceIsShowInvitation()
        {
            try
            {
                XmlNodeList nodeList = xmlDocument.SelectNodes("/services/service");
                foreach (XmlNode objXmlNode in nodeList)
                {
                    string selected = objXmlNode.Attributes["isSelected"].Value;
                    if (selected == "true")
                    {
                        XmlNodeList secondChildNodeList = objXmlNode.ChildNodes;
                        foreach (XmlNode objSecondXmlNode in secondChildNodeList)
                        {
                            if (objSecondXmlNode.Name == "settings")
                            {
                                XmlNodeList thirdChildNodeList = objSecondXmlNode.ChildNodes;
                                foreach (XmlNode objThirdXmlNode in thirdChildNodeList)
                                {
                                    if (objThirdXmlNode.Name == "appsSet" && objThirdXmlNode.Attributes["id"].Value == "welritec_zbxx")
                                    {
                                        XmlNodeList fouthChildList = objThirdXmlNode.ChildNodes;
                                        foreach (XmlNode objFouthXmlNode in fouthChildList)
                                        {
                                            if (objFouthXmlNode.Name == "functions")
                                            {
                                                if ((objFouthXmlNode.Attributes["invitationVisible"] != null) && objFouthXmlNode.Attributes["invitationVisible"].Value == "false")
                                                    return false;
                                            }
                                        }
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
        /// This loop does not stop at the first selected service. If that service has no
        /// platformType child, later selected services are searched, and "" comes back only when
        /// none has one. GetSelectedCAId, GetSelectedPDFId, GetPreviewPdfId, GetSelectedCAOrgType,
        /// GetSelectedPlatformCode and the serviceCertInfo lookups follow the same rule.
        /// </summary>
        public string GetSelectedPlatformType()
        {
            string selectedPlatformType = "";
            XmlNodeList nodeList = xmlDocument.SelectNodes("/services/service");
            foreach (XmlNode objXmlNode in nodeList)
            {
                string selected = objXmlNode.Attributes["isSelected"].Value;
                if (selected == "true")
                {
                    XmlNodeList secondChildNodeList = objXmlNode.ChildNodes;
                    foreach (XmlNode objSecondXmlNode in secondChildNodeList)
                    {
                        // Element names are matched case-sensitively, so a child named
                        // PlatformType would not be found.
                        if (objSecondXmlNode.Name == "platformType")
                        {
                            return objSecondXmlNode.InnerText;
                        }
                    }
                }
            }
            return selectedPlatformType;
        }

        /// <summary>
        /// Looks the service up by its name attribute instead of the selection flag. If several
        /// services share the name, each is searched in turn until one has a platformType child.
        /// </summary>
        public string GetSelectedPlatformType(string name)
        {
            string selectedPlatformType = "";
            XmlNodeList nodeList = xmlDocument.SelectNodes("/services/service");
            foreach (XmlNode objXmlNode in nodeList)
            {
                string serverName = objXmlNode.Attributes["name"].Value;
                if (serverName == name)
                {
                    XmlNodeList secondChildNodeList = objXmlNode.ChildNodes;
                    foreach (XmlNode objSecondXmlNode in secondChildNodeList)
                    {
                        if (objSecondXmlNode.Name == "platformType")
                        {
                            return objSecondXmlNode.InnerText;
                        }
                    }
                }
            }
            return selectedPlatformType;
        }

        /// <summary>
        /// 获到系统配置文件中平台名称列表文件
        /// </summary>
        public List<string> GetServiceNameList()
        {
            List<string> serverNameList = new List<string>();
            XmlNodeList nodeList = xmlDocument.SelectNodes("/services/service");
            foreach (XmlNode objXmlNode in nodeList)
            {
                serverNameList.Add(objXmlNode.Attributes["name"].Value);
            }
            return serverNameList;
        }
        



        /// <summary>
        /// 获取选择的平台CAId
        /// </summary>
        public string GetSelectedCAId()
        {
            // Returns the text of the first ca child found among the selected services.
            // SetServiceByName and SetCATypeAndPDFType write this element.
            XmlNodeList nodeList = xmlDocument.SelectNodes("/services/service");
            foreach (XmlNode objXmlNode in nodeList)
            {
                string selected = objXmlNode.Attributes["isSelected"].Value;
                if (selected == "true")
                {
                    XmlNodeList secondChildNodeList = objXmlNode.ChildNodes;
                    foreach (XmlNode objSecondXmlNode in secondChildNodeList)
                    {
                        if (objSecondXmlNode.Name == "ca")
                        {
                            return objSecondXmlNode.InnerText;
                        }
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// 获取选择的平台PDFId
        /// </summary>
        public string GetSelectedPDFId()
        {
            // Works like GetSelectedCAId but reads the pdf child; GetPreviewPdfId falls back to
            // this value.
            XmlNodeList nodeList = xmlDocument.SelectNodes("/services/service");
            foreach (XmlNode objXmlNode in nodeList)
            {
                string selected = objXmlNode.Attributes["isSelected"].Value;
                if (selected == "true")
                {
                    XmlNodeList secondChildNodeList = objXmlNode.ChildNodes;
                    foreach (XmlNode objSecondXmlNode in secondChildNodeList)
                    {
                        if (objSecondXmlNode.Name == "pdf")
                        {
                            return objSecondXmlNode.InnerText;
                        }
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// Prefers a previewPdf child of a selected service. If no selected service has one, it
        /// falls back to the pdf child, so a service with pdf text X and no previewPdf returns X.
        /// </summary>
        public string GetPreviewPdfId()
        {
            XmlNodeList nodeList = xmlDocument.SelectNodes("/services/service");
            foreach (XmlNode objXmlNode in nodeList)
            {
                string selected = objXmlNode.Attributes["isSelected"].Value;
                if (selected == "true")
                {
                    XmlNodeList secondChildNodeList = objXmlNode.ChildNodes;
                    foreach (XmlNode objSecondXmlNode in secondChildNodeList)
                    {
                        if (objSecondXmlNode.Name == "previewPdf")
                        {
                            return objSecondXmlNode.InnerText;
                        }
                    }
                }
            }
            // The fallback happens only when no previewPdf element exists. An empty previewPdf
            // element still counts as found and returns "".
            return GetSelectedPDFId();
        }
        /// <summary>
        /// 获取选择的平台CAId
        /// </summary>
        public string GetCAIdByServerName(string serverName)
        {


            // Matches by name instead of selection. For an attribute, InnerText gives the same
            // text as Value, so this compares the same string as the Value-based lookups.
            XmlNodeList nodeList = xmlDocument.SelectNodes("/services/service");
            foreach (XmlNode objXmlNode in nodeList)
            {
                if (objXmlNode.Attributes["name"].InnerText == serverName)
                {
                    XmlNodeList secondChildNodeList = objXmlNode.ChildNodes;
                    foreach (XmlNode objSecondXmlNode in secondChildNodeList)
                    {
                        if (objSecondXmlNode.Name == "ca")
                        {
                            return objSecondXmlNode.InnerText;
                        }
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// 获取选择的平台PDFId
        /// </summary>
        public string GetPDFIdByServerName(string serverName)
        {


            // Works like GetCAIdByServerName but returns the pdf child's text; "" when no service
            // of that name has one.
            XmlNodeList nodeList = xmlDocument.SelectNodes("/services/service");
            foreach (XmlNode objXmlNode in nodeList)
            {
                if (objXmlNode.Attributes["name"].InnerText == serverName)
                {
                    XmlNodeList secondChildNodeList = objXmlNode.ChildNodes;
                    foreach (XmlNode objSecondXmlNode in secondChildNodeList)
                    {
                        if (objSecondXmlNode.Name == "pdf")
                        {
                            return objSecondXmlNode.InnerText;
                        }
                    }
                }
            }
            return "";
        }
        /// <summary>
        /// 通过名字获取服务平台地址通过名字
        /// </summary>
        public string GetServiceHostByServerName(string serverName)
        {


            // Returns the host of the first service with that name without reading its children;
            // the result matches GetServiceUrlByServerName.
            XmlNodeList nodeList = xmlDocument.SelectNodes("/services/service");
            foreach (XmlNode objXmlNode in nodeList)
            {
                if (objXmlNode.Attributes["name"].InnerText == serverName)
                {
                    return objXmlNode.Attributes["host"].InnerText;
                }
            }
            return "";
        }
        /// <summary>
        /// 设置选择的平台
        /// </summary>
        /// <param name="serverName">平台名称</param>
        public bool SetServiceByName(string serverName, string serverUrl, string caId, string pdfId)
        {
            // This stays false; true is returned only from the successful-save branch below.
            bool isSetSuccess = false;

            try
            {
                XmlNodeList nodeList = xmlDocument.SelectNodes("/services/service");
                foreach (XmlNode objXmlNode in nodeList)
                {
                    string name = objXmlNode.Attributes["name"].Value;
                    // Every service is visited. The match gets the new host, ca text, pdf text and
                    // isSelected "true"; every other service gets "false". If no name matches, all
                    // services end up unselected and the file is still saved. If several services
                    // share the name, all of them are selected. Ca and pdf are only overwritten,
                    // never created.
                    if (name == serverName)
                    {
                        objXmlNode.Attributes["host"].Value = serverUrl;
                        XmlNodeList objXmlNodeChildList = objXmlNode.ChildNodes;
                        foreach (XmlNode objChildXmlNode in objXmlNodeChildList)
                        {
                            if (objChildXmlNode.Name == "ca")
                            {
                                objChildXmlNode.InnerText = caId;
                            }
                            if (objChildXmlNode.Name == "pdf")
                            {
                                objChildXmlNode.InnerText = pdfId;
                            }
                        }
                        objXmlNode.Attributes["isSelected"].Value = "true";
                    }
                    else
                    {
                        objXmlNode.Attributes["isSelected"].Value = "false";
                    }
                }
                // SaveServiceConfigFile logs its own failures and returns false. The catch below
                // handles exceptions from the edits themselves, such as a missing name, host or
                // isSelected attribute; those edits then stay unsaved in memory.
                if (SaveServiceConfigFile())
                    return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("保存配置文件失败。", ex);
                return false;
            }
            return isSetSuccess;
        }

        /// <summary>
        /// Moves the selection to the service whose id attribute equals platformId. Services
        /// without an id are skipped and keep their current isSelected value. The save result is
        /// ignored, and with no catch, attribute errors reach the caller.
        /// </summary>
        public void SetServiceByPlatformId(string platformId)
        {
            XmlNodeList nodeList = xmlDocument.SelectNodes("/services/service");
            foreach (XmlNode objXmlNode in nodeList)
            {
                if (objXmlNode.Attributes["id"] != null)
                {
                    string id = objXmlNode.Attributes["id"].Value;
                    if (id == platformId)
                    {
                        objXmlNode.Attributes["isSelected"].Value = "true";
                    }
                    else
                    {
                        objXmlNode.Attributes["isSelected"].Value = "false";
                    }
                }
            }
            SaveServiceConfigFile();
        }

        /// <summary>
        /// 按服务名设置服务列表
        /// </summary>
        /// <param name="serverName">服务名</param>
        public void SetServiceByName(string serverName)
        {
            // Moves the selection flag without touching host, ca or pdf. The save result is
            // ignored, and an exception from a missing attribute reaches the caller.
            XmlNodeList nodeList = xmlDocument.SelectNodes("/services/service");
            foreach (XmlNode objXmlNode in nodeList)
            {
                string name = objXmlNode.Attributes["name"].Value;
                if (name == serverName)
                {
                    objXmlNode.Attributes["isSelected"].Value = "true";
                }
                else
                {
                    objXmlNode.Attributes["isSelected"].Value = "false";
                }
            }
            SaveServiceConfigFile();
        }
        /// <summary>
        /// 按服务地址设置服务列表
        /// </summary>
        /// <param name="serverUrl">服务地址</param>
        public bool SetServiceByHost(string serverUrl)
        {
            bool isSetSuccess = false;

            try
            {
                XmlNodeList nodeList = xmlDocument.SelectNodes("/services/service");
                foreach (XmlNode objXmlNode in nodeList)
                {
                    string host = objXmlNode.Attributes["host"].Value;
                    if (host == serverUrl)
                    {
                        objXmlNode.Attributes["isSelected"].Value = "true";
                    }
                    else
                    {
                        objXmlNode.Attributes["isSelected"].Value = "false";
                    }
                }

                // Save failures are logged inside SaveServiceConfigFile and show up here as false.
                if (SaveServiceConfigFile())
                    return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("保存配置文件失败。", ex);
                return false;
            }
            return isSetSuccess;
        }
        /// <summary>
        /// 保存服务设置到配置文件
        /// </summary>
        public bool SaveServiceConfigFile()
        {
            bool isSaved = false;

            try
            {
                // Writes the whole in-memory document over the file, including unsaved edits from
                // earlier calls. Any exception, such as an unwritable path, is logged and turned
                // into false, and the cached instance is kept either way.
                xmlDocument.Save(ApplicationConsts.GetServiceConfigFile());
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("保存配置文件失败。", ex);
                return isSaved;
            }
        }

        /// <summary>
        /// 保证地址合法性
        /// </summary>
        public string ComposeAddress(string sourceAddress)
        {
            if (sourceAddress.Substring(0, sourceAddress.IndexOf("//") + 2) != "http://" && sourceAddress.Substring(0, sourceAddress.IndexOf("//") + 2) != "https://")
                sourceAddress = "http://" + sourceAddress;
            char[] tempStr = sourceAddress.ToCharArray(sourceAddress.Length - 1, 1);
            if (tempStr[0] != '/')
                sourceAddress = sourceAddress + "/";

            return sourceAddress;
        }

        /// <summary>
        /// 获到配置文件中的获取二维码服务地址
        /// </summary>
        public string GetAppQRCodeServiceUrl()
        {
            string serverUrl = "";
            XmlNodeList nodeList = xmlDocument.SelectNodes("/services/appService");
            if (nodeList == null || nodeList.Count <= 0)
                return "";
            serverUrl = nodeList[0].Attributes["host"].Value;
            XmlNodeList xmlNodeList = xmlDocument.SelectNodes("/services/appService/httpWebRequest/qrCodeUrl");
            string serviceUrl = xmlNodeList[0].InnerText;
            return serverUrl + serviceUrl;
        }


        /// <summary>
        /// 设置证书类型、PDF类型
        /// </summary>
        public bool SetCATypeAndPDFType(string caId, string pdfId)
        {
            // Overwrites the ca and pdf text of the first selected service and leaves every
            // isSelected flag as it is. Children are only overwritten, never created.
            try
            {
                XmlNodeList nodeList = xmlDocument.SelectNodes("/services/service");
                foreach (XmlNode objXmlNode in nodeList)
                {
                    if (objXmlNode.Attributes["isSelected"].Value == "true")
                    {
                        XmlNodeList objXmlNodeChildList = objXmlNode.ChildNodes;
                        foreach (XmlNode objChildXmlNode in objXmlNodeChildList)
                        {
                            if (objChildXmlNode.Name == "ca")
                            {
                                objChildXmlNode.InnerText = caId;
                            }
                            if (objChildXmlNode.Name == "pdf")
                            {
                                objChildXmlNode.InnerText = pdfId;
                            }
                        }
                        // Stops after the first selected service, so any later service marked
                        // selected keeps its old values.
                        break;
                    }
                }
                // The file is saved even when no service is selected and nothing changed.
                if (SaveServiceConfigFile())
                {
                    // After a successful save the cache is cleared, so the next
                    // ServicesConfigManager call builds a new instance from the file. Any existing
                    // references keep using this document.
                    systemServiceConfigInstance = null;
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("保存配置文件失败。", ex);
                return false;
            }
        }
        /// <summary>
        /// 获取组织机构代码类型
        /// </summary>
        public string GetSelectedCAOrgType()
        {
            // Returns the CAOrgType text, following the same selection rule as
            // GetSelectedPlatformType.
            XmlNodeList nodeList = xmlDocument.SelectNodes("/services/service");
            foreach (XmlNode objXmlNode in nodeList)
            {
                string selected = objXmlNode.Attributes["isSelected"].Value;
                if (selected == "true")
                {
                    XmlNodeList secondChildNodeList = objXmlNode.ChildNodes;
                    foreach (XmlNode objSecondXmlNode in secondChildNodeList)
                    {
                        if (objSecondXmlNode.Name == "CAOrgType")
                        {
                            return objSecondXmlNode.InnerText;
                        }
                    }
                }
            }
            return "";
        }
        /// <summary>
        /// 获取平台标识
        /// </summary>
        public string GetSelectedPlatformCode()
        {
            // Returns the platformCode text, following the same selection rule as
            // GetSelectedPlatformType.
            XmlNodeList nodeList = xmlDocument.SelectNodes("/services/service");
            foreach (XmlNode objXmlNode in nodeList)
            {
                string selected = objXmlNode.Attributes["isSelected"].Value;
                if (selected == "true")
                {
                    XmlNodeList secondChildNodeList = objXmlNode.ChildNodes;
                    foreach (XmlNode objSecondXmlNode in secondChildNodeList)
                    {
                        if (objSecondXmlNode.Name == "platformCode")
                        {
                            return objSecondXmlNode.InnerText;
                        }
                    }
                }
            }
            return "";
        }

        public string GetSelectedSeviceCertCAId()
        {
            // Reads the serviceCertInfoList entries, whose isSelected flags are separate from
            // those on service elements. Returns the ca text of the first selected entry that has
            // one.
            XmlNodeList nodeList = xmlDocument.SelectNodes("/services/serviceCertInfoList/serviceCertInfo");
            foreach (XmlNode objXmlNode in nodeList)
            {
                string selected = objXmlNode.Attributes["isSelected"].Value;
                if (selected == "true")
                {
                    XmlNodeList secondChildNodeList = objXmlNode.ChildNodes;
                    foreach (XmlNode objSecondXmlNode in secondChildNodeList)
                    {
                        if (objSecondXmlNode.Name == "ca")
                        {
                            return objSecondXmlNode.InnerText;
                        }
                    }
                }
            }
            return "";
        }
        /// <summary>
        /// 取服务器选择证书文件
        /// </summary>
        public string GetSelectedSeviceCertFileName()
        {
            // Uses the same serviceCertInfo selection but returns the certFileName child's text.
            XmlNodeList nodeList = xmlDocument.SelectNodes("/services/serviceCertInfoList/serviceCertInfo");
            foreach (XmlNode objXmlNode in nodeList)
            {
                string selected = objXmlNode.Attributes["isSelected"].Value;
                if (selected == "true")
                {
                    XmlNodeList secondChildNodeList = objXmlNode.ChildNodes;
                    foreach (XmlNode objSecondXmlNode in secondChildNodeList)
                    {
                        if (objSecondXmlNode.Name == "certFileName")
                        {
                            return objSecondXmlNode.InnerText;
                        }
                    }
                }
            }
            return "";
        }
        /// <summary>
        /// 取服务器选择证书ID
        /// </summary>
        public string GetSelectedSeviceCertId()
        {
            // Uses the same serviceCertInfo selection but returns the serviceCertId child's text.
            XmlNodeList nodeList = xmlDocument.SelectNodes("/services/serviceCertInfoList/serviceCertInfo");
            foreach (XmlNode objXmlNode in nodeList)
            {
                string selected = objXmlNode.Attributes["isSelected"].Value;
                if (selected == "true")
                {
                    XmlNodeList secondChildNodeList = objXmlNode.ChildNodes;
                    foreach (XmlNode objSecondXmlNode in secondChildNodeList)
                    {
                        if (objSecondXmlNode.Name == "serviceCertId")
                        {
                            return objSecondXmlNode.InnerText;
                        }
                    }
                }
            }
            return "";
        }
        /// <summary>
        /// Clears the cache so the next ServicesConfigManager call reloads the file. Edits made on
        /// the old instance and never saved do not appear in the new one.
        /// </summary>
        public static void ResetSystemServiceConfigInstance()
        {
            systemServiceConfigInstance = null;
        }

        /// <summary>
        /// 获取选择的平台PDFId
        /// </summary>
        public string GetPreviewPdfIdByServerName(string serverName)
        {


            // Unlike GetPreviewPdfId, this version by name does not fall back to the pdf child; it
            // returns "" when there is no previewPdf.
            XmlNodeList nodeList = xmlDocument.SelectNodes("/services/service");
            foreach (XmlNode objXmlNode in nodeList)
            {
                if (objXmlNode.Attributes["name"].InnerText == serverName)
                {
                    XmlNodeList secondChildNodeList = objXmlNode.ChildNodes;
                    foreach (XmlNode objSecondXmlNode in secondChildNodeList)
                    {
                        if (objSecondXmlNode.Name == "previewPdf")
                        {
                            return objSecondXmlNode.InnerText;
                        }
                    }
                }
            }
            return "";
        }
        /// <summary>
        /// Works like the four-argument SetServiceByName but also overwrites previewPdf. A service
        /// without a previewPdf element does not gain one.
        /// </summary>
        public bool SetServiceByName(string serverName, string serverUrl, string caId, string pdfId, string previewPdf)
        {
            bool isSetSuccess = false;

            try
            {
                XmlNodeList nodeList = xmlDocument.SelectNodes("/services/service");
                foreach (XmlNode objXmlNode in nodeList)
                {
                    string name = objXmlNode.Attributes["name"].Value;
                    if (name == serverName)
                    {
                        objXmlNode.Attributes["host"].Value = serverUrl;
                        XmlNodeList objXmlNodeChildList = objXmlNode.ChildNodes;
                        foreach (XmlNode objChildXmlNode in objXmlNodeChildList)
                        {
                            if (objChildXmlNode.Name == "ca")
                            {
                                objChildXmlNode.InnerText = caId;
                            }
                            if (objChildXmlNode.Name == "pdf")
                            {
                                objChildXmlNode.InnerText = pdfId;
                            }
                            if (objChildXmlNode.Name == "previewPdf")
                            {
                                objChildXmlNode.InnerText = previewPdf;
                            }
                        }
                        objXmlNode.Attributes["isSelected"].Value = "true";
                    }
                    else
                    {
                        objXmlNode.Attributes["isSelected"].Value = "false";
                    }
                }
                if (SaveServiceConfigFile())
                    return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("保存配置文件失败。", ex);
                return false;
            }
            return isSetSuccess;
        }

        /// <summary>
        /// 按平台名称获取平台的配置项
        /// </summary>
        /// <param name="key">配置项节点名称</param>
        /// <param name="serverName">平台名称</param>
        public string GetConfigByServerName(string key, string serverName)
        {
            // Finds a service by exact name and returns the text of its first child element named
            // key. If that service lacks the child, later services with the same name are tried;
            // "" when nothing matches. For example, key "isWorldBank" on a service holding an
            // isWorldBank element with text "true" returns "true".
            XmlNodeList nodeList = xmlDocument.SelectNodes("/services/service");
            foreach (XmlNode objXmlNode in nodeList)
            {
                if (objXmlNode.Attributes["name"].InnerText == serverName)
                {
                    XmlNodeList secondChildNodeList = objXmlNode.ChildNodes;
                    foreach (XmlNode objSecondXmlNode in secondChildNodeList)
                    {
                        if (objSecondXmlNode.Name == key)
                        {
                            return objSecondXmlNode.InnerText;
                        }
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// 按平台名称设置平台的配置项
        /// </summary>
        /// <param name="key">配置项节点名称</param>
        /// <param name="serverName">平台名称</param>
        /// <param name="value">配置项的值</param>
        private bool SetConfigByServerName(string key, string serverName, string value)
        {
            try
            {
                XmlNodeList nodeList = xmlDocument.SelectNodes("/services/service");
                foreach (XmlNode objXmlNode in nodeList)
                {
                    // Overwrites every child named key in every service with that name but never
                    // creates a missing child. The file is saved even when nothing changed, so
                    // true only means the write succeeded.
                    if (objXmlNode.Attributes["name"].InnerText == serverName)
                    {
                        foreach (XmlNode objChildXmlNode in objXmlNode.ChildNodes)
                        {
                            if (objChildXmlNode.Name == key)
                            {
                                objChildXmlNode.InnerText = value;
                            }
                        }
                    }
                }
                return SaveServiceConfigFile();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("保存配置文件失败。", ex);
                return false;
            }
        }

        /// <summary>
        /// 平台是否为世行项目平台
        /// </summary>
        public bool IsWorldBankService(string serverName)
        {
            // The comparison is exact, so "True", " true" or a missing element all give false.
            return GetConfigByServerName("isWorldBank", serverName) == "true";
        }

        /// <summary>
        /// 平台是否为亚行项目平台
        /// </summary>
        public bool IsAsiaBankService(string serverName)
        {
            // The comparison is exact, so any isAsiaBank text other than "true", or no element at
            // all, gives false.
            return GetConfigByServerName("isAsiaBank", serverName) == "true";
        }

        /// <summary>
        /// 按平台名称获取世行服务地址
        /// </summary>
        public string GetWorldBankHostByServerName(string serverName)
        {
            // Returns "" when the name matches no service or the service has no worldBankHost
            // child.
            return GetConfigByServerName("worldBankHost", serverName);
        }

        /// <summary>
        /// 按平台名称获取亚行服务地址
        /// </summary>
        public string GetAsiaBankHostByServerName(string serverName)
        {
            return GetConfigByServerName("asiaBankHost", serverName);
        }

        /// <summary>
        /// 按平台名称设置世行服务地址
        /// </summary>
        public bool SetWorldBankHostByServerName(string serverName, string host)
        {
            // Returns true whenever the save succeeds, even if the service has no worldBankHost
            // element and nothing was written.
            return SetConfigByServerName("worldBankHost", serverName, host);
        }

        /// <summary>
        /// 按平台名称设置亚行服务地址
        /// </summary>
        public bool SetAsiaBankHostByServerName(string serverName, string host)
        {
            // Like SetWorldBankHostByServerName, true means only that the file was saved, whether
            // or not an asiaBankHost element existed.
            return SetConfigByServerName("asiaBankHost", serverName, host);
        }

        /// <summary>
        /// 获取选择的平台的亚行服务地址
        /// </summary>
        public string GetAsiaBankHost()
        {
            // Feeds the selection lookup into the lookup by name. The name of the first selected
            // service is used to find asiaBankHost, and the first service with that name that
            // holds the element supplies the text.
            return GetAsiaBankHostByServerName(GetSelectedServiceName());
        }
    }
}
