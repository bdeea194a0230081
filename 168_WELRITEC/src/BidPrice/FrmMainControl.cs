/*
 * Helpers for importing bid files and working with the price PDF. They check per-file and total
 * size limits taken from the system configuration, list index entries other than system ones, find
 * the id of the open price file and test whether its PDF exists, read the BidPrice.xml list, and
 * detect whether another process has a file locked. The methods are independent of each other.
 * They share state only through Consts and the bid index file read by BidPriceHelper.
 */
using WELRITEC.BaseModel;
using WELRITEC.BaseLibrary;
using System;
using System.Collections.Generic;
using Comm.Library.XML;
using System.IO;
using System.Xml;
using WELRITEC.BidPrice.Common;
using WELRITEC.PriceModels;

namespace WELRITEC.BidPrice
{
    public class FrmMainControl
    {
        /// <summary>
        /// 获取文件大小限制
        /// </summary>
        /// <param name="fInfo"></param>
        /// <returns></returns>
        public bool CheckFileSizeIsLimited(FileInfo fInfo, out int oFilesizeLimit)
        {
            //1.检查扩展名关联的文件大小
            int sizeLimit = SettingConfig.SystemConfigManager().GetFileSizeLimitByExt(fInfo.Extension);
            // A value of -1 means the extension has no limit of its own, so the general per-file
            // limit applies.
            if (sizeLimit == -1)
            {
                sizeLimit = SettingConfig.SystemConfigManager().GetFileSizeLimit();

            }
            oFilesizeLimit = sizeLimit;
            // The limit is in megabytes; for example, a limit of 10 allows up to 10 × 1024 × 1024
            // = 10,485,760 bytes, and anything larger returns true.
            return fInfo.Length > sizeLimit * 1024 * 1024;
        }
        /// <summary>
        /// 获取不包含系统默认文件的doc列表
        /// </summary>
        /// <returns></returns>
        public List<BidFileIndexItem> ReadDocsBarringSystem()
        {
            List<BidFileIndexItem> list = BidPriceHelper.ReadBidIndexFile();
            // Walking backwards keeps the indexes of the entries still to be visited valid after a
            // removal; only the exact spellings "System" and "system" are filtered out.
            for (int i = list.Count - 1; i >= 0; i--)
            {
                if (list[i].Type=="System"||list[i].Type=="system")
                {
                    list.Remove(list[i]);
                }
            }
            return list;
        }

        /// <summary>
        /// 判断是否生成Pdf文件
        /// </summary>
        /// <returns></returns>
        public bool JugePricePdfFileIsExist()
        {
            // If no open file id is found, the id is empty and this checks for BidEditPath\.pdf.
            string bidFileFullName = BidPrice.Common.Consts.BidEditPath + "\\" + GetOpenBidFileId() + ".pdf";
            return File.Exists(bidFileFullName);
        }
        /// <summary>
        /// 获取正在打开的bidPriceTableItem
        /// </summary>
        /// <returns></returns>
        public string GetOpenBidFileId()
        {
            // The id of the currently loaded price table wins; otherwise the first index entry
            // with a non-null Type and IsBidPriceFile set is used, and the result is empty if none
            // matches.
            if (BidPrice.Common.Consts.bidPriceTableItemInfo != null)
                return BidPrice.Common.Consts.bidPriceTableItemInfo.PriceTableBaseFileName;
            string currentFileId = string.Empty;
            List<BidFileIndexItem> fileItemList = BidPriceHelper.ReadBidIndexFile();
            foreach (BidFileIndexItem item in fileItemList)
            {
                if ((item.Type != null) && item.IsBidPriceFile)
                {
                    currentFileId = item.FileId;
                    break;
                }
            }
            return currentFileId;
        }

        /// <summary>
        /// 获取投标了的报价列表
        /// </summary>
        /// <returns></returns>
        public List<BidPriceInfo> GetBidPriceInfo()
        {
            string folderName = Consts.BidEditPath;
            // The folder is created if missing, but a missing BidPrice.xml yields null rather than
            // an empty list, so callers must handle null.
            if (!Directory.Exists(folderName))
            {
                Directory.CreateDirectory(folderName);
            }
            string bidPriceDocFileName = folderName + Path.DirectorySeparatorChar + "BidPrice.xml";
            if (!File.Exists(bidPriceDocFileName))
            {
                return null;
            }
            XmlDocument docPlanMenu = new XmlDocument();
            docPlanMenu.XmlResolver = null;
            docPlanMenu.Load(bidPriceDocFileName);
            List<BidPriceInfo> bidPriceInfolist = new List<BidPriceInfo>();
            bidPriceInfolist = XmlSerializerHelper.DeserializerFromFile<List<BidPriceInfo>>(bidPriceDocFileName, "bidPriceList");

            return bidPriceInfolist;
        }
        /// <summary>
        /// 检查总文档尺寸
        /// </summary>
        /// <param name="fileItemList"></param>
        /// <param name="newImportFile"></param>
        /// <returns></returns>
        public bool CheckTotalSizeLimited( List<BidFileIndexItem> fileItemList, FileInfo newImportFile, out int limitSize)
        {
            //检查通用总文件大小，限制1G
            int totalSize = SettingConfig.SystemConfigManager().GetTotalFileSizeLimit();
            // Without a configured total, the limit falls back to 1024 MB, which is 1 GB.
            if (totalSize == -1)
            {
                totalSize = 1024;
            }
            double curTotalSize = 0;
            foreach (BidFileIndexItem fItem in fileItemList)
            {
                curTotalSize += fItem.FileSize;
            }
            curTotalSize += newImportFile.Length;
            limitSize = totalSize;
            // The 1024L factors make the product long, so 1024 MB becomes 1,073,741,824 bytes
            // without int overflow; the sum of indexed FileSize values plus the new file's byte
            // length must exceed it to return true.
            return totalSize * 1024L * 1024L < curTotalSize;
        }


        /// <summary>
        /// 判断文件已经被其他程序使用
        /// </summary>
        /// <param name="fileFullName"></param>
        /// <returns></returns>
        public bool FileIsUsed(string fileFullName)
        {
            bool result = false;
            if (!File.Exists(fileFullName))
            {
                result = false;
            }
            else
            {
                System.IO.FileStream fileStream = null;
                try
                {
                    // Opening with FileShare.None fails while any other handle is open; an
                    // IOException or any other exception counts as in use, and a missing file
                    // counts as not in use.
                    fileStream = System.IO.File.Open(fileFullName, System.IO.FileMode.Open, System.IO.FileAccess.ReadWrite, System.IO.FileShare.None);
                    result = false;
                }
                catch (System.IO.IOException)
                {
                    result = true;
                }
                catch (System.Exception)
                {
                    result = true;
                }
                finally
                {
                    // The probe stream is closed here so the check itself does not leave the file
                    // locked.
                    if (fileStream != null) fileStream.Close();
                }
            }
            return result;
        }
    }
}
