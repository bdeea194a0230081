namespace WELRITEC.MessageCenter.Controls
{
    partial class CtrMessageType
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
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.PnlExMessageType = new Comm.Controls.VCL.PanelEx();
            this.PbMessageType = new System.Windows.Forms.PictureBox();
            this.LblMessageType = new System.Windows.Forms.Label();
            this.PnlExMessageType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PbMessageType)).BeginInit();
            this.SuspendLayout();
            // 
            // PnlExMessageType
            // 
            this.PnlExMessageType.BackColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(236)))), ((int)(((byte)(238)))));
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.PnlExMessageType.BorderRenderStyle = tBorderRenderStyle1;
            this.PnlExMessageType.Controls.Add(this.PbMessageType);
            this.PnlExMessageType.Controls.Add(this.LblMessageType);
            this.PnlExMessageType.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PnlExMessageType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlExMessageType.Location = new System.Drawing.Point(0, 0);
            this.PnlExMessageType.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.PnlExMessageType.Name = "PnlExMessageType";
            this.PnlExMessageType.Size = new System.Drawing.Size(174, 46);
            this.PnlExMessageType.TabIndex = 4;
            this.PnlExMessageType.Click += new System.EventHandler(this.PnlExMessageType_Click);
            // 
            // PbMessageType
            // 
            this.PbMessageType.BackColor = System.Drawing.Color.Transparent;
            this.PbMessageType.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PbMessageType.Location = new System.Drawing.Point(40, 11);
            this.PbMessageType.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.PbMessageType.Name = "PbMessageType";
            this.PbMessageType.Size = new System.Drawing.Size(24, 24);
            this.PbMessageType.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PbMessageType.TabIndex = 3;
            this.PbMessageType.TabStop = false;
            this.PbMessageType.Click += new System.EventHandler(this.PnlExMessageType_Click);
            // 
            // LblMessageType
            // 
            this.LblMessageType.AutoSize = true;
            this.LblMessageType.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LblMessageType.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LblMessageType.ForeColor = System.Drawing.Color.White;
            this.LblMessageType.Location = new System.Drawing.Point(70, 13);
            this.LblMessageType.Name = "LblMessageType";
            this.LblMessageType.Size = new System.Drawing.Size(65, 20);
            this.LblMessageType.TabIndex = 4;
            this.LblMessageType.Text = "答疑澄清";
            this.LblMessageType.Click += new System.EventHandler(this.PnlExMessageType_Click);
            // 
            // CtrMessageType
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.PnlExMessageType);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "CtrMessageType";
            this.Size = new System.Drawing.Size(174, 46);
            this.PnlExMessageType.ResumeLayout(false);
            this.PnlExMessageType.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PbMessageType)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Comm.Controls.VCL.PanelEx PnlExMessageType;
        public System.Windows.Forms.PictureBox PbMessageType;
        public System.Windows.Forms.Label LblMessageType;
        public event System.EventHandler FocusChangeEvent;
    }
}
