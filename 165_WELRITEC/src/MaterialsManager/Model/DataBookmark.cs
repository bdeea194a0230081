using System.Collections.Generic;

namespace WELRITEC.MaterialsManager.Model
{
    /// <summary>
    /// 数据项书签树的一个数据项：数据项的编号、名称，以及文档中以它命名的书签。
    /// </summary>
    public class DataBookmark
    {
        public string BookMarkType { get; set; }
        public string DataItemId { get; set; }
        public string BookMarkItemName { get; set; }
        public List<BookmarkItem> SubItemList { get; set; }
    }

    /// <summary>
    /// 数据项下的一个书签：书签名和书签处的文本。
    /// </summary>
    public class BookmarkItem
    {
        public string DataItemId { get; set; }
        public string BookMarkItemName { get; set; }
        public string BookMarkItemText { get; set; }
    }
}
