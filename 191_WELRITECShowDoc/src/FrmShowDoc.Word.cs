using System;

namespace WELRITEC.ShowDoc
{
    /// <summary>
    /// The Word view of the document, as the tender document maker's PDF editor (167 FrmEditPdf) uses it.
    /// </summary>
    public partial class FrmShowDoc
    {
        /// <summary>
        /// 打开WORD原始视图（由显示窗口的使用者处理）
        /// </summary>
        public event EventHandler EventWordOpenDoc;

        /// <summary>
        /// WORD视图关闭
        /// </summary>
        public event EventHandler CloseWordEvent;

        /// <summary>
        /// 停止监视在外部编辑的文件（离开页面前已保存）
        /// </summary>
        public bool IsStopWatchTempFile
        {
            get { return _tempFileWatcher == null || !_tempFileWatcher.EnableRaisingEvents; }
            set
            {
                if (_tempFileWatcher != null)
                {
                    _tempFileWatcher.EnableRaisingEvents = !value;
                }
            }
        }
    }
}
