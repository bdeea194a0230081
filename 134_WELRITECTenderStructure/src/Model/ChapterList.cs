/*
 * Holds the top-level chapters of a tender structure for XML serialization. Because the list
 * property uses XmlElement, each chapter is written as a "chapter" element directly inside the
 * list's element, with no wrapper.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using WELRITEC.TenderStructure.Common;

namespace WELRITEC.TenderStructure.Model
{
    [XmlType("chapterList")]
    public class ChapterList : ICloneable
    {
        /// <summary>
        /// 章节列表集合
        /// </summary>
        [XmlElement("chapter")]
        public List<ChapterItem> ChapterItems
        {
            get
            {
                return _chapterItems;
            }

            set
            {
                _chapterItems = value;
            }
        }

        /// <summary>
        /// Static members are shared by every instance and are not written or read by
        /// XmlSerializer, so these names never come from the XML.
        /// </summary>
        public static string ChapterListFileName = string.Empty;
        public static string XMlListRootName = "chapterList";

        #region  字段

        private List<ChapterItem> _chapterItems = new List<ChapterItem>();

        #endregion

        #region ICloneable 成员

        public object Clone()
        {
            // Each top-level chapter is deep-copied through ChapterItem.Clone. Each copy gets its
            // own list, even when it is empty.
            ChapterList newChapterItem = (ChapterList)this.MemberwiseClone();

            // A null list, possible through the setter, stays null in the copy, because
            // MemberwiseClone already copied the reference.
            if (ChapterItems != null)
            {
                List<ChapterItem> chapterItems = new List<ChapterItem>();
                foreach (ChapterItem item in ChapterItems)
                {
                    ChapterItem newItem = (ChapterItem)item.Clone();
                    chapterItems.Add(newItem);
                }

                newChapterItem.ChapterItems = chapterItems;
            }
            return newChapterItem;
        }

        #endregion
    }
}
