/*
 * Holds the data for one table row: the row's cell texts in MainRowData, plus any number of detail
 * entries that each pair a DetailText with the DetailData strings it needs. Both lists start empty
 * rather than null, so callers can add items straight away, and the setters replace the whole
 * list.
 */
using System.Collections.Generic;

namespace Comm.Library.AsposeHelper
{
    public class TableWithDetailData
    {
        private List<string> mainRowData = new List<string>();
        /// <summary>
        /// 表当前行的内容
        /// </summary>
        public List<string> MainRowData
        {
            get { return mainRowData; }
            set { mainRowData = value; }
        }


        /// <summary>
        /// If ListDetails is set to null, the getter then returns null instead of an empty list.
        /// </summary>
        private List<DetailDataModel> listDetails = new List<DetailDataModel>();
        /// <summary>
        /// 表当前行的明细列表
        /// </summary>
        public List<DetailDataModel> ListDetails
        {
            get { return listDetails; }
            set { listDetails = value; }
        }

    }

    /// <summary>
    /// 明细数据模型
    /// </summary>
    public class DetailDataModel
    {
        /// <summary>
        /// 插入到word中[ 明细 ]标志后的文本示例：1只1个（用++代码换行，用--代码斜杠[2017--10]）
        /// </summary>
        public string DetailText { get; set; }

        private List<string> detailData = new List<string>();
        /// <summary>
        /// 插入明细所需要的数据列表
        /// </summary>
        public List<string> DetailData
        {
            get { return detailData; }
            set { detailData = value; }
        }
    }
}
