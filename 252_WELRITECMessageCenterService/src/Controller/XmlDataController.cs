/*
 * Parses dictionary strings written as key|value pairs joined by commas, taken from an XML file,
 * from appSettings or passed in directly, and either fills a caller's dictionary or returns the
 * value for one key. Each pair takes the text before the first '|' as key and the text after it as
 * value. Failures are logged and end in null, or in false with a message in msg.
 */
using Comm.Library.Log;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Xml;

namespace WELRITEC.MessageCenterService.Controller
{
    /// <summary>
    /// 加载config文件数据
    /// </summary>
    public class XmlDataController
    {
        /// <summary>
        /// Xml文件读取
        /// </summary>
        /// <param name="path">文件路径</param>
        /// <param name="rootelement"></param>
        /// <param name="nodename"></param>
        /// <param name="selectname"></param>
        /// <returns></returns>
        public static string ReturnXmlelementValue(string path, string rootelement, string nodename, string selectname)
        {

            string path1 = @"D:\Program Files\ExampleCorp\TenderAssistant\Config\Setting.config";
            try
            {
                System.Collections.Generic.Dictionary<string, string> dic = new System.Collections.Generic.Dictionary<string, string>();
                string rootelement1 = "configuration";
                // Any argument left null falls back to this fixed file, reading tenderMethod
                // for code "01".
                path = path ?? path1;
                rootelement = rootelement ?? rootelement1;
                selectname = selectname ?? "01";
                nodename = nodename ?? "tenderMethod";
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.Load(path);
                // A missing node makes SelectSingleNode return null and InnerText then throws; the
                // catch logs this and returns null.
                string appGCAppID = xmldoc.SelectSingleNode(rootelement + "/" + nodename).InnerText;
                string[] dicArrays = appGCAppID.Split(',');
                foreach (var item in dicArrays)
                {
                    // Text after a second '|' is dropped; an entry with no '|' or a repeated key
                    // throws, so the whole read returns null. For example 01|Open,02|Invite gives
                    // 01 to Open and 02 to Invite.
                    dic.Add(item.Split('|')[0], item.Split('|')[1]);
                }
                string name = "";
                // A key that is not found leaves name empty, so the result is an empty string;
                // null only signals an error.
                foreach (var item in dic)
                {
                    if (item.Key == selectname)
                    {
                        name = item.Value;
                    }
                }

                return name;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(
                    "消息中心-加载" + path + "数据错误", ex);
                return null;
            }
        }

        /// <summary>
        /// 字典解析返回所有提供的结果对
        /// </summary>
        /// <param name="keyValuePairs">字典数据</param>
        /// <param name="appsettingsname">config文件中数据字典的键名</param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static bool ConfigDataTransformToDictionary(Dictionary<string, string> keyValuePairs, string appsettingsname, out string msg)
        {

            // Read before the try so the catch can include the raw value in its message.
            string appsettingsvalue = ConfigurationManager.AppSettings[appsettingsname];
            try
            {
                if (appsettingsvalue == null)
                {
                    msg = "Settings.Config中" + appsettingsname + "数据项字典不存在";
                    return false;
                }
                else
                {
                    // A value with no comma is treated as one pair. Both branches add to the
                    // caller's dictionary, so a key already present there throws and is reported
                    // as an error, and entries added before the failure stay in it.
                    if (appsettingsvalue.Contains(','))
                    {
                        var splitstr = appsettingsvalue.Split(',');
                        foreach (var item in splitstr)
                        {
                            keyValuePairs.Add(item.Split('|')[0], item.Split('|')[1]);
                        }
                    }
                    else
                    {
                        var splitstr = appsettingsvalue.Split('|');
                        keyValuePairs.Add(splitstr[0], splitstr[1]);
                        
                    }
                    msg = "";
                    return true;
                }


            }
            catch (Exception ex)
            {
                msg = "从Settings.Config中加载" + appsettingsvalue + "数据项字典时出现错误," + ex.ToString();
                LogHelper.WriteLog(
                    "从Settings.Config中加载"+ appsettingsvalue + "数据项字典时出现错误, ", ex);
                return false;
            }

        }

        /// <summary>
        /// 字典解析返回所有提供的结果对
        /// </summary>
        /// <param name="keyValuePairs">字典数据</param>
        /// <param name="appsettingsvalue">传入的config文件数据字典value</param>
        /// <param name="msg">返回字典的结果对</param>
        /// <returns></returns>
        public static bool ConfigDictionary(Dictionary<string, string> keyValuePairs, string appsettingsvalue, out string msg)
        {
            // Parses the same way as ConfigDataTransformToDictionary, but on a value the caller
            // already holds, so it works with any source.
            try
            {
                if (appsettingsvalue == null)
                {
                    msg = "配置文件中数据项字典不存在";
                    return false;
                }
                else
                {
                    if (appsettingsvalue.Contains(','))
                    {
                        var splitstr = appsettingsvalue.Split(',');
                        foreach (var item in splitstr)
                        {
                            keyValuePairs.Add(item.Split('|')[0], item.Split('|')[1]);
                        }
                    }
                    else
                    {
                        var splitstr = appsettingsvalue.Split('|');
                        keyValuePairs.Add(splitstr[0], splitstr[1]);

                    }
                    msg = "";
                    return true;
                }


            }
            catch (Exception ex)
            {

                msg = "从配置文件中加载数据项字典时出现错误," + ex.ToString();
                LogHelper.WriteLog(
                    "从配置文件中加载数据项字典时出现错误, ", ex);
                return false;
            }

        }


        /// <summary>
        /// app.config文件读取数据字典
        /// </summary>
        /// <param name="key"></param>
        /// <param name="selectname"></param>
        /// <returns></returns>
        public static string ReturnConfigDictionary(string key, string selectname,out string msg)
        {
            try
            {
                msg = "";
                System.Collections.Generic.Dictionary<string, string> dic = new System.Collections.Generic.Dictionary<string, string>();
                string name = "";
                // A missing key gives null, and Contains then throws; the catch logs this and
                // returns null with the error in msg.
                string appGCAppID = ConfigurationManager.AppSettings[key];
                if (appGCAppID.Contains(','))
                {
                    string[] dicArrays = appGCAppID.Split(',');
                    foreach (var item in dicArrays)
                    {
                        dic.Add(item.Split('|')[0], item.Split('|')[1]);
                    }
                    // A key that is absent returns this marker text as the value and copies it
                    // into msg, so callers tell a miss from a real value by a non-empty msg.
                    if (dic.Keys.Contains(selectname))
                    {
                        foreach (var item in dic)
                        {
                            if (item.Key == selectname)
                            {
                                name = item.Value;
                            }
                        }
                    }
                    else
                    {
                        name = "匹配数据项字典错误";
                    }
                }
                else
                {
                    // Single-pair form: only an exact key match returns the value.
                    var spilt = appGCAppID.Split('|');
                    dic.Add(spilt[0],spilt[1]);
                    if (spilt[0] == selectname)
                    {
                        name = spilt[1];
                    }
                    else
                    {
                        name = "匹配数据项字典错误";
                    }
                }
                  
                // msg is empty on success and holds the marker only on a miss.
                msg = name == "匹配数据项字典错误" ? "匹配数据项字典错误": "";
                return name;

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(
                    "消息中心-加载字典数据错误,", ex);
                msg = "消息中心-加载字典数据错误" + ex.ToString();
                return null;
            }
        }
    }
}
