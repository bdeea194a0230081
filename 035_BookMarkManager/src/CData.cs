/*
 * Wraps a string so XmlSerializer writes it as a CDATA section and reads it back as plain element
 * text. Implicit conversions to and from string let a CData member be assigned like a string, and
 * a null CData converts to null.
 */
namespace BookMarkManager
{
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    public class CData : IXmlSerializable
    {
        private string m_Value;

        public CData()
        {
        }

        public CData(string p_Value)
        {
            this.m_Value = p_Value;
        }

        public override string ToString()
        {
            return this.m_Value;
        }

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            // ReadElementContentAsString accepts text and CDATA content alike and moves the reader
            // past the end tag, so the serializer can go on with the next element.
            this.m_Value = reader.ReadElementContentAsString();
        }

        public void WriteXml(XmlWriter writer)
        {
            writer.WriteCData(this.m_Value);
        }

        public static implicit operator CData(string text)
        {
            return new CData(text);
        }

        public static implicit operator string(CData element)
        {
            return ((element != null) ? element.m_Value : null);
        }

        public string Value
        {
            get
            {
                return this.m_Value;
            }
            set
            {
                this.m_Value = value;
            }
        }
    }
}
