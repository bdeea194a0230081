/*
 * Shows one module as a status icon followed by its title. The constructor picks the icon and text
 * colour from a process status code. On Load, the title is taken from the module and the control
 * is resized to end at the label's right edge. Left clicks on the icon, the label or the control
 * itself all go to one handler, which raises OnDisplayDriveForm.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.ProjectManage.Properties;
using WELRITEC.ProjectManageService.Model;

namespace WELRITEC.ProjectManage.UserControls
{
    public class CtrlDriveDisplay : UserControl
    {
        /// <summary>
        /// Backing field for _cursor; it stays null until the property is set.
        /// </summary>
        Cursor cursor;

        private Label lblIcon;
        private Label lblTitle;
        private System.ComponentModel.IContainer components = null;

        public Image _iconImage
        {
            get { return lblIcon.Image; }
            set { lblIcon.Image = value; }
        }

        /// <summary>
        /// Each child label carries its own cursor from InitializeComponent, so the setter pushes
        /// the value to both labels and to the control together.
        /// </summary>
        public Cursor _cursor
        {
            get { return cursor; }
            set
            {
                cursor = value;
                lblIcon.Cursor = cursor;
                lblTitle.Cursor = cursor;
                this.Cursor = cursor;
            }
        }

        public Color _fontColor
        {
            get { return lblTitle.ForeColor; }
            set { lblTitle.ForeColor = value; }
        }

        public MouseEventHandler OnDisplayDriveForm;

        public string ProcessStatus;
        private ModuleItem _module;

        /// <summary>
        /// "00" and "03" give the noStart icon and grey text. "01" and "02" give the completed
        /// icon. Any other code, including null, keeps the doing icon set in InitializeComponent.
        /// </summary>
        public CtrlDriveDisplay(ModuleItem module, string processStatus)
        {
            InitializeComponent();
            this._module = module;
            switch (processStatus)
            {
                case "00":
                case "03":
                    this.lblIcon.Image = Resources.noStart;
                    this.lblTitle.ForeColor = Color.FromArgb(163, 163, 163);
                    return;
                case "01":
                case "02":
                    this.lblIcon.Image = Resources.completed;
                    break;
            }
        }

        #region Events

        private void CtrlDriveDisplay_Load(object sender, EventArgs e)
        {
            // The title is filled at Load rather than in the constructor, and a null module throws
            // here.
            this.lblTitle.Text = this._module.Title;
            // The width shrinks to the label's right edge. For example, a label at X 43 that is 79
            // wide gives a width of 122, and the height is unchanged.
            this.Size = new Size(this.lblTitle.Location.X + this.lblTitle.Width, this.Height);
        }

        /// <summary>
        /// Used by lblIcon, lblTitle and the control itself, so e.Location is relative to the
        /// sender.
        /// </summary>
        private void CtrlDriveDisplay_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (OnDisplayDriveForm != null)
                {
                    OnDisplayDriveForm(this, e);
                }
            }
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
            this.lblTitle = new Label();
            this.lblIcon = new Label();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Cursor = Cursors.IBeam;
            this.lblTitle.Font = new Font("Microsoft YaHei", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.lblTitle.ForeColor = Color.FromArgb(51, 51, 51);
            this.lblTitle.Location = new Point(43, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(79, 20);
            this.lblTitle.TabIndex = 6;
            this.lblTitle.Text = "确定中标人";
            this.lblTitle.MouseClick += new MouseEventHandler(this.CtrlDriveDisplay_MouseClick);
            // 
            // lblIcon
            // 
            this.lblIcon.Cursor = Cursors.IBeam;
            this.lblIcon.Font = new Font("Microsoft YaHei", 15.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.lblIcon.Image = Resources.doing;
            this.lblIcon.Location = new Point(16, 11);
            this.lblIcon.Name = "lblIcon";
            this.lblIcon.Size = new Size(16, 16);
            this.lblIcon.TabIndex = 5;
            this.lblIcon.TextAlign = ContentAlignment.MiddleCenter;
            this.lblIcon.MouseClick += new MouseEventHandler(this.CtrlDriveDisplay_MouseClick);
            // 
            // CtrlDriveDisplay
            // 
            this.AutoScaleDimensions = new SizeF(8F, 20F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblIcon);
            this.Cursor = Cursors.IBeam;
            this.Font = new Font("Microsoft YaHei", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.Margin = new Padding(0, 0, 7, 0);
            this.Name = "CtrlDriveDisplay";
            this.Size = new Size(175, 38);
            this.Load += new EventHandler(this.CtrlDriveDisplay_Load);
            this.MouseClick += new MouseEventHandler(this.CtrlDriveDisplay_MouseClick);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
