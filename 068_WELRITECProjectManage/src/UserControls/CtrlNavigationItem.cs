/*
 * A navigation sub-item row: a title label, a hidden arrow and a thin pnlLine bar that marks the
 * selected item. The title constructor hooks hover and click on the row itself, the label and the
 * arrow. Hover shows blue 14-pixel text without the bar, and leaving restores 12-pixel text in
 * plain colours. A left click sets _isSelectedFlag, raises ShowModuleInfoEvent, then applies the
 * selected style. No code here clears the flag, so hover effects stay off until the owner resets
 * it.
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

    public class CtrlNavigationItem : UserControl
    {
        public MouseEventHandler ShowModuleInfoEvent;

        public bool _isSelectedFlag;

        private PictureBox picArrow;
        private Label lblTitle;
        public Comm.Controls.VCL.PanelEx pnlLine;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Static fonts shared by every instance, so hovering assigns an existing font instead of
        /// creating a new one each time.
        /// </summary>
        private static readonly Font HoverTitleFont = new Font("Microsoft Yahei", 14, GraphicsUnit.Pixel);
        private static readonly Font NormalTitleFont = new Font("Microsoft Yahei", 12, GraphicsUnit.Pixel);
      
        public CtrlNavigationItem()
        {
            InitializeComponent();
        }

        #region Methods

        public CtrlNavigationItem(Title title)
            : this()
        {
            this.lblTitle.Text = title;

            foreach (Control c in GetParts())
            {
                // The row itself is hooked too, so moving the pointer from the row onto the label
                // raises MouseLeave on the row and then MouseEnter on the label.
                c.MouseEnter += control_MouseEnter;
                c.MouseLeave += control_MouseLeave;
                c.MouseClick += control_MouseClick;
            }
        }

        #endregion

        #region Events

        private void control_MouseEnter(object sender, EventArgs e)
        {
            if (_isSelectedFlag) return;
            // Order matters: SetSelectedStyle shows the bar and sets 12 px, and the next two lines
            // then hide the bar and enlarge the text.
            this.SetSelectedStyle();
            this.pnlLine.Visible = false;
            this.lblTitle.Font = HoverTitleFont;
        }

        private void control_MouseLeave(object sender, EventArgs e)
        {
            if (_isSelectedFlag) return;
            this.SetUnSelectedStyle();
            this.lblTitle.Font = NormalTitleFont;
        }

        private void control_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;

            // The flag is set before the event, so handlers already see this item as selected.
            _isSelectedFlag = true;
            if (ShowModuleInfoEvent != null) ShowModuleInfoEvent(this, e);

            // The style is applied after the event, so it overrides anything the handler set on
            // this item.
            SetSelectedStyle();
        }

        private IEnumerable<Control> GetParts()
        {
            yield return this;
            yield return this.lblTitle;
            yield return this.picArrow;
        }

        #endregion

        public void SetSelectedStyle()
        {
            this.lblTitle.ForeColor = Constants.Const_Color_Blue;
            this.lblTitle.Font = NormalTitleFont;
            this.pnlLine.BackColor = Constants.Const_Color_Blue;
            this.pnlLine.Visible = true;
        }

        /// <summary>
        /// Neither the font nor _isSelectedFlag is reset here.
        /// </summary>
        public void SetUnSelectedStyle()
        {
            this.lblTitle.ForeColor = Constants.Const_ForeColor_General;
            this.pnlLine.Visible = false;
        }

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
            this.lblTitle = new Label();
            this.picArrow = new PictureBox();
            this.pnlLine = new Comm.Controls.VCL.PanelEx();
            ((System.ComponentModel.ISupportInitialize)(this.picArrow)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.lblTitle.ForeColor = Color.FromArgb(51, 51, 51);
            this.lblTitle.Location = new Point(65, 7);
            this.lblTitle.Margin = new Padding(4, 0, 4, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(56, 17);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "项目管理";
            // 
            // picArrow
            // 
            this.picArrow.Anchor = AnchorStyles.Left;
            this.picArrow.Image = Resources.Arrow2;
            this.picArrow.Location = new Point(36, 10);
            this.picArrow.Margin = new Padding(4, 5, 4, 5);
            this.picArrow.Name = "picArrow";
            this.picArrow.Size = new Size(12, 12);
            this.picArrow.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picArrow.TabIndex = 0;
            this.picArrow.TabStop = false;
            this.picArrow.Visible = false;
            // 
            // pnlLine
            // 
            this.pnlLine.BackColor = Color.FromArgb(66, 117, 171);
            borderRenderStyle.LineColor = Color.FromArgb(224, 224, 224);
            borderRenderStyle.LineWidth = 1F;
            borderRenderStyle.ShowBottomLine = false;
            borderRenderStyle.ShowLeftLine = false;
            this.pnlLine.BorderRenderStyle = borderRenderStyle;
            this.pnlLine.Location = new Point(54, 8);
            this.pnlLine.Margin = new Padding(0);
            this.pnlLine.Name = "pnlLine";
            this.pnlLine.Padding = new Padding(0, 0, 0, 1);
            this.pnlLine.Size = new Size(3, 14);
            this.pnlLine.TabIndex = 98;
            this.pnlLine.Visible = false;
            // 
            // CtrlNavigationItem
            // 
            this.AutoScaleDimensions = new SizeF(8F, 20F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.pnlLine);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.picArrow);
            this.Cursor = Cursors.Hand;
            this.Font = new Font("Microsoft YaHei", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.Margin = new Padding(0);
            this.Name = "CtrlNavigationItem";
            this.Size = new Size(245, 32);
            ((System.ComponentModel.ISupportInitialize)(this.picArrow)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
