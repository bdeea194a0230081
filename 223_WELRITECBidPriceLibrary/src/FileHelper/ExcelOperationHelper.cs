/*
 * Holds an empty helper class plus two XML-serializable classes: a Table made of tr rows, each row
 * a list of td strings.
 */
using System.Collections.Generic;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using System.Xml;
using System.Drawing.Imaging;
using NPOI.XSSF.UserModel;
using NPOI.SS.Util;
using NPOI.HSSF.Util;
using NPOI.XWPF.UserModel;
using WELRITEC.BidPriceLibrary.Model;
using WELRITEC.BidPriceLibrary.Enums;
using SourceGrid.Cells.Editors;

using System.Xml.Serialization;

namespace WELRITEC.BidPriceLibrary.FileHelper
{
    public class ExcelOperationHelper
    {
        public ExcelOperationHelper()
        {

        }
    }

    public class Table
    {
        /// <summary>
        /// XmlElement writes each row as a repeated tr element with no wrapping list element.
        /// </summary>
        [XmlElement("tr")]
        public List<TR> Tr { get; set; }
    }
    public class TR
    {
        [XmlElement("td")]
        public List<string> Td { get; set; }
    }
}
