using System;
using System.Drawing;
using System.Windows.Forms;

namespace BookMarkManager
{
    public class CtrlEditDataItem : Form
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;       

        public bool IsShowEditMenu
        {
            get { return tsEdit.Visible; }
            set { tsEdit.Visible = value; }
        }

        public CtrlEditDataItem()
        {
            InitializeComponent();
        }

        //picture鼠标移走后光标默认
        private void pictureBox1_MouseLeave(object sender, EventArgs e)
        {
            pictureBox1.Cursor = System.Windows.Forms.Cursors.Default;
        }

        //picture鼠标放入时修改光标
        private void pictureBox1_MouseEnter(object sender, EventArgs e)
        {
            pictureBox1.Cursor = Cursors.SizeAll;
        }

        //picture鼠标放开后不允许移动
        private void pictureBox1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            _isNeedMove = false;
        }

        //picture鼠标按下后允许移动并将位置保存
        private void pictureBox1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            _isNeedMove = true;
            _oldPoint = Cursor.Position;
        }

        private Point _oldPoint;
        private Point _newPoint;
        private bool _isNeedMove = false;
        //picture鼠标按下后相应鼠标移动
        private void pictureBox1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (_isNeedMove)
            {
                _newPoint = Cursor.Position;
                Location = new Point(Location.X + _newPoint.X - _oldPoint.X, Location.Y + _newPoint.Y - _oldPoint.Y);
                if (Parent != null)
                {
                    System.Windows.Forms.Control parent = Parent;
                    if (Right > parent.Width)
                        Left = parent.Width - Width;
                    if (Left < 0) Left = 0;
                    if (Top < 0) Top = 0;
                    if (Bottom > parent.Height)
                        Top = parent.Height - Height;
                }
                _oldPoint = _newPoint;
            }
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlEditDataItem));
            this.ts = new System.Windows.Forms.ToolStrip();
            this.tsDelete = new System.Windows.Forms.ToolStripButton();
            this.tsEdit = new System.Windows.Forms.ToolStripButton();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.ts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // ts
            // 
            this.ts.BackColor = System.Drawing.Color.Transparent;
            this.ts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ts.GripMargin = new System.Windows.Forms.Padding(0);
            this.ts.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.ts.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.ts.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsDelete,
            this.tsEdit});
            this.ts.Location = new System.Drawing.Point(32, 0);
            this.ts.Name = "ts";
            this.ts.Padding = new System.Windows.Forms.Padding(0);
            this.ts.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.ts.Size = new System.Drawing.Size(149, 35);
            this.ts.TabIndex = 1;
            this.ts.Text = "toolStrip";
            // 
            // tsDelete
            // 
            this.tsDelete.AutoSize = false;
            this.tsDelete.Image = ((System.Drawing.Image)(resources.GetObject("tsDelete.Image")));
            this.tsDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsDelete.Margin = new System.Windows.Forms.Padding(0);
            this.tsDelete.Name = "tsDelete";
            this.tsDelete.Size = new System.Drawing.Size(60, 32);
            this.tsDelete.Text = "删除";
            // 
            // tsEdit
            // 
            this.tsEdit.Image = ((System.Drawing.Image)(resources.GetObject("tsEdit.Image")));
            this.tsEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsEdit.Margin = new System.Windows.Forms.Padding(0);
            this.tsEdit.Name = "tsEdit";
            this.tsEdit.Size = new System.Drawing.Size(63, 35);
            this.tsEdit.Text = "关闭";
            this.tsEdit.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 35);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseDown);
            this.pictureBox1.MouseEnter += new System.EventHandler(this.pictureBox1_MouseEnter);
            this.pictureBox1.MouseLeave += new System.EventHandler(this.pictureBox1_MouseLeave);
            this.pictureBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseMove);
            this.pictureBox1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseUp);
            // 
            // CtrlEditDataItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(181, 35);
            this.Controls.Add(this.ts);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(181, 35);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(181, 35);
            this.Name = "CtrlEditDataItem";
            this.ts.ResumeLayout(false);
            this.ts.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        public System.Windows.Forms.ToolStripButton tsDelete;
        public System.Windows.Forms.ToolStripButton tsEdit;
        public System.Windows.Forms.ToolStrip ts;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
