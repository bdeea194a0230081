/*
 * Maps the public properties of any object to same-named child elements under the root of an XML
 * config file kept in a Config folder beside the assembly. ReadConfig and WriteConfig both start
 * with Init, which loads that file or, when it is missing, builds an empty document with a
 * declaration and a root element in memory. Reading parses each element's text into the property's
 * type through TypeConversion, while writing stores each property's value as text and saves the
 * whole document. Both report problems through a returned string rather than by throwing.
 */
using System;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Xml.XPath;

namespace WELRITEC.MessageCenterService.Controller
{
    public class ConfigReadAndWriteController
    {
        /// <summary>
        /// Filled by GetfilePath, which Init calls first; the save in WriteConfig relies on Init
        /// having set it.
        /// </summary>
        public string filePath;

        /// <summary>
        /// 获取配置文件路径
        /// </summary>
        /// <returns></returns>
        public string GetfilePath()
        {
            // The loaded assembly's folder anchors the path, not the working directory, so the
            // file is found however the host process was started.
            var filepath = Path.GetDirectoryName(GetType().Assembly.Location);
            filePath = Path.Combine(filepath, "Config\\WELRITEC.MessageCenter.config");
            return filePath;
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="doc"></param>
        /// <returns></returns>
        private XmlElement Init(ref XmlDocument doc)
        {
            GetfilePath();
            XmlElement root;

            if (File.Exists(filePath))
            {
                doc.Load(filePath);
                root = doc.DocumentElement;
            }
            else
            {
                // A missing file leads to creating its folder so that a later save has somewhere
                // to write; a failure here is swallowed and would only surface when saving.
                var configFolder = Path.GetDirectoryName(filePath);
                if (!Directory.Exists(configFolder))
                {
                    try
                    {
                        Directory.CreateDirectory(configFolder);
                    }
                    catch (Exception) {
                    }
                }

                // The new document lives only in memory until WriteConfig saves it; a ReadConfig
                // on it finds no child nodes and reports each property as missing.
                var dec = doc.CreateXmlDeclaration("1.0", "utf-8", null);
                doc.AppendChild(dec);
                root = doc.CreateElement("root");
                doc.AppendChild(root);
            }

            return root;
        }
        /// <summary>
        /// 读取配置
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="t"></param>
        /// <returns></returns>
        public string ReadConfig<T>(T t)
        {
            var doc = new XmlDocument();
            var resultMsg = string.Empty;
            try
            {
                var root = Init(ref doc);
                var propertys = t.GetType().GetProperties();
                foreach (var property in propertys)
                {
                    // The bare property name selects only direct children of root, so a property
                    // named Port matches a Port element placed right under root.
                    var propertyNode = root.SelectSingleNode(property.Name);
                    if (propertyNode != null)
                    {
                        // resultMsg is overwritten, not appended, so after the loop it holds only
                        // the last failing property's message; an empty string means every
                        // property was set.
                        if (propertyNode.InnerText.Trim() == "")
                            resultMsg = "节点" + property.Name + "没有值！";
                        else
                        {
                            var proType = property.PropertyType;
                            // TypeConversion returns null for unlisted types or unparsable text;
                            // such a node is reported and the property is left untouched.
                            var value = TypeConversion(proType.Name, propertyNode.InnerText.Trim());
                            if (value == null)
                                resultMsg = "节点" + property.Name + "的值无法转换！";
                            else
                                property.SetValue(t, value,null);
                        }
                    }
                    else
                        resultMsg = "节点" + property.Name+"不存在！";
                }
                return resultMsg;

            }
            catch (Exception ex)
            {
                // An error such as a malformed file ends the loop early, and properties handled
                // before the failure keep their new values.
                return ex.Message;
            }

        }

        /// <summary>
        /// 写入配置
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="t"></param>
        /// <returns></returns>
        public string WriteConfig<T>(T t)
        {
            var doc = new XmlDocument();
            var resultMsg = string.Empty;
            try
            {
                var root = Init(ref doc);

                var propertys = t.GetType().GetProperties();
                foreach (var property in propertys)
                {
                    var node = root.SelectSingleNode(property.Name);
                    if (node != null)
                        node.InnerText = Convert.ToString(property.GetValue(t, null));

                    else
                    {
                        node = doc.CreateElement(property.Name);
                        node.InnerText = Convert.ToString(property.GetValue(t, null));
                        root.AppendChild(node);
                    }
                }
                // Saves to the path Init filled in, creating the file on the first write.
                doc.Save(filePath);
            
            return "";
            }
           catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// 类型转化
        /// </summary>
        /// <param name="type"></param>
        /// <param name="oldValue"></param>
        /// <returns></returns>
        private object TypeConversion(string type, string oldValue)
        {
            try
            {
                // Matching uses the lower-cased CLR type name, so bool arrives as Boolean and int
                // as Int32; unlisted types such as nullable wrappers or enums hit the default and
                // yield null.
                switch (type.ToLower())
                {
                    case "boolean":
                        // Convert.ToBoolean accepts only True or False in any letter case, so text
                        // like 1 throws and becomes null below.
                        return Convert.ToBoolean(oldValue);
                    case "byte":
                        return Convert.ToByte(oldValue);
                    case "sbyte":
                        return Convert.ToSByte(oldValue);
                    case "char":
                        // Convert.ToChar on a string needs exactly one character; ab throws and
                        // becomes null.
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
            catch (Exception) {
                // Any parse or overflow failure, for example 300 for a byte, becomes null, which
                // ReadConfig reports as a value that cannot be converted.
                return null;
            }

        }
    }
}
