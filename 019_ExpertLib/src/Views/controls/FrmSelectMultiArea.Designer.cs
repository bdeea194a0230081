using Comm.Controls.VCL;

namespace ExpertLib.Views.controls
{
    partial class FrmSelectMultiArea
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle6 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSelectMultiArea));
            this.panelExContext = new Comm.Controls.VCL.PanelEx();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.IndustryCateGoryTreeRightList = new ObjectListViewEx.TreeListView();
            this.olvColumn2 = new ObjectListViewEx.OLVColumn();
            this.panelEx3 = new Comm.Controls.VCL.PanelEx();
            this.label2 = new System.Windows.Forms.Label();
            this.btn_right = new System.Windows.Forms.Button();
            this.panelExAreaTree = new Comm.Controls.VCL.PanelEx();
            this.areaTreeList = new ObjectListViewEx.TreeListView();
            this.olvDataItemName = new ObjectListViewEx.OLVColumn();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.txtSearch = new WatermarkTextBox();
            this.panelExConfirm = new Comm.Controls.VCL.PanelEx();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.panelExContext.SuspendLayout();
            this.panelEx2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IndustryCateGoryTreeRightList)).BeginInit();
            this.panelEx3.SuspendLayout();
            this.panelExAreaTree.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.areaTreeList)).BeginInit();
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panelExConfirm.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelExContext
            // 
            this.panelExContext.BackColor = System.Drawing.Color.WhiteSmoke;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.panelExContext.BorderRenderStyle = tBorderRenderStyle1;
            this.panelExContext.Controls.Add(this.panelEx2);
            this.panelExContext.Controls.Add(this.btn_right);
            this.panelExContext.Controls.Add(this.panelExAreaTree);
            this.panelExContext.Controls.Add(this.panelExConfirm);
            this.panelExContext.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelExContext.Location = new System.Drawing.Point(1, 30);
            this.panelExContext.Name = "panelExContext";
            this.panelExContext.Size = new System.Drawing.Size(551, 398);
            this.panelExContext.TabIndex = 0;
            // 
            // panelEx2
            // 
            this.panelEx2.AutoScroll = true;
            tBorderRenderStyle2.LineColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle2.LineWidth = 0F;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle2;
            this.panelEx2.Controls.Add(this.IndustryCateGoryTreeRightList);
            this.panelEx2.Controls.Add(this.panelEx3);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelEx2.Location = new System.Drawing.Point(305, 0);
            this.panelEx2.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Padding = new System.Windows.Forms.Padding(0, 10, 20, 0);
            this.panelEx2.Size = new System.Drawing.Size(246, 358);
            this.panelEx2.TabIndex = 4;
            // 
            // IndustryCateGoryTreeRightList
            // 
            this.IndustryCateGoryTreeRightList.AllowSelectNullItem = false;
            this.IndustryCateGoryTreeRightList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.IndustryCateGoryTreeRightList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColumn2});
            this.IndustryCateGoryTreeRightList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.IndustryCateGoryTreeRightList.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.IndustryCateGoryTreeRightList.FullRowSelect = true;
            this.IndustryCateGoryTreeRightList.GridLineStyle.HasBottomLine = false;
            this.IndustryCateGoryTreeRightList.GridLineStyle.HasLeftLine = false;
            this.IndustryCateGoryTreeRightList.GridLineStyle.HasRightLine = false;
            this.IndustryCateGoryTreeRightList.GridLineStyle.HasTopLine = false;
            this.IndustryCateGoryTreeRightList.HeaderMaximumHeight = 0;
            this.IndustryCateGoryTreeRightList.HeaderUsesThemes = false;
            this.IndustryCateGoryTreeRightList.Location = new System.Drawing.Point(0, 40);
            this.IndustryCateGoryTreeRightList.Margin = new System.Windows.Forms.Padding(3, 20, 3, 3);
            this.IndustryCateGoryTreeRightList.Name = "IndustryCateGoryTreeRightList";
            this.IndustryCateGoryTreeRightList.OwnerDraw = true;
            this.IndustryCateGoryTreeRightList.ShowGroups = false;
            this.IndustryCateGoryTreeRightList.ShowItemToolTips = true;
            this.IndustryCateGoryTreeRightList.Size = new System.Drawing.Size(226, 318);
            this.IndustryCateGoryTreeRightList.TabIndex = 0;
            this.IndustryCateGoryTreeRightList.UseCompatibleStateImageBehavior = false;
            this.IndustryCateGoryTreeRightList.UseFilterIndicator = true;
            this.IndustryCateGoryTreeRightList.UseFiltering = true;
            this.IndustryCateGoryTreeRightList.View = System.Windows.Forms.View.Details;
            this.IndustryCateGoryTreeRightList.VirtualMode = true;
            // 
            // olvColumn2
            // 
            this.olvColumn2.AspectName = "Name";
            this.olvColumn2.CellPadding = null;
            this.olvColumn2.FillsFreeSpace = true;
            this.olvColumn2.IsEditable = false;
            this.olvColumn2.Text = "行业分类";
            this.olvColumn2.Width = 385;
            // 
            // panelEx3
            // 
            this.panelEx3.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle3.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.panelEx3.BorderRenderStyle = tBorderRenderStyle3;
            this.panelEx3.Controls.Add(this.label2);
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx3.Location = new System.Drawing.Point(0, 10);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(226, 30);
            this.panelEx3.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(3, 4);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(220, 21);
            this.label2.TabIndex = 0;
            this.label2.Text = "已选择专家地区";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_right
            // 
            this.btn_right.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btn_right.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_right.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_right.FlatAppearance.BorderSize = 0;
            this.btn_right.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btn_right.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btn_right.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_right.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_right.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(119)))), ((int)(((byte)(232)))));
            this.btn_right.Image = global::ExpertLib.Properties.Resources.arrow;
            this.btn_right.Location = new System.Drawing.Point(256, 183);
            this.btn_right.Margin = new System.Windows.Forms.Padding(0);
            this.btn_right.Name = "btn_right";
            this.btn_right.Size = new System.Drawing.Size(39, 32);
            this.btn_right.TabIndex = 3;
            this.btn_right.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_right.UseVisualStyleBackColor = true;
            this.btn_right.Click += new System.EventHandler(this.btn_right_Click);
            // 
            // panelExAreaTree
            // 
            this.panelExAreaTree.AutoScroll = true;
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowBottomLine = false;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.panelExAreaTree.BorderRenderStyle = tBorderRenderStyle4;
            this.panelExAreaTree.Controls.Add(this.areaTreeList);
            this.panelExAreaTree.Controls.Add(this.panelEx1);
            this.panelExAreaTree.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelExAreaTree.Location = new System.Drawing.Point(0, 0);
            this.panelExAreaTree.Name = "panelExAreaTree";
            this.panelExAreaTree.Padding = new System.Windows.Forms.Padding(20, 10, 0, 0);
            this.panelExAreaTree.Size = new System.Drawing.Size(247, 358);
            this.panelExAreaTree.TabIndex = 0;
            // 
            // areaTreeList
            // 
            this.areaTreeList.AllowSelectNullItem = false;
            this.areaTreeList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.areaTreeList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvDataItemName});
            this.areaTreeList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.areaTreeList.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.areaTreeList.FullRowSelect = true;
            this.areaTreeList.HeaderMaximumHeight = 0;
            this.areaTreeList.HeaderUsesThemes = false;
            this.areaTreeList.Location = new System.Drawing.Point(20, 40);
            this.areaTreeList.Name = "areaTreeList";
            this.areaTreeList.OwnerDraw = true;
            this.areaTreeList.ShowGroups = false;
            this.areaTreeList.ShowItemToolTips = true;
            this.areaTreeList.Size = new System.Drawing.Size(227, 318);
            this.areaTreeList.TabIndex = 0;
            this.areaTreeList.UseCompatibleStateImageBehavior = false;
            this.areaTreeList.UseFilterIndicator = true;
            this.areaTreeList.UseFiltering = true;
            this.areaTreeList.View = System.Windows.Forms.View.Details;
            this.areaTreeList.VirtualMode = true;
            // 
            // olvDataItemName
            // 
            this.olvDataItemName.AspectName = "Name";
            this.olvDataItemName.CellPadding = null;
            this.olvDataItemName.FillsFreeSpace = true;
            this.olvDataItemName.IsEditable = false;
            this.olvDataItemName.Text = "区域列表";
            this.olvDataItemName.Width = 384;
            // 
            // panelEx1
            // 
            this.panelEx1.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle5.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowRightLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle5;
            this.panelEx1.Controls.Add(this.pictureBox1);
            this.panelEx1.Controls.Add(this.txtSearch);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Location = new System.Drawing.Point(20, 10);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(227, 30);
            this.panelEx1.TabIndex = 3;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::ExpertLib.Properties.Resources.search;
            this.pictureBox1.Location = new System.Drawing.Point(5, 5);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(20, 20);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            // 
            // txtSearch
            // 
            this.txtSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSearch.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSearch.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtSearch.Location = new System.Drawing.Point(27, 4);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(194, 23);
            this.txtSearch.TabIndex = 2;
            this.txtSearch.Watermark = "搜索...";
            this.txtSearch.WatermarkFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtSearch.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
            // 
            // panelExConfirm
            // 
            this.panelExConfirm.BackColor = System.Drawing.Color.Gray;
            tBorderRenderStyle6.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle6.LineWidth = 0.5F;
            tBorderRenderStyle6.ShowBottomLine = false;
            tBorderRenderStyle6.ShowLeftLine = false;
            tBorderRenderStyle6.ShowRightLine = false;
            this.panelExConfirm.BorderRenderStyle = tBorderRenderStyle6;
            this.panelExConfirm.Controls.Add(this.btnCancel);
            this.panelExConfirm.Controls.Add(this.btnOK);
            this.panelExConfirm.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelExConfirm.Location = new System.Drawing.Point(0, 358);
            this.panelExConfirm.Name = "panelExConfirm";
            this.panelExConfirm.Size = new System.Drawing.Size(551, 40);
            this.panelExConfirm.TabIndex = 1;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(149)))), ((int)(((byte)(141)))));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.Location = new System.Drawing.Point(449, 7);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 27);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(179)))), ((int)(((byte)(229)))));
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.Location = new System.Drawing.Point(352, 7);
            this.btnOK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 27);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.Location = new System.Drawing.Point(7, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(92, 17);
            this.label1.TabIndex = 88;
            this.label1.Text = "拟抽取专家地区";
            // 
            // FrmSelectMultiArea
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(553, 430);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panelExContext);
            this.ForeColor = System.Drawing.Color.White;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsOpenEffect = false;
            this.IsShowSkinSelectBtn = false;
            this.IsShowToolsBtn = false;
            this.Location = new System.Drawing.Point(0, 0);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSelectMultiArea";
            this.Radius = 1;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "";
            this.Shown += new System.EventHandler(this.FrmSelectProjectArea_Shown);
            this.panelExContext.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.IndustryCateGoryTreeRightList)).EndInit();
            this.panelEx3.ResumeLayout(false);
            this.panelExAreaTree.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.areaTreeList)).EndInit();
            this.panelEx1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panelExConfirm.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Comm.Controls.VCL.PanelEx panelExContext;
        private Comm.Controls.VCL.PanelEx panelExConfirm;
        private Comm.Controls.VCL.PanelEx panelExAreaTree;
        private ObjectListViewEx.TreeListView areaTreeList;
        private ObjectListViewEx.OLVColumn olvDataItemName;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label label1;
        private WatermarkTextBox txtSearch;
        private Comm.Controls.VCL.PanelEx panelEx1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button btn_right;
        private Comm.Controls.VCL.PanelEx panelEx2;
        private ObjectListViewEx.TreeListView IndustryCateGoryTreeRightList;
        private ObjectListViewEx.OLVColumn olvColumn2;
        private Comm.Controls.VCL.PanelEx panelEx3;
        private System.Windows.Forms.Label label2;
    }
}
