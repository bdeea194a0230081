/*
 * Serializable record of one byte range of a download: the target file, its MD5, the range bounds
 * and how far transfer has reached inside it. Instances are stored in history records and handed
 * to each range worker.
 */
using System;

namespace Comm.Library.FileTransfer
{
    /// <summary>
    /// 文件传送的块数据
    /// </summary>
    [Serializable]
    class FileBlock
    {
        #region 是html头中下载保留字段
         /// <summary>
        /// 保存文件名
        /// </summary>
        private string _saveFileName;
        /// <summary>
        /// 保存文件名,上传文件的文件名
        /// </summary>
        public string SaveFileName
        {
            get
            {
                return _saveFileName;
            }
            set
            {
                _saveFileName = value;
            }
        }

        /// <summary>
        /// 文件md5值
        /// </summary>
        private string _fileMD5;

        /// <summary>
        /// 文件md5值
        /// </summary>
        public string FileMD5
        {
            get
            {
                return _fileMD5;
            }
            set
            {
                _fileMD5 = value;
            }
        }

        /// <summary>
        /// BlockStart is the first byte of the range. NewDown starts TranOffset at the same value.
        /// </summary>
        private long _blockStart = 0;
        public long BlockStart
        {
            get { return _blockStart; }
            set { _blockStart = value; }
        }

        /// <summary>
        /// BlockEnd equals the next block's BlockStart, and for the last block it is the file
        /// length.
        /// </summary>
        private long _blockEnd = 0;
        public long BlockEnd
        {
            get { return _blockEnd; }
            set { _blockEnd = value; }
        }

        /// <summary>
        /// 从网络上读取过的流。
        /// </summary>
        private long _tranOffset = 0;
        /// <summary>
        /// BlockEnd minus TranOffset is the number of bytes still owed, which DownloadTask sums
        /// when it resumes.
        /// </summary>
        public long TranOffset
        {
            get { return _tranOffset; }
            set { _tranOffset = value; }
        }
        #endregion
    }
}
