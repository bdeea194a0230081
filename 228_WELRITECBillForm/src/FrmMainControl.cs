/*
 * Checks files against configured size limits before import and filters system entries out of the
 * bid index list. The per-file limit comes from SettingConfig, first for the file's extension and
 * then as a general fallback. The total check sums the listed items' FileSize, optionally
 * subtracts the size of a replaced entry, and adds the new file's length. Limits are scaled by
 * 1024 * 1024 and compared against byte counts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;

namespace WELRITEC.BidFileMaker
{
    public partial class FrmMainControl
    {
        BidIndexFileControl bidIndexFileControl = new BidIndexFileControl();

        public  bool CheckFileSizeIsLimited(System.IO.FileInfo fInfo,out int oFilesizeLimit)
        {
            //先检查指定扩展名文件的限制。如果没有特定扩展名的限制，再检查全部文档类的限制
            int filesizeLimit = SettingConfig.SystemConfigManager().GetFileSizeLimitByExt(fInfo.Extension.ToLower());
            // A result of -1 means there is no rule for this extension, so the general document
            // limit applies instead.
            if (filesizeLimit == -1)
            {
                filesizeLimit = SettingConfig.SystemConfigManager().GetFileSizeLimit();
            }
            oFilesizeLimit = filesizeLimit;
            // The limit is scaled by 1024 * 1024: a limit of 5 gives 5,242,880, and the method
            // returns true only when the file is longer than that.
            return fInfo.Length > (1024 * filesizeLimit * 1024 );
        }

        /// <summary>
        /// 将barringSysten的文档去掉
        /// </summary>
        /// <returns></returns>
        public List<BidFileIndexItem> ReadDocsBarringSystem()
        {
            List<BidFileIndexItem> fileItemList;
            fileItemList = bidIndexFileControl.ReadBidIndexFile(false);
            // Walks backwards so that removing an item does not shift the indexes still to be
            // visited; only the spellings System and system are matched.
            for (int i = fileItemList.Count - 1; i>=0; i--)
            {
                if (fileItemList[i].Type == "System" || fileItemList[i].Type == "system")
                {
                    fileItemList.Remove(fileItemList[i]);
                }
            }
            return fileItemList;
        }
        /// <summary>
        /// 检查是否超出所限制的大小
        /// </summary>
        /// <param name="fileItemList"></param>
        /// <param name="newImportFile"></param>
        /// <param name="limitSize"></param>
        /// <param name="fileSize"></param>
        /// <returns></returns>
        public bool CheckTotalSizeLimited(List<BidFileIndexItem> fileItemList,FileInfo newImportFile,out int limitSize,double fileSize=0)
        {
            int totalSizeLimit = SettingConfig.SystemConfigManager().GetTotalFileSizeLimit();
            if (totalSizeLimit == -1)
            {
                // When no total limit is configured (-1), the check falls back to 1024, which the
                // final comparison scales to 1024 * 1024 * 1024.
                totalSizeLimit = 1024;
            }
            double totalSize=0d;
            foreach (BidFileIndexItem fileitem in fileItemList)
            {
                totalSize = totalSize + fileitem.FileSize;
            }
            if (fileSize != 0)
            {
                // fileSize is the size of an entry being replaced, so the old and new copies are
                // not counted together. Example: items of 300 and 200, replacing the 200 one with
                // a 400-byte file, give 500 - 200 + 400 = 700.
                totalSize = totalSize - fileSize;
            }
            totalSize = totalSize + newImportFile.Length;
            limitSize = totalSizeLimit;
            // The 1024L factors force long arithmetic for the scaled limit; true means the total
            // is over the limit.
            return totalSizeLimit*1024L*1024L < totalSize;
        }
    }
}
