/*
 * A PanelEx that hides its own scroll bars. On Windows it calls the user32 ShowScrollBar function
 * on each window message it receives, before default processing.
 */
using Comm.Controls.VCL;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
namespace WELRITEC.RemoteBidOpening.View.Controls
{
    public class PanelScroll : PanelEx
    {
        // 滚动条
        [DllImport("user32.dll")]  
        public static extern bool ShowScrollBar(IntPtr hWnd, int wBar, int bShow) ;
      

        private System.ComponentModel.IContainer components = null;

        public PanelScroll()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Runs for every message, so any bar that WinForms shows again during layout or scrolling
        /// is hidden on the next message.
        /// </summary>
        protected override void WndProc(ref Message m_Msg)
        {
            // SB_BOTH is the Win32 code for the horizontal and vertical bars together; bShow 0
            // hides them.
            int SB_BOTH = 3;
            IntPtr hd = m_Msg.HWnd;//获取类实例的句柄
            // user32 exists on Windows only (Mono's X11 windows keep their bars).
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                ShowScrollBar(hd, SB_BOTH, 0);
            base.WndProc(ref m_Msg);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // PanelScroll
            // 
            this.Name = "PanelScroll";
            this.ResumeLayout(false);

        }

    }
}
