/*
 * Models one node of a bid file's chapter tree for XML serialization, with every persisted field
 * kept as a string. The tree itself lives in ParentNode and SubItemList, which are marked
 * XmlIgnore, so only ParentId and Level describe the hierarchy in the XML. IsNeedSignCheck gives a
 * Boolean view over the Y/N text in IsNeedSign. Clone builds an independent copy of a node
 * together with its whole subtree.
 */
using Comm.Library.XML;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WELRITEC.BaseModel.BidFile
{
    [XmlType("chapter")]
    public class BidFileChapter
    {
        /// <summary>
        /// 目录Id
        /// </summary>
        [XmlElement("id")]
        public string id { get; set; }

        /// <summary>
        /// 目录名称
        /// </summary>
        [XmlElement("name")]
        public string Name { get; set; }

        /// <summary>
        /// 首页标题
        /// </summary>
        [XmlElement("title")]
        public string Title { get; set; }

        /// <summary>
        /// 招标正文
        /// </summary>
        [XmlElement("tenderSection")]
        public string TenderSection { get; set; }

        /// <summary>
        /// 章节类型
        /// </summary>
        [XmlElement("chapterType")]
        public string ChapterType { get; set; }

        /// <summary>
        /// 文件名称
        /// </summary>
        [XmlElement("fileName")]
        public string fileName { get; set; }

        /// <summary>
        /// 文件路径
        /// </summary>
        [XmlElement("filePath")]
        public string FilePath { get; set; }

        /// <summary>
        /// 父节点ID
        /// </summary>
        [XmlElement("parentId")]
        public string ParentId { get; set; }

        /// <summary>
        /// 目录层级
        /// </summary>
        [XmlElement("level")]
        public string Level { get; set; }

        /// <summary>
        /// 是否允许编辑
        /// </summary>
        [XmlElement("canEditor")]
        public string CanEditor { get; set; }

        /// <summary>
        /// 是否需要响应
        /// </summary>
        [XmlElement("isNeedResponse")]
        public string IsNeedResponse { get; set; }

        /// <summary>
        /// 是否需要签字
        /// </summary>
        [XmlElement("isNeedSign")]
        public string IsNeedSign { get; set; }

        /// <summary>
        /// 顺序
        /// </summary>
        [XmlElement("index")]
        public string Index { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [XmlElement("remarks")]
        public string Remarks { get; set; }

        /// <summary>
        /// 是否需要签字（true 需要）
        /// </summary>
        [XmlIgnore]
        public Boolean IsNeedSignCheck
        {
            get
            {
                // Only the exact text "Y" reads as true; "y", "N", an empty string or null all
                // read as false.
                return IsNeedSign == "Y";
            }
            set
            {
                // The setter only ever writes "Y" or "N", so assigning false to a chapter whose
                // IsNeedSign was null turns it into "N", and the element then appears in the XML.
                if (value == true)
                    IsNeedSign = "Y";
                else
                    IsNeedSign = "N";
            }
        }

        /// <summary>
        /// 节点信息
        /// </summary>
        [XmlIgnore]
        public BidFileChapter ParentNode { get; set; }

        /// <summary>
        /// 节点下的子目录
        /// </summary>
        [XmlIgnore]
        public List<BidFileChapter> SubItemList
        {
            get
            {
                // The getter never returns null: a null list, including one assigned through the
                // setter, is replaced by a new empty list on first read.
                if (subItemList == null)
                {
                    subItemList = new List<BidFileChapter>();
                }
                return subItemList;
            }
            set
            {
                subItemList = value;
            }
        }
        private List<BidFileChapter> subItemList = null;

        /// <summary>
        /// 深拷贝
        /// </summary>
        /// <returns></returns>
        public Object Clone()
        {
            // MemberwiseClone copies fields shallowly, so at this point the clone shares the
            // original's subItemList and ParentNode. The steps below replace the child list, while
            // ParentNode of the top clone still points to the original's parent.
            BidFileChapter chapter = (BidFileChapter)this.MemberwiseClone();

            // Reading SubItemList here creates an empty list on the original if it had none.
            if (this.SubItemList.Count > 0)
            {
                List<BidFileChapter> lstChapter = new List<BidFileChapter>();

                foreach (BidFileChapter item in this.SubItemList)
                {
                    // The recursion copies the whole subtree. Each cloned child's ParentNode
                    // is set to the cloned parent.
                    BidFileChapter subChapter = (BidFileChapter)item.Clone();
                    subChapter.ParentNode = chapter;
                    lstChapter.Add(subChapter);
                }

                chapter.SubItemList = lstChapter;
            }
            else
            {
                // A fresh list is assigned even when there are no children, so adding a child to
                // the clone never changes the original's list.
                chapter.SubItemList = new List<BidFileChapter>();
            }

            return chapter;
        }

    }
}
