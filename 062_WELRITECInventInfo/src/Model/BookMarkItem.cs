using System.Collections.Generic;

namespace WELRITEC.InventInfo.Model
{
    /// <summary>
    /// 书签Bean
    /// </summary>
    public class BookMarkItem
    {
        /// <summary>
        /// 书签数据标识
        /// </summary>
        public string DataId
        {
            // Key used to match this item to the form field that supplies its value;
            // LoadWordBookMark fills it from the text between the first and last underscore of the
            // bookmark name.
            get;
            set;
        }
        /// <summary>
        /// 书签名称
        /// </summary>
        public string BookMarkName
        {
            get;
            set;
        }
        /// <summary>
        /// 书签值
        /// </summary>
        public string BookMarkValue
        {
            // Starts as an empty string when the bookmark is loaded and stays empty until a value
            // is set through SetValueToBookMarkItem.
            get;
            set;
        }
        /// <summary>
        /// 书签类型（标准、comboBox、date）
        /// </summary>
        public string BookMarkType
        {
            get;
            set;
        }
        /// <summary>
        /// 书签下拉选项值
        /// </summary>
        public List<string> BookMarkValues
        {
            get;
            set;
        }
    }
}
