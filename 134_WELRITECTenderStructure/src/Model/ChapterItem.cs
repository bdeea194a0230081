/*
 * Describes one node of the tender structure tree as read from and written to XML under the name
 * "chapter". Nested chapters live in SubItemList and referenced tables in TableInfoList, so a
 * whole tree serializes recursively; both getters create an empty list on first read and never
 * return null. Flags stored as codes in XML (IsNeedSign, IsNeedResponse) get bool wrappers that
 * translate in both directions. Members marked XmlIgnore, such as ParentNode, the Selected lists
 * and EvalPointFactors, exist only in memory. Clone copies the sub-item tree node by node while
 * sharing every other reference with the source.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

using WELRITEC.BaseModel.DataItems;
using WELRITEC.TenderStructure.Common;
using WELRITEC.BaseModel.EvaluationFactors;
using WELRITEC.MinTemplateModels.DataItems;

namespace WELRITEC.TenderStructure.Model
{
    /// <summary>
    /// Xml序列化对应的类-数据项结构(数据项和子数据项共用此结构)
    /// </summary>
    [XmlType("chapter")]
    public class ChapterItem : ICloneable
    {
        [XmlElement("id")]
        public string id { get; set; }

        /// <summary>
        /// 章节名称
        /// </summary>
        [XmlElement("name")]
        public string Name
        {
            get;
            set;
        }

        /// <summary>
        /// 章节标题
        /// </summary>
        [XmlElement("title")]
        public string Title
        {
            get;
            set;
        }

        /// <summary>
        /// 投标文件对应的子节点编码
        /// </summary>
        [XmlElement("tenderSection")]
        public string TenderSection
        {
            get;
            set;
        }

        /// <summary>
        /// 投标文件章节类型
        /// </summary>
        [XmlElement("chapterType")]
        public string ChapterType
        {
            get;
            set;
        }

        /// <summary>
        /// 文件名字
        /// </summary>
        [XmlElement("fileName")]
        public string fileName
        {
            get;
            set;
        }

        /// <summary>
        /// 章节文件路径
        /// </summary>
        [XmlElement("filePath")]
        public string FilePath
        {
            get;
            set;
        }

        /// <summary>
        /// 物资编制清单文件id
        /// </summary>
        [XmlElement("materialsFileID")]
        public string MaterialsFileID
        {
            get;
            set;
        }

        /// <summary>
        /// 开标一览表文件id
        /// </summary>
        [XmlElement("bidOpeningListID")]
        public string BidOpeningListID
        {
            get;
            set;
        }

        /// <summary>
        /// 评标办法ID
        /// </summary>
        [XmlElement("evaluationIndexID")]
        public string EvaluationIndexID
        {
            get;
            set;
        }

        /// <summary>
        /// 父级ID
        /// </summary>
        [XmlElement("parentId")]
        public string ParentId
        {
            get;
            set;
        }

        /// <summary>
        /// 说明节点级别
        /// </summary>
        [XmlElement("level")]
        public string Level
        {
            get;
            set;
        }

        /// <summary>
        /// 页面中是能编辑(Y)还是不能编辑(N)
        /// </summary>
        [XmlElement("canEditor")]
        public string CanEditor
        {
            get;
            set;
        }

        /// <summary>
        /// 是否需要响应(Y)
        /// </summary>
        [XmlElement("isNeedResponse")]
        public string IsNeedResponse
        {
            get;
            set;
        }

        /// <summary>
        /// 此章节的序号(格式：1.1.1)
        /// </summary>
        [XmlElement("index")]
        public string Index
        {
            get;
            set;
        }

        /// <summary>
        /// 是否需要签字盖章标记(01:需要；00:不需要)
        /// </summary>
        [XmlElement("isNeedFill")]
        public string IsNeedSign = "01";

        /// <summary>
        /// 此章节是否需要签字盖章
        /// </summary>
        [XmlIgnore]
        public bool IsNeedFill
        {
            get
            {
                // Only the exact string "01" reads as true; "00", null or any other code reads as
                // false.
                return IsNeedSign == "01";
            }
            set
            {
                // The setter writes only "01" or "00", so any other stored code is replaced once
                // the flag is assigned.
                if (value)
                {
                    IsNeedSign = "01";
                }
                else
                {
                    IsNeedSign = "00";
                }
            }
        }

        /// <summary>
        /// 此章节是否响应
        /// </summary>
        [XmlIgnore]
        public bool IsNeedResponseCheck
        {
            get
            {
                // Only "Y" counts; null, "N" or a lowercase "y" read as false.
                return IsNeedResponse == "Y";
            }
            set
            {
                // Assigning stores "Y" or "N", which also replaces a null left by deserialization.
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
        /// 是否选中(窗体展示用)
        /// </summary>
        [XmlIgnore]
        public bool IsSelected { get; set; }

        /// <summary>
        /// 响应选中的资质证明评定表子节点的文件列表
        /// </summary>
        [XmlIgnore]
        public List<ChapterItem> SelectedQuaCertList
        {
            get;
            set;
        }

        /// <summary>
        /// 响应选中的附录表格导入提示语.xml材料，存储的是章节中各子项列表的信息
        /// </summary>
        [XmlIgnore]
        public List<ChapterItem> SelectedAttachmentTableList
        {
            get;
            set;
        }

        /// <summary>
        /// 此章节包含的所有表格信息
        /// </summary>
        [XmlIgnore]
        public List<TableItem> SelectedTableInfoList
        {
            get;
            set;
        }

        /// <summary>
        /// 选中的数据项
        /// </summary>
        [XmlIgnore]
        public List<DataItem> SelectedDataList
        {
            get;
            set;
        }

        /// <summary>
        /// 说明信息
        /// </summary>
        [XmlIgnore]
        public string DescribedInfo
        {
            get
            {
                string retInfo = string.Empty;
                // Only level "2" nodes get a description; every other level returns an empty
                // string.
                if (Level == "2")
                {
                    if (!string.IsNullOrEmpty(fileName))
                    {
                        retInfo = "点击查看文件";
                    }

                    // Reads the backing field instead of SubItemList, so asking for the
                    // description does not create an empty list. This test runs second and wins:
                    // with fileName "a.doc", Title "Forms" and one sub-item, the result is
                    // "点击查看'Forms'明细".
                    if (subItemList != null && subItemList.Count > 0)
                    {
                        retInfo = string.Format("点击查看'{0}'明细", Title);
                    }
                }

                return retInfo;
            }
        }

        /// <summary>
        /// 父级节点
        /// </summary>
        [XmlIgnore]
        public ChapterItem ParentNode
        {
            get;
            set;
        }

        /// <summary>
        /// 所需评分因子(内容片段)
        /// </summary>
        [XmlIgnore]
        public List<Factor> EvalPointFactors;

        /// <summary>
        /// 属性改变事件
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        private List<TableItem> tableInfoList;

        /// <summary>
        /// 此章节引用的表格列表信息
        /// </summary>
        [XmlArray("tableList")]
        public List<TableItem> TableInfoList
        {
            get
            {
                // Created lazily so callers can add tables without a null check. A null assigned
                // through the setter is replaced by a new empty list on the next read.
                if (tableInfoList == null)
                {
                    tableInfoList = new List<TableItem>();
                }
                return tableInfoList;
            }
            set
            {
                tableInfoList = value;
            }
        }

        private List<ChapterItem> subItemList;

        /// <summary>
        /// 此章节引用的子节点列表信息
        /// </summary>
        [XmlArray("chapterList")]
        public List<ChapterItem> SubItemList
        {
            get
            {
                // Same lazy rule as TableInfoList; this is what lets Clone and other callers read
                // SubItemList.Count without a null test.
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

        /// <summary>
        /// 关联业务关系类型（业务部分、技术部分等八大类）
        /// </summary>
        [XmlElement("relChapterType")]
        public string RelChapterType
        {
            get;
            set;
        }

        /// <summary>
        /// 章节说明
        /// </summary>
        [XmlElement("remarks")]
        public string Remarks
        {
            get;
            set;
        }

        #region ICloneable 成员

        /// <summary>
        /// 克隆
        ///<remarks>子节点列表需逐项克隆</remarks>
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // MemberwiseClone copies every field shallowly, so the clone shares TableInfoList,
            // EvalPointFactors, the Selected lists, ParentNode and any PropertyChanged subscribers
            // with the source. Only SubItemList is replaced below. Reading it in the test creates
            // an empty list on the source if none existed.
            ChapterItem newChapterItem = (ChapterItem)this.MemberwiseClone();

            // With no sub-items, the clone gets its own empty list.
            if (SubItemList.Count > 0)
            {
                List<ChapterItem> chapterItems = new List<ChapterItem>();
                foreach (ChapterItem item in SubItemList)
                {
                    // Recursive, so the whole subtree is copied depth first; a node placed among
                    // its own descendants would make the recursion endless. Cloned children keep
                    // ParentNode pointing at the original parent, not at newChapterItem.
                    ChapterItem newItem = (ChapterItem)item.Clone();
                    chapterItems.Add(newItem);
                }

                newChapterItem.SubItemList = chapterItems;
            }
            else
            {
                newChapterItem.SubItemList = new List<ChapterItem>();
            }
            return newChapterItem;
        }

        #endregion
    }
}
