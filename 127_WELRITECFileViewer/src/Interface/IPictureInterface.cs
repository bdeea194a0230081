using System;
using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.FileViewer.Interface
{
    /// <summary>
    /// Contract shared by the picture and PDF controllers: call Init before LoadFile, then embed
    /// MainControl in the host.
    /// </summary>
    interface IFileViewerInterface
    {
        /// <summary>
        /// 展示控件
        /// </summary>
        Control MainControl { get; }

        /// <summary>
        /// 初始化
        /// </summary>
        Boolean Init();

        /// <summary>
        /// 加载文件
        /// </summary>
        /// <returns></returns>
        Boolean LoadFile(string filePath, ref string info);
    }

    /// <summary>
    /// Signature of PictureController's SizeChange event, which receives the new size.
    /// </summary>
    public delegate void SizeChangeHandle(Size size);
}
