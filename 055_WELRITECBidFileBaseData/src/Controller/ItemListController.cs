/*
 * Copies and saves the bid file index tree kept in BidFileIndexHelper. BidFileList copies each
 * root item with DeepCopyByReflect and appends copies of its children to that copy's child list.
 * IsAttachmentFile classifies a child by file extension and chapter type.
 * RegenerateBidFileIndexXml serializes RootItemAndAttachmentItemList to the index XML under
 * Consts.BidEditPath.
 */
using System;
using System.Collections.Generic;
using WELRITEC.BaseModel;
using System.IO;
using Comm.Library.XML;
using Comm.Library.Log;

namespace WELRITEC.BidFileBaseData.Controller
{
    public class ItemListController
    {
        /// <summary>
        /// Only the items in the list are marked, not their children; the signature and watermark
        /// flags are strings, not booleans.
        /// </summary>
        private static void SetRootItemIsGenerate(List<BidFileIndexItem> list)
        {
            foreach (BidFileIndexItem item in list)
            {
                item.IsGeneratePDF = true;
                item.IsHaveSignature = "false";
                item.IsHaveWaterMark = "false";
            }
        }

        /// <summary>
        /// Returns null rather than an empty list when the shared list is null or empty, so callers
        /// must check for null.
        /// </summary>
        internal static List<BidFileIndexItem> BidFileList()
        {
            if (BidFileIndexHelper.BidFileIndexItemList == null || BidFileIndexHelper.BidFileIndexItemList.Count == 0)
            {
                return null;
            }
            List<BidFileIndexItem> list = new List<BidFileIndexItem>();
            foreach (BidFileIndexItem item in BidFileIndexHelper.BidFileIndexItemList)
            {
                BidFileIndexItem temp = BidFileIndexItem.DeepCopyByReflect(item);
                list.Add(temp);
                BidFileIndexItem childTemp = new BidFileIndexItem();
                foreach (BidFileIndexItem child in item.BidFileIndexItemList)
                {
                    // All three branches call AddFile the same way, so each child is appended
                    // whatever its chapter type.
                    if (child.ChapterType == Consts.EnterpriseQualificationNodeName)
                    {
                        childTemp = AddFile(temp, childTemp, child);

                    }
                    else if (IsAttachmentFile(child))
                    {
                        childTemp = AddFile(temp, childTemp, child);
                    }
                    else
                    {
                        childTemp = AddFile(temp, childTemp, child);
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// The incoming bChildTemp value is ignored; a fresh copy of child is appended to bTemp's
        /// child list and returned.
        /// </summary>
        private static BidFileIndexItem AddFile(BidFileIndexItem bTemp, BidFileIndexItem bChildTemp, BidFileIndexItem child)
        {
            bChildTemp = new BidFileIndexItem();
            bChildTemp = BidFileIndexItem.DeepCopyByReflect(child);
            bTemp.BidFileIndexItemList.Add(bChildTemp);
            return bChildTemp;
        }

        /// <summary>
        /// Examples: "a.PDF" lowers to ".pdf" and gives false; "a.docx" with chapter type "EQ_1"
        /// gives false; "a.docx" with any other or a null chapter type gives true. A name with no
        /// extension gives false. A null FileName makes GetExtension return null, so ToLower
        /// throws, and the exception is logged and true is returned.
        /// </summary>
        public static bool IsAttachmentFile(BidFileIndexItem child)
        {
            bool ret = true;
            try
            {
                string fileExt = Path.GetExtension(child.FileName).ToLower();
                if (string.IsNullOrEmpty(fileExt)
                    || fileExt == ".pdf"
                    || fileExt == ".png"
                    || fileExt == ".jpg"
                    || (child.ChapterType != null && child.ChapterType.StartsWith("EQ_")))
                {
                    ret = false;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("判断节点是否是附件节点失败", ex);
            }
            return ret;
        }

        public static void RegenerateBidFileIndexXml()
        {
            // With nothing to write, the method returns without touching any existing XML file.
            if (BidFileIndexHelper.RootItemAndAttachmentItemList == null || BidFileIndexHelper.RootItemAndAttachmentItemList.Count == 0)
            {
                return;
            }
            try
            {
                if (BidFileIndexHelper.RootItemAndAttachmentItemList != null && BidFileIndexHelper.RootItemAndAttachmentItemList.Count > 0)
                {
                    string bidFileIndexXmlPath = Path.Combine(Consts.BidEditPath, Consts.BidFileIndexXml);
                    if (!File.Exists(bidFileIndexXmlPath))
                    {
                        // The using disposes the new FileStream at once, so the empty file is not
                        // held open when the serializer writes to the path.
                        using (File.Create(bidFileIndexXmlPath))
                        { }; ;
                    }
                    XmlSerializerHelper.SerializerToFile<List<BidFileIndexItem>>(BidFileIndexHelper.RootItemAndAttachmentItemList, Consts.BidFileRootName, bidFileIndexXmlPath);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("重新生成BidFileIndex.xml失败", ex);
                // Unlike IsAttachmentFile, failures here are logged and then rethrown wrapped with
                // the same message, so callers see the error.
                throw new Exception("重新生成BidFileIndex.xml失败", ex);
            }
        }

    }
}
