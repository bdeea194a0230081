/*
 * Turns objects into XML text or files and back with XmlSerializer, built around one fixed
 * namespace. Serializing methods use NameSpace for the root and declare it as the unprefixed
 * default. Deserializing methods either take a namespace, fall back to NameSpace, or read it from
 * the first element of the input through GetNameSpaceByStr or GetNameSpaceByFile. Overloads that
 * build an XmlRootAttribute share serializers through a locked cache keyed by type, root name and
 * namespace, while the Deserializer overloads taking an XmlReader and the two-argument writer
 * overload build a fresh serializer per call. File methods log failures through LogHelper; reading
 * returns default(T), writing rethrows.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Comm.Library.Log;

namespace Comm.Library.XML
{
    public class XmlSerializerHelper
    {
        /// <summary>
        /// 基础头
        /// </summary>
        public static String XmlDeclarationStr
        {
            get { return "<?xml version=\"1.0\" encoding=\"utf-8\"?>"; }
        }

        /// <summary>
        /// Holds one serializer per distinct key for the process lifetime, and entries are never
        /// removed. Constructing XmlSerializer with an XmlRootAttribute generates serialization
        /// code each time, so reusing the instance avoids repeating that cost.
        /// </summary>
        private static readonly Dictionary<string, XmlSerializer> serializerCache = new Dictionary<string, XmlSerializer>();
        /// <summary>
        /// Dictionary supports no concurrent writes, so every lookup and insert in
        /// GetCachedSerializer takes this lock.
        /// </summary>
        private static readonly object serializerCacheLock = new object();

        private static XmlSerializer GetCachedSerializer(Type type, XmlRootAttribute root)
        {
            string key = type.AssemblyQualifiedName + "\0" + root.ElementName + "\0"
                + (root.Namespace == null ? "\u0001" : "\u0002" + root.Namespace);
            lock (serializerCacheLock)
            {
                XmlSerializer ser;
                // Construction happens inside the lock, so two threads asking for the same key get
                // the same instance and only one is built.
                if (!serializerCache.TryGetValue(key, out ser))
                {
                    ser = new XmlSerializer(type, root);
                    serializerCache[key] = ser;
                }
                return ser;
            }
        }

        /// <summary>
        /// eb命名空间
        /// </summary>
        public static string NameSpace
        {
            get { return "http://www.e-bidding.org"; }
        }

        /// <summary>
        /// 获取命名空间管理者
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <returns></returns>
        public static XmlNamespaceManager GetNameSpaceManager(XmlDocument xmlDoc)
        {
            // Binds the "eb" prefix to NameSpace so XPath passed to SelectNodes or
            // SelectSingleNode on this document can address its elements, e.g. "//eb:Item".
            XmlNamespaceManager xmlNSMgr = new XmlNamespaceManager(xmlDoc.NameTable);
            xmlNSMgr.AddNamespace("eb", NameSpace);
            return xmlNSMgr;
        }

        /// <summary>
        /// 反序列化
        /// </summary>
        /// <typeparam name="T">返回类型</typeparam>
        /// <param name="serializerStr">反序列化的字符串</param>
        /// <param name="rootElementName">xml的跟</param>
        /// <returns>T的Object</returns>
        public static T Deserializer<T>(string serializerStr, string rootElementName)
        {
            XmlRootAttribute xmlRootAttr = new XmlRootAttribute(rootElementName);
            // Takes the namespace from the first element of the string itself, so the root
            // attribute matches whatever namespace the input uses; the string is parsed once for
            // this before the real read. An element without a namespace gives an empty string, and
            // a string with no element gives null, and these become different cache keys.
            xmlRootAttr.Namespace = GetNameSpaceByStr(serializerStr);
            XmlSerializer xmlSer = GetCachedSerializer(typeof(T), xmlRootAttr);
            StringReader strReader = new StringReader(serializerStr);
            XmlReader xmlReader = XmlReader.Create(strReader);
            // Deserialize throws InvalidOperationException when the root element's name or
            // namespace differs from xmlRootAttr.
            return (T)xmlSer.Deserialize(xmlReader);
        }

        /// <summary>
        /// 反序列化(指定命名空间）
        /// </summary>
        /// <typeparam name="T">返回类型</typeparam>
        /// <param name="serializerStr">反序列化的字符串</param>
        /// <param name="rootElementName">xml的跟</param>
        /// <param name="nameSpace">命名空间</param>
        /// <returns>T的Object</returns>
        public static T Deserializer<T>(string serializerStr, string rootElementName, string nameSpace)
        {
            XmlRootAttribute xmlRootAttr = new XmlRootAttribute(rootElementName);
            // The given namespace is used as is; null and an empty string produce different cache
            // keys.
            xmlRootAttr.Namespace = nameSpace;
            XmlSerializer xmlSer = GetCachedSerializer(typeof(T), xmlRootAttr);
            StringReader strReader = new StringReader(serializerStr);
            XmlReader xmlReader = XmlReader.Create(strReader);
            return (T)xmlSer.Deserialize(xmlReader);
        }

        /// <summary>
        /// 反序列化
        /// </summary>
        /// <typeparam name="T">返回类型</typeparam>
        /// <param name="serializerStr">反序列化的字符串</param>
        /// <returns>T的Object</returns>
        public static T Deserializer<T>(string serializerStr)
        {
            // The empty root name sends this to the XmlReader overload, which builds an uncached
            // serializer from T's own root mapping, with the namespace read from the string.
            return Deserializer<T>(XmlReader.Create(new StringReader(serializerStr)), "", GetNameSpaceByStr(serializerStr));
        }

        /// <summary>
        /// 读取xml文件反序列（指定命名空间）
        /// </summary>
        /// <typeparam name="T">返回类型</typeparam>
        /// <param name="file">xml文件地址</param>
        /// <param name="nameSpace">命名空间</param>
        /// <param name="rootElementName">xml文件的根</param>
        /// <returns>T的Object</returns>
        public static T DeserializerFromFile<T>(string file, string rootElementName, string nameSpace)
        {
            XmlTextReader xmlReader = null;
            T result = default(T);
            try
            {
                // Clearing XmlResolver stops the reader from resolving external DTDs or entities
                // that the file references.
                xmlReader = new XmlTextReader(file);
                xmlReader.XmlResolver = null;
                result = Deserializer<T>(xmlReader, rootElementName, nameSpace);
            }
            catch (Exception ex)
            {
                // Any failure, including a missing file or a mismatched root, is logged and
                // swallowed, so callers get default(T), which is null for reference types, rather
                // than an exception.
                LogHelper.WriteLog("读取xml文件失败", ex);
            }
            finally
            {
                if (xmlReader != null)
                {
                    xmlReader.Close();
                }
            }
            return result;

        }

        /// <summary>
        /// 根据xmlReader获取命名空间
        /// </summary>
        /// <param name="xmlReader"></param>
        /// <returns></returns>
        public static String GetNameSpaceByXmlReader(XmlReader xmlReader)
        {
            String result = null;
            try
            {
                // Reads forward to the first element node, which is the root because the prolog
                // holds no elements, and returns its NamespaceURI; reaching EOF without an element
                // leaves null.
                while (!xmlReader.EOF)
                {
                    xmlReader.Read();
                    if (xmlReader.NodeType == XmlNodeType.Element)
                    {
                        result = xmlReader.NamespaceURI;
                        break;
                    }
                }
            }
            finally
            {
                // The reader is closed whether or not an element was found, so callers must not
                // reuse it; GetNameSpaceByFile and GetNameSpaceByStr each pass in a reader built
                // only for this call.
                xmlReader.Close();
            }
            return result;
        }

        /// <summary>
        /// 根据文件路径获取命名空间
        /// </summary>
        /// <param name="file">file</param>
        /// <returns>命名空间信息</returns>
        public static string GetNameSpaceByFile(string file)
        {
            XmlTextReader xmlReader = new XmlTextReader(file);
            xmlReader.XmlResolver = null;
            return GetNameSpaceByXmlReader(xmlReader);
        }

        /// <summary>
        /// 根据字符串获取命名空间
        /// </summary>
        /// <param name="content">字符串内容</param>
        /// <returns>命名空间信息</returns>
        public static String GetNameSpaceByStr(String content)
        {
            TextReader reader = new StringReader(content);
            XmlTextReader xmlReader = new XmlTextReader(reader);
            xmlReader.XmlResolver = null;
            return GetNameSpaceByXmlReader(xmlReader);
        }

        /// <summary>
        /// 读取xml文件反序列
        /// </summary>
        /// <typeparam name="T">返回类型</typeparam>
        /// <param name="file">xml文件地址</param>
        /// <param name="rootElementName">xml文件的根</param>
        /// <returns>T的Object</returns>
        public static T DeserializerFromFile<T>(string file, string rootElementName)
        {
            // GetNameSpaceByFile runs before the try in the three-argument overload, so a missing
            // or unparsable file throws from here instead of yielding default(T). The file is
            // opened twice: once for the namespace and once to deserialize.
            return DeserializerFromFile<T>(file, rootElementName, GetNameSpaceByFile(file));
        }

        /// <summary>
        /// 读取xml文件反序列
        /// </summary>
        /// <typeparam name="T">返回类型</typeparam>
        /// <param name="file">xml文件地址</param>
        /// <returns>T的Object</returns>
        public static T DeserializerFromFile<T>(string file)
        {
            // An empty root name means the root comes from T's own mapping, with the namespace
            // read from the file.
            return DeserializerFromFile<T>(file, "");
        }

        /// <summary>
        /// 根据XmlReader反序列化
        /// </summary>
        /// <typeparam name="T">返回类型</typeparam>
        /// <param name="xmlReader">xmlReader</param>
        /// <param name="rootElementName">xml的根</param>
        /// <param name="nameSpace">命名空间</param>
        /// <returns>T的Object</returns>
        public static T Deserializer<T>(XmlReader xmlReader, string rootElementName, string nameSpace)
        {
            XmlSerializer xmlSer;
            if (String.IsNullOrEmpty(rootElementName))
            {
                // With no root name, the serializer uses T's own root mapping and takes nameSpace
                // only as its default namespace. This branch and the one below build a new
                // XmlSerializer on each call rather than going through GetCachedSerializer.
                xmlSer = new XmlSerializer(typeof(T), nameSpace);
            }
            else
            {
                XmlRootAttribute xmlRootAttr = new XmlRootAttribute(rootElementName);
                xmlRootAttr.Namespace = nameSpace;
                xmlSer = new XmlSerializer(typeof(T), xmlRootAttr);
            }
            return (T)xmlSer.Deserialize(xmlReader);
        }

        /// <summary>
        /// 根据XmlReader反序列化
        /// </summary>
        /// <typeparam name="T">返回类型</typeparam>
        /// <param name="xmlReader">xmlReader</param>
        /// <param name="rootElementName">xml的根</param>
        /// <returns>T的Object</returns>
        public static T Deserializer<T>(XmlReader xmlReader, string rootElementName)
        {
            // Supplies the fixed NameSpace instead of reading it from the input, so this overload
            // and the one below expect documents in that namespace unless T's mapping sets its
            // own.
            return Deserializer<T>(xmlReader, rootElementName, NameSpace);
        }

        /// <summary>
        /// 根据XmlReader反序列化
        /// </summary>
        /// <typeparam name="T">返回类型</typeparam>
        /// <param name="xmlReader">xmlReader</param>
        /// <returns>T的Object</returns>
        public static T Deserializer<T>(XmlReader xmlReader)
        {
            return Deserializer<T>(xmlReader, "");
        }

        /// <summary>
        /// 序列化
        /// </summary>
        /// <typeparam name="T">类型</typeparam>
        /// <param name="serializerObj">序列化的对象</param>
        /// <param name="rootElementName">xml的根</param>
        /// <returns>序列化的字符串</returns>
        public static string Serializer<T>(T serializerObj, string rootElementName)
        {
            XmlRootAttribute xmlRootAttr = new XmlRootAttribute(rootElementName);
            xmlRootAttr.Namespace = XmlSerializerHelper.NameSpace;
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            // Mapping the empty prefix to NameSpace writes it as a default xmlns on the root
            // instead of under a generated prefix. Passing this non-empty set also keeps
            // XmlSerializer from adding its own xsi/xsd declarations.
            ns.Add("", XmlSerializerHelper.NameSpace);
            XmlSerializer xmlSer = GetCachedSerializer(typeof(T), xmlRootAttr);
            MemoryStream stream = new MemoryStream();
            // UTF8Encoding(false) omits the byte-order mark, so the string read back below does
            // not begin with an invisible BOM char.
            XmlTextWriter xmlWriter = new XmlTextWriter(stream, new UTF8Encoding(false));
            xmlSer.Serialize(xmlWriter, serializerObj, ns);
            // Rewinds the stream the writer has just filled, so ReadToEnd returns the whole
            // document from its first byte.
            stream.Seek(0, SeekOrigin.Begin);
            StreamReader mstreamReader = new StreamReader(stream, new UTF8Encoding(false));
            return mstreamReader.ReadToEnd();
        }

        /// <summary>
        /// 序列化
        /// </summary>
        /// <typeparam name="T">类型</typeparam>
        /// <param name="serializerObj">序列化的对象</param>
        /// <returns>序列化的字符串</returns>
        public static string Serializer<T>(T serializerObj)
        {
            // Passes an empty root name into the attribute-based overload, so this goes through
            // the cache with an XmlRootAttribute whose ElementName is empty.
            return Serializer<T>(serializerObj, "");
        }

        /// <summary>
        /// 序列化
        /// </summary>
        /// <typeparam name="T">类型</typeparam>
        /// <param name="serializerObj">序列化的对象</param>
        /// <param name="rootElementName">xml的根</param>
        /// <param name="xmlWriter">写入器</param>
        public static void Serializer<T>(T serializerObj, string rootElementName, XmlWriter xmlWriter)
        {
            XmlRootAttribute xmlRootAttr = new XmlRootAttribute(rootElementName);
            xmlRootAttr.Namespace = XmlSerializerHelper.NameSpace;

            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            ns.Add("", XmlSerializerHelper.NameSpace);

            XmlSerializer xmlSer = GetCachedSerializer(typeof(T), xmlRootAttr);
            // Writes into the caller's writer and does not close it; the caller owns the writer's
            // lifetime.
            xmlSer.Serialize(xmlWriter, serializerObj, ns);
        }

        public static void Serializer<T>(T serializerObj, XmlWriter xmlWriter)
        {
            // Unlike the overload above, this uses T's own root element and builds an uncached
            // serializer on each call. NameSpace serves only as the default for elements that set
            // no namespace of their own.
            XmlSerializer xmlSer = new XmlSerializer(typeof(T), NameSpace);
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            ns.Add("", XmlSerializerHelper.NameSpace);
            xmlSer.Serialize(xmlWriter, serializerObj, ns);
        }

        /// <summary>
        /// 生成文件指定命名空间
        /// </summary>
        /// <typeparam name="T">类型</typeparam>
        /// <param name="serializerObj">序列化的对象</param>
        /// <param name="rootElementName">xml的根</param>
        /// <param name="file">文件</param>
        /// <returns>成功ture失败false</returns>
        public static bool SerializerToFile<T>(T serializerObj, string rootElementName, string file)
        {
            // Output goes first to a side file next to the target and is copied over the target
            // only after it proves non-empty, so a failure during serialization leaves any
            // existing target file as it was.
            String tmpFile = file + ".tmp";
            XmlTextWriter xmlTxtWriter = null;
            try
            {
                xmlTxtWriter = new XmlTextWriter(tmpFile, new UTF8Encoding(false));
                xmlTxtWriter.Formatting = Formatting.Indented;
                // With the default space IndentChar, this indents one space per nesting level.
                xmlTxtWriter.Indentation = 1;
                XmlSerializerHelper.Serializer(serializerObj, rootElementName, xmlTxtWriter);
                if (File.Exists(tmpFile))
                {
                    FileInfo fi = new FileInfo(tmpFile);
                    // A zero-length side file counts as a failure and goes to the catch like any
                    // other exception.
                    if (fi.Length <= 0)
                    {
                        throw new Exception("文件内容为空！");
                    }
                    File.Copy(tmpFile, file, true);
                }
                else
                {
                    throw new FileNotFoundException("文件不存在！" + tmpFile);
                }
            }
            catch (Exception ex)
            {
                // Every failure is logged with the target path and rethrown, so the method either
                // returns true or throws, and never returns false.
                LogHelper.WriteLog("生成文件失败：" + file, ex);
                throw ex;
            }
            finally
            {
                if (xmlTxtWriter != null)
                {
                    xmlTxtWriter.Close();
                }
                // Runs on success and on failure alike, so the side file is removed after the copy
                // or after a failed write. A failed delete is logged and raised as a new exception
                // from finally, which in C# replaces any exception already propagating.
                if (File.Exists(tmpFile))
                {
                    try
                    {

                        File.Delete(tmpFile);
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLog("序列化完成后-删除文件失败（序列化已成功可忽略此异常）：" + tmpFile, ex);
                        throw new Exception("删除文件失败（序列化已成功可忽略此异常）");
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 生成文件
        /// </summary>
        /// <typeparam name="T">类型</typeparam>
        /// <param name="serializerObj">序列化的对象</param>
        /// <param name="file">文件</param>
        /// <returns>成功ture失败false</returns>
        public static bool SerializerToFile<T>(T serializerObj, string file)
        {
            // Follows the same side-file flow as the overload above, but serializes through the
            // writer-only Serializer, so the root element comes from T's own mapping.
            String tmpFile = file + ".tmp";
            XmlTextWriter xmlTxtWriter = null;
            try
            {
                xmlTxtWriter = new XmlTextWriter(tmpFile, new UTF8Encoding(false));
                xmlTxtWriter.Formatting = Formatting.Indented;
                xmlTxtWriter.Indentation = 1;
                XmlSerializerHelper.Serializer(serializerObj, xmlTxtWriter);
                if (File.Exists(tmpFile))
                {
                    FileInfo fi = new FileInfo(tmpFile);
                    if (fi.Length <= 0)
                    {
                        throw new Exception("文件内容为空！");
                    }
                    File.Copy(tmpFile, file, true);
                }
                else
                {
                    throw new FileNotFoundException("文件不存在！" + tmpFile);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("生成文件失败：" + file, ex);
                throw ex;
            }
            finally
            {
                if (xmlTxtWriter != null)
                {
                    xmlTxtWriter.Close();
                }
                // Uses the same cleanup rule as above: a delete failure throws from finally, even
                // after a successful copy.
                if (File.Exists(tmpFile))
                {
                    try
                    {
                        File.Delete(tmpFile);
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLog("序列化完成后-删除文件失败（序列化已成功可忽略此异常）：" + tmpFile, ex);
                        throw new Exception("删除文件失败（序列化已成功可忽略此异常）");
                    }
                }
            }
            return true;
        }
    }
}
