using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace WELRITEC.BidFileDataCheckV2.Controls
{
    /// <summary>
    /// 环形进度：已完成部分、百分比和说明文字
    /// </summary>
    public class CircleProgramBar : Control
    {
        private int progress;
        private int maxValue = 100;
        private string explainText = string.Empty;

        public CircleProgramBar()
        {
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
        }

        public Color BottomColor { get; set; } = Color.FromArgb(224, 224, 224);

        public Color TopColor { get; set; } = Color.FromArgb(6, 152, 246);

        public Color FinishedColor { get; set; } = Color.FromArgb(6, 152, 246);

        public int MaxValue
        {
            get { return maxValue; }
            set { maxValue = value; Invalidate(); }
        }

        public int Progress
        {
            get { return progress; }
            set { progress = value; Invalidate(); }
        }

        public string ExplainText
        {
            get { return explainText; }
            set { explainText = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int size = Math.Min(this.Width, this.Height) - 8;
            if (size <= 0) return;
            Rectangle rect = new Rectangle((this.Width - size) / 2, 4, size, size);
            float sweep = maxValue > 0 ? 360f * Math.Min(progress, maxValue) / maxValue : 0;
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            using (Pen bottom = new Pen(BottomColor, 6))
            using (Pen top = new Pen(progress >= maxValue ? FinishedColor : TopColor, 6))
            {
                e.Graphics.DrawArc(bottom, rect, 0, 360);
                if (sweep > 0) e.Graphics.DrawArc(top, rect, -90, sweep);
            }
            string text = (maxValue > 0 ? progress * 100 / maxValue : 0) + "%" + Environment.NewLine + explainText;
            using (StringFormat sf = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            using (Brush brush = new SolidBrush(this.ForeColor))
            {
                e.Graphics.DrawString(text, this.Font, brush, rect, sf);
            }
        }
    }
}
