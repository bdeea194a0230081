using System;
using System.Runtime.InteropServices;

namespace WELRITEC.BiddingFileMaker.BusinessLogic.FileHelper
{
    /// <summary>
    /// Flags for AnimateWindow. Combine them with bitwise OR.
    /// </summary>
    public class Win32
    {
        /// <summary>
        /// 左到右打开窗口效果
        /// </summary>
        public const int AW_HOR_POSITIVE = 0x00000001;
        /// <summary>
        /// 右到左打开窗口效果
        /// </summary>
        public const int AW_HOR_NEGATIVE = 0x00000002;
        /// <summary>
        /// 上到下打开窗口效果
        /// </summary>
        public const int AW_VER_POSITIVE = 0x00000004;
        /// <summary>
        /// 下到上打开窗口效果
        /// </summary>
        public const int AW_VER_NEGATIVE = 0x00000008;
        /// <summary>
        /// 由中央扩散至四周的打开窗口效果
        /// </summary>
        public const int AW_CENTER = 0x00000010;
        /// <summary>
        /// 隐藏窗口
        /// </summary>
        public const int AW_HIDE = 0x00010000;
        /// <summary>
        /// 激活窗口
        /// </summary>
        public const int AW_ACTIVATE = 0x00020000;
        /// <summary>
        /// 使用滑动类型动画效果
        /// </summary>
        public const int AW_SLIDE = 0x00040000;
        /// <summary>
        /// 使用淡入效果
        /// </summary>
        public const int AW_BLEND = 0x00080000;

        /// <summary>
        /// dwtime is the animation length in milliseconds. Direction flags are ignored together
        /// with AW_CENTER or AW_BLEND. Add AW_HIDE to hide and AW_ACTIVATE to show. Returns false
        /// on failure.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool AnimateWindow(IntPtr whnd, int dwtime, int dwflag);


    }
}
