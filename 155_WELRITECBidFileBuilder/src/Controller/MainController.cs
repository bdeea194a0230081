/*
 * Prepares bid data for the final merged PDF and for plugin modules. SetupDllParams copies shared
 * Consts values into a string dictionary. ChangeFactorFileId and MergeFactor rewrite the
 * response-point XML under Consts.BidEditPath; MergeFactor converts each point's page in its
 * source file into a page of the generated document, using the PageNumInGenerateFile values of the
 * index tree. GetAllItemResp gathers response points from every node's factors, and
 * BillSpecialCheck reports an unfilled bid price file. The AddFileToDocument and AddAttachmentFile
 * methods add content to an Aspose.Pdf Document while LoadHelper shows progress.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Comm.Library.Log;
using Comm.Library.XML;
using Comm.Library.AsposeHelper;
using WELRITEC.BaseModel;
using WELRITEC.BidFileBaseData;
using WELRITEC.EditorPlugins;
using WELRITEC.EvaluationFactorsModels;
using RespItemInfo = WELRITEC.EvaluationFactorsModels.RespItemInfo;
using WELRITEC.FormBase.Common;
using EvaluationFactors = WELRITEC.BaseModel.EvaluationFactors;
using Document = Aspose.Pdf.Document;

namespace WELRITEC.BidFileBuilder.Controller
{
    public class MainController
    {
        /// <summary>
        /// 转义Message
        /// </summary>
        public static TransferMessageHandle transferMessage;

        public static event ReceiveMessageHandle ReceiveMessage;

        public static View.FrmBidFileBuilderMain.OpenDllHandle OpenDll { get; set; }

        /// <summary>
        /// Fills dic with the session values a module needs, every value as a string; booleans go
        /// through ToString and become "True" or "False". Dictionary.Add throws ArgumentException
        /// for a key already present, so dic must not yet hold any of these keys.
        /// </summary>
        public static void SetupDllParams(Dictionary<string, string> dic, int levelStartNumber = 1)
        {
            dic.Add("OrganizationName", Consts.OrganizationName);
            dic.Add("PackId", Consts.PackId);
            dic.Add("UserId", Consts.UserId);
            dic.Add("Password", Consts.Password);
            dic.Add("AccessToken", Consts.AccessToken);
            dic.Add("LevelStartNumber", levelStartNumber.ToString());
            dic.Add("BidStartTime", Consts.BidStartTime);
            dic.Add("BidEndTime", Consts.BidEndTime);
            dic.Add("PackName", Consts.PackName);
            dic.Add("TenderName", Consts.TenderName);
            dic.Add("TenderNo", Consts.TenderNo);
            dic.Add("PackCode", Consts.PackCode);
            dic.Add("ProjectBuyersName", Consts.ProjectBuyersName);
            dic.Add("ProjectName", Consts.ProjectName);
            dic.Add("billType", Consts.BillType);
            dic.Add("BidPath", Consts.BidPath);
            dic.Add("KeyPersonCollectName", Consts.KeyPersonCollectName);
            dic.Add("KeyPersonResumeName", Consts.KeyPersonResumeName);
            dic.Add("IsPreQualification", Consts.IsPreQualification.ToString());
            dic.Add("IsNoHaveScoreFactors", Consts.IsNoHaveScoreFactors.ToString());

            dic.Add("agenciesName", Consts.AgenciesName);
            // PriceTableType falls back to "01" when there is no price-table info or its type is
            // null; an empty string is passed through unchanged.
            if (Consts.BidPriceTableItemInfo == null ||
                Consts.BidPriceTableItemInfo.PriceTableType == null)
            {
                dic.Add("PriceTableType", "01");
            }
            else
            {
                dic.Add("PriceTableType", Consts.BidPriceTableItemInfo.PriceTableType);
            }
            // HasBill "01" gives "True"; any other value, including null, gives "False".
            dic.Add("IsHasBill", (Consts.HasBill == "01").ToString());
            dic.Add("TenderNoNumber", Consts.TenderNoNumber);
            dic.Add("isPack", Consts.IsPack);
            // LocalPackage maps to "00"; every other collection method maps to "01".
            dic.Add("CollectFileMethod", Consts.CollectFileMethod == CollectFileMethodEnum.LocalPackage ? "00" : "01");
            dic.Add("IsShowToolBar", "true");
            dic.Add("limitPrice", Consts.LimitPrice);
            dic.Add("ISNoCaTender", Consts.ISNoCaTender.ToString());

        }

        /// <summary>
        /// 更改响应点的身份文件ID
        /// </summary>
        /// <param name="oldFileId"></param>
        /// <returns></returns>
        public static void ChangeFactorFileId(string oldFileId, string newFileId)
        {
            // Moves response points from oldFileId to newFileId in the response-point XML. A
            // missing file does nothing; errors are logged and the method returns.
            try
            {
                string path = Path.Combine(Consts.BidEditPath, Consts.RespItemXmlFileName);
                if (!File.Exists(path))
                {
                    return;
                }
                List<RespItemInfo> listRespItems = XmlSerializerHelper.DeserializerFromFile<List<RespItemInfo>>(path, "respItems");
                // This removal runs before the remap. Points without an OriginalFileId are
                // therefore dropped from the saved file whatever their FileId is, and only
                // imported points remain.
                listRespItems.RemoveAll(c => string.IsNullOrEmpty(c.OriginalFileId));
                foreach (var itemInfo in listRespItems)
                {
                    if (itemInfo.FileId == oldFileId)
                    {
                        itemInfo.FileId = newFileId;
                    }
                }
                XmlSerializerHelper.SerializerToFile<List<RespItemInfo>>(listRespItems, "respItems", path);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("合并响应点失败", ex);
            }
        }

        /// <summary>
        /// 更改响应点的身份文件ID
        /// </summary>
        /// <param name="newFileId"></param>
        /// <returns></returns>
        public static void ChangeFactorFileId(string newFileId)
        {
            // Reassigns every point in the file to newFileId, including points without an
            // OriginalFileId, and saves; nothing is removed in this overload.
            try
            {
                string path = Path.Combine(Consts.BidEditPath, Consts.RespItemXmlFileName);
                if (!File.Exists(path))
                {
                    return;
                }
                List<RespItemInfo> listRespItems = XmlSerializerHelper.DeserializerFromFile<List<RespItemInfo>>(path, "respItems");
                var tempList = listRespItems.FindAll(c => string.IsNullOrEmpty(c.OriginalFileId));
                foreach (var itemInfo in listRespItems)
                {
                    itemInfo.FileId = newFileId;
                }
                XmlSerializerHelper.SerializerToFile<List<RespItemInfo>>(listRespItems, "respItems", path);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("合并响应点失败", ex);
            }
        }

        /// <summary>
        /// 合并指标界面添加的响应点，去除原始文件ID，并删除不存在的文件节点的响应点
        /// </summary>
        public static void MergeFactor()
        {
            // Rewrites each imported response point so that its page and FileId refer to the
            // generated document. The point's page in its source file is offset by the start page
            // (PageNumInGenerateFile) of the tree node it came from.
            try
            {
                string path = Path.Combine(Consts.BidEditPath, Consts.RespItemXmlFileName);
                if (!File.Exists(path))
                {
                    return;
                }
                //读取RespItem.xml 
                List<RespItemInfo> listRespItems = XmlSerializerHelper.DeserializerFromFile<List<RespItemInfo>>(path, "respItems");

                // A missing or empty list returns before the save, so the file is left as it is.
                if (listRespItems == null || !(listRespItems.Count > 0))
                {
                    return;
                }

                // Points from the composite enterprise-qualification file are recognised by this
                // name without extension matching their OriginalFileId.
                string eqCompositeFileId = Path.GetFileNameWithoutExtension(Consts.EQCompositeFileName);

                foreach (var BidFileIndexItem in BidFileIndexHelper.BidFileIndexItemList)
                {
                    //获取所有子节点
                    var listAllChildItems = BidFileIndexItem.GetAllChildBidFileIndexItem();
                    // Roots without descendants are skipped, so points from such roots keep their
                    // stored page numbers.
                    if (listAllChildItems == null || listAllChildItems.Count == 0)
                    {
                        continue;
                    }
                    // The enterprise-qualification node is searched for only among the root's
                    // direct children.
                    var enterpriseQualificationNode = BidFileIndexItem.BidFileIndexItemList.Find(o => o.ChapterType == Consts.EnterpriseQualificationNodeName);

                    //处理每一个子节点
                    foreach (var childFileItem in listAllChildItems)
                    {
                        string _fileId = childFileItem.FileId;
                        //指标界面响应点没有保存文件ID，与资格预审文件一样的存在
                        if ((string.IsNullOrEmpty(_fileId) || childFileItem.ChapterType.StartsWith("EQ_")) && !string.IsNullOrEmpty(childFileItem.PdfFileName))
                        {
                            // For nodes without a FileId, and for EQ_ chapters that have a PDF,
                            // the PDF file name without extension is the id matched against
                            // OriginalFileId.
                            _fileId = Path.GetFileNameWithoutExtension(childFileItem.PdfFileName);
                        }
                        // Every point is checked against every child. If a point's OriginalFileId
                        // matches several children, each match rewrites it and the last one wins.
                        foreach (var respItem in listRespItems)
                        {
                            //存在于文件结构中
                            if (!string.IsNullOrEmpty(respItem.OriginalFileId) &&
                                !string.IsNullOrEmpty(respItem.OriginalPageNum) &&
                                respItem.OriginalFileId == _fileId)
                            {
                                //替换页码
                                if (respItem.OriginalPageNum != Consts.NoPdfFileItem)
                                {
                                    // Example: a child starting at page 10 of the generated file
                                    // and OriginalPageNum "3" give 10+3-1 = 12. If OriginalPageNum
                                    // equals NoPdfFileItem, the result is the child's first page,
                                    // 10. A non-numeric page makes Convert.ToInt32 throw; the
                                    // catch logs it and nothing is saved.
                                    respItem.PageNumber = (childFileItem.PageNumInGenerateFile + Convert.ToInt32(
                                    respItem.OriginalPageNum) - 1).ToString();
                                }
                                else
                                {
                                    respItem.PageNumber = childFileItem.PageNumInGenerateFile.ToString();
                                }
                                // For a child directly under the enterprise-qualification node,
                                // this replaces the value above. The child's start page is offset
                                // from the node's own start page, and OriginalPageNum is not used:
                                // node at 20 and child at 5 give 24.
                                if (enterpriseQualificationNode != null && !string.IsNullOrEmpty(enterpriseQualificationNode.PdfFileName) &&
                                    !string.IsNullOrEmpty(childFileItem.PId) &&
                                    childFileItem.PId == enterpriseQualificationNode.Id)
                                {
                                    respItem.PageNumber = (enterpriseQualificationNode.PageNumInGenerateFile + childFileItem.PageNumInGenerateFile - 1).ToString();
                                }
                                //替换原始文件ID 替换为菜单所属Item的FileId 否则后面排序会弄乱响应点顺序
                                respItem.FileId = BidFileIndexItem.FileId;
                                respItem.IsNewRespItemInEditor = false;
                            }

                            // Composite-file points are placed relative to the enterprise node:
                            // node at page 20 and OriginalPageNum "4" give 23. Without such a node
                            // under this root they are left unchanged. The check repeats for each
                            // child but writes the same values each time for a given root.
                            if (!string.IsNullOrEmpty(respItem.OriginalFileId) &&
                                !string.IsNullOrEmpty(respItem.OriginalPageNum) &&
                                respItem.OriginalFileId == eqCompositeFileId)
                            {
                                if (BidFileIndexItem.BidFileIndexItemList?.Count > 0)
                                {
                                    if (enterpriseQualificationNode != null)
                                    {
                                        if (respItem.OriginalPageNum != Consts.NoPdfFileItem)
                                        {
                                            respItem.PageNumber = (enterpriseQualificationNode.PageNumInGenerateFile + Convert.ToInt32(respItem.OriginalPageNum) - 1).ToString();
                                        }
                                        else
                                        {
                                            respItem.PageNumber = enterpriseQualificationNode.PageNumInGenerateFile.ToString();
                                        }
                                        respItem.FileId = BidFileIndexItem.FileId;
                                        respItem.IsNewRespItemInEditor = false;
                                    }
                                }
                            }
                        }
                    }
                }

                //保存
                XmlSerializerHelper.SerializerToFile<List<RespItemInfo>>(listRespItems, "respItems", path);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("合并指标失败", ex);
            }
        }

        /// <summary>
        /// 获取所有的响应点
        /// </summary>
        /// <returns></returns>
        public static List<RespItemInfo> GetAllItemResp()
        {
            // Collects response points by walking each root's descendants plus its
            // enterprise-qualification child and reading the factors that EvalFactorHelper returns
            // for each node. Nodes without factors or points add nothing. Duplicates are not
            // removed, so a node that is reached twice contributes its points twice.
            List<RespItemInfo> itemRespInfo = new List<RespItemInfo>();
            List<BidFileIndexItem> BidFileIndexItemList;
            BidFileIndexItem enterpriseQualificationNode;
            List<EvaluationFactors.Factor> allFactors;
            foreach (var BidFileIndexItem in BidFileIndexHelper.BidFileIndexItemList)
            {
                BidFileIndexItemList = BidFileIndexItem.GetAllChildBidFileIndexItem();
                if (BidFileIndexItem.BidFileIndexItemList?.Count > 0)
                {
                    enterpriseQualificationNode = (BidFileIndexItem.BidFileIndexItemList.Find(o => o.ChapterType == Consts.EnterpriseQualificationNodeName));
                    if (enterpriseQualificationNode != null)
                    {
                        BidFileIndexItemList.Add(enterpriseQualificationNode);
                    }
                }

                foreach (var item in BidFileIndexItemList)
                {
                    allFactors = EvalFactorHelper.Instance().GetFactors(item);
                    if (allFactors != null && allFactors.Count > 0)
                    {
                        foreach (var itemFactor in allFactors)
                        {
                            if (null != itemFactor.RespItemsList && itemFactor.RespItemsList.Count > 0)
                            {
                                itemRespInfo.AddRange(itemFactor.RespItemsList);
                            }
                        }
                    }
                }
            }
            return itemRespInfo;
        }

        /// <summary>
        /// 是否有空报价表
        /// </summary>
        /// <returns></returns>
        public static void BillSpecialCheck(Dictionary<string, List<BidFileIndexItem>> dict)
        {
            // Finds the first bid price file, scanning roots in order and checking each root
            // before its direct children; deeper nodes are not searched. If that file is not
            // filled, it is added to dict under its parent's name, or under its own name when it
            // is a root, unless that key already exists. Results are passed back only through
            // dict.
            BidFileIndexItem billStatementQuantitiesItem = null;
            BidFileIndexItem parent = null;
            foreach (var item in BidFileIndexHelper.BidFileIndexItemList)
            {
                if (item.IsBidPriceFile)
                {
                    billStatementQuantitiesItem = item;
                    break;
                }
                BidFileIndexItem temp = item.BidFileIndexItemList.Find(c => c.IsBidPriceFile);
                if (temp != null)
                {
                    billStatementQuantitiesItem = temp;
                    parent = item;
                    break;
                }
            }
            if (null != billStatementQuantitiesItem)
            {
                if (!billStatementQuantitiesItem.IsFillSuccess)
                {
                    if (!dict.ContainsValue(new List<BidFileIndexItem>() { billStatementQuantitiesItem }))
                    {
                        // A price file that is itself a root is listed under its own name.
                        string chapterName = parent != null ? (string)parent.Name : (string)billStatementQuantitiesItem.Name;
                        if (!dict.ContainsKey(chapterName))
                        {
                            dict.Add(chapterName, new List<BidFileIndexItem>() { billStatementQuantitiesItem });
                        }
                    }
                }
            }
        }

        internal static bool AddFileToDocument(Document generateDoc, string filePath, BidFileIndexItem item, BidFileIndexItem bidRoot)
        {
            // The work runs in a lambda handed to LoadHelper.ShowMsg, and msg.Message carries the
            // progress text. The lambda returns false only when the Aspose append fails; a file
            // that is not a PDF returns true and leaves generateDoc unchanged.
            return LoadHelper.ShowMsg<bool>((msg) =>
            {
                var ext = Path.GetExtension(filePath).ToLower();
                msg.Message = string.Format("开始追加{0}节点!", item.Name.Value);
                // Contains is used rather than an equality test, so any lower-cased extension that
                // contains "pdf" is appended.
                if (ext.Contains("pdf"))
                {
                    if (!AsposePdfHelper.AddPdfFileToDocument(generateDoc, filePath))
                    {
                        return false;
                    }
                }
                msg.Message = string.Format("追加{0}节点成功!", item.Name.Value);
                return true;
            });
        }

        internal static bool AddAttachmentFile(string filePath, string fileName)
        {

            // The note is a fixed label followed by fileName on a second line; the method returns
            // whether AsposePdfHelper.AddStringToFile wrote it into filePath.
            var attachString = "见附件列表：" + Environment.NewLine + fileName;
            if (!AsposePdfHelper.AddStringToFile(attachString, 12, false, filePath, 0))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 生成最终文件，追加每个文件
        /// </summary>
        /// <param name="generateDoc"></param>
        /// <param name="filePath"></param>
        /// <param name="item"></param>
        /// <returns></returns>
        internal static bool AddFileToDocument(Document generateDoc,int i, string filePath, BidFileIndexItem item, BidFileIndexItem bidRoot)
        {
            // Same steps as the four-argument overload: PDF paths are appended to generateDoc, and
            // other files succeed without change.
            return LoadHelper.ShowMsg<bool>((msg) =>
            {
                var ext = Path.GetExtension(filePath).ToLower();
                msg.Message = string.Format("开始追加{0}节点!", item.Name.Value);
                if (ext.Contains("pdf"))
                {
                    if (!AsposePdfHelper.AddPdfFileToDocument(generateDoc, filePath))
                    {
                        return false;
                    }
                }
                msg.Message = string.Format("追加{0}节点成功!", item.Name.Value);
                return true;
            });
        }

        internal static bool AddAttachmentFile(Document generateDoc, int i, string filePath, BidFileIndexItem item, BidFileIndexItem rootNode)
        {
            return LoadHelper.ShowMsg<bool>((msg) =>
            {
                // The note names the item. It is written through generateDoc, with a pdfTmp folder
                // beside filePath passed to the helper.
                var attachString = "见附件列表：" + Environment.NewLine + item.Name.Value;
                var ext = Path.GetExtension(filePath).ToLower();
                // Path.GetDirectoryName returns an empty string for a bare file name, which puts
                // pdfTmp under the current directory.
                string filePdfPath = Path.Combine(Path.GetDirectoryName(filePath), "pdfTmp");
                // The folder is created before the helper call so that the helper receives a
                // directory that exists.
                if (!Directory.Exists(filePdfPath))
                {
                    Directory.CreateDirectory(filePdfPath);
                }

                if (!AsposePdfHelper.AddStringToFile(generateDoc, attachString, 12, false, filePdfPath, 0))
                {
                    return false;
                }

                msg.Message = string.Format("追加{0}节点成功!", item.Name.Value);
                return true;
            });
        }
    }
}
