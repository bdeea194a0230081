using System;
using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.MaterialsManager.UserControl
{
    /// <summary>
    /// 文件类型选择：本地文件、网络文件两个按钮，点击的一个为选中（SelectedText），并触发 myEven_click。
    /// </summary>
    public class UCButton : System.Windows.Forms.UserControl
    {
        public delegate void MyDelegate(object sender, EventArgs e);

        /// <summary>
        /// 点击了一个文件类型（事件参数为鼠标点击的参数）
        /// </summary>
        public event MyDelegate myEven_click;

        private readonly Label lblLocal = new Label();
        private readonly Label lblNet = new Label();

        public UCButton()
        {
            Size = new Size(180, 30);
            foreach (Label lbl in new[] { lblNet, lblLocal })
            {
                lbl.Dock = DockStyle.Left;
                lbl.Width = 90;
                lbl.TextAlign = ContentAlignment.MiddleCenter;
                lbl.Cursor = Cursors.Hand;
                lbl.MouseClick += Item_MouseClick;
                Controls.Add(lbl);
            }
            lblLocal.Text = "本地文件";
            lblNet.Text = "网络文件";
            SetSelected(lblLocal);
        }

        /// <summary>
        /// 选中的文件类型的文字
        /// </summary>
        public string SelectedText { get; private set; }

        /// <summary>
        /// 是否显示网络文件按钮
        /// </summary>
        public void SetNetButtonVisible(bool visible)
        {
            lblNet.Visible = visible;
        }

        private void SetSelected(Label selected)
        {
            SelectedText = selected.Text;
            foreach (Label lbl in new[] { lblLocal, lblNet })
            {
                lbl.BackColor = lbl == selected ? Color.FromArgb(1, 69, 149) : Color.FromArgb(211, 226, 255);
                lbl.ForeColor = lbl == selected ? Color.White : Color.Black;
            }
        }

        private void Item_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                SetSelected((Label)sender);
            }
            myEven_click?.Invoke(this, e);
        }
    }
}
