/*
 * Maps the header and footer settings of a file as a fileItem element. A name and an instruction
 * are written through CDATA proxies, and each of six positions holds a DetailInfo. DetailInfo
 * reuses the whole ItemBase model and adds an edit flag.
 */
namespace WELRITEC.SinglePrice
{
    using System.Xml;
    using System.Xml.Serialization;
    using Comm.Library.XML;

    [XmlType("fileItem")]
    public class FileHeaderAndFooter
    {
        [XmlIgnore]
        public string name { get; set; }

        [XmlElement("name")]
        public XmlNode[] CDataname
        {
            get
            {
                var dummy = new XmlDocument();
                return new XmlNode[] { dummy.CreateCDataSection(this.name) };
            }
            set
            {
                if (value == null)
                {
                }
                else
                {
                    this.name = value[0] != null ? value[0].Value : string.Empty;
                }
            }
        }

        [XmlIgnore]
        public string memo { get; set; }

        /// <summary>
        /// The memo property is written and read under the element name "instruction".
        /// </summary>
        [XmlElement("instruction")]
        public XmlNode[] CDatamemo
        {
            get
            {
                var dummy = new XmlDocument();
                return new XmlNode[] { dummy.CreateCDataSection(this.memo) };
            }
            set
            {
                if (value == null)
                {
                }
                else
                {
                    this.memo = value[0] != null ? value[0].Value : string.Empty;
                }
            }
        }
        /// <summary>
        /// Only the left header starts with an object. The other five positions stay null until
        /// set, and XmlSerializer writes no element for a null position.
        /// </summary>
        private DetailInfo prileftHeader = new DetailInfo();
        public DetailInfo leftHeader
        {
            get { return prileftHeader; }
            set
            {
                prileftHeader = value;

            }
        }

        public DetailInfo centerHeader { get; set; }

        public DetailInfo rightHeader { get; set; }

        public DetailInfo leftFooter { get; set; }

        public DetailInfo centerFooter { get; set; }

        public DetailInfo rightFooter { get; set; }
    }

    /// <summary>
    /// Inherits every ItemBase member, including the CapitalPrice updates on Value and
    /// HasCapitalprice.
    /// </summary>
    public class DetailInfo : Model.ItemBase
    {
        [XmlIgnore]
        public string isCanEdit { get; set; }

        /// <summary>
        /// The same CDATA pattern as in ItemBase: a null array leaves isCanEdit unchanged, and a
        /// null first node sets an empty string.
        /// </summary>
        [XmlElement("isCanEdit")]
        public XmlNode[] CDataisCanEdit
        {
            get
            {
                var dummy = new XmlDocument();
                return new XmlNode[] { dummy.CreateCDataSection(this.isCanEdit) };
            }
            set
            {
                if (value == null)
                {
                }
                else
                {
                    this.isCanEdit = value[0] != null ? value[0].Value : string.Empty;
                }
            }
        }
    }
}
