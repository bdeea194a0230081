namespace WELRITEC.HomePage.View.Controls.CtrlBiddingDocument
{
    partial class CtrlBiddingDocumentMain
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.tlpBiddingDocuments = new System.Windows.Forms.TableLayoutPanel();
            this.pnlNoData = new Comm.Controls.VCL.PanelEx();
            this.picNoData = new System.Windows.Forms.PictureBox();
            this.lblNoData = new System.Windows.Forms.Label();
            this.pnlNoData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picNoData)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpBiddingDocuments
            // 
            this.tlpBiddingDocuments.BackColor = System.Drawing.Color.White;
            this.tlpBiddingDocuments.ColumnCount = 2;
            this.tlpBiddingDocuments.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpBiddingDocuments.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpBiddingDocuments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpBiddingDocuments.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.AddColumns;
            this.tlpBiddingDocuments.Location = new System.Drawing.Point(0, 0);
            this.tlpBiddingDocuments.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tlpBiddingDocuments.Name = "tlpBiddingDocuments";
            this.tlpBiddingDocuments.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.tlpBiddingDocuments.RowCount = 1;
            this.tlpBiddingDocuments.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBiddingDocuments.Size = new System.Drawing.Size(316, 316);
            this.tlpBiddingDocuments.TabIndex = 3;
            // 
            // pnlNoData
            // 
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlNoData.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlNoData.Controls.Add(this.picNoData);
            this.pnlNoData.Controls.Add(this.lblNoData);
            this.pnlNoData.Location = new System.Drawing.Point(58, 100);
            this.pnlNoData.Name = "pnlNoData";
            this.pnlNoData.Size = new System.Drawing.Size(200, 117);
            this.pnlNoData.TabIndex = 100;
            this.pnlNoData.Visible = false;
            // 
            // picNoData
            // 
            this.picNoData.Image = global::WELRITEC.HomePage.Properties.Resources.NoData;
            this.picNoData.Location = new System.Drawing.Point(66, 3);
            this.picNoData.Name = "picNoData";
            this.picNoData.Size = new System.Drawing.Size(68, 68);
            this.picNoData.TabIndex = 1;
            this.picNoData.TabStop = false;
            // 
            // lblNoData
            // 
            this.lblNoData.AutoEllipsis = true;
            this.lblNoData.Location = new System.Drawing.Point(72, 81);
            this.lblNoData.Name = "lblNoData";
            this.lblNoData.Size = new System.Drawing.Size(71, 17);
            this.lblNoData.TabIndex = 0;
            this.lblNoData.Text = "没有招标文件!";
            // 
            // CtrlBiddingDocumentMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlNoData);
            this.Controls.Add(this.tlpBiddingDocuments);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Name = "CtrlBiddingDocumentMain";
            this.Size = new System.Drawing.Size(316, 316);
            this.SizeChanged += new System.EventHandler(this.CtrlBiddingDocumentMain_SizeChanged);
            this.pnlNoData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picNoData)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpBiddingDocuments;
        private Comm.Controls.VCL.PanelEx pnlNoData;
        private System.Windows.Forms.PictureBox picNoData;
        private System.Windows.Forms.Label lblNoData;
    }
}
