using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.Bid.Struct.View.FinanceView
{
    partial class FinanceCard
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labTitle = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.attachmentFLP = new System.Windows.Forms.FlowLayoutPanel();
            this.delelb = new System.Windows.Forms.Label();
            this.panelFile = new System.Windows.Forms.Panel();
            this.panelFile.SuspendLayout();
            this.SuspendLayout();
            // 
            // labTitle
            // 
            this.labTitle.AutoEllipsis = true;
            this.labTitle.BackColor = System.Drawing.Color.Gray;
            this.labTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.labTitle.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.labTitle.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.labTitle.Location = new System.Drawing.Point(0, 0);
            this.labTitle.Name = "labTitle";
            this.labTitle.Size = new System.Drawing.Size(322, 35);
            this.labTitle.TabIndex = 0;
            this.labTitle.Text = "label1";
            this.labTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label10.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.label10.Location = new System.Drawing.Point(92, 5);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(35, 17);
            this.label10.TabIndex = 9;
            this.label10.Text = "附件:";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // attachmentFLP
            // 
            this.attachmentFLP.AutoScroll = true;
            this.attachmentFLP.Location = new System.Drawing.Point(6, 25);
            this.attachmentFLP.Name = "attachmentFLP";
            this.attachmentFLP.Size = new System.Drawing.Size(300, 120);
            this.attachmentFLP.TabIndex = 18;
            this.attachmentFLP.WrapContents = false;
            this.attachmentFLP.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // delelb
            // 
            this.delelb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.delelb.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.delelb.ForeColor = System.Drawing.Color.Orange;
            this.delelb.Image = Properties.Resources.pointDelete3;
            this.delelb.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.delelb.Location = new System.Drawing.Point(265, 148);
            this.delelb.Name = "delelb";
            this.delelb.Size = new System.Drawing.Size(54, 25);
            this.delelb.TabIndex = 20;
            this.delelb.Text = "   删除";
            this.delelb.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.delelb.Click += new System.EventHandler(this.delelb_Click);
            // 
            // panelFile
            // 
            this.panelFile.Controls.Add(this.label10);
            this.panelFile.Controls.Add(this.attachmentFLP);
            this.panelFile.Controls.Add(this.delelb);
            this.panelFile.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelFile.Location = new System.Drawing.Point(0, 326);
            this.panelFile.Name = "panelFile";
            this.panelFile.Size = new System.Drawing.Size(322, 176);
            this.panelFile.TabIndex = 27;
            // 
            // FinanceCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panelFile);
            this.Controls.Add(this.labTitle);
            this.Margin = new System.Windows.Forms.Padding(11);
            this.Name = "FinanceCard";
            this.Size = new System.Drawing.Size(322, 502);
            this.panelFile.ResumeLayout(false);
            this.panelFile.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        public System.Windows.Forms.Label labTitle;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.FlowLayoutPanel attachmentFLP;
        private System.Windows.Forms.Label delelb;
        private System.Windows.Forms.Panel panelFile;
    }
}
