using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WELRITEC.BaseModel.BidFile
{
    /// <summary>
    /// 采购文件章节信息
    /// </summary>
    [XmlType("chapter")]
    public class BidFileChapter
    {
        /// <summary>
        /// 章节Id 
        /// <remarks>保存时分配，做为am_biddoc_tem_chapter 的pkChapterId</remarks>
        /// </summary>
        [XmlElement("id")]
        public string id { get; set; }

        /// <summary>
        /// 章节名称
        /// </summary>
        [XmlElement("name")]
        public string  Name{ get; set; }

        /// <summary>
        /// 名称（目录）
        /// </summary>
        [XmlElement("title")]
        public string Title { get; set; }

        /// <summary>
        /// 标段
        /// </summary>
        [XmlElement("tenderSection")]
        public string TenderSection { get; set; }

        /// <summary>
        /// 章节类型
        /// <remarks>与 am_biddoc_tem_chapter_type 字典表相关</remarks>
        /// </summary>
        [XmlElement("chapterType")]
        public string ChapterType { get; set; }

        /// <summary>
        /// 文号(文件名)
        /// </summary>
        [XmlElement("fileName")]
        public string fileName { get; set; }

        /// <summary>
        /// 文章路径
        /// </summary>
        [XmlElement("filePath")]
        public string FilePath { get; set; }

        /// <summary>
        /// 目录节点Id
        /// </summary>
        [XmlElement("parentId")]
        public string ParentId { get; set; }

        /// <summary>
        /// 级别
        /// </summary>
        [XmlElement("level")]
        public string Level { get; set; }

        /// <summary>
        /// 是否可修改（如果为true，招标人自己提供表单，需编辑来填充该章节内容；如果为false，该章节使用模板的固定内容，无需编辑）
        /// </summary>
        [XmlElement("canEditor")]
        public string CanEditor { get; set; }

        /// <summary>
        /// 是否需要应答
        /// </summary>
        [XmlElement("isNeedResponse")]
        public string IsNeedResponse { get; set; }

        /// <summary>
        /// 是否需要电子签章（Y，N）
        /// </summary>
        [XmlElement("isNeedSign")]
        public string IsNeedSign { get; set; }

        /// <summary>
        /// 顺序码
        /// </summary>
        [XmlElement("index")]
        public string Index { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [XmlElement("remarks")]
        public string Remarks { get; set; }

        /// <summary>
        /// 检查是否需要盖章
        /// </summary>
        [XmlIgnore]
        public bool IsNeedSignCheck
        {
            // Only the exact, case-sensitive value "Y" reads as true; null, "y" or any other text
            // reads as false.
            get
            {
                return IsNeedSign == "Y";
            }
            // The setter only ever writes "Y" or "N", so after any assignment IsNeedSign is no
            // longer null.
            set
            {
                if (value)
                {
                    IsNeedSign = "Y";
                }
                else
                {
                    IsNeedSign = "N";
                }
            }
        }

        /// <summary>
        /// 父节点
        /// </summary>
        [XmlIgnore]
        public BidFileChapter ParentNode { get; set; }

        /// <summary>
        /// The child list and ParentNode are XmlIgnore, so the child tree is not written to XML;
        /// only fields such as ParentId and Level are.
        /// </summary>
        private List<BidFileChapter> subItemList = null;

        /// <summary>
        /// 子节点
        /// </summary>
        [XmlIgnore]
        public List<BidFileChapter> SubItemList 
        {
            get
            {
                // Created on first read, so SubItemList never returns null. Assigning null just
                // makes the next read create a new empty list.
                if (subItemList == null)
                {
                    subItemList = new List<BidFileChapter>();
                }
                return subItemList;
            }
            set { subItemList = value; }
        }

        /// <summary>
        /// 复制
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // MemberwiseClone copies every field, including the child list reference. That
            // reference is cleared, and the block below gives the clone separate child copies.
            BidFileChapter _clone = (BidFileChapter)this.MemberwiseClone();
            _clone.subItemList = null;
            if (this.SubItemList.Count > 0)
            {
                List<BidFileChapter> childrenChapters = new List<BidFileChapter>();
                // Each child is cloned through this same method, so the whole subtree is copied.
                // The tree must not contain a cycle, or this recursion never ends.
                foreach (BidFileChapter childChapter in this.SubItemList)
                {
                    BidFileChapter childClone = (BidFileChapter)childChapter.Clone();
                    childClone.ParentNode = _clone;
                    childrenChapters.Add(childClone);
                }
                _clone.SubItemList = childrenChapters;
            }
            return _clone;
        }
    }
}
