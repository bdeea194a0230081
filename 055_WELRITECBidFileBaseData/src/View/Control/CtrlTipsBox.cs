using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace WELRITEC.BidFileBaseData.View.Control
{
    /// <summary>
    /// 文件不能在步骤中预览时（不是PDF）的提示框：显示提示或文件名，可双击用系统程序打开文件
    /// </summary>
    public class CtrlTipsBox : UserControl
    {
        private readonly Label lblTip = new Label();
        private string filePath;
        private bool canDoubleClickShow;

        private static CtrlTipsBox instance;

        /// <summary>
        /// 各页面共用的提示框
        /// </summary>
        public static CtrlTipsBox Instance()
        {
            if (instance == null || instance.IsDisposed)
            {
                instance = new CtrlTipsBox();
            }
            return instance;
        }

        public CtrlTipsBox()
        {
            lblTip.Dock = DockStyle.Fill;
            lblTip.TextAlign = ContentAlignment.MiddleCenter;
            lblTip.DoubleClick += (s, e) => OnDoubleClick(e);
            Controls.Add(lblTip);
        }

        /// <summary>
        /// 设置提示：tip 为空时提示文件 fileName 不能在此预览；canDoubleClickShow 时双击打开 filePath
        /// </summary>
        public void InitTip(string tip, string fileName, bool canDoubleClickShow, string filePath)
        {
            this.filePath = filePath;
            this.canDoubleClickShow = canDoubleClickShow;
            lblTip.Text = !string.IsNullOrEmpty(tip) ? tip
                : string.Format("文件【{0}】不是PDF文件，不能在此预览{1}", fileName, canDoubleClickShow ? "，双击打开文件" : "");
        }

        public void InitTip(string tip, bool canDoubleClickShow = false, string filePath = null)
        {
            InitTip(tip, null, canDoubleClickShow, filePath);
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            if (canDoubleClickShow && File.Exists(filePath))
            {
                Process.Start(filePath);
            }
        }
    }
}
