/*
 * Describes one node of the chapter tree and how XmlSerializer maps it. Each ChapterItem becomes a
 * chapter element with its children under a nested chapterList element, and ChapterList holds the
 * top-level chapter elements. Several values have a public field for code use and a matching
 * property that carries the XML name, so each is written once. The "Y"/"N" flag strings get
 * boolean views, and Clone copies a whole subtree.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;

namespace WELRITEC.BiddingTemplateMaker.Model
{
    [XmlType("chapter")]
    public class ChapterItem : ICloneable
    {

        #region Data Member

        /// <summary>
        /// 评标办法中的名称，是修改后的名称（如修改为“综合招标文件”，则该字段为“综合招标文件”）
        /// </summary>
        [XmlIgnore]
        public string name;

        /// <summary>
        /// 招标文件结构中的章节名称，是系统默认名称（如修改后的名称为“综合招标文件”，则该字段还为“综合评标办法”）
        /// </summary>
        [XmlIgnore]
        public string title;

        /// <summary>
        /// 文件路径
        /// </summary>
        [XmlIgnore]
        public string filePath;

        /// <summary>
        /// XmlSerializer handles only public members, so this value is read and written through the
        /// public fileType property, whose default element name is also fileType.
        /// </summary>
        [XmlElement("fileType")]
        private string _fileType;

        /// <summary>
        /// The same holds for both image paths, which travel through the imagePath and
        /// imagePathWhite properties.
        /// </summary>
        [XmlElement("imagePath")]
        private string _imagePath;
        [XmlElement("imagePathWhite")]
        private string _imagePathWhite;

        [XmlElement("id")]
        public string id { get; set; }

        /// <summary>
        /// Exposes the public name field under the name element; the field itself carries
        /// XmlIgnore, so the value is written once. Title and FilePath follow the same pattern.
        /// </summary>
        [XmlElement("name")]
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        [XmlElement("title")]
        public string Title
        {
            get { return title; }
            set { title = value; }
        }

        [XmlElement("tenderSection")]
        public string TenderSection { get; set; }

        [XmlElement("chapterType")]
        public string ChapterType { get; set; }

        [XmlElement("fileName")]
        public string fileName { get; set; }

        [XmlElement("filePath")]
        public string FilePath
        {
            get { return filePath; }
            set { filePath = value; }
        }

        [XmlElement("materialsFileID")]
        public string MaterialsFileID { get; set; }

        [XmlElement("tenderDocumentID")]
        public string TenderDocumentID { get; set; }

        [XmlElement("bidOpeningListID")]
        public string BidOpeningListID { get; set; }

        [XmlElement("evaluationIndexID")]
        public string EvaluationIndexID { get; set; }

        [XmlElement("parentId")]
        public string ParentId { get; set; }

        [XmlElement("level")]
        public string Level { get; set; }

        [XmlElement("canEditor")]
        public string CanEditor { get; set; }

        [XmlElement("isNeedResponse")]
        public string IsNeedResponse { get; set; }

        [XmlElement("isNeedSign")]
        public string IsNeedSign { get; set; }

        [XmlElement("index")]
        public string Index { get; set; }

        [XmlElement("remarks")]
        public string Remarks { get; set; }

        [XmlElement("relChapterType")]
        public string RelChapterType { get; set; }

        public string fileType
        {
            get
            {
                return _fileType;
            }
            set
            {
                _fileType = value;
            }
        }

        /// <summary>
        /// Returns "" for both null and empty, so callers never see null. As a result the
        /// serializer always writes an imagePath element, empty when unset. imagePathWhite behaves
        /// the same.
        /// </summary>
        public string imagePath
        {
            get
            {
                if (string.IsNullOrEmpty(_imagePath))
                {
                    return "";
                }
                else
                    return _imagePath;
            }
            set
            {
                _imagePath = value;
            }
        }
        public string imagePathWhite
        {
            get
            {
                if (string.IsNullOrEmpty(_imagePathWhite))
                {
                    return "";
                }
                else
                    return _imagePathWhite;
            }
            set
            {
                _imagePathWhite = value;
            }
        }

        /// <summary>
        /// Only the exact string "Y" reads true; "y", "N", null or anything else reads false.
        /// Setting writes "Y" or "N". XmlIgnore keeps it out of the XML, which stores IsNeedSign
        /// instead.
        /// </summary>
        [XmlIgnore]
        public bool IsNeedSignCheck
        {
            get
            {
                return IsNeedSign == "Y";
            }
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
        /// Same "Y"/"N" mapping as IsNeedSignCheck, applied to IsNeedResponse.
        /// </summary>
        [XmlIgnore]
        public bool IsNeedResponseCheck
        {
            get
            {
                return IsNeedResponse == "Y";
            }
            set
            {
                if (value)
                {
                    IsNeedResponse = "Y";
                }
                else
                {
                    IsNeedResponse = "N";
                }
            }
        }

        /// <summary>
        /// 父结点
        /// </summary>
        [XmlIgnore]
        public ChapterItem ParentNode { get; set; }

        /// <summary>
        /// 子结点
        /// </summary>
        private List<ChapterItem> subItemList;
        /// <summary>
        /// Created on first read, so it never returns null; setting null is replaced by a fresh
        /// empty list at the next read. Children are written inside a chapterList element, each
        /// named chapter by the XmlType on this class.
        /// </summary>
        [XmlArray("chapterList")]
        public List<ChapterItem> SubItemList
        {
            get
            {
                if (subItemList == null)
                {
                    subItemList = new List<ChapterItem>();
                }
                return subItemList;
            }
            set
            {
                subItemList = value;
            }
        }

        #endregion

        #region ICloneable 成员

        /// <summary>
        /// 克隆数据
        /// </summary>
        public object Clone()
        {
            // MemberwiseClone copies every field by reference, including ParentNode, so the copied
            // root still points at the source's parent.
            ChapterItem item = (ChapterItem)this.MemberwiseClone();
            // Children are cloned recursively into a new list; a node with two children, each with
            // one child, yields five new ChapterItem objects. Each copied child keeps its source's
            // ParentNode rather than the new copy.
            if (this.SubItemList.Count > 0)
            {
                List<ChapterItem> list = new List<ChapterItem>();
                foreach (var data in this.SubItemList)
                {
                    ChapterItem p = (ChapterItem)data.Clone();
                    list.Add(p);
                }
                item.SubItemList = list;
            }

            return item;
        }

        #endregion


        #region INotifyPropertyChanged 成员

        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }

    /// <summary>
    /// 章节项列表
    /// </summary>
    [XmlType("chapterList")]
    public class ChapterList
    {
        /// <summary>
        /// XmlSerializer needs this parameterless constructor.
        /// </summary>
        public ChapterList() { }

        /// <summary>
        /// XmlElement places each item directly under the chapterList root with no wrapper element;
        /// ItemList stays null until assigned or deserialized.
        /// </summary>
        [XmlElement("chapter")]
        public List<ChapterItem> ItemList { get; set; }

        /// <summary>
        /// Static, so the serializer ignores it; holds the same name as the class's XmlType.
        /// </summary>
        public static string XMlListRootName = "chapterList";

        public ChapterItem GetChapterByID(string id)
        {
            return new ChapterItem();
        }
    }
}
