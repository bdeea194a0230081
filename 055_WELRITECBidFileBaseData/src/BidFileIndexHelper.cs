using Comm.Library.AsposeHelper;
using Comm.Library.Log;
using Comm.Library.Security;
using Comm.Library.XML;
using Comm.Library.Zip;
using WELRITEC.BaseHelper;
using WELRITEC.BaseModel;
using WELRITEC.EvaluationFactorsModels;
using WELRITEC.PriceModels;
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace WELRITEC.BidFileBaseData
{
    public static class BidFileIndexHelper
    {
        public delegate void ShowFrmHandle();

        private static bool hasFormSizeConfigFile= false;
        private static XmlDocument xml = null;

        public static bool HasSignature = false;

        private static string enterpriseId = string.Empty;
        private static BidFileIndexItem biFileId = null;
        private static bool isHasNewerFile = false;
        private static BidFileIndexItem bidAttach;

        #region 常亮
        /// <summary>
        /// 标书数据列表文件名称
        /// </summary>
        public const string BidFileXmlFileName = "BidFileIndex.xml";
        /// <summary>
        /// 标书树结构列表文件名称
        /// </summary>
        public const string BidFileXmlFileTreeName = "BidFileIndexTree.xml";
        /// <summary>
        /// 标书数据列表根节点名称
        /// </summary>
        public const string BidFileRootName = "bidFileItemList";
        /// <summary>
        /// 定义业务响应点标题名称
        /// </summary>
        public const string BusinessName = "Business";
        #endregion
        /// <summary>
        /// 标书列表数据，需要放在某个控件中
        /// </summary>
        public static List<BidFileIndexItem> BidFileIndexItemList = null;

        /// <summary>
        /// 显示窗体回调
        /// </summary>
        public static ShowFrmHandle ShowFrm = null;
        #region 构造
        static BidFileIndexHelper()
        {
            BidFileIndexItemList = new List<BidFileIndexItem>();
            // The config is read once per process. An exception here leaves the whole class
            // unusable through a TypeInitializationException.
            FormSizeConfig();
        }

        private static void FormSizeConfig()
        {
            string currentDir = Application.StartupPath + "\\Config";
            string configFilePath = Path.Combine(currentDir, "FormAutoSizeConfig.xml");
            if (File.Exists(configFilePath))
            {
                hasFormSizeConfigFile = true;
                xml = new XmlDocument();
                xml.Load(configFilePath);
            }
        }
        #endregion

        /// <summary>
        /// 设置标书文件树列表
        /// </summary>
        /// <param name="list"></param>
        public static void SetBidFileIndexTreeList(List<BidFileIndexItem> list )
        {
            LogHelper.WriteLog("SetBidFileIndexTreeList——Start");
            // The caller's list instance becomes the live tree; it is not copied before being
            // persisted.
            BidFileIndexItemList = list;
            string orgSaveFilePath = Path.Combine(Consts.BidEditPath, BidFileXmlFileTreeName);
            XmlSerializerHelper.SerializerToFile<List<BidFileIndexItem>>(BidFileIndexItemList,
                BidFileRootName, orgSaveFilePath);
            LogHelper.WriteLog("SetBidFileIndexTreeList——Start");
        }

        /// <summary>
        /// 转换标书文档项目类型，由附件转事业规技
        /// </summary>
        /// <param name="attachmentType"></param>
        /// <returns></returns>
        public static string ChangeBidFileIndexItemType(string attachmentType)
        {
            string type = attachmentType;
            // Attachment and panel types are mapped to the type of the tree root they belong
            // under. For example, with "01,03", "BillAttachment" becomes "BidPrice". Types that do
            // not apply to the current ParamMakeType are returned unchanged.
            if (Consts.ParamMakeType == "01" && (attachmentType == "BusinessAttachment" || attachmentType == "Business"))//仅制作业务标
            {
                type = "Business";//Business
            }
            else if (Consts.ParamMakeType == "02" && (attachmentType == "TechnologyAttachment" || attachmentType == "Technology"))//仅制作技术标
            {
                type = "Technology";
            }
            else if (Consts.ParamMakeType == "03" && (attachmentType == "BidPriceAttachment" || attachmentType == "BidPrice" || attachmentType == "Bill" || attachmentType == "BillAttachment"))//商务标
            {
                type = "BidPrice";
            }
            else if (Consts.ParamMakeType == "01,02" || Consts.ParamMakeType == "01,02,03" || Consts.ParamMakeType == "01,03")//需要制作业务库技术标
            {
                if (attachmentType == "BusinessAttachment" || attachmentType == "Business")
                {
                    type = "Business";//Business
                }
                if (attachmentType == "TechnologyAttachment" || attachmentType == "Technology")
                {
                    type = "Technology";
                }
                if (attachmentType == "BidPriceAttachment" || attachmentType == "BidPrice" || attachmentType == "Bill" || attachmentType == "BillAttachment")
                {
                    type = "BidPrice";
                }
            }
            else if(Consts.ParamMakeType == "0102")
            {
                type = "BusinessTechnology";
            }
            else if (Consts.ParamMakeType == "0103")
            {
                type = "BusinessPrice";
            }
            else if (Consts.ParamMakeType == "010203")
            {
                type = "BusinessTechnologyPrice";
            }

            return type;
        }


        /// <summary>
        /// 保存标书内容索引文件
        /// </summary>
        public static bool SaveBidFileIndexItemList()
        {
            bool success = false;
            try
            {
                string orgSaveFilePath = Path.Combine(Consts.BidEditPath, BidFileXmlFileTreeName);

                XmlSerializerHelper.SerializerToFile<List<BidFileIndexItem>>(BidFileIndexItemList, BidFileRootName, orgSaveFilePath);
                success = true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("保存失败！", ex);
                // The error is rethrown, so callers see the failure. SaveBidFileIndexItemTreeList
                // writes the same file but only logs errors.
                throw new Exception("保存失败！", ex);
            }

            return success;
        }

        /// <summary>
        /// 保存标书内容索引文件
        /// </summary>
        public static void SaveBidFileIndexItemTreeList()
        {
            try
            {
                string orgSaveFilePath = Path.Combine(Consts.BidEditPath, BidFileXmlFileTreeName);

                XmlSerializerHelper.SerializerToFile<List<BidFileIndexItem>>(BidFileIndexItemList, BidFileRootName, orgSaveFilePath);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("合成PDF后保存树列表失败！", ex);
            }
        }


        /// <param name="list"></param>
        /// <param name="bidFileIndexItem"></param>
        public static void RecursionFileId(List<BidFileIndexItem> list, BidFileIndexItem bidFileIndexItem)
        {
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].FileId != bidFileIndexItem.FileId)
                {
                    if (list[i].BidFileIndexItemList.Count > 0)
                    {
                        RecursionFileId(list[i].BidFileIndexItemList,bidFileIndexItem);
                    }
                }
                else
                {
                    list.Remove(list.Find(x => x.FileId == bidFileIndexItem.FileId));
                    // This returns from the current level only. Callers higher up keep scanning
                    // their remaining siblings, so a match in another branch is also removed, at
                    // most one per list.
                    return;
                    
                }
            }
            
        }

        /// <param name="bidFileIndexItem"></param>
        public static void AddBidFileIndexItem(BidFileIndexItem bidFileIndexItem)
        {
            try
            {
                foreach (var index in BidFileIndexItemList)
                {
                    //面板类型等于树类型，则可以新建节点
                    if (index.Type == ChangeBidFileIndexItemType(bidFileIndexItem.Type))
                    {
                        bidFileIndexItem.PId = index.Id;
                        index.BidFileIndexItemList.Add(bidFileIndexItem);
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("添加节点到列表失败", ex);
            }
        }

        #region 打开文件
        /// <param name="list"></param>
        /// <param name="fileId"></param>
        private static void RecursionFileId(List<BidFileIndexItem> list,string fileId)
        {
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].FileId != fileId)
                {
                    if (list[i].BidFileIndexItemList.Count > 0)
                    {
                        RecursionFileId(list[i].BidFileIndexItemList, fileId);
                    }
                }
                else
                {    
                    // There is no early exit, so biFileId ends up holding the last match in walk
                    // order. The field is not cleared beforehand, so a miss leaves the earlier
                    // value in place.
                    biFileId = list[i];    
                }
            }
        }

        /// <summary>
        /// 设置控件可见属性
        /// </summary>
        /// <param name="ctrl"></param>
        /// <param name="visible"></param>
        public static void SetControlVisible(Control ctrl, bool visible = false)
        {
            // Only direct child controls are changed. Invoke blocks until the UI thread has
            // applied the change.
            foreach (Control item in ctrl.Controls)
            {
                //判断是否需要在非创建线程中更新控件状态
                if (item.InvokeRequired)
                {
                    item.Invoke(
                        new Action(() =>
                        {
                            item.Visible = visible;
                        }));
                }
                else
                {
                    item.Visible = visible;
                }
            }
        }
        #endregion

        #region 密方式打开文档
        /// <summary>
        /// 打开PDF附件
        /// </summary>
        /// <param name="bidFileIndexItem"></param>
        public static void OpenDoc(BidFileIndexItem bidFileIndexItem)
        {
            if (bidFileIndexItem == null)
            {
                return;
            }
            // <FileId>.pdf is tried first, then FileName. The file opens with the system's default
            // program, and nothing happens if neither exists.
            string filePath = Consts.BidEditPath + Path.DirectorySeparatorChar + bidFileIndexItem.FileId + ".pdf";


            try
            {
                if (File.Exists(filePath))
                {
                    Process.Start(filePath);
                }
                else if (File.Exists(Path.Combine(Consts.BidEditPath, (string)bidFileIndexItem.FileName)))
                {
                    filePath = Path.Combine(Consts.BidEditPath, (string)bidFileIndexItem.FileName);
                    Process.Start(filePath);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("系统默认方式打开文件失败！", ex);
            }
        }

        #endregion

        #region 编审处理方法

        /// <summary>
        /// 获取Temp目录，如果不存在的话，则创建Temp
        /// </summary>
        /// <returns></returns>
        public static string GetBidTempPath()
        {
            string tempPath = Path.Combine(Consts.BidEditPath, "temp");
            if (!Directory.Exists(tempPath))
                Directory.CreateDirectory(tempPath);
            return tempPath;
        }
        #region 添加文件到要加密的列表

        /// <summary>
        /// 添加文件到列表
        /// </summary>
        /// <param name="fileList"></param>
        /// <param name="fileName"></param>
        /// <param name="needEncrypt"></param>
        /// <param name="fileType"></param>
        /// <param name="editPath"></param>
        private static void AddBidFileIndexItem(List<BidFileIndexItem> fileList, string fileName, bool needEncrypt, string fileType, string editPath)
        {
            AddBidFileIndexItem(fileList, fileName, needEncrypt, fileType, editPath, false);
        }
        /// <summary>
        /// 添加文件到列表
        /// </summary>
        /// <param name="fileList"></param>
        /// <param name="fileName"></param>
        /// <param name="needEncrypt"></param>
        /// <param name="fileType"></param>
        /// <param name="editPath"></param>
        /// <param name="judgFileExists">判断文件存在</param>
        private static void AddBidFileIndexItem(List<BidFileIndexItem> fileList, string fileName, bool needEncrypt, string fileType, string editPath, bool judgFileExists)
        {
            if (string.IsNullOrEmpty(editPath))
                editPath = Consts.BidEditPath;
            string fullFilePath = Path.Combine(editPath, fileName);
            // Without judgFileExists the entry is added even when the file is absent. DocProps.xml
            // and BidEnvelop.xml are always listed this way.
            if (judgFileExists && !File.Exists(fullFilePath))
                return;
            fileList.Add(new BidFileIndexItem()
            {
                Name = Path.GetFileName(fileName),
                FileName = fileName,
                FileId = Path.GetFileName(fileName),
                IsEncrypted = needEncrypt.ToString(),
                Type = fileType,
                FileFullPath = fullFilePath
            });
        }
        /// <param name="fileList"></param>
        /// <returns></returns>
        public static List<BidFileIndexItem> GetOriBidFileList(List<BidFileIndexItem> fileList)
        {
            List<BidFileIndexItem> newList = new List<BidFileIndexItem>();
            foreach (BidFileIndexItem fileInfo in fileList)
            {
                string fileName = Path.GetFileNameWithoutExtension(fileInfo.FileNameWithExt);

                // Only price files whose FileId starts with BidPrice or MulPrice are taken. Each
                // is listed by the .htm file with the same stem, e.g. "BidPrice1.pdf" gives
                // "BidPrice1.htm", without checking that it exists.
                if (fileInfo.IsBidPriceFile && !string.IsNullOrEmpty(fileInfo.FileId) && (fileInfo.FileId.ToString().StartsWith("BidPrice") || fileInfo.FileId.ToString().StartsWith("MulPrice")))
                {
                    AddBidFileIndexItem(newList, fileName + ".htm", fileInfo.HasEncrypt, fileInfo.Type, "");
                }
            }
            return newList;
        }
        /// <summary>
        /// 将需要加密的文件拷贝到加密目录
        /// </summary>
        /// <param name="fileList"></param>
        public static bool EncryptBidFileIndexFileToTempPath(List<BidFileIndexItem> fileList)
        {
            string tempPath = BidFileIndexHelper.GetBidTempPath();
            if (!Directory.Exists(tempPath))
                Directory.CreateDirectory(tempPath);

            // The temp folder is created even when the list is empty and false is returned.
            if(fileList == null || fileList.Count <= 0)
                return false;

            string orgSaveFilePath = Path.Combine(tempPath, BidFileXmlFileName);
            XmlSerializerHelper.SerializerToFile<List<BidFileIndexItem>>(fileList, BidFileRootName, orgSaveFilePath);
            // The serialized index is also kept in memory, in addition to the file in the temp
            // folder.
            Consts.BidIndexFileXmlStr = XmlSerializerHelper.Serializer<List<BidFileIndexItem>>(fileList);
            
            return true;
        }
        #endregion
        #region 压缩文件

        /// <summary>
        /// 压缩所有文件
        /// </summary>
        /// <param name="zipOutputFileName"></param>
        /// <returns></returns>
        public static bool ZipFileList(List<BidFileIndexItem> fileIndexList, string zipOutputFileName)
        {
            Comm.Library.Zip.ZipFile zip = new Comm.Library.Zip.ZipFile();
            //加密文件压缩
            string encryptPath = Consts.BidEditPath + "\\files.zip";
            if (File.Exists(encryptPath))
            {
                File.Delete(encryptPath);
            }
            List<string> fileList = new List<string>();

            //压缩文件元素(List的元素，也可以是目录)
            foreach (BidFileIndexItem BFIItem in fileIndexList)
            {
                string fileName = Path.Combine(Consts.BidEditPath, BFIItem.FilePath);
                if (File.Exists(fileName))
                {
                    fileList.Add(fileName);

                    //获取相应的XML文件，使得解密时可按相应的XML进行解密
                    string xmlName =Path.Combine(Consts.BidEditPath,
                        Path.GetFileNameWithoutExtension(BFIItem.FileId) + ".xml");
                    if (File.Exists(xmlName))
                    {
                        fileList.Add(xmlName);
                    }

                    if (BFIItem.TableList != null && BFIItem.TableList.Count > 0)
                    {
                        foreach (var item in BFIItem.TableList)
                        {
                            fileList.Add(item.XmlPath);
                        }
                    }
                }
                // This check runs for every item, whatever the first block found. FileFullPath is
                // preferred, with FileName under the edit folder as the fallback, and items
                // without a FileId are skipped here.
                if (!File.Exists(BFIItem.FileFullPath))
                {
                    string pdfFileName =Path.Combine(Consts.BidEditPath, (string)BFIItem.FileName);
                    if (!File.Exists(pdfFileName))
                    {
                        continue;
                    }
                    if (string.IsNullOrEmpty(BFIItem.FileId))
                    {
                        continue;
                    }
                    fileList.Add(pdfFileName);
                    continue;
                }
                else
                {
                    if (string.IsNullOrEmpty(BFIItem.FileId))
                    {
                        continue;
                    }
                    fileList.Add(BFIItem.FileFullPath);                   
                }
            }
            //添加附件列表
            string attachmentPath = Consts.BidEditPath + "\\files";
            if (Directory.Exists(attachmentPath))
            {
                List<string> attachmentDirectory = new List<string>();
                attachmentDirectory.Add(attachmentPath);
                zip.ZipFiles(attachmentDirectory, encryptPath);
                if (File.Exists(encryptPath))
                {
                    fileList.Add(encryptPath);
                }
            }
            return zip.ZipFiles(fileList, zipOutputFileName);
        }
    

        /// <summary>
        /// 压缩加密后的文件到压缩文件
        /// </summary>
        /// <returns></returns>
        public static bool ZipBidFileList(List<BidFileIndexItem> fileIndexList, string zipOutputFileName,out string msg)
        {
            try
            {
                //压缩文件元素(List的元素，也可以是目录)
                List<string> fileList = new List<string>();
                msg = "";
                Comm.Library.Zip.ZipFile zip = new Comm.Library.Zip.ZipFile();
                //加密文件压缩
                string encryptPath = Consts.BidEditPath + "\\files.zip";
                if (File.Exists(encryptPath))
                {
                    File.Delete(encryptPath);
                }
                //压缩附件目录
                string attachmentPath = Consts.BidEditPath + "\\files";
                if (Directory.Exists(attachmentPath))
                {
                    List<string> attachmentDirectory = new List<string>();
                    attachmentDirectory.Add(attachmentPath);
                    zip.ZipFiles(attachmentDirectory, encryptPath);
                }
                foreach (BidFileIndexItem item in fileIndexList)
                {
                    // Unlike ZipFileList, one missing file or empty id stops the whole archive and
                    // returns the reason in msg.
                    if (!File.Exists(item.FileFullPath))
                    {
                        msg = string.Format("压缩加密文件失败,未找到{0}的加密文件", item.Name);
                        return false;
                    }

                    if (string.IsNullOrEmpty(item.FileId))
                    {
                        msg = string.Format("压缩加密文件失败,文件ID为空",item.Name);
                        return false;
                    }
                    fileList.Add(item.FileFullPath);
                }
                return zip.ZipFiles(fileList, zipOutputFileName);
            }
            catch (Exception ex)
            {
                msg = "压缩加密文件失败" + ex.Message;
                LogHelper.WriteLog("压缩加密文件失败", ex);
                return false;
            }
        }
        #endregion
        #region 解压缩
        /// <param name="zipPath"></param>
        /// <param name="unZipPath"></param>
        /// <returns></returns>
        public static bool UnZipFile(string zipPath, string unZipPath)
        {
            FastZip uzip = new FastZip();
            // Existing files are overwritten without prompting. The empty filters extract every
            // entry, and the final true restores entry timestamps. Failures throw, so true is the
            // only value returned.
            uzip.ExtractZip(zipPath, unZipPath, FastZip.Overwrite.Always, null, "", "", true);
            return true;
        }
        #endregion
        #endregion

        #region 设置加密状态
        /// <summary>
        /// 设置文档属性内加密状态为“需要加密”
        /// </summary>
        /// <param name="isNeedEncrypt">true: 需要， false:不需要</param>
        public static void SetDocPropEncryptAttr(bool isNeedEncrypt)
        {
            try
            {
                string docPropPath = Path.Combine(Consts.BidEditPath, "DocProps.xml");
                if (!File.Exists(docPropPath))
                {
                    return;
                }
                var docprop = XmlSerializerHelper.DeserializerFromFile<DocProps>(docPropPath);
                if (docprop != null)
                {
                    // A request to set true when the flag is already true returns without
                    // rewriting the file. A request to set false always rewrites it.
                    if (isNeedEncrypt && docprop.IsNeedEncrypt)
                    {
                        return;
                    }
                    docprop.IsNeedEncrypt = isNeedEncrypt;
                }
                XmlSerializerHelper.SerializerToFile<DocProps>(docprop, docPropPath);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("设置文档需要加密失败", ex);
            }
        }
        /// <summary>
        /// 返回控制文档是否需要重新加密的变量
        /// </summary>
        public static bool IsAttrWantEncrypt()
        {
            try
            {
                string docPropPath = Path.Combine(Consts.BidEditPath, "DocProps.xml");
                // A missing, unreadable or empty DocProps file is treated as needing encryption.
                if (!File.Exists(docPropPath))
                {
                    return true;
                }
                var docprop = XmlSerializerHelper.DeserializerFromFile<DocProps>(docPropPath);
                if (docprop != null)
                {
                    return docprop.IsNeedEncrypt;
                }
                return true;
            }
            catch (Exception)
            {
                return true;
            }
        }

        /// <summary>
        /// 判断是否需要重新加密
        /// </summary>
        /// <param name="strEtb"></param>
        /// <returns></returns>
        public static bool HasNewFileToEncrypt(string strEtb)
        {
            string strFileList = Path.Combine(Consts.BidEditPath, BidFileXmlFileTreeName);
            if (!File.Exists(strFileList))
            {
                return true;
            }

            List<BidFileIndexItem> listTree = XmlSerializerHelper.DeserializerFromFile<List<BidFileIndexItem>>(strFileList, Consts.BidFileRootName);
            if (listTree == null || listTree.Count <= 0)
            {
                return true;
            }
            // strEtb is the encrypted output file. If it is missing, or the tree file is missing
            // or empty, re-encryption is always required.
            if (!File.Exists(strEtb))
            {
                return true;
            }

            FileInfo info = new FileInfo(strEtb);
            if (info == null)
            {
                return true;
            }
            // NewerFile reports through this shared static field, so it must be cleared before
            // every check.
            isHasNewerFile = false;
            NewerFile(listTree, info.LastWriteTime);
            return isHasNewerFile;
        }

        /// <summary>
        /// 判断是否有文件比加密时间要新
        /// </summary>
        /// <param name="listTree"></param>
        /// <param name="lastWriteTime"></param>
        private static void NewerFile(List<BidFileIndexItem> listTree, DateTime lastWriteTime)
        {
            try
            {
                foreach (var item in listTree)
                {
                    if (item.BidFileIndexItemList != null && item.BidFileIndexItemList.Count > 0)
                    {
                        NewerFile(item.BidFileIndexItemList, lastWriteTime);
                    }

                    // Any node whose FileModifyTime is later than the encrypted file's write time
                    // means the bid has changed since it was encrypted.
                    if (item.FileModifyTime.CompareTo(lastWriteTime) > 0)
                    {
                        isHasNewerFile = true;
                        // The break leaves only the current level. Outer levels keep scanning,
                        // which is harmless because the flag stays true.
                        break;
                    }
                }
            }
            catch (Exception exp)
            {
                // If the comparison fails, the result is treated as changed, so the bid is
                // re-encrypted rather than left stale.
                isHasNewerFile = true;
                LogHelper.WriteLog("在判断加密时判断是否有新的文件失败", exp);
            }
        }

        #endregion

        #region 添加附件
        /// <summary>
        /// 包含附件的树列表
        /// </summary>
        public static List<BidFileIndexItem> bidFileIndexItemListWithAttachmentListEnd { get; set; }

        /// <param name="fileId"></param>
        /// <returns></returns>
        public static BidFileIndexItem FindAttachmentItem(string fileId)
        {
            // bidAttach is never reset, so when nothing matches, this returns whatever the
            // previous call found (null only before the first match).
            ReciFindAttachmentItem(bidFileIndexItemListWithAttachmentListEnd, fileId);
            return bidAttach;
        }

        private static void ReciFindAttachmentItem(List<BidFileIndexItem> list, string fileId)
        {
            foreach (BidFileIndexItem item in list)
            {
                if (item.BidFileIndexItemList != null && item.BidFileIndexItemList.Count > 0)
                {
                    ReciFindAttachmentItem(item.BidFileIndexItemList, fileId);
                }

                // Children are visited before their parent and the last match wins, so a matching
                // descendant is overridden by a matching ancestor that comes later in the walk.
                if (item.FileId == fileId)
                {
                    bidAttach = item;
                }
            }
        }
        #endregion

        #region 获取文件唯一标识
        /// <summary>
        /// 获取文件唯一标识
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static string GetFileId(string filePath,string nodeName)
        {
            try
            {
                // FileMode.Open without a FileAccess asks for read/write access, so a read-only or
                // locked file fails here and falls through to the random id.
                using (FileStream fs = new FileStream(filePath, FileMode.Open))
                {
                    System.Security.Cryptography.MD5 md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
                    byte[] rawValue = md5.ComputeHash(fs);
                    StringBuilder valueBuilder = new StringBuilder();
                    for (int i = 0; i < rawValue.Length; i++)
                    {
                        valueBuilder.Append(rawValue[i].ToString("x2"));
                    }
                    // The id hashes the file's content hash together with nodeName. The same file
                    // placed under two different nodes therefore gets two different ids.
                    return StringCryptography.StringTo32MD5(valueBuilder.ToString() + nodeName);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("获取文件md5值失败！" + ex.Message);
                // The fallback is a new GUID in "N" form, which is 32 hex digits without hyphens.
                // It differs on every call, so the id of that file is not reproducible.
                return Guid.NewGuid().ToString("N");
            }
        }
        #endregion

        #region 标书数据列表及业务管理
        /// <returns></returns>
        public static List<BidFileIndexItem> BidFileList()
        {
            //附件数据的获取
            
            if (BidFileIndexItemList == null || BidFileIndexItemList.Count <= 0)
            {
                return null;
            }
            List<BidFileIndexItem> returnList = new List<BidFileIndexItem>();
            List<BidFileIndexItem> allAttachment = new List<BidFileIndexItem>();
            foreach (BidFileIndexItem item in BidFileIndexItemList)
            {
                allAttachment = new List<BidFileIndexItem>();
                // The roots are cloned so that the synthetic attachment group is added to the
                // copies, never to the live tree.
                BidFileIndexItem newItem = BidFileIndexItem.Clone<BidFileIndexItem>(item);
                returnList.Add(newItem);
                var attachment = item.GetAttachmentItems();
                attachment.ForEach(o =>
                {
                    BidFileIndexItem itemA = BidFileIndexItem.Clone<BidFileIndexItem>(o);
                    itemA.IsAttachmentFile = "true";
                    itemA.PageNumInGenerateFile = 0;//如果是附件文件，则没有附件集合，会直接用pdf名称作为目录名称
                    allAttachment.Add(itemA);
                });
                if (allAttachment != null && allAttachment.Count > 0)
                {
                    // The group node uses AttachmentListTypeName for both Name and Id.
                    // IsAttachmentRootNode depends on both matching.
                    BidFileIndexItem attactmentItem = new BidFileIndexItem();
                    attactmentItem.Name = Consts.AttachmentListTypeName;
                    attactmentItem.Id = Consts.AttachmentListTypeName;
                    attactmentItem.BidFileIndexItemList.AddRange(allAttachment);
                    newItem.BidFileIndexItemList.Add(attactmentItem);
                }
            }

            return returnList;
        }

        /// <summary>
        /// 判断当前权项是否为附件节点
        /// </summary>
        /// <param name="documentInfo">判断当前点击的权项是否为附件</param>
        /// <returns>返回true表示是附件节点，返回false表示不是</returns>
        public static bool IsAttachmentRootNode(BidFileIndexItem documentInfo)
        {
            try
            {
                // Both Name and Id must equal the attachment list name. Any exception, such as
                // from a null item, counts as not an attachment node.
                if (documentInfo.Name == (CData)Consts.AttachmentListTypeName
                                && documentInfo.Id == Consts.AttachmentListTypeName)
                {
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #region 按不需要放入标书节点加密列表返回数据
        /// <summary>
        /// 获取系统各种默认列表文件
        /// </summary>
        /// <param name="fileList"></param>
        /// <returns></returns>
        public static List<BidFileIndexItem> GetSystemFileList(List<BidFileIndexItem> fileList)
        {           
            AddBidFileIndexItem(fileList, "DocProps.xml", false, "system", "");
            AddBidFileIndexItem(fileList, "EvaluationFactors.xml", false, "system", "", true);
            AddBidFileIndexItem(fileList, "RespItem.xml", false, "system", "", true);
            AddBidFileIndexItem(fileList, Consts.SelfEvaluatesPath, true, "system", "", true);
            // The index file lives in the temp folder and is written by
            // EncryptBidFileIndexFileToTempPath, so that must run before this list is used.
            AddBidFileIndexItem(fileList, BidFileXmlFileName, false, "system", GetBidTempPath());
            AddBidFileIndexItem(fileList, "BidAppendix.xml", false, "system", "", true);
            AddBidFileIndexItem(fileList, "BidEnvelop.xml", false, "system", "");
            //如果需要加密签章前文件，需要从章节设置里面查找
            string [] arrayList = BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetImportFileNoCheckSignByChapterTypes().Split('|');
            foreach (string strItem in arrayList)
            {
                if (!string.IsNullOrEmpty(strItem))
                {
                    AddBidFileIndexItem(fileList, strItem + ".pdf", true, "system", "", true);
                }
            }
            return fileList;
        }

        /// <summary>
        /// 获取报价文件列表
        /// </summary>
        /// <param name="fileList"></param>
        public static void GetPriceFileList(List<BidFileIndexItem> fileList)
        {
            // StageType "00" never gets price files. Contains("03") covers every make type that
            // includes pricing, such as "03", "01,03" and "010203".
            if (Consts.StageType != "00" && Consts.ParamMakeType.Contains("03"))
            {
                AddBidFileIndexItem(fileList, "BidPrice.xml", true, "BidPriceSystem", "", true);
                //判断是否为多类别信息
                string bidPriceTableDetailIndex = Consts.BidEditPath + "//BidPriceTableDetailIndex.xml";
                // When the detail index exists, the price tables are multi-category and each
                // table's files are listed. Otherwise only the single multi-price grid file is
                // listed.
                if (File.Exists(bidPriceTableDetailIndex))
                {
                    AddBidFileIndexItem(fileList, "BidPriceTableDetailIndex.xml", false, "BidPriceSystem", "", true);
                    List<BidPriceTable> bidPriceTableDetailIndexList = XmlSerializerHelper.DeserializerFromFile<List<BidPriceTable>>(bidPriceTableDetailIndex, "BidPriceTableInfoList");
                    foreach (BidPriceTable item in bidPriceTableDetailIndexList)
                    {
                        // Type "02" tables never include sub-table total files. Other tables
                        // include them only when IsHaveTotalXml is set.
                        if (item.SubjectPriceTableType == "02")
                        {
                            AddBidFileIndexItem(fileList, item.DetailFileName, true, "BidPriceSystem", "", true);
                            AddBidFileIndexItem(fileList, item.TotalFileName, true, "BidPriceSystem", "", true);
                            foreach (var subItem in item.SubBidPriceTableList)
                            {
                                AddBidFileIndexItem(fileList, subItem.DetailFileName, true, "BidPriceSystem", "", true);
                            }
                        }
                        else
                        {
                            AddBidFileIndexItem(fileList, item.DetailFileName, true, "BidPriceSystem", "", true);
                            AddBidFileIndexItem(fileList, item.TotalFileName, true, "BidPriceSystem", "", true);
                            foreach (var subItem in item.SubBidPriceTableList)
                            {
                                AddBidFileIndexItem(fileList, subItem.DetailFileName, true, "BidPriceSystem", "", true);

                                if (subItem.IsHaveTotalXml)
                                {
                                    AddBidFileIndexItem(fileList, subItem.TotalFileName, true, "BidPriceSystem", "", true);
                                }

                            }
                        }
                    }
                }
                else
                {
                    AddBidFileIndexItem(fileList, Consts.BidPriceTableItemInfo.MulPriceGridXMLFileName, true, "BidPriceSystem", "", true);
                }
            }

        }

        #endregion
        #endregion

        #region 设置文件是否是最新版本
        /// <summary>
        /// 设置文件是否是最新版本
        /// </summary>
        /// <param name="selectFile"></param>
        public static void SetItemModifyTime(BidFileIndexItem selectFile)
        {
            bool find = false;
            // Only roots and their direct children are searched. For each root, its children are
            // checked before the root itself, and deeper nodes are never stamped.
            foreach (BidFileIndexItem root in BidFileIndexItemList)
            {
                if (root.BidFileIndexItemList != null && root.BidFileIndexItemList.Count > 0)
                {
                    foreach (BidFileIndexItem item in root.BidFileIndexItemList)
                    {
                        if (item.FileId == selectFile.FileId)
                        {
                            item.FileModifyTime = DateTime.Now;
                            find = true;
                            break;
                        }
                    }

                }
                if (find)
                {
                    break;
                }
                else
                {
                    if (root.FileId == selectFile.FileId)
                    {
                        root.FileModifyTime = DateTime.Now;
                        find = true;
                        break;
                    }
                }
            }

            // The tree file is rewritten only when a node was actually stamped.
            if (find)//找到后保存一下文件
            {
                SaveBidFileIndexItemTreeList();
            }
        }
        #endregion

        /// <summary>
        /// 删除剩余工作对应的响应点
        /// </summary>
        /// <param name="id"></param>
        /// <param name="childRespItemPath"></param>
        public static void DelChildRespItem(string id, string childRespItemPath)
        {
            string path = Path.Combine(Consts.BidEditPath, childRespItemPath);
            if (File.Exists(path))
            {
                List<RespItemInfo> list = XmlSerializerHelper.DeserializerFromFile<List<RespItemInfo>>(path, "respItems");
                if (list != null && list.Count > 0)
                {
                    // If no item has this id, Remove is given null and the list is unchanged. The
                    // file is still rewritten.
                    list.Remove(list.Find(x => x.Id == id));
                    XmlSerializerHelper.SerializerToFile<List<RespItemInfo>>(list, "respItems", path);
                }
            }
        }
        /// <summary>
        /// 删除剩余工作对应的指标响应点
        /// </summary>
        /// <param name="fcode"></param>
        /// <param name="rid"></param>
        public static void DelEvalRespItem(string fcode, string rid)
        {
            string path = Path.Combine(Consts.BidEditPath, "EvaluationFactorsEQCompositeFileName.xml");
            if (File.Exists(path))
            {
                List<EvaluationFactors.Factor> list = XmlSerializerHelper.DeserializerFromFile<List<EvaluationFactors.Factor>>(path);
                if (list != null && list.Count > 0)
                {
                    bool find = false;
                    EvaluationFactors.Factor factor = null;
                    foreach (EvaluationFactors.Factor item in list)
                    {
                        // A factor without a Code is matched by its Id.
                        string code = string.IsNullOrEmpty(item.Code) ? item.Id : item.Code;
                        if (code == fcode)
                        {
                            // Every factor with this code loses the response item, but only the
                            // last such factor is dropped when it becomes empty.
                            if (item.RespItemsList != null && item.RespItemsList.Count > 0)
                            {
                                find = true;
                                factor = item;
                                item.RespItemsList.Remove(item.RespItemsList.Find(x => x.Id == rid));
                            }
                        }
                    }
                    if (find)
                    {
                        if (factor != null)
                        {
                            if (factor.RespItemsList == null || factor.RespItemsList.Count <= 0)
                            {
                                list.Remove(factor);
                            }
                        }
                    }
                    // The file is rewritten even when nothing matched.
                    XmlSerializerHelper.SerializerToFile<List<EvaluationFactors.Factor>>(list, path);
                }
            }
        }

        /// <summary>
        /// 删除标书结构节点
        /// </summary>
        public static void DelBidStructNode()
        {
            BidFileIndexItem parentRoot = null;

            foreach (BidFileIndexItem root in BidFileIndexItemList)
            {
                foreach (BidFileIndexItem item in root.BidFileIndexItemList)
                {
                    // The node is found by its display name among the roots' direct children, and
                    // only the first one is removed. Only the in-memory list changes here.
                    if (item.Name.Value == ("标书结构"))
                    {
                        parentRoot = item;
                        break;
                    }
                }
                if (parentRoot != null)
                {
                    root.BidFileIndexItemList.Remove(parentRoot);
                    break;
                }
            }
        }
        #region 删除根节点下的PDF文件
        /// <summary>
        /// 删除根节点下的PDF文件
        /// </summary>
        /// <param name="bidFileIndexItem"></param>
        public static void DeleteRootNodePDF(BidFileIndexItem bidFileIndexItem)
        {
            // The root is found through the same type mapping used when adding items and must be
            // flagged IsRootNode.
            BidFileIndexItem bfIndexItem = BidFileIndexItemList.Find(x => x.Type == ChangeBidFileIndexItemType(bidFileIndexItem.Type) && x.IsRootNode);

            if (bfIndexItem != null)
            {
                string filePath = Path.Combine(Consts.BidEditPath, bfIndexItem.FileId + ".pdf");
                try
                {
                    if (File.Exists(filePath))
                    {
                        File.Delete(filePath);
                    }
                    bfIndexItem.FileId = "";
                    bfIndexItem.PdfFileName = "";
                }
                catch
                {
                    // The link is cleared even if deletion fails, so the tree never points at the
                    // PDF again. Only the in-memory item changes here.
                    bfIndexItem.FileId = "";
                    bfIndexItem.PdfFileName = "";
                }
            }
        }
        #endregion
        #region 删除指标响应点文件
        /// <param name="originalFileId"></param>
        /// <param name="id">响应点ID</param>
        public static void DelRespItemOnThisNodeFactorFile(string originalFileId, string id)
        {
            if (string.IsNullOrEmpty(originalFileId))
            {
                return;
            }
            if (string.IsNullOrEmpty(id))
            {
                return;
            }
            string path = Path.Combine(Consts.BidEditPath, "EvaluationFactors" + originalFileId + ".xml");
            if (File.Exists(path))
            {
                List<EvaluationFactors.Factor> list = XmlSerializerHelper.DeserializerFromFile<List<EvaluationFactors.Factor>>(path);
                if (list != null && list.Count > 0)
                {
                    bool find = false;
                    EvaluationFactors.Factor factor = null;
                    foreach (EvaluationFactors.Factor item in list)
                    {
                        if (item.RespItemsList != null && item.RespItemsList.Count > 0)
                        {
                            // Only the first response item with this id, across all factors, is
                            // removed.
                            for (int i = 0; i < item.RespItemsList.Count; i++)
                            {
                                if (item.RespItemsList[i].Id == id)
                                {
                                    factor = item;
                                    item.RespItemsList.Remove(item.RespItemsList[i]);
                                    find = true;
                                    break;
                                }
                            }
                            if (find)
                            {
                                break;
                            }
                        }
                    }

                    if (find)
                    {
                        //如果删除了响应点后，因子下已经没有响应点了，则因子也该删除
                        if (factor != null)
                        {
                            if (factor.RespItemsList == null || factor.RespItemsList.Count <= 0)
                            {
                                list.Remove(factor);
                            }
                        }
                        // This file is rewritten only when an item was removed.
                        XmlSerializerHelper.SerializerToFile<List<EvaluationFactors.Factor>>(list, path);
                    }
                }
            }

        }
        #endregion
        #region 标书制作修改响应点显示名称时，修改指标文件里面对应的响应点名称
        /// <param name="respFileName"></param>
        /// <param name="newName"></param>
        /// <param name="id"></param>
        public static void ModifyRespItemName(string respFileName, string newName, string id)
        {
            try
            {
                string path = Path.Combine(Consts.BidEditPath, "EvaluationFactors" + respFileName + ".xml");
                if (File.Exists(path))
                {
                    List<EvaluationFactors.Factor> list = XmlSerializerHelper.DeserializerFromFile<List<EvaluationFactors.Factor>>(path);
                    foreach (EvaluationFactors.Factor factor in list)
                    {
                        bool find = false;
                        if (factor.RespItemsList != null && factor.RespItemsList.Count > 0)
                        {
                            foreach (RespItemInfo info in factor.RespItemsList)
                            {
                                // Only the first matching response item is renamed. The file is
                                // rewritten whenever it exists.
                                if (!string.IsNullOrEmpty(info.Id) && info.Id == id)
                                {
                                    info.Name = newName;
                                    find = true;
                                    break;
                                }
                            }
                        }
                        if (find)
                        {
                            break;
                        }
                    }
                    XmlSerializerHelper.SerializerToFile<List<EvaluationFactors.Factor>>(list, path);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("在指标界面修改响应点名称后修改标书制作界面对应响应点名称失败", ex);
            }
        }
        #endregion

        /// <summary>
        /// 重新加载BidFileIndexItemList
        /// </summary>
        public static void ReBindList()
        {
            // This replaces the in-memory tree with the saved tree file, discarding unsaved
            // changes.
            BidFileIndexItemList = XmlSerializerHelper.DeserializerFromFile<List<BidFileIndexItem>>(Path.Combine(Consts.BidEditPath, BidFileXmlFileTreeName), BidFileRootName);
        }

        public static int GetFactorLeftControlWidth(string key)
        {
            if (!hasFormSizeConfigFile || xml==null) return 0;
            string value = string.Empty;
            // The key is placed inside a quoted XPath literal, so it must not contain a single
            // quote. A non-numeric value makes Convert.ToInt32 throw.
            var node = xml.SelectSingleNode($"/configuration/add[@key='{key}']");
            if (node != null)
            {
                value = node.Attributes["value"].Value;
            }

            return string.IsNullOrEmpty(value) ? 0 : Convert.ToInt32(value);
        }

        public static void SetAppSettingsKeyValue(string key,string val)
        {
            if (!hasFormSizeConfigFile || xml == null) return;
            var node = xml.SelectSingleNode($"/configuration/add[@key='{key}']");
            // Only keys already present are updated; unknown keys are ignored. Each change saves
            // the whole document back to the config file.
            if (node != null)
            {
                node.Attributes["value"].Value = val;
                string currentDir = Application.StartupPath + "\\Config";
                string configFilePath = Path.Combine(currentDir, "FormAutoSizeConfig.xml");
                xml.Save(configFilePath);
            }
        }

        #region 导出数据
        public static bool ExportFiles(string fileDirectory, bool isIncludeAllDataItem = false)
        {
            Comm.Library.Zip.ZipFile zipFile = new Comm.Library.Zip.ZipFile();
            // Removing the handler before adding it keeps it from being attached twice.
            zipFile.GetZipFileProgressEvent -= zipFile_GetZipFileProgressEvent;
            zipFile.GetZipFileProgressEvent += zipFile_GetZipFileProgressEvent;
            string bidName = Directory.GetParent(Consts.BidEditPath).FullName;
            string allDataItemInfo = Path.Combine(bidName, Consts.ALLDataItemInfoXMLName);
            if (File.Exists(allDataItemInfo))
            {
                // The data item info sits one folder above the edit folder. It is copied in so the
                // archive of the edit folder includes it.
                File.Copy(allDataItemInfo, Path.Combine(Consts.BidEditPath, Consts.ALLDataItemInfoXMLName), true);
            }
            return Comm.Library.Zip.ZipFile.ZipFileDirectory(Consts.BidEditPath, fileDirectory);

        }

        private static void zipFile_GetZipFileProgressEvent(int CurrentZipFileLength, long length)
        {
            // The progress message shows the two numbers on separate lines.
            WELRITEC.FormBase.Common.LoadHelper.ShowMsg(showMsg => showMsg.Message = (CurrentZipFileLength.ToString() + System.Environment.NewLine + length.ToString()));
        }

        #endregion
        #region 检查文件总大小是否大于规定值
        public static bool CheckTotalFilesIsExceedLimit(FileInfo fInfo, out int totalSizeLimit,double fileSize=0)
        {
            int sizeLimit = BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetTotalFileSizeLimit();
            // -1 means no limit was configured, and 1024 MB is used instead.
            if(sizeLimit==-1)
            {
                sizeLimit = 1024; //默认1024MB
            }
            double totalSize = 0;
            // Only the direct children of each root are counted. Root nodes themselves and deeper
            // levels add nothing to the total.
            foreach (BidFileIndexItem item in BidFileIndexItemList)
            {
                if (item.BidFileIndexItemList != null && item.BidFileIndexItemList.Count > 0)
                {
                    foreach (BidFileIndexItem st in item.BidFileIndexItemList)
                    {
            
                        totalSize += st.FileSize;// 单位 B
                    }
                }
            }
            // A non-zero fileSize is the size of a file being replaced, so its old size is taken
            // out before the new one is added. For example, 500 MB listed, replacing a 20 MB file
            // with a 30 MB one, gives 510 MB.
            if (!(fileSize==0))
            {
                totalSize = totalSize - fileSize;
            }
            totalSize += fInfo.Length;
            totalSizeLimit = sizeLimit;
            // The limit is in megabytes and the total in bytes. The 1024L makes the multiplication
            // use long, so large limits do not overflow int: 1024 MB gives 1,073,741,824 bytes,
            // while 3000 MB would already exceed int.MaxValue.
            return ((sizeLimit * 1024L * 1024) < totalSize);
        }
        #endregion

        #region 获取文件中的总页数
        public static int GetPageCount(string filePath)
        {
            return AsposeHelper.GetPageCount(filePath);
        }
        #endregion

        #region b.根据章节ID查询标书文件对象
        /// <summary>
        /// 根据章节ID查询标书文件对象,递归查询
        /// </summary>
        /// <param name="bidFileIndexList"></param>
        /// <param name="relChapterType"></param>
        /// <returns></returns>
        public static BidFileIndexItem GetBidFileIndexByRelChapterType(List<BidFileIndexItem> bidFileIndexList, string relChapterType)
        {
            BidFileIndexItem indexItem = null;
            if (bidFileIndexList?.Count > 0)
            {
                // The whole level is checked before any child list is searched. Every ChapterType
                // in the searched lists must be non-null, or Equals throws.
                indexItem = bidFileIndexList.Find(o => o.ChapterType.Equals(relChapterType));
                if (indexItem == null)
                {
                    foreach (var o in bidFileIndexList)
                    {
                        if (o.BidFileIndexItemList?.Count > 0)
                        {
                            indexItem = GetBidFileIndexByRelChapterType(o.BidFileIndexItemList, relChapterType);
                            if (indexItem != null)
                            {
                                return indexItem;
                            }
                        }
                    }
                }
                else
                {
                    return indexItem;
                }
            }
            return indexItem;
        }
        #endregion

    }
}
