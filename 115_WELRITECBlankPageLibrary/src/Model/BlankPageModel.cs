/*
 * Holds one blank page found in a PDF as an XML-serializable record: its page number, a "第N页"
 * display label, and a string delete flag. Setting IsDelete to true writes "02" into IsFlagDelete,
 * and IsNeedDelete reads that value back.
 */
using System.Xml.Serialization;

namespace WELRITEC.BlankPageLibrary.Model
{
    [XmlType("blankPageModel")]
    public class BlankPageModel
    {
        public string ShowName
        {
            get { return string.Format("第{0}页", this.PageNumber.ToString()); }
        }

        [XmlElement("pageNumber")]
        public int PageNumber { get; set; }

        [XmlElement("isFlagDelete")]
        public string IsFlagDelete { get; set; }

        private bool isDelete;
        public bool IsDelete 
        {
            get { return isDelete; }
            // Setting false leaves IsFlagDelete unchanged, so a page once marked stays "02".
            set 
            {
                isDelete = value;
                if (isDelete)
                {
                    this.IsFlagDelete = "02";
                }
            }
        }
        public bool IsNeedDelete
        {
            get { return this.IsFlagDelete == "02"; }
        }

    }
}
