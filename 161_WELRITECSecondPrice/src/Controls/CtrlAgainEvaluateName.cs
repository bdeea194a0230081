using System;
using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.SecondPrice.Controls
{
    /// <summary>
    /// 多轮报价组的复评页签（CtrlGroupItem 按复评轮次各建一个，Name 为复评标识，Tag 为该轮的报价项）：
    /// 单击引发 ReturnName（选中本轮），鼠标停留引发 ShowFullName（显示完整名称）
    /// </summary>
    public class CtrlAgainEvaluateName : UserControl
    {
        public delegate void ReturnNameHandle(string name);
        public delegate void ShowFullNameHandle(string name);

        public event ReturnNameHandle ReturnName;
        public event ShowFullNameHandle ShowFullName;

        private readonly Label lblName = new Label();

        public CtrlAgainEvaluateName()
        {
            Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            Height = 36;
            lblName.AutoSize = false;
            lblName.AutoEllipsis = true;
            lblName.Dock = DockStyle.Fill;
            lblName.TextAlign = ContentAlignment.MiddleCenter;
            lblName.Cursor = Cursors.Hand;
            Controls.Add(lblName);
            lblName.Click += (sender, e) => ReturnName?.Invoke(Name);
            lblName.MouseHover += (sender, e) => ShowFullName?.Invoke(lblName.Text);
            SetStyle(false);
        }

        /// <summary>
        /// 页签标题；宽度随标题（最宽 160）
        /// </summary>
        public void Init(string title)
        {
            lblName.Text = title;
            Width = Math.Min(160, TextRenderer.MeasureText(title ?? "", Font).Width + 24);
        }

        /// <summary>
        /// 选中（蓝底白字）或未选中（白底灰字）
        /// </summary>
        public void SetStyle(bool selected)
        {
            BackColor = selected ? Color.FromArgb(37, 135, 234) : Color.White;
            lblName.ForeColor = selected ? Color.White : Color.FromArgb(84, 94, 109);
        }
    }
}
