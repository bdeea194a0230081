/*
 * Reads and writes the XML index files kept in the bid editing folder Consts.BidEditPath: the bid
 * file index BidFileIndex.xml, the appendix list TenderAppendix.xml and the price list
 * BidPrice.xml, along with the documents they point to. Each path is built as the folder, the
 * directory separator and a fixed file name, then read through XmlSerializerHelper or edited one
 * fileItem node at a time with XPath in the "eb" namespace. Saving the index always passes through
 * BackUpBidIndexFile, which copies a well-formed index to BidFileIndexBackup.xml or restores a
 * broken or missing index from a well-formed backup. CheckAndMakeBidIndexFileForTemp copies an
 * index list and adds the system and appendix entries from GetSysTypeBidItem, while
 * AddEncFileForTemp and RemoveSysStructure add or strip the ".enc" suffix on file names.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using WELRITEC.BaseModel;
using System.Diagnostics;
using Comm.Library.XML;
using Comm.Library;
using WELRITEC.BidFileMaker.Common;

namespace WELRITEC.BidFileMaker
{
    /// <summary>
    /// 本地文件创建。附件、索引、系统非编辑菜单
    /// </summary>
    public class BidIndexFileControl
    {
        /// <summary>
        /// Temp folder under the application's project data directory, set and created by the
        /// constructor; it is separate from the Temp subfolder of Consts.BidEditPath that the read
        /// methods use.
        /// </summary>
        private string tempPath;

        public BidIndexFileControl()
        {
            // Any failure while resolving or creating the folder is swallowed, so construction
            // does not throw and tempPath may be left null.
            try
            {
                tempPath = WELRITEC.BaseLibrary.Application.GetApplicationProjectDataPath() + "\\Temp";
                if (!Directory.Exists(tempPath))
                {
                    Directory.CreateDirectory(tempPath);
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Creates the bid edit folder if needed, then returns null, not an empty list, when
        /// BidPrice.xml is absent; otherwise it deserializes the list under the root element
        /// "bidPriceList". A malformed file makes XmlDocument.Load throw before deserialization.
        /// </summary>
        public List<BidPriceInfo> GetBidPriceInfo()
        {
            string path = Consts.BidEditPath;
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            path += Path.DirectorySeparatorChar + "BidPrice.xml";
            if (!File.Exists(path))
            {
                return null;
            }
            XmlDocument docPrice = new XmlDocument();
            docPrice.Load(path);

            List<BidPriceInfo> priceInfo = new List<BidPriceInfo>();
           priceInfo= Comm.Library.XML.XmlSerializerHelper.DeserializerFromFile<List<BidPriceInfo>>(path, "bidPriceList");

            return priceInfo;
        }

        /// <summary>
        /// Marks the index entry whose fileId child equals docId by setting an editedStatus="true"
        /// attribute on it; it returns without changes when the folder or BidFileIndex.xml does not
        /// exist.
        /// </summary>
        public void SetDocEditStatus(string docId)
        {
            string path = Consts.BidEditPath;
            if (!Directory.Exists(path))
            {
                return;
            }

            path += Path.DirectorySeparatorChar + "BidFileIndex.xml";
            if (!File.Exists(path))
            {
                return;
            }
            XmlDocument doc = new XmlDocument();
            doc.Load(path);

            XmlNamespaceManager nammespaceMange = Comm.Library.XML.XmlSerializerHelper.GetNameSpaceManager(doc);
            // The "eb" prefix comes from the namespace manager built from the document, and the
            // query selects the first fileItem directly under the bidFileItemList root whose
            // fileId text equals docId.
            XmlNode itemNode = doc.SelectSingleNode("eb:bidFileItemList/eb:fileItem[eb:fileId='" + docId + "']", nammespaceMange);
            if (itemNode != null)
            {
                ((XmlElement)itemNode).SetAttribute("editedStatus", "true");
            }
          // The file is rewritten even when no entry matched.
          doc.Save(path);
        }

        /// <summary>
        /// 判断是否已经引入了附件
        /// 附件或者附件图，有一个就判断附件已经引入
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public  static bool IsHasImportDoc(string fileName,string fileName2="")
        {
            // The name is made relative to the bid edit folder, so "a.pdf" is checked as
            // Consts.BidEditPath + separator + "a.pdf".
            fileName = Consts.BidEditPath + Path.DirectorySeparatorChar + fileName;
            if (!string.IsNullOrEmpty(fileName) && File.Exists(fileName))
            {
                return true;
            }
            else if (!string.IsNullOrEmpty(fileName2) && !string.IsNullOrEmpty(Consts.BidEditPath + Path.DirectorySeparatorChar + fileName2) && File.Exists(Consts.BidEditPath + Path.DirectorySeparatorChar + fileName2))
            {
                // The second name is tried only when the first file is missing and fileName2 is
                // not empty; the default "" means only one file is checked.
                return true;
            }

            return false;
        }
        /// <summary>
        /// 读取投标文档菜单
        /// </summary>
        /// <returns></returns>
        public List<BidFileIndexItem> ReadBidIndexFile(bool b)
        {
            // Returns an empty list, not null, when the chosen index file does not exist.
            List<BidFileIndexItem> bidList = new List<BidFileIndexItem>();
            string path = Consts.BidEditPath;
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            // b chooses the copy in the Temp subfolder of Consts.BidEditPath (true) or the working
            // index (false).
            if (!b)
            {
                path += Path.DirectorySeparatorChar + "BidFileIndex.xml";
            }
            else
            {
                path += Path.DirectorySeparatorChar + @"Temp\BidFileIndex.xml";
            }
            if (!File.Exists(path))
            {
                return bidList;
            }
            // Entries are deserialized from the root element "bidFileItemList".
            bidList = Comm.Library.XML.XmlSerializerHelper.DeserializerFromFile<List<BidFileIndexItem>>(path, "bidFileItemList");

            return bidList;
        }
        /// <summary>
        /// 读取附件信息
        /// </summary>
        /// <returns></returns>
        public List<AppendixStructureInfo> ReadAppendixIndexList(bool b)
        {
            // Uses the same Temp switch as ReadBidIndexFile and returns an empty list when
            // TenderAppendix.xml is missing.
            string path = Consts.BidEditPath;
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            if (!b)
            {
                path += Path.DirectorySeparatorChar + "TenderAppendix.xml";
            }
            else
            {
                path += Path.DirectorySeparatorChar + @"Temp\TenderAppendix.xml";
            }
            if (!File.Exists(path))
            {
                return new List<AppendixStructureInfo>();
            }
            List<AppendixStructureInfo> appendixList = new List<AppendixStructureInfo>();
            // The namespace is read from the file itself, so the deserializer uses whatever
            // namespace the appendix file declares under the root "appendices".
            string nameSpace = XmlSerializerHelper.GetNameSpaceByFile(path);
            appendixList = Comm.Library.XML.XmlSerializerHelper.DeserializerFromFile<List<AppendixStructureInfo>>(path, "appendices", nameSpace);

            return appendixList;
        }


        /// <summary>
        /// 删除文件
        /// </summary>
        /// <param name="name"></param>
        public void DeleteDocByName(string name)
        {
            // The steps run in a fixed order: the index file must exist before anything is
            // deleted, the document is deleted next, and only then is its entry removed from the
            // index.
            string path = Consts.BidEditPath;
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            path += Path.DirectorySeparatorChar + "BidFileIndex.xml";
            if (!File.Exists(path))
            {
                return;
            }
            // A null or empty name is ignored, so the whole folder is never passed as the file to
            // delete.
            if (name == null || name == "") return;
            try
            {
                string docFile = Consts.BidEditPath + Path.DirectorySeparatorChar + name;
                if (File.Exists(docFile))
                {
                    File.Delete(docFile);
                }
            }
            catch (Exception ex)
            {
                // If the delete fails, the error is logged and the index is left untouched, so the
                // entry stays in step with the file that is still on disk.
                LogHelper.WriteLog("删除文件失败：", ex);
                return;
            }
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            // Entries are keyed by the name without its extension, so deleting "abc.pdf" removes
            // the fileItem whose fileId is "abc".
            string fileName = Path.GetFileNameWithoutExtension(name);
            XmlNamespaceManager nammespaceMange = Comm.Library.XML.XmlSerializerHelper.GetNameSpaceManager(doc);

            XmlNode itemNode = doc.SelectSingleNode("eb:bidFileItemList/eb:fileItem[eb:fileId='" + fileName + "']", nammespaceMange);
            if (itemNode != null)
            {
                itemNode.ParentNode.RemoveChild(itemNode);
            }
            doc.Save(path);

        }
        /// <summary>
        /// 保存索引文件
        /// </summary>
        /// <param name="bidList"></param>
        public void SaveBidIndexFileInfo(List<BidFileIndexItem> bidList)
        {
            // Serializes the whole list as the new BidFileIndex.xml under the root
            // "bidFileItemList", creating the folder first if needed.
            string path = Consts.BidEditPath;
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            path += Path.DirectorySeparatorChar + "BidFileIndex.xml";
            try
            {
                Comm.Library.XML.XmlSerializerHelper.SerializerToFile<List<BidFileIndexItem>>(bidList, "bidFileItemList", path);
            }
            catch (Exception ex)
            {
                // A serialization failure is only logged, not rethrown.
                LogHelper.WriteLog("生成索引文件失败：",ex);
            }
            // The backup step runs even after a failed write, so a broken or missing index can be
            // restored from the last good backup.
            BackUpBidIndexFile(path);
        }
        /// <summary>
        /// 备份 BidFileIndex.xml。备份的目的是当BidFileIndex.xml文件因为被修改造成格式错误时，可以恢复。
        /// </summary>
        /// <param name="bidIndexFile"></param>
        private void BackUpBidIndexFile(string bidIndexFile)
        {
            // The backup sits next to the index in the bid edit folder.
            string bidFileIndexBackup = Consts.BidEditPath + "\\BidFileIndexBackup.xml";
            // Validity is judged only by a text prefix: the exact UTF-8 declaration, a CRLF and
            // the bidFileItemList root in the expected default namespace. A file with other line
            // endings, other quoting or extra root attributes counts as invalid.
            string firstLine = "<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n<bidFileItemList xmlns=\"http://www.e-bidding.org\">";

            if (File.Exists(bidIndexFile))
            {
                string str = File.ReadAllText(bidIndexFile);
                // Valid index: it overwrites the backup.
                if (str.StartsWith(firstLine))
                {
                    File.Copy(bidIndexFile, bidFileIndexBackup, true);
                }
                else if (File.Exists(bidFileIndexBackup))
                {
                    // Invalid index: it is replaced by the backup only if the backup itself passes
                    // the same prefix check; otherwise both files are left as they are.
                    string backupFileText = File.ReadAllText(bidFileIndexBackup);
                    if (backupFileText.StartsWith(firstLine))
                    {
                        File.Copy(bidFileIndexBackup, bidIndexFile, true);
                    }
                }
            }
            else if(File.Exists(bidFileIndexBackup))
            {
                // Missing index: it is recreated from the backup when the backup is valid.
                string backupFileText = File.ReadAllText(bidFileIndexBackup);
                if (backupFileText.StartsWith(firstLine))
                {
                    File.Copy(bidFileIndexBackup, bidIndexFile, true);
                }
            }
        }

        /// <summary>
        /// 打开文件
        /// </summary>
        /// <param name="bidFileIndexItem"></param>
        public void OpenDocById(BidFileIndexItem bidFileIndexItem)
        {
            // Tries "<FileId>.pdf" first and falls back to the entry's FileName; if neither file
            // exists, nothing happens.
            if (bidFileIndexItem == null) return;

            string filelocation = Consts.BidEditPath;

            filelocation += Path.DirectorySeparatorChar + bidFileIndexItem.FileId + ".pdf";

            if (File.Exists(filelocation))
            {
                // Process.Start with a file path opens it in the program the shell associates with
                // that file type.
                System.Diagnostics.Process.Start(filelocation);
            }
            else if (File.Exists(Path.Combine(Consts.BidEditPath, bidFileIndexItem.FileName)))
            {
                System.Diagnostics.Process.Start(Path.Combine(Consts.BidEditPath, bidFileIndexItem.FileName));
            }
        }

        /// <summary>
        /// 导入附件
        /// </summary>
        /// <param name="path"></param>
        /// <param name="id"></param>
        /// <returns>true:导入成功;false:导入失败</returns>
        public bool ImportDocByPathAndId(string path, string id)
        {
            // id is used as the complete target file name inside the bid edit folder, and any
            // existing file is overwritten. File.Copy throws on failure, so the false result only
            // covers a copy that left no file behind.
            string doc = Consts.BidEditPath + Path.DirectorySeparatorChar + id;
            File.Copy(path, doc, true);
            return File.Exists(doc);
        }
        /// <summary>
        /// Adds every entry from GetSysTypeBidItem whose Name (case-sensitive) is not already in
        /// the list, then strips ".enc" from every FileName. For example, "Tech.pdf.enc" becomes
        /// "Tech.pdf".
        /// </summary>
        private void CheckAndMakeBidIndexFile(List<BidFileIndexItem> list)
        {
            bool isPlus = true;
            foreach (BidFileIndexItem itemAdd in GetSysTypeBidItem())
            {
                isPlus = true;
                foreach (BidFileIndexItem itemExist in list)
                {
                    if (itemExist.Name == itemAdd.Name)
                    {
                        isPlus = false;//找到一样的系统文件，则不插入
                        break;
                    }
                }
                if (isPlus)
                {
                    list.Add(itemAdd);
                }
            }
            //处理被修改文件
            foreach (BidFileIndexItem item in list)
            {
                // Replace removes every occurrence of ".enc", not only a trailing one.
                if (item.FileName.ToString().Contains(".enc"))
                {
                    item.FileName = item.FileName.ToString().Replace(".enc", "");
                }
            }
        }
        /// <summary>
        /// 生成的临时文件，最后生成通用
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public List<BidFileIndexItem> CheckAndMakeBidIndexFileForTemp(List<BidFileIndexItem> list)
        {
            // Builds a new item for each entry and copies eight properties into it, so the
            // caller's list and items are not changed when system entries are appended and ".enc"
            // is stripped. Properties not listed here are not carried over.
            List<BidFileIndexItem> newList = new List<BidFileIndexItem>();
            foreach (BidFileIndexItem item in list)
            {
                BidFileIndexItem biditem = new BidFileIndexItem();
                biditem.Name = item.Name;
                biditem.Type = item.Type;
                biditem.FileId = item.FileId;
                biditem.IsEncrypted = item.IsEncrypted;
                biditem.FileName = item.FileName;
                biditem.BiddingStatus = item.BiddingStatus;
                biditem.EditStatus = item.EditStatus;
                biditem.LastTenderTime = item.LastTenderTime;
                newList.Add(biditem);

            }
            CheckAndMakeBidIndexFile(newList);
            return newList;
        }
        /// <summary>
        /// Changes the items in place: each item whose Name appears in list gets ".enc" appended
        /// once, so "Tech.pdf" becomes "Tech.pdf.enc" and calling it again does not double the
        /// suffix.
        /// </summary>
        public void AddEncFileForTemp(List<BidFileIndexItem> fileList, List<string> list)
        {
            foreach (BidFileIndexItem item in fileList)
            {
                if (list.Contains(item.Name))
                {
                    if (!item.FileName.ToString().Contains(".enc"))
                    {
                        item.FileName = item.FileName + ".enc";
                    }
                }
            }
        }

        #region 暂时预留，最后统一生成索引文件用到
        /// <summary>
        /// 删除系统文件
        /// </summary>
        /// <param name="fileList"></param>
        public void RemoveSysStructure(List<BidFileIndexItem> fileList)
        {
            // Removes entries flagged IsSystemFile from the caller's list in place and ignores any
            // exception, then strips ".enc" from every FileName that remains.
            try
            {
                fileList.RemoveAll(info => { return info.IsSystemFile; });
            }
            catch
            {
            }
            foreach (BidFileIndexItem item in fileList)
            {
                item.FileName = item.FileName.ToString().Replace(".enc", "");
            }
        }
        /// <summary>
        /// Always returns the five fixed system entries, each with Type "System" and BiddingStatus
        /// "true".
        /// </summary>
        List<BidFileIndexItem> GetSysTypeBidItem()//预留文件，最后一次补充
        {
            List<BidFileIndexItem> bidItems = new List<BidFileIndexItem>()
            {
                new BidFileIndexItem() { Name = "EvalFactors", FileId = "EvalFactors", Type = "System", FileName = "EvalFactors.xml", BiddingStatus = "true"},
                new BidFileIndexItem() { Name = "RespItem", FileId ="RespItem", Type= "System", FileName ="RespItem.xml", BiddingStatus = "true" },
                new BidFileIndexItem() { Name = "docProps", FileId ="docProps", Type= "System", FileName ="DocProps.xml", BiddingStatus = "true" },
                new BidFileIndexItem() { Name = "Price", FileId = "Price" ,Type = "System", FileName = "BidPrice.xml", BiddingStatus = "true"},
                new BidFileIndexItem() { Name = "BidEnvelop", FileId ="BidEnvelop", Type= "System", FileName ="BidEnvelop.xml", BiddingStatus = "true" }
            };
            // Appendix entries are added only when TenderAppendix.xml exists in the working
            // folder: one TenderAppendix entry plus one entry per appendix read from that file.
            // The appendix Type is prefixed, so a type "x" becomes "appendix_x".
            if (File.Exists(Consts.BidEditPath + Path.DirectorySeparatorChar + "TenderAppendix.xml"))
            {
                bidItems.Add(new BidFileIndexItem() { Name = "TenderAppendix", FileId = "TenderAppendix", Type = "System", FileName = "TenderAppendix.xml", BiddingStatus = "true" });
                List<AppendixStructureInfo> aListStructure = ReadAppendixIndexList(false);
                if (aListStructure != null && aListStructure.Count > 0)
                {
                    foreach (AppendixStructureInfo aItem in aListStructure)
                    {
                        bidItems.Add(new BidFileIndexItem()
                        {
                            Name = aItem.Name,
                            FileId = aItem.FileId,
                            Type = "appendix_" + aItem.Type,
                            FileName = aItem.FileName,
                            BiddingStatus = "true"
                        });
                    }
                }
            }
            return bidItems;
        }
        #endregion
    }
}
