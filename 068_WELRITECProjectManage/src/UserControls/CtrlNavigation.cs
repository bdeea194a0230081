/*
 * A navigation header bar: a docked panel holds a title label plus a folder icon and a fold arrow,
 * and both pictures start hidden. Only the title constructor hooks hover and click on the panel
 * and its three children. Hover and leave switch between highlight and plain colours unless
 * _isSelectedFlag is set. A left click refreshes the fold arrow from _isClickedFlag and then
 * raises Event_ShowModuleList. The control's 1-pixel bottom padding leaves a strip of its grey
 * back colour visible under the docked panel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.ProjectManage.Common;
using WELRITEC.ProjectManage.Properties;

namespace WELRITEC.ProjectManage.UserControls
{
    using Title = System.String;

    public class CtrlNavigation : UserControl
    {
        public MouseEventHandler Event_ShowModuleList;

        /// <summary>
        /// No code in this class changes it; ToggleIcon reads whatever value the owner has set.
        /// </summary>
        public bool _isClickedFlag;

        public bool _isSelectedFlag;

        private Comm.Controls.VCL.PanelEx pnlHead;
        private PictureBox picTitle;
        private Label lblTitle;
        private PictureBox picFold;
        private System.ComponentModel.IContainer components = null;

        public CtrlNavigation()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The parameterless constructor wires no handlers; this one hooks every part returned by
        /// GetParts.
        /// </summary>
        public CtrlNavigation(Title title) : this()
        {
            lblTitle.Text = title;

            foreach (Control c in GetParts())
            {
                c.MouseEnter += new EventHandler(control_MouseEnter);
                c.MouseLeave += new EventHandler(control_MouseLeave);
                c.MouseClick += new MouseEventHandler(control_MouseClick);
            }
        }

        #region Events

        /// <summary>
        /// Hidden parts such as picTitle and picFold receive no mouse events until they are made
        /// visible.
        /// </summary>
        private IEnumerable<Control> GetParts()
        {
            yield return this.pnlHead;
            yield return this.lblTitle;
            yield return this.picTitle;
            yield return this.picFold;
        }

        private void control_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;

            // The arrow is refreshed before the event is raised, so handlers see the updated
            // image.
            this.ToggleIcon();
            if (Event_ShowModuleList != null)
                Event_ShowModuleList(this, e);
        }

        private void control_MouseEnter(object sender, EventArgs e)
        {
            if (_isSelectedFlag) return;
            SetSelectedBackColor();
        }

        private void control_MouseLeave(object sender, EventArgs e)
        {
            if (_isSelectedFlag) return;
            SetUnSelectedBackColor();
        }

        #endregion

        #region Methods

        public void ToggleIcon()
        {
            // true gives the Fold image and false gives the Unfold image.
            picFold.Image = _isClickedFlag ? Resources.Fold : Resources.Unfold;
        }

        public void SetSelectedBackColor()
        {
            pnlHead.BackColor = Constants.Const_Color_Blue;
            lblTitle.ForeColor = Color.White;
        }

        public void SetUnSelectedBackColor()
        {
            // 245,245,245 equals the WhiteSmoke back colour that InitializeComponent sets, so this
            // restores the initial look.
            pnlHead.BackColor = Color.FromArgb(245, 245, 245);
            lblTitle.ForeColor = Constants.Const_ForeColor_General;
        }

        #endregion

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
            Comm.Controls.VCL.TBorderRenderStyle borderRenderStyle = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlHead = new Comm.Controls.VCL.PanelEx();
            this.picFold = new PictureBox();
            this.lblTitle = new Label();
            this.picTitle = new PictureBox();
            this.pnlHead.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTitle)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlHead
            // 
            this.pnlHead.BackColor = Color.WhiteSmoke;
            borderRenderStyle.LineColor = Color.FromArgb(93, 128, 201);
            borderRenderStyle.LineWidth = 1F;
            borderRenderStyle.ShowBottomLine = false;
            borderRenderStyle.ShowLeftLine = false;
            borderRenderStyle.ShowRightLine = false;
            borderRenderStyle.ShowTopLine = false;
            this.pnlHead.BorderRenderStyle = borderRenderStyle;
            this.pnlHead.Controls.Add(this.picFold);
            this.pnlHead.Controls.Add(this.lblTitle);
            this.pnlHead.Controls.Add(this.picTitle);
            this.pnlHead.Cursor = Cursors.Hand;
            this.pnlHead.Dock = DockStyle.Fill;
            this.pnlHead.Font = new Font("Microsoft YaHei", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.pnlHead.ForeColor = Color.FromArgb(85, 85, 85);
            this.pnlHead.Location = new Point(0, 0);
            this.pnlHead.Margin = new Padding(0);
            this.pnlHead.Name = "pnlHead";
            this.pnlHead.Size = new Size(220, 35);
            this.pnlHead.TabIndex = 116;
            // 
            // picFold
            // 
            this.picFold.Anchor = AnchorStyles.Right;
            this.picFold.Cursor = Cursors.Hand;
            this.picFold.Image = Resources.Unfold;
            this.picFold.Location = new Point(185, 10);
            this.picFold.Margin = new Padding(4, 5, 4, 5);
            this.picFold.Name = "picFold";
            this.picFold.Size = new Size(12, 12);
            this.picFold.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picFold.TabIndex = 2;
            this.picFold.TabStop = false;
            this.picFold.Visible = false;
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = AnchorStyles.Left;
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new Font("Microsoft YaHei", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = Color.FromArgb(51, 51, 51);
            this.lblTitle.Location = new Point(45, 7);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(65, 20);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "招标项目";
            // 
            // picTitle
            // 
            this.picTitle.Anchor = AnchorStyles.Left;
            this.picTitle.Image = Resources.Folder;
            this.picTitle.Location = new Point(21, 11);
            this.picTitle.Name = "picTitle";
            this.picTitle.Size = new Size(15, 12);
            this.picTitle.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picTitle.TabIndex = 0;
            this.picTitle.TabStop = false;
            this.picTitle.Visible = false;
            // 
            // CtrlNavigation
            // 
            this.AutoScaleDimensions = new SizeF(8F, 20F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(224, 224, 224);
            this.Controls.Add(this.pnlHead);
            this.Font = new Font("Microsoft YaHei", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.Margin = new Padding(0);
            this.Name = "CtrlNavigation";
            this.Padding = new Padding(0, 0, 0, 1);
            this.Size = new Size(220, 36);
            this.pnlHead.ResumeLayout(false);
            this.pnlHead.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTitle)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
