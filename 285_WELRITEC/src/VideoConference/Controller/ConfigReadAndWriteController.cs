/*
 * Reads and writes settings held in two XML files. ReadConfig and WriteConfig map each public
 * property of an object to a child element of the root of Config\WELRITEC.VideoConference.config
 * next to this assembly, matching by property name and using TypeConversion to turn the text back
 * into a value. GetVideoConferenceUrl instead loads Setting.config from the application's Config
 * folder into the shared xmlDocument field. It then builds a URL from a service element's host and
 * port attributes plus a relative path element. GetServiceMainUrl and GetServiceUrlByXPath read
 * that field, so LoadConfigFile must run before either of them.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using WELRITEC.BaseLibrary;
using System.Reflection;
using System.Windows.Forms;
using Application = System.Windows.Forms.Application;

namespace WELRITEC.VideoConference.Controller
{
    public class ConfigReadAndWriteController
    {
        /// <summary>
        /// 配置文件名称
        /// </summary>
        private const string ConfigFileName = "Setting.config";

        /// <summary>
        /// xml 文档
        /// </summary>
        private XmlDocument xmlDocument = null;

        /// <summary>
        /// Static, and overwritten by every GetfilePath call; WriteConfig saves to whatever path
        /// the most recent Init stored here.
        /// </summary>
        private static String filePath; 

        private static readonly object _obj = new object();
        private static ConfigReadAndWriteController instance = null;

        public static ConfigReadAndWriteController Instance
        {
            get
            {
                // The null check is repeated inside the lock, so racing first calls build one
                // instance.
                if (instance == null)
                {
                    lock (_obj)
                    {
                        if (instance == null)
                        {
                            instance = new ConfigReadAndWriteController();
                        }
                    }
                }
                return instance;
            }
        }


        /// <summary>
        /// Uses the folder of the assembly that holds this class, not the startup folder; for
        /// example, folder C:\app gives C:\app\Config\WELRITEC.VideoConference.config.
        /// </summary>
        public string GetfilePath()
        {
            string folder = Path.GetDirectoryName(this.GetType().Assembly.Location);
            filePath = Path.Combine(folder, @"Config\WELRITEC.VideoConference.config");
            return filePath;
        }

        /// <summary>
        /// Returns the root of the loaded file, or a new in-memory document with a declaration and
        /// an empty element named root; nothing is written to disk here, and only WriteConfig's
        /// Save creates the file.
        /// </summary>
        private XmlElement Init(ref XmlDocument doc)
        {
            GetfilePath();
            XmlElement root;
            if (File.Exists(filePath))
            {
                // With no resolver, loading does not fetch external resources such as DTDs.
                doc.XmlResolver = null;
                doc.Load(filePath);
                root = doc.DocumentElement;
            }
            else
            {
                string folder = Path.GetDirectoryName(filePath);
                if (!Directory.Exists(folder))
                {
                    try
                    {
                        // A failure to create the folder is swallowed here; only the later Save
                        // would report a problem.
                        Directory.CreateDirectory(folder);
                    }
                    catch (Exception)
                    {
                    } 
                }
                XmlDeclaration declaration = doc.CreateXmlDeclaration("1.0", "utf-8", null);
                doc.AppendChild(declaration);
                root = doc.CreateElement("root");
                doc.AppendChild(root);

            }
            return root;
        }
        /// <summary>
        /// 读取配置文件
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="t"></param>
        /// <returns></returns>
        public string ReadConfig<T>(T t)
        {
            XmlDocument doc = new XmlDocument();
            // Init runs outside the try block, so a malformed file makes Load throw to the caller
            // instead of returning a message.
            XmlElement root = Init(ref doc);
            string result = string.Empty;
            try
            {
                //读取所有属性
                PropertyInfo[] properties = t.GetType().GetProperties();
                foreach (PropertyInfo item in properties)
                {
                    // A bare name selects a direct child of root; for example, a property Port
                    // matches <root><Port>8080</Port></root>.
                    XmlNode node = root.SelectSingleNode(item.Name);
                    if (node != null)
                    {
                        // Missing or empty nodes only record a message and the loop carries on, so
                        // the other properties are still set and result keeps only the last such
                        // message.
                        if (node.InnerText.Trim() == "")
                            result = "节点" + item.Name + "没有值！";
                        else
                        {
                            Type type = item.PropertyType;
                            // Conversion is keyed by the CLR type name; for example, an Int32
                            // property with text "8080" gets 8080.
                            item.SetValue(t, TypeConversion(type.Name, node.InnerText.Trim()), null);
                        }

                    }
                    else
                        result = "节点" + item.Name + "不存在！";
                }
                return result;
            }
            catch (Exception ex)
            {
                // Errors come back as the message text, so an empty string is the only sign that
                // every property was found.
                return ex.Message;
            }
        }

        /// <summary>
        /// 写入配置文件
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="t"></param>
        /// <returns></returns>
        public string WriteConfig<T>(T t)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = Init(ref doc);
            string result = string.Empty;
            try
            {
                //修改所有属性
                PropertyInfo[] properties = t.GetType().GetProperties();
                foreach (PropertyInfo item in properties)
                {
                    // Existing elements are overwritten and missing ones are appended, so writing
                    // also fills in any nodes a later ReadConfig would report as absent.
                    XmlNode node = root.SelectSingleNode(item.Name);
                    if (node != null)
                        node.InnerText = item.GetValue(t, null).ToString();
                    else
                    {
                        node = doc.CreateElement(item.Name);
                        node.InnerText = item.GetValue(t, null).ToString();
                        root.AppendChild(node);
                    }
                }
                // Saving here is what first creates the file when Init built a fresh document.
                doc.Save(filePath);
                return result;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// 类型转换
        /// </summary>
        /// <param name="type">要转换类型</param>
        /// <param name="oldValue">要转换的值</param>
        /// <returns>转换后的结果</returns>
        private object TypeConversion(string type, string oldValue)
        {
            try
            {
                // Nullable or enum properties have names such as "Nullable`1" that fall to the
                // default case.
                string key = type.ToLower();
                switch (key)
                {
                    case "boolean": return Convert.ToBoolean(oldValue);
                    case "byte": return Convert.ToByte(oldValue);
                    case "sbyte": return Convert.ToSByte(oldValue);
                    case "char": return Convert.ToChar(oldValue);
                    case "decimal": return Convert.ToDecimal(oldValue);
                    case "double": return Convert.ToDouble(oldValue);
                    case "int32": return Convert.ToInt32(oldValue);
                    case "int64": return Convert.ToInt64(oldValue);
                    case "string": return Convert.ToString(oldValue);
                    // Unsupported types and unparsable text both give null, so the caller cannot
                    // tell them apart.
                    default: return null;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }


        /// <summary>
        /// 获取视频会议服务URL
        /// </summary>
        /// <returns></returns>
        public string GetVideoConferenceUrl()
        {
            // Reloaded on every call, so edits to Setting.config take effect without a restart,
            // and the shared field is replaced.
            LoadConfigFile();
            return GetServiceUrlByXPath("service", "httpWebRequest/videoConferenceUrl");
        }

    
        /// <summary>
        /// 加载配置文件
        /// </summary>
        private void LoadConfigFile()
        {
            xmlDocument = new XmlDocument();
            xmlDocument.XmlResolver = null;
            xmlDocument.Load(GetConfigFile());
        }

        #region 基础配置文件读取

        /// <summary>
        /// 获取服务的主要URL
        /// </summary>
        /// <param name="service"></param>
        /// <returns></returns>
        public string GetServiceMainUrl(string service)
        {
            string mainUrl = string.Empty;

            // A missing service element throws; an empty host attribute returns an empty string
            // instead.
            XmlNode mainServiceNode = xmlDocument.SelectSingleNode("/configuration/services/" + service.Trim());
            if (mainServiceNode != null)
            {
                if (mainServiceNode.Attributes["host"].Value != "")
                {
                    mainUrl = mainServiceNode.Attributes["host"].Value.Trim();

                    if (mainServiceNode.Attributes["port"] != null
                        && !string.IsNullOrEmpty(mainServiceNode.Attributes["port"].Value))
                    {
                        //如果包含端口号，则为端口号添加冒号
                        if (mainUrl[mainUrl.Length - 1] == ':' || mainServiceNode.Attributes["port"].Value.Trim()[0] == ':')
                        {
                            mainUrl += mainServiceNode.Attributes["port"].Value;
                        }
                        else
                        {
                            mainUrl += ":" + mainServiceNode.Attributes["port"].Value;
                        }
                    }

                    //加开头信息
                    if (!mainUrl.ToLower().StartsWith("http://") && !mainUrl.ToLower().StartsWith("https://"))
                    {
                        mainUrl = "http://" + mainUrl;
                    }

                    //加后续的斜杠
                    if (mainUrl[mainUrl.Length - 1] != '/')
                    {
                        mainUrl += "/";
                    }

                }
            }
            else
            {
                string errorMsg = string.Format("没有找到服务[{0}]的配置信息", service);
                throw new Exception(errorMsg);
            }
            return mainUrl;
        }

        /// <summary>
        /// 根据xpath获取节点
        /// </summary>
        /// <param name="service"></param>
        /// <param name="xPath"></param>
        /// <returns></returns>
        private string GetServiceUrlByXPath(string service, string xPath)
        {
            //获取 host 信息
            string mainUrl = GetServiceMainUrl(service);

            //获取host后续部分
            XmlNode serviceNode = xmlDocument.SelectSingleNode("/configuration/services/" + service.Trim());
            // serviceNode is non-null here, because GetServiceMainUrl has already thrown if the
            // element is missing.
            XmlNode xmlNode = serviceNode.SelectSingleNode(xPath);
            if (xmlNode != null)
            {
                string serviceUrl = xmlNode.InnerText;
                if (!string.IsNullOrEmpty(serviceUrl))
                {
                    // Text starting with "http" counts as absolute and is returned unchanged,
                    // ignoring host and port.
                    if (serviceUrl.StartsWith("http"))
                        return serviceUrl;

                    //去掉开头的斜杠
                    if (serviceUrl.StartsWith(Path.AltDirectorySeparatorChar.ToString()))
                    {
                        serviceUrl = serviceUrl.Remove(0, 1);
                    }

                    return mainUrl + serviceUrl;
                }
            }
            // Reached when the path node is missing or has empty text.
            string errorMessage = string.Format("没有找到[{0}]的配置信息", xPath);
            throw new Exception(errorMessage);

        }

        /// <summary>
        /// 获取当前配置文件的地址
        /// </summary>
        /// <returns></returns>
        public static string GetConfigFile()
        {
            return GetFullResConfigPath(ConfigFileName);
        }

        /// <summary>
        /// 返回资源目录路径
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string GetFullResConfigPath(string path)
        {
            return Path.Combine(GetApplicationResConfigPath(), path);
        }

        /// <summary>
        ///  程序当前路径
        /// </summary>
        public static string StartupPath = GetApplicationStarupPath();

        /// <summary>
        ///  返回资源目录路径
        /// </summary>
        /// <returns></returns>
        public static string GetApplicationResConfigPath()
        {
            // Config folder under the root chosen below, e.g. c:\app\config.
            return GetApplicationStartupRootPath() + @"\Config";
        }

        /// <summary>
        ///     取得当前程序启动路径
        /// </summary>
        /// <returns></returns>
        public static string GetApplicationStarupPath()
        {
            // Lower-cased, so every path built from it is lower-case; Windows paths ignore case.
            string applicationStarupPath = Application.StartupPath.ToLower();
            return applicationStarupPath;
        }




        /// <summary>
        /// 再次调整startupPath因为前台有archive与utils两种目录结构
        /// </summary>
        /// <returns></returns>
        public static string GetApplicationStartupRootPath()
        {
            // These names are compared exactly and with case, and they keep the startup folder as
            // the root.
            string appName = GetAppName();
            //单独的程序不用更改Startup路径
            if (appName == "WELRITEC.MainV3" || appName == "WELRITEC.BiddingFileMaker" || appName == "WELRITEC.BiddingFileMakerV2")
            {
                return StartupPath;
            }
            string startupPath = Path.GetDirectoryName(StartupPath);
            if (Path.GetFileName(startupPath).ToLower() == "utils")
            {
                startupPath = Path.GetDirectoryName(startupPath);
                return startupPath;
            }
            else
                return StartupPath;
        }

        /// <summary>
        /// 取得应用程序名,将原有的路径信息及EXE扩展名删除
        /// </summary>
        /// <returns></returns>
        public static string GetAppName()
        {
            string appname = Path.GetFileName(Application.ExecutablePath);
            if (Path.HasExtension(appname))
            {
                // Replace removes each occurrence of the extension text, so "Main.exe" becomes
                // "Main".
                appname = appname.Replace(Path.GetExtension(appname), "");
            }
            return appname;
        }



        #endregion

    }
}
