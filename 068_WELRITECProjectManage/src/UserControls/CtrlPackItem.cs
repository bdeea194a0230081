/*
 * Draws a small rounded tag that shows a name followed by a "删除" label. Clicking that label raises
 * DeletePack with the control's Tag. OnPaint fills a rounded-rectangle path in BackColor, built by
 * DrawRoundRect.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace WELRITEC.ProjectManage.UserControls
{
    /// <summary>
    /// 多人选择删除项
    /// </summary>
    /// <param name="obj"></param>
    public delegate void DeleteDel(object obj);
    public class CtrlPackItem : UserControl
    {
        private Label lblText;
        private Label lblDel;
        private IContainer components = null;

        public int Radius { get; set; }
        /// <summary>
        /// The width is set after InitializeComponent from the two auto-sized labels, so the tag
        /// fits exactly the text plus the delete label; the corner radius defaults to 15.
        /// </summary>
        public CtrlPackItem(string name, int radius = 15)
        {
            InitializeComponent();
            lblText.Text = name;
            this.Width = lblText.Width + lblDel.Width;
            Radius = radius;
        }
        public event DeleteDel DeletePack;
        public bool IsShowDeleteButton
        {
            get { return lblDel.Visible; }
            set { lblDel.Visible = value; }
        }
        private void lblDel_Click(object sender, EventArgs e)
        {
            // Passes Tag, not the control, so callers identify the item by whatever they stored in
            // Tag; with no subscribers nothing happens.
            if (DeletePack != null) DeletePack(this.Tag);
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            // The start and end colours are equal, so the gradient is a solid fill; cusp is false,
            // so no arrow is drawn.
            Draw(this.ClientRectangle, e.Graphics, Radius, false, this.BackColor, this.BackColor);
        }
        private void Draw(Rectangle rectangle, Graphics g, int _radius, bool cusp, Color begin_color, Color end_color)
        {
            // Trims the right edge of the filled shape: 2 px normally, 10 px when cusp leaves room
            // for the arrow triangle spanning x Width-12..Width and y 10..30.
            int offset = 2; //边框线偏移2个像素

            g.SmoothingMode = SmoothingMode.AntiAlias;
            LinearGradientBrush brush = new LinearGradientBrush(rectangle, begin_color, end_color, LinearGradientMode.Vertical);
            if (cusp)
            {
                offset = 10;

                PointF p1 = new PointF(rectangle.Width - 12, rectangle.Y + 10);
                PointF p2 = new PointF(rectangle.Width - 12, rectangle.Y + 30);
                PointF p3 = new PointF(rectangle.Width + 0, rectangle.Y + 20);
                PointF[] arrow = { p1, p2, p3 };

                g.FillPolygon(brush, arrow);
            }

            using (GraphicsPath path = DrawRoundRect(rectangle.X, rectangle.Y, rectangle.Width - offset, rectangle.Height - 1, _radius))
            {
                g.FillPath(brush, path);
            }
            brush.Dispose();
        }

        /// <summary>
        /// Each arc box is radius by radius, so the corner curve's diameter equals radius. width
        /// and height are used as the right and bottom coordinates, and x and y only shift the left
        /// and top arcs. Example: a client area of 81×19 with offset 2 passes width 79 and height
        /// 18, so with radius 15 the top-right arc box starts at x = 64.
        /// </summary>
        public static GraphicsPath DrawRoundRect(int x, int y, int width, int height, int radius)
        {
            GraphicsPath gp = new GraphicsPath();
            gp.AddArc(x, y, radius, radius, 180, 90);
            gp.AddArc(width - radius, y, radius, radius, 270, 90);
            gp.AddArc(width - radius, height - radius, radius, radius, 0, 90);
            gp.AddArc(x, height - radius, radius, radius, 90, 90);
            gp.CloseAllFigures();
            return gp;
        }

        /// <summary>
        /// Disposes the designer container only when disposing and only if it was created.
        /// </summary>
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
            this.lblText = new System.Windows.Forms.Label();
            this.lblDel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblText
            // 
            this.lblText.AutoSize = true;
            this.lblText.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(240)))), ((int)(((byte)(245)))));
            this.lblText.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblText.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.lblText.Location = new System.Drawing.Point(0, 0);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(45, 19);
            this.lblText.TabIndex = 0;
            this.lblText.Text = "label1";
            this.lblText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDel
            // 
            this.lblDel.AutoSize = true;
            this.lblDel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(240)))), ((int)(((byte)(245)))));
            this.lblDel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDel.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblDel.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblDel.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblDel.Location = new System.Drawing.Point(45, 0);
            this.lblDel.Margin = new System.Windows.Forms.Padding(0);
            this.lblDel.Name = "lblDel";
            this.lblDel.Size = new System.Drawing.Size(35, 19);
            this.lblDel.TabIndex = 8;
            this.lblDel.Text = "删除";
            this.lblDel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblDel.Click += new System.EventHandler(this.lblDel_Click);
            // 
            // CtrlPackItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblDel);
            this.Controls.Add(this.lblText);
            this.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(0, 0, 3, 4);
            this.Name = "CtrlPackItem";
            this.Size = new System.Drawing.Size(81, 19);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
