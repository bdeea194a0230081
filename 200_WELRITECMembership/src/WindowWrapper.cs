using System;
using System.Windows.Forms;

namespace WELRITEC.Membership
{
    /// <summary>
    /// Wraps a raw window handle so that ShowDialog can take a native window as its owner.
    /// </summary>
    public class WindowWrapper : IWin32Window
    {
        public WindowWrapper(IntPtr handle)
        {
            _hwnd = handle;
        }
        public IntPtr Handle
        {
            get
            {
                return _hwnd;
            }
        }
        private IntPtr _hwnd;
    }
}
