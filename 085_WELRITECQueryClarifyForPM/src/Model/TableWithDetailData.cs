/*
 * Plain holders for table data: a main row's cells plus detail rows, each split into its first
 * cell text and the remaining cells, and a cell style pairing a width with a style string. The
 * list fields start as empty lists, so the getters return null only if a setter assigns null.
 */
using System.Collections.Generic;

namespace WELRITEC.QueryClarifyForPM.Model
{
    /// <summary>
    /// 表格体类型数据（主体）
    /// </summary>
    public class TableWithDetailData
    {
        /// <summary>
        /// 主体数据
        /// </summary>
        public List<string> MainRowData
        {
            get { return mainRowData; }
            set { mainRowData = value; }
        }
        /// <summary>
        /// 细节数据
        /// </summary>
        public List<DetailDataModel> ListDetails
        {
            get { return listDetails; }
            set { listDetails = value; }
        }

        /// <summary>
        /// Starting with empty lists lets callers add cells without creating the lists first.
        /// </summary>
        private List<string> mainRowData = new List<string>();
        private List<DetailDataModel> listDetails = new List<DetailDataModel>();
    }

    /// <summary>
    /// 表格细节类型数据
    /// </summary>
    public class DetailDataModel
    {
        /// <summary>
        /// 细节数据第一个单元格
        /// </summary>
        public string DetailText { get; set; }
        /// <summary>
        /// 细节数据，除第一个单元格以外的其他单元格
        /// </summary>
        public List<string> DetailData
        {
            get { return detailData; }
            set { detailData = value; }
        }
        /// <summary>
        /// Empty by default, so a detail row with only DetailText has no further cells.
        /// </summary>
        private List<string> detailData = new List<string>();
    }

    /// <summary>
    /// 单元格样式
    /// </summary>
    public class UCellStyle
    {
        /// <summary>
        /// 单元格宽度
        /// </summary>
        public double CellWidth { get; set; }

        /// <summary>
        /// 单元格样式
        /// </summary>
        public string CellStyle { get; set; }
    }
}
