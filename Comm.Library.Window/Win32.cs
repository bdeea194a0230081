using System;
using System.Runtime.InteropServices;
using Accessibility;

namespace Comm.Library.Window
{
    /// <summary>
    /// 辅助功能接口（oleacc.dll）：取窗口的 IAccessible 对象及其子对象
    /// </summary>
    public static class Win32
    {
        /// <summary>
        /// 取窗口中指定对象的 IAccessible 接口
        /// </summary>
        [DllImport("oleacc.dll")]
        public static extern int AccessibleObjectFromWindow(IntPtr hwnd, int dwObjectID, ref Guid riid, [In, Out, MarshalAs(UnmanagedType.Interface)] ref IAccessible ppvObject);

        /// <summary>
        /// 取 IAccessible 对象的子对象
        /// </summary>
        [DllImport("oleacc.dll")]
        public static extern int AccessibleChildren(IAccessible paccContainer, int iChildStart, int cChildren, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] object[] rgvarChildren, out int pcObtained);
    }
}
