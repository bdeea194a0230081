/*
 * Reads settings from an XML configuration file that the constructor loads into memory once, and
 * can write appSettings changes back to that same path. Key lookups use
 * configuration/appSettings/add elements. Service URLs join a host and port taken from a node
 * under configuration/services with a path found by a caller-supplied XPath beneath that node.
 * Errors are logged through LogHelper and are then swallowed, turned into return values, or
 * rethrown, depending on the method.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Xml;
using Comm.Library.Log;
namespace WELRITEC.GetProjectConfigFile
{
    /// <summary>
    /// 公共配置文件解析帮助类
    /// </summary>
    public class GetConfigFile
    {
        /// <summary>
        /// Kept only so SaveConfigFile writes back to the file that was loaded; it stays null when
        /// the path is rejected.
        /// </summary>
        private string XmlFilePath { get; set; }
        /// <summary>
        /// Stays null when the path is rejected; if Load throws, it is left as a new, empty
        /// document, on which lookups find nothing.
        /// </summary>
        private XmlDocument xmlDocument = null;
        /// <summary>
        /// 构造函数，可以不同传入xml文件路径
        /// </summary>
        /// <param name="xmlFilePath">xml文件的路径</param>
        public GetConfigFile(string xmlFilePath)
        {
            try
            {
                // A missing or empty path is logged rather than thrown, so construction does not
                // fail and later calls see a null document.
                if (!string.IsNullOrEmpty(xmlFilePath) && File.Exists(xmlFilePath))
                {
                    this.XmlFilePath = xmlFilePath;
                    xmlDocument = new XmlDocument();
                    xmlDocument.Load(XmlFilePath);
                }
                else
                {
                    LogHelper.WriteLog("获取Config文件——xml文件路径不正确！");
                }
            }
            catch (Exception ex)
            {           
                LogHelper.WriteLog("获取Config文件——" + ex.Message, ex);
            }
        }



        /// <summary>
        /// 通过key查询configuration/appSettings下面的add元素   例如：
        /// &lt;?xml version="1.0"?&gt;  
        /// &lt;configuration&gt;
        ///     &lt;appSettings&gt;
        ///         &lt;add key="Name" value="1" /&gt;
        ///     &lt;/appSettings&gt;  
        /// &lt;/configuration&gt;
        /// </summary>
        /// <param name="key">key属性</param>
        /// <returns>value的值</returns>
        public string GetAppSettingsKeyValue(string key)
        {
            if (xmlDocument == null)
            {
                return "";
            }
            else
            {
                string value = "";
                try
                {
                    // Uses the first add element whose key attribute equals the given key exactly.
                    XmlNode appSettingsKeyValueNode = xmlDocument.SelectSingleNode("/configuration/appSettings/add[@key='" + key + "']");
                    if (appSettingsKeyValueNode != null)
                    {
                        // A matching element without a value attribute throws here; the catch logs
                        // it and an empty string is returned.
                        value = appSettingsKeyValueNode.Attributes["value"].Value;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("获取Config文件——" + ex.Message, ex);
                }

                return value;
            }
        }


        /// <summary>
        /// 使用 xpath 取得指定服务的地址 
        /// </summary>
        /// <param name="service">服务标识</param>
        /// <param name="xPath">Path地址，支持相对服务集合根节点的相对路径</param>
        /// <returns>服务的地址</returns>
        public string GetServiceUrlByXPath(string service, string xPath)
        {
            if (xmlDocument == null)
            {
                return "";
            }

            try
            {
                // These checks run only in Debug builds; release builds continue straight to the
                // lookup.
                Debug.Assert(!string.IsNullOrEmpty(service), "服务标识（service）不应该为空");
                Debug.Assert(!string.IsNullOrEmpty(xPath), "xPath 不应该为空");

                // This yields an empty string when the host attribute is empty, so a relative
                // path is then returned without host and port. A failed lookup throws.
                string mainUrl = GetServiceMainUrl(service);


                // GetServiceMainUrl has already thrown if this node is missing, so it is non-null
                // here.
                XmlNode serviceNode = xmlDocument.SelectSingleNode("/configuration/services/" + service.Trim());  //从xml文档中取出指定service节点
                // The XPath is evaluated relative to the service node, so "api/login" selects a
                // descendant path, while a leading slash would search from the document root
                // instead.
                XmlNode destNode = serviceNode.SelectSingleNode(xPath);    //获取指定xPath节点

                if (destNode != null)
                {
                    string path = destNode.InnerText;

                    if (null != path && path.Length > 0)
                    {
                        // Text that already starts with "http" is returned unchanged, ignoring
                        // host and port.
                        if (path.StartsWith("http")) return path;

                        // When a host is configured, mainUrl ends with '/', so dropping one
                        // leading slash avoids a doubled separator.
                        if (path.StartsWith("/"))
                        {
                            // 包含根目录时要去掉
                            path = path.Remove(0, 1);
                        }


                        return mainUrl + path;
                    }
                }

            }
            catch (Exception ex)
            {
               LogHelper.WriteLog("获取Config文件——" + ex.Message, ex);
            }
            // Reached when the target node or its text is missing, and also after any logged
            // exception, including one rethrown by GetServiceMainUrl, so callers get this message
            // instead of the original one.
            string err = string.Format("没有找到[{0}]的配置信息", xPath);
            throw new Exception(err);
        }


        private string GetServiceMainUrl(string service)
        {
            Debug.Assert(!string.IsNullOrEmpty(service), "服务标识（service）不应该为空");

            string mainUrl = string.Empty;

            try
            {
                XmlNode serviceNode = xmlDocument.SelectSingleNode("/configuration/services/" + service.Trim());
                if (serviceNode != null)
                {
                    // An empty host leaves mainUrl empty and skips the port, scheme and slash
                    // handling.
                    if (serviceNode.Attributes["host"].Value != "")
                    {
                        mainUrl = serviceNode.Attributes["host"].Value.Trim();

                        if (null != serviceNode.Attributes["port"] && !string.IsNullOrEmpty(serviceNode.Attributes["port"].Value))
                        {
                            // A colon is added only when neither the host ends with one nor the
                            // port starts with one. Host "localhost" and port "8080" give
                            // "localhost:8080". URL separators are written as ':' and '/':
                            // Path.VolumeSeparatorChar and Path.AltDirectorySeparatorChar are those
                            // only on Windows (Mono gives '/' and, with MONO_IOMAP, '\').
                            if (mainUrl[mainUrl.Length - 1] == ':'
                                || serviceNode.Attributes["port"].Value.Trim()[0] == ':')
                            {
                                mainUrl += serviceNode.Attributes["port"].Value;
                            }
                            else
                            {
                                mainUrl += ':' + serviceNode.Attributes["port"].Value;//拼接port的值
                            }
                        }

                        if (!mainUrl.ToLower().StartsWith("http://") && !mainUrl.ToLower().StartsWith("https://"))
                        {
                            mainUrl = "http://" + mainUrl;
                        }

                        // The trailing slash lets GetServiceUrlByXPath append a path directly.
                        if (mainUrl[mainUrl.Length - 1] != '/')
                        {
                            mainUrl += '/';//拼接host、port的值
                        }
                    }
                }
                else
                {
                    string err = string.Format("没有找到服务[{0}]的配置信息", service);
                    // The catch below logs this exception and rethrows it to the caller.
                    throw new Exception(err);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("获取Config文件——" + ex.Message, ex);
                throw;
            }
            return mainUrl;


        }


        /// <summary>
        /// 设置appSetting节点下一个add节点的value属性
        /// </summary>
        /// <param name="key">key属性</param>
        /// <param name="value">value属性</param>
        /// <returns></returns>
        public bool SetAppSetting(string key, string value)
        {
            try
            {
                // There is no null check on the document here; a null document throws, and the
                // catch returns false.
                XmlNode appSettingsNode = xmlDocument.SelectSingleNode("/configuration/appSettings/add[@key='" + key + "']");
                if (appSettingsNode != null)
                {
                    appSettingsNode.Attributes["value"].Value = value;
                    // Each successful change rewrites the whole file at once.
                    SaveConfigFile();
                }
                // Also returns true when no add element matches the key; in that case nothing is
                // changed or saved.
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("公共配置项-保存配置项失败", ex);
                return false;
            }
        }


        /// <summary>
        /// 将doc中的数据存放到XmlFilePath中
        /// </summary>
        private void SaveConfigFile()
        {
            // Writes the whole in-memory document back over the loaded file, including any earlier
            // changes.
            xmlDocument.Save(XmlFilePath);
        }
    }
}
