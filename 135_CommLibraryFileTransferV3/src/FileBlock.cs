/*
 * Serializable description of one byte range of a transfer and the file it belongs to. The range
 * runs from BlockStart to BlockEnd and TranOffset marks progress, so BlockEnd minus TranOffset is
 * what DownloadTask counts as still to fetch.
 */
using System;

namespace Comm.Library.FileTransferV3
{
    [Serializable]
    /// <summary>
    /// 文件传输块
    /// </summary>
    public class FileBlock
    {
        public string SaveFileName
        {
            get;
            set;
        }
        /// <summary>
        /// 文件MD5;
        /// </summary>
        public string FileMD5
        {
            get;
            set;
        }
        /// <summary>
        /// 起始地址;
        /// </summary>
        public long BlockStart
        {
            get;
            set;
        }
        /// <summary>
        /// 终止地址;
        /// </summary>
        public long BlockEnd
        {
            get;
            set;
        }
        /// <summary>
        /// 当前传输地址
        /// </summary>
        public long TranOffset
        {
            get;
            set;
        }
    }
}
