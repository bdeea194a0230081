using System;
using System.Windows.Forms;
using Comm.Controls.VCL;
using System.Runtime.InteropServices;

namespace WELRITEC.BatchPacksBidOpeningV4.View.Controls
{
    /// <summary>
    ///  1：移除左右两个滚动条,目前只显示下方滚动条
    /// </summary>
    public class PanelScroll : PanelEx
    {
        #region 系统函数
        /// <summary>
        /// 隐藏滚动条
        /// </summary>
        /// <param name="hWnd"></param>
        /// <param name="wBar"></param>
        /// <param name="bShow"></param>
        /// <returns></returns>
        [DllImport("user32.dll")]
        public static extern bool ShowScrollBar(IntPtr hWnd, int wBar, int bShow);
        #endregion

        private System.ComponentModel.IContainer components = null;

        public PanelScroll()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs before every message is handled. wBar 3 is SB_BOTH and bShow 0 hides, so both
        /// scrollbars are hidden again whenever layout would bring them back.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m_Msg)
        {
            ShowScrollBar(m_Msg.HWnd, 3, 0);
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
            this.Name = "PanelScroll";
            this.ResumeLayout(false);
        }
    }
}
