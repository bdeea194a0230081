using System;
using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.NonTenderQuotedPrice.View.Controls
{
    /// <summary>
    /// 轮次列表中的一个轮次：点击（或 Selected）时以控件名通知选中
    /// </summary>
    public class CtrlStageName : UserControl
    {
        public event Action<string> ReturnName;

        private readonly Label lblName = new Label();

        public CtrlStageName()
        {
            lblName.AutoSize = false;
            lblName.Dock = DockStyle.Fill;
            lblName.TextAlign = ContentAlignment.MiddleCenter;
            lblName.Cursor = Cursors.Hand;
            lblName.Click += (s, e) => Selected(Name);
            Controls.Add(lblName);
            Size = new Size(90, 30);
            Margin = new Padding(0);
            SetStyle(false);
        }

        public void Init(string stageName)
        {
            lblName.Text = stageName;
            Width = Math.Max(90, TextRenderer.MeasureText(stageName ?? "", lblName.Font).Width + 20);
        }

        public void Selected(string name)
        {
            ReturnName?.Invoke(name);
        }

        /// <summary>
        /// 选中时蓝底白字
        /// </summary>
        public void SetStyle(bool isSelected)
        {
            lblName.BackColor = isSelected ? Color.FromArgb(0, 122, 204) : Color.White;
            lblName.ForeColor = isSelected ? Color.White : Color.FromArgb(51, 51, 51);
        }
    }
}
