using System;

namespace Comm.Library.FileTransferV3
{
    /// <summary>
    /// Marked serializable so block progress can be persisted or passed between processes; BlockEnd
    /// may be corrected, and a start past the corrected end means the block is complete.
    /// </summary>
    [Serializable]
    public class FileBlock
    {
        /// <summary>
        /// 文件名
        /// </summary>
        public string SaveFileName { get; set; }

        /// <summary>
        /// 文件MD5(服务器传输)
        /// </summary>
        public string FileMD5 { get; set; }

        /// <summary>
        /// 文件块开始位置
        /// </summary>
        public long BlockStart { get; set; }
        /// <summary>
        /// 文件块结束位置(这个值会被修正，要是修正后发现开始位置大于修正后的结束位置，则说明此刻已下载完毕)
        /// </summary>
        public long BlockEnd { get; set; }

        /// <summary>
        /// 传输位置(servar端返回)
        /// </summary>
        public long TranOffset { get; set; }
    }

}
