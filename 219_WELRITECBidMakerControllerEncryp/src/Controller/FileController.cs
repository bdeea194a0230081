/*
 * Builds lists of index entries for the bid files under Consts.BidEditPath and packs a given list
 * into one ".etb" archive. GetGenerateFileAndAttachmentFileList walks the helper's
 * root-and-attachment tree through the recursive SetBidFileIndexTreeTiled. It then retags each
 * entry's type, encrypted flag and full path, and drops container nodes and types that
 * IsItemNeedRemove rejects. For make types containing "03" it also appends itemized-price and bill
 * entries. Other methods return fixed entries for Identification.xml, which is rebuilt from
 * hardware identifiers on each call, files.zip and BidFileIndexTree.xml. State is shared only
 * through static members of Consts and BidFileIndexHelper.
 */
using Comm.Library.SystemUtils;
using WELRITEC.BaseModel;
using WELRITEC.BidFileBaseData;
using WELRITEC.BidFileDataCheck;
using System;
using System.Collections.Generic;
using System.IO;
using Comm.Library.XML;
using WELRITEC.BaseLibrary;
using Comm.Library.Security;
using WELRITEC.FrmMessageBox;
using System.Windows.Forms;
using Comm.Library.Log;
namespace WELRITEC.BidMakerController.EncryptAndExport.Controller
{
    public class FileController
    {
        /// <summary>
        /// Original files come first in the result, then root and attachment entries. Nothing is
        /// added until every helper call has succeeded, so an exception in any of them is logged
        /// and an empty list is returned.
        /// </summary>
        public static List<BidFileIndexItem> GetFileList(bool isEncry)
        {
            List<BidFileIndexItem> listAll = new List<BidFileIndexItem>();
            try
            {
                List<BidFileIndexItem> listFTData = BidFileIndexHelper.GetBidFileList(isEncry);
                List<BidFileIndexItem> listFTDataRootAndAtt = BidFileIndexHelper.GetBidFileRootAndAttachmentList(listFTData, isEncry);
                List<BidFileIndexItem> listOriData = BidFileIndexHelper.GetOriBidFileList(listFTData);
                // Runs between collection and merging, and nothing from it is added to listAll.
                BidFileIndexHelper.GetBidPriceTableIndexXml(listFTData, isEncry);
                listAll.AddRange(listOriData);
                listAll.AddRange(listFTDataRootAndAtt);
            }
            catch (Exception ex)
            { 
                LogHelper.WriteLog("搜集文件失败", ex); 
            }
            return listAll;
        }
        /// <summary>
        /// The archive is named from the MD5 of PackCode, e.g. "&lt;md5&gt;.etb" inside
        /// BidEditPath. When isEncry is true, the encrypted-extension files are deleted whether or
        /// not zipping succeeded. The helper's message is passed out unchanged, and the return
        /// value mirrors isZipped.
        /// </summary>
        internal static bool ZipEncryFils(List<BidFileIndexItem> listAll, bool isEncry, out string msg)
        {
            string packName = StringCryptography.StringTo32MD5(WELRITEC.BidFileBaseData.Consts.PackCode);
            string zipPath = WELRITEC.BidFileBaseData.Consts.BidEditPath + "\\" + packName + ".etb";
            LogHelper.WriteLog("开始压缩投标文件 ");
            msg = "";
            bool isZipped = BidFileIndexHelper.ZipBidFileList(listAll, zipPath, out msg);
            if (isEncry)
            {
                DelENCFile();
            }
            if (isZipped)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        private static void DelENCFile()
        {
            // Directory.GetFiles without a search option lists only the top level, so files in
            // subfolders such as "files" are not touched.
            string[] files = Directory.GetFiles(WELRITEC.BidFileBaseData.Consts.BidEditPath);
            for (int i = files.Length - 1; i >= 0; i--)
            {
                try
                {
                    // The configured extension is read again for each file. Path.GetExtension
                    // includes the leading dot, so the setting must be a lowercase extension with
                    // its dot (e.g. ".xyz") to match.
                    string filetype = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetEncryptExtension();
                    if (Path.GetExtension(files[i]).ToLower() == filetype)
                    {
                        // A failure on one file is logged and the loop moves on to the rest.
                        File.Delete(files[i]);
                    }
                }
                catch (Exception ex)
                { LogHelper.WriteLog(ex.Message, ex); }
            }
        }

        /// <summary>
        /// 获取Identification.xml文件索引
        /// </summary>
        /// <returns></returns>
        public static BidFileIndexItem GetIdentificationFile()
        {
            // The file is regenerated before the entry is built, so the returned path names a file
            // written on this call.
            CreatIdentificationFile();
            BidFileIndexItem systemDate = new BidFileIndexItem();

            systemDate.Name = "Identification.xml";
            systemDate.FileName = "Identification.xml";
            systemDate.FileId = "Identification.xml";
            systemDate.Type = "system";
            systemDate.IsEncrypted = "False";//不是加密文件
            systemDate.FileFullPath = Consts.BidEditPath + "\\Identification.xml";

            return systemDate;
        }

        /// <summary>
        /// 生成 Identification .xml文件
        /// </summary>
        private static void CreatIdentificationFile()
        {
            // Collects the CPU, board, MAC and disk identifiers together with the editor version,
            // then serializes them under the root name "IdentificationInfo".
            IdentificationInfo identificationInfo = new IdentificationInfo();
            //CPU序号
            identificationInfo.CpuId = SystemInfo.GetCpuId();
            //MainboardId序列号----关键字：Serial Number
            identificationInfo.MainboardId = SystemInfo.GetBaseBoardDiskId();
            //MAC地址----关键字：MAC Address
            identificationInfo.NetworkCardId = SystemInfo.GetMACId();
            //硬盘ID----关键字：SerialNumber
            identificationInfo.HarddiskId = SystemInfo.GetMainHardDiskId();
            // 编辑器版本
            identificationInfo.BidManagerVersion = ApplicationConsts.GetLocalVersion();

            string path = Consts.BidEditPath + "\\Identification.xml";
            if (File.Exists(path))
            {
                try
                {
                    // If the delete fails, the error is only logged and serialization is still
                    // attempted on the same path.
                    File.Delete(path);
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(ex.Message, ex);
                }
            }

            XmlSerializerHelper.SerializerToFile<IdentificationInfo>(identificationInfo, "IdentificationInfo", path);
        }

        /// <summary>
        /// 获取附件目录 zip 压缩包
        /// </summary>
        /// <returns></returns>
        public static BidFileIndexItem EqAttachmentFiles()
        {
            BidFileIndexItem systemDate = new BidFileIndexItem();
            // Only the existence of the "files" directory is checked here; files.zip itself is not
            // created or checked. Callers get null when there is no attachment directory.
            if (Directory.Exists(Consts.BidEditPath + "\\files"))
            {
                systemDate.Name = "";
                systemDate.FileName = "files.zip";
                systemDate.FileId = "files.zip";
                systemDate.Type = "system";
                systemDate.IsEncrypted = "False";//不是加密文件
                systemDate.FileFullPath = Consts.BidEditPath + "\\files.zip";

                return systemDate;
            }
            else
                return null;
        }


        /// <summary>
        /// 获取  BidFileIndexTree.xml树形目录文件
        /// </summary>
        /// <returns></returns>
        public static BidFileIndexItem GetTreeXmlNode()
        {
            BidFileIndexItem systemDate = new BidFileIndexItem();

           
            systemDate.Name ="";
            systemDate.FileName ="BidFileIndexTree.xml";
            systemDate.FileId = "BidFileIndexTree.xml";
            systemDate.Type = "system";
            systemDate.IsEncrypted = "False";//不是加密文件
            systemDate.FileFullPath =Consts.BidEditPath+"\\BidFileIndexTree.xml";

            return systemDate;
        }
        /// <summary>
        /// Uses the first entry whose ChapterType is "ItemizedPriceTable". For FileId "abc" it adds
        /// "ItemPrice_abc.xml" and "ItemizedPriceTableIndex.xml", both typed
        /// BidPriceSystemAttachment. Neither file is checked for existence, and nothing is added
        /// when no such entry exists.
        /// </summary>
        private static void GetGoodsPriceItem(List<BidFileIndexItem> listAll, bool isEncry)
        {
            BidFileIndexItem indexItem = null;
            indexItem = listAll.Find(o => !string.IsNullOrEmpty(o.ChapterType) && o.ChapterType.Equals("ItemizedPriceTable"));
            if (indexItem != null)
            {
                string itemPriceName = "ItemPrice_" + indexItem.FileId + ".xml";
                listAll.Add(new BidFileIndexItem
                {
                    Name = itemPriceName,
                    FileName = itemPriceName,
                    FileId = itemPriceName,
                    FileFullPath = Path.Combine(Consts.BidEditPath, itemPriceName),
                    Type = "BidPriceSystemAttachment",
                    ChapterType = "ItemizedPriceTable",
                    IsEncrypted = isEncry.ToString()
                });

                listAll.Add(new BidFileIndexItem
                {
                    Name = "ItemizedPriceTableIndex.xml",
                    FileName = "ItemizedPriceTableIndex.xml",
                    FileId = "ItemizedPriceTableIndex.xml",
                    FileFullPath = Path.Combine(Consts.BidEditPath, "ItemizedPriceTableIndex.xml"),
                    Type = "BidPriceSystemAttachment",
                    ChapterType = "ItemizedPriceTable",
                    IsEncrypted = isEncry.ToString()
                });
            }
        }
        /// <summary>
        /// Does anything only when HasBill is "01". Problems are reported to the user through modal
        /// messages, and the caller gets no failure signal.
        /// </summary>
        private static void GetBillItem(List<BidFileIndexItem> listAll, bool isEncry)
        {
            if (string.IsNullOrEmpty(Consts.HasBill)
               || Consts.HasBill.ToLower() != "01")
            {
                return;
            }
            BidFileIndexItem indexItem = new BidFileIndexItem();
            // The object created on the line above is discarded; only the search result matters.
            indexItem = GetBillXmlItem();
            // The method continues when either a bill file was found on disk or the list already
            // holds an entry with ChapterType "bill" (any case). It stops with a message only when
            // both are missing.
            if (indexItem == null)
            {
                if (listAll.FindIndex(o => !string.IsNullOrEmpty(o.ChapterType) && o.ChapterType.ToLower().Equals("Bill".ToLower())).Equals(-1))
                {
                    FrmMessage.ShowModal("投标文件中未找到清单项，请重新制作，还有问题请联系客服！");
                    return;
                }
            }

            // bill.xml is checked and added only when bill.mdb exists, so a missing mdb suppresses
            // both entries.
            if (!File.Exists(Path.Combine(Consts.BidEditPath, "bill.mdb")))
            {
                FrmMessage.ShowModal("投标文件中缺少必要清单数据存储文件，请重新制作，还有问题请联系客服！");
            }
            else
            {
                BidFileIndexItem indexItemMdb = new BidFileIndexItem();
                indexItemMdb.Name = "bill.mdb";
                indexItemMdb.FileName = "bill.mdb";
                indexItemMdb.FileId = "bill.mdb";
                indexItemMdb.Type = "BillSystemAttachment";
                indexItemMdb.IsEncrypted = isEncry.ToString();
                indexItemMdb.FileFullPath = Path.Combine(Consts.BidEditPath, indexItemMdb.FileId);
                listAll.Add(indexItemMdb);

                if (!File.Exists(Path.Combine(Consts.BidEditPath, "bill.xml")))
                {
                    FrmMessage.ShowModal("投标文件中缺少必要清单数据文件，请重新制作，还有问题请联系客服！");
                }
                else
                {
                    BidFileIndexItem indexItemXml = new BidFileIndexItem();
                    indexItemXml.Name = "bill.xml";
                    indexItemXml.FileName = "bill.xml";
                    indexItemXml.FileId = "bill.xml";
                    indexItemXml.Type = "BillSystemAttachment";
                    indexItemXml.IsEncrypted = isEncry.ToString();
                    indexItemXml.FileFullPath = Path.Combine(Consts.BidEditPath, indexItemXml.FileId);
                    listAll.Add(indexItemXml);
                }
            }
        }
        /// <summary>
        /// Searches only two levels, the helper's top entries and their direct children. It returns
        /// the first child with Type "bill" (any case) whose file, named by FileId with no
        /// extension added, exists directly in BidEditPath.
        /// </summary>
        private static BidFileIndexItem GetBillXmlItem()
        {

            foreach (var item in BidFileIndexHelper.BidFileIndexItemList)
            {
                foreach (var itemAll in item.BidFileIndexItemList)
                {
                    if (itemAll.Type.ToLower() == "bill")
                    {
                        if (File.Exists(Path.Combine(Consts.BidEditPath, itemAll.FileId)))
                        {
                            return itemAll;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the flattened, retagged list. Entries are matched to their parents by PId
        /// against parent Id.
        /// </summary>
        internal static List<BidFileIndexItem> GetGenerateFileAndAttachmentFileList(bool isEncrypt)
        {
            List<BidFileIndexItem> listGenFTData = new List<BidFileIndexItem>();
            if (BidFileIndexHelper.RootItemAndAttachmentItemList != null && BidFileIndexHelper.RootItemAndAttachmentItemList.Count > 0)
            {
                foreach (BidFileIndexItem item in BidFileIndexHelper.RootItemAndAttachmentItemList)
                {
                    string ATId = "";
                    if (item.BidFileIndexItemList != null && item.BidFileIndexItemList.Count > 0)
                    {
                        // The child whose ChapterType is BidAttacedTableNodeName is the
                        // attached-table node. Its Id becomes ATId, so its direct children get the
                        // special handling in SetBidFileIndexTreeTiled.
                        BidFileIndexItem item1 = item.BidFileIndexItemList.Find(o => o.ChapterType == Consts.BidAttacedTableNodeName);
                        if (item1 != null)
                        {
                            ATId = item1.Id;
                        }
                    }
                    SetBidFileIndexTreeTiled(item, listGenFTData, ATId);
                }
            }
            // The business and technology containers are recognized by a FileId equal to the
            // configured file names without extension. Their Ids are needed below to classify
            // their children before the containers themselves are removed.
            BidFileIndexItem businessItem = listGenFTData.Find(o => o.FileId == Path.GetFileNameWithoutExtension(Consts.EQCompositeFileName));
            BidFileIndexItem technologyItem = listGenFTData.Find(o => o.FileId == Path.GetFileNameWithoutExtension(Consts.BidAttachedFileName));
            foreach (var item in listGenFTData)
            {
                // Direct children of the business container and any entry whose ChapterType starts
                // with "EQ_" become BusinessSystem. The path uses FileId plus the FileName
                // extension: FileId "s1" with FileName "s1.xml" gives BidEditPath\s1.xml.
                if ((businessItem != null && !string.IsNullOrEmpty(item.PId) && businessItem.Id == item.PId) || (item.ChapterType != null && item.ChapterType.StartsWith("EQ_")))
                {
                    item.Type = "BusinessSystem";
                    item.IsEncrypted = "true";
                    item.FileFullPath = Path.Combine(Consts.BidEditPath, item.FileId + Path.GetExtension(item.FileName)); 
                }
                else if (technologyItem != null && !string.IsNullOrEmpty(item.PId) && technologyItem.Id == item.PId)
                {
                    // A technology child with an empty FileId keeps its type, flag and path
                    // unchanged.
                    if (!string.IsNullOrEmpty(item.FileId))
                    {
                        item.Type = "TechnologySystem";
                        item.IsEncrypted = "true";
                        item.FileFullPath = Path.Combine(Consts.BidEditPath, item.FileId + Path.GetExtension(item.FileName));
                    }
                }
                else
                {
                    // All remaining entries keep their type and are only flagged as encrypted and
                    // given a path.
                    item.IsEncrypted = "true";
                    item.FileFullPath = Path.Combine(Consts.BidEditPath, item.FileId + Path.GetExtension(item.FileName));
                }
            }
            if (businessItem != null)
            {
                listGenFTData.Remove(businessItem);
            }
            if (technologyItem != null)
            {
                listGenFTData.Remove(technologyItem);
            }

            // Iterating backwards keeps removals from shifting entries that are still unvisited.
            // Entries without a PId, i.e. roots, are kept whatever their type.
            for (int i = listGenFTData.Count - 1; i >= 0; i--)
            {
                var item = listGenFTData[i];
                if (IsItemNeedRemove(item.Type, item.ChapterType) && !string.IsNullOrEmpty(item.PId))
                {
                    listGenFTData.Remove(item);
                }
            }
            // This is a substring test, so any make type containing "03" triggers it.
            if (Consts.ParamMakeType.Contains("03"))
            {
                GetGoodsPriceItem(listGenFTData, isEncrypt);
                GetBillItem(listGenFTData, isEncrypt);
            }

            List<BidFileIndexItem> systemFiles = BidFileIndexHelper.GetSystemFileList(listGenFTData, isEncrypt);//系统文件
            return listGenFTData;
        }

        /// <summary>
        /// Returns false, meaning keep, for the listed attachment and system types, for "Bill", and
        /// for "BidPrice" only when its ChapterType is "ItemizedPriceTable". Every other type,
        /// including null, returns true. Matching is case-sensitive:
        /// ("BidPrice","ItemizedPriceTable") is kept, while ("BidPrice",null) and "bill" are
        /// removed.
        /// </summary>
        public static bool IsItemNeedRemove(string itemType, string itemChapterType)
        {
            bool reVal=true;
            
            switch (itemType)
            {
                   
                case "BusinessAttachment":
                    reVal=false;
                    break;
                case "TechnologyAttachment":
                    reVal=false; 
                    break;
                case "BidPriceAttachment":
                    reVal=false;
                    break;
                case "BusinessTechnologyAttachment":
                    reVal=false;
                    break;
                case "BusinessTechnologyBidPriceAttachment":
                    reVal=false;
                    break;
                case "BusinessSystem":
                    reVal=false;
                    break;
                case "TechnologySystem":
                    reVal=false;
                    break;
                case "BidPriceSystem":
                    reVal=false;
                    break;
		  case "BidPriceSystemAttachment":
                    reVal=false;
                     break;
                case "BusinessTechnologySystem":
                    reVal=false;
                    break;
                case "BusinessTechnologyPriceSystem":
                    reVal=false;
                    break;
		  case "BillAttachment":
                    reVal=false;
                    break;
                case "BillSystemAttachment":
                    reVal=false;
                    break;
                case "system":
                    reVal=false;
                    break;
                case "Bill":
                    reVal = false;
                    break;
                case "BidPrice":
                    if (!string.IsNullOrEmpty(itemChapterType) && itemChapterType.Equals("ItemizedPriceTable"))
                    {
                        reVal = false;
                    }
                    break;

            }
			return reVal;
        }

        /// <summary>
        /// 将目录树平铺为文件列表
        /// </summary>
        /// <param name="item"></param>
        /// <param name="listAll"></param>
        private static void SetBidFileIndexTreeTiled(BidFileIndexItem item, List<BidFileIndexItem> listAll, string ATId)
        {
            // All changes are made on the clone, and only the clone is added to listAll.
            BidFileIndexItem newItem = item.Clone();
            // This branch is for nodes that are not direct children of the attached-table node.
            // Such a node is retyped and given an ".xml" file name only when both <FileId>.xml and
            // its FilePath exist in BidEditPath. Otherwise the clone keeps its original type and
            // name.
            if ((string.IsNullOrEmpty(ATId) || item.PId != ATId) && File.Exists(Path.Combine(Consts.BidEditPath, newItem.FileId + ".xml")) && File.Exists(Path.Combine(Consts.BidEditPath, newItem.FilePath)))
            {
                newItem.FileName = item.FileId + ".xml";
                string TypeXML = BidFileIndexHelper.GetBidFileIndexItemSystemType(newItem.Type);
                newItem.Type = TypeXML;
                if (item.TableList != null && item.TableList.Count > 0)
                {
                    foreach (var item1 in item.TableList)
                    {
                        BidFileIndexItem tabItem = new BidFileIndexItem();
                        tabItem.Name = item1.XmlPath;
                        tabItem.FileName = item1.XmlPath;
                        tabItem.FileId = Path.GetFileNameWithoutExtension(item1.XmlPath);
                        tabItem.Type =  TypeXML;
                        tabItem.IsEncrypted = "true";
                        tabItem.FileFullPath = Path.Combine(Consts.BidEditPath, item1.XmlPath);
                        // Ordinary tables take their ChapterType from DataCode, while
                        // attached-table entries below use RelChapterType.
                        tabItem.ChapterType = item1.DataCode;
                        listAll.Add(tabItem);
                    }
                }
            }
            // Handles direct children of the attached-table node. A missing FilePath blanks
            // FileId, so the node is not added. A missing <FileId>.xml also blanks it, but the
            // node's tables are still added.
            if (!string.IsNullOrEmpty(ATId) && item.PId == ATId)
            {
                if (File.Exists(Path.Combine(Consts.BidEditPath, newItem.FilePath)))
                {
                    string TypeXML = BidFileIndexHelper.GetBidFileIndexItemSystemType(newItem.Type);
                    if (File.Exists(Path.Combine(Consts.BidEditPath, item.FileId + ".xml")))
                    {
                        newItem.Type = TypeXML;
                        newItem.FileName = item.FileId + ".xml";
                    }
                    else
                    {
                        newItem.FileId = "";
                    }
                    if (item.TableList != null && item.TableList.Count > 0)
                    {
                        foreach (var item1 in item.TableList)
                        {
                            BidFileIndexItem tabItem = new BidFileIndexItem();
                            tabItem.Name = item1.XmlPath;
                            tabItem.FileName = item1.XmlPath;
                            tabItem.FileId = Path.GetFileNameWithoutExtension(item1.XmlPath);
                            tabItem.Type = TypeXML;
                            tabItem.IsEncrypted = "true";
                            tabItem.FileFullPath = Path.Combine(Consts.BidEditPath, item1.XmlPath);
                            tabItem.ChapterType =item1.RelChapterType;
                            listAll.Add(tabItem);
                        }
                    }
                }
                else
                {
                    newItem.FileId = "";
                }
            }
            // Entries are de-duplicated by FileId, so the first entry added wins. An entry with a
            // blank FileId is never added.
            var oldItem = listAll.Find(o => o.FileId == newItem.FileId);
            if (!string.IsNullOrEmpty(newItem.FileId) && oldItem == null)
            {
                listAll.Add(newItem);
            }
            // Recursion is depth-first, with parent entries added before children. ATId is passed
            // down unchanged, yet the checks above use PId, so only the node's immediate children
            // match it.
            if (item.BidFileIndexItemList != null && item.BidFileIndexItemList.Count > 0)
            {
                foreach (var item1 in item.BidFileIndexItemList)
                {
                    SetBidFileIndexTreeTiled(item1, listAll, ATId);
                }
            }
        }
    }
}
