/*
 * Collects the files of the bid being edited under Consts.BidEditPath into a flat list of
 * BidFileIndexItem entries, flags them for encryption, and zips such a list into a .etb package.
 * CollectNeedEncryptFile picks one of two paths by Consts.CollectFileMethod: one asks each
 * top-level tree node for its own list, the other flattens the tree in
 * BidFileIndexHelper.BidFileIndexItemList through SetBidFileIndexTreeTiled, retypes and prunes
 * items, and adds price and bill files. Other helpers build fixed entries for the identification
 * XML (hardware IDs, authors, IP data), the tree XML and the zipped attachment folders.
 * ZipEncryFils packages a list and can delete files with the configured encrypt extension. All
 * methods read shared static state from Consts and BidFileIndexHelper, so that tree must be loaded
 * before collection runs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Management;
using System.Text.RegularExpressions;
using Comm.Library.Log;
using Comm.Library.SystemUtils;
using Comm.Library.XML;
using WELRITEC.BaseHelper;
using Comm.Library.Security;
using WELRITEC.BaseHelper;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.BidFileBaseData;
using Consts = WELRITEC.BidFileBaseData.Consts;
using WELRITEC.BidFileDataCheckV2;
using WELRITEC.FrmMessageBox;
using WELRITEC.Internationalized;
using WELRITEC.Membership;

using WELRITEC.UserService;
using WELRITEC.IPInfosModels;

namespace WELRITEC.EncryptAndExport.Controller
{
    /// <summary>
    /// Holds only static helpers and no instance state; all inputs come from Consts,
    /// BidFileIndexHelper and the config managers.
    /// </summary>
    public class FileController
    {
        /// <summary>
        /// Zips listAll into BidEditPath\&lt;StringTo32MD5 of Consts.PackCode&gt;.etb through
        /// BidFileIndexHelper.ZipBidFileList and returns its success flag, with msg carrying that
        /// call's message. When isEncry is true, the encrypt-extension files are deleted whether or
        /// not the zip succeeded.
        /// </summary>
        internal static bool ZipEncryFils(List<BidFileIndexItem> listAll, bool isEncry, out string msg)
        {
            //加密后的标包名称
            string packName = StringCryptography.StringTo32MD5(Consts.PackCode);
            string outPath = Consts.BidEditPath + "\\" + packName + ".etb";
            LogHelper.WriteLog("开始压缩投标文件 ");
            msg = "";

            bool result = BidFileIndexHelper.ZipBidFileList(listAll, outPath, out msg);
            if (isEncry)
            {
                DelENCFile();
            }

            if (result)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Deletes each file directly in BidEditPath (subfolders are not searched) whose lowercased
        /// extension equals GetEncryptExtension(). The configured value is compared as it stands,
        /// so it must include the leading dot and be lowercase to match; for example, a.XYZ yields
        /// .xyz. The loop runs from the last file to the first.
        /// </summary>
        private static void DelENCFile()
        {

            string[] allFiles = Directory.GetFiles(Consts.BidEditPath);
            for (int j = allFiles.Length - 1; j >= 0; j--)
            {
                try
                {
                    // The extension is read inside the try for every file, so a config failure is
                    // logged per file and does not end the loop.
                    string systemExtension = BaseLibrary.SettingConfig.SystemConfigManager().GetEncryptExtension();
                    if (Path.GetExtension(allFiles[j]).ToLower() == systemExtension)
                    {
                        File.Delete(allFiles[j]);
                    }
                }
                catch (Exception exp)
                {
                    // A file that cannot be deleted is only logged, and the remaining files are
                    // still tried.
                    LogHelper.WriteLog(exp.Message, exp);
                }
            }
        }

        /// <summary>
        /// 生成标包身份标识文件
        /// </summary>
        /// <returns></returns>
        public static BidFileIndexItem GetIdentificationFile()
        {
            // Identification.xml is rewritten on disk first, so the returned entry points to a
            // fresh file.
            CreatIdentificationFile();

            // The Type is system and IsEncrypted is False, so this entry is packed without
            // encryption.
            BidFileIndexItem identificationItem = new BidFileIndexItem        //写入系统生成的标识文件
            {
                Name = "Identification.xml",
                FileName = "Identification.xml",
                FileId = "Identification.xml",
                Type = "system",
                IsEncrypted = "False",
                FileFullPath = Consts.BidEditPath + "\\Identification.xml"
            };
            return identificationItem;
        }

        private static void CreatIdentificationFile()
        {
            // Fills IdentificationInfo from machine data and serializes it to
            // BidEditPath\Identification.xml under the root name IdentificationInfo. Every value
            // passes through CheckData, so null or empty inputs become "" and control characters
            // are stripped.
            IdentificationInfo identificationInfo = new IdentificationInfo();
            identificationInfo.CpuId = CheckData(SystemInfo.GetCpuId());
            identificationInfo.MainboardId = CheckData(SystemInfo.GetBaseBoardDiskId());
            identificationInfo.NetworkCardId = CheckData(SystemInfo.GetMACId());
            identificationInfo.HarddiskId = CheckData(SystemInfo.GetMainHardDiskId());
            identificationInfo.BidManagerVersion = CheckData(ApplicationConsts.GetLocalVersion());
            // The WMI UUID is tried first; when WMI gives nothing or fails, the hash of the
            // concatenated hardware IDs is used instead.
            string uuid = GetComputerUUID();
            if (string.IsNullOrEmpty(uuid))
            {
                uuid = RecalculationComputerUUIDMd5(identificationInfo.CpuId, identificationInfo.MainboardId, identificationInfo.NetworkCardId, identificationInfo.HarddiskId);
            }
            identificationInfo.ComputerUUID = CheckData(uuid);
            string fileAuthor = "";
            // Authors come only from the children of each top-level node, not from deeper
            // descendants. An author is skipped when its text already occurs anywhere in the
            // accumulated string. Example: authors A, B, A build "A,B,".
            if (BidFileIndexHelper.BidFileIndexItemList != null && BidFileIndexHelper.BidFileIndexItemList.Count > 0)
            {
                foreach (var item in BidFileIndexHelper.BidFileIndexItemList)
                {
                    foreach (BidFileIndexItem c in item.BidFileIndexItemList)
                    {
                        if (!string.IsNullOrEmpty(c.FileAuthor) && !fileAuthor.Contains(c.FileAuthor)) fileAuthor = fileAuthor + c.FileAuthor + ",";
                    }
                }
            }
            // Drops the trailing comma, so "A,B," becomes "A,B"; with no authors the field is "".
            identificationInfo.FileAuthor = (fileAuthor.Length > 0 ? CheckData(fileAuthor.Substring(0, fileAuthor.Length - 1)) : ""); ;
            //写入投标文件作者相关信息 end
            //从系统配置中获取ip信息
            string ipurl = WELRITEC.BaseHelper.BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIpContentUrl();
            // IP lookups run only when an IP content URL is configured; otherwise both IP fields
            // stay empty.
            if (!string.IsNullOrEmpty(ipurl))
            {
                IPInfos ipInfos = WELRITEC.BaseHelper.IPAddressHelper.GetIPAddress();
                // A null lookup result gives an empty field instead of a dereference.
                identificationInfo.IpAddress = (ipInfos == null ? "" : CheckData(ipInfos.IP));
                IPInfos networkipInfos = WELRITEC.BaseHelper.IPAddressHelper.GetNetworkIP();
                identificationInfo.NetworkIP = (networkipInfos == null ? "" : CheckData(networkipInfos.IP));
            }
            else
            {
                identificationInfo.IpAddress = "";
                identificationInfo.NetworkIP = "";
            }
            string filePath = Consts.BidEditPath + "\\Identification.xml";
            // A failed delete is only logged; the serialization below still runs against the same
            // path.
            if (File.Exists(filePath))
            {
                try
                {
                    File.Delete(filePath);
                }
                catch (Exception exp)
                {
                    LogHelper.WriteLog(exp.Message, exp);
                }
            }

            //写入值
            XmlSerializerHelper.SerializerToFile<IdentificationInfo>(identificationInfo, "IdentificationInfo", filePath);

        }

        /// <summary>
        /// 重新计算计算机标识的MD5值
        /// </summary>
        /// <param name="cpuId"></param>
        /// <param name="mainboardId"></param>
        /// <param name="networkCardId"></param>
        /// <param name="harddiskId"></param>
        /// <returns></returns>
        private static string RecalculationComputerUUIDMd5(string cpuId, string mainboardId, string networkCardId, string harddiskId)
        {
            // Concatenates the non-empty IDs in the fixed order CPU, mainboard, network card, hard
            // disk and returns StringTo32MD5 of that text, or "" if anything throws. Example: cpu
            // C1, board empty, mac M2, disk D3 hashes the text C1M2D3.
            try
            {
                string uuid = "";
                if (!string.IsNullOrEmpty(cpuId))
                {
                    uuid += cpuId;
                }
                if (!string.IsNullOrEmpty(mainboardId))
                {
                    uuid += mainboardId;
                }
                if (!string.IsNullOrEmpty(networkCardId))
                {
                    uuid += networkCardId;
                }
                if (!string.IsNullOrEmpty(harddiskId))
                {
                    uuid += harddiskId;
                }
                uuid = StringCryptography.StringTo32MD5(uuid);
                return uuid;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// 获取计算机UUID
        /// </summary>
        /// <returns></returns>
        public static string GetComputerUUID()
        {
            // Queries the WMI class Win32_ComputerSystemProduct and returns the UUID property of
            // the first instance that has a non-null one. Returns "" when no instance has it or
            // when the query throws.
            try
            {
                string uuid = "";
                // The using blocks dispose the class and the collection even when the loop breaks
                // early.
                using (ManagementClass cimobject2 = new ManagementClass("Win32_ComputerSystemProduct"))
                using (ManagementObjectCollection moc2 = cimobject2.GetInstances())
                {
                    foreach (ManagementObject mo in moc2)
                    {
                        if (mo.Properties["UUID"].Value != null)
                        {
                            uuid = mo.Properties["UUID"].Value.ToString();
                            break;
                        }

                    }
                }
                return uuid;
            }
            catch
            {
                return "";
            }

        }
        /// <summary>
        /// 附件压缩文件项
        /// </summary>
        /// <returns></returns>
        public static BidFileIndexItem EqAttachmentFiles()
        {
            // Returns an entry for BidEditPath\files.zip only when the files folder exists,
            // otherwise null, so callers must test for null. Only the folder is checked, not the
            // zip itself.
            if (Directory.Exists(Consts.BidEditPath + "\\files"))
            {
                BidFileIndexItem filesmdbitem = new BidFileIndexItem
                {
                    Name = "",
                    FileName = "files.zip",
                    FileId = "files.zip",
                    Type = "system",
                    IsEncrypted = "False",
                    FileFullPath = Consts.BidEditPath + "\\files.zip"
                };
                return filesmdbitem;
            }
            return null;

        }


        /// <summary>
        /// 发票压缩文件项
        /// </summary>
        /// <returns></returns>
        public static BidFileIndexItem InvoiceFiles()
        {
            // Works like EqAttachmentFiles, for the InvoiceFile folder and InvoiceFile.zip.
            if (Directory.Exists(Consts.BidEditPath + "\\InvoiceFile"))
            {
                BidFileIndexItem filesmdbitem = new BidFileIndexItem
                {
                    Name = "",
                    FileName = "InvoiceFile.zip",
                    FileId = "InvoiceFile.zip",
                    Type = "system",
                    IsEncrypted = "False",
                    FileFullPath = Consts.BidEditPath + "\\InvoiceFile.zip"
                };
                return filesmdbitem;
            }
            return null;

        }

        /// <summary>
        /// 树型结构文件
        /// </summary>
        /// <returns></returns>
        public static BidFileIndexItem GetTreeXmlNode()
        {
            // Always returns the entry; unlike the attachment helpers, it does not check that
            // BidEditPath\BidFileIndexTree.xml exists.
            BidFileIndexItem filesmdbitem = new BidFileIndexItem
                {
                    Name = "",
                    FileName = "BidFileIndexTree.xml",
                    FileId = "BidFileIndexTree.xml",
                    Type = "system",
                    IsEncrypted = "False",
                    FileFullPath = Consts.BidEditPath + "\\BidFileIndexTree.xml"
                };
            return filesmdbitem;
        }
        /// <summary>
        /// 获得商品价格数据文件
        /// </summary>
        private static void GetGoodsPriceItem(List<BidFileIndexItem> listAll,bool isEncry)
        {
            // Takes the price source from Consts.SAPGoodPrice in the new SAP price mode; otherwise
            // it uses the first listAll item whose ChapterType is exactly ItemizedPriceTable. With
            // no source, listAll is left unchanged.
            BidFileIndexItem goodsPrice = null;
            if (Consts.IsNewSAPPrice)
            {
                goodsPrice = Consts.SAPGoodPrice;
            }
            else
            {
                goodsPrice = listAll.Find(c => !string.IsNullOrEmpty(c.ChapterType)
                         && c.ChapterType.Equals("ItemizedPriceTable"));
            }

            if (goodsPrice!=null)
            {
                //标明价格文件
                string itemPriceFilePath = "ItemPrice_" + goodsPrice.FileId + ".xml";
                // Adds ItemPrice_<FileId>.xml and ItemizedPriceTableIndex.xml without checking
                // either file on disk; for example, FileId 7a gives ItemPrice_7a.xml.
                // isEncry.ToString() stores True or False.
                listAll.Add(new BidFileIndexItem
                {
                    Name = itemPriceFilePath,
                    FileName = itemPriceFilePath,
                    FileId = itemPriceFilePath,
                    FileFullPath = Path.Combine(Consts.BidEditPath, itemPriceFilePath),
                    Type = "BidPriceSystem",
                    ChapterType = "ItemizedPriceTable",
                    IsEncrypted = isEncry.ToString()
                });
                //标明价格索引文件
                listAll.Add(new BidFileIndexItem
                {
                    Name = "ItemizedPriceTableIndex.xml",
                    FileName = "ItemizedPriceTableIndex.xml",
                    FileId = "ItemizedPriceTableIndex.xml",
                    FileFullPath = Path.Combine(Consts.BidEditPath,"ItemizedPriceTableIndex.xml"),
                    Type = "BidPriceSystem",
                    ChapterType= "ItemizedPriceTable",
                    IsEncrypted = isEncry.ToString()
                });
            }


        }

        /// <summary>
        /// 获取清单文件项
        /// </summary>
        /// <param name="listAll"></param>
        /// <param name="isEncry"></param>
        private static void GetBillItem(List<BidFileIndexItem> listAll, bool isEncry)
        {
            //如果不是清单类型标包则直接返回
            if (string.IsNullOrEmpty(Consts.HasBill) || Consts.HasBill.ToLower() != "01")
            {
                // Packages whose HasBill is not 01 leave listAll unchanged.
                return;
            }

            //判断投标文件中是否含有清单file节点
            BidFileIndexItem billXmlItem = new BidFileIndexItem();
            // For bill packages, adds bill.mdb and then bill.xml. Each failed check shows a modal
            // message and stops the method, and because bill.mdb is added before bill.xml is
            // checked, a missing bill.xml leaves bill.mdb in the list.
            billXmlItem = GetBillXmlItem();
            // The method goes on when the tree has a bill node whose file exists, or, failing
            // that, when listAll has any item with ChapterType bill in any letter case.
            if (billXmlItem == null)
            {
                int index = listAll.FindIndex(c => !string.IsNullOrEmpty(c.ChapterType) && c.ChapterType.ToLower().Equals("Bill".ToLower()));
                if (index.Equals(-1))
                {
                    FrmMessage.ShowModal("投标文件中未找到清单项，请重新制作，还有问题请联系客服！");
                    return;
                }
            }

            //找清单数据文件
            if (!File.Exists(Path.Combine(Consts.BidEditPath, "bill.mdb")))
            {
                FrmMessage.ShowModal("投标文件中缺少必要清单数据存储文件，请重新制作，还有问题请联系客服！");
                return;
            }
            else
            {
                BidFileIndexItem billMdbItem = new BidFileIndexItem
                {
                    Name = "bill.mdb",
                    FileName = "bill.mdb",
                    FileId = "bill.mdb",
                    Type = "BillSystemAttachment",
                    IsEncrypted = isEncry.ToString(),
                    FileFullPath = Path.Combine(Consts.BidEditPath, "bill.mdb")
                };
                listAll.Add(billMdbItem);
            }

            //找清单数据文xmlBill文件
            if (!File.Exists(Path.Combine(Consts.BidEditPath, "bill.xml")))
            {
                FrmMessage.ShowModal("投标文件中缺少必要清单数据文件，请重新制作，还有问题请联系客服！");
                return;
            }
            else
            {
                BidFileIndexItem billMdbItem = new BidFileIndexItem
                {
                    Name = "bill.xml",
                    FileName = "bill.xml",
                    FileId = "bill.xml",
                    Type = "BillSystemAttachment",
                    IsEncrypted = isEncry.ToString(),
                    FileFullPath = Path.Combine(Consts.BidEditPath, "bill.xml")
                };
                listAll.Add(billMdbItem);
            }




        }
        

        /// <summary>
        /// 返回清单项
        /// </summary>
        /// <returns></returns>
        private static BidFileIndexItem GetBillXmlItem() {
            // Searches only the children of each top-level node for Type bill (case-insensitive)
            // whose file BidEditPath\FileId exists, using FileId as the file name with no
            // extension added. Returns the first match, or null if none is found.
            // BidFileIndexItemList and each node's child list must be non-null.
            foreach (BidFileIndexItem temp in BidFileIndexHelper.BidFileIndexItemList)
            {
                foreach (BidFileIndexItem item in temp.BidFileIndexItemList)
                {
                    //判断是否为清单文件以及该文件是否存在 true：存在 false：不存在
                    if (item.Type.ToLower() == "bill")
                    {
                        if (File.Exists(Path.Combine(Consts.BidEditPath, item.FileId)))
                        {
                            return item;
                        }
                    }
                }

            }
            return null;
        }

        private static string CheckData(string str)
        {
            if (string.IsNullOrEmpty(str)) return "";
            Regex RegexObj = new Regex(@"[\x00-\x08]|[\x0b-\x0c]|[\x0e-\x1f]");
            str = RegexObj.Replace(str.Trim(), "");
            return str;
        }



        /// <summary>
        /// 收集需加密文件
        /// </summary>
        /// <returns></returns>
        public static List<BidFileIndexItem> CollectNeedEncryptFile()
        {
            // collect uses the per-node list; scan and any other value use the tree-flattening
            // overload with isEncrypt true.
            if (Consts.CollectFileMethod == CollectFileMethodEnum.collect)
            {
                LogHelper.WriteLog("加密收集文件：新方法收集文件");
                return GetGenerateFileAndAttachmentFileList();
            }
            else if (Consts.CollectFileMethod == CollectFileMethodEnum.scan)
            {
                LogHelper.WriteLog("加密收集文件：旧方法收集文件");
                return GetGenerateFileAndAttachmentFileList(true);
            }
            else
            {
                LogHelper.WriteLog("加密收集文件：旧方法收集文件");
                return GetGenerateFileAndAttachmentFileList(true);
            }
        }

        /// <summary>
        /// Concatenates GetNeedEncryptItemList(BidEditPath) from each top-level node and then
        /// passes the list to GetSystemFileList.
        /// </summary>
        public static List<BidFileIndexItem> GetGenerateFileAndAttachmentFileList()
        {
            List<BidFileIndexItem> list = new List<BidFileIndexItem>();

            if (BidFileIndexHelper.BidFileIndexItemList != null && BidFileIndexHelper.BidFileIndexItemList.Count > 0)
            {
                foreach (BidFileIndexItem item in BidFileIndexHelper.BidFileIndexItemList)
                {
                    LogHelper.WriteLog("收集文件"+ item);
                    list.AddRange(item.GetNeedEncryptItemList(Consts.BidEditPath));
                }
            }
            // An empty result, including the case of a missing tree, tells the user and ends the
            // process through Environment.Exit(0), so callers never get an empty list from here.
            if (list.Count == 0)
            {
                LogHelper.WriteLog("收集文件个数为0");
                FrmMessage.ShowModal("未收集到文件，请重新编制，若还收集不到请联系客服处理！");
                Environment.Exit(0);
            }

            //获得系统文件列表
            BidFileIndexHelper.GetSystemFileList(list);

            return list;
        }

        /// <summary>
        /// 强制生成PDF并把加密标识为false
        /// </summary>
        /// <returns></returns>
        internal static List<BidFileIndexItem> GetGenerateFileAndAttachmentFileList(bool isEncrypt)
        {
            // Flattens the tree, retypes and flags items, prunes unwanted entries, and then adds
            // price and bill files. isEncrypt only sets IsEncrypted on the goods price and bill
            // entries; the loop below flags tree items regardless of it.
            List<BidFileIndexItem> list = new List<BidFileIndexItem>();
            if (BidFileIndexHelper.BidFileIndexItemList != null && BidFileIndexHelper.BidFileIndexItemList.Count > 0)
            {
                foreach (BidFileIndexItem item in BidFileIndexHelper.BidFileIndexItemList)
                {
                    ///递归整理文件 
                    string ATId = "";
                    // ATId is the Id of the first direct child whose ChapterType equals
                    // Consts.BidAttacedTableNodeName, or "" if there is none. It is taken per
                    // top-level node and passed unchanged through that node's subtree.
                    if (item.BidFileIndexItemList != null && item.BidFileIndexItemList.Count > 0)
                    {
                        BidFileIndexItem aTItem = item.BidFileIndexItemList.Find(o => o.ChapterType == Consts.BidAttacedTableNodeName);
                        if (aTItem != null)
                        {
                            ATId = aTItem.Id;
                        }
                    }
                    SetBidFileIndexTreeTiled(item, list, ATId);
                }
            }

            // Each composite is found by a FileId equal to the constant's file name without
            // extension, taking the first match.
            BidFileIndexItem eqAttachment = list.Find(o => o.FileId == Path.GetFileNameWithoutExtension(Consts.EQCompositeFileName));
            BidFileIndexItem tecEqAttachment = list.Find(o => o.FileId == Path.GetFileNameWithoutExtension(Consts.TECEQCompositeFileName));
            BidFileIndexItem honorEqAttachment = list.Find(o => o.FileId == Path.GetFileNameWithoutExtension(Consts.HonorEQCompositeFileName));
            BidFileIndexItem scoreEqAttachment =  list.Find(o => o.FileId == Path.GetFileNameWithoutExtension(Consts.BidAttachedFileName));

            // Branch order decides the type. Children of the EQ or honor composite become
            // BusinessSystem and children of the TEC composite become TechnologySystem. Next come
            // EQ_ chapters with EQ data outside those three composites, and then children of the
            // score composite. An EQ_ item with data under the score composite therefore takes the
            // EQ_ branch.
            foreach (BidFileIndexItem item in list)
            {
                if ((eqAttachment != null  && !string.IsNullOrEmpty(item.PId)
                    && eqAttachment.Id == item.PId ) || (honorEqAttachment != null && !string.IsNullOrEmpty(item.PId) && honorEqAttachment.Id == item.PId))
                {
                    item.Type = "BusinessSystem";
                    item.IsEncrypted = "true";
                    // The path is FileId plus the extension of FileName. An item flattened with an
                    // index file has FileName FileId.xml, so FileId c1 gives BidEditPath\c1.xml.
                    item.FileFullPath = Path.Combine(Consts.BidEditPath, item.FileId + Path.GetExtension(item.FileName));
                }
                else if (tecEqAttachment != null && !string.IsNullOrEmpty(item.PId) && tecEqAttachment.Id == item.PId)
                {
                    item.Type = "TechnologySystem";
                    item.IsEncrypted = "true";
                    item.FileFullPath = Path.Combine(Consts.BidEditPath, item.FileId + Path.GetExtension(item.FileName));
                }
                else if (item.ChapterType != null && item.ChapterType.StartsWith("EQ_") && item.IsHasEQData&&
                    ((tecEqAttachment != null  && tecEqAttachment.Id != item.PId) || tecEqAttachment == null)
                    &&((honorEqAttachment != null  && honorEqAttachment.Id != item.PId )|| honorEqAttachment == null)
                    && ((eqAttachment != null && eqAttachment.Id != item.PId) || eqAttachment == null)
                    )
                {
                    // Only Technology and Business are renamed here; other types keep their value
                    // but are still flagged and re-pathed.
                    if (item.Type == "Technology")
                    {
                        item.Type = "TechnologySystem";
                    }
                    else if (item.Type == "Business")
                    {
                        item.Type = "BusinessSystem";
                    }
                    item.IsEncrypted = "true";
                    item.FileFullPath = Path.Combine(Consts.BidEditPath, item.FileId + Path.GetExtension(item.FileName));

                }
                else if (scoreEqAttachment != null && !string.IsNullOrEmpty(item.PId) && scoreEqAttachment.Id == item.PId)
                {
                    // A score child with an empty FileId is left untouched, including its flag and
                    // path.
                    if (!string.IsNullOrEmpty(item.FileId))
                    {
                        item.Type = "TechnologySystem";
                        item.IsEncrypted = "true";
                        item.FileFullPath = Path.Combine(Consts.BidEditPath, item.FileId + Path.GetExtension(item.FileName));
                    }
                }
                else
                {
                    // Items that match no rule keep their type and only get the flag and the
                    // rebuilt path.
                    item.IsEncrypted = "true";
                    item.FileFullPath = Path.Combine(Consts.BidEditPath, item.FileId + Path.GetExtension(item.FileName));
                }

            }

            // The composite entries themselves are dropped from the output, while their children
            // stay.
            if (eqAttachment != null)
            {
                list.Remove(eqAttachment);
            }
            if (tecEqAttachment != null)
            {
                list.Remove(tecEqAttachment);
            }
            if (honorEqAttachment != null)
            {
                list.Remove(honorEqAttachment);
            }

            if (scoreEqAttachment != null)
            {
                list.Remove(scoreEqAttachment);
            }

            // When bids carry author files, an item with a FileAuthor is kept even if its type
            // would be removed.
            bool isBidHasAuthorFile = BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsBidHasAuthorFile();

            //标书制作单位要求
            for (int i = list.Count - 1; i >= 0; i--)
            {
                // The loop runs backwards so that a removal does not shift entries still to be
                // visited. Only items with a PId can be removed, so top-level nodes always stay.
                BidFileIndexItem item = list[i];
                //WELRITEC2.0制作的标书应移除掉标书对应的附件，因为这些附件都在标书里面了 Type = "bill" or BillAttachment or BillSystemAttachment
                if (isBidHasAuthorFile)
                {
                    if (IsItemNeedRemove(item.Type, item.ChapterType) && !string.IsNullOrEmpty(item.PId) && string.IsNullOrEmpty(item.FileAuthor))
                    {
                        list.Remove(item);
                    }
                }
                else
                {
                    if (IsItemNeedRemove(item.Type, item.ChapterType) && !string.IsNullOrEmpty(item.PId))
                    {
                        list.Remove(item);
                    }
                }
            }

            //重新加载文件数据价格清单文件
            BidFileIndexHelper.GetPriceFileList(list);
            //获得商品价格数据文件
            if (Consts.ParamMakeType.Contains("03"))
            {
                // These calls run after GetPriceFileList and search the same list, and only when
                // ParamMakeType contains 03.
                GetGoodsPriceItem(list,isEncrypt);
                GetBillItem(list, isEncrypt);
            }

            //加载文件列表
            BidFileIndexHelper.GetSystemFileList(list);
            return list;
        }

        /// <summary>
        /// Returns false (keep) for the listed attachment and system types, for Bill, and for
        /// BidPrice only when ChapterType is ItemizedPriceTable. Any other type, null included,
        /// returns true. Matching is case-sensitive: Bill returns false while bill returns true.
        /// Example: BidPrice with another chapter type returns true.
        /// </summary>
        public static bool IsItemNeedRemove(string itemType, string itemChapterType) {
            bool isNeedRemove = true;
            switch (itemType)
            {
                case "BusinessAttachment": isNeedRemove = false; break;
                case "TechnologyAttachment": isNeedRemove = false; break;
                case "BidPriceAttachment": isNeedRemove = false; break;
                case "BusinessTechnologyAttachment": isNeedRemove = false; break;
                case "BusinessTechnologyBidPriceAttachment": isNeedRemove = false; break;
                case "BusinessSystem": isNeedRemove = false; break;
                case "TechnologySystem": isNeedRemove = false; break;
                case "BidPriceSystem": isNeedRemove = false; break;
                case "BidPriceSystemAttachment": isNeedRemove = false;break;
                case "BusinessTechnologySystem": isNeedRemove = false; break;
                case "BusinessTechnologyPriceSystem": isNeedRemove = false; break;
                case "BillAttachment": isNeedRemove = false; break;
                case "BillSystemAttachment": isNeedRemove = false; break;
                case "system": isNeedRemove = false; break;

                case "Bill"://清单文件特殊处理
                    isNeedRemove = false;
                    break;
                case "BidPrice":
                    if (!string.IsNullOrEmpty(itemChapterType) && itemChapterType.Equals("ItemizedPriceTable")){
                        //分部分项工程特殊处理
                        isNeedRemove = false;
                    }
                   
                    break;
                default: break;
            }

            return isNeedRemove;
        }

        /// <summary>
        /// Adds a clone of item, and then recursively of its descendants, to listAll, deduplicated
        /// by FileId so that the first entry wins; an entry whose FileId ends up empty is not
        /// added. Table XML files of qualifying nodes are added next to it, without the duplicate
        /// check.
        /// </summary>
        private static void SetBidFileIndexTreeTiled(BidFileIndexItem item, List<BidFileIndexItem> listAll, string ATId)
        {
            BidFileIndexItem newItem = BidFileIndexItem.Clone<BidFileIndexItem>(item);
            

            // An ordinary node, or any node when there is no attached-table node, needs both
            // BidEditPath\FileId.xml and BidEditPath\FilePath. Then FileName becomes the index
            // file name and Type its system type. If either file is missing, the clone is still
            // added with its fields unchanged.
            if ((string.IsNullOrEmpty(ATId) || !(item.PId == ATId)) && File.Exists(Path.Combine(Consts.BidEditPath, newItem.FileId + ".xml")) && File.Exists(Path.Combine(Consts.BidEditPath, newItem.FilePath)))  //判断该文件是否为附属招标文件项
            {
                //将文件名称设置为索引文件名称
                newItem.FileName = item.FileId + ".xml";

                //将类型替换为可被加密的类型
                string systemType = GetBidFileIndexItemSystemType(newItem.Type);
                newItem.Type = systemType;

                // Table entries take the mapped type, are always flagged true, and take
                // ChapterType from DataCode.
                if (item.TableList != null && item.TableList.Count > 0)  //将表格文件也放到列表中去
                {
                    foreach (TableInfo tempTable in item.TableList)
                    {
                        BidFileIndexItem tempBFII = new BidFileIndexItem();
                        tempBFII.Name = tempTable.XmlPath;
                        tempBFII.FileName = tempTable.XmlPath;
                        tempBFII.FileId = Path.GetFileNameWithoutExtension(tempTable.XmlPath);
                        tempBFII.Type = systemType;
                        tempBFII.IsEncrypted = "true";
                        tempBFII.FileFullPath = Path.Combine(Consts.BidEditPath, tempTable.XmlPath);
                        tempBFII.ChapterType = tempTable.DataCode;
                        listAll.Add(tempBFII);
                    }
                }
            }

            // A direct child of the attached-table node is dropped by blanking FileId when its
            // FilePath file or its FileId.xml is missing.
            if (!string.IsNullOrEmpty(ATId) && item.PId == ATId) //判断该文件是否为附属招标文件项的文件
            {
                if (File.Exists(Path.Combine(Consts.BidEditPath, newItem.FilePath)))
                {
                    //将类型替换为可被加密的类型
                    string systemType = GetBidFileIndexItemSystemType(newItem.Type);
                    if (File.Exists(Path.Combine(Consts.BidEditPath, item.FileId + ".xml")))
                    {
                        newItem.Type = systemType;
                        //将文件名称设置为索引文件名称
                        newItem.FileName = item.FileId + ".xml";

                    }
                    else
                    {
                        newItem.FileId = "";
                    }
                    // Tables are still added when FilePath exists, even if the node itself was
                    // dropped, with ChapterType from RelChapterType.
                    if (item.TableList != null && item.TableList.Count > 0)  //将表格文件也放到列表中去
                    {
                        foreach (TableInfo tempTable in item.TableList)
                        {
                            BidFileIndexItem tempBFII = new BidFileIndexItem();
                            tempBFII.Name = tempTable.XmlPath;
                            tempBFII.FileName = tempTable.XmlPath;
                            tempBFII.FileId = Path.GetFileNameWithoutExtension(tempTable.XmlPath);
                            tempBFII.Type = systemType;
                            tempBFII.IsEncrypted = "true";
                            tempBFII.FileFullPath = Path.Combine(Consts.BidEditPath, tempTable.XmlPath);
                            tempBFII.ChapterType = tempTable.RelChapterType;
                            listAll.Add(tempBFII);
                        }
                    }
                }
                else
                {
                    newItem.FileId = "";
                }
            }

            // The lookup compares against every entry added so far, including table entries whose
            // FileId is the table XML name without extension.
            BidFileIndexItem en = listAll.Find(o => o.FileId == newItem.FileId);
            if (!string.IsNullOrEmpty(newItem.FileId) && en == null)
            {
                listAll.Add(newItem);
            }
            // The same ATId is passed down, but the match is on PId, so only direct children of
            // the attached-table node use the second branch; deeper descendants go through the
            // first.
            if (item.BidFileIndexItemList != null && item.BidFileIndexItemList.Count > 0)  //递归处理子节点
            {
                foreach (BidFileIndexItem c in item.BidFileIndexItemList)
                {
                    SetBidFileIndexTreeTiled(c, listAll, ATId);
                }
            }
        }
        /// <summary>
        /// Maps six editable types to their System variants, such as Technology to
        /// TechnologySystem; any other value, null included, maps to system.
        /// </summary>
        public static string GetBidFileIndexItemSystemType(string bidFileIndexItemType)
        {
            string systemType = "system";
            if (bidFileIndexItemType == "Business")
            {
                systemType = "BusinessSystem";
            }
            else if (bidFileIndexItemType == "Technology")
            {
                systemType = "TechnologySystem";
            }
            else if (bidFileIndexItemType == "BidPrice")
            {
                systemType = "BidPriceSystem";
            }
            else if (bidFileIndexItemType == "BusinessTechnology")
            {
                systemType = "BusinessTechnologySystem";
            }
            else if (bidFileIndexItemType == "BusinessPrice")
            {
                systemType = "BusinessPriceSystem";
            }
            else if (bidFileIndexItemType == "BusinessTechnologyPrice")
            {
                systemType = "BusinessTechnologyPriceSystem";
            }
            return systemType;
        }

        
    }
}
