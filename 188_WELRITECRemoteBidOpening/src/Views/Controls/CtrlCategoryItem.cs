/*
 * A clickable category tab that shows a name followed by a count. SetLine highlights it and shows
 * an underline, and clicking the name raises SelectItem with the tab's index and its control Name.
 * Init can be called from any thread because it runs through
 * FormController.Instance.ControlInvoke.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Comm.Controls.VCL;
using System.ComponentModel;
using WELRITEC.RemoteBidOpening.Model;
using WELRITEC.ProjectService.Model;
using WELRITEC.RemoteBidOpening.Common;
using WELRITEC.RemoteBidOpening.interfaces;
using WELRITEC.ProjectManagerCommonInfo.Controller;
using WELRITEC.FormBase.Controller;

namespace WELRITEC.RemoteBidOpening.Views.Controls
{
    public class CtrlCategoryItem : UserControl
    {
        private PanelEx panelEx1;
        private PanelEx pnlLine;
        private Label lblName;
        private Label lblCount;
        private System.ComponentModel.IContainer components = null;

        public event SelectItemHandle SelectItem;

        /// <summary>
        /// Receives the tab's currentIndex and its control Name (passed as openTitle).
        /// </summary>
        public delegate void SelectItemHandle(int i,string openTitle);
        public CtrlCategoryItem()
        {
            InitializeComponent();
        }

        public string OpenTime { get; set; }
        public int OpenCount { get; set; }
        public List<PackInfo> PackList { get; set; }
        public EnumOpenType OpenType { get; set; }

        /// <summary>
        /// Index reported on click; it stays -1 until the owner sets it.
        /// </summary>
        public int currentIndex = -1;



        public void Init(string name, string count)
        {
            FormController.Instance.ControlInvoke(this, () =>
            {
                lblName.Text = TimeChangeController.Instance.GetWithoutSecondTime(name);
                lblCount.Text = count;
                // The count label is placed directly after the auto-sized name label. Example: a
                // name 100 px wide at X 3 puts the count at X 103.
                lblCount.Location = new Point(lblName.Location.X + lblName.Width, lblCount.Location.Y);
                // The tab is as wide as both labels plus 12 px. Example: a 100 px name and a 20 px
                // count give a width of 132.
                this.Width = lblName.Width + lblCount.Width + 12;
            });
        }
        

        /// <summary>
        /// Selected: dark blue text with the underline shown. Unselected: grey text with no
        /// underline.
        /// </summary>
        public void SetLine(bool show)
        {
            if (show)
            {
                lblName.ForeColor = Color.FromArgb(18, 67, 133);
                pnlLine.Visible = true;
            }
            else
            {
                lblName.ForeColor = Color.FromArgb(51, 51, 51);
                pnlLine.Visible = false;
            }
        }

        private void lblName_Click(object sender, EventArgs e)
        {
            if (SelectItem != null)
            {
                // Sends the control's Name, not the label text, as the title.
                SelectItem(currentIndex, this.Name);
            }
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
            TBorderRenderStyle tBorderRenderStyle1 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle2 = new TBorderRenderStyle();
            this.panelEx1 = new PanelEx();
            this.lblName = new Label();
            this.lblCount = new Label();
            this.pnlLine = new PanelEx();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle1;
            this.panelEx1.Controls.Add(this.lblName);
            this.panelEx1.Controls.Add(this.lblCount);
            this.panelEx1.Controls.Add(this.pnlLine);
            this.panelEx1.Dock = DockStyle.Fill;
            this.panelEx1.Location = new Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new Size(300, 39);
            this.panelEx1.TabIndex = 0;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Cursor = Cursors.Hand;
            this.lblName.Font = new Font("微软雅黑", 14F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.lblName.ForeColor = Color.FromArgb(18, 67, 133);
            this.lblName.Location = new Point(3, 10);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(0, 19);
            this.lblName.TabIndex = 1;
            this.lblName.Click += new EventHandler(this.lblName_Click);
            // 
            // lblCount
            // 
            this.lblCount.AutoSize = true;
            this.lblCount.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblCount.ForeColor = Color.FromArgb(255, 102, 0);
            this.lblCount.Location = new Point(260, 10);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new Size(0, 20);
            this.lblCount.TabIndex = 2;
            // 
            // pnlLine
            // 
            this.pnlLine.BackColor = Color.FromArgb(0, 91, 172);
            tBorderRenderStyle2.LineColor = Color.FromArgb(0, 91, 172);
            tBorderRenderStyle2.LineWidth = 1F;
            this.pnlLine.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlLine.Dock = DockStyle.Bottom;
            this.pnlLine.Location = new Point(0, 37);
            this.pnlLine.Name = "pnlLine";
            this.pnlLine.Size = new Size(300, 2);
            this.pnlLine.TabIndex = 0;
            this.pnlLine.Visible = false;
            // 
            // CtrlCategoryItem
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.Controls.Add(this.panelEx1);
            this.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.Name = "CtrlCategoryItem";
            this.Size = new Size(300, 39);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
