/*
 * Builds lists of bid file entries, clears a root node's PDF, zips the bid edit folder for export,
 * and searches the bid file index tree by chapter type. GetSystemFileList and GetPriceFileList
 * append entries through AddBidFileIndexItem onto a caller's list. Which price entries are added
 * depends on settings in Consts and on index files in BidEditPath. DeleteRootNodePDF works on the
 * shared BidFileIndexItemList, and ExportFiles and the price list both read from
 * Consts.BidEditPath.
 */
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
    public static partial class BidFileIndexHelper
    {
        #region 标书数据列表及业务管理

        #region 按不需要放入标书节点加密列表返回数据
        /// <summary>
        /// 获取系统各种默认列表文件
        /// </summary>
        /// <param name="fileList"></param>
        /// <returns></returns>
        public static List<BidFileIndexItem> GetSystemFileList(List<BidFileIndexItem> fileList)
        {           
            // The fixed system entries are appended in this order, before any chapter-driven ones.
            // Only the bid file entry at 39 is given a path, from GetBidTempPath.
            AddBidFileIndexItem(fileList, "DocProps.xml", false, "system", "");
            AddBidFileIndexItem(fileList, "EvaluationFactors.xml", false, "system", "", true);
            AddBidFileIndexItem(fileList, "RespItem.xml", false, "system", "", true);
            AddBidFileIndexItem(fileList, Consts.SelfEvaluatesPath, true, "system", "", true);
            AddBidFileIndexItem(fileList, BidFileXmlFileName, false, "system", GetBidTempPath());
            AddBidFileIndexItem(fileList, "BidAppendix.xml", false, "system", "", true);
            AddBidFileIndexItem(fileList, "BidEnvelop.xml", false, "system", "");
            //如果需要加密签章前文件，需要从章节设置里面查找
            string [] arrayList = BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetImportFileNoCheckSignByChapterTypes().Split('|');
            // The setting is a '|'-separated list of chapter types. For example, "01|02|" splits
            // into "01", "02" and "", so "01.pdf" and "02.pdf" are added and the empty piece is
            // skipped by the check below.
            foreach (string strItem in arrayList)
            {
                if (!string.IsNullOrEmpty(strItem))
                {
                    AddBidFileIndexItem(fileList, strItem + ".pdf", true, "system", "", true);
                }
            }
            // The same list instance passed in is returned, now extended.
            return fileList;
        }

        /// <summary>
        /// 获取报价文件列表
        /// </summary>
        /// <param name="fileList"></param>
        public static void GetPriceFileList(List<BidFileIndexItem> fileList)
        {
            // Price files are listed only when the stage type is not "00" and the make type
            // contains "03" as a substring. Otherwise the list is left unchanged.
            if (Consts.StageType != "00" && Consts.ParamMakeType.Contains("03"))
            {
                AddBidFileIndexItem(fileList, "BidPrice.xml", true, "BidPriceSystem", "", true);
                //判断是否为多类别信息
                string bidPriceTableDetailIndex = Consts.BidEditPath + "//BidPriceTableDetailIndex.xml";
                // When the detail index file exists, entries come from its deserialized tables.
                // Without it, only the single multi-price grid file at 98 is listed.
                if (File.Exists(bidPriceTableDetailIndex))
                {
                    AddBidFileIndexItem(fileList, "BidPriceTableDetailIndex.xml", false, "BidPriceSystem", "", true);
                    List<BidPriceTable> bidPriceTableDetailIndexList = XmlSerializerHelper.DeserializerFromFile<List<BidPriceTable>>(bidPriceTableDetailIndex, "BidPriceTableInfoList");
                    foreach (BidPriceTable item in bidPriceTableDetailIndexList)
                    {
                        // Type "02" tables add their detail file, their total file and every
                        // sub-table's detail file. Other tables add the same files, plus a
                        // sub-table's total file only when IsHaveTotalXml is set.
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

        #region 删除根节点下的PDF文件
        /// <summary>
        /// 删除根节点下的PDF文件
        /// </summary>
        /// <param name="bidFileIndexItem"></param>
        public static void DeleteRootNodePDF(BidFileIndexItem bidFileIndexItem)
        {
            // The root node is looked up by the type ChangeBidFileIndexItemType maps the given
            // item's type to. If no root node matches, nothing is deleted or changed.
            BidFileIndexItem bfIndexItem = BidFileIndexItemList.Find(x => x.Type == ChangeBidFileIndexItemType(bidFileIndexItem.Type) && x.IsRootNode);

            if (bfIndexItem != null)
            {
                // The root node's PDF is stored in BidEditPath under its FileId, e.g. FileId "abc"
                // gives "abc.pdf".
                string filePath = Path.Combine(Consts.BidEditPath, bfIndexItem.FileId + ".pdf");
                try
                {
                    if (File.Exists(filePath))
                    {
                        File.Delete(filePath);
                    }
                    // FileId and PdfFileName are cleared after a successful delete.
                    bfIndexItem.FileId = "";
                    bfIndexItem.PdfFileName = "";
                }
                catch
                {
                    // They are also cleared when deletion throws, so the node stops referring to
                    // the PDF even if the file stays on disk.
                    bfIndexItem.FileId = "";
                    bfIndexItem.PdfFileName = "";
                }
            }
        }
        #endregion

        #region 导出数据
        public static bool ExportFiles(string fileDirectory, bool isIncludeAllDataItem = false)
        {
            Comm.Library.Zip.ZipFile zipFile = new Comm.Library.Zip.ZipFile();
            // Removing the handler before adding it keeps it from being attached twice to this
            // instance.
            zipFile.GetZipFileProgressEvent -= zipFile_GetZipFileProgressEvent;
            zipFile.GetZipFileProgressEvent += zipFile_GetZipFileProgressEvent;
            // This is the parent folder of the edit path, e.g. "C:\Work\Bid1\Edit" gives
            // "C:\Work\Bid1".
            string bidName = Directory.GetParent(Consts.BidEditPath).FullName;
            string allDataItemInfo = Path.Combine(bidName, Consts.ALLDataItemInfoXMLName);
            if (File.Exists(allDataItemInfo))
            {
                // The all-data-item XML is copied into the edit folder, overwriting any older
                // copy, before zipping so that it is included in the archive.
                File.Copy(allDataItemInfo, Path.Combine(Consts.BidEditPath, Consts.ALLDataItemInfoXMLName), true);
            }
            // The whole edit folder is zipped to fileDirectory, and the zip call's success flag is
            // returned.
            return Comm.Library.Zip.ZipFile.ZipFileDirectory(Consts.BidEditPath, fileDirectory);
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
            // A null or empty list yields null.
            if (bidFileIndexList?.Count > 0)
            {
                // The current level is checked first, so a match here wins over any match in
                // nested children.
                indexItem = bidFileIndexList.Find(o => o.ChapterType.Equals(relChapterType));
                if (indexItem == null)
                {
                    // Children are searched depth-first in list order, and the first match found
                    // is returned. When no branch matches, the null from the level check falls
                    // through to 185.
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
