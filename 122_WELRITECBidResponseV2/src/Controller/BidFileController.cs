/*
 * Resolves per-stage edit buffer directories under a bidding path and inspects the files inside
 * them: the bid tree XML index, the per-volume PDFs it lists, the pack's encrypted .etb file,
 * BidEnvelop.xml and DocProps.xml. Callers first get a directory from GetEditBufferPath and then
 * pass it to the lookup methods. The .etb name is the StringTo32MD5 hash of the pack code, so
 * GetETBFile, both HasEncrypt overloads and GetEncryptTime all point at the same file for a given
 * pack. Every lookup catches exceptions, logs them and returns an empty string, an empty
 * dictionary or false instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using WELRITEC.BaseModel;
using WELRITEC.BidResponseV2.Common;
using Comm.Library.XML;
using Comm.Library.Log;
using WELRITEC.BaseLibrary;
using WELRITEC.ProjectService.Model;
using Comm.Library.Security;

namespace WELRITEC.BidResponseV2.Controller
{
    /// <summary>
    /// 文件控制类
    /// </summary>
    class BidFileController
    {

        /// <summary>
        /// The five directory-name constants are subfolders of a stage folder; GetEditBufferPath
        /// picks one by bid type code.
        /// </summary>
        public const string BusinessEditDirectory = "EBB";

        public const string TechnicalEditDirectory = "EBT";

        public const string PriceEditDirectory = "EBP";

        public const string BTEditDirectory = "EBBT";

        public const string BTPDirectory = "EBBTP";
        /// <summary>
        /// Lock object that guards the lazy creation of the shared instance.
        /// </summary>
        private static readonly object _obj = new object();

        private static BidFileController instance = null;
        /// <summary>
        /// Double-checked locking: the outer check skips the lock once the instance exists, and the
        /// inner check stops two threads that both passed the outer check from each creating an
        /// instance.
        /// </summary>
        public static BidFileController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        if (instance == null)
                            instance = new BidFileController();
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// The private constructor leaves Instance as the only way to get an object.
        /// </summary>
        private BidFileController()
        {
        }

        /// <summary>
        /// 获取编辑缓存目录
        /// </summary>
        /// <param name="biddingPath"></param>
        /// <param name="stageId"></param>
        /// <param name="bidType">类型</param>
        /// <returns></returns>
        internal string GetEditBufferPath(string biddingPath, string stageId, string bidType)
        {
            // bidType must match one of the codes exactly, so combined codes need this order and
            // no spaces; "02,01" falls to default. Example: biddingPath "D:\Bid", stageId "S1",
            // bidType "02" gives "D:\Bid\S1\EBT".
            switch (bidType)
            {
                case "01":
                    return Path.Combine(biddingPath, stageId + "\\" + BusinessEditDirectory);
                case "02":
                    return Path.Combine(biddingPath, stageId + "\\" + TechnicalEditDirectory);
                case "03":
                    return Path.Combine(biddingPath, stageId + "\\" + PriceEditDirectory);
                case "01,02":
                    return Path.Combine(biddingPath, stageId + "\\" + BTEditDirectory);
                case "01,02,03":
                    return Path.Combine(biddingPath, stageId + "\\" + BTPDirectory);
                default:
                    // Unknown codes give an empty string rather than null or an exception.
                    return "";
            }
        }

        /// <summary>
        /// 获取已经分段的打印版文件
        /// </summary>
        /// <param name="editBufferPath"></param>
        /// <returns></returns>
        internal Dictionary<string, string> GetPrintFileFromEditBufferPath(string editBufferPath)
        {
            // Maps each root item's Name to the full path of its PDF; it stays empty when the
            // index file is missing or unreadable.
            Dictionary<string, string> dic = new Dictionary<string, string>();
            try
            {
                string fileName = Path.Combine(editBufferPath, Consts.BidTreeXmlFile);
                if (File.Exists(fileName))
                {
                    // The index is a flat list of tree items read from the bid tree XML under its
                    // configured root node name.
                    List<BidFileIndexTreeItem> list = XmlSerializerHelper.DeserializerFromFile<List<BidFileIndexTreeItem>>(fileName, Consts.BidTreeXmlFileRootNodeName);
                    if (list != null && list.Count >= 0)
                    {
                        string filePath = "";//文件地址
                        foreach (BidFileIndexTreeItem item in list)
                        {
                            // Only root nodes are taken; each one's FileId names a PDF in the same
                            // directory, and roots whose PDF is absent are skipped.
                            if (item.IsRootNode)
                            {
                                filePath = Path.Combine(editBufferPath, item.FileId + ".pdf");
                                if (File.Exists(filePath))
                                {
                                    // Dictionary.Add throws on a repeated Name; the catch then
                                    // logs and the method returns the entries added before the
                                    // duplicate.
                                    dic.Add(item.Name, filePath);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                LogHelper.WriteLog("投标响应-获取打印版文件地址失败", exc);   
            }
            return dic;
        }
        /// <summary>
        /// 获取已投标文件地址
        /// </summary>
        /// <param name="editBufferPath">文件编辑目录</param>
        /// <returns>文件地址</returns>
        public string GetBidFile(string editBufferPath)
        {
            // Stays empty when the index file is absent, lists no root node, or cannot be read.
            string filePath = "";//文件地址
            try
            {
                string fileName = Path.Combine(editBufferPath, Consts.BidTreeXmlFile);
                if (File.Exists(fileName))
                {
                    List<BidFileIndexTreeItem> list = XmlSerializerHelper.DeserializerFromFile<List<BidFileIndexTreeItem>>(fileName, Consts.BidTreeXmlFileRootNodeName);
                    if (list != null && list.Count >= 0)
                    {
                        // The loop does not stop at the first match, so the last root node in the
                        // list decides the result; with roots A then B, B's PDF path is returned.
                        foreach (BidFileIndexTreeItem item in list)
                        {
                            if (item.IsRootNode)
                            {
                                // The path is built whether or not that PDF exists on disk.
                                filePath = Path.Combine(editBufferPath, item.FileId + ".pdf");
                            }
                        }
                    }
                }
            }
            catch(Exception exc)
            {
                LogHelper.WriteLog("投标响应-预览分册文件失败",exc);
            }
            return filePath;
        }

        /// <summary>
        /// Returns the expected .etb path when the directory exists, without checking that the file
        /// itself exists; an absent directory or an empty hash gives "".
        /// </summary>
        public string GetETBFile(string editBufferPath, PackInfo packInfo)
        {
            string filePath = "";//文件地址
            try
            {
                if (Directory.Exists(editBufferPath))
                {
                    // The file name is the hash of the pack code with special characters removed,
                    // the same name that HasEncrypt and GetEncryptTime look for.
                    string fileName = StringCryptography.StringTo32MD5(packInfo.PackCodeWithOutSpecialCharacters);
                    if (!String.IsNullOrEmpty(fileName))
                    {
                        filePath = Path.Combine(editBufferPath, fileName+".etb");
                       
                    }
                }
            }
            catch (Exception exc)
            {
                LogHelper.WriteLog("投标响应-获取加密文件失败！",exc);
            }
            return filePath;
        }
        /// <summary>
        /// On true, fileName receives the full .etb path; on false the caller's value is left
        /// unchanged.
        /// </summary>
        internal bool HasEncrypt(string biddingDocumentPath, PackInfo packInfo, ref string fileName)
        {
            try
            {
                if (Directory.Exists(biddingDocumentPath))
                {
                    string f = StringCryptography.StringTo32MD5(packInfo.PackCodeWithOutSpecialCharacters);
                    if (!String.IsNullOrEmpty(f))
                    {
                        string file = Path.Combine(biddingDocumentPath, f + ".etb");
                        // Both the .etb file and a true result from IsNeedEncryptProp are
                        // required.
                        if (File.Exists(file) && IsNeedEncryptProp(biddingDocumentPath))
                        {
                            fileName = file;
                            return true;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                LogHelper.WriteLog("投标响应-判断是否有加密后的投标文件失败", exc);
            }
            return false;
        }
        /// <summary>
        /// Same test as the overload above, without passing the path back.
        /// </summary>
        internal bool HasEncrypt(string biddingDocumentPath, PackInfo packInfo)
        {
            try
            {
                if (Directory.Exists(biddingDocumentPath))
                {
                    string f = StringCryptography.StringTo32MD5(packInfo.PackCodeWithOutSpecialCharacters);
                    if (!String.IsNullOrEmpty(f))
                    {
                        string file = Path.Combine(biddingDocumentPath, f + ".etb");
                        if (File.Exists(file) && IsNeedEncryptProp(biddingDocumentPath))
                        {
                            return true;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                LogHelper.WriteLog("投标响应-判断是否有加密后的投标文件失败", exc);
            }
            return false;
        }

        /// <summary>
        /// Returns the negation of DocProps.IsNeedEncrypt when DocProps.xml can be read, and true
        /// in every other case (missing directory, missing file, null result or exception).
        /// HasEncrypt therefore reports an .etb only when DocProps.xml is absent or unreadable or
        /// has IsNeedEncrypt false.
        /// </summary>
        private bool IsNeedEncryptProp(string biddingDocumentPath)
        {
            try
            {
                if (Directory.Exists(biddingDocumentPath))
                {
                    string file = Path.Combine(biddingDocumentPath, "DocProps.xml");
                    if (File.Exists(file))
                    {
                        DocProps docProps = XmlSerializerHelper.DeserializerFromFile<DocProps>(file);
                        if (docProps != null)
                        {
                            return !docProps.IsNeedEncrypt;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                LogHelper.WriteLog("投标响应-判断是否有加密后的投标文件失败", exc);
            }
            return true;
        }
        /// <summary>
        /// Only the presence of BidEnvelop.xml is checked; its contents are not read.
        /// </summary>
        internal bool HasBidEnvelop(string editBufferPath)
        {
            try
            {
                if (Directory.Exists(editBufferPath))
                {
                    string file = Path.Combine(editBufferPath, "BidEnvelop.xml");
                    if (File.Exists(file))
                    {
                        return true;
                    }
                }
            }
            catch (Exception exc)
            {
                LogHelper.WriteLog("投标响应-判断是否有加密后的投标文件失败", exc);
            }
            return false;
        }
        /// <summary>
        /// Returns the .etb file's last write time in local time as "yyyy-MM-dd HH:mm:ss" (24-hour
        /// clock), or "" when the directory or file is missing or an error occurs.
        /// </summary>
        internal string GetEncryptTime(string editBufferPath, PackInfo packInfo)
        {
            try
            {
                if (Directory.Exists(editBufferPath))
                {
                    string f = StringCryptography.StringTo32MD5(packInfo.PackCodeWithOutSpecialCharacters);
                    if (!String.IsNullOrEmpty(f))
                    {
                        string file = Path.Combine(editBufferPath, f + ".etb");
                        if (File.Exists(file))
                        {
                            DateTime lastWriteTime = new FileInfo(file).LastWriteTime;
                            return lastWriteTime.ToString("yyyy-MM-dd HH:mm:ss");
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                LogHelper.WriteLog("投标响应-获取加密时间失败", exc);
            }
            return "";
        }
    }
}
