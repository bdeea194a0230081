namespace WELRITEC.GoodsPrice
{
    partial class FrmMain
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            SourceGrid.TBorderRenderStyle tBorderRenderStyle1 = new SourceGrid.TBorderRenderStyle();
            this.pnl_SelItemTop = new System.Windows.Forms.Panel();
            this.pnl_ExOperator = new System.Windows.Forms.Panel();
            this.lbl_ImportExcel = new System.Windows.Forms.Label();
            this.lbl_ExportModel = new System.Windows.Forms.Label();
            this.lbl_Unit = new System.Windows.Forms.Label();
            this.gridPrice = new SourceGrid.Grid();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pnl_Top = new System.Windows.Forms.Panel();
            this.lbl_Edit = new System.Windows.Forms.Label();
            this.lbl_ComposeFile = new System.Windows.Forms.Label();
            this.lbl_Name = new System.Windows.Forms.Label();
            this.pnl_Main = new System.Windows.Forms.Panel();
            this.pnl_SelItemTop.SuspendLayout();
            this.pnl_ExOperator.SuspendLayout();
            this.pnl_Top.SuspendLayout();
            this.pnl_Main.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl_SelItemTop
            // 
            this.pnl_SelItemTop.BackColor = System.Drawing.Color.White;
            this.pnl_SelItemTop.Controls.Add(this.pnl_ExOperator);
            this.pnl_SelItemTop.Controls.Add(this.lbl_Unit);
            this.pnl_SelItemTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_SelItemTop.Location = new System.Drawing.Point(0, 0);
            this.pnl_SelItemTop.Name = "pnl_SelItemTop";
            this.pnl_SelItemTop.Size = new System.Drawing.Size(898, 33);
            this.pnl_SelItemTop.TabIndex = 10;
            // 
            // pnl_ExOperator
            // 
            this.pnl_ExOperator.BackColor = System.Drawing.Color.Transparent;
            this.pnl_ExOperator.Controls.Add(this.lbl_ImportExcel);
            this.pnl_ExOperator.Controls.Add(this.lbl_ExportModel);
            this.pnl_ExOperator.Location = new System.Drawing.Point(12, 3);
            this.pnl_ExOperator.Name = "pnl_ExOperator";
            this.pnl_ExOperator.Padding = new System.Windows.Forms.Padding(12, 1, 1, 1);
            this.pnl_ExOperator.Size = new System.Drawing.Size(520, 28);
            this.pnl_ExOperator.TabIndex = 15;
            // 
            // lbl_ImportExcel
            // 
            this.lbl_ImportExcel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_ImportExcel.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_ImportExcel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_ImportExcel.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lbl_ImportExcel.Image = global::WELRITEC.GoodsPrice.Properties.Resources.GoodsPrice_ImportExcel;
            this.lbl_ImportExcel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_ImportExcel.Location = new System.Drawing.Point(113, 1);
            this.lbl_ImportExcel.Name = "lbl_ImportExcel";
            this.lbl_ImportExcel.Size = new System.Drawing.Size(102, 26);
            this.lbl_ImportExcel.TabIndex = 32;
            this.lbl_ImportExcel.Text = "    导入Excel文件";
            this.lbl_ImportExcel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_ImportExcel.Click += new System.EventHandler(this.lbl_ImportExcel_Click);
            // 
            // lbl_ExportModel
            // 
            this.lbl_ExportModel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_ExportModel.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_ExportModel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_ExportModel.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lbl_ExportModel.Image = global::WELRITEC.GoodsPrice.Properties.Resources.GoodsPrice_ExportExcel;
            this.lbl_ExportModel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_ExportModel.Location = new System.Drawing.Point(12, 1);
            this.lbl_ExportModel.Name = "lbl_ExportModel";
            this.lbl_ExportModel.Size = new System.Drawing.Size(101, 26);
            this.lbl_ExportModel.TabIndex = 31;
            this.lbl_ExportModel.Text = "导出Excel模板";
            this.lbl_ExportModel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_ExportModel.Click += new System.EventHandler(this.lbl_ExportModel_Click);
            // 
            // lbl_Unit
            // 
            this.lbl_Unit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_Unit.AutoSize = true;
            this.lbl_Unit.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Unit.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_Unit.ForeColor = System.Drawing.Color.Red;
            this.lbl_Unit.Location = new System.Drawing.Point(755, 13);
            this.lbl_Unit.Name = "lbl_Unit";
            this.lbl_Unit.Size = new System.Drawing.Size(113, 12);
            this.lbl_Unit.TabIndex = 2;
            this.lbl_Unit.Text = "单位：元（人民币）";
            // 
            // gridPrice
            // 
            this.gridPrice.AutoSize = true;
            this.gridPrice.AutoStretchColumnsToFitWidth = true;
            this.gridPrice.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle1.LineWidth = 1F;
            this.gridPrice.BorderRenderStyle = tBorderRenderStyle1;
            this.gridPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridPrice.EnableSort = false;
            this.gridPrice.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gridPrice.Location = new System.Drawing.Point(0, 33);
            this.gridPrice.Name = "gridPrice";
            this.gridPrice.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.gridPrice.Padding = new System.Windows.Forms.Padding(2);
            this.gridPrice.SelectionMode = SourceGrid.GridSelectionMode.Row;
            this.gridPrice.Size = new System.Drawing.Size(898, 473);
            this.gridPrice.TabIndex = 11;
            this.gridPrice.TabStop = true;
            this.gridPrice.ToolTipText = "";
            // 
            // pnl_Top
            // 
            this.pnl_Top.Controls.Add(this.lbl_Edit);
            this.pnl_Top.Controls.Add(this.lbl_ComposeFile);
            this.pnl_Top.Controls.Add(this.lbl_Name);
            this.pnl_Top.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_Top.Location = new System.Drawing.Point(0, 0);
            this.pnl_Top.Name = "pnl_Top";
            this.pnl_Top.Size = new System.Drawing.Size(898, 42);
            this.pnl_Top.TabIndex = 4;
            // 
            // lbl_Edit
            // 
            this.lbl_Edit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_Edit.BackColor = System.Drawing.Color.White;
            this.lbl_Edit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_Edit.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_Edit.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lbl_Edit.Image = global::WELRITEC.GoodsPrice.Properties.Resources.GoodsPrice_Back;
            this.lbl_Edit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_Edit.Location = new System.Drawing.Point(824, 12);
            this.lbl_Edit.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_Edit.Name = "lbl_Edit";
            this.lbl_Edit.Size = new System.Drawing.Size(52, 16);
            this.lbl_Edit.TabIndex = 12;
            this.lbl_Edit.Text = "返回";
            this.lbl_Edit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_Edit.Visible = false;
            this.lbl_Edit.Click += new System.EventHandler(this.lbl_Edit_Click);
            // 
            // lbl_ComposeFile
            // 
            this.lbl_ComposeFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_ComposeFile.BackColor = System.Drawing.Color.White;
            this.lbl_ComposeFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_ComposeFile.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_ComposeFile.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lbl_ComposeFile.Image = global::WELRITEC.GoodsPrice.Properties.Resources.GoodsPrice_PreView;
            this.lbl_ComposeFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_ComposeFile.Location = new System.Drawing.Point(792, 12);
            this.lbl_ComposeFile.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_ComposeFile.Name = "lbl_ComposeFile";
            this.lbl_ComposeFile.Size = new System.Drawing.Size(86, 16);
            this.lbl_ComposeFile.TabIndex = 13;
            this.lbl_ComposeFile.Text = "     合成预览";
            this.lbl_ComposeFile.Click += new System.EventHandler(this.lbl_ComposeFile_Click);
            // 
            // lbl_Name
            // 
            this.lbl_Name.BackColor = System.Drawing.Color.White;
            this.lbl_Name.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbl_Name.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_Name.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.lbl_Name.Location = new System.Drawing.Point(0, 0);
            this.lbl_Name.Name = "lbl_Name";
            this.lbl_Name.Size = new System.Drawing.Size(898, 39);
            this.lbl_Name.TabIndex = 14;
            this.lbl_Name.Text = "物资报价表";
            this.lbl_Name.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnl_Main
            // 
            this.pnl_Main.Controls.Add(this.gridPrice);
            this.pnl_Main.Controls.Add(this.pnl_SelItemTop);
            this.pnl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_Main.Location = new System.Drawing.Point(0, 42);
            this.pnl_Main.Name = "pnl_Main";
            this.pnl_Main.Size = new System.Drawing.Size(898, 506);
            this.pnl_Main.TabIndex = 4;
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(898, 548);
            this.Controls.Add(this.pnl_Main);
            this.Controls.Add(this.pnl_Top);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FrmMain";
            this.Text = "Form1";
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.pnl_SelItemTop.ResumeLayout(false);
            this.pnl_SelItemTop.PerformLayout();
            this.pnl_ExOperator.ResumeLayout(false);
            this.pnl_Top.ResumeLayout(false);
            this.pnl_Main.ResumeLayout(false);
            this.pnl_Main.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnl_SelItemTop;
        private System.Windows.Forms.Panel pnl_ExOperator;
        private System.Windows.Forms.Label lbl_ImportExcel;
        private System.Windows.Forms.Label lbl_ExportModel;
        private System.Windows.Forms.Label lbl_Unit;
        private SourceGrid.Grid gridPrice;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Panel pnl_Top;
        private System.Windows.Forms.Label lbl_Name;
        private System.Windows.Forms.Label lbl_Edit;
        private System.Windows.Forms.Label lbl_ComposeFile;
        private System.Windows.Forms.Panel pnl_Main;
    }
}
