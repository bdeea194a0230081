/*
 * Maps the public properties of any object onto same-named child elements under the root of one
 * XML configuration file. It can fill the object from the file or write the object back into it.
 * ReadConfig and WriteConfig each start with Init, which sets the shared filePath through
 * GetfilePath and then either loads the file or, if the file is absent, builds an in-memory
 * document with a declaration and an empty root. Reading turns each element's trimmed text into
 * the property's type through TypeConversion; writing updates or appends one element per property
 * and saves to filePath. Neither public method throws: each returns a message string that is empty
 * when nothing went wrong.
 */
using System;

using System.IO;
using System.Xml;
using WELRITEC.BaseLibrary;
using System.Windows;
using Comm.Library.Log;

namespace WELRITEC.RecentMessages.Controller
{
    public class ConfigReadAndWriteController
    {
        /// <summary>
        /// Shared between Init and WriteConfig: Init overwrites it on every call, and WriteConfig
        /// saves to whatever value it holds at that point.
        /// </summary>
        public string filePath;//全局使用的配置文件

        /// <summary>
        /// 获取配置文件路径
        /// </summary> 
        public string GetfilePath()
        {
            // Uses the directory of the assembly that defines the object's runtime type, so the
            // result does not depend on the process's working directory.
            string curPath = System.IO.Path.GetDirectoryName(this.GetType().Assembly.Location);
            //程序集所在目录下的Config配置文件
            filePath = System.IO.Path.Combine(curPath, "Config\\WELRITEC.RecentMessages.config");
            // For an assembly in C:\App the result is C:\App\Config followed by the fixed file
            // name; the field is updated and the same string is returned.
            return filePath;
        }

        /// <summary>
        /// 初始化xml文档
        /// </summary>
        /// <param name="doc">xml文档对象</param>
        /// <returns>xml文档根节点</returns>
        private XmlElement Init(ref XmlDocument doc)
        {
            // Refreshing the path here ties the existence check, the load and WriteConfig's later
            // save to one location.
            GetfilePath();
            XmlElement rootElement;

            if (File.Exists(filePath)) //要读取的配置文件是否存在
            {
                // A file that is not well-formed XML makes Load throw; the exception reaches the
                // caller's catch and comes back as the returned message.
                doc.Load(filePath);
                rootElement = doc.DocumentElement;
            }
            else //不存在则在内存中创建文档
            {
                //获取文件目录
                string path = Path.GetDirectoryName(filePath);

                //判断目录是否存在
                if (!Directory.Exists(path))
                {
                    // A failure to create the folder is ignored so that the in-memory document is
                    // still built; a read then simply finds no elements.
                    try
                    {
                        Directory.CreateDirectory(path);
                    }
                    catch (Exception)
                    {
                    }
                }

                // The declaration is appended before the root because XmlDocument only accepts a
                // declaration as the first node.
                XmlDeclaration head = doc.CreateXmlDeclaration("1.0", "utf-8", null);
                doc.AppendChild(head);//插入头节点
                rootElement = doc.CreateElement("root");
                doc.AppendChild(rootElement);//添加根节点
            }
            // For a loaded file this is whatever its top element is, not necessarily one named
            // root, and all property lookups are relative to it.
            return rootElement;
        }

        /// <summary>
        /// 加载xml配置文件
        /// </summary>
        /// <typeparam name="T">对象的类型</typeparam>
        /// <param name="t">对象</param>
        /// <returns>返回</returns>
        public string ReadConfig<T>(T t)
        {
            XmlDocument doc = new XmlDocument();
            string msg = string.Empty;

            try
            {
                XmlElement rootElement = Init(ref doc);
                //通过反射获取对象的属性
                System.Reflection.PropertyInfo[] infos = t.GetType().GetProperties();

                // Each property is handled on its own, and msg is overwritten rather than appended
                // to, so with properties A and B both missing only B's message is returned.
                foreach (System.Reflection.PropertyInfo info in infos)
                {
                    // The bare name is a relative XPath, so only direct children of the root
                    // match, and the match is case-sensitive.
                    var node = rootElement.SelectSingleNode(info.Name);

                    if (node != null)
                    {
                        // A blank or whitespace-only element leaves the property at its current
                        // value.
                        if (node.InnerText.Trim() == "")
                        {
                            msg = "节点" + info.Name + "没有值！";
                        }
                        else
                        {
                            Type type = info.PropertyType;
                            // TypeConversion yields null for unsupported types or unparsable text,
                            // and that null goes to SetValue unchanged. A property without a
                            // setter makes SetValue throw, which ends the loop and returns that
                            // exception's message.
                            info.SetValue(t, TypeConversion(type.Name, node.InnerText.Trim()), null);
                        }
                    }
                    else
                        msg = "节点" + info.Name + "不存在！";
                }
                return msg;
            }
            catch (Exception exp)
            {
                // Exceptions, including one from a null t, come back as their message, so callers
                // can tell them from the per-node messages only by their text.
                return exp.Message;
            }
        }

        /// <summary>
        /// 保存xml配置文件
        /// </summary>
        /// <typeparam name="T">对象的类型</typeparam>
        /// <param name="t">对象</param>
        /// <returns>返回信息</returns>
        public string WriteConfig<T>(T t)
        {
            XmlDocument doc = new XmlDocument();
            string msg = string.Empty;

            try
            {
                XmlElement rootElement = Init(ref doc);//读取配置文件中的根节点
                //通过反射获取对象的属性
                System.Reflection.PropertyInfo[] infos = t.GetType().GetProperties();

                foreach (System.Reflection.PropertyInfo info in infos)
                {
                    var node = rootElement.SelectSingleNode(info.Name);

                    // Existing elements are overwritten in place, and elements in the file that
                    // match no property are kept.
                    if (node != null) //存储的对象属性在配置文件中是否已存在
                        node.InnerText = Convert.ToString(info.GetValue(t, null)); //存在则直接修改值
                    else //不存在则创建
                    {
                        // The property name becomes the element name, and the new element is added
                        // at the end of the root.
                        node = doc.CreateElement(info.Name);
                        node.InnerText = Convert.ToString(info.GetValue(t, null));
                        rootElement.AppendChild(node);
                    }
                }

                // Save replaces the whole file with the updated document, at the path Init last
                // set.
                doc.Save(filePath);//保存配置文件

                return msg;
            }
            catch (Exception exp)
            {
                return exp.Message;
            }

        }

        /// <summary>
        /// 根据自定义object类型object的PropertyType属性判断T是什么类型
        /// 并对配置文件中获取的oldValue值做类型转换操作
        /// 效率较低，建议直接方法调用
        /// </summary>
        /// <param name="type">类型的名称</param>
        /// <param name="oldValue">配置文件读取的值</param>
        /// <returns>转换后的值</returns>
        private object TypeConversion(string type, string oldValue)
        {
            try
            {
                //必须将获取到的type转换为小写，否则不匹配
                switch (type.ToLower())
                {
                    // Keys are lowercased CLR type names, not C# aliases: an int property arrives
                    // as Int32 and matches int32, while Single, Int16, DateTime or a nullable type
                    // named Nullable`1 fall to default and give null.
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
                // Parse failures such as Convert.ToInt32("abc"), Convert.ToBoolean("1") or
                // Convert.ToChar("ab") also give null instead of throwing.
                return null;
            }
        }
    }
}
