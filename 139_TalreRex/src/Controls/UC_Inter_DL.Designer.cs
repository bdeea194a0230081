namespace TalreRex.Controls
{
    partial class UC_Inter_DL
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.dl_tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.text_tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.DLPdf_label = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.dl_tableLayoutPanel.SuspendLayout();
            this.text_tableLayoutPanel.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // dl_tableLayoutPanel
            // 
            this.dl_tableLayoutPanel.ColumnCount = 2;
            this.dl_tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.dl_tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.dl_tableLayoutPanel.Controls.Add(this.text_tableLayoutPanel, 1, 0);
            this.dl_tableLayoutPanel.Controls.Add(this.pictureBox1, 0, 0);
            this.dl_tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dl_tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.dl_tableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.dl_tableLayoutPanel.Name = "dl_tableLayoutPanel";
            this.dl_tableLayoutPanel.RowCount = 1;
            this.dl_tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.dl_tableLayoutPanel.Size = new System.Drawing.Size(280, 60);
            this.dl_tableLayoutPanel.TabIndex = 0;
            // 
            // text_tableLayoutPanel
            // 
            this.text_tableLayoutPanel.ColumnCount = 1;
            this.text_tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.text_tableLayoutPanel.Controls.Add(this.label2, 0, 2);
            this.text_tableLayoutPanel.Controls.Add(this.tableLayoutPanel1, 0, 1);
            this.text_tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.text_tableLayoutPanel.Location = new System.Drawing.Point(60, 0);
            this.text_tableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.text_tableLayoutPanel.Name = "text_tableLayoutPanel";
            this.text_tableLayoutPanel.RowCount = 3;
            this.text_tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.text_tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.text_tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.text_tableLayoutPanel.Size = new System.Drawing.Size(220, 60);
            this.text_tableLayoutPanel.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Font = new System.Drawing.Font("黑体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(0, 35);
            this.label2.Margin = new System.Windows.Forms.Padding(0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(220, 25);
            this.label2.TabIndex = 1;
            this.label2.Text = "批量对PDF文件进行签章";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label2.MouseEnter += new System.EventHandler(this.DLPdf_label_MouseEnter);
            this.label2.MouseLeave += new System.EventHandler(this.DLPdf_label_MouseLeave);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.DLPdf_label, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 10);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(220, 25);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // DLPdf_label
            // 
            this.DLPdf_label.AutoSize = true;
            this.DLPdf_label.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DLPdf_label.Font = new System.Drawing.Font("黑体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.DLPdf_label.ForeColor = System.Drawing.Color.DarkOrange;
            this.DLPdf_label.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.DLPdf_label.Location = new System.Drawing.Point(110, 0);
            this.DLPdf_label.Margin = new System.Windows.Forms.Padding(0);
            this.DLPdf_label.Name = "DLPdf_label";
            this.DLPdf_label.Size = new System.Drawing.Size(110, 25);
            this.DLPdf_label.TabIndex = 3;
            this.DLPdf_label.Text = "添加>";
            this.DLPdf_label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.DLPdf_label.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DLPdf_label_Click);
            this.DLPdf_label.MouseEnter += new System.EventHandler(this.DLPdf_label_MouseEnter);
            this.DLPdf_label.MouseLeave += new System.EventHandler(this.DLPdf_label_MouseLeave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("黑体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 25);
            this.label1.TabIndex = 2;
            this.label1.Text = "批签工具";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label1.MouseEnter += new System.EventHandler(this.DLPdf_label_MouseEnter);
            this.label1.MouseLeave += new System.EventHandler(this.DLPdf_label_MouseLeave);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Image = global::TalreRex.Properties.Resources.logo_DL;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(60, 60);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DLPdf_label_Click);
            this.pictureBox1.MouseEnter += new System.EventHandler(this.DLPdf_label_MouseEnter);
            this.pictureBox1.MouseLeave += new System.EventHandler(this.DLPdf_label_MouseLeave);
            // 
            // UC_Inter_DL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dl_tableLayoutPanel);
            this.Font = new System.Drawing.Font("黑体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UC_Inter_DL";
            this.Size = new System.Drawing.Size(280, 60);
            this.Load += new System.EventHandler(this.UC_Inter_DL_Load);
            this.dl_tableLayoutPanel.ResumeLayout(false);
            this.text_tableLayoutPanel.ResumeLayout(false);
            this.text_tableLayoutPanel.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel dl_tableLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel text_tableLayoutPanel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label DLPdf_label;
    }
}
