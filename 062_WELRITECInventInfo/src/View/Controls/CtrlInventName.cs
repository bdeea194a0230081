/*
 * Shows a clickable name header for an invitation and switches between a selected style and a
 * plain style. Clicking the header reports the control's Name through ReturnName. ControlIndex and
 * InventInfo only carry values the caller sets, and RealWidth gives the width the label text
 * needs. PanelScroll is a panel that re-hides its scroll bars on every window message.
 */
using WELRITEC.FormBase.Controller;
using WELRITEC.InventService.Model;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.InventInfo.View.Controls
{
    public partial class CtrlInventName : UserControl
    {
        public CtrlInventName()
        {
            InitializeComponent();            
        }
        /// <summary>
        /// 委托返回角标
        /// </summary>
        /// <param name="name"></param>
        public delegate void ReturnNameHandle(string name);
        public event ReturnNameHandle ReturnName;

        /// <summary>
        /// 初始化邀请函名称
        /// </summary>
        /// <param name="biddingName"></param>
        internal void Init(string biddingName)
        {
       
            // Null or empty input keeps the previous text, which is the designer default on first
            // use.
            if (string.IsNullOrEmpty(biddingName))
            {
                return;
            }
            // Marshals the text update onto lblName's thread, so Init can be called from a worker
            // thread.
            FormController.Instance.ControlInvoke(lblName, () =>
            {
                lblName.Text = biddingName;
            });
        }

        /// <summary>
        /// 左侧角标传入值
        /// </summary>
        /// <param name="isSelect"></param>
        internal void SetStyle(bool isSelect)
        {
            FormController.Instance.ControlInvoke(this, () =>
            {
                // The selected style shows the 2 px top bar and a white background. The plain
                // style restores the designer colours.
                if (isSelect)
                {
                    lblName.ForeColor = Color.FromArgb(255, 102, 0);
                    pnlTop.Visible = true;
                    this.BackColor = Color.White;
                }
                else
                {
                    lblName.ForeColor = Color.FromArgb(51, 51, 51);
                    pnlTop.Visible = false;
                    this.BackColor = Color.FromArgb(237, 242, 246);
                }
            });
        }

        /// <summary>
        /// 进入标书详情
        /// </summary>
        private void pnlTop_MouseClick(object sender, MouseEventArgs e)
        {
            if (this.ReturnName != null)
            {
                // Both pnlTop and lblName route their mouse clicks here. The value passed is the
                // control's Name, not the shown text.
                this.ReturnName(this.Name);
            }
        }

        public int ControlIndex
        {
            get;
            set;
        }
        public int RealWidth
        {
            get
            {
                // Example: a label whose text prefers 120 px gives a RealWidth of 142.
                return lblName.PreferredWidth + 22;
            }
        }


        public InventsInfo InventInfo { get; internal set; }

        private void CtrlBiddingName_SizeChanged(object sender, EventArgs e)
        {
            // Puts the label back at its designer position after each resize. Its Left and Right
            // anchors then decide how wide it is.
            lblName.Location = new Point(11,12);
        }
    }

    /// <summary>
    /// Panel variant that keeps its scroll bars hidden through the native ShowScrollBar call.
    /// </summary>
    public class PanelScroll : Comm.Controls.VCL.PanelEx
    {
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "ShowScrollBar")]
        public static extern bool ShowScrollBar(IntPtr hWnd, int wBar, int bShow);

        private System.ComponentModel.IContainer components = null;

        public PanelScroll()
        {
            InitializeComponent();
        }

        #region OnWndProc，去除滚动框

        protected override void WndProc(ref System.Windows.Forms.Message m_Msg)
        {
            // This runs on every message before base handling, so both bars (wBar 3 = SB_BOTH,
            // bShow 0 = hide) are hidden again whenever something shows them.
            // user32 exists on Windows only (Mono's X11 windows keep their bars).
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                ShowScrollBar(m_Msg.HWnd, 3, 0);
            base.WndProc(ref m_Msg);
        }
        #endregion OnWndProc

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
