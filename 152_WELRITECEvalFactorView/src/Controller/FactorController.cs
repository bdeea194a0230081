/*
 * Builds the bid-file node tree for the evaluation-factor view from the lists held in
 * BidFileIndexHelper. BidFileList deep-copies each top-level item and its direct children.
 * Children that IsAttachmentFile accepts are also gathered into an extra attachment-list node
 * under that item's copy, and IsAttachment later recognises those flagged copies.
 * AttachmentListFile wraps the helper's separate attachment list in one node.
 */
using Comm.Library.Log;
using Comm.Library.XML;
using WELRITEC.BaseModel;
using WELRITEC.BidFileBaseData;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace WELRITEC.EvalFactor.Controller
{
    public class FactorController
    {
        internal static void SetDocAttr(BidFileIndexItem selectFile)
        {
            BidFileIndexHelper.SetItemModifyTime(selectFile);
        }
        /// <summary>
        /// 投标文件列表，附件节点归入附件列表
        /// </summary>
        /// <returns></returns>
        public static List<BidFileIndexItem> BidFileList()
        {
            // Returns null, not an empty list, when the helper's list is null or empty.
            if (BidFileIndexHelper.BidFileIndexItemList != null && BidFileIndexHelper.BidFileIndexItemList.Count > 0)
            {
                List<BidFileIndexItem> result = new List<BidFileIndexItem>();
                List<BidFileIndexItem> BidFileIndexItemSaveList = new List<BidFileIndexItem>();
                foreach (BidFileIndexItem b in BidFileIndexHelper.BidFileIndexItemList)
                {
                    // Resetting the save list per top-level item gives each copy only its own
                    // attachments.
                    BidFileIndexItemSaveList = new List<BidFileIndexItem>();
                    // Working on deep copies keeps the flag and page changes below out of the
                    // helper's tree.
                    BidFileIndexItem bTemp = BidFileIndexItem.DeepCopyByReflect(b);
                    result.Add(bTemp);
                    BidFileIndexItem bChildTemp = new BidFileIndexItem();
                    int i = 0;
                    // Only direct children are examined, and grandchildren come along inside each
                    // deep copy. Qualification and attached-table nodes match first, so
                    // IsAttachmentFile never sees them.
                    foreach (BidFileIndexItem child in b.BidFileIndexItemList)
                    {
                        //复制“投标文件编制要求”的“企业资质证明材料”“投标附件列表”节点，附带包含的所有子节点
                        if (child.ChapterType == Consts.EnterpriseQualificationNodeName)
                        {
                            bChildTemp = AddFile(bTemp, bChildTemp, child);
                        }
                        else if (child.ChapterType == Consts.BidAttacedTableNodeName)
                        {
                            bChildTemp = AddFile(bTemp, bChildTemp, child);
                        }
                        //附件文件类型判断
                        else if (IsAttachmentFile(child))
                        {
                            i++;
                            // An attachment child appears twice: as an ordinary child of the copy,
                            // and as a second copy flagged "true" with page number 0 inside the
                            // attachment-list node.
                            bChildTemp = AddFile(bTemp, bChildTemp, child);
                            BidFileIndexItem bAttachmentListChildTemp = new BidFileIndexItem();
                            bAttachmentListChildTemp = BidFileIndexItem.DeepCopyByReflect(child);
                            bAttachmentListChildTemp.IsAttachmentFile = "true";
                            bAttachmentListChildTemp.PageNumInGenerateFile = 0;
                            BidFileIndexItemSaveList.Add(bAttachmentListChildTemp);
                        }
                        else
                        {
                            bChildTemp = AddFile(bTemp, bChildTemp, child);
                        }

                    }
                    // The attachment-list node is appended after all other children, and only when
                    // at least one attachment was found.
                    if (BidFileIndexItemSaveList != null && BidFileIndexItemSaveList.Count > 0)
                    {
                        BidFileIndexItem bAttachmentListChildTemp = new BidFileIndexItem();
                        bAttachmentListChildTemp.Name = Consts.AttachmentListTypeName;
                        bAttachmentListChildTemp.Id = Consts.AttachmentListTypeName;
                        bAttachmentListChildTemp.BidFileIndexItemList.AddRange(BidFileIndexItemSaveList);
                        bTemp.BidFileIndexItemList.Add(bAttachmentListChildTemp);
                    }
                }
                return result;
            }
            return null;
        }

        private static BidFileIndexItem AddFile(BidFileIndexItem bTemp, BidFileIndexItem bChildTemp, BidFileIndexItem child)
        {
            bChildTemp = new BidFileIndexItem();
            bChildTemp = BidFileIndexItem.DeepCopyByReflect(child);
            bTemp.BidFileIndexItemList.Add(bChildTemp);
            return bChildTemp;
        }

        public static bool IsAttachmentFile(BidFileIndexItem child)
        {
            bool bReturn = true;
            try
            {
                // Lowering makes the test case-insensitive, so "scan.PDF" gives ".pdf".
                string strType = Path.GetExtension((string)child.FileName).ToLower();
                // A node is an attachment only if its extension is non-empty and not .pdf, .png or
                // .jpg, and its ChapterType does not start with "EQ_". For example, "form.docx"
                // counts as an attachment, while "photo.jpg" does not.
                if (!(!string.IsNullOrEmpty(strType) && (strType != ".pdf") && (strType != ".png") && (strType != ".jpg")) || child.ChapterType != null && child.ChapterType.StartsWith("EQ_"))
                {
                    bReturn = false;
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as a null file name making ToLower throw, is logged and
                // leaves the result true.
                LogHelper.WriteLog("判断节点是否是附件节点失败", ex);
            }
            return bReturn;
        }
        public static bool IsAttachment(BidFileIndexItem child)
        {
            bool bReturn = false;
            try
            {
                // Only the exact string "true" set by BidFileList counts. Any other value, or an
                // exception such as a null node, gives false.
                if (!string.IsNullOrEmpty(child.IsAttachmentFile) && child.IsAttachmentFile == "true")
                {
                    bReturn = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("判断节点是否是附件节点失败", ex);
            }
            return bReturn;
        }
        /// <summary>
        /// 附件列表
        /// </summary>
        /// <returns></returns>
        internal static BidFileIndexItem AttachmentListFile()
        {
            // Gives null rather than an empty node when there are no attachments.
            if (BidFileIndexHelper.AttachmentBidFileIndexItemList != null && BidFileIndexHelper.AttachmentBidFileIndexItemList.Count > 0)
            {
                BidFileIndexItem result = new BidFileIndexItem();
                result.Name = "附件列表";
                result.Id = "附件列表";
                result.BidFileIndexItemList.AddRange(BidFileIndexHelper.AttachmentBidFileIndexItemList);
                return result;
            }
            return null;
        }
    }
}
