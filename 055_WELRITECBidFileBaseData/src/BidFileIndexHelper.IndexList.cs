/*
 * Keeps the bid document's file tree in static lists and moves it between memory and XML files in
 * Consts.BidEditPath. Root nodes (one per bid section) hold child file items; the tree is saved to
 * BidFileIndexTree.xml, and the flat root-and-attachment list is saved to BidFileIndex.xml. For
 * packaging, GetBidFileList flattens the tree, GetBidFileRootAndAttachmentList and
 * GetSystemFileList add supporting data files, EncryptFileList encrypts each marked file through a
 * CA helper and records its keys and hashes in the bid envelope, and ZipBidFileList packs the
 * encrypted results. Other helpers edit the response item and evaluation factor XML files, and the
 * static constructor loads an optional form size config that the width helpers read and update.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml; 
using Comm.Library.XML;
using System.Windows.Forms;
using Comm.Library;
using WELRITEC.FrmMessageBox;
using Comm.Library.Log;
using WELRITEC.AppFrame;
using WELRITEC.BaseModel;
using System.Text; 
using CA.Helper;
using System.Linq;
using Comm.Library.Zip;
using Comm.Library.SystemUtils;
using Comm.Library.Security;
using WELRITEC.BidFileBaseData.Controller; 
using WELRITEC.BaseLibrary;
using WELRITEC.BidFileBaseData.Common;
using ICSharpCode.SharpZipLib.Zip;
using WELRITEC.BidFileBaseData.Helper;
using Comm.Library.AsposeHelper;
using WELRITEC.BidFileBaseData.View.Control;
using WELRITEC.PluginHelper;
using WELRITEC.EvaluationFactorsModels;
using RespItemInfo = WELRITEC.EvaluationFactorsModels.RespItemInfo;
using LogHelper = Comm.Library.Log.LogHelper;
using Application = System.Windows.Forms.Application;
using FileUtil = WELRITEC.BaseLibrary.FileUtil;
using WELRITEC.BaseModel.EvaluationFactors;
using WELRITEC.PriceModels;

namespace WELRITEC.BidFileBaseData
{
    /// <summary>
    /// BidFileIndexHelper.
    /// </summary>
    public static partial class BidFileIndexHelper
    {
        

        /// <summary>
        /// Set to true by FormSizeConfig only when the form size config file exists at startup;
        /// while it is false, GetFactorLeftControlWidth returns 0 and SetAppSettingsKeyValue
        /// returns without writing.
        /// </summary>
        private static bool hasFormSizeConfigFile=false;
        /// <summary>
        /// Called by IsThreadFinish when the shared countdown reaches zero; if nobody has assigned
        /// a handler, nothing is shown.
        /// </summary>
        public static ShowFrmHandle ShowFrm = null;
        private static List<string> canGenerateFileList = null;
        private static List<BidFileIndexItem> attachmentFileList = null;
        /// <summary>
        /// 标书文件信息列表的XML文件名称.
        /// </summary>
        public const string BidFileXmlFileName = "BidFileIndex.xml";
        /// <summary>
        /// 树节点的XML文件名.
        /// </summary>
        public const string BidFileXmlFileTreeName = "BidFileIndexTree.xml";
        /// <summary>
        /// XML根节点.
        /// </summary>
        public const string BidFileRootName = "bidFileItemList";
        /// <summary>
        /// "商务"
        /// </summary>
        public const string BusinessName = "Business";
        /// <summary>
        /// 小挂接列表.
        /// </summary>
        public static List<BidFileIndexItem> BidFileIndexItemList = null;
        
        /// <summary>
        /// 企业的ID.
        /// </summary>
        private static string enterpriseId = string.Empty;
        /// <summary>
        /// 文件列表修改后需要重新加载的列表.
        /// </summary>
        public static List<string> WantInitAfterFileListChangeList = new List<string>();

        /// <summary>
        /// Close file while in use .
        /// </summary>
        public static CloseFileWhileInUse closeFile = null;
        private static List<BidFileIndexItem> listAll = new List<BidFileIndexItem>();
        /// <summary>
        /// Shared result slot written by FindBidFileIndexItem and by the string overload of
        /// RecursionFileId; because it is static, each call overwrites the value left by the
        /// previous one.
        /// </summary>
        private static BidFileIndexItem biFileId = null;
        public static bool HasSignature = false;
        /// <summary>
        /// Cached CA helper built lazily by CAHelperInstance; later reads reinitialize this same
        /// instance with whichever CA id is currently selected.
        /// </summary>
        private static CA.Helper.CAHelper _caHelper = null;
        /// <summary>
        /// Result flag for the NewerFile recursion; HasNewFileToEncrypt sets it to false before the
        /// walk and returns whatever value the walk leaves behind.
        /// </summary>
        private static bool isHasNewerFile = false;
        /// <summary>
        /// Result slot for FindAttachmentItem and its recursive helper.
        /// </summary>
        private static BidFileIndexItem bidAttach = null;
        public static List<BidFileIndexItem> WantToSaveList = null;
        /// <summary>
        /// Parsed form size config, kept in memory so SetAppSettingsKeyValue can edit a node and
        /// save the whole document back to the same path.
        /// </summary>
        private static XmlDocument xml = null;
        /// <summary>
        /// IsThreadFinish never resets this value, so once it has dropped below zero, later calls
        /// do not fire ShowFrm until some caller sets it back.
        /// </summary>
        public static int count = 3;
        public static bool ChangeSignature = false;

        /// <summary>
        /// Runs once, before the first use of any static member, so callers can Add to these lists
        /// without null checks. If the config XML fails to load, the exception escapes the static
        /// constructor and the type fails to initialize (a TypeInitializationException).
        /// </summary>
        static BidFileIndexHelper()
        {   
            RootItemAndAttachmentItemList = new List<BidFileIndexItem>();
            BidFileIndexItemList = new List<BidFileIndexItem>();
            WantInitAfterFileListChangeList = new List<string>();
            WantToSaveList = new List<BidFileIndexItem>();
            // Loads the optional form size config last, after the lists exist.
            FormSizeConfig();
        }

        private static void FormSizeConfig()
        {
            // Builds <startup folder>\Config\FormAutoSizeConfig.xml; SetAppSettingsKeyValue
            // rebuilds the same path to save its edits.
            string configPath = Path.Combine(Application.StartupPath + "\\Config", "FormAutoSizeConfig.xml");
            if (File.Exists(configPath))
            {
                hasFormSizeConfigFile = true;
                xml = new XmlDocument();
                // The document stays loaded for the life of the process, so edits made to the file
                // on disk after startup are not seen here.
                xml.Load(configPath);
            }
        }

        /// <summary>
        /// 设置整个树的列表数据.
        /// </summary>
        /// <param name="list">The list.</param>
        public static void SetBidFileIndexTreeList(List<BidFileIndexItem> list)
        {
            LogHelper.WriteLog("SetBidFileIndexTreeList——Start");
            // Stores the caller's list reference itself, not a copy, so later changes the caller
            // makes to that list also change the in-memory tree.
            BidFileIndexItemList = list;
            string fileName = Path.Combine(Consts.BidEditPath, BidFileXmlFileTreeName);
            // Writes the new tree to disk at once, so the file matches memory right after the
            // swap.
            XmlSerializerHelper.SerializerToFile<List<BidFileIndexItem>>(BidFileIndexItemList, BidFileRootName, fileName);
            LogHelper.WriteLog("SetBidFileIndexTreeList——Start");
        }

        /// <summary>
        /// 添加节点列表到标根节点列表.
        /// </summary>
        /// <param name="list">The list.</param>
        public static void AddBTItemToList(List<BidFileIndexItem> list)
        {
            // New root nodes are appended first, so the distribution loop below also reaches them;
            // a fileItem is added to every root whose Type equals its normalized type, which can
            // be more than one root if several roots share a Type.
            AddNotSeparateBTRootItem();
            foreach (BidFileIndexItem rootItem in BidFileIndexItemList)
            {
                foreach (BidFileIndexItem fileItem in list)
                {
                    // Compares the normalized item type with the root type. For example, with
                    // ParamMakeType "01", an item of type "BusinessAttachment" normalizes to
                    // "Business" and joins only roots whose Type is "Business".
                    if (ChangeBidFileIndexItemType(fileItem.Type) == rootItem.Type)
                    {
                        rootItem.BidFileIndexItemList.Add(fileItem); 
                    }
                }
            }
            string fileName = Path.Combine(Consts.BidEditPath, BidFileXmlFileTreeName);
            // Saves the whole tree, including the newly added roots and their children, to
            // BidFileIndexTree.xml.
            XmlSerializerHelper.SerializerToFile<List<BidFileIndexItem>>(BidFileIndexItemList, BidFileRootName, fileName);
        }

        /// <summary>
        /// Appends up to three root nodes to BidFileIndexItemList, each with a new GUID in "N"
        /// format (32 hex digits, no hyphens), an empty FileName and IsRootNode set. Nothing checks
        /// for existing roots, so calling it twice adds a second set.
        /// </summary>
        private static void AddNotSeparateBTRootItem()
        {
            LogHelper.WriteLog("AddBTItemToList——Start");
            BidFileIndexItem rootItem = new BidFileIndexItem();
            rootItem.Id = Guid.NewGuid().ToString("N");
            rootItem.Name = (CData)Consts.BTName;
            rootItem.Type = "BusinessTechnology";
            rootItem.FileName = new CData("");
            rootItem.IsRootNode = true;
            // The BusinessTechnology root is added every time; the two below depend on
            // configuration.
            BidFileIndexItemList.Add(rootItem);       

            //BidPrice
            if (Consts.HasBidPrice)
            {
                BidFileIndexItem rootItemP = new BidFileIndexItem();
                rootItemP.Id = Guid.NewGuid().ToString("N");
                rootItemP.Name = (CData)Consts.EconomyName;
                rootItemP.Type = "BidPrice";
                rootItemP.FileName = new CData("");
                rootItemP.IsRootNode = true;
                rootItemP.IsSelectFillItem = true;
                BidFileIndexItemList.Add(rootItemP);   
            }
            //Bill
            if (!string.IsNullOrEmpty(Consts.HasBill) && Consts.HasBill.ToLower() == "01")
            {
                BidFileIndexItem rootItemB = new BidFileIndexItem();
                rootItemB.Id = Guid.NewGuid().ToString("N");
                rootItemB.Name = (CData)Consts.BillName;
                rootItemB.Type = "Bill";
                rootItemB.FileName = new CData("");
                rootItemB.IsRootNode = true;
                rootItemB.IsSelectFillItem = true;
                BidFileIndexItemList.Add(rootItemB);
            } 
           LogHelper.WriteLog("AddBTItemToList——End");
        }

        /// <summary>
        /// Changes the type of the bid file index item.
        /// </summary>
        /// <param name="attachmentType">Type of the attachment.</param>
        /// <returns></returns>
        public static string ChangeBidFileIndexItemType(string attachmentType)
        {
            // Maps an item type to the root type it belongs under, depending on
            // Consts.ParamMakeType; anything not matched comes back unchanged. For example, with
            // ParamMakeType "03", "BillAttachment" becomes "BidPrice", but with ParamMakeType
            // "01", "TechnologyAttachment" is returned as is.
            string newType = attachmentType;
            if (Consts.ParamMakeType == "01" && (attachmentType == "BusinessAttachment" || attachmentType == BusinessName))
            {
                newType = BusinessName;
            }
            else if (Consts.ParamMakeType == "02" && (attachmentType == "TechnologyAttachment" || attachmentType == "Technology"))
            {
                newType = "Technology";
            }else if(Consts.ParamMakeType == "03" && (attachmentType == "BidPriceAttachment" || attachmentType == "BidPrice" || attachmentType == "Bill" || attachmentType == "BillAttachment"))
            {
                newType = "BidPrice";
            }
            else if (Consts.ParamMakeType == "01,02" || Consts.ParamMakeType == "01,02,03")
            {
                if (attachmentType == "BusinessAttachment" || attachmentType == BusinessName)
                {
                    newType = BusinessName;
                }
                if (attachmentType == "TechnologyAttachment" || attachmentType == "Technology")
                {
                    newType = "Technology";
                }
                if (attachmentType == "BidPriceAttachment" || attachmentType == "BidPrice" || attachmentType == "Bill" || attachmentType == "BillAttachment")
                {
                    newType = "BidPrice";
                }
            }
            return newType;
        }

        /// <summary>
        /// 获取Type的类型.
        /// </summary>
        /// <param name="bidFileIndexItemType">The type.</param>
        /// <returns></returns>
        public static string GetBidFileIndexItemSystemType(string bidFileIndexItemType)
        {
            // Unknown types, including null, "Bill" and any attachment type, fall back to
            // "system". For example, "Technology" gives "TechnologySystem".
            string systemType = "system";
            if (bidFileIndexItemType == BusinessName) //商务标
            {
                systemType = "BusinessSystem";
            }
            else if (bidFileIndexItemType == "Technology") //技术标
            {
                systemType = "TechnologySystem";
            }
            else if (bidFileIndexItemType == "BidPrice") //报价标
            {
                systemType = "BidPriceSystem";
            }
            else if (bidFileIndexItemType == "BusinessTechnology")//商技标
            {
                systemType = "BusinessTechnologySystem";
            }
            else if (bidFileIndexItemType == "BusinessTechnologyPrice")
            {
                systemType = "BusinessTechnologyPriceSystem";
            }
            return systemType;
        }

        /// <summary>
        /// 把小挂接树的列表保存到根节点树里.
        /// </summary>
        /// <returns></returns>
        public static bool SaveBidFileIndexItemList()
        {
            // Creates the tree file if it is missing, then serializes the in-memory tree over it.
            // On failure it logs and throws a wrapped exception, so the reload list below is reset
            // only after a successful write.
            bool result = false;
            try
            {
                //保存到文件.
                string fileName = Path.Combine(Consts.BidEditPath,BidFileXmlFileTreeName);
                if (!File.Exists(fileName))
                {
                    // The stream from File.Create is disposed at once, so the new empty file is
                    // not held open when the serializer writes to it.
                    using(File.Create(fileName))
                    {
                    }
                }

                XmlSerializerHelper.SerializerToFile<List<BidFileIndexItem>>(BidFileIndexItemList, BidFileRootName, fileName);
                result = true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("保存失败！", ex);
                throw new Exception("保存失败！", ex);
            }
            // Marks the three named consumers for reinitialization after the file list changes;
            // SetFileListIsChange sets the same three names.
            WantInitAfterFileListChangeList.Clear();
            WantInitAfterFileListChangeList.AddRange(new string[] { "FrmFactorMain", "FrmSignatureMain", "Export" });
           return result;
        }

        /// <summary>
        /// 保存树结构列表.
        /// </summary>
        public static void SaveBidFileIndexItemTreeList()
        {
            // Writes the same tree file as SaveBidFileIndexItemList, but only logs failures and
            // leaves WantInitAfterFileListChangeList untouched; SetItemModifyTime uses it after
            // stamping a modify time.
            try
            {
                string fileName = Path.Combine(Consts.BidEditPath, BidFileXmlFileTreeName);
                if (!File.Exists(fileName))
                {
                    using (File.Create(fileName))
                    {
                    }
                }
                XmlSerializerHelper.SerializerToFile<List<BidFileIndexItem>>(BidFileIndexItemList, BidFileRootName, fileName);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("合成PDF后保存树列表失败！", ex);
            }
        }

        /// <summary>
        /// 合成PDF之后要保存的结构.
        /// </summary>
        /// <returns></returns>
        public static bool SaveBidComposeFileIndexItemList()
        {
            // Writes RootItemAndAttachmentItemList, not the tree, to BidFileIndex.xml. There is no
            // create step before the write, and failures are logged and rethrown wrapped.
            bool result = false;
            try
            {
                string fileName = Path.Combine(Consts.BidEditPath, BidFileXmlFileName);
                XmlSerializerHelper.SerializerToFile<List<BidFileIndexItem>>(RootItemAndAttachmentItemList, BidFileRootName, fileName);
                result = true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("保存根节点列表文件失败！", ex);
                throw new Exception("保存根节点列表文件失败！", ex);
            }
            return result;
        }

        /// <summary>
        /// 保存在加密时的投标文件根节点列表文件.
        /// </summary>
        /// <param name="listAll">The list all.</param>
        /// <returns></returns>
        public static bool SaveBidEncryptFileIndexList(List<BidFileIndexItem> listAll)
        {
            // Writes the caller's list to BidFileIndex.xml; the parameter hides the static listAll
            // field of the same name. Failures are logged and rethrown wrapped.
            bool result = false;
            try
            {
                string fileName = Path.Combine(Consts.BidEditPath, BidFileXmlFileName);
                if (!File.Exists(fileName))
                {
                    using (File.Create(fileName))
                    {
                    }
                }
                XmlSerializerHelper.SerializerToFile<List<BidFileIndexItem>>(listAll, BidFileRootName, fileName);
                result = true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("保存根节点列表文件失败！", ex);
                throw new Exception("保存根节点列表文件失败！", ex);
            }
            return result;
        }

        /// <summary>
        /// 删除根节点（以及它下面的挂接子节点）.
        /// </summary>
        /// <param name="listAll">The list all.</param>
        public static void DeleteRootNode(List<BidFileIndexItem> listAll)
        {
            // For each root in the in-memory tree, removes the first entry in listAll whose Id
            // equals that root's Id. Entries for children that carry their own Ids are left in
            // listAll, and if a root appears twice only one copy is removed.
            int i = 0;
            for (; i < BidFileIndexItemList.Count; i++)
            {
                int pos = listAll.FindIndex(x => x.Id == BidFileIndexItemList[i].Id);
                if (pos >= 0)
                {
                    listAll.RemoveAt(pos);
                }
            }
        }

        
        /// <summary>
        /// 删除选中节点.
        /// </summary>
        /// <param name="bidFileIndexItem">The bid file index item.</param>
        public static void DeleBidFileIndexItem(BidFileIndexItem bidFileIndexItem)
        {
            try
            {
                // A null item is ignored without logging.
                if (bidFileIndexItem == null)
                {
                    return;
                }
                try
                {
                    // Excel items (".xls" or ".xlsx", matched case-insensitively) are also removed
                    // from the compose list by FileId. The inner catch swallows errors here, such
                    // as a null FileName, so the tree removal below still runs.
                    if (bidFileIndexItem.FileName.Value.ToLower().EndsWith(".xls") || bidFileIndexItem.FileName.Value.ToLower().EndsWith(".xlsx"))
	                    {        
                            // Find returns null when there is no match, and Remove(null) then does
                            // nothing; only the first entry with that FileId is removed.
                            RootItemAndAttachmentItemList.Remove(RootItemAndAttachmentItemList.Find(x => x.FileId == bidFileIndexItem.FileId));
	                    }
                    // Deletes <FileId>.pdf from the edit directory, if it exists.
                    DelFileInBidEditPath(bidFileIndexItem.FileId);
                }
                catch (Exception)
                {
                }
                

                // Removes the item from the in-memory tree only; nothing is saved here.
                RecursionFileId(BidFileIndexItemList, bidFileIndexItem);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("删除节点失败！", ex);
                throw new Exception("删除节点失败！", ex);
            }
        }

        /// <summary>
        /// Dels the file in bid edit path.
        /// </summary>
        /// <param name="fileId">The file id.</param>
        private static void DelFileInBidEditPath(string fileId)
        {
            // A null or empty id does nothing; otherwise only the .pdf named after the id is
            // deleted, and any other file belonging to the item stays.
            if (!string.IsNullOrEmpty(fileId))
            {
                string file = Path.Combine(Consts.BidEditPath, fileId + ".pdf");
                if (File.Exists(file))
                {
                    File.Delete(file);
                }
            }
        }

        /// <summary>
        /// Recursions the file id.
        /// </summary>
        /// <param name="list">The list.</param>
        /// <param name="bidFileIndexItem">The bid file index item.</param>
        public static void RecursionFileId(List<BidFileIndexItem> list, BidFileIndexItem bidFileIndexItem)
        {
            // Depth-first search by FileId that descends only into non-matching items. At each
            // level it removes the first match and returns from that level only, so the caller's
            // loop goes on, and matches in later sibling branches can be removed too, at most one
            // per list. A null FileId on the target matches items whose FileId is null.
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].FileId != bidFileIndexItem.FileId)
                {
                    if (list[i].BidFileIndexItemList.Count > 0)//判断其子节点是否为空  
                    {
                        RecursionFileId(list[i].BidFileIndexItemList, bidFileIndexItem);
                    }
                }
                else
                {
                    // Find returns list[i] here, because every earlier entry failed the FileId
                    // test, so this has the effect of RemoveAt(i); returning right away avoids
                    // continuing with indexes that have shifted.
                    list.Remove(list.Find(x => x.FileId == bidFileIndexItem.FileId));
                    return;
                }
            }
        }

        /// <summary>
        /// 添加节点到列表中.
        /// </summary>
        /// <param name="bidFileIndexItem">The bid file index item.</param>
        public static void AddBidFileIndexItem(BidFileIndexItem bidFileIndexItem)
        {
            // Attaches the item under the first root whose Type equals its normalized type and
            // sets PId to that root's Id. If no root matches, the item is silently not added;
            // exceptions are only logged.
            try
            {
                foreach (BidFileIndexItem item in BidFileIndexItemList)
                {
                    if (item.Type == ChangeBidFileIndexItemType(bidFileIndexItem.Type))
                    {
                        bidFileIndexItem.PId = item.Id;
                        item.BidFileIndexItemList.Add(bidFileIndexItem);
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("添加节点到列表失败", ex);
            }

        }

        /// <summary>
        /// 根据FileID查找BidFileIndexItem指针.
        /// </summary>
        /// <param name="fileId">The file id.</param>
        /// <param name="list">The list.</param>
        /// <returns></returns>
        public static BidFileIndexItem FindBidFileIndexItem(string fileId, List<BidFileIndexItem> list)
        {
            // Searches only the top level of the given list, not the children, and returns null
            // when nothing matches; the result is also left in biFileId.
            biFileId = null;
            biFileId = list.Find(x => x.FileId == fileId);
            return biFileId;
        }

        /// <summary>
        /// Recursions the file id.
        /// </summary>
        /// <param name="list">The list.</param>
        /// <param name="fileId">The file id.</param>
        private static void RecursionFileId(List<BidFileIndexItem> list, string fileId)
        {
            // Walks the whole subtree and sets biFileId to each match, so the last match in
            // depth-first order wins. It does not clear biFileId first, so with no match the value
            // from an earlier call remains, and the children of a matching item are not visited.
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].FileId != fileId)
                {
                    if (list[i].BidFileIndexItemList.Count > 0)//判断其子节点是否为空  
                    {
                        RecursionFileId(list[i].BidFileIndexItemList, fileId);
                    }
                }
                else
                {
                    biFileId = list[i];
                }
            }
        }

        /// <summary>
        /// 批量设置子控件的可见性.
        /// </summary>
        /// <param name="ctrl">The ctrl.</param>
        /// <param name="visible">if set to <c>true</c> [visible].</param>
        public static void SetControlVisible(Control ctrl, bool visible = false)
        {
            // Affects only the direct children of ctrl, not ctrl itself or deeper descendants.
            // Invoke runs the setter on the control's UI thread and waits for it to finish, and
            // the default argument hides the children.
            foreach (Control item in ctrl.Controls)
            {
                if (item.InvokeRequired)
                {
                    item.Invoke(new Action(() =>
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

        /// <summary>
        /// 用系统提供的默认方式打开文件,如果按fileId去查找相应的文件没找到，则用fileName去查找
        /// </summary>
        /// <param name="bidFileIndexItem">The bid file index item.</param>
        public static void OpenDoc(BidFileIndexItem bidFileIndexItem)
        {
            // Opens the file with the program associated with it in the shell. It prefers
            // <FileId>.pdf in the edit directory, then the stored FileName; if neither exists
            // nothing happens, and start failures are only logged.
            if (bidFileIndexItem == null)
            {
                return;
            }
            // A null FileId still builds a path, ending in "\.pdf", which simply fails the
            // existence check.
            string path = Consts.BidEditPath + Path.DirectorySeparatorChar + bidFileIndexItem.FileId + ".pdf";
            try
            {
                if (File.Exists(path))
                {
                    System.Diagnostics.Process.Start(path);
                }
                else if (File.Exists(Path.Combine(Consts.BidEditPath, (string)bidFileIndexItem.FileName)))
                {
                    System.Diagnostics.Process.Start(Path.Combine(Consts.BidEditPath, (string)bidFileIndexItem.FileName));
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("系统默认方式打开文件失败！", ex);
            }
        }

        /// <summary>
        /// Reads the doc file. 读取导入文件节点列表项.
        /// </summary>
        /// <param name="isFromTemp">if set to <c>true</c> [is from temporary].</param>
        /// <returns></returns>
        public static List<BidFileIndexItem> ReadDocs(bool isFromTemp)
        {
            // The edit directory is created if it is missing, so a fresh project gets an empty
            // list back instead of an error.
            List<BidFileIndexItem> list = new List<BidFileIndexItem>();
            string path = Consts.BidEditPath;
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            if (!isFromTemp)
            {
                path = path + Path.DirectorySeparatorChar + BidFileXmlFileName;
            }
            else
            {
                path = path + Path.DirectorySeparatorChar + "Temp\\BidFileIndex.xml";
            }

            if (!File.Exists(path))
            {
                // A missing file yields an empty list, not null; otherwise the method returns
                // whatever the deserializer produces.
                return list;
            }

            list = XmlSerializerHelper.DeserializerFromFile<List<BidFileIndexItem>>(path, BidFileRootName);
            return list;
        }

        /// <summary>
        /// Determines whether [is has import doc] [the specified file name].
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <param name="fileName2">The file name2.</param>
        /// <returns></returns>
        public static bool IsHasImportDoc(string fileName, string fileName2 = "")
        {
            string fileEditPath = Consts.BidEditPath;
            fileName = fileEditPath + Path.DirectorySeparatorChar + fileName;

            if (!string.IsNullOrEmpty(fileName) && File.Exists(fileName))
            {
                return true;
            }
            else if (!string.IsNullOrEmpty(fileName) && File.Exists(Path.Combine(Consts.BidEditPath, fileName + ".pdf")))
            {
                return true;
            }
            else if (!string.IsNullOrEmpty(fileName2) 
                && !string.IsNullOrEmpty(Consts.BidEditPath + Path.DirectorySeparatorChar + fileName2)
                && File.Exists(Consts.BidEditPath + Path.DirectorySeparatorChar + fileName2))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 得到报价列表.
        /// </summary>
        public static List<BidPriceInfo> GetBidPriceList()
        {
            // Returns null, not an empty list, when the edit directory had to be created or
            // BidPrice.xml is missing; otherwise it deserializes the list stored under the
            // "bidPriceList" root.
            string fileEditPath = Consts.BidEditPath;
            if (!Directory.Exists(fileEditPath))
            {
                Directory.CreateDirectory(fileEditPath);
                return null;
            }

            fileEditPath = fileEditPath + Path.DirectorySeparatorChar + "BidPrice.xml";
            if(!File.Exists(fileEditPath))
            {
                return null;
            }

            List<BidPriceInfo> list = new List<BidPriceInfo>(); ;
            list = XmlSerializerHelper.DeserializerFromFile<List<BidPriceInfo>>(fileEditPath, "bidPriceList");
            return list;
        }

        /// <summary>
        /// Gets the bid file list.
        /// </summary>
        /// <param name="isEncry">if set to <c>true</c> [is encry].</param>
        /// <returns></returns>
        public static List<BidFileIndexItem> GetBidFileList(bool isEncry)
        {
            // Reads the tree from the saved file, not from the in-memory list, and returns null if
            // the file is missing or deserializes to null. It then flattens each section root into
            // a single list: a deep copy of the root, then its direct children, with special
            // handling for the enterprise qualification node and optional Word companion files.
            List<BidFileIndexItem> result = new List<BidFileIndexItem>();
            List<BidFileIndexItem> fileList = null;
            string oriXmlPath = Path.Combine(Consts.BidEditPath, BidFileXmlFileTreeName);

            if (!File.Exists(oriXmlPath))
            {
                return null;
            }

            fileList = XmlSerializerHelper.DeserializerFromFile<List<BidFileIndexItem>>(oriXmlPath, BidFileRootName);
            if (fileList == null)
            {
                return null;
            }
            else
            {
                string id = string.Empty;
                bool flag = false;
                foreach (BidFileIndexItem item in fileList)
                {
                    // Only roots whose Type, compared case-insensitively, is one of these five
                    // section types are flattened; roots of other types and their children are
                    // skipped.
                    if (item.Type.ToLower() == BusinessName.ToLower()
                        || item.Type.ToLower() == "Technology".ToLower()
                        || item.Type.ToLower() == "BusinessTechnology".ToLower()
                        || item.Type.ToLower() == "BidPrice".ToLower()
                        || item.Type.ToLower() == "Bill".ToLower())
                    {
                        BidFileIndexItem subItem = BidFileIndexItem.DeepCopyByReflect<BidFileIndexItem>(item);
                        result.Add(subItem);
                        // Ordinary children are added as the deserialized objects themselves, not
                        // copies; only the root is deep-copied.
                        foreach (BidFileIndexItem firstItem in item.BidFileIndexItemList)
                        {
                            // For the enterprise qualification node, the node itself is not added;
                            // its grandchildren are added only when their files exist.
                            if (firstItem.ChapterType == Consts.EnterpriseQualificationNodeName)
                            {
                                if (firstItem.BidFileIndexItemList != null && firstItem.BidFileIndexItemList.Count > 0)
                                {
                                    foreach (BidFileIndexItem temp in firstItem.BidFileIndexItemList)
                                    {
                                       if(!string.IsNullOrEmpty(temp.FileId) && File.Exists(Path.Combine(Consts.BidEditPath, temp.FileId + Path.GetExtension((string)temp.FileName))))
                                       {
                                            result.Add(temp);
                                       }
                                    }
                                }
                                // flag makes the composite qualification file appear at most once
                                // per call, even if several roots carry a qualification node; the
                                // node that is met first supplies its Name, Id, Type and
                                // IsEncrypted.
                                if (!flag)
                                {
                                    if (File.Exists(Path.Combine(Consts.BidEditPath, Consts.EQCompositeFileName)))
                                    {
                                        BidFileIndexItem euqEQCompFile = new BidFileIndexItem();
                                        euqEQCompFile.FileId = Path.GetFileNameWithoutExtension(Consts.EQCompositeFileName);
                                        euqEQCompFile.FileName = (CData)Consts.EQCompositeFileName;
                                        euqEQCompFile.Name = firstItem.Name;
                                        euqEQCompFile.Id = firstItem.Id;
                                        euqEQCompFile.Type = firstItem.Type;
                                        euqEQCompFile.IsEncrypted = firstItem.IsEncrypted;
                                        result.Add(euqEQCompFile);
                                        flag = true;
                                    }
                                }
                            }
                            else
                            {
                                result.Add(firstItem);
                            }                            
                        }
                    }
                }

                #region 当选中保留word文件的时候，把生成pdf的word文件添加到文件列表里面
                // When the retain-Word setting is "true" (case-insensitive), each PDF entry gets a
                // companion entry for <FileId>_word.doc or _word.docx if that file exists. The new
                // entries are gathered in listWord and appended after the loop, because adding to
                // result while enumerating it would throw.
                string config=WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetAppSettingsIsRetainWordFile();
                if (config != null && config.ToLower()=="true")
                {
                    List<BidFileIndexItem> listWord = new List<BidFileIndexItem>();
                    foreach (BidFileIndexItem item in result)
                    {
                        bool HasWord = false;
                        if (item.FileName.Value.ToLower().EndsWith(".pdf"))
                        {
                            foreach (BidFileIndexItem item2 in result)
                            {
                                // An entry already present whose FileId starts with this FileId
                                // and ends with "_word" counts as the companion, so none is added.
                                if (item2.FileId.EndsWith("_word") && item2.FileId.StartsWith(item.FileId))
                                {
                                    HasWord = true;
                                    break;
                                }
                            }
                            if (HasWord)
                            {
                                continue;
                            }
                            // .doc is preferred; .docx is looked for only when no .doc exists.
                            string path = Consts.BidEditPath + "\\" + item.FileId + "_word.doc";
                            if (!File.Exists(path))//判断是否存在word文件
                            {
                                path = Consts.BidEditPath + "\\" + item.FileId + "_word.docx";
                                if (File.Exists(path))
                                {
                                    BidFileIndexItem item3 = new BidFileIndexItem();
                                    item3.Name = item.Name;
                                    // The display name comes from the PDF entry's Name plus the
                                    // Word extension; Type "system" marks the companion as a
                                    // system file.
                                    item3.FileName = (CData)((string)item.Name + ".docx");
                                    item3.FileId =item.FileId+ "_word";
                                    item3.Type = "system";
                                    listWord.Add(item3);
                                }
                            }
                            else
                            {
                                BidFileIndexItem item3 = new BidFileIndexItem();
                                item3.Name = item.Name;
                                item3.FileName = (CData)((string)item.Name + ".doc");
                                item3.FileId = item.FileId + "_word";
                                item3.Type = "system";
                                listWord.Add(item3);
                            }
                        }                        
                    }
                    if (listWord.Count > 0)
                    {
                        result.AddRange(listWord);
                    }
                }
                #endregion
                return result;
            }
        }

        /// <summary>
        /// 获取根节点列表文件.
        /// </summary>
        /// <param name="fileList">The file list.</param>
        /// <param name="isEncry">if set to <c>true</c> [is encry].</param>
        /// <returns></returns>
        public static List<BidFileIndexItem> GetBidFileRootAndAttachmentList(List<BidFileIndexItem> fileList, bool isEncry)
        {
            // Changes the passed list in place and returns it. When HasBill is "01" it adds
            // bill.mdb, drops the Bill node if its PDF is missing, adds bill.xml, and prunes
            // entries whose files are missing, except children of the qualification node. It then
            // sets encryption and path fields on every entry and appends the system files.
            if (Consts.HasBill.ToLower() == "01")
            {
                //报价单数据库文件添加到列表.
                string billFile = Consts.BidEditPath + "\\bill.mdb";
                if (File.Exists(billFile))
                {
                    BidFileIndexItem billItem = new BidFileIndexItem()
                    {
                        Name = (CData)"bill.mdb",
                        FileName = (CData)"bill.mdb",
                        FileId = "bill.mdb",
                        Type = "BillSystemAttachment",
                        IsEncrypted = isEncry.ToString()
                    };
                    // The bill database entry carries the requested encryption flag directly; the
                    // loop below sets IsEncrypted on every entry anyway.
                    fileList.Add(billItem); 
                }

                //查找报价单节点，pdf不存在时从列表移除.
                string filePath = "";
                // Finds only the first entry whose FileId is "bill" (case-insensitive). filePath
                // keeps that FileId even when the entry is removed, so the XML lookup below still
                // runs; for example, FileId "Bill" with no Bill.pdf is removed, and Bill.xml is
                // then still checked.
                for (int i = 0; i < fileList.Count; i++)
                {
                    if (!string.IsNullOrEmpty(fileList[i].FileId) && fileList[i].FileId.ToLower() == "Bill".ToLower())
                    {
                        filePath = fileList[i].FileId;
                        string fileName = Consts.BidEditPath + "\\" + filePath + ".pdf";
                        if (!File.Exists(fileName))
                        {
                            // The break right after RemoveAt means the loop never continues with
                            // shifted indexes.
                            fileList.RemoveAt(i);
                        }
                        break;
                    }
                }
                
                if (filePath != "")
                {
                    string xmlFilePath = Consts.BidEditPath + "\\" + filePath + ".xml";
                    if (File.Exists(xmlFilePath))
                    {
                        BidFileIndexItem billItem = new BidFileIndexItem()
                        {
                            Name = (CData)"bill.xml",
                            FileName = (CData)"bill.xml",
                            FileId = "bill.xml",
                            Type = "BillSystemAttachment"
                        };
                        fileList.Add(billItem);
                    }
                }

                //报价文件只加入企业资质证书的导入文件
                string csId = "";
                // csId is the Id of the first entry whose ChapterType is
                // "EnterpriseQualification", or empty if there is none; an empty csId matches no
                // non-empty PId, so every entry then goes through the existence check.
                foreach (BidFileIndexItem item in fileList)
                {
                    if (item.ChapterType == "EnterpriseQualification")
                    {
                        csId = item.Id;
                        break;
                    }
                }


                // Iterates backwards so that RemoveAt does not skip the entry after each removed
                // one.
                for (int i = fileList.Count-1; i >= 0; i--)
                {
                    if (!string.IsNullOrEmpty(fileList[i].PId) && fileList[i].PId == csId)
                    {
                        
                    }
                    else
                    {
                        string fileName = Consts.BidEditPath + "\\" + fileList[i].FileId + fileList[i].FileExtName;
                        if (!File.Exists(fileName))
                        {
                            fileList.RemoveAt(i);
                        }
                    }
                    
                }
            }

            foreach (BidFileIndexItem item in fileList)
            {
                // Every remaining entry, including ones added above, takes the caller's encryption
                // flag as the string "True" or "False".
                item.IsEncrypted = isEncry.ToString();
                //节点所对应的文件如果存在则添加到项目根目录对应的节点中.
                item.FileFullPath = Path.Combine(Consts.BidEditPath, item.DocFileName);
                string docXmlFilePath = Path.Combine(Consts.BidEditPath, item.FileId + ".xml");
                if (File.Exists(docXmlFilePath))
                {
                    // XMLFileFullPath is set only when a companion <FileId>.xml exists, and is
                    // otherwise left as it was.
                    item.XMLFileFullPath = docXmlFilePath;
                }
            }
            // System data files are appended last, so they follow the document entries in the
            // returned list.
            fileList = GetSystemFileList(fileList, isEncry);
            return fileList;
        }

        /// <summary>
        /// 得到报价单临时加密文件目录
        /// </summary>
        /// <returns></returns>
        public static string GetBidTempPath()
        {
            string tempPath = Path.Combine(Consts.BidEditPath, "temp");
            if (!Directory.Exists( tempPath)) Directory.CreateDirectory(tempPath);
            return tempPath;
        }

        /// <summary>
        /// 给fileList添加合成项
        /// </summary>
        /// <param name="fileList"></param>
        /// <param name="fileName"></param>
        /// <param name="needEncrypt"></param>
        /// <param name="fileType"></param>
        /// <param name="editPath"></param>
        private static void AddBidFileIndexItem(List<BidFileIndexItem> fileList, string fileName, bool needEncrypt, string fileType, string editPath)
        {
            // Overload without an existence check: the entry is always added, even when the file
            // is absent.
            AddBidFileIndexItem(fileList, fileName, needEncrypt, fileType, editPath, false);
        }

        /// <summary>
        /// Builds one entry for the file: Name and FileId are the bare file name, FileName keeps
        /// the string as given, and FileFullPath is combined with editPath, which defaults to the
        /// edit directory when empty. When judgFileExists is true and the file is missing, nothing
        /// is added.
        /// </summary>
        private static void AddBidFileIndexItem(List<BidFileIndexItem> fileList, string fileName, bool needEncrypt, string fileType, string editPath, bool judgFileExists)
        {
            if (string.IsNullOrEmpty(editPath))
                editPath = Consts.BidEditPath;
            string tempDocProps = Path.Combine(editPath, fileName);
            if (judgFileExists)
            {
                if (!File.Exists(tempDocProps)) return;
            }
            fileList.Add(new BidFileIndexItem() { Name = (CData)Path.GetFileName(fileName), FileName = (CData)fileName, FileId = Path.GetFileName(fileName), IsEncrypted = needEncrypt.ToString(), Type = fileType, FileFullPath = tempDocProps });
        }

        /// <summary>
        /// 获取数据文件(列表文件名改为: 原始数据--材料报价+命名)
        /// </summary>
        /// <param name="fileList"></param>
        /// <returns></returns>
        public static List<BidFileIndexItem> GetOriBidFileList(List<BidFileIndexItem> fileList)
        {
            // For price files whose FileId starts with "BidPrice" or "MulPrice", adds an entry for
            // the matching .htm file with the same type and encryption state; for example,
            // FileNameWithExt "BidPrice1.pdf" gives "BidPrice1.htm". The .htm files are not
            // checked for existence.
            List<BidFileIndexItem> result = new List<BidFileIndexItem>();
            foreach (BidFileIndexItem item in fileList)
            {
                string id = Path.GetFileNameWithoutExtension(item.FileNameWithExt);
                if (item.IsBidPriceFile)
                {
                    if (!string.IsNullOrEmpty(item.FileId)
                    && (item.FileId.ToString().StartsWith("BidPrice")
                    || item.FileId.ToString().StartsWith("MulPrice")))
                    {
                        AddBidFileIndexItem(result, id + ".htm", item.HasEncrypt(), item.Type, "");
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 临时加密文件路径
        /// </summary>
        /// <param name="fileList"></param>
        public static bool EncryptBidFileIndexFileToTempPath(List<BidFileIndexItem> fileList)
        {
            string tempPath = GetBidTempPath();
            if (!Directory.Exists(tempPath))
                Directory.CreateDirectory(tempPath);

            // A null or empty list returns false before anything is written; the temp folder may
            // already have been created by then.
            if (fileList == null || fileList.Count <= 0) return false;
            string idexFilePath = Path.Combine(tempPath, BidFileXmlFileName);
            // Writes the whole list to temp\BidFileIndex.xml and keeps the same XML text in
            // Consts.BidIndexFileXmlStr, so the file and the string match.
            XmlSerializerHelper.SerializerToFile<System.Collections.Generic.List<WELRITEC.BaseModel.BidFileIndexItem>>(fileList, BidFileRootName, idexFilePath);
            Consts.BidIndexFileXmlStr = XmlSerializerHelper.Serializer<System.Collections.Generic.List<WELRITEC.BaseModel.BidFileIndexItem>>(fileList);
            return true;
        }

        
        /// <summary>
        /// Creates the bid file index file to temporary path. 获取生成标书的原始数据和所有生成列表文件 生成临时文件夹使用的 BidIndexFile
        /// </summary>
        /// <param name="fileList">The file list.</param>
        /// <returns></returns>
        public static bool CreateBidFileIndexFileToTempPath(List<BidFileIndexItem> fileList)
        {   
            // Like EncryptBidFileIndexFileToTempPath, but writes a filtered list. It drops
            // BidPrice/MulPrice .htm entries, entries under the attached table node that carry
            // tables, and entries without a FileId.
            string tempPath = GetBidTempPath();
            if (!Directory.Exists(tempPath))
                Directory.CreateDirectory(tempPath);

            if (fileList == null || fileList.Count <= 0) return false;
            List<BidFileIndexItem> list = new List<BidFileIndexItem>();
            #region 如果有附件报价单，需把附件报价单剔除
           // attachFileId is the Id of the attached table node found among the compose list's
           // children; if several roots have one, the last one wins, and an empty value turns that
           // filter off.
           string attachFileId ="";
            foreach (BidFileIndexItem item in RootItemAndAttachmentItemList)
            {
                if (item.BidFileIndexItemList != null && item.BidFileIndexItemList.Count > 0)
                { 
                    BidFileIndexItem item1 = item.BidFileIndexItemList.Find(o => o.ChapterType == Consts.BidAttacedTableNodeName);
                    if (item1 != null)
                    {
                        attachFileId = item1.Id;
                    }
                }
            }
            #endregion
            foreach (BidFileIndexItem item in fileList)
	        {
                // Both the prefix and the htm/html suffix are tested on FileId; for example,
                // FileId "BidPrice1.htm" is skipped, while "BidPrice1" is kept.
                if (!string.IsNullOrEmpty(item.FileId) && (item.FileId.StartsWith("BidPrice")
                    || item.FileId.StartsWith("MulPrice")) && (item.FileId.ToLower().EndsWith("htm")
                    || item.FileId.ToLower().EndsWith("html")))
                {
                    continue;
                }
                if (!string.IsNullOrEmpty(attachFileId) && item.PId == attachFileId && item.TableList != null && item.TableList.Count > 0)
                {
                    //剔除附件报价单
                    continue;
                }
                if (!string.IsNullOrEmpty(item.FileId))
                {
                    list.Add(item);
                }	 
            }
            string idexFilePath = Path.Combine(tempPath, BidFileXmlFileName);
            XmlSerializerHelper.SerializerToFile<System.Collections.Generic.List<WELRITEC.BaseModel.BidFileIndexItem>>(list, BidFileRootName, idexFilePath);
            Consts.BidIndexFileXmlStr = XmlSerializerHelper.Serializer<System.Collections.Generic.List<WELRITEC.BaseModel.BidFileIndexItem>>(list);
            return true;
        }

         /// <summary>
         /// Each read fetches the selected CA id and either creates the cached helper or
         /// reinitializes it. It returns null when the COM object failed to initialize, and loads
         /// the certificate id when none is held yet, so every access has side effects.
         /// </summary>
         private static CAHelper CAHelperInstance
        {
            get
            {
                string selectedCAId = WELRITEC.BaseLibrary.ServicesConfig.ServicesConfigManager().GetSelectedCAId();
                if (_caHelper == null)
                    _caHelper = new CAHelper(selectedCAId);
                else
                    _caHelper.InitCaObject(selectedCAId);
                if (!_caHelper.CAComObjInitSuccess)
                {
                    return null;
                }
                if (!_caHelper.HasCertId())
                    _caHelper.GetCertID();
                return _caHelper;
            }
        }

         public delegate void CloseFileWhileInUse();
         public delegate void EncryptFileDelegate(string fileName);
         public delegate void ShowFrmHandle();
         /// <summary>
         /// Raised once for each non-system file about to be encrypted, with its display name, so a
         /// UI can show progress.
         /// </summary>
         public static event EncryptFileDelegate EncryptFileEvent;
            /// <summary>
        /// 加密相关文件列表中的每个文件，返回加密后文件的路径.
        /// </summary>
        /// <param name="fileList">The file list.</param>
        /// <returns></returns>
        public static bool EncryptFileList(List<BidFileIndexItem> fileList, ref string message)
        {
             // Checks for the CA helper, a certificate id, a certificate that is not expired
             // (CheckCertExpire of -1 stops) and a password, then opens the bid envelope. Each
             // eligible file is encrypted, repointed to its output and recorded in the envelope,
             // and the envelope is saved. An early false return leaves the files already handled
             // pointing at their .enc outputs; message is set only when encryption itself fails.
             try
            {
                CAHelper caHelper = CAHelperInstance;
                if (caHelper == null) {
                    return false; 
                }
                if (string.IsNullOrEmpty(caHelper.GetCurrentCertID()))
                {
                    return false; 
                }
                if (caHelper.CheckCertExpire() == -1)
                {
                    return false; 
                }

                string password = caHelper.GetEncryptPassword();//方法内部根据eb是否已打开进行判断返回密码.
                if (string.IsNullOrEmpty(password))
                    return false;

                
                string customizeField = "";
                string bidEnvelopPath = "";
                // customizeField is passed empty; the envelope path comes back through the out
                // parameter and is used by SaveBidEnvelop at the end.
                BidEnvelopHelper.OpenBidEnvelop(Consts.BidEditPath, Consts.TenderNo, Consts.PackCode, caHelper.CaType, caHelper.GetCurrentCertID(), caHelper.GetCurrentEncCertID(), customizeField, out bidEnvelopPath, true);
                foreach (BidFileIndexItem item in fileList)
                {
                    //Only deal with files that we need encrypt.
                    if (!item.HasEncrypt() || !File.Exists(item.FileFullPath))
                    {
                        continue;
                    }
                    // This preset name is overwritten by the out parameter of
                    // UsePasswordEncryptFile below.
                    string outputFileName = item.FileFullPath + ".enc";

                    if (EncryptFileEvent != null)
                    {
                        // System files are encrypted without raising the progress event.
                        if (!item.IsSystemFile)
                        {
                            string showFileName = Path.GetFileName((string)item.Name);
                            EncryptFileEvent(showFileName);
                        }
                    }
                    string originalPath = item.FileFullPath;
                    // The password returned by each call becomes the password for the next file.
                    // An empty result or "-1" is treated as failure, and the method stops with the
                    // CA's last error message.
                    string newpassword = caHelper.UsePasswordEncryptFile(item.FileFullPath, out outputFileName, password);
                    if (!string.IsNullOrEmpty(newpassword) && newpassword != "-1")
                        password = newpassword;
                    else
                    {
                        message = "加密文件失败:" +caHelper.GetLastErrorMsg();
                        return false;
                    }
                    // The envelope receives both an MD5 of the password text and the password
                    // encrypted with the public key.
                    string passwordMD5 =StringCryptography.StringTo32MD5(password);
                    string passwordEncBase64 = caHelper.PubKeyEnc(password);


                    // From here on, the item refers to the encrypted output; originalPath keeps
                    // the plain file's path for the second hash.
                    item.FileName = (CData)Path.GetFileName(outputFileName);//加密后文件名称.
                    item.FileFullPath = outputFileName;//加密后文件名称.

                    //文件保护后生成新的MD5值
                    string encMD5 = FileUtil.CretaeMD5(outputFileName);//文件加密后的MD5值
                    string md5 = FileUtil.CretaeMD5(originalPath);//文件加密前的MD5值
                    string signData = caHelper.SignData(encMD5);
                    string oriSignData = caHelper.SignData(md5);

                    BidEnvelopHelper.AddEncryptFileInfoToBidEnvelop(item.FileId, item.Type, passwordEncBase64, passwordMD5, encMD5, md5, signData, oriSignData);
                }


                // The envelope is saved only after every file succeeded; any failure above returns
                // before this line.
                BidEnvelopHelper.SaveBidEnvelop(bidEnvelopPath);

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 对将要压缩的文件重命名为其ID，防止文件名过长.
        /// </summary>
        /// <param name="fileIndexList">The file index list.</param>
        /// <param name="zipOutputFileName">Name of the zip output file.</param>
        /// <returns></returns>
        public static bool ZipFileList(List<BidFileIndexItem> fileIndexList, string zipOutputFileName)
        {            
            Comm.Library.Zip.ZipFile fiZip = new Comm.Library.Zip.ZipFile();
            string zipTempFile = Consts.BidEditPath + "\\files.zip";
            if (File.Exists(zipTempFile))
            {
                // Deletes any old files.zip first, so the archive below never picks up a stale
                // copy.
                File.Delete(zipTempFile);
            }
            List<string> fileList = new List<string>();
            #region 压缩文件
            foreach (BidFileIndexItem item in fileIndexList)
            {
                string tempFile = Path.Combine(Consts.BidEditPath, item.FilePath); //压缩文件中XML配置文件
                if (File.Exists(tempFile))
                {
                    fileList.Add(tempFile);
                    string xmlPath = Path.Combine(Consts.BidEditPath, Path.GetFileNameWithoutExtension(item.FileId) + ".xml");
                    if (File.Exists(xmlPath))
                    {
                        fileList.Add(xmlPath);
                    } 
                    //商务报价列表大类
                    if (item.TableList != null && item.TableList.Count > 0)
                    {
                        foreach (TableInfo table in item.TableList)
                        {
                            // Table XML paths are added as stored, without an existence check.
                            fileList.Add(table.XmlPath);
                        }
                    }
                }

                // Entries without a FileId are left out of this second step, whichever path
                // exists.
                if (!File.Exists(item.FileFullPath))
                {
                    string orPath=Path.Combine(Consts.BidEditPath, (string)item.FileName); //压缩文件中原始文件
                    if (!File.Exists(orPath))
                    {
                        continue;
                    }
                    if (string.IsNullOrEmpty(item.FileId))
                    {
                        continue;
                    }
                    fileList.Add(orPath);
                }
                else
                {
                    if (string.IsNullOrEmpty(item.FileId))
                    {
                        continue;
                    }
                    
                    fileList.Add(item.FileFullPath);
                }
            }  
            #endregion

            #region 压缩附件文件

            // The attachments folder is zipped on its own into files.zip, and that archive is
            // included only if it was produced.
            string fileDirectory = Consts.BidEditPath + "\\files";
            if(Directory.Exists(fileDirectory))
            {
                List<string> fileEditPath = new List<string>();
                fileEditPath.Add(fileDirectory);
                fiZip.ZipFiles(fileEditPath, zipTempFile);
                if(File.Exists( zipTempFile))
                {
                    fileList.Add(zipTempFile);
                }
            }
            #endregion

            return fiZip.ZipFiles(fileList, zipOutputFileName);
        }

         /// <summary>
        /// 打包加密后文件,根据固定的Id打包压缩文件,解压缩时恢复原文件名.
        /// </summary>
        /// <param name="fileIndexList"></param>
        /// <param name="zipOutputFileName"></param>
        /// <returns></returns>
        public static bool ZipBidFileList(List<BidFileIndexItem> fileIndexList, string zipOutputFileName,out string msg)
        {
            // Stricter than ZipFileList: every entry that remains must have an existing
            // FileFullPath and a non-empty FileId, or the method stops with msg set and returns
            // false. Any exception is logged and reported through msg.
            try
            {
                List<string> filsList = new List<string>  ();
                msg = "";
                Comm.Library.Zip.ZipFile fiZip = new Comm.Library.Zip.ZipFile();
                string filesZip = Consts.BidEditPath + "\\files.zip";//以前有单独压缩附件文件夹的，现在搞成一个压缩文件

                if (File.Exists(filesZip))
                {
                    File.Delete(filesZip);
                }
                string fileDirectory = Consts.BidEditPath + "\\files";
                if (Directory.Exists(fileDirectory))
                {
                    List<string> fileEditPath = new List<string>();
                    fileEditPath.Add(fileDirectory);
                    fiZip.ZipFiles(fileEditPath, filesZip);
                }
                string fileid = "";
                // Finds the attached table node the same way CreateBidFileIndexFileToTempPath
                // does; entries under it that carry tables are left out of the archive.
                foreach (BidFileIndexItem item1 in RootItemAndAttachmentItemList)
                {

                    if (item1.BidFileIndexItemList != null && item1.BidFileIndexItemList.Count > 0)
                    {
                        BidFileIndexItem item2 = item1.BidFileIndexItemList.Find(o => o.ChapterType == Consts.BidAttacedTableNodeName);
                        if (item2 != null)
                        {
                            fileid = item2.Id;
                        }
                    }
                }
                foreach (BidFileIndexItem item in fileIndexList)
                {
                    //剔除附件报价单
                    if (!string.IsNullOrEmpty(fileid) && item.PId == fileid && item.TableList != null && item.TableList.Count > 0)
                    {
                        continue;
                    }
                    if (!File.Exists(item.FileFullPath))
                    {
                        msg = string.Format("压缩加密文件失败,未找到{0}的加密文件", item.Name);
                        return false;
                    }
                    if (string.IsNullOrEmpty(item.FileId))
                    {
                        msg = string.Format("压缩加密文件失败,文件ID为空", item.Name);
                        return false;
                    }
                    filsList.Add(item.FileFullPath);
                }

                // The result of ZipFiles is returned as is.
                return fiZip.ZipFiles(filsList, zipOutputFileName);
            }
            catch (Exception e)
            {
                msg = "压缩加密文件失败"+e.Message;
                LogHelper.WriteLog("压缩加密文件失败",e);
                return false;
            }

            
        }

        /// <summary>
        /// Extracts every entry and always overwrites existing files, with empty file and directory
        /// filters. restoreDateTime is true, so extracted files keep their archive timestamps,
        /// which CompareFile then compares. Errors surface as exceptions; there is no false return.
        /// </summary>
        public static bool UnZipFile(string zipPath, string unZipPath)
        {
            FastZip fastZip=new FastZip();
            fastZip.ExtractZip(zipPath, unZipPath, FastZip.Overwrite.Always, null, "", "", true);
            return true;
        }

        /// <summary>
        /// Maps a section type to its attachment type; for example, "Bill" gives "BillAttachment".
        /// Unknown values, including null, are returned unchanged.
        /// </summary>
        public static string GetTypeFromPType(string p)
        {
            string typeString = string.Empty;
            switch (p)
            {
                case "BidPrice":
                    typeString = "BidPriceAttachment";//BidPrice
                    break;
                case "Bill":
                    typeString = "BillAttachment";
                    break;
                case BusinessName:
                    typeString = "BusinessAttachment";
                    break;
                case "Technology":
                    typeString = "TechnologyAttachment";
                    break;
                case "BusinessTechnology":
                    typeString = "BusinessTechnologyAttachment";
                    break;
                case "BusinessTechnologyPrice":
                    typeString = "BusinessTechnologyBidPriceAttachment";
                    break;
                default:
                    typeString = p;
                    break;
            }
            return typeString;
        }

        /// <summary>
        /// Reverse of GetTypeFromPType for four attachment types only. Anything else, including
        /// "BusinessTechnologyAttachment" and null, gives an empty string, not the input.
        /// </summary>
        public static string GetPTypeFromCType(string cType)
        {
            string typeString = string.Empty;
            switch (cType)
            {
                case "BidPriceAttachment":
                    typeString = "BidPrice";//BidPrice
                    break;
                case "BillAttachment":
                    typeString = "Bill";
                    break;
                case "BusinessAttachment":
                    typeString = BusinessName;
                    break;
                case "TechnologyAttachment":
                    typeString = "Technology";
                    break;
            }
            return typeString;
        }

        /// <summary>
        /// 绑定自动响应点.
        /// </summary>
        /// <param name="bidBTRoot"></param>
        /// <param name="bidItem"></param>
        /// <param name="respItemChildPath"></param>
        public static void AutoBindRespItem(BidFileIndexItem bidBTRoot, BidFileIndexItem bidItem, string respItemChildPath)
        {
            // Loads a child response item file and moves its items onto the mixed root file, then
            // merges them into the main response item file. A null root, a missing child file, a
            // null item or an empty list returns without writing anything, and the child file
            // itself is never rewritten.
            string childRespItemFile = Path.Combine(Consts.BidEditPath, respItemChildPath);

            if (bidBTRoot == null)
            {
                return;
            }
            if (!File.Exists(childRespItemFile))
            {
                return;
            }
            if (bidItem == null)
            {
                return;
            }
            List<RespItemInfo> respItemInfos = XmlSerializerHelper.DeserializerFromFile<List<RespItemInfo>>(childRespItemFile, "respItems");
            if (respItemInfos != null && respItemInfos.Count > 0)
            {
                foreach (RespItemInfo item in respItemInfos)
                {
                    item.OriginalPageNum = item.PageNumber;//保存原始页码
                    // Shifts the page into the generated file; for example, PageNumber "3" with
                    // PageNumInGenerateFile 10 gives 3 + 10 - 1 = 12. A non-numeric PageNumber
                    // makes Convert.ToInt32 throw.
                    item.PageNumber = (Convert.ToInt32(item.PageNumber) + bidItem.PageNumInGenerateFile - 1).ToString();
                    item.FileId = bidBTRoot.FileId;//响应点跟着混合标走
                    item.FileName = (string)bidBTRoot.FileName;
                }
            }
            else
            {
                return;
            }
            //改变页码与FileId
            //然后再绑定混合标进入总文件绑定.
            string respItemFile = Path.Combine(Consts.BidEditPath, Consts.RespItemXmlFileName);
            if (File.Exists(respItemFile))
            {
                List<RespItemInfo> listRespItems = XmlSerializerHelper.DeserializerFromFile<List<RespItemInfo>>(respItemFile, "respItems");
                // Before appending, removes every existing entry that has a BookMark, not only
                // those from this child file.
                DeleteOldChildRespItem(listRespItems);
                listRespItems.AddRange(respItemInfos);
                XmlSerializerHelper.SerializerToFile<List<RespItemInfo>>(listRespItems, "respItems", respItemFile);
            }
            else if (respItemInfos != null && respItemInfos.Count > 0)
            {
                // With no main file yet, the shifted child items alone become the main file.
                XmlSerializerHelper.SerializerToFile<List<RespItemInfo>>(respItemInfos, "respItems", respItemFile);
            }
        }


        /// <summary>
        /// Removes in place every entry whose BookMark is non-empty; a null or empty list is left
        /// alone.
        /// </summary>
        private static void DeleteOldChildRespItem(List<RespItemInfo> repList)
        {
            if (repList != null && repList.Count > 0)
            {
                repList.RemoveAll(x => !string.IsNullOrEmpty(x.BookMark));
            }
        }

        
        /// <summary>
        /// 标记投标文件各根节点是否需要重新生成PDF
        /// </summary>
        public static void SetIsGenerateAttr(bool isGenerate)
        {
            // Sets the flag on root nodes only; children keep their own values, and nothing is
            // saved.
            if (BidFileIndexItemList == null) return;
            foreach (BidFileIndexItem item in BidFileIndexItemList)
            {
                item.IsGeneratePDF = isGenerate;
            }
        }

        //标记已经导入的doc节点
        public static void SetDocPropEncryptAttr(bool isNeedEncrypt)
        {
            // Updates IsNeedEncrypt in DocProps.xml; a missing file means nothing to mark. If true
            // is requested and the flag is already true, no write happens; every other case
            // rewrites the file. Failures are only logged.
            try
            {
                string strPath = Path.Combine(Consts.BidEditPath, "DocProps.xml");//Doc属性文件路径
                if (!File.Exists(strPath))//如果文件不存在直接退出
                {
                    return;
                }
                DocProps docProps = XmlSerializerHelper.DeserializerFromFile<DocProps>(strPath);
                if (docProps != null)//为节点赋值
                {
                    if (isNeedEncrypt && docProps.IsNeedEncrypt)
                    {
                        return;
                    }
                    else
                    {
                        docProps.IsNeedEncrypt = isNeedEncrypt;
                    }
                }
                XmlSerializerHelper.SerializerToFile<DocProps>(docProps, strPath);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("设置文档需要加密失败", ex);
            }
        }


        /// <summary>
        /// Determines whether [is attr want encrypt].
        /// </summary>
        /// <returns></returns>
        public static bool IsAttrWantEncrypt()
        {
            // Reads the IsNeedEncrypt flag from DocProps.xml and defaults to true when the file is
            // missing, deserializes to null, or cannot be read.
            try
            {
                string strPath = Path.Combine(Consts.BidEditPath, "DocProps.xml");//Doc属性文件路径
                if (!File.Exists(strPath))//如果文件不存在直接退出
                {
                    return true;
                }
                DocProps docProps = XmlSerializerHelper.DeserializerFromFile<DocProps>(strPath);
                if (docProps != null)//为节点赋值
                {
                    return docProps.IsNeedEncrypt;
                }
                return true;
            }
            catch (Exception)
            {
                return true;
            }
        }

        /// <summary>
        /// Determines whether [has new file to encrypt] [the specified string etb].
        /// </summary>
        /// <param name="strEtb">The string etb.</param>
        /// <returns></returns>
        public static bool HasNewFileToEncrypt(string strEtb)
        {
            //获取lastWriteTime.
            string fileName = Path.Combine(Consts.BidEditPath, BidFileXmlFileTreeName);
            // Returns true whenever the comparison cannot be made: no tree file, an empty tree, or
            // a missing .etb file.
            if (!File.Exists(fileName))
            {
                return true;
            }
            List<BidFileIndexItem> bidFileIndexItemListTemp = XmlSerializerHelper.DeserializerFromFile<List<BidFileIndexItem>>(fileName, Consts.BidFileRootName);
            if (bidFileIndexItemListTemp == null || bidFileIndexItemListTemp.Count <= 0)
            {
                return true;
            }

            if (!File.Exists(strEtb))
            {
                return true;
            }
            FileInfo fiEtb = new FileInfo(strEtb);
            if (fiEtb == null)
            {
                return true;
            }
            //Default no.
            isHasNewerFile = false;
            // For example, an item whose FileModifyTime is later than the .etb file's last write
            // time makes the result true.
            NewerFile(bidFileIndexItemListTemp, fiEtb.LastWriteTime);//判断修改时间如果 >上次保存时间则认为加密后需要重新保存;
            return isHasNewerFile;
        }

        /// <summary>
        /// Visits each item's children before comparing the item itself. The break leaves only the
        /// current level, but nothing resets the flag, so one newer item anywhere keeps it true.
        /// Any exception also sets it to true.
        /// </summary>
        private static void NewerFile(List<BidFileIndexItem> listTree, DateTime lastWriteTime)
        {
            try
            {
                foreach (BidFileIndexItem item in listTree)
                {
                    if (item.BidFileIndexItemList != null && item.BidFileIndexItemList.Count > 0)
                    {
                        NewerFile(item.BidFileIndexItemList, lastWriteTime);
                    }
                    DateTime itemFileModifyTime = item.FileModifyTime;
                    if (item.FileModifyTime.CompareTo(lastWriteTime) > 0)
                    {
                        isHasNewerFile = true;
                        break;
                    }//如果文件修改时间 > 上次加密时间,则认定有新文件需要加密.
                }
            }
            catch (Exception ex)
            {
                isHasNewerFile = true;
                LogHelper.WriteLog("在判断加密时判断是否有新的文件失败", ex);
            }
        }

        /// <summary>
        ///  获取BidFileIndex.xml.tree里的企业资质节点.
        /// </summary>
        /// <returns></returns>
        public static BidFileIndexItem GetEQItem()
        {
            // Returns the first direct child of any root whose ChapterType is the enterprise
            // qualification name; deeper levels are not searched, and it returns null when nothing
            // matches or an error is logged.
            try
            {
                foreach (BidFileIndexItem rootItem in BidFileIndexItemList)
                {
                    foreach (BidFileIndexItem item in rootItem.BidFileIndexItemList)
                    {
                        if (item.ChapterType == Consts.EnterpriseQualificationNodeName)
                        {
                            return item;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("获取企业资质证明文件节点失败", ex);
            }
            return null;
        }

        /// <summary>
        /// 获取ChapterType为BidAttachedTable的节点item 
        /// </summary>
        /// <returns></returns>
        public static BidFileIndexItem GetATItem()
        {
            // Same search as GetEQItem, but for the attached table node name.
            try
            {
                foreach (BidFileIndexItem rootItem in BidFileIndexItemList)
                {
                    foreach (BidFileIndexItem item in rootItem.BidFileIndexItemList)
                    {
                        if (item.ChapterType == Consts.BidAttacedTableNodeName)
                        {
                            return item;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("获取附表附图节点失败", ex);
            }
            return null;
        }


        /// <summary>
        /// Tree that FindAttachmentItem searches; it has to be assigned before that call, because
        /// the recursive foreach would throw on null.
        /// </summary>
        public static List<BidFileIndexItem> bidFileIndexItemListWithAttachmentListEnd { get; set; }

        public static BidFileIndexItem FindAttachmentItem(string fileId)
        {
            // bidAttach is reset first, so a search with no match returns null. The last match in
            // depth-first order wins.
            bidAttach = null;
            ReciFindAttachmentItem(bidFileIndexItemListWithAttachmentListEnd, fileId);
            return bidAttach;
        }

        /// <summary>
        /// Children are examined before their parent, so when a parent and its child share a
        /// FileId, the parent is the one left in bidAttach.
        /// </summary>
        private static void ReciFindAttachmentItem(List<BidFileIndexItem> list, string fileId)
        {
            foreach (BidFileIndexItem item in list)
            {
                if (item.BidFileIndexItemList != null && item.BidFileIndexItemList.Count > 0)//判断其子节点是否为空  
                {
                    ReciFindAttachmentItem(item.BidFileIndexItemList, fileId);
                }
                if (item.FileId == fileId)
                {
                    bidAttach = item;
                }
            }

        }

        /// <summary>
        ///设置控件可用性
        /// </summary>
        ///针对跨线程访问控件问题.
        /// <returns></returns>
        public static void SetControlEnabled(Control c, Boolean p)
        {
            // Sets Enabled through FormOperationHelper.ControlInvoke and swallows any exception,
            // such as one from a disposed control.
            try
            {
                FormOperationHelper.ControlInvoke(c, new MethodInvoker(delegate
                {
                    c.Enabled = p;
                }));
            }
            catch 
            {
                
            }


        }
        /// <summary>
        /// 获取文件路径对应的 Md5 值
        /// </summary>
        /// <param name="filePath">文件路径</param>
        /// <param name="nodeName">节点名称</param>
        /// <returns></returns>
        public static string GetFileId(string filePath,string nodeName)
        {
            // Hashes the file contents with MD5 into 32 lowercase hex characters, appends nodeName
            // and hashes that text again. The same file gives the same id under the same node and
            // a different id under another node. If the file cannot be opened or read, a random
            // GUID in "N" format is returned, so that id cannot be reproduced.
            try
            {
                using (FileStream fs = new FileStream(filePath, FileMode.Open))
                {
                    System.Security.Cryptography.MD5 md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
                    byte[] retVal = md5.ComputeHash(fs);
                    StringBuilder str = new StringBuilder();
                    for (int i = 0; i < retVal.Length; i++)
                    {
                        str.Append(retVal[i].ToString("x2"));
                    }

                    return StringCryptography.StringTo32MD5(str.ToString()+nodeName);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("获取文件md5值失败！" + ex.Message);
                return System.Guid.NewGuid().ToString("N");
            }
        }

        /// <summary>
        /// 得到标准的树结构。biFileIndexItemList   List<BidFileIndexItem> --->root
        /// </summary>
        /// <returns></returns>
        public static List<BidFileIndexItem> GetBidFileListWithoutAttachment()
        {
            // Returns null for a null or empty tree; otherwise each root is deep-copied and a deep
            // copy of each direct child is appended to the copy's children, leaving the live tree
            // untouched.
            if (BidFileIndexItemList == null || BidFileIndexItemList.Count <= 0) return null;
            List<BidFileIndexItem> list = new List<BidFileIndexItem>();
            foreach (BidFileIndexItem item in BidFileIndexItemList)
            {
                BidFileIndexItem itemTemp = BidFileIndexItem.DeepCopyByReflect<BidFileIndexItem>(item);
                list.Add(itemTemp);
                #region 最贸老的方法
                BidFileIndexItem itemQualifiTemp = new BidFileIndexItem();
                foreach (BidFileIndexItem itemQaulifi in item.BidFileIndexItemList)
                {
                    #region 去除递归 Root["商务标/技术标/商技标/报价标"] --X-->List["商务标/技术标/商技标/报价标"...] --√-->{List["Root-1" ... "Root-n"]}
                    // AddFile ignores the value passed in and returns the new copy, so
                    // itemQualifiTemp only holds the most recent child copy.
                    itemQualifiTemp = AddFile(itemTemp, itemQualifiTemp, itemQaulifi);
                    #endregion
                }
                #endregion
            }

            return list;
        }

        /// <summary>
        /// 得到标准的树结构。biFileIndexItemList   List<BidFileIndexItem> --->root
        /// </summary>
        /// <returns></returns>
        public static List<BidFileIndexItem> BidFileList()
        {
            // Builds deep copies of the roots as GetBidFileListWithoutAttachment does, and also
            // gathers attachment-like children into an extra list node appended under each root
            // copy. Qualification children are copied without the attachment test.
            if (BidFileIndexItemList == null || BidFileIndexItemList.Count <= 0)//标准的树！
            {
                return null;
            }

            List<BidFileIndexItem> list = new List<BidFileIndexItem>();
            List<BidFileIndexItem> attachmentFileList = new List<BidFileIndexItem>();
            foreach (BidFileIndexItem item in BidFileIndexItemList)
            {
                // A fresh list for each root, so one root's attachments are not carried into the
                // next.
                attachmentFileList = new List<BidFileIndexItem>();
                BidFileIndexItem itemTemp = BidFileIndexItem.DeepCopyByReflect<BidFileIndexItem>(item);//Root.Clone.
                list.Add(itemTemp);//Root["商务标/技术标/商技标/报价标"]... list.Add to Root[How many?].
                #region 最贸老的方法
                BidFileIndexItem itemQualifiTemp = new BidFileIndexItem();
                int attachmentsCount = 0;
                foreach (BidFileIndexItem itemQaulifi in item.BidFileIndexItemList)
                {
                    #region 去除递归 Root["商务标/技术标/商技标/报价标"] --X-->List["商务标/技术标/商技标/报价标"...] --√-->{List["Root-1" ... "Root-n"]}
                    if (itemQaulifi.ChapterType == Consts.EnterpriseQualificationNodeName)
                    {
                        itemQualifiTemp = AddFile(itemTemp, itemQualifiTemp, itemQaulifi);
                    }
                    else if (IsAttachmentFile(itemQaulifi))
                    {//筛选出Root(["商务标/技术标/商技标/报价标"] --!-->List["商务标/技术标/商技标/报价标"...]++)
                        attachmentsCount++;
                        itemQualifiTemp = AddFile(itemTemp, itemQualifiTemp, itemQaulifi);//"响应点的附件"item加入Root["商务标/技术标/商技标/报价标"] 的子节点.
                        BidFileIndexItem itemChildTemp = new BidFileIndexItem();
                        itemChildTemp = BidFileIndexItem.DeepCopyByReflect<BidFileIndexItem>(itemQaulifi);
                        itemChildTemp.IsAttachmentFile = "true";//增加一个附件节点标志.
                        // The attachment copy is flagged with IsAttachmentFile "true" and its page
                        // number is reset to 0; the ordinary copy added just above keeps the
                        // original values.
                        itemChildTemp.PageNumInGenerateFile = 0;//页码以0开始
                        attachmentFileList.Add(itemChildTemp);
                    } else itemQualifiTemp = AddFile(itemTemp, itemQualifiTemp, itemQaulifi);
                    #endregion
                }

                if (attachmentFileList != null && attachmentFileList.Count > 0)
                {
                    //Root["商务标/技术标/商技标/报价标"]-->List["附件列表" ++ List["Root[n]"]]
                    BidFileIndexItem attachmentItem = new BidFileIndexItem();
                    // Name and Id both equal Consts.AttachmentListTypeName, which is exactly what
                    // IsAttachmentRootNode tests.
                    attachmentItem.Name = (CData)Consts.AttachmentListTypeName;
                    attachmentItem.Id = Consts.AttachmentListTypeName;//创建附件列表type.
                    attachmentItem.BidFileIndexItemList.AddRange(attachmentFileList);
                    itemTemp.BidFileIndexItemList.Add(attachmentItem);
                }
                #endregion
            }
            return list;
        }
        
        /// <summary>
        /// Adds the file.
        /// </summary>
        /// <param name="bTemp">The parent item.</param>
        /// <param name="bChildTemp">The child temporary.</param>
        /// <param name="child">The child.</param>
        private static BidFileIndexItem AddFile(BidFileIndexItem bTemp,BidFileIndexItem bChildTemp,BidFileIndexItem child)
        {
            #region 适合重组租用的方法
            // The incoming bChildTemp is replaced. A deep copy of child is appended to bTemp's
            // children and returned, so the caller's tree is not shared with the copy.
            bChildTemp = new BidFileIndexItem();
            bChildTemp = BidFileIndexItem.DeepCopyByReflect<BidFileIndexItem>(child);
            bTemp.BidFileIndexItemList.Add(bChildTemp);
            return bChildTemp;
            #endregion
        }

        /// <summary>
        /// 判断节点是否是附件节点.
        /// 税务登记证P1.xls
        /// </summary>
        /// <param name="child">The child.</param>
        /// <returns></returns>
        public static bool IsAttachmentFile(BidFileIndexItem child)
        {
            // Starts from true and clears it for an empty, .pdf, .png or .jpg extension
            // (lowercased first, so "a.PDF" is not an attachment) or an "EQ_" ChapterType; "a.xls"
            // stays true. A null FileName gives a null extension, ToLower then throws, and the
            // catch returns the initial true.
            bool isAttachment = true;
            try
            {
                //判断是附件的条件(1.文件名称扩展名不为空 2.决定生成文件时的扩展名非：pdf|png|jpg 3.节点类型为ChapaterType)
                //与UI里的附件行为相对应.非响应点生成的pdf,响应点生成的EQ*.pdf等不能够属于附件.
                string ext = Path.GetExtension((string)child.FileName).ToLower();
                if (string.IsNullOrEmpty(ext) || ext == ".pdf"
                    || ext == ".png" || ext == ".jpg") //文件类型处理
                {
                    isAttachment = false;
                }
                if (child.ChapterType != null && child.ChapterType.StartsWith("EQ_"))//企业资质证明文件.
                {
                    isAttachment = false;//企业资质证明文件不属于附件节点.                
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("判断节点是否是附件节点失败", ex);
            }
            return isAttachment;
        }
        /// <summary>
        /// Gets the attachment item list.
        /// </summary>
        /// <returns></returns>
        public static List<BidFileIndexItem> AttachmentBidFileIndexItemList { get; set; }
        /// <summary>
        /// Flat list of roots and attachments that is saved to BidFileIndex.xml; created empty in
        /// the static constructor and replaced by ReBindComposeList.
        /// </summary>
        public static List<BidFileIndexItem> RootItemAndAttachmentItemList { get; set; }

        /// <summary>
        /// 判断ChapterType与FileId 作为界面标志:"附件列表"用于加载当前的自定义文件，如报价单，商务标/下商务标_修改响应点J/资质证明等 另注本方法 不能取到.
        /// </summary>
        /// <param name="documentInfo"></param>
        /// <returns></returns>
        public static bool IsAttachmentRootNode(BidFileIndexItem documentInfo)
        {
            try
            {
                // Both Name and Id must equal the attachment list constant, as set in BidFileList;
                // a null item or Name ends in the catch and gives false.
                if ((string)documentInfo.Name == Consts.AttachmentListTypeName && documentInfo.Id == Consts.AttachmentListTypeName)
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

        /// <summary>
        /// 折叠pnl.
        /// </summary>
        public static void SetPnlCollpseWidth(Control ctrlPanel)
        {
            // Toggles the width between 136 and 376: 100 becomes 376, 200 becomes 136, and 500
            // becomes 376. Any exception also sets 376.
            try
            {
                if (ctrlPanel.Width <= 136)
                {
                    ctrlPanel.Width = 376;
                }
                else if (ctrlPanel.Width > 136 && ctrlPanel.Width <= 376)
                {
                    ctrlPanel.Width = 136;
                }
                else
                {
                    ctrlPanel.Width = 376;
                }
            }
            catch (Exception)
            {
                ctrlPanel.Width = 376;
            }
        }

        public static void SetSplitterTip(Control c)
        {
            // A new ToolTip is created on every call and shown for 3000 milliseconds.
            ToolTip tip = new ToolTip();
            tip.Show("双击以改变对应控件的宽度", c, 3000);
        }

        #region 得到文件列表

        /// <summary>
        /// 获取系统列表 GetSystemFileList.
        /// </summary>
        /// <param name="fileList"></param>
        /// <param name="isEncry"></param>
        /// <returns></returns>
        public static List<BidFileIndexItem> GetSystemFileList(List<BidFileIndexItem> fileList, bool isEncry)
        {
            // Appends the data files that travel with the bid. DocProps.xml, the temp
            // BidFileIndex.xml and BidEnvelop.xml are always added without an existence check;
            // every other call here passes true, so those files are added only if they exist.
            AddBidFileIndexItem(fileList, "DocProps.xml", false, "system", "");

            // Price data is added only when StageType is not "00" and ParamMakeType contains "03".
            if (Consts.StageType != "00" && Consts.ParamMakeType.Contains("03"))
            {
                #region 报价数据文件
                AddBidFileIndexItem(fileList, "BidPrice.xml", isEncry, "system", "", true);
                string fileName = Consts.BidEditPath + "//BidPriceTableDetailIndex.xml";
                if (File.Exists(fileName))
                {
                    AddBidFileIndexItem(fileList, "BidPriceTableDetailIndex.xml", false, "system", "", true);
                    // Table type "01" adds detail and total files for the table and for each
                    // sub-table, adding a sub-table total only when IsHaveTotalXml is set. Type
                    // "02" adds sub-table details only, and other types add nothing. Missing files
                    // are skipped.
                    List<BidPriceTable> bidPriceTableInfoList = XmlSerializerHelper.DeserializerFromFile<List<BidPriceTable>>(fileName, "BidPriceTableInfoList");
                    foreach (BidPriceTable bidPriceTable in bidPriceTableInfoList)
                    {
                        if (bidPriceTable.SubjectPriceTableType == "01")
                        {
                            AddBidFileIndexItem(fileList, bidPriceTable.DetailFileName, isEncry, "BidPriceSystemAttachment", "", true);
                            AddBidFileIndexItem(fileList, bidPriceTable.TotalFileName, isEncry, "BidPriceSystemAttachment", "", true);
                            #region 单体的报价表
                            foreach (BidPriceTable singleBidPriceTable in bidPriceTable.SubBidPriceTableList)
                            {
                                AddBidFileIndexItem(fileList, singleBidPriceTable.DetailFileName, isEncry, "BidPriceSystemAttachment", "", true);
                                if (singleBidPriceTable.IsHaveTotalXml)
                                {
                                    AddBidFileIndexItem(fileList, singleBidPriceTable.TotalFileName, isEncry, "BidPriceSystemAttachment", "", true);
                                }
                            }
                            #endregion
                        }
                        else if (bidPriceTable.SubjectPriceTableType == "02")
                        {
                            AddBidFileIndexItem(fileList, bidPriceTable.DetailFileName, isEncry, "BidPriceSystemAttachment", "", true);
                            AddBidFileIndexItem(fileList, bidPriceTable.TotalFileName, isEncry, "BidPriceSystemAttachment", "", true);
                            #region 分包的材料
                            foreach (BidPriceTable mulBidPriceTable in bidPriceTable.SubBidPriceTableList)
                            {
                                AddBidFileIndexItem(fileList, mulBidPriceTable.DetailFileName, isEncry, "BidPriceSystemAttachment", "", true);
                            }
                            #endregion
                        }

                    }
                }
                else
                {
                    // Without a detail index file, only the grid XML named in the price table
                    // settings is added.
                    AddBidFileIndexItem(fileList, Consts.BidPriceTableItemInfo.MulPriceGridXMLFileName, isEncry, "BidPriceSystemAttachment", "", true);
                }
                #endregion
            }

            AddBidFileIndexItem(fileList, "EvaluationFactors.xml", false, "system", "", true);
            AddBidFileIndexItem(fileList, "RespItem.xml", false, "system", "", true);

            #region 添加自我评价数据

            if (WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetIsHaveSelfEval())
            {
                // The self-evaluation file is always marked for encryption, whatever isEncry says.
                AddBidFileIndexItem(fileList, Consts.SelfEvaluatesPath, true, "system", "", true);
            }
            #endregion

            // This entry points at the copy in the temp folder, which
            // CreateBidFileIndexFileToTempPath or EncryptBidFileIndexFileToTempPath writes; the
            // path is added whether or not that copy exists yet.
            AddBidFileIndexItem(fileList, BidFileXmlFileName, false, "system", GetBidTempPath());
            AddBidFileIndexItem(fileList, "BidAppendix.xml", false, "system", "", true);
            AddBidFileIndexItem(fileList, "BidEnvelop.xml", false, "system", "");
            return fileList;
        }

        public static void SetItemModifyTime(BidFileIndexItem selectFile)
        {
            // For each root it checks the direct children first, then the root itself, and stamps
            // DateTime.Now on the first match by FileId; deeper levels are not searched. The tree
            // file is saved only when a match was found, which HasNewFileToEncrypt later compares
            // against the .etb time.
            bool isHave = false;
            foreach (BidFileIndexItem rootItem in BidFileIndexItemList)
            {
                if (rootItem.BidFileIndexItemList != null && rootItem.BidFileIndexItemList.Count > 0)
                {
                    foreach (BidFileIndexItem item in rootItem.BidFileIndexItemList)
                    {
                        if (item.FileId == selectFile.FileId)
                        {
                            item.FileModifyTime = DateTime.Now;
                            isHave = true;
                            break;
                        }
                    }
                }
                if (isHave)
                {
                    break;
                }
                if (rootItem.FileId == selectFile.FileId)
                {
                    rootItem.FileModifyTime = DateTime.Now;
                    isHave = true;
                    break;
                }
            }
            if (isHave)
            {
                SaveBidFileIndexItemTreeList();
            }
        }

        #endregion

        /// <summary>
        /// 根据响应点文件返回对应的指标列表,以产生指标树.
        /// </summary>
        /// <param name="childRespItemFile"></param>
        /// <param name="bidItem"></param>
        /// <returns></returns>
        public static List<Factor> BandFactorByDll(string childRespItemFile, BidFileIndexItem bidItem)
        {
            //第一步根据code获取指标的节点,所有节点.

            string factorFile = Path.Combine(Consts.BidEditPath, "EvaluationFactors.xml");
            // Returns null only when EvaluationFactors.xml is missing; the factors themselves come
            // from EvalFactorHelper. Each response item is matched to the first factor whose Code
            // equals its EvalFactorId and gets its own deep copy of that factor with fresh lists.
            if (!File.Exists(factorFile))
            {
                return null;
            }
            
            List<RespItemInfo> respItemInfos = XmlSerializerHelper.DeserializerFromFile<List<RespItemInfo>>(childRespItemFile, "respItems");

            EvalFactorHelper evalFactorHelper = EvalFactorHelper.Instance();
            // Flags for GetAllFinalFactor: price when ParamMakeType contains "03", bill when
            // HasBill is exactly "01", price only when ParamMakeType is exactly "03".
            Boolean HasBidPrice = Consts.ParamMakeType.Contains("03");
            Boolean bandBill = Consts.HasBill.Equals("01");
            Boolean onlyBidPrice = Consts.ParamMakeType.Equals("03");
            List<Factor> allFinalFactor = evalFactorHelper.GetAllFinalFactor(HasBidPrice, bandBill, onlyBidPrice);
            List<Factor> selectFactorList = new List<Factor>();
            if (allFinalFactor != null && allFinalFactor.Count > 0)
            {
                foreach (RespItemInfo repItem in respItemInfos)
                {
                    foreach (Factor factor in allFinalFactor)
                    {
                        if (factor.Code == repItem.EvalFactorId)
                        {
                            Factor terFactor = Factor.DeepCopyByReflect<Factor>(factor);
                            terFactor.RespItemsList = new List<RespItemInfo>();
                            terFactor.ChildFactorList = new List<Factor>();
                            // Only matched items are stamped with the node's name and original
                            // FileId; unmatched items are saved back unchanged.
                            repItem.Name = (string)bidItem.Name;
                            repItem.OriginalFileId = bidItem.FileId;
                            terFactor.RespItemsList.Add(repItem);
                            selectFactorList.Add(terFactor);
                            break;
                        }
                    }
                }
            }
            // The child file is rewritten even when no factor matched.
            XmlSerializerHelper.SerializerToFile<List<RespItemInfo>>(respItemInfos, "respItems", childRespItemFile);
            return selectFactorList;
        }
/// <summary>
/// 获取报价单并生成对应界面
/// </summary>
/// <param name="oriFileList"></param>
/// <param name="isEncry"></param>
        public static void GetBidPriceTableIndexXml(List<BidFileIndexItem> oriFileList, bool isEncry)
        {
            // Passes a full path as the file name: Path.Combine keeps it as is, Name and FileId
            // become "BidPriceTableIndex.xml", FileName keeps the full path, and no existence
            // check is made.
            AddBidFileIndexItem(oriFileList, Path.Combine(Consts.BidEditPath, "BidPriceTableIndex.xml"), isEncry, "BidPrice", "");
        }

        public static void DelChildRespItem(string id, string childRespItemPath)
        {
            string childRespItemFile = Path.Combine(Consts.BidEditPath, childRespItemPath);
            if (File.Exists(childRespItemFile))
            {
                List<RespItemInfo> respItemInfos = XmlSerializerHelper.DeserializerFromFile<List<RespItemInfo>>(childRespItemFile, "respItems");
                if (respItemInfos != null && respItemInfos.Count > 0)
                {
                    // Removes only the first item with that Id, then rewrites the file whether or
                    // not anything matched; an empty or missing file is left alone.
                    respItemInfos.Remove(respItemInfos.Find(x => x.Id == id));
                    XmlSerializerHelper.SerializerToFile<List<RespItemInfo>>(respItemInfos, "respItems", childRespItemFile);
                }
            }

        }

        public static void DelEvalRespItem(string fcode, string rid)
        {
            // Works on the fixed file EvaluationFactorsEQCompositeFileName.xml in the edit
            // directory.
            string mainFactor = Path.Combine(Consts.BidEditPath, "EvaluationFactorsEQCompositeFileName.xml");
            if (File.Exists(mainFactor))
            {
                List<WELRITEC.BaseModel.EvaluationFactors.Factor> factorList = XmlSerializerHelper.DeserializerFromFile<List<WELRITEC.BaseModel.EvaluationFactors.Factor>>(mainFactor);
                if (factorList != null && factorList.Count > 0)
                {
                    bool HasItem = false;
                    WELRITEC.BaseModel.EvaluationFactors.Factor factorNew = null;
                    // Every factor with the given code and a non-empty list loses its first
                    // response item with Id rid; factorNew ends up as the last such factor.
                    foreach (WELRITEC.BaseModel.EvaluationFactors.Factor factor in factorList)
                    {
                        if (factor.Code == fcode)
                        {
                            if (factor.RespItemsList != null && factor.RespItemsList.Count > 0)
                            {
                                HasItem = true;
                                factorNew = factor;
                                factor.RespItemsList.Remove(factor.RespItemsList.Find(x => x.Id == rid));
                            }
                        }
                    }
                    if (HasItem)
                    {
                        if (factorNew != null)
                        {
                            // Only that last matched factor is dropped once its list is empty; the
                            // file is written back whenever a non-empty list was loaded.
                            if (factorNew.RespItemsList == null || factorNew.RespItemsList.Count <= 0)
                            {
                                factorList.Remove(factorNew);
                            }
                        }
                    }
                    XmlSerializerHelper.SerializerToFile<List<WELRITEC.BaseModel.EvaluationFactors.Factor>>(factorList, mainFactor);
                }
            }
        }
        /// <summary>
        /// 刷新树列表中对应节点的信息.
        /// </summary>
        /// <param name="bidQual"></param>
        public static void RefreshItemInfoToTreeList(BidFileIndexItem bidQual,string fieldName,string nodeName)
        {
            // Copies IsCombine from bidQual to every root child whose ChapterType equals nodeName.
            // The change stays in memory, and errors are swallowed.
            try
            {
                foreach (BidFileIndexItem item1 in BidFileIndexItemList)
                {
                    if (item1.BidFileIndexItemList != null && item1.BidFileIndexItemList.Count > 0)
                    {
                        foreach (BidFileIndexItem item2 in item1.BidFileIndexItemList)
                        {
                            if (item2.ChapterType == nodeName)
                            {
                                item2.IsCombine = bidQual.IsCombine;
                            }
                        }
                    }

                }
            }
            catch (Exception)
            {

            }
        }

        public static void DelBidStructNode()
        {
            // Removes the first direct child with this fixed Name from the first root that
            // contains one, in memory only; the break after removal avoids changing a list while
            // it is being enumerated.
            BidFileIndexItem bstruNode = null;
            foreach (BidFileIndexItem item1 in BidFileIndexItemList)
            {
                foreach (BidFileIndexItem item2 in item1.BidFileIndexItemList)
                {
                    if (item2.Name.Value == "标书结构")
                    {
                        bstruNode = item2;
                        break;
                    }
                }
                if (bstruNode != null)
                {
                    item1.BidFileIndexItemList.Remove(bstruNode);
                    break;
                }

            }
        }

        public static void SetFileListIsChange()
        {
            // Same three consumer names that SaveBidFileIndexItemList sets after a save.
            WantInitAfterFileListChangeList.Clear();
            WantInitAfterFileListChangeList.AddRange(new string[]
        {
            "FrmFactorMain", "FrmSignatureMain", "Export"
        });
        }



        /// <summary>
        /// Edits EvaluationFactors&lt;originalFileId&gt;.xml: removes the first response item with
        /// the given id across all factors, drops that factor if its list becomes empty, and writes
        /// the file only when something was removed. An empty originalFileId or id returns at once.
        /// </summary>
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
            string factorFile = Path.Combine(Consts.BidEditPath, "EvaluationFactors" + originalFileId + ".xml");
            if (File.Exists(factorFile))
            {
                List<WELRITEC.BaseModel.EvaluationFactors.Factor> factorList = XmlSerializerHelper.DeserializerFromFile<List<WELRITEC.BaseModel.EvaluationFactors.Factor>>(factorFile);
                if (factorList != null && factorList.Count > 0)
                {
                    bool HasItem = false;
                    WELRITEC.BaseModel.EvaluationFactors.Factor factorNew = null;
                    foreach (WELRITEC.BaseModel.EvaluationFactors.Factor f in factorList)
                    {
                        if (f.RespItemsList != null && f.RespItemsList.Count > 0)
                        {
                            for (int i = 0; i < f.RespItemsList.Count; i++)
                            {
                                if (f.RespItemsList[i].Id == id)
                                {
                                    factorNew = f;
                                    f.RespItemsList.Remove(f.RespItemsList[i]);
                                    HasItem = true;
                                    break;
                                }
                            }
                            if (HasItem)
                            {
                                break;
                            }
                        }
                    }
                    if (HasItem)
                    {
                        if (factorNew != null)
                        {
                            if (factorNew.RespItemsList == null || factorNew.RespItemsList.Count <= 0)
                            {
                                factorList.Remove(factorNew);
                            }
                        }
                        XmlSerializerHelper.SerializerToFile<List<WELRITEC.BaseModel.EvaluationFactors.Factor>>(factorList, factorFile);
                    }
                }
            }
        }

        //从报价单数据库读取工程总价.
        public static string GetTotalPriceFromBill()
        {
            // Reads one scalar from bill.mdb; null or DBNull gives an empty string.
            string sql = @"select INFO_CONTENT from obe_project_Information where INFO_CODE = 'GCGCZZJX'";
            // AccessFile is a static setting on AccessHelper, so this also changes the database
            // file used by later AccessHelper calls.
            AccessHelper.AccessFile = Path.Combine( Consts.BidEditPath, "bill.mdb");
            object obj=AccessHelper.ExecuteScalar(sql, null);
          
            if (obj is DBNull || obj == null)
                return "";
            else
                 return obj.ToString();
        }

        //添加保存旧文件名方法
        public static void SaveOldFileName(List<string> listOldFileName)
        {
            try
            {

                // Ensures the file exists, but writes only a non-empty list, so an empty or null
                // list leaves earlier content in place. Errors are swallowed.
                string filepath = Path.Combine(Consts.BidEditPath, Consts.OldGenerateFileName);
                if (!File.Exists(filepath))
                {
                    using (File.Create(filepath))
                    {
                    }

                }
                if (listOldFileName != null && listOldFileName.Count > 0)
                {
                    XmlSerializerHelper.SerializerToFile<List<string>>(listOldFileName, filepath);

                }
            }
            catch
            {
            }
        }

        //删除旧文件方法
        public static void DeleOldFile()
        {
            try
            {
                // Deletes <name>.pdf for each stored name, skipping empty names, then saves an
                // empty list so that a second call deletes nothing. Errors are logged.
                string filepath = Path.Combine(Consts.BidEditPath, Consts.OldGenerateFileName);
                if (File.Exists(filepath))
                {
                    List<string> list = XmlSerializerHelper.DeserializerFromFile<List<string>>(filepath);
                    if (list != null && list.Count > 0)
                    {
                        foreach (string item in list)
                        {
                            if (string.IsNullOrEmpty(item))
                            {
                                continue;
                            }
                            string str = Path.Combine(Consts.BidEditPath, item + ".pdf");
                            if (File.Exists(str))
                            {
                                File.Delete(str);
                            }
                        }
                        list = new List<string>();
                        XmlSerializerHelper.SerializerToFile<List<string>>(list, filepath);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("删除旧文件失败 ", ex);
            }
        }

        //对旧的附件修改指标对应的fileId
        public static void ModiRespItemFileId(string oldFileId, string fileId)
        {
            // Points every response item whose FileId equals oldFileId to the new fileId; the file
            // is rewritten even when nothing changed.
            string filepath = Path.Combine(Consts.BidEditPath, Consts.RespItemXmlFileName);
            if (!File.Exists(filepath))
            {
                return;
            }
            List<WELRITEC.EvaluationFactorsModels.RespItemInfo> list = XmlSerializerHelper.DeserializerFromFile<List<WELRITEC.EvaluationFactorsModels.RespItemInfo>>(filepath, "respItems");
            if (list != null && list.Count > 0)
            {
                foreach (WELRITEC.EvaluationFactorsModels.RespItemInfo item in list)
                {
                    if (!string.IsNullOrEmpty(item.FileId) && item.FileId == oldFileId)
                    {
                        item.FileId = fileId;
                    }
                }
            }
            XmlSerializerHelper.SerializerToFile<List<WELRITEC.EvaluationFactorsModels.RespItemInfo>>(list, "respItems", filepath);

        }

        //当在指标界面修改响应点后把程序关闭，制作界面对应节点名称没有修改
        public static void ModifyRespItemName(string respFileName, string newName,string id)
        {
            try
            {
                // Edits EvaluationFactors<respFileName>.xml and renames only the first response
                // item with that id; once the file exists, Consts.IsFactorModifyRespItem is set to
                // true even if no item matched.
                string filepath = Path.Combine(Consts.BidEditPath, "EvaluationFactors" + respFileName + ".xml");
                if (File.Exists(filepath))
                {
                    List<WELRITEC.BaseModel.EvaluationFactors.Factor> factors = XmlSerializerHelper.DeserializerFromFile<List<WELRITEC.BaseModel.EvaluationFactors.Factor>>(filepath);
                    foreach (WELRITEC.BaseModel.EvaluationFactors.Factor f in factors)
                    {
                        //判断RespItemsList是否相等,相等再判断所选的响应点ID是否相等
                        bool HasId = false;
                        if (f.RespItemsList != null && f.RespItemsList.Count > 0)
                        {
                            foreach (WELRITEC.EvaluationFactorsModels.RespItemInfo item in f.RespItemsList)
                            {
                                if (!string.IsNullOrEmpty(item.Id) && item.Id == id)
                                {
                                    item.Name = newName;
                                    HasId = true;
                                    break;
                                }
                            }
                        }
                        if (HasId)
                        {
                            break;
                        }
                    }
                    XmlSerializerHelper.SerializerToFile<List<WELRITEC.BaseModel.EvaluationFactors.Factor>>(factors, filepath);
                    Consts.IsFactorModifyRespItem = true;
                }

            }
            catch (Exception e)
            {
                LogHelper.WriteLog("在指标界面修改响应点名称后修改标书制作界面对应响应点名称失败", e);
            }
        }

        /// <summary>
        /// 判断根节点是否已导入数据.
        /// </summary>
        /// <returns></returns>
        public static bool CheckRootHasImportData()
        {
            // Only technology roots are checked; the result of CheckTechData is returned as is.
            return CheckTechData();
        }

        /// <summary>
        /// 判断技术标节点下的文件是否都已导入.
        /// </summary>
        /// <returns></returns>
        public static bool CheckTechData()
        {
            // Returns true when there are no technology roots. It returns false when a technology
            // root has no children, or when a child has no FileId or has neither <FileId>.pdf nor
            // <FileId><FileName ext> in the edit directory. A break leaves only the inner loop,
            // but result stays false, and exceptions are logged with the current result returned.
            bool result = true;
            try
            {
                foreach (BidFileIndexItem rootItem in BidFileIndexItemList)
                {
                    if (!rootItem.IsTechnologyFile)
                    {
                        continue;
                    }
                    if (rootItem.BidFileIndexItemList == null || rootItem.BidFileIndexItemList.Count <= 0)
                    {
                        result = false;
                        break;
                    }
                    foreach (BidFileIndexItem item in rootItem.BidFileIndexItemList)
                    {
                        if (string.IsNullOrEmpty(item.FileId))
                        {
                            result = false;
                            break;
                        }
                        string filePath = Path.Combine(Consts.BidEditPath, item.FileId + ".pdf");
                        if (!File.Exists(filePath))
                        {
                            filePath = Path.Combine(Consts.BidEditPath, item.FileId + Path.GetExtension((string)item.FileName));
                            if (!File.Exists(filePath))
                            {
                                result = false;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("技术标判断是否导入文件失败", ex);
            }
            return result;
        }

        /// <summary>
        /// 打开选择投标文件的对话框.
        /// </summary>
        /// <returns></returns>
        public static OpenFileDialog OpenFileSelectDialog()
        {
            // Filters for *.etb files and starts on the desktop. The dialog is returned after
            // Cancel too, so callers have to check its result or FileName; null comes back only
            // when the chosen extension fails the check.
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Title = "导入投标文件";
            dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            dialog.Filter = "支持的文档格式(*.etb)|*.etb";
            dialog.RestoreDirectory = true;
            dialog.FilterIndex = 1;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                string supportExt = "*.etb";
                string ext = Path.GetExtension(dialog.FileName).ToLower();
                if (!supportExt.Contains(ext))
                {
                    WELRITEC.FrmMessageBox.FrmMessage.ShowModal("不支持该格式的文件！");
                    return null;
                }
            }
            return dialog;
        }

        /// <summary>
        /// 重新加载树列表.
        /// </summary>
        public static void ReBindList()
        {
            // Replaces the in-memory tree with the contents of the tree file; if the file is
            // missing or unreadable, whatever the deserializer returns is stored.
            BidFileIndexItemList = XmlSerializerHelper.DeserializerFromFile<List<BidFileIndexItem>>(Path.Combine(Consts.BidEditPath, BidFileXmlFileTreeName), BidFileRootName);
        }

        /// <summary>
        /// 判断编辑目录中是否有比解压目录中同名文件更新的文件.
        /// </summary>
        /// <param name="unZipFile"></param>
        /// <returns></returns>
        public static bool CompareFile(string unZipFile)
        {
            // Returns true as soon as a file anywhere under the edit directory is newer than the
            // first file with the same name (compared case-sensitively) anywhere under the
            // extraction folder. Files are matched by name only, and UnZipFile restores archive
            // timestamps, which makes the comparison meaningful.
            string editPath = Consts.BidEditPath;
            string[] editFiles = Directory.GetFiles(editPath, "*.*", SearchOption.AllDirectories);
            string[] unZipFiles = Directory.GetFiles(unZipFile, "*.*", SearchOption.AllDirectories);
            FileInfo editFileInfo = null;
            FileInfo unZipFileInfo = null;
            foreach (string fileName in editFiles)
            {
                string matchFile = unZipFiles.FirstOrDefault(x => Path.GetFileName(x) == Path.GetFileName(fileName));
                if (!string.IsNullOrEmpty(matchFile))
                {
                    editFileInfo = new FileInfo(fileName);
                    unZipFileInfo = new FileInfo(matchFile);
                    if (editFileInfo != null && unZipFileInfo != null && editFileInfo.LastWriteTime.CompareTo(unZipFileInfo.LastWriteTime) > 0)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        #region 配置文件自动设置窗体大小
        /// <summary>
        /// 按窗体类型处理窗体大小配置.
        /// </summary>
        public static void AutoSetFormSize(EnumHelper.FormNameEnum formNameEnum)
        {
            switch (formNameEnum)
            {
                case EnumHelper.FormNameEnum.BidBuilder:
                    break;
                case EnumHelper.FormNameEnum.Factor:
                    break;
                case EnumHelper.FormNameEnum.Signature:
                    break;
                case EnumHelper.FormNameEnum.Export:
                    break;
                case EnumHelper.FormNameEnum.None:
                    break;
            }
          
        }
        /// <summary>
        /// 获取key所在节点的内容
        /// </summary>
        public static int GetFactorLeftControlWidth(string key)
        {
            // Looks up /configuration/add[@key='key'] and converts its value attribute to an int.
            // It returns 0 when there is no config, no such node or an empty value; a non-numeric
            // value makes Convert.ToInt32 throw.
            if (!hasFormSizeConfigFile)
            {
                return 0;
            }
            else
            {
                if (xml == null)
                {
                    return 0;
                }
                else
                {
                    string value = string.Empty;
                    XmlNode node = xml.SelectSingleNode("/configuration/add[@key='" + key + "']");
                    if (node != null)
                    {
                        value = node.Attributes["value"].Value;
                    }
                    return (string.IsNullOrEmpty(value) ? 0 : Convert.ToInt32(value));
                }
            }
        }

        /// <summary>
        /// 更新配置文件
        /// </summary>
        /// <param name="key"></param>
        /// <param name="val"></param>
        public static void SetAppSettingsKeyValue(string key, string val)
        {
            // Changes only keys that already exist and saves the whole document back to the
            // startup config file; an unknown key changes nothing.
            if (!hasFormSizeConfigFile)
            {
                return;
            }

            if (xml == null)
            {
                return;
            }

            XmlNode node = xml.SelectSingleNode("/configuration/add[@key='" + key + "']");
            if (node != null)
            {
                node.Attributes["value"].Value = val;
                xml.Save(Path.Combine(Application.StartupPath + "\\Config", "FormAutoSizeConfig.xml"));
            }
        }

        /// <summary>
        /// Rebinds the list.
        /// </summary>
        public static void ReBindComposeList()
        {
            // Replaces the compose list with the file named by Consts.BidFileIndexXml.
            RootItemAndAttachmentItemList = XmlSerializerHelper.DeserializerFromFile<List<BidFileIndexItem>>(System.IO.Path.Combine(Consts.BidEditPath, Consts.BidFileIndexXml), BidFileRootName);
        }

        #endregion

        /// <summary>
        /// 导出所有文件,压缩为zip文件.
        /// </summary>
        /// <returns></returns>
        public static bool ExportFiles(string fileDirectory)
        {
            // Removing the handler before adding it keeps at most one subscription on this
            // instance; the archive of the whole edit directory comes from the static
            // ZipFileDirectory.
            Comm.Library.Zip.ZipFile zipFile = new Comm.Library.Zip.ZipFile();
            zipFile.GetZipFileProgressEvent -= new Comm.Library.Zip.ZipFile.GetZipFileProgress(zipFile_GetZipFileProgressEvent);
            zipFile.GetZipFileProgressEvent += new Comm.Library.Zip.ZipFile.GetZipFileProgress(zipFile_GetZipFileProgressEvent);
            return Comm.Library.Zip.ZipFile.ZipFileDirectory(Consts.BidEditPath, fileDirectory);
        }

        private static void zipFile_GetZipFileProgressEvent(int CurrentZipFileLength, long length)
        {
            // Shows the current and total length on two lines in the shared tip control.
            CtrlBaseTip.Instance.ShowMes(CurrentZipFileLength.ToString() + Environment.NewLine + length);
        }

        /// <summary>
        /// Determines whether [is thread finish].
        /// </summary>
        public static void IsThreadFinish()
        {
            // count starts at 3. ShowFrm fires only on the call that brings it to exactly 0. The
            // value returned by Decrement is tested, so only one thread can observe 0.
            if (System.Threading.Interlocked.Decrement(ref count) == 0)
            {
                if (ShowFrm != null)
                {
                    ShowFrm();
                }
            }
        }

        /// <summary>
        /// Check the file whether is exceed the file size max limit.
        /// </summary>
        /// <param name="fInfo"></param>
        /// <param name="oFileSizeLimit"></param>
        /// <returns></returns>
        public static bool CheckFileIsExceedLimit(FileInfo fInfo, out int oFileSizeLimit)
        {
            // Limits are in megabytes: the per-extension limit is used first, and -1 falls back to
            // the general limit. For example, a 10 MB limit allows 10485760 bytes, so a file of
            // 10485761 bytes exceeds it and one of exactly 10485760 does not.
            int fileSizeLimit = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetFileSizeLimitByExt(fInfo.Extension);
            if (fileSizeLimit == -1)
            {
                fileSizeLimit = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetFileSizeLimit();
            }
            oFileSizeLimit = fileSizeLimit;
            if (fInfo.Length > fileSizeLimit * 1024 * 1024)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Check the total files is greater than the total file size max limit.
        /// </summary>
        /// <param name="fInfo"></param>
        /// <param name="totalSizeLimit"></param>
        /// <param name="fileSize"></param>
        /// <returns></returns>
        public static bool CheckTotalFilesIsExceedLimit(FileInfo fInfo, out int totalSizeLimit, double fileSize = 0)
        {
            // A limit of -1 means the default of 1024 MB.
            int totalFileSizeLimit = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetTotalFileSizeLimit();
            if (totalFileSizeLimit == -1)
            {
                totalFileSizeLimit = 1024;
            }

            double totalFileSizeOnList = 0;
            // Sums FileSize over the direct children of every root; the roots' own sizes and
            // deeper levels are not counted.
            foreach (BidFileIndexItem item in BidFileIndexItemList)
            {
                if (item.BidFileIndexItemList == null || item.BidFileIndexItemList.Count <= 0)
                {
                    continue;
                }
                else
                {
                    foreach (BidFileIndexItem subItem in item.BidFileIndexItemList)
                    {
                        totalFileSizeOnList = totalFileSizeOnList + subItem.FileSize;
                    }
                }
            }
            // When a file is being replaced, its old size is passed in and subtracted, so the
            // incoming fInfo.Length is not counted twice.
            if (fileSize != 0)
            {
                totalFileSizeOnList = totalFileSizeOnList - fileSize;
            }
            totalFileSizeOnList = totalFileSizeOnList + fInfo.Length;


            totalSizeLimit = totalFileSizeLimit;
            // Example: 1024 MB gives 1073741824 bytes.
            if (totalFileSizeLimit * 1024L * 1024L < totalFileSizeOnList)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 获取页码
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static int GetPageCount(string filePath)
        {
            // Delegates the page count to the shared document helper.
            return Comm.Library.AsposeHelper.AsposeHelper.GetPageCount(filePath);
        }

        /// <summary>
        /// BidComparer.
        /// </summary>
        public class BidComparer : IEqualityComparer<BidFileIndexItem>
        {
            /// <summary>
            /// Compares items by FileId only. An item with an empty or null FileId never equals
            /// anything, not even itself, so Distinct with this comparer keeps every such item.
            /// </summary>
            public static BidComparer Default = new BidComparer();

            #region IEqualityComparer<BidFileIndexItem> Members

            public bool Equals(BidFileIndexItem x, BidFileIndexItem y)
            {
                if (!string.IsNullOrEmpty(x.FileId))
                {
                    return x.FileId.Equals(y.FileId);
                }
                else
                {
                    return false;
                }
            }

            public int GetHashCode(BidFileIndexItem obj)
            {
                // Equal FileIds always give equal hashes, and a null FileId hashes to 0.
                return obj.FileId == null ? 0 : obj.FileId.GetHashCode();
            }

            #endregion
        }
    }
}
