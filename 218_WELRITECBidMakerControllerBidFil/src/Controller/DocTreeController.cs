/*
 * Keeps the bid-file index, the shared response-point list and the per-file factor XML files
 * consistent when tree nodes or files change. The index root is found in
 * BidFileIndexHelper.RootItemAndAttachmentItemList by mapping a bid type string through
 * ChangeBidFileIndexItemType and requiring IsRootNode. Response points live in
 * Consts.ListRespItem, and most removals are written back through
 * EvalFactorHelper.SaveRespItemList. Factor files are named "EvaluationFactors" + fileId + ".xml"
 * under Consts.BidEditPath. Most methods log failures through LogHelper instead of throwing.
 */
using System;
using System.Collections.Generic;
using WELRITEC.BaseModel;
using WELRITEC.BidFileBaseData;
using Comm.Library.XML;
using WELRITEC.EvaluationFactorsModels;
using System.IO;
using Comm.Library.Log;
using WELRITEC.PriceModels;

namespace WELRITEC.BidMakerController.BidFileBuilder.Controller
{
    /// <summary>
    /// 树节点处理类
    /// </summary>
    public class DocTreeController
    {
        /// <summary>
        /// 设置当前节点的父节点的HaveWaterMark及HaveSignature属性标识
        /// </summary>
        /// <param name="isGeneratePdf"></param>
        /// <param name="bidType"></param>
        public static void SetDocGenerateAttr(bool isGeneratePdf, string bidType)
        {
            try
            {
                BidFileIndexItem root = BidFileIndexHelper.RootItemAndAttachmentItemList.Find(x => x.Type == BidFileIndexHelper.ChangeBidFileIndexItemType(bidType) && x.IsRootNode);
                // An unknown bid type ends here silently, and the index file is not rewritten.
                if (root == null)
                {
                    return;
                }
                //每次更新目录的时候都设置标识是否有印章及水印为"false",默认值为""
                root.IsHaveSignature = "false";
                root.IsHaveWaterMark = "false";
                root.IsGeneratePDF = false;
                // The whole root-and-attachment list is serialized, not just this root, so the
                // reset flags reach the index file.
                string indexPath = Path.Combine(Consts.BidEditPath, Consts.BidFileIndexXml);
                XmlSerializerHelper.SerializerToFile(BidFileIndexHelper.RootItemAndAttachmentItemList, Consts.BidFileRootName, indexPath);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("设置节点是否需要重新生成PDF失败！", ex);
            }
        }

        /// <summary>
        /// 节点响应到文件删除当前及子节点下关联的响应点列表
        /// </summary>
        /// <param name="fileId">文件Id</param>
        public static void DeleteRespItem(string fileId)
        {
            try
            {
                // Removes every point whose OriginalFileId equals fileId, so a null fileId removes
                // only points whose OriginalFileId is null.
                Consts.ListRespItem.RemoveAll(x => x.OriginalFileId == fileId);
                EvalFactorHelper.Instance().SaveRespItemList(Consts.ListRespItem);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("导入文件时删除对应的响应点失败！", ex);
            }
        }

        /// <summary>
        /// 检查文件是否有印章
        /// </summary>
        /// <param name="fullFileName"></param>
        internal static bool HasSignature(string fullFileName)
        {
            bool hasSignature = false;

            WELRITEC.PDFSignatureLibrary.CtrlPDFPreview previewer =  null;
            // Missing files and non-PDF files return false without creating a previewer.
            if (string.IsNullOrEmpty(fullFileName) || !File.Exists(fullFileName))
            {
                return false;
            }

            // ToLower makes the check ignore case, so "Bid.PDF" is accepted.
            if (System.IO.Path.GetExtension(fullFileName).ToLower() != ".pdf")
            {
                return false;
            }

            try
            {
                previewer = new WELRITEC.PDFSignatureLibrary.CtrlPDFPreview();
                if (previewer == null)
                {
                    LogHelper.WriteLog("初始化签章工具失败");
                    return false;
                }
                // True only when the file loads and reports at least one signature; a failed load
                // or an exception falls through to false.
                if (previewer.LoadPDFFile(fullFileName))
                {
                    if (previewer.GetSignatureCount() > 0)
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
                // Runs even after the early return true, so the loaded PDF is closed on every path
                // that created a previewer.
                if (previewer != null)
                {
                    previewer.ClosePDFFile();
                }
            }
            return hasSignature;
        }

        /// <summary>
        /// 明细行、单元格项删除文件本身Id为""的响应点
        /// </summary>
        /// <param name="type"></param>
        internal static void DeleteRespItemWhileOriginalIdIsNull(string type)
        {
            //获取指标所在文件Id，这样可以保证就算页签改名了对应关系仍然存在
            BidFileIndexItem indexItem= BidFileIndexHelper.RootItemAndAttachmentItemList.Find(x => x.Type == BidFileIndexHelper.ChangeBidFileIndexItemType(type) && x.IsRootNode);
            // With a root found, only that file's empty-origin points are removed; with no root,
            // every empty-origin point in the list is removed.
            if (indexItem != null)
            {
                DeleteRespItemWhereFactorBand(indexItem.FileId);
            }
            else
            {
                DeleteRespItemWhereFactorBand();
            }
        }

        /// <summary>
        /// 页签格绑定的响应点设置了fileid，则删除与其一一对应的指标格子
        /// </summary>
        /// <param name="fileId">文件Id为空则删除响应点原文件为空的页签格响应点</param>
        private static void DeleteRespItemWhereFactorBand(string fileId = "")
        {
            try
            {
                if (!string.IsNullOrEmpty(fileId))
                {
                    // Example: with fileId "F1", a point with OriginalFileId "" and FileId "F1" is
                    // removed, while one with OriginalFileId "X" and FileId "F1" is kept.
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
        /// 删除指标保存文件在原文件Id
        /// </summary>
        /// <param name="fileId"></param>
        internal static void DeleteRespItemInFactorFile(string fileId)
        {
            if (string.IsNullOrEmpty(fileId)) { return; }
            // Example: fileId "A1" gives BidEditPath\EvaluationFactorsA1.xml.
            string eavlFactorPath = Path.Combine(Consts.BidEditPath, "EvaluationFactors" + fileId + ".xml");
            if (File.Exists(eavlFactorPath))
            {
                // The list is read and written back empty, so the file stays on disk with no
                // factors. No try block here, so read and write errors reach the caller.
                List<EvaluationFactors.Factor> dataSource = XmlSerializerHelper.DeserializerFromFile<List<EvaluationFactors.Factor>>(eavlFactorPath);
                //移除原有的
                dataSource.Clear();
                //保存清空后的列表
                XmlSerializerHelper.SerializerToFile(dataSource, eavlFactorPath);
            }
        }

        /// <summary>
        /// 根据原响应文件Id删除其响应点
        /// </summary>
        /// <param name="fileid"></param>
        internal static void DeleteRespItemWithFileid(string fileid)
        {
            try
            {
                if (string.IsNullOrEmpty(fileid)) { return; }
                // Only the in-memory list changes; SaveRespItemList is not called here.
                Consts.ListRespItem.RemoveAll(x =>!string.IsNullOrEmpty(x.OriginalFileId) &&  x.OriginalFileId == fileid);
               
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("删除文件后删除响应点失败", ex);
            }
        }

        /// <summary>
        /// 根据原响应文件Id删除其响应点文件
        /// </summary>
        /// <param name="fileid"></param>
        internal static void DeleteRespItemFileWithFileId(string fileid)
        {
            try
            {
                if (string.IsNullOrEmpty(fileid)) { return; }
                string eavlFactorPath = Path.Combine(Consts.BidEditPath, "EvaluationFactors" + fileid + ".xml");
                // File.Delete does not treat a missing file as an error; other failures, such as a
                // locked file, are logged below.
                File.Delete(eavlFactorPath);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("删除文件后删除响应点文件失败", ex);
            }
        }
    }
}
