/*
 * Keeps the bid-file index tree and the response-point records in step when files are imported or
 * deleted. Several methods filter the shared in-memory list Consts.ListRespItem by OriginalFileId
 * or FileId and then persist it through EvalFactorHelper. Others work on the per-file
 * EvaluationFactors{fileId}.xml files under Consts.BidEditPath, or rewrite the whole index tree.
 * Root nodes are found by converting a bid type through BidFileIndexHelper and matching
 * IsRootNode. Most methods log and swallow exceptions instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Comm.Library.Log;
using Comm.Library.XML;
using WELRITEC.BaseModel;
using WELRITEC.BidFileBaseData;
using WELRITEC.EvaluationFactorsModels;
using EvaluationFactors = WELRITEC.BaseModel.EvaluationFactors;

namespace WELRITEC.BidFileBuilder.Controller
{
    public class DocTreeController
    {
        /// <summary>
        /// Clears the signature, watermark and PDF-generation flags on the root node for the given
        /// bid type and writes the entire index list back to BidFileIndexTree.xml; if no root
        /// matches, nothing is written.
        /// </summary>
        public static void SetDocGenerateAttr(string bidType)
        {
            try
            {
                BidFileIndexItem result = BidFileIndexHelper.BidFileIndexItemList.Find(x => x.Type == BidFileIndexHelper.ChangeBidFileIndexItemType(bidType) && x.IsRootNode);
                if (null == result)
                {
                    return;
                }
                // The two flags are string properties, so they are set to the text "false" rather
                // than a bool.
                result.IsHaveSignature = "false";
                result.IsHaveWaterMark = "false";
                result.IsGeneratePDF = false;
                string filePath = Path.Combine(Consts.BidEditPath, "BidFileIndexTree.xml");
                XmlSerializerHelper.SerializerToFile<List<BidFileIndexItem>>(BidFileIndexHelper.BidFileIndexItemList, Consts.BidFileRootName, filePath);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("设置节点是否需要重新生成PDF失败！", ex);
            }
        }

        /// <summary>
        /// 导入文档时删除对应的响应点
        /// </summary>
        /// <param name="fileId"></param>
        public static void DeleteRespItem(string fileId)
        {
            try
            {
                // Only response points imported from this file (matching OriginalFileId) are
                // removed. The list is then saved so that the stored points match memory.
                Consts.ListRespItem.RemoveAll(x => x.OriginalFileId == fileId);
                EvalFactorHelper.Instance().SaveRespItemList(Consts.ListRespItem);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("导入文件时删除对应的响应点失败！", ex);
            }
        }

        /// <summary>
        /// Returns true only when the path names an existing .pdf file that the preview control
        /// loads and that reports at least one signature; every other outcome, including an
        /// exception, yields false.
        /// </summary>
        internal static bool HasSignature(string fullFileName)
        {
            bool result = false;
            WELRITEC.PDFSignatureLibrary.CtrlPDFPreview ctrlPdf = null;
            if (string.IsNullOrEmpty(fullFileName) || !File.Exists(fullFileName))
            {
                return false;
            }
            // The extension check ignores case, so "A.PDF" passes.
            if (Path.GetExtension(fullFileName).ToLower() != ".pdf")
            {
                return false;
            }
            try
            {
                ctrlPdf = new WELRITEC.PDFSignatureLibrary.CtrlPDFPreview();
                if (ctrlPdf.LoadPDFFile(fullFileName))
                {
                    if (ctrlPdf.GetSignatureCount() > 0)
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("判断文件是否有章失败", ex);
            }
            finally
            {
                // Runs whether the load succeeded, failed or threw, so the file is closed in each
                // case once the control was created.
                if (null != ctrlPdf)
                {
                    ctrlPdf.ClosePDFFile();
                }
            }
            return result;
        }

        /// <summary>
        /// 删除OriginalFileId为空的响应点
        /// </summary>
        /// <param name="type"></param>
        internal static void DeleteRespItemWhileOriginalIdIsNull(string type)
        {
            // Response points with an empty OriginalFileId are the ones added from the factor
            // screen. When a root exists for the type, only its points are removed; otherwise such
            // points are removed across all files.
            var listRoot = BidFileIndexHelper.BidFileIndexItemList;
            var temp = listRoot.Find(x => x.Type == BidFileIndexHelper.ChangeBidFileIndexItemType(type) && x.IsRootNode);
            if (null != temp)
            {
                DeleteRespItemWhereFactorBand(temp.FileId);
            }
            else
            {
                DeleteRespItemWhereFactorBand();
            }
        }

        /// <summary>
        /// 删除指标界面添加的响应点
        /// </summary>
        /// <param name="fileId"></param>
        private static void DeleteRespItemWhereFactorBand(string fileId = "")
        {
            try
            {
                // An empty fileId (the default) widens the filter from one file's points to every
                // file's points.
                if (!string.IsNullOrEmpty(fileId))
                {
                    Consts.ListRespItem.RemoveAll(x => string.IsNullOrEmpty(x.OriginalFileId) && x.FileId == fileId);
                }
                else
                {
                    Consts.ListRespItem.RemoveAll(x => string.IsNullOrEmpty(x.OriginalFileId));
                }
                EvalFactorHelper.Instance().SaveRespItemList(Consts.ListRespItem);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("导入文件时删除指标界面绑定的响应点失败！", ex);
            }
        }

        /// <summary>
        /// Empties rather than deletes the factor file: the list is loaded, cleared and written
        /// back, leaving an empty list on disk. An empty id or a missing file does nothing. With no
        /// try block here, read or write errors reach the caller.
        /// </summary>
        internal static void DeleteRespItemInFactorFile(string fileId)
        {
            if (string.IsNullOrEmpty(fileId))
            {
                return;
            }
            string factorPath = Path.Combine(Consts.BidEditPath, "EvaluationFactors" + fileId + ".xml");
            if (File.Exists(factorPath))
            {
                List<EvaluationFactors.Factor> fileFactors = XmlSerializerHelper.DeserializerFromFile<List<EvaluationFactors.Factor>>(factorPath);
                fileFactors.Clear();
                XmlSerializerHelper.SerializerToFile<List<EvaluationFactors.Factor>>(fileFactors, factorPath);
            }
        }

        /// <summary>
        /// 删除文件后删除对应的响应点
        /// </summary>
        /// <param name="fileid"></param>
        internal static void DeleteRespItemWithFileid(string fileid)
        {
            try
            {
                if (string.IsNullOrEmpty(fileid))
                {
                    return;
                }
                // Only the in-memory list changes; unlike DeleteRespItem, nothing is saved here.
                Consts.ListRespItem.RemoveAll(x => !string.IsNullOrEmpty(x.OriginalFileId) && x.OriginalFileId == fileid);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("删除文件后删除响应点失败", ex);
            }
        }

        /// <summary>
        /// 删除文件后删除对应的响应点文件
        /// </summary>
        /// <param name="fileid"></param>
        internal static void DeleteRespItemFileWithFileId(string fileid)
        {
            try
            {
                if (string.IsNullOrEmpty(fileid))
                {
                    return;
                }
                // File.Delete does not throw when the file is absent, but a missing directory or a
                // locked file throws, and that exception is logged.
                File.Delete(Path.Combine(Consts.BidEditPath, "EvaluationFactors" + fileid + ".xml"));
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("删除文件后删除响应点文件失败", ex);
            }
        }

        /// <summary>
        /// 根据父节点ID查找父节点
        /// </summary>
        /// <param name="list"></param>
        /// <param name="Pid"></param>
        /// <returns></returns>
        public static BidFileIndexItem GetBidFileIndexItemParent(List<BidFileIndexItem> list, string Pid)
        {
            // Depth-first, pre-order search that compares each node before searching its children.
            // It returns the first node whose Id equals Pid, or null when none matches or Pid is
            // empty. Example: for roots A (children A1, A2) and B, a search for A2's id visits A,
            // A1, A2 and stops there.
            if (string.IsNullOrEmpty(Pid))
            {
                return null;
            }
            foreach (var item in list)
            {
                if (item.Id == Pid)
                {
                    return item;
                }
                var parent = GetBidFileIndexItemParent(item.BidFileIndexItemList, Pid);
                if (null != parent)
                {
                    return parent;
                }
            }
            return null;
        }
    }
}
