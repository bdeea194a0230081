/*
 * Reads and writes two XML settings files for the complaints module. The first,
 * Config\WELRITEC.ComplaintsObjection.config beside the loaded assembly, is located by GetfilePath
 * and used by ReadSingleXmlNode. ReadConfig and WriteConfig also use it, mapping an object's
 * public properties to child elements of the root by name. The second, Setting.config in a Config
 * folder under the application's root path, is found through the static path helpers and loaded
 * into xmlDocument by LoadConfigFile. GetServiceMainUrl and GetServiceUrlByXPath build service
 * URLs from its /configuration/services entries, so that load must have happened first; ReadConfig
 * and WriteConfig report failures as message strings, while the URL methods throw.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Reflection;

using WELRITEC.BaseLibrary;

using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using File = System.IO.File;
using Application = System.Windows.Forms.Application;


namespace WELRITEC.ComplaintsObjection.Controllers
{
    public class ConfigReadAndWriteController
    {
        #region 通用配置读取方法参数
        //实例化一个具体的对象
        private static readonly object _obj = new object();
        private static ConfigReadAndWriteController instance = null;

        //配置文件名称
        private const string ConfigFileName = "Setting.config";

        private XmlDocument xmlDocument = null; //配置的 xml文档对象
        /// <summary>
        /// Lower-cased startup path, captured once when the type is initialized;
        /// GetApplicationStartupRootPath works from this value.
        /// </summary>
        public static string StartupPath = GetApplicationStarupPath();
        /// <summary>
        /// Builds the instance under the lock on the first access that finds it null.
        /// </summary>
        public static ConfigReadAndWriteController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                        instance = new ConfigReadAndWriteController();

                }
                return instance;
            }
        }
        #endregion

        #region 单个投标服务器的配置文件设置方法体
        /// <summary>
        /// Shared across calls: GetfilePath assigns it, and Init and WriteConfig read it
        /// afterwards, so GetfilePath must run before either of them uses it.
        /// </summary>
        private static string filePath;

        /// <summary>
        /// 【单个投标服务器配置文件设置专用方法体】：获取配置文件的内容
        /// </summary>
        /// <returns></returns>
        public string GetfilePath()
        {
            // Resolves from the directory of the assembly that holds this type, not from the
            // startup path used for Setting.config.
            string _location = System.IO.Path.GetDirectoryName(GetType().Assembly.Location);
            filePath = System.IO.Path.Combine(_location, @"Config\WELRITEC.ComplaintsObjection.config");
            return filePath;
        }

        /// <summary>
        /// 【单个投标服务器配置文件设置专用方法体】：读取一种值
        /// </summary>
        /// <param name="NodeName"></param>
        /// <returns></returns>
        public string ReadSingleXmlNode(string NodeName)
        {
            // Loads the file fresh on every call and expects a configuration root; a missing root
            // or child node makes the chained SelectSingleNode call throw instead of returning
            // empty text.
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(GetfilePath());
            return xmlDoc.SelectSingleNode("configuration").SelectSingleNode(NodeName).InnerText;
        }

        /// <summary>
        /// 【单个投标服务器配置文件设置专用方法体】：初始化
        /// </summary>
        /// <param name="doc"></param>
        /// <returns></returns>
        private XmlElement Init(ref XmlDocument doc)
        {
            // GetfilePath is called here for its side effect of setting filePath, which the rest
            // of this method and WriteConfig's Save use.
            string xmlPath = GetfilePath();
            if (File.Exists(filePath))
            {
                doc.Load(filePath);
                return doc.DocumentElement;
            }
            else
            {
                // When the file is absent, the folder is created if possible, and any error while
                // creating it is ignored. An in-memory document whose root element is named root
                // is returned, and nothing reaches disk until WriteConfig saves.
                string dir = Path.GetDirectoryName(filePath);
                if (!Directory.Exists(dir))
                {
                    try
                    {
                        Directory.CreateDirectory(dir);
                    }
                    catch (Exception)
                    {
                    }
                }

                XmlDeclaration xmldecl = doc.CreateXmlDeclaration("1.0", "utf-8", null);
                doc.AppendChild(xmldecl);
                XmlElement rootNode = doc.CreateElement("root");
                doc.AppendChild(rootNode);

                return rootNode;
            }
        }

        /// <summary>
        /// 【单个投标服务器配置文件设置专用方法体】：从配置文件中，读取配置信息
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="t"></param>
        /// <returns></returns>
        public string ReadConfig<T>(T t)
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement rootNode = this.Init(ref xmlDoc);
            string msg = string.Empty;
            try
            {
                // Each public property of t is matched to a child of the root with the same name,
                // and a missing or blank node leaves the property unchanged and sets msg. Because
                // msg is replaced each time, only the last such node's message is returned, and an
                // empty string means every property was found with a value.
                PropertyInfo[] props = t.GetType().GetProperties();
                foreach (PropertyInfo prop in props)
                {
                    XmlNode node = rootNode.SelectSingleNode(prop.Name);
                    if (node != null) {
                        if (node.InnerText.Trim() == "") msg = "节点" + prop.Name + "没有值！"; else {
                            Type t1 = prop.PropertyType;
                            // The value is converted by the property type's simple name: an int
                            // property has type name Int32, which TypeConversion matches as int32,
                            // turning "42" into 42.
                            prop.SetValue(t, TypeConversion(t1.Name, node.InnerText.Trim()), null);
                        }
                    }
                    else msg = "节点" + prop.Name + @"不存在！";
                }
                return msg;
            }
            catch (Exception ex) { return ex.Message; }
        }

        /// <summary>
        /// 【单个投标服务器配置文件设置专用方法体】：将设置好的值写入配置文件中
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="t"></param>
        /// <returns></returns>
        public string WriteConfig<T>(T t)
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement rootNode = this.Init(ref xmlDoc);
            string msg = string.Empty;
            try
            {
                // Writes each public property's ToString text into the matching child, appending a
                // new element when none exists, then saves the whole document to filePath. A null
                // property value throws, and that exception is caught and its message returned, so
                // the file is not saved.
                PropertyInfo[] props = t.GetType().GetProperties();
                foreach (PropertyInfo prop in props)
                {
                    XmlNode node = rootNode.SelectSingleNode(prop.Name);
                    if (node != null) node.InnerText = prop.GetValue(t, null).ToString();
                    else
                    {
                        node = xmlDoc.CreateElement(prop.Name);
                        node.InnerText = prop.GetValue(t, null).ToString();
                        rootNode.AppendChild(node);
                    }
                }
                xmlDoc.Save(filePath);
                return msg;
            }
            catch (Exception ex) { return ex.Message; }
        }

        /// <summary>
        /// 【单个投标服务器配置文件设置专用方法体】：类型转换
        /// </summary>
        /// <param name="type"></param>
        /// <param name="oldValue"></param>
        /// <returns></returns>
        private object TypeConversion(string type, string oldValue)
        {
            try
            {
                // Matches the lower-cased CLR type name; types outside this list, such as
                // DateTime, give null, as does any value that fails to convert.
                switch (type.ToLower())
                {
                    case "boolean":
                        return Convert.ToBoolean(oldValue);
                    case "byte":
                        return Convert.ToByte(oldValue);
                    case "sbyte":
                        return Convert.ToSByte(oldValue);
                    case "char":
                        return Convert.ToChar(oldValue);
                    case "decimal":
                        return Convert.ToDecimal(oldValue);
                    case "double":
                        return Convert.ToDouble(oldValue);
                    case "int32":
                        return Convert.ToInt32(oldValue);
                    case "int64":
                        return Convert.ToInt64(oldValue);
                    case "string":
                        return Convert.ToString(oldValue);
                    default:
                        return null;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 【单个投标服务器配置文件设置专用方法体】：使用 xPath 获取指定服务的服务器配置信息
        /// </summary>
        /// <param name="service">服务标识</param>
        /// <param name="xPath">xpath 命令</param>
        /// <returns></returns>
        private string GetServiceUrlByXPath(string service, string xPath)
        {
            Debug.Assert(!string.IsNullOrEmpty(service), "服务标识（service）不应该为空");
            Debug.Assert(!string.IsNullOrEmpty(xPath), "xPath 不应该为空");
            // GetServiceMainUrl throws when the service node is missing, so by the following lines
            // serviceNode is known to exist.
            string serverMainUrl = this.GetServiceMainUrl(service);

            XmlNode serviceNode = xmlDocument.SelectSingleNode("/configuration/services/" + service.Trim());
            XmlNode node = serviceNode.SelectSingleNode(xPath);
            if (node != null)
            {
                string url = node.InnerText; ;
                if (!string.IsNullOrEmpty(url))
                {
                    // Text starting with http is taken as a full URL. Otherwise one leading '/' is
                    // dropped and the rest is appended to the main URL, which already ends in '/',
                    // so /api/list becomes the main URL followed by api/list with no doubled
                    // slash.
                    if (url.StartsWith("http")) return url;
                    if (url.StartsWith(System.IO.Path.AltDirectorySeparatorChar.ToString()))
                    {
                        url = url.Remove(0, 1);
                    }

                    return serverMainUrl + url;
                }
            }

            // A missing node or empty node text ends in this exception, which names the xPath.
            string message = string.Format("没有找到[{0}]的配置信息", xPath);
            throw new Exception(message);

        }

        /// <summary>
        /// 【单个投标服务器配置文件设置专用方法体】：获取指定服务的主机标识信息
        /// </summary>
        /// <param name="service">服务标识</param>
        /// <returns></returns>
        public string GetServiceMainUrl(string service)
        {
            Debug.Assert(!string.IsNullOrEmpty(service), "服务标识（service）不应该为空");
            string serverMainUrl = string.Empty;

            XmlNode serviceNode = xmlDocument.SelectSingleNode("/configuration/services/" + service.Trim());
            if (serviceNode != null)
            {
                // An empty host attribute leaves serverMainUrl empty, and that empty string is
                // returned.
                if (serviceNode.Attributes["host"].Value != "")
                {
                    serverMainUrl = serviceNode.Attributes["host"].Value.Trim();
                    // VolumeSeparatorChar is ':' on Windows, so a colon already at the end of host
                    // or the start of port is not doubled. Otherwise one colon is inserted, e.g.
                    // host srv and port 8080 give srv:8080.
                    if (serviceNode.Attributes["port"] != null && !string.IsNullOrEmpty(serviceNode.Attributes["port"].Value))
                    {
                        //检查 port 是否是包含 ':'
                        if (serverMainUrl[serverMainUrl.Length - 1] == System.IO.Path.VolumeSeparatorChar
                            || serviceNode.Attributes["port"].Value.Trim()[0] == System.IO.Path.VolumeSeparatorChar)
                        {
                            serverMainUrl += serviceNode.Attributes["port"].Value;
                        }
                        else
                        {
                            serverMainUrl += System.IO.Path.VolumeSeparatorChar + serviceNode.Attributes["port"].Value;
                        }
                    }
                    if (!serverMainUrl.ToLower().StartsWith("http://") && !serverMainUrl.ToLower().StartsWith("https://"))
                    {
                        serverMainUrl = "http://" + serverMainUrl;
                    }
                    if (serverMainUrl[serverMainUrl.Length - 1] != System.IO.Path.AltDirectorySeparatorChar)
                    {
                        serverMainUrl += System.IO.Path.AltDirectorySeparatorChar;
                    }
                }

            }
            else
            {
                string message = string.Format("没有找到服务[{0}]的配置信息", service);
                throw new Exception(message);
            }
            return serverMainUrl;
        }

        /// <summary>
        /// 【单个投标服务器配置文件设置专用方法体】：加载配置文件
        /// </summary>
        private void LoadConfigFile()
        {
            // Replaces any earlier document; the URL lookups read this field and fail if it was
            // never loaded.
            xmlDocument = new XmlDocument();
            xmlDocument.Load(ConfigReadAndWriteController.GetConfigFile());
        }

        /// <summary>
        /// 【单个投标服务器配置文件设置专用方法体】：返回系统配置文件的路径
        /// </summary>
        /// <returns></returns>
        public static string GetConfigFile()
        {
            return ConfigReadAndWriteController.GetFullResConfigPath(ConfigFileName);
        }

        /// <summary>
        /// 【单个投标服务器配置文件设置专用方法体】：返回资源文件的完整路径信息
        /// </summary>
        /// <param name="path">资源路径</param>
        /// <returns></returns>
        public static string GetFullResConfigPath(string path)
        {
            return System.IO.Path.Combine(ConfigReadAndWriteController.GetApplicationResConfigPath(), path);
        }

        /// <summary>
        /// 【单个投标服务器配置文件设置专用方法体】：返回当前应用程序的配置文件
        /// </summary>
        /// <returns></returns>
        public static string GetApplicationResConfigPath()
        {
            // Config folder under the root from GetApplicationStartupRootPath, so GetConfigFile
            // resolves to that root's Config\Setting.config.
            return ConfigReadAndWriteController.GetApplicationStartupRootPath() + @"\Config";
        }

        /// <summary>
        /// 【单个投标服务器配置文件设置专用方法体】：返回启动路径
        /// </summary>
        /// <returns></returns>
        public static string GetApplicationStarupPath()
        {
            string startupPath = Application.StartupPath.ToLower();
            return startupPath;
        }

        /// <summary>
        /// 【单个投标服务器配置文件设置专用方法体】：返回启动路径
        /// </summary>
        /// <returns></returns>
        public static string GetApplicationStartupRootPath()
        {
            string appName = GetAppName();
            //如果是单客户端启动时以下任何一个准备启动的开发工具，那么需要用启动目录进行查找

            if (appName == "WELRITEC.MainV3" || appName == "WELRITEC.BiddingFileMakerV2" || appName == "WELRITEC.BiddingFileMaker")
            {
                // For these three host programs the startup folder itself is the root.
                return StartupPath;
            }
                //下面两个特列是对于辅助及综合开发里面的项目结构设计
            else
            {
                string startupPath = Path.GetDirectoryName(StartupPath);
                if (Path.GetFileName(startupPath).ToLower() == "utils")
                {
                    startupPath = Path.GetDirectoryName(startupPath);
                    return startupPath;
                }
                else return StartupPath;
            }
        }

        /// <summary>
        /// 【单个投标服务器配置文件设置专用方法体】：返回启动程序的名称
        /// </summary>
        /// <returns></returns>
        public static string GetAppName()
        {
            // Executable file name with its extension removed, e.g. a.exe gives a; the result is
            // compared case-sensitively with the three names in GetApplicationStartupRootPath.
            string appName = Path.GetFileName(Application.ExecutablePath);
            if (Path.HasExtension(appName))
            {
                appName = appName.Replace(Path.GetExtension(appName), "");
            }
            return appName;
        }


        #endregion



    }
}
