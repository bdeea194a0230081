using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Text.RegularExpressions;


namespace Comm.Library.XML
{
    /// <summary>
    /// Wraps text that XmlSerializer writes as a CDATA section and reads back as plain element
    /// text. The implicit conversions remove C0 control characters other than tab, line feed and
    /// carriage return, since XML 1.0 does not allow them.
    /// </summary>
    [Serializable]
    public class CData : IXmlSerializable
    {
        private string m_Value;

        public CData()
        { }

        public CData(string p_Value)
        {
            this.m_Value = p_Value;
        }

        public string Value
        {
            get { return m_Value; }
            set { m_Value = value; }
        }

        /// <summary>
        /// The length of the raw Value, as the extension methods read it.
        /// </summary>
        public int Length
        {
            get { return m_Value.Length; }
        }

        /// <summary>
        /// 输入CData数据，无需添加<![CDATA[]]>
        /// </summary>
        /// <param name="text">content</param>
        /// <returns>CData对象</returns>
        public static implicit operator CData(string text)
        {
            // Null and empty text are kept as they are. Otherwise the text is trimmed first and
            // control characters are removed after, so "\x01 a" keeps its space and becomes " a".
            if (!String.IsNullOrEmpty(text))
            {
                Regex r = new Regex("[\x00-\x08]|[\x0b-\x0c]|[\x0e-\x1f]");
                text = r.Replace(text.Trim(), "");
            }
            return new CData(text);
        }

        /// <summary>
        /// 输出CData中的数据
        /// </summary>
        /// <param name="element">传入CData对象</param>
        /// <returns>content</returns>
        public static implicit operator string(CData element)
        {
            // Reading a CData as a string also stores the cleaned text back into the object, so
            // later Value reads see it. A null CData gives null; a null or empty value gives "".
            if (element != default(CData))
            {
                if (!String.IsNullOrEmpty(element.m_Value))
                {
                    Regex r = new Regex("[\x00-\x08]|[\x0b-\x0c]|[\x0e-\x1f]");
                    element.m_Value = r.Replace(element.m_Value.Trim(), "");
                    return element.m_Value;
                }
                else
                {
                    return "";
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 未显式实现IXmlSerializable.ReadXml方法
        /// </summary>
        /// <param name="reader"></param>
        public void ReadXml(XmlReader reader)
        {
            // Reads the element's text, CDATA included, and moves the reader past the end tag.
            this.m_Value = reader.ReadElementContentAsString();
        }

        /// <summary>
        /// 未显式实现IXmlSerializable.WriteXml方法
        /// </summary>
        /// <param name="writer"></param>
        public void WriteXml(XmlWriter writer)
        {
            writer.WriteCData(this.m_Value);
        }

        /// <summary>
        /// 未显式实现IXmlSerializable.GetSchema方法
        /// </summary>
        /// <returns></returns>
        public XmlSchema GetSchema()
        {
            // IXmlSerializable expects null here when no schema is supplied.
            return null;
        }

        /// <summary>
        /// 与CData实体一样，类和实体类型的变量都支持"=="和"!="方式的相等性比较
        /// </summary>
        /// <param name="cData1"></param>
        /// <param name="cData2"></param>
        /// <returns></returns>
        public static bool operator == (CData cData1, CData cData2)
        {
            // The casts to object compare references and keep this operator from calling itself
            // again, which would recurse without end.
            if ((object)cData1 == (object)cData2)
            {
                return true;
            }

            if ((object)cData1 == null || (object)cData2 == null)
            {
                return false;
            }

            return cData1.Value == cData2.Value;
        }

        public static bool operator != (CData cData1, CData cData2)
        {
            return !(cData1 == cData2);
        }

        /// <summary>
        /// 将CData类型字符串值转换为string类型
        /// </summary>
        /// <returns>The string value of the object</returns>
        /// <summary>
        /// The raw Value compared with a string as string.Equals compares (191 matches data item ids so).
        /// </summary>
        public bool Equals(string value, StringComparison comparisonType)
        {
            return string.Equals(Value, value, comparisonType);
        }

        public override string ToString()
        {
            return this.m_Value;
        }

        public override bool Equals(object obj)
        {
            CData cData = obj as CData;
            if (cData != null)
            {
                return cData != null && this.m_Value == cData.Value;
            }

            // A non-CData argument is compared by its ToString text, so a string holding the same
            // text counts as equal.
            return obj != null && this.m_Value == obj.ToString();
        }

        /// <summary>
        /// 添加重写Object.Equals()方法后，会抛出编译器警告“要使用 'C.Equals(object)' 覆盖 'Object.Equals(object)'，还必须重写 'C.GetHashCode()'”，
        /// 因此，还需要重写GetHashCode方法
        /// </summary>
        /// <returns>SubType's hash code</returns>
        public override int GetHashCode()
        {
            return this.m_Value == null ? 0 : this.m_Value.GetHashCode();
        }
    }
}
