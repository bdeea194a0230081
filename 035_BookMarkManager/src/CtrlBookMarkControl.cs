/*
 * Pairs an empty partial UserControl with BookmarkItem, a holder of five strings that
 * XmlSerializer maps to the elements materialName, materialCode, bookmarkKey, bookmarkName and
 * xmlPath. Each property only reads or writes its backing field, with no checks or conversion.
 */
using System.Xml;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace BookMarkManager
{
    public partial class CtrlBookMarkControl : UserControl
    {   
     

    }

    /// <summary>
    /// 数据项
    /// </summary>
    public class BookmarkItem
    {
        /// <summary>
        /// The five backing fields have no initializer, so they start as null, and XmlSerializer
        /// writes no element for a property that is still null.
        /// </summary>
        private string _materialName;
        private string _materialCode;
        private string _bookmarkName;
        private string _bookmarkKey;
        private string _xmlPath;

        /// <summary>
        /// 材料名称
        /// </summary>
        [XmlElement("materialName")]
        public string MaterialName
        {
            get { return _materialName; }
            set { _materialName = value; }
        }

        /// <summary>
        /// 材料编码
        /// </summary>
        [XmlElement("materialCode")]
        public string MaterialCode
        {
            get { return _materialCode; }
            set { _materialCode = value; }
        }

        /// <summary>
        /// 书签名称
        /// </summary>
        [XmlElement("bookmarkKey")]
        public string BookmarkKey
        {
            // The key is stored and returned exactly as given; nothing here links it to
            // BookmarkName, so the two may hold different text.
            get
            {
                return _bookmarkKey;
            }
            set
            {
                _bookmarkKey = value;
            }
        }
        /// <summary>
        /// 显示书签名称
        /// </summary>
        [XmlElement("bookmarkName")]
        public string BookmarkName
        {
            get { return _bookmarkName; }
            set { _bookmarkName = value; }
        }        

        /// <summary>
        /// document.xml文件路径
        /// </summary>
        [XmlElement("xmlPath")]
        public string xmlPath
        {
            // The element name is set explicitly, so renaming this property does not change the
            // XML as long as the attribute stays.
            get { return _xmlPath; }
            set { _xmlPath = value; }
        }

    }
}
