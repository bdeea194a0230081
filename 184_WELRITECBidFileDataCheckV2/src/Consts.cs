/*
 * Holds the shared constants and mutable static state for checking whether a bid file's nodes are
 * complete, along with the static checks that read that state. Most checks build a node's data
 * file name from EditPath and the node's FileId plus an extension. When File.Exists finds nothing,
 * they add one to a caller-supplied ref counter and return true. The encryption checks look for
 * the same names in a node's NeedEncryptFileNameList, and all except the price check act only when
 * CollectFileMethod is MultiLevel. EditPath must be set first, and GetBidPriceTableItemInfo must
 * run before the price checks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Application = System.Windows.Forms.Application;
using WELRITEC.BaseLibrary;
using Comm.Library.XML;
using System.IO;
using WELRITEC.BaseModel;
using WELRITEC.PriceModels;
using Comm.Library.Log;
using System.Data.OleDb;
using System.Data;
using Comm.Library.Security;
using Comm.Library;
using LogHelper = Comm.Library.Log.LogHelper;
using WELRITEC.Internationalized;
using WELRITEC.BidFileDataCheckV2.Model;
using WELRITEC.PDFSignatureLibrary;
using WELRITEC.BaseHelper;
using WELRITEC.BidFileBaseData;

namespace WELRITEC.BidFileDataCheckV2
{
    /// <summary>
    /// Every member except IsPreStage is static, so a value set by one caller is seen by every
    /// later check in the process. The checks read EditPath, IsPack, PackId and CollectFileMethod
    /// at call time, so these must already hold the current bid's values.
    /// </summary>
    public class Consts
    {
        /// <summary>
        /// Status texts for check results. FILE_LOSS_SHOWMSG and FILE_LOSS_REMAKE hold identical
        /// text, so a comparison against either matches the same string.
        /// </summary>
        public const string WITHOUT_FILE = "没有文件";
        public const string WITHOUT_PDF_FILE = "未合成PDF文件";
        public const string WITHOUT_SIGN = "没有签章";
        public const string WITHOUT_WATERMARK = "没有水印";
        public const string FILE_LOSS_REIMPORT = "文件丢失(请重新导入)";
        public const string FILE_LOSS_SHOWMSG = "数据文件丢失（请重新制作）";
        public const string FILE_LOSS_REMAKE = "数据文件丢失（请重新制作）";
        public const string FILE_NOT_IMPORT = "还没有导入文件";
        public const string DATA_NOT_FILLED = "未填写完成数据";
        public const string ALL_FINISHED = "完成响应";
        public const string WITHOUT_ENC_LIST = "加密信息丢失（请重新制作）";
        /// <summary>
        /// Passed to XmlSerializerHelper as the root element name when BidFileList reads
        /// BidFileIndexTree.xml.
        /// </summary>
        public const string BidFileRootName = "bidFileItemList";
        public const string BidPriceTypeName = "BidPrice";
        /// <summary>
        /// ChapterType values. Three alternative texts are kept for the price letter chapter.
        /// </summary>
        public const string BidPriceLetterChapterType = "PriceFile";
        public const string BidPriceLetterChapterType1 = "BidOfferLetter";
        public const string BidPriceLetterChapterType2 = "TenderLetter";
        public const string BidBoundChapterType = "BidSecurityLetterOrTeleTransferCertificate";
        /// <summary>
        /// Price, business and technical codes. Z_BTType is the business code and the technical
        /// code joined by a comma.
        /// </summary>
        public const string Z_PriceType = "03";
        public const string Z_BTType = "01,02";
        public const string Z_BusinessType = "01";
        public const string Z_TechnicalType = "02";
        public static string AttachmentListTypeName
        {
            get
            {
                return "附件列表";
            }
        }
        /// <summary>
        /// Instance property over the static StageType. It is true only when StageType is exactly
        /// "00", so the initial empty value reads as false.
        /// </summary>
        public bool IsPreStage
        {
            get
            {
                return StageType == "00";
            }
        }
        /// <summary>
        /// Switches the encryption checks on or off. Every IsNoExist...EncInfo method except
        /// IsNoExistPriceEncInfo returns false at once unless this is MultiLevel.
        /// </summary>
        public static CollectFileMethodEnum CollectFileMethod { get; set; }
        /// <summary>
        /// Captured once, when the class is first initialized, from the WinForms application's
        /// startup directory.
        /// </summary>
        public static string StartupPath = Application.StartupPath;
        public static string BidFileDataCheckXmlName = "BidFileDataCheck.xml";
        public static string AllCondition = "AllCondition";
        /// <summary>
        /// Index tree file that BidFileList reads from EditPath.
        /// </summary>
        public static string BidFileIndexTreeXml = "BidFileIndexTree.xml";
        public static string SelfEvaluatesPath = "SelfEvaluates.xml";
        /// <summary>
        /// Filled by GetLangHelperInstance and null until its first call.
        /// </summary>
        private static LangHelper langHelper;
        public static string IsInvoiceVerification;
        public static bool IsEvalBidTypeConsistent;
        /// <summary>
        /// Reads BidFileIndexTree.xml from EditPath on every call with no caching, so changes to
        /// the file are seen on the next call. Returns null when EditPath is null or empty, so
        /// callers must test for null before iterating.
        /// </summary>
        public static List<WELRITEC.BaseModel.BidFileIndexItem> BidFileList()
        {
            if (String.IsNullOrEmpty(EditPath))
            {
                return null;
            }
            List<WELRITEC.BaseModel.BidFileIndexItem> bidFileIndexItemList =
                XmlSerializerHelper.DeserializerFromFile<List<WELRITEC.BaseModel.BidFileIndexItem>>(Path.Combine(EditPath,
                    BidFileIndexTreeXml), WELRITEC.BidFileDataCheckV2.Consts.BidFileRootName);
            return bidFileIndexItemList;
        }

        /// <summary>
        /// Deep-copies child by reflection, appends the copy to bTemp.BidFileIndexItemList and
        /// returns it. bChildTemp is not a ref parameter, so the caller gets the new copy only
        /// through the return value.
        /// </summary>
        private static BidFileIndexItem AddFile(BidFileIndexItem bTemp, BidFileIndexItem bChildTemp,
            BidFileIndexItem child)
        {
            bChildTemp = new BidFileIndexItem();
            bChildTemp = BidFileIndexItem.DeepCopyByReflect<BidFileIndexItem>(child);
            bTemp.BidFileIndexItemList.Add(bChildTemp);
            return bChildTemp;
        }
        /// <summary>
        /// 判断是否是附件的节点
        /// </summary>
        /// <param name="child"></param>
        public static bool IsAttachmentFile(BidFileIndexItem child, string EQId, string ATId, string tecEQId, string honorEQId)
        {
            // Returns true only when all of these hold: the FileName extension is non-empty and
            // not .pdf, .png or .jpg (compared case-insensitively); ChapterType is null or lacks
            // the EQ_ prefix; and PId matches none of EQId, tecEQId, honorEQId or ATId. An empty
            // ID never matches. Example: FileName "a.DOCX", ChapterType null, PId "p1" and all IDs
            // "" gives true, while the same node with PId equal to ATId gives false.
            bool result = true;
            try
            {
                // ToLower makes the extension test case-insensitive. If FileName is null,
                // GetExtension returns null and this call throws; the catch logs it, and the
                // method then returns true.
                string extension = Path.GetExtension(child.FileName).ToLower();
                // Starts as true, so any path that fails one of the nested tests ends in false.
                // Only the innermost assignment can clear it.
                bool excluded = true;
                if (!string.IsNullOrEmpty(extension)
                    && extension != ".pdf"
                    && extension != ".png"
                    && extension != ".jpg")
                {
                    if (child.ChapterType == null || !child.ChapterType.StartsWith("EQ_"))
                    {
                        if (string.IsNullOrEmpty(EQId) || child.PId != EQId)
                        {
                            if (string.IsNullOrEmpty(tecEQId) || child.PId != tecEQId)
                            {
                                if (string.IsNullOrEmpty(honorEQId) || child.PId != honorEQId)
                                {
                                    // Final test: the node passes only if its parent is not the
                                    // attachment list node.
                                    excluded = !string.IsNullOrEmpty(ATId) && child.PId == ATId;
                                }
                            }
                        }
                    }
                    
                }
                if (excluded)
                {
                    result = false;
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed. result is still true at this point, so an
                // exception yields true.
                LogHelper.WriteLog("判断节点是否是附件节点失败", ex);
            }
            return result;
        }

        /// <summary>
        /// 获取附件列表的ID，不存在则返回空
        /// </summary>
        public static void GetATId(List<BidFileIndexItem> bidfileList)
        {
            // Looks only at the direct children of each top-level item and stops at the first
            // child whose ChapterType is the attachment table name. If nothing matches, ATId keeps
            // its previous value instead of being reset.
            foreach (BidFileIndexItem child in bidfileList)
            {
                var attmentNode = child.BidFileIndexItemList.Find(o => o.ChapterType == WELRITEC.BidFileDataCheckV2.Consts.BidAttacedTableNodeName);
                if (attmentNode != null)
                {
                    ATId = attmentNode.Id;
                    break;
                }
            }

        }
        //附件列表的ID
        public static string ATId = "";
        /// <summary>
        /// 获取资格条件的ID，不存在则返回空
        /// </summary>
        public static void GetEQId(List<BidFileIndexItem> bidfileList)
        {
            // Same one-level, first-match scan as GetATId, keyed on
            // EnterpriseQualificationNodeName. EQId is left unchanged when no child matches.
            foreach (BidFileIndexItem child in bidfileList)
            {
                var attmentNode = child.BidFileIndexItemList.Find(o => o.ChapterType == WELRITEC.BidFileDataCheckV2.Consts.EnterpriseQualificationNodeName);
                if (attmentNode != null)
                {
                    EQId = attmentNode.Id;
                    break;
                }
            }

        }
        /// <summary>
        /// Filled by GetEQId and passed to IsAttachmentFile. Its initial empty value makes that
        /// parent test never match.
        /// </summary>
        public static string EQId = "";
        /// <summary>
        /// 获取技术资质的ID，不存在则返回空
        /// </summary>
        public static void GetTECEQId(List<BidFileIndexItem> bidfileList)
        {
            // Same scan, keyed on TEC_EnterpriseQualificationNodeName; TECEQId is left unchanged
            // when nothing matches.
            foreach (BidFileIndexItem child in bidfileList)
            {
                var attmentNode = child.BidFileIndexItemList.Find(o => o.ChapterType == WELRITEC.BidFileDataCheckV2.Consts.TEC_EnterpriseQualificationNodeName);
                if (attmentNode != null)
                {
                    TECEQId = attmentNode.Id;
                    break;
                }
            }

        }
        /// <summary>
        /// Filled by GetTECEQId and empty until a match is found.
        /// </summary>
        public static string TECEQId = "";
        /// <summary>
        /// 获取自评分的荣誉资质的ID，不存在则返回空
        /// </summary>
        public static void GetHonorEQId(List<BidFileIndexItem> bidfileList)
        {
            // Same scan, keyed on Honor_EnterpriseQualificationNodeName; HonorEQId is left
            // unchanged when nothing matches.
            foreach (BidFileIndexItem child in bidfileList)
            {
                var attmentNode = child.BidFileIndexItemList.Find(o => o.ChapterType == WELRITEC.BidFileDataCheckV2.Consts.Honor_EnterpriseQualificationNodeName);
                if (attmentNode != null)
                {
                    HonorEQId = attmentNode.Id;
                    break;
                }
            }

        }
        /// <summary>
        /// Filled by GetHonorEQId and empty until a match is found.
        /// </summary>
        public static string HonorEQId = "";
        /// <summary>
        /// 获取报价的ID，不存在则返回空
        /// </summary>
        public static void GetPriceId(List<BidFileIndexItem> bidfileList)
        {
            // Keyed on the IsBidPriceFile flag rather than a chapter type. The first flagged child
            // under any top-level item supplies PriceId.
            foreach (BidFileIndexItem child in bidfileList)
            {
                var attmentNode = child.BidFileIndexItemList.Find(o => o.IsBidPriceFile == true);
                if (attmentNode != null)
                {
                    PriceId = attmentNode.Id;
                    break;
                }
            }

        }
        /// <summary>
        /// Filled by GetPriceId and empty until a price node is found.
        /// </summary>
        public static string PriceId = "";

        /// <summary>
        /// 判断是否已经签章
        /// </summary>
        /// <param name="bidFileIndexItem"></param>
        /// <returns></returns>
        public static bool IsHasSign(BidFileIndexItem bidFileIndexItem)
        {
            // Only PDF nodes are examined; a node with any other extension counts as signed and
            // returns true.
            if (Path.GetExtension(bidFileIndexItem.FileName).ToLower() == ".pdf")
            {
                // With PDF preview checking on, the signature count is read from the file itself
                // when it exists. Otherwise, and whenever the setting is off, the IsHaveSignature
                // text stored on the node decides.
                if (BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().IsUsePDFPreviewCheckSign())
                {
                    try
                    {
                        // The file is looked up under WELRITEC.BidFileBaseData.Consts.BidEditPath,
                        // not this class's EditPath.
                        string signPath = Path.Combine(WELRITEC.BidFileBaseData.Consts.BidEditPath, bidFileIndexItem.FileId + Path.GetExtension((bidFileIndexItem.FileName)));
                        if (File.Exists(signPath))
                        {
                            // The preview control is created once, kept in the static PDFEditor
                            // and reused by later calls. Each call loads the file and counts its
                            // signatures; for example, a file with two signatures gives 2 and
                            // returns true.
                            if (PDFEditor == null)
                            {
                                PDFEditor = new CtrlPDFPreview();
                                PDFEditor.LoadPDFFile(signPath);
                                return PDFEditor.GetSignatureCount() > 0;
                            }
                            else
                            {
                                PDFEditor.LoadPDFFile(signPath);
                                return PDFEditor.GetSignatureCount() > 0;
                            }
                        }
                        else
                        {
                            // File absent: fall back to the stored flag. Null or empty means
                            // unsigned, and only a case-insensitive "true" means signed.
                            if (String.IsNullOrEmpty(bidFileIndexItem.IsHaveSignature))
                            {
                                return false;
                            }
                            return bidFileIndexItem.IsHaveSignature.ToLower().Equals("true");
                        }
                    }
                    catch (Exception e)
                    {
                        // The error reaches the caller after the finally block has closed the
                        // loaded document.
                        throw e;
                    }
                    finally
                    {
                        // Runs on every exit from the try, including the early returns, so no
                        // document stays loaded in the shared control between calls. The null test
                        // covers a failure before the control was created.
                        if (PDFEditor != null)
                        {
                            PDFEditor.ClosePDFFile();
                        }
                    }
                }
                else
                {
                    if (String.IsNullOrEmpty(bidFileIndexItem.IsHaveSignature))
                    {
                        return false;
                    }
                    return bidFileIndexItem.IsHaveSignature.ToLower().Equals("true");
                }
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// Shared preview control used only by IsHasSign. It is created on first need and kept for
        /// the life of the process.
        /// </summary>
        private static CtrlPDFPreview PDFEditor = null;
        
        /// <summary>
        /// 是否已经加水印
        /// </summary>
        /// <param name="bidFileIndexItem"></param>
        /// <returns></returns>
        public static bool IsHasWaterMark(BidFileIndexItem bidFileIndexItem)
        {
            // Unlike IsHasSign, no file is opened. For a PDF node only the IsHaveWaterMark text
            // counts, with a case-insensitive "true" meaning present; non-PDF nodes always pass.
            if (Path.GetExtension(bidFileIndexItem.FileName).ToLower() == ".pdf")
            {
                if (String.IsNullOrEmpty(bidFileIndexItem.IsHaveWaterMark))
                {
                    return false;
                }
                return bidFileIndexItem.IsHaveWaterMark.ToLower().Equals("true");
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 工程明细表（含分部分项工程、价格指数、安全、文明施工、施工临时设施）文件丢失检查
        /// </summary>
        /// <param name="bidFileIndexItem"></param>
        /// <param name="DataFileLostCount"></param>
        /// <returns></returns>
        public static bool IsMinTemplateLostDataFile(BidFileIndexItem bidFileIndexItem, ref int DataFileLostCount)
        {
            // The node's own data file is FileId plus .xml under EditPath. If it is missing, the
            // counter rises by one and the tables are not examined, so one call adds at most one,
            // for whichever file is found missing first.
            if (!File.Exists(Path.Combine(EditPath, bidFileIndexItem.FileId + ".xml")))
            {
                DataFileLostCount++;
                return true;
            }
            if (bidFileIndexItem.TableList != null && bidFileIndexItem.TableList.Count > 0)
            {
                foreach (TableInfo tableinfo in bidFileIndexItem.TableList)
                {
                    // Each table's XmlPath is relative to EditPath. Example: FileId "f1" with
                    // f1.xml and t1.xml present but t2.xml missing adds one to DataFileLostCount
                    // and returns true.
                    if (!File.Exists(Path.Combine(EditPath,tableinfo.XmlPath)))
                    {
                        DataFileLostCount ++;
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 判断明细表是否存在加密信息
        /// </summary>
        /// <param name="bidFileIndexItem"></param>
        /// <returns></returns>
        public static bool IsNoExistMinTemplateEncInfo(BidFileIndexItem bidFileIndexItem)
        {
            //多级目录加密的检查
            if (CollectFileMethod == WELRITEC.BaseModel.CollectFileMethodEnum.MultiLevel)
            {
                // In MultiLevel mode the list must hold an entry named FileId plus .xml and one
                // matching each table's XmlPath; a null or empty list counts as missing. In any
                // other mode the method returns false without looking.
                if (bidFileIndexItem.NeedEncryptFileNameList != null && bidFileIndexItem.NeedEncryptFileNameList.Count > 0)
                {
                    NeedEncryptFileInfo encInfo = bidFileIndexItem.NeedEncryptFileNameList.Find(o => o.EncryptFileName == bidFileIndexItem.FileId + ".xml");
                    if (encInfo == null)
                    {
                        return true;
                    }
                    else
                    {
                        if (bidFileIndexItem.TableList != null && bidFileIndexItem.TableList.Count > 0)
                        {
                            foreach (TableInfo tableinfo in bidFileIndexItem.TableList)
                            {
                                // Entries are matched by exact text, so the encryption list must
                                // store each name exactly as TableList holds its XmlPath.
                                NeedEncryptFileInfo itemEncInfo
                                    = bidFileIndexItem.NeedEncryptFileNameList.Find(o => o.EncryptFileName == tableinfo.XmlPath);
                                if (itemEncInfo == null)
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
                else
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 附件材料签署表里 文件丢失检查
        /// </summary>
        /// <param name="ATRoot"></param>
        /// <param name="DataFileLostCount"></param>
        /// <returns></returns>
        public static bool IsATLostDataFile(BidFileIndexItem ATRoot, ref int DataFileLostCount)
        {
            // Skips a child if it has no FileId, or if its FilePath is empty or not on disk. Only
            // imported children whose main file exists have their tables checked, and the first
            // missing table ends the scan after one increment.
            foreach (BidFileIndexItem bidFileIndexItem in ATRoot.BidFileIndexItemList)
            {
                //判断是否导入了文件
                if (!String.IsNullOrEmpty(bidFileIndexItem.FileId))
                {
                    if (!String.IsNullOrEmpty(bidFileIndexItem.FilePath)
                        && File.Exists(Path.Combine(EditPath, bidFileIndexItem.FilePath)))
                    {
                        //判断明细表丢失
                        if (bidFileIndexItem.TableList != null && bidFileIndexItem.TableList.Count > 0)
                        {

                            foreach (var tableInfo in bidFileIndexItem.TableList)
                            {
                                if (!File.Exists(Path.Combine(EditPath, tableInfo.XmlPath)))
                                {
                                    DataFileLostCount++;
                                    return true;
                                }
                            }

                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 判断附件材料签署表是否存在加密信息
        /// </summary>
        /// <param name="ATRoot"></param>
        /// <returns></returns>
        public static bool IsNoExistATEncInfo(BidFileIndexItem ATRoot)
        {
            //多级目录加密的检查
            if (CollectFileMethod
                == WELRITEC.BaseModel.CollectFileMethodEnum.MultiLevel)
            {
                // Only children that own tables are checked. Each table needs an entry matching
                // its XmlPath in that child's list, and a child with tables but no list fails at
                // once; children without tables never cause true.
                foreach (BidFileIndexItem bidFileIndexItem in ATRoot.BidFileIndexItemList)
                {
                    //同时判断明细表存在的加密文件是否存在
                    if (bidFileIndexItem.TableList != null && bidFileIndexItem.TableList.Count > 0)
                    {

                        foreach (var tableInfo in bidFileIndexItem.TableList)
                        {
                            if (bidFileIndexItem.NeedEncryptFileNameList != null && bidFileIndexItem.NeedEncryptFileNameList.Count > 0)
                            {
                                NeedEncryptFileInfo encInfo = bidFileIndexItem.NeedEncryptFileNameList.Find(o => o.EncryptFileName == tableInfo.XmlPath);
                                if (encInfo == null)
                                {
                                    return true;
                                }
                            }
                            else
                            {
                                return true;
                            }
                        }

                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 判断附件材料签署表里未填写的项
        /// </summary>
        /// <param name="ATRoot"></param>
        /// <returns></returns>
        public static string ATAttNotImpotFile(BidFileIndexItem ATRoot)
        {
            // Collects the names of children that have no FileId and whose FilePath is either
            // empty or still present on disk. A child whose FilePath is set but missing on disk is
            // not reported here.
            List<string> notImportNameList = new List<string>();
            string warningmsg = "";
            foreach (BidFileIndexItem bidFileIndexItem in ATRoot.BidFileIndexItemList)
            {
                //判断是否导入了文件（用于处理保存后再次打开上传界面导入的文件没有保存而产生的文件丢失）
                if (String.IsNullOrEmpty(bidFileIndexItem.FileId)
                    && (String.IsNullOrEmpty(bidFileIndexItem.FilePath) || File.Exists(Path.Combine(EditPath, bidFileIndexItem.FilePath))))
                {
                    notImportNameList.Add(bidFileIndexItem.Name);
                }
            }
            if (notImportNameList.Count > 0)
            {
                // Example: one unfilled child "A" gives "A没有填写". Three children "A", "B", "C" give
                // "A,B等3项资质没有填写", naming only the first two. With no unfilled child the result is
                // an empty string.
                if (notImportNameList.Count == 1)
                {
                    warningmsg = notImportNameList[0] + "没有填写";
                }
                else
                {
                    warningmsg = notImportNameList[0] + "," + notImportNameList[1] + "等" + notImportNameList.Count + "项资质没有填写";
                }
            }
            return warningmsg;
        }

        /// <summary>
        /// 独立文件（如：投标文件签章，pdf、image）文件丢失检查
        /// </summary>
        /// <param name="bidFileIndexItem"></param>
        /// <param name="DataFileLostCount"></param>
        /// <returns></returns>
        public static bool IsLostAttachmentFile(BidFileIndexItem bidFileIndexItem, ref int DataFileLostCount)
        {
            // The expected file is FileId plus the extension taken from FileName, with its case
            // kept. For example, FileId "k9" and FileName "seal.PNG" look for "k9.PNG" under
            // EditPath.
            if (File.Exists(Path.Combine(EditPath, bidFileIndexItem.FileId + Path.GetExtension(bidFileIndexItem.FileName))))
            {
                return false;
            }
            DataFileLostCount++;
            return true;
        }

        /// <summary>
        /// 判断独立文件（如：投标文件签章，pdf、image）是否缺少加密信息
        /// </summary>
        /// <param name="bidFileIndexItem"></param>
        /// <returns></returns>
        public static bool IsNoExistAttachmentEncInfo(BidFileIndexItem bidFileIndexItem)
        {
            //多级目录加密的检查
            if (CollectFileMethod == WELRITEC.BaseModel.CollectFileMethodEnum.MultiLevel)
            {
                // Only the first list entry is compared, and it must equal FileId plus the
                // FileName extension; later entries are ignored. A null or empty list counts as
                // missing, and outside MultiLevel mode the check always passes.
                if (bidFileIndexItem.NeedEncryptFileNameList != null && bidFileIndexItem.NeedEncryptFileNameList.Count > 0)
                {
                    if (bidFileIndexItem.NeedEncryptFileNameList[0].EncryptFileName != bidFileIndexItem.FileId + Path.GetExtension(bidFileIndexItem.FileName))
                    {
                        return true;
                    }
                }
                else
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 资格条件响应文件检查
        /// </summary>
        /// <param name="bidFileIndexItem"></param>
        /// <param name="DataFileLostCount"></param>
        /// <returns></returns>
        public static string IsEQFill(BidFileIndexItem bidFileIndexItem, ref int DataFileLostCount)
        {
            // Returns "没有填写" and adds one to the counter when the node has a FileId, is not marked
            // IsNoFileResponse, and FileId plus .xml is absent under EditPath. In every other case
            // it returns an empty string.
            if (!string.IsNullOrEmpty(bidFileIndexItem.FileId))
            {
                if (!bidFileIndexItem.IsNoFileResponse)
                {
                    if (!File.Exists(Path.Combine(EditPath, bidFileIndexItem.FileId + ".xml")))
                    {
                        DataFileLostCount++;
                        return "没有填写";
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// 资格条件响应文件丢失检查
        /// </summary>
        /// <param name="EQRoot"></param>
        /// <param name="DataFileLostCount"></param>
        /// <returns></returns>
        public static bool IsLostEQDataFile(BidFileIndexItem EQRoot, ref int DataFileLostCount)
        {
            // Same conditions as IsEQFill, reported as a bool: true, with one increment, only when
            // the response XML is expected but missing.
            if (!string.IsNullOrEmpty(EQRoot.FileId))
            {
                if (!EQRoot.IsNoFileResponse)
                {
                    if (!File.Exists(Path.Combine(EditPath, EQRoot.FileId + ".xml")))
                    {
                        DataFileLostCount++;
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 资格条件响应文件加密检查
        /// </summary>
        public static bool IsNoExistEQDataEncInfo(BidFileIndexItem EQItem)
        {
            //多级目录加密的检查
            if (CollectFileMethod == WELRITEC.BaseModel.CollectFileMethodEnum.MultiLevel)
            {
                // Nodes marked IsNoFileResponse need no entry. Otherwise the first entry must
                // equal FileId plus the FileName extension, which is the .xml name
                // IsLostEQDataFile checks only when FileName itself ends in .xml.
                if (!EQItem.IsNoFileResponse)
                {
                    if (EQItem.NeedEncryptFileNameList != null && EQItem.NeedEncryptFileNameList.Count > 0)
                    {
                        if (EQItem.NeedEncryptFileNameList[0].EncryptFileName != EQItem.FileId + Path.GetExtension(EQItem.FileName))
                        {
                            return true;
                        }
                    }
                    else
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 检测清单文件是否已经生成
        /// </summary>
        /// <param name="billItem"></param>
        /// <returns></returns>
        public static bool IsBillDataGenerate(BidFileIndexItem billItem)
        {
            // Only tests whether bill.xml exists under EditPath.
            string billDbPath = Path.Combine(EditPath, "bill.xml");
            return File.Exists(billDbPath);
        }

        /// <summary>
        /// 清单进行了单项工程的导入
        /// </summary>
        /// <param name="billItem"></param>
        /// <returns></returns>
        public static string IsBillAllSingleProjectInput(BidFileIndexItem billItem)
        {
            // Queries bill.mdb for projects with Is_Import 'N' and KIND '03' and lists their
            // names. Example: rows "A" and "B" build 请注意："A"、"B"、, then the trailing 、 is dropped
            // and " 清单数据未导入" is appended. No rows gives an empty string.
            string result = string.Empty;
            //单项工程未导入提示
            string sql = "SELECT PROJECT_NAME from obe_construct_project ocp where ocp.Is_Import='N' and ocp.KIND='03'";
            DataTable dt = ExecuteDatable(sql);
            if (dt != null && dt.Rows.Count > 0)
            {
                result = @"请注意：";
                foreach (DataRow dr in dt.Rows)
                {
                    result += "\"" + dr[0].ToString() + "\"、";
                }
                // Removes one character, the separator added by the last loop pass. It runs only
                // after at least one row, so the prefix is never cut.
                result = result.Substring(0, result.Length - 1);
                result += " 清单数据未导入";
            }
            return result;
        }

        /// <summary>
        /// Runs a query against bill.mdb under EditPath through the Jet 4.0 OLE DB provider and
        /// returns every row in a new DataTable. Fill opens the closed connection itself and closes
        /// it afterwards, and the using blocks dispose the command and connection. A missing
        /// database makes Fill throw, and the shown caller does not catch it.
        /// </summary>
        private static DataTable ExecuteDatable(string sql)
        {
            string dbPath = Path.Combine(EditPath, "bill.mdb");
            string connStr =
                string.Format(
                    @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Persist Security Info=False;Jet OLEDB:Database Password=<DB_PASSWORD>;",
                    dbPath);
            using (OleDbConnection oleDbConnection = new OleDbConnection(connStr))
            {
                using (OleDbCommand cmd = new OleDbCommand(sql, oleDbConnection))
                {
                    DataTable dt = new DataTable();
                    OleDbDataAdapter adp = new OleDbDataAdapter(cmd);
                    adp.Fill(dt);
                    return dt;
                }
            }
        }

        /// <summary>
        /// 投标文件封面的文件丢失检查
        /// </summary>
        /// <param name="bidFileIndexItem"></param>
        /// <returns></returns>
        public static bool IsLostRootFile(BidFileIndexItem bidFileIndexItem)
        {
            // Same name rule as IsLostAttachmentFile, FileId plus the FileName extension, but no
            // counter is kept. True means the cover file is missing.
            if (File.Exists(Path.Combine(EditPath, bidFileIndexItem.FileId + Path.GetExtension(bidFileIndexItem.FileName))))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 投标文件封面的文件加密检查
        /// </summary>
        /// <param name="bidFileIndexItem"></param>
        /// <returns></returns>
        public static bool IsNoExistRootEncInfo(BidFileIndexItem bidFileIndexItem)
        {
            //多级目录加密的检查
            if (CollectFileMethod == WELRITEC.BaseModel.CollectFileMethodEnum.MultiLevel)
            {
                // Same first-entry rule as IsNoExistAttachmentEncInfo, applied to the cover node.
                if (bidFileIndexItem.NeedEncryptFileNameList != null && bidFileIndexItem.NeedEncryptFileNameList.Count > 0)
                {
                    if (bidFileIndexItem.NeedEncryptFileNameList[0].EncryptFileName != bidFileIndexItem.FileId + Path.GetExtension(bidFileIndexItem.FileName))
                    {
                        return true;
                    }
                }
                else
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 是否存在投标报价的加密信息
        /// </summary>
        /// <param name="bidFileIndexItem"></param>
        /// <returns></returns>
        public static bool IsNoExistPriceEncInfo(BidFileIndexItem bidFileIndexItem)
        {
            // Runs whatever CollectFileMethod is. For a price node, the list must contain
            // BidPrice.xml, tableItemInfo must be set, and the entries the price table type needs
            // must be present. A null or empty list, or a null tableItemInfo, returns true, and
            // types other than "03" and "02" need only the BidPrice.xml entry.
            if (bidFileIndexItem.IsBidPriceFile)
            {
                if (bidFileIndexItem.NeedEncryptFileNameList != null && bidFileIndexItem.NeedEncryptFileNameList.Count > 0)
                {
                    NeedEncryptFileInfo encInfo = bidFileIndexItem.NeedEncryptFileNameList.Find(o => o.EncryptFileName == PriceXmlName);
                    if (encInfo == null)
                    {
                        return true;
                    }
                    else
                    {
                        // tableItemInfo is set by GetBidPriceTableItemInfo. It becomes null when
                        // packs are in use and no entry matches PackId.
                        if (tableItemInfo == null)
                        {
                            return true;
                        }
                        // Type "03": BidPriceTableDetailIndex.xml must exist on disk and be
                        // listed, and every table it names needs entries for its detail and total
                        // files and for its sub-tables' files. If the index file is absent on
                        // disk, the method returns true.
                        if (tableItemInfo.PriceTableType == "03")
                        {
                            //响应表
                            string priceDetailXmlPath = Path.Combine(EditPath, "BidPriceTableDetailIndex.xml");
                            if (File.Exists(priceDetailXmlPath))
                            {
                                NeedEncryptFileInfo indexEncInfo
                                    = bidFileIndexItem.NeedEncryptFileNameList.Find(o => o.EncryptFileName == "BidPriceTableDetailIndex.xml");
                                if (indexEncInfo == null)
                                {
                                    return true;
                                }
                                List<WELRITEC.PriceModels.BidPriceTable> table
                                    = XmlSerializerHelper.DeserializerFromFile<List<WELRITEC.PriceModels.BidPriceTable>>(priceDetailXmlPath, "BidPriceTableInfoList");
                                foreach (WELRITEC.PriceModels.BidPriceTable item in table)
                                {
                                    if (bidFileIndexItem.NeedEncryptFileNameList.Find(o => o.EncryptFileName == item.DetailFileName) == null)
                                    {
                                        return true;
                                    }
                                    if (bidFileIndexItem.NeedEncryptFileNameList.Find(o => o.EncryptFileName == item.TotalFileName) == null)
                                    {
                                        return true;
                                    }
                                    // Sub-tables of a table whose SubjectPriceTableType is "02"
                                    // need only a detail entry. Under any other table, a sub-table
                                    // also needs a total entry, but only when IsHaveTotalXml is
                                    // set.
                                    if (item.SubjectPriceTableType == "02")
                                    {
                                        foreach (WELRITEC.PriceModels.BidPriceTable subItem in item.SubBidPriceTableList)
                                        {
                                            if (bidFileIndexItem.NeedEncryptFileNameList.Find(o => o.EncryptFileName == subItem.DetailFileName) == null)
                                            {
                                                return true;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        foreach (WELRITEC.PriceModels.BidPriceTable subItem in item.SubBidPriceTableList)
                                        {
                                            if (bidFileIndexItem.NeedEncryptFileNameList.Find(o => o.EncryptFileName == subItem.DetailFileName) == null)
                                            {
                                                return true;
                                            }
                                            if (bidFileIndexItem.NeedEncryptFileNameList.Find(o => o.EncryptFileName == subItem.TotalFileName) == null && subItem.IsHaveTotalXml)
                                            {
                                                return true;
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                return true;
                            }
                        }
                        else if (tableItemInfo.PriceTableType == "02")
                        {
                            //分项工程
                            string priceXmlPath = Path.Combine(EditPath, PriceXmlName);
                            // Type "02": BidPrice.xml must exist on disk. When it holds exactly
                            // one price entry, that entry's PriceDetailFileName must be listed;
                            // zero or several entries pass without further checks.
                            if (File.Exists(priceXmlPath))
                            {
                                List<BidPriceInfo> priceInfo = XmlSerializerHelper.DeserializerFromFile<List<BidPriceInfo>>(priceXmlPath, "bidPriceList");
                                if (priceInfo != null && priceInfo.Count == 1)
                                {
                                    NeedEncryptFileInfo encTempInfo
                                        = bidFileIndexItem.NeedEncryptFileNameList.Find(o => o.EncryptFileName == priceInfo[0].PriceDetailFileName);
                                    if (encTempInfo == null)
                                    {
                                        return true;
                                    }
                                }
                            }
                            else
                            {
                                return true;
                            }
                        }
                    }
                }
                else
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 判断投标报价响应是否丢失
        /// </summary>
        /// <param name="bidFileIndexItem"></param>
        /// <param name="DataFileLostCount"></param>
        /// <returns></returns>
        public static bool IsLostPriceFile(BidFileIndexItem bidFileIndexItem, ref int DataFileLostCount)
        {
            // Mirrors IsNoExistPriceEncInfo but tests files on disk: BidPrice.xml first, then the
            // type-specific files. Non-price nodes return false, and the first missing file adds
            // one to the counter and returns true.
            if (bidFileIndexItem.IsBidPriceFile)
            {
                string priceXmlPath = Path.Combine(EditPath, PriceXmlName);
                if (!File.Exists(priceXmlPath))
                {
                    DataFileLostCount++;
                    return true;
                }
                else
                {
                    // A null tableItemInfo is counted as a lost file too.
                    if (tableItemInfo==null)
                    {
                        DataFileLostCount++;
                        return true;
                    }
                    // Type "02" needs the grid file named by MulPriceGridXMLFileName. Type "03"
                    // walks BidPriceTableDetailIndex.xml with the same detail and total rules as
                    // the encryption check, and other types pass once BidPrice.xml exists.
                    if (tableItemInfo.PriceTableType == "02")
                    {
                        //工程项目(获取项目名称)
                        string priceDetailXmlPath = Path.Combine(EditPath, tableItemInfo.MulPriceGridXMLFileName);
                        if (!File.Exists(priceDetailXmlPath))
                        {
                            DataFileLostCount++;
                            return true;
                        }
                    }
                    else if (tableItemInfo.PriceTableType == "03")
                    {
                        //响应表
                        string priceDetailXmlPath = Path.Combine(EditPath, "BidPriceTableDetailIndex.xml");
                        if (File.Exists(priceDetailXmlPath))
                        {
                            List<WELRITEC.PriceModels.BidPriceTable> table
                                = XmlSerializerHelper.DeserializerFromFile<List<WELRITEC.PriceModels.BidPriceTable>>(priceDetailXmlPath, "BidPriceTableInfoList");
                            foreach (WELRITEC.PriceModels.BidPriceTable item in table)
                            {
                                if (!File.Exists(Path.Combine(EditPath, item.DetailFileName)))
                                {
                                    DataFileLostCount++;
                                    return true;
                                }
                                if (!File.Exists(Path.Combine(EditPath, item.TotalFileName)))
                                {
                                    DataFileLostCount++;
                                    return true;
                                }
                                if (item.SubjectPriceTableType == "02")
                                {
                                    foreach (WELRITEC.PriceModels.BidPriceTable subItem in item.SubBidPriceTableList)
                                    {
                                        if (!File.Exists(Path.Combine(EditPath, subItem.DetailFileName)))
                                        {
                                            DataFileLostCount++;
                                            return true;
                                        }
                                    }
                                }
                                else
                                {
                                    foreach (WELRITEC.PriceModels.BidPriceTable subItem in item.SubBidPriceTableList)
                                    {
                                        if (!File.Exists(Path.Combine(EditPath, subItem.DetailFileName)))
                                        {
                                            DataFileLostCount++;
                                            return true;
                                        }
                                        // A sub-table's total file counts as lost only when
                                        // IsHaveTotalXml says one should exist. The File.Exists
                                        // call still runs first.
                                        if (!File.Exists(Path.Combine(EditPath, subItem.TotalFileName))&&subItem.IsHaveTotalXml)
                                        {
                                            DataFileLostCount++;
                                            return true;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            DataFileLostCount++;
                            return true;
                        }
                    }
                }
            }
            return false;
        }
       
        /// <summary>
        /// Reads BidPriceTableIndex.xml from EditPath and stores one entry in tableItemInfo. With
        /// IsPack "01" it picks the entry whose PackId equals PackId, leaving tableItemInfo null if
        /// none does; otherwise it takes items[0], so the list must not be empty. If the file
        /// yields null, tableItemInfo keeps its earlier value.
        /// </summary>
        public static void GetBidPriceTableItemInfo()
        {
            string xmlPath = Path.Combine(EditPath, BID_PRICE_TABLE_INDEX_FILE_NAME);
            var items = XmlSerializerHelper.DeserializerFromFile<List<BidPriceTableItemInfo>>(xmlPath, "BidPriceTableInfoList");
            if (items != null)
            {
                if (!String.IsNullOrEmpty(IsPack) && IsPack.Equals("01"))
                {
                    tableItemInfo = items.Find(o => o.PackId == PackId);
                }
                else
                {
                    tableItemInfo = items[0];
                }
            }
        }

        /// <summary>
        /// Starts as an empty instance rather than null. A price check that runs before
        /// GetBidPriceTableItemInfo therefore sees default field values instead of taking the null
        /// branch.
        /// </summary>
        public static BidPriceTableItemInfo tableItemInfo = new BidPriceTableItemInfo();

        #region 节点名称定义

        /// <summary>
        /// ChapterType values that the GetEQId, GetTECEQId, GetHonorEQId and GetATId scanners
        /// search for. They are mutable static fields, so reassigning one changes what the next
        /// scan finds.
        /// </summary>
        public static string EnterpriseQualificationNodeName = "EnterpriseQualification"; //资格条件
        public static string TEC_EnterpriseQualificationNodeName = "EnterpriseQualification_technology"; //技术参数
        public static string Honor_EnterpriseQualificationNodeName = "EnterpriseQualification_Honor"; //荣誉资质
        public static string BidAttacedTableNodeName = "AttachmentTable"; //附件列表

        #endregion

        /// <summary>
        /// Price type codes. MULTY_PRICE_TYPE and MASTER_DETAIL_MULTY_PRICE_TYPE have the same text
        /// as the "02" and "03" PriceTableType literals tested in the price checks.
        /// </summary>
        public const string OLD_SINGLE_PRICE_TYPE = "01";
        public const string MULTY_PRICE_TYPE = "02";
        public const string NEW_SINGLE_PRICE_TYPE = "01_1";
        public const string MASTER_DETAIL_MULTY_PRICE_TYPE = "03";

        /// <summary>
        /// Working directory that nearly every check combines with node file names. When empty,
        /// BidFileList returns null, and Path.Combine leaves the other checks resolving bare names
        /// against the current directory.
        /// </summary>
        public static string EditPath = "";
        public static string BidFileMakeType = "";
        public const string EvalFactorXmlFileName = "EvaluationFactors.xml";
        public const string RespItemXmlFileName = "RespItem.xml";
        public const string PriceXmlName = "BidPrice.xml";
        public const string BID_PRICE_TABLE_INDEX_FILE_NAME = "BidPriceTableIndex.xml";
        public const string RespItemXmlFileRootName = "respItems";
        /// <summary>
        /// Compared with "00" by IsPreStage.
        /// </summary>
        public static string StageType = "";
        public static string PackCode = "";
        public static string PackId = "";
        /// <summary>
        /// Only the exact value "01" makes GetBidPriceTableItemInfo choose by PackId; null, empty
        /// or any other text takes the first entry.
        /// </summary>
        public static string IsPack = "";
        public static bool IsNeedBidServiceFee = false;
        public static string BidServiceFeeStatus = "";
        
        public static bool IsHavePrice = false; //是否需要报价，如果需要报价，则所有的报价充满的时候才能充满，不需要的话，则点击导出报价的时候不检查
        public static bool IsHaveBill = false; //是否存在清单文件
        public static bool IsOnlyPrice = false; //报价类型为只有报价
        public static bool IsIntelligent = false;
        public static bool IsIncludeNotPublicBid = false; //非公开允许选择的标志
        public static bool IsShowBindEvalfactor = true;
        
        public static bool IsNoCASign = false; //是否加密匿名投标（投标文件签章为不绑定项目时将取消数字签证）
        #region 自评分条件
        //是否满足自评分有要素，无预审
        public static bool IsHaveScoreFactorsAndNoPreQualification = true;
        #endregion

        #region SAP报价
        public static string SAPPriceXmlFileId = "";
        public static bool IsNewSAPPrice = false;
        #endregion

        public static string BidPriceXXDataItemId = "bidPrice";
        public static string BidPriceDXDataItemId = "bidPrice_DX";
        /// <summary>
        /// Differs from BidPriceDXDataItemId only by the missing underscore.
        /// </summary>
        public static string BidPriceDXDataItemIdDT = "bidPriceDX";
        public static string BidPriceDataItemId = "bidPriceXX_bidPriceDX";
        public static string BidBoundDataItemId = "bidBound";

        /// <summary>
        /// Maps the configured limit code to an enum only when IsNoCASign is set. When it is false,
        /// or the code is not "00", "01" or "02", the result is Normal; the configuration is read
        /// on every access.
        /// </summary>
        public static NoCASignLimitType noCASignLimitType
        {
            get
            {
                if (!IsNoCASign)
                {
                    return WELRITEC.BidFileDataCheckV2.Model.NoCASignLimitType.Normal;
                }
                else
                {
                    switch (BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetNoCASignLimitType())
                    {
                        case "00":
                            return WELRITEC.BidFileDataCheckV2.Model.NoCASignLimitType.NoRemindAndNoLimit;
                        case "01":
                            return WELRITEC.BidFileDataCheckV2.Model.NoCASignLimitType.RemindAndLimit;
                        case "02":
                            return WELRITEC.BidFileDataCheckV2.Model.NoCASignLimitType.RemindAndNoLimit;
                        default:
                            return WELRITEC.BidFileDataCheckV2.Model.NoCASignLimitType.Normal;
                    }
                }
            }
        }

        /// <summary>
        /// Read from the system configuration on every access, with no caching.
        /// </summary>
        public static string language
        {
            get
            {
                return SettingConfig.SystemConfigManager().GetLanguage();
            }
        }

        /// <summary>
        /// Creates the language helper on the first call and returns the same instance on every
        /// later call.
        /// </summary>
        public static LangHelper GetLangHelperInstance()
        {
            if (langHelper == null)
                langHelper = new LangHelper("WELRITEC.BidFileDataCheck");
            return langHelper;
        }
    }
}
