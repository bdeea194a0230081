/*
 * Converts objects to XML and back with XmlSerializer, using strings, files or caller-supplied
 * readers and writers, under the fixed namespace returned by NameSpace. Several reading overloads
 * funnel into Deserializer<T>(XmlReader, rootElementName, nameSpace). That method either overrides
 * the root element's name and namespace, or, when the name is empty, keeps the type's own root
 * mapping with the given default namespace. Where no namespace is passed, some overloads first
 * scan to the first element and take its namespace, so the string or file is read twice. All
 * writing overloads put NameSpace on the output as the default namespace with an empty prefix. The
 * file variants open and close their own readers and writers.
 */
using System.Text;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.XPath;

using System.Xml.Schema;//验证

namespace Comm.Library.XML
{
    /// <summary>
    /// XML序列化Xml字符串、反序列化xml到对象的帮助类。<br />
    /// 请引用 System.Xml
    /// </summary>
    public class XmlSerializerHelper
    {
        /// <summary>
        /// xml声明Xml Declaration
        /// </summary>
        public static string XmlDeclarationStr
        {
            get
            {
                return "<?xml version=\"1.0\" encoding=\"utf-8\"?>";
            }
        }

        /// <summary>
        /// 命名空间.
        /// </summary>
        public static string NameSpace
        {
            get
            {
                return "http://www.tender-exchange.example";
            }
        }

        /// <summary>
        /// 根据xmlDoc文档得到命名空间管理器
        /// </summary>
        /// <param name="xmlDoc">xmlDoc文档</param>
        /// <returns>创建名称空间管理器 </returns>
        public static XmlNamespaceManager GetNameSpaceManager(XmlDocument xmlDoc)
        {
            // The manager uses the document's own NameTable and binds the prefix "eb" to
            // NameSpace. XPath queries on that document, such as "//eb:Item", can then match
            // elements in that namespace, while unprefixed names in a query do not.
            XmlNamespaceManager nameSpaceManager = new XmlNamespaceManager(xmlDoc.NameTable);
            nameSpaceManager.AddNamespace("eb", NameSpace);
            return nameSpaceManager;
        }

        /// <summary>
        /// 通用的序列化方法：反序列化xmlStr为对象T.
        /// </summary>
        /// <typeparam name="T">序列化的目标类型</typeparam>
        /// <param name="serializerStr">xml字符串</param>
        /// <param name="rootElementName">根节点元素名</param>
        /// <returns>序列化的目标类型的对象T</returns>
        public static T Deserializer<T>(string serializerStr, string rootElementName)
        {
            // The root name given here replaces any root the type declares, while the namespace is
            // read from the string's first element. The string is therefore parsed once for the
            // namespace and again for the object.
            XmlRootAttribute xmlRootAttriute = new XmlRootAttribute(rootElementName);
            xmlRootAttriute.Namespace = GetNameSpaceByStr(serializerStr);
            XmlSerializer serializer = new XmlSerializer(typeof(T), xmlRootAttriute);
            StringReader sr = new StringReader(serializerStr);
            XmlReader reader = XmlReader.Create(sr);
            // Deserialize throws InvalidOperationException when the root element's name or
            // namespace does not match the mapping built above.
            return (T)serializer.Deserialize(reader);
        }

        /// <summary>
        /// 通用的序列化方法：反序列化xmlStr为对象T.
        /// </summary>
        /// <typeparam name="T">序列化的目标类型</typeparam>
        /// <param name="serializerStr">xml字符串</param>
        /// <param name="rootElementName">根节点元素名</param>
        /// <param name="nameSpace">命名空间</param>
        /// <returns>序列化的目标类型的对象T</returns>
        public static T Deserializer<T>(string serializerStr, string rootElementName, string nameSpace) 
        {
            XmlRootAttribute xmlRootAttriute = new XmlRootAttribute(rootElementName);
            // The caller's namespace is used as given, so, unlike the two-argument overload, the
            // string is parsed only once.
            xmlRootAttriute.Namespace = nameSpace;
            XmlSerializer serializer = new XmlSerializer(typeof(T), xmlRootAttriute);
            StringReader sr = new StringReader(serializerStr);
            XmlReader reader = XmlReader.Create(sr);
            return (T)serializer.Deserialize(reader);
        }

        /// <summary>
        /// 用当前的方法需要在eb:Eb上标识rootElementName="Eb"
        /// </summary>
        /// <typeparam name="T">序列化的目标类型</typeparam>
        /// <param name="serializerStr">xml字符串</param>
        /// <returns>序列化的目标类型的对象T</returns>
        public static T Deserializer<T>(string serializerStr)
        {
            // An empty root name makes the XmlReader overload keep the type's own root mapping
            // while taking the namespace from the string.
            return Deserializer<T>(XmlReader.Create(new StringReader(serializerStr)), "", GetNameSpaceByStr(serializerStr));
        }

        /// <summary>
        /// 通用的序列化方法：反序列化xmlFile为对象T.
        /// </summary>
        /// <typeparam name="T">序列化的目标类型</typeparam>
        /// <param name="file">xml文件</param>
        /// <param name="rootElementName">根节点元素名</param>
        /// <param name="nameSpace">命名空间</param>
        /// <returns>序列化的目标类型的对象T</returns>
        public static T DeserializerFromFile<T>(string file, string rootElementName, string nameSpace)
        {
            // Setting XmlResolver to null stops this reader from resolving external resources such
            // as a referenced DTD.
            XmlTextReader reader = new XmlTextReader(file);
            reader.XmlResolver = null;
            // The finally block releases the file even when deserialization throws, and the
            // exception still reaches the caller.
            T result = default(T);
            try
            {
                result = Deserializer<T>(reader, rootElementName, nameSpace);
            }
            finally
            {
                reader.Close();
            }
            return result;
        }

        /// <summary>
        /// 根据XmlReader获取命名空间
        /// </summary>
        /// <param name="xmlReader"></param>
        /// <returns></returns>
        public static string GetNameSpaceByXmlReader(XmlReader xmlReader)
        {
            string nameSpace = null;
            try
            {
                // Reads forward only until the first element node, passing over the declaration,
                // comments and whitespace, and takes that element's NamespaceURI. An element with
                // no namespace yields an empty string, and input with no element leaves null.
                while (!xmlReader.EOF)
                {
                    xmlReader.Read();
                    if (xmlReader.NodeType == XmlNodeType.Element)
                    {
                        nameSpace = xmlReader.NamespaceURI;
                        break;
                    }
                }
            }
            finally
            {
                // The reader is closed in every case, including after a parse error, so callers
                // must pass a reader they will not read from again.
                xmlReader.Close();
            }
            return nameSpace;
        }

        /// <summary>
        /// 根据文件获取第一个节点的命名空间
        /// </summary>
        /// <param name="file">xml文件</param>
        /// <returns></returns>
        public static string GetNameSpaceByFile(string file)
        {
            // This opens the file separately from any later read of its contents, so
            // DeserializerFromFile opens the same file twice.
            XmlTextReader xmlReader = new XmlTextReader(file);
            xmlReader.XmlResolver = null;
            return GetNameSpaceByXmlReader(xmlReader);
        }

        /// <summary>
        /// 根据Xml串获取第一个节点的命名空间
        /// </summary>
        /// <param name="content"></param>
        /// <returns></returns>
        public static string GetNameSpaceByStr(string content) 
        {
            TextReader tr = new StringReader(content);
            XmlTextReader xmlReader = new XmlTextReader(tr);
            xmlReader.XmlResolver = null;
            return GetNameSpaceByXmlReader(xmlReader);
        }

        /// <summary>
        /// 通用的序列化方法：反序列化xmlFile为对象T.
        /// </summary>
        /// <typeparam name="T">序列化的目标类型</typeparam>
        /// <param name="file">xml文件</param>
        /// <param name="rootElementName">根节点元素名</param>
        /// <returns>序列化的目标类型的对象T</returns>
        public static T DeserializerFromFile<T>(string file, string rootElementName)
        {
            return DeserializerFromFile<T>(file, rootElementName,GetNameSpaceByFile(file));
        }

        /// <summary>
        /// 当前的方法需要在eb:Eb上标识rootElementName="Eb"
        /// </summary>
        /// <typeparam name="T">序列化的目标类型</typeparam>
        /// <param name="file">xml文件</param>
        /// <returns>序列化的目标类型的对象T</returns>
        public static T DeserializerFromFile<T>(string file)
        {
            // An empty root name sends the read down the path that keeps T's own root mapping,
            // with the namespace still taken from the file.
            return DeserializerFromFile<T>(file, "");
        }

        /// <summary>
        /// 通用的反通用序列化方法。
        /// </summary>
        /// <typeparam name="T">对象类型</typeparam>
        /// <param name="xmlReader">xmlReader</param>
        /// <param name="rootElementName">根节点元素名</param>
        /// <param name="nameSpace">命名空间</param>
        /// <returns>对象</returns>
        public static T Deserializer<T>(XmlReader xmlReader, string rootElementName, string nameSpace)
        {
            XmlSerializer serializer;
            // With rootElementName "", the XmlSerializer(Type, string) constructor uses T's own
            // XmlRoot or type name and treats nameSpace as the default namespace. With "Eb", the
            // root must be named Eb in nameSpace whatever T's attributes say.
            if (string.IsNullOrEmpty(rootElementName))
            {
                serializer = new XmlSerializer(typeof(T), nameSpace);
            }
            else
            {
                XmlRootAttribute root = new XmlRootAttribute(rootElementName);
                root.Namespace = nameSpace;
                serializer = new XmlSerializer(typeof(T), root);
            }
            return (T)serializer.Deserialize(xmlReader);
        }

        /// <summary>
        /// ：通用的反通用序列化方法。
        /// 使用默认的命名空间NameSpace，如果使用EBNS请使用重载的Deserializer(XmlReader xmlReader, string rootElementName, string nameSpace)。
        /// </summary>
        /// <typeparam name="T">对象类型</typeparam>
        /// <param name="xmlReader">xmlReader</param>
        /// <param name="rootElementName">根节点元素名</param>
        /// <returns>对象</returns>
        public static T Deserializer<T>(XmlReader xmlReader, string rootElementName)
        {
            // The fixed NameSpace is applied without looking at the input, so a document in
            // another namespace fails to match the root unless the three-argument overload is
            // used.
            return Deserializer<T>(xmlReader, rootElementName, NameSpace);
        }

        /// <summary>
        /// ：通用的反通用序列化方法。
        /// 使用默认的命名空间NameSpace，如果使用EBNS请使用重载的Deserializer(XmlReader xmlReader, string rootElementName, string nameSpace)。
        /// 需要在eb:Eb上标识rootElementName="Eb".
        /// </summary>
        /// <typeparam name="T">对象类型</typeparam>
        /// <param name="xmlReader">xmlReader</param>
        /// <returns>对象</returns>
        public static T Deserializer<T>(XmlReader xmlReader)
        {
            return Deserializer<T>(xmlReader, "");
        }

        /// <summary>
        /// 序列化通用的泛型
        /// 使用默认的命名空间NameSpace，如果使用EBNS请使用重载的Serializer(T serializerObj, string rootElementName, XmlWriter xmlWriter)。
        /// </summary>
        /// <typeparam name="T">序列化对象类型</typeparam>
        /// <param name="serializerObj">序列化的对象</param>
        /// <param name="rootElementName">XML根元素名（根节点名）</param>
        /// <returns>根据给定的对象，返回序列化后得到的XML字符串</returns>
        public static string Serializer<T>(T serializerObj, string rootElementName)
        {
            // This builds a root override that carries NameSpace even when rootElementName is
            // empty, unlike the reading side, which switches to the type's own mapping on an empty
            // name.
            XmlRootAttribute xmlRootAttr = new XmlRootAttribute(rootElementName);
            xmlRootAttr.Namespace = NameSpace;

            XmlSerializerNamespaces namespace1 = new XmlSerializerNamespaces();
            // Mapping the empty prefix to NameSpace makes the output declare it as the default
            // xmlns instead of under a generated prefix.
            namespace1.Add("", NameSpace);
            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(T), xmlRootAttr);
            MemoryStream stream = new MemoryStream();
            // UTF8Encoding(false) writes no byte-order mark, so the text read back does not begin
            // with one; the same encoding decodes it below.
            XmlTextWriter writer = new XmlTextWriter(stream, new UTF8Encoding(false));
            serializer.Serialize(writer, serializerObj, namespace1);

            // Writing leaves the stream positioned at its end, so it is rewound to 0 before the
            // whole content is read back as text.
            stream.Seek(0, SeekOrigin.Begin);
            StreamReader sr = new StreamReader(stream, new UTF8Encoding(false));

            string content = sr.ReadToEnd();

            return content;
        }

        /// <summary>
        /// 序列化通用的泛型
        /// 使用默认的命名空间NameSpace，如果使用EBNS请使用重载的Serializer(T serializerObj, string rootElementName, XmlWriter xmlWriter)。
        /// </summary>
        /// <typeparam name="T">序列化对象类型</typeparam>
        /// <param name="serializerObj">序列化的对象</param>
        /// <returns>根据给定的对象，返回序列化后得到的XML字符串</returns>
        public static string Serializer<T>(T serializerObj)
        {
            return Serializer<T>(serializerObj, "");
        }

        /// <summary>
        /// 序列化通用的泛型
        /// 使用默认的命名空间NameSpace，如果使用EBNS请使用重载的Serializer(T serializerObj, string rootElementName, XmlWriter xmlWriter)。
        /// </summary>
        /// <typeparam name="T">序列化对象类型</typeparam>
        /// <param name="serializerObj">序列化的对象</param>
        /// <param name="rootElementName">XML根元素名（根节点名）</param>
        /// <param name="xmlWriter">xmlWriter</param>
        public static void Serializer<T>(T serializerObj, string rootElementName, XmlWriter xmlWriter)
        {
            // Nothing here closes or disposes xmlWriter; the caller keeps ownership, and
            // SerializerToFile closes its own writer after this returns.
            XmlRootAttribute xmlRootAttr = new XmlRootAttribute(rootElementName);
            xmlRootAttr.Namespace = NameSpace;

            XmlSerializerNamespaces namespace1 = new XmlSerializerNamespaces();
            namespace1.Add("", NameSpace);
            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(T), xmlRootAttr);

            serializer.Serialize(xmlWriter, serializerObj, namespace1);
        }

        /// <summary>
        /// 序列化通用的泛型
        /// 使用默认的命名空间NameSpace，如果使用EBNS请使用重载的Serializer(T serializerObj, string rootElementName, XmlWriter xmlWriter)。
        /// </summary>
        /// <typeparam name="T">序列化对象类型</typeparam>
        /// <param name="serializerObj">序列化的对象</param>
        /// <param name="xmlWriter">xmlWriter</param>
        public static void Serializer<T>(T serializerObj, XmlWriter xmlWriter)
        {
            // The two-argument constructor keeps T's own root element and uses NameSpace as the
            // default namespace, the writing counterpart of the empty-name reading path.
            XmlSerializer serializer = new XmlSerializer(typeof(T), NameSpace);
            XmlSerializerNamespaces namespace1 = new XmlSerializerNamespaces();
            namespace1.Add("", NameSpace);
            serializer.Serialize(xmlWriter, serializerObj, namespace1);
        }

        /// <summary>
        /// 序列化通用的泛型
        /// </summary>
        /// <typeparam name="T">序列化对象类型</typeparam>
        /// <param name="serializerObj">序列化的对象</param>
        /// <param name="rootElementName">根节点名</param>
        /// <param name="file">文件</param>
        public static void SerializerToFile<T>(T serializerObj, string rootElementName, string file)
        {
            // An XmlTextWriter built from a path creates the file or overwrites an existing one,
            // writing UTF-8 without a byte-order mark.
            XmlTextWriter writer = new XmlTextWriter(file, new UTF8Encoding(false));
            try
            {
                writer.Formatting = Formatting.Indented;
                // Indentation counts IndentChar characters per level, and IndentChar defaults to a
                // space, so each nesting level is indented by one space.
                writer.Indentation = 1;
                Serializer<T>(serializerObj, rootElementName, writer);
            }
            finally
            {
                // Closing in finally releases the file handle even if Serialize throws.
                writer.Close();
            }
        }

        /// <summary>
        /// 序列化通用的泛型
        /// </summary>
        /// <typeparam name="T">序列化对象类型</typeparam>
        /// <param name="serializerObj">序列化的对象</param>
        /// <param name="file">文件</param>
        public static void SerializerToFile<T>(T serializerObj, string file)
        {
            // The setup matches the other overload, but the root comes from T's own mapping
            // through the two-argument Serializer.
            XmlTextWriter writer = new XmlTextWriter(file, new UTF8Encoding(false));
            try
            {
                writer.Formatting = Formatting.Indented;
                writer.Indentation = 1;
                Serializer<T>(serializerObj, writer);
            }
            finally
            {
                writer.Close();
            }
        }
    }
}
