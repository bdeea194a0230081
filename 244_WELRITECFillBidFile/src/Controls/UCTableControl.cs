/*
 * Gives the bid form a clickable table entry. Clicks on the label and on the picture box go to one
 * handler, which raises EventSaveTable with the current TableXmlPath, TableType and name, so any
 * values set after a click are not sent.
 */
using System;
using System.Windows.Forms;

namespace WELRITEC.FillBidFile.Controls
{
    /// <summary>
    /// 表格入口控件
    /// </summary>
    public partial class UCTableControl : UserControl
    {
        /// <summary>
        /// 保存表格委托
        /// </summary>
        public delegate void delegateSaveTable(string tableXmlPath, string tableType, string tableName);

        /// <summary>
        /// 保存表格事件
        /// </summary>
        public event delegateSaveTable EventSaveTable;

        private string tableName = "";

        /// <summary>
        /// 表格Xml路径
        /// </summary>
        public string TableXmlPath { get; set; }

        /// <summary>
        /// 编辑缓存目录
        /// </summary>
        public string EditBufferPath { get; set; }

        /// <summary>
        /// 表格名称
        /// </summary>
        public string TableName
        {
            get
            {
                return tableName;
            }
            set
            {
                tableName = value;
                // An empty or null name is still stored, but the label keeps its old text, so
                // TableName and the shown text can differ.
                if (!string.IsNullOrEmpty(tableName))
                {
                    labFillTable.Text = tableName;
                }
            }
        }

        /// <summary>
        /// 表格类型
        /// </summary>
        public string TableType { get; set; }

        public UCTableControl()
        {
            // The TableName setter writes to labFillTable, which only exists after this call.
            InitializeComponent();
        }

        private void labFillTable_Click(object sender, EventArgs e)
        {
            // With no subscriber, a click does nothing.
            if (EventSaveTable != null)
            {
                EventSaveTable(TableXmlPath, TableType, tableName);
            }
        }
    }
}
