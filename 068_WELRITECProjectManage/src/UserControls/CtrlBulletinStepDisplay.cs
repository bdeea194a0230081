/*
 * A clickable step tile: a panel fills the control and holds a title label, which is re-centred
 * whenever the control is resized. A left click on the panel or on the label raises
 * DisplayStepFormEvent with the tile as sender, and hovering recolours the title. Both reactions
 * are skipped while IsSelected is true, so the owner decides when the tile stops responding.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using WELRITEC.ProjectManage.Common;

namespace WELRITEC.ProjectManage.UserControls
{
    public class CtrlBulletinStepDisplay : UserControl
    {
        /// <summary>
        /// Public delegate field that DisplayStepForm invokes; a null value means clicks are
        /// ignored.
        /// </summary>
        public MouseEventHandler DisplayStepFormEvent;

        public Comm.Controls.VCL.PanelEx pnlMain;
        private Label lblTitle;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The label is AutoSize, so a new title changes its width, but centring only runs in the
        /// SizeChanged handler.
        /// </summary>
        public string _title
        {
            get { return lblTitle.Text; }
            set { lblTitle.Text = value; }
        }

        public Color _fontColor
        {
            get { return lblTitle.ForeColor; }
            set { lblTitle.ForeColor = value; }
        }

        /// <summary>
        /// InitializeComponent sets every ShowXxxLine flag of this border style to false.
        /// </summary>
        public Color _borderColor
        {
            get { return pnlMain.BorderRenderStyle.LineColor; }
            set { pnlMain.BorderRenderStyle.LineColor = value; }
        }

        /// <summary>
        /// Nothing in this class sets this flag; the owner sets it to freeze the hover and click
        /// handling.
        /// </summary>
        public bool IsSelected { get; set; }

        public CtrlBulletinStepDisplay()
        {
            InitializeComponent();
        }

        #region Events

        /// <summary>
        /// Shared by pnlMain and lblTitle, so e.Location is relative to whichever of them was
        /// clicked.
        /// </summary>
        private void DisplayStepForm(object sender, MouseEventArgs e)
        {
            if (IsSelected) return;

            if (e.Button == MouseButtons.Left)
            {
                if (DisplayStepFormEvent != null)
                    DisplayStepFormEvent(this, e);
            }
        }

        private void Control_MouseEnter(object sender, EventArgs e)
        {
            if (IsSelected) return;

            lblTitle.ForeColor = Constants.Const_BackColor_StepSelected;
        }

        private void Control_MouseLeave(object sender, EventArgs e)
        {
            if (IsSelected) return;

            // Leaving restores the general constant, not a colour assigned through _fontColor.
            lblTitle.ForeColor = Constants.Const_ForeColor_General;
        }

        private void CtrlBulletinStepDisplay_SizeChanged(object sender, EventArgs e)
        {
            // Integer centring: a 157x38 control with a 135x20 label puts the label at (11, 9).
            lblTitle.Location = new Point((this.Width - lblTitle.Width) / 2, (this.Height - lblTitle.Height) / 2);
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
            this.pnlMain = new Comm.Controls.VCL.PanelEx();
            this.lblTitle = new Label();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.AutoScroll = true;
            this.pnlMain.BackColor = Color.Transparent;
            borderRenderStyle.LineColor = SystemColors.ControlLight;
            borderRenderStyle.LineWidth = 1F;
            borderRenderStyle.ShowBottomLine = false;
            borderRenderStyle.ShowLeftLine = false;
            borderRenderStyle.ShowRightLine = false;
            borderRenderStyle.ShowTopLine = false;
            this.pnlMain.BorderRenderStyle = borderRenderStyle;
            this.pnlMain.Controls.Add(this.lblTitle);
            this.pnlMain.Cursor = Cursors.Hand;
            this.pnlMain.Dock = DockStyle.Fill;
            this.pnlMain.ForeColor = Color.Black;
            this.pnlMain.Location = new Point(0, 0);
            this.pnlMain.Margin = new Padding(0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new Size(157, 38);
            this.pnlMain.TabIndex = 102;
            this.pnlMain.MouseClick += new MouseEventHandler(this.DisplayStepForm);
            this.pnlMain.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.pnlMain.MouseLeave += new EventHandler(this.Control_MouseLeave);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new Font("Microsoft YaHei", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.lblTitle.ForeColor = Color.FromArgb(51, 51, 51);
            this.lblTitle.Location = new Point(8, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(135, 20);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "项目概况与招标范围";
            this.lblTitle.MouseClick += new MouseEventHandler(this.DisplayStepForm);
            this.lblTitle.MouseEnter += new EventHandler(this.Control_MouseEnter);
            this.lblTitle.MouseLeave += new EventHandler(this.Control_MouseLeave);
            // 
            // CtrlBulletinStepDisplay
            // 
            this.AutoScaleDimensions = new SizeF(8F, 20F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.pnlMain);
            this.Font = new Font("Microsoft YaHei", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.Margin = new Padding(4, 5, 4, 5);
            this.Name = "CtrlBulletinStepDisplay";
            this.Size = new Size(157, 38);
            this.SizeChanged += new EventHandler(this.CtrlBulletinStepDisplay_SizeChanged);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
