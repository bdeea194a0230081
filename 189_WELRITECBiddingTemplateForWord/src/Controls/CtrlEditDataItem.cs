/*
 * A bordered control pairing a drag handle with a tool strip of delete and edit buttons, which are
 * public so a host can attach their handlers. Pressing on the handle starts a drag, each mouse
 * move shifts the control by the cursor's movement and keeps it inside its parent, and releasing
 * ends the drag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.BiddingTemplateForWord.Controls
{
    public class CtrlEditDataItem : UserControl
    {
        private Point _oldPoint;
        private Point _newPoint;
        private PictureBox pictureBox1;
        public ToolStripButton tsDelete;
        public ToolStripButton tsEdit;
        public ToolStrip ts;
        private bool _isNeedMove = false;
        private IContainer components = null;

        public CtrlEditDataItem()
        {
            InitializeComponent();
        }

        private void pictureBox1_MouseLeave(object sender, EventArgs e)
        {
            pictureBox1.Cursor = Cursors.Default;
        }

        private void pictureBox1_MouseEnter(object sender, EventArgs e)
        {
            pictureBox1.Cursor = Cursors.SizeAll;
        }

        private void pictureBox1_MouseUp(object sender, MouseEventArgs e)
        {
            _isNeedMove = false;
        }

        private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            _isNeedMove = true;
            // Screen coordinates are used because the handle's own coordinates shift as the
            // control moves under the cursor.
            _oldPoint = Cursor.Position;
        }

        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            if (_isNeedMove)
            {
                _newPoint = Cursor.Position;
                // For example, a cursor moving from (100,50) to (105,48) moves the control 5 right
                // and 2 up.
                this.Location = new Point(this.Location.X + _newPoint.X - _oldPoint.X, this.Location.Y + _newPoint.Y - _oldPoint.Y);
                if (this.Parent != null)
                {
                    Control parent = (Control)this.Parent;
                    if (this.Right > parent.Width) this.Left = parent.Width - this.Width;
                    // The left check runs after the right one, so a control wider than its parent
                    // ends up at 0.
                    if (this.Left < 0) this.Left = 0;
                    if (this.Top < 0) this.Top = 0;
                    if (this.Bottom > parent.Height) this.Top = parent.Height - this.Height;
                }
                // Each move then applies only the change since the previous move.
                _oldPoint = _newPoint;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CtrlEditDataItem));
            this.ts = new ToolStrip();
            this.tsDelete = new ToolStripButton();
            this.tsEdit = new ToolStripButton();
            this.pictureBox1 = new PictureBox();
            this.ts.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // ts
            // 
            this.ts.BackColor = Color.Transparent;
            this.ts.Dock = DockStyle.Fill;
            this.ts.GripMargin = new Padding(0);
            this.ts.GripStyle = ToolStripGripStyle.Hidden;
            this.ts.Items.AddRange(new ToolStripItem[] {
                this.tsDelete,
                this.tsEdit});
            this.ts.Location = new Point(32, 0);
            this.ts.Name = "ts";
            this.ts.Padding = new Padding(0);
            this.ts.RenderMode = ToolStripRenderMode.System;
            this.ts.Size = new Size(111, 30);
            this.ts.TabIndex = 1;
            this.ts.Text = "toolStrip";
            // 
            // tsDelete
            // 
            this.tsDelete.AutoSize = false;
            this.tsDelete.Image = ((Image)(resources.GetObject("tsDelete.Image")));
            this.tsDelete.ImageTransparentColor = Color.Magenta;
            this.tsDelete.Margin = new Padding(0);
            this.tsDelete.Name = "tsDelete";
            this.tsDelete.Size = new Size(60, 32);
            this.tsDelete.Text = "删除";
            // 
            // tsEdit
            // 
            this.tsEdit.Image = ((Image)(resources.GetObject("tsEdit.Image")));
            this.tsEdit.ImageTransparentColor = Color.Magenta;
            this.tsEdit.Margin = new Padding(0);
            this.tsEdit.Name = "tsEdit";
            this.tsEdit.Size = new Size(52, 30);
            this.tsEdit.Text = "编辑";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImageLayout = ImageLayout.Zoom;
            this.pictureBox1.Dock = DockStyle.Left;
            this.pictureBox1.Image = ((Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new Point(0, 0);
            this.pictureBox1.Margin = new Padding(0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(32, 30);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.MouseDown += new MouseEventHandler(this.pictureBox1_MouseDown);
            this.pictureBox1.MouseEnter += new EventHandler(this.pictureBox1_MouseEnter);
            this.pictureBox1.MouseLeave += new EventHandler(this.pictureBox1_MouseLeave);
            this.pictureBox1.MouseMove += new MouseEventHandler(this.pictureBox1_MouseMove);
            this.pictureBox1.MouseUp += new MouseEventHandler(this.pictureBox1_MouseUp);
            // 
            // CtrlEditDataItem
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.ts);
            this.Controls.Add(this.pictureBox1);
            this.Margin = new Padding(0);
            this.Name = "CtrlEditDataItem";
            this.Size = new Size(143, 30);
            this.ts.ResumeLayout(false);
            this.ts.PerformLayout();
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
