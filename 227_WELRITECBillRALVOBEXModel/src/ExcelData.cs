/*
 * Two property bags for spreadsheet import. ExcelData describes one sheet by key, sheet and table
 * names, start row, a ConstractValue string and an IsMust flag. InvalidRowModel records one
 * failing row and column with its value and a text reason. Neither class validates or computes
 * anything.
 */
using System;
using System.Xml.Serialization;

namespace WELRITEC.Bill.RALVOBEX.Model
{
    [Serializable]
    public class ExcelData
    {
        private string keyId;
        public string KeyId
        {
            get { return keyId; }
            set { keyId = value; }
        }

        private string sheetName;
        public string SheetName
        {
            get { return sheetName; }
            set { sheetName = value; }
        }

        private string tableName;
        public string TableName
        {
            get { return tableName; }
            set { tableName = value; }
        }

        private int startRow;
        /// <summary>
        /// [XmlIgnore] keeps StartRow out of XmlSerializer output, so after an XML round trip it is
        /// 0 and must be set again in code; the other public properties are written.
        /// </summary>
        [XmlIgnore()]
        public int StartRow
        {
            get { return startRow; }
            set { startRow = value; }
        }

        private string constractValue;
        public string ConstractValue
        {
            get { return constractValue; }
            set { constractValue = value; }
        }

        /// <summary>
        /// IsMust defaults to false, so an instance built without setting it counts as not
        /// required.
        /// </summary>
        private bool isMust;
        public bool IsMust
        {
            get { return isMust; }
            set { isMust = value; }
        }
    }

    /// <summary>
    /// InvalidRowModel has no [Serializable] attribute, unlike ExcelData, so runtime binary
    /// serialization rejects it.
    /// </summary>
    public class InvalidRowModel
    {
        private string tableName;
        public string TableName
        {
            get { return tableName; }
            set { tableName = value; }
        }

        private int rowIndex;
        public int RowIndex
        {
            get { return rowIndex; }
            set { rowIndex = value; }
        }

        /// <summary>
        /// ColumnIndex is a string while RowIndex is an int, so the column is kept as text rather
        /// than as a numeric position.
        /// </summary>
        private string columnIndex;
        public string ColumnIndex
        {
            get { return columnIndex; }
            set { columnIndex = value; }
        }

        private string rowValue;
        public string RowValue
        {
            get { return rowValue; }
            set { rowValue = value; }
        }

        private string reason;
        public string Reason
        {
            get { return reason; }
            set { reason = value; }
        }
    }
}
