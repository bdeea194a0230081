/*
 * Defines the XML shape of a table: tr rows holding td cells, plus a tableStyle block whose title,
 * header and data-row styles each carry a textFont. Cell and row settings are XML attributes, a
 * cell's content is its element text, and style settings are child elements. Nearly every setting
 * is a string, so the serializer accepts any text and leaves parsing to whatever reads these
 * objects. ColTag, RowTag and IsPriceItem are skipped by the serializer and only carry in-memory
 * state.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace Comm.Library.AsposeHelper.Model
{
       [XmlType("td")]
    public class TableCell
    {
        private string cloumnCode;
        [XmlAttribute("code")]
        public string CloumnCode
        {
            get { return cloumnCode; }
            set { cloumnCode = value; }
        }

        [XmlAttribute("isTitle")]
        public string IsTitle
        {
            get;
            set;
        }

        [XmlAttribute("width")]
        public string Width
        {
            get;
            set;
        }

        [XmlAttribute("colHeaderAlignment")]
        public string ColHeaderAlignment
        {
            get;
            set;
        }

        [XmlAttribute("contentAlignment")]
        public string ContentAlignment
        {
            get;
            set;
        }

        /// <summary>
        /// Starts as an empty string, so a cell built in code or read from a td with no text yields
        /// "" rather than null.
        /// </summary>
        private string contentValue = "";
        [XmlText]
        public string ContentValue
        {
            get { return contentValue; }
            set { contentValue = value; }
        }

        /// <summary>
        /// Marked Obsolete, so any code that reads or writes it compiles with a warning, while the
        /// property is still mapped to the style attribute.
        /// </summary>
        [Obsolete]
        [XmlAttribute("style")]
        public string Style
        {
            get;
            set;
        }

        [XmlAttribute("isNeedFill")]
        public string IsNeedFill
        {
            get;
            set;
        }

        [XmlAttribute("type")]
        public string Type
        {
            get;
            set;
        }

        /// <summary>
        /// Rowspan and Colspan stay strings: a missing attribute leaves null and a non-numeric
        /// value still loads, so callers converting them must handle both.
        /// </summary>
        [XmlAttribute("rowspan")]
        public string Rowspan
        {
            get;
            set;
        }

        [XmlAttribute("colspan")]
        public string Colspan
        {
            get;
            set;
        }

               [XmlAttribute("colType")]
        public string ColType
        {
            get;
            set;
        }

        [XmlAttribute("isMust")]
        public string IsMust
        {
            get;
            set;
        }

              [XmlAttribute("isVisible")]
        public string IsVisible
        {
            get;
            set;
        }

        [XmlAttribute("cellType")]
        public string CellType
        {
            get;
            set;
        }

        [XmlAttribute("cellId")]
        public string CellId
        {
            get;
            set;
        }

        [XmlAttribute("realCol")]
        public string RealCol
        {
            get;
            set;
        }

        [XmlAttribute("isEdit")]
        public string IsEdit
        {
            get;
            set;
        }

              /// <summary>
              /// Excluded from serialization, so it holds only an object attached at run time and
              /// is null on a cell freshly loaded from XML.
              /// </summary>
              [XmlIgnore]
        public Object ColTag
        {
            get;
            set;
        }
    }

       /// <summary>
       /// A tr row whose attributes describe the row and whose cells come from its nested td
       /// elements.
       /// </summary>
       [XmlType("tr")]
    public class TableRow
    {
        [XmlAttribute("code")]
        public string RowCode
        {
            get;
            set;
        }

        [XmlAttribute("height")]
        public string Height
        {
            get;
            set;
        }

        [XmlAttribute("isTitle")]
        public string IsTitle
        {
            get;
            set;
        }

        [XmlAttribute("rowType")]
        public string RowType
        {
            get;
            set;
        }

              [XmlAttribute("isCanFillRow")]
        public string IsCanFillRow
        {
            get;
            set;
        }

        /// <summary>
        /// The XML attribute is isCalcRow while the property is IsSubTotalRow, and only the
        /// attribute name has to match in the document.
        /// </summary>
        [XmlAttribute("isCalcRow")]
        public string IsSubTotalRow
        {
            get;
            set;
        }

        [XmlAttribute("cellId")]
        public string CellId
        {
            get;
            set;
        }

              [XmlAttribute("buildRowType")]
        public string BuildRowType
        {
            get;
            set;
        }

        [XmlAttribute("isBidPrice")]
        public string IsBidPrice
        {
            get;
            set;
        }

              /// <summary>
              /// Like ColTag, this is run-time state only and is null after deserialization.
              /// </summary>
              [XmlIgnore]
        public Object RowTag
        {
            get;
            set;
        }

        /// <summary>
        /// Not serialized; it starts false and changes only through IsPriceItem.
        /// </summary>
        [XmlIgnore]
        private bool isPriceItem = false;
        [XmlIgnore]
        public bool IsPriceItem
        {
            get { return isPriceItem; }
            set { isPriceItem = value; }
        }

        /// <summary>
        /// Written as subjectTableID with a capital ID. XML names are case-sensitive, so an
        /// attribute spelled subjectTableId would not bind.
        /// </summary>
        [XmlAttribute("subjectTableID")]
        public string SubjectTableId
        {
            get;
            set;
        }

              /// <summary>
              /// A public field mapped with XmlElement, so the cells appear as repeated td elements
              /// directly inside tr, with no wrapping list element.
              /// </summary>
              [XmlElement("td")]
        public List<TableCell> TableCells;
    }

       /// <summary>
       /// Groups three optional child elements. Any element left out of the XML leaves its property
       /// null, so readers of TStyle, HStyle or DRStyle must check for null.
       /// </summary>
       [XmlType("tableStyle")]
    public class TableStyle
    {
        [XmlElement("titleStyle")]
        public TitleStyle TStyle
        {
            get;
            set;
        }

        [XmlElement("headerStyle")]
        public HeaderStyle HStyle
        {
            get;
            set;
        }

              [XmlElement("dataRowStyle")]
        public DataRowStyle DRStyle
        {
            get;
            set;
        }
    }

       /// <summary>
       /// Same shape as DataRowStyle, but it is a separate type with its own XML name.
       /// </summary>
       [XmlType("headerStyle")]
    public class HeaderStyle
    {
        [XmlElement("textFont")]
        public TextFont TFont
        {
            get;
            set;
        }

        [XmlElement("height")]
        public string Height
        {
            get;
            set;
        }
    }

       [XmlType("dataRowStyle")]
    public class DataRowStyle
    {
        [XmlElement("textFont")]
        public TextFont TFont
        {
            get;
            set;
        }

        [XmlElement("height")]
        public string Height
        {
            get;
            set;
        }
    }

       /// <summary>
       /// Carries horizontalAlign where the header and data-row styles carry height.
       /// </summary>
       [XmlType("titleStyle")]
    public class TitleStyle
    {
        [XmlElement("textFont")]
        public TextFont TFont
        {
            get;
            set;
        }

        [XmlElement("horizontalAlign")]
        public string HorizontalAlign
        {
            get;
            set;
        }
    }

       /// <summary>
       /// Shared by all three style blocks. Every field, including fontSize, isBold and foreColor,
       /// is kept as text with no format enforced.
       /// </summary>
       [XmlType("textFont")]
    public class TextFont
    {
        [XmlElement("fontCode")]
        public string FontCode
        {
            get;
            set;
        }

        [XmlElement("sampleText")]
        public string SampleText
        {
            get;
            set;
        }

        [XmlElement("fontSize")]
        public string FontSize
        {
            get;
            set;
        }

        [XmlElement("fontName")]
        public string FontName
        {
            get;
            set;
        }

        [XmlElement("isBold")]
        public string IsBold
        {
            get;
            set;
        }

        [XmlElement("foreColor")]
        public string ForeColor
        {
            get;
            set;
        }
    }
}
