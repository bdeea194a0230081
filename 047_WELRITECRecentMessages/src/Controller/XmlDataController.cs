/*
 * Turns comma-separated key|value text into dictionaries and looks up one value by key. The text
 * can come from a node of an XML file, from an appSettings entry or from a string the caller
 * passes. Each entry is split at '|' into a key and a value without trimming, so spaces around
 * commas become part of the keys. Every method catches its own exceptions, logs them through
 * LogHelper and reports failure by returning null or false, with a message where it has an out
 * parameter.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Xml;
using Comm.Library.Log;
using System.Xml.Serialization;

namespace WELRITEC.RecentMessages.Controller
{
    public  class XmlDataController
    {
        /// <summary>
        /// 从XML文件中获取节点的值
        /// </summary>
        /// <returns></returns>
        public static string ReturnXmlelementValue(string path, string rootelement, string nodename, string selectname)
        {
            // Fixed default file, used when path is null.
            string path2 = @"D:\Program Files\ExampleCorp\ExampleApp\Config\Setting.config";

            try
            {
                Dictionary<string, string> d = new Dictionary<string, string>();
                string rootelement2 = "configuration";
                // Each null argument falls back to a default: this file, the configuration root,
                // the tenderMethod node and a fixed default key.
                path = path ?? path2;
                rootelement = rootelement ?? rootelement2;
                selectname = selectname ?? "01";

                nodename = nodename ?? "tenderMethod";
                XmlDocument aa = new XmlDocument();
                aa.Load(path);
                // The node is found at rootelement/nodename; if it is missing, reading InnerText
                // throws and the method returns null. For example, text 01|A,02|B gives the
                // dictionary {01: A, 02: B}, and selectname 02 returns B.
                string xmlnodelist = aa.SelectSingleNode(rootelement + "/" + nodename).InnerText;//根节点configuration下的一级节点
                String[] stringList1 = xmlnodelist.Split(','); //公司招标方式从文件中获取
                foreach (string node3 in stringList1)
                {
                    // An entry without '|' or a repeated key throws, and the whole call returns
                    // null; any segment after a second '|' is ignored.
                    d.Add(node3.Split('|')[0], node3.Split('|')[1]); //键：划分 ，值 ：名称
                }
                string result = "";
                foreach (KeyValuePair<string, string> keyValue in d)
                {
                    if (keyValue.Key == selectname)
                    {
                        result = keyValue.Value;
                    }
                }
                // A key that is not found returns an empty string, so empty means not found and
                // null means an error.
                return result;
            }
            catch (Exception err)
            {
                LogHelper.WriteLog("消息中心-加载" + path + "数据错误", err);
                return null;
            }
        }

        /// <summary>
        /// 将Settings.Config中默认配置信息转换成字典结构
        /// </summary>
        /// <param name="keyValuePairs">转换后的结果集</param>
        /// <param name="appsettingsname">在Settings.Config中的常量名称</param>
        /// <param name="msg">转换后时候出现错误，如果出现错误返回错误信息</param>
        /// <returns></returns>
        public static bool ConfigDataTransformToDictionary(Dictionary<string, string> keyValuePairs, string appsettingsname, out string msg)
        {
            // The indexer gives null for a missing key, which is reported below as false with a
            // message.
            string appsettingsvalue = System.Configuration.ConfigurationManager.AppSettings[appsettingsname];

            try
            {
                if (appsettingsvalue == null)
                {
                    msg = "Settings.Config中" + appsettingsname + "数据项字典不存在";
                    return false;
                }
                if (appsettingsvalue.Contains(','))
                {
                    string[] strArr = appsettingsvalue.Split(',');
                    foreach (string err in strArr)
                    {
                        // Pairs go into the caller's dictionary, so a key already there throws.
                        // Pairs added before the failure stay in the dictionary while the method
                        // returns false.
                        keyValuePairs.Add(err.Split('|')[0], err.Split('|')[1]);
                    }
                }
                else
                {
                    string[] strArr = appsettingsvalue.Split('|');
                    // With no comma the whole value must be one pair: a|b adds key a with value b,
                    // and a value with no '|' throws and returns false.
                    keyValuePairs.Add(strArr[0], strArr[1]);
                }


                msg = "";
                return true;
            }
            catch (Exception er)
            {
                // The message carries the full exception text, not just its Message.
                msg = "从Settings.Config中加载" + appsettingsvalue + "数据项字典时出现错误," + er;
                LogHelper.WriteLog("从Settings.Config中加载" + appsettingsvalue + "数据项字典时出现错误, ", er);
                return false;
            }
        }

        /// <summary>
        /// 将配置信息字符串转换成字典结构
        /// </summary>
        /// <param name="keyValuePairs"></param>
        /// <param name="appsettingsvalue"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static bool ConfigDictionary(Dictionary<string, string> keyValuePairs, string appsettingsvalue, out string msg)
        {

            try
            {
                // Same parsing and failure rules as ConfigDataTransformToDictionary, applied to a
                // string the caller supplies rather than one read from appSettings.
                if (appsettingsvalue == null)
                {
                    msg = "配置文件中数据项字典不存在";
                    return false;
                }
                if (appsettingsvalue.Contains(','))
                {
                    string[] strArr = appsettingsvalue.Split(',');
                    foreach (string err in strArr)
                    {
                        keyValuePairs.Add(err.Split('|')[0], err.Split('|')[1]);
                    }
                }
                else
                {
                    string[] strArr = appsettingsvalue.Split('|');
                    keyValuePairs.Add(strArr[0], strArr[1]);
                }


                msg = "";
                return true;
            }
            catch (Exception er)
            {
                msg = "从配置文件中加载数据项字典时出现错误," + er;
                LogHelper.WriteLog("从配置文件中加载数据项字典时出现错误, ", er);
                return false;
            }
        }

        /// <summary>
        /// 从Settings.Config中获取Config中的配置信息
        /// </summary>
        /// <param name="key">Settings.Config文件上的Key值</param>
        /// <param name="selectname">通过名称获取</param>
        /// <returns></returns>
        public static string ReturnConfigDictionary(string key,  string selectname, out string msg)
        {
            try
            {
                msg = "";
                Dictionary<string, string> d = new Dictionary<string, string>();
                string result = "";
                // A missing key gives null here, so the Contains call below throws and the method
                // returns null with the error in msg.
                string configvalue = ConfigurationManager.AppSettings[key];

                if (configvalue.Contains(','))
                {
                    String[] stringList1 = configvalue.Split(',');
                    foreach (string node3 in stringList1)
                    {
                        d.Add(node3.Split('|')[0], node3.Split('|')[1]);
                    }
                    // A key that is not present returns the mismatch text as the result instead of
                    // a value.
                    if (d.Keys.Contains(selectname))
                    {
                        foreach (KeyValuePair<string, string> keyValue in d)
                        {
                            if (keyValue.Key == selectname)
                            {
                                result = keyValue.Value;
                            }
                        }
                    }
                    else { result = "匹配数据项字典错误"; }
                }
                else
                {
                    String[] stringList1 = configvalue.Split('|');
                    d.Add(stringList1[0], stringList1[1]);
                    // With no comma, the single pair's key is compared with selectname directly.
                    if (stringList1[0]==selectname)
                    {
                        result = stringList1[1];
                    }
                    else { result = "匹配数据项字典错误"; }
                }
                // msg is set by comparing result with the mismatch text, so a stored value that
                // happens to equal that text is also reported as a mismatch.
                msg = (result == "匹配数据项字典错误") ? "匹配数据项字典错误" : "";
                return result;
            }
            catch (Exception err)
            {
                // Covers a missing appSettings key, an entry without '|' and a repeated key; all
                // of these return null with the exception text in msg.
                LogHelper.WriteLog("消息中心-加载字典数据错误,", err);
                msg = "消息中心-加载字典数据错误" + err.ToString();
                return null;
            }
        }
    }
}
