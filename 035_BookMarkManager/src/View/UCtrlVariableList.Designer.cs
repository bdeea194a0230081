namespace BookMarkManager.View
{
    partial class UCtrlVariableList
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
            this.pnlBlankBKList = new System.Windows.Forms.Panel();
            this.olvBlankList = new ObjectListViewEx.FastObjectListView();
            this.pnlTableBKList = new System.Windows.Forms.Panel();
            this.olvTableList = new ObjectListViewEx.FastObjectListView();
            this.pnlSel = new System.Windows.Forms.Panel();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnBlankBK = new System.Windows.Forms.Button();
            this.btnSystem = new System.Windows.Forms.Button();
            this.btnTableList = new System.Windows.Forms.Button();
            this.pnlSystemBKList = new System.Windows.Forms.Panel();
            this.olvSystemList = new ObjectListViewEx.TreeListView();
            this.frBiddingFileTreeOperator = new ObjectListViewEx.FlagRendererEx();
            this.pnlBlankBKList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvBlankList)).BeginInit();
            this.pnlTableBKList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvTableList)).BeginInit();
            this.pnlSel.SuspendLayout();
            this.pnlSystemBKList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvSystemList)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlBlankBKList
            // 
            this.pnlBlankBKList.Controls.Add(this.olvBlankList);
            this.pnlBlankBKList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBlankBKList.Location = new System.Drawing.Point(0, 45);
            this.pnlBlankBKList.Name = "pnlBlankBKList";
            this.pnlBlankBKList.Size = new System.Drawing.Size(310, 530);
            this.pnlBlankBKList.TabIndex = 0;
            // 
            // olvBlankList
            // 
            this.olvBlankList.AllowSelectNullItem = false;
            this.olvBlankList.CellEditUseWholeCell = false;
            this.olvBlankList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvBlankList.HideSelection = false;
            this.olvBlankList.Location = new System.Drawing.Point(0, 0);
            this.olvBlankList.Name = "olvBlankList";
            this.olvBlankList.SelectedForeColor = System.Drawing.Color.White;
            this.olvBlankList.ShowGroups = false;
            this.olvBlankList.Size = new System.Drawing.Size(310, 530);
            this.olvBlankList.TabIndex = 39;
            this.olvBlankList.UseCompatibleStateImageBehavior = false;
            this.olvBlankList.View = System.Windows.Forms.View.Details;
            this.olvBlankList.VirtualMode = true;
            this.olvBlankList.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.olvBlankList_CellClick);
            // 
            // pnlTableBKList
            // 
            this.pnlTableBKList.Controls.Add(this.olvTableList);
            this.pnlTableBKList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTableBKList.Location = new System.Drawing.Point(0, 45);
            this.pnlTableBKList.Name = "pnlTableBKList";
            this.pnlTableBKList.Size = new System.Drawing.Size(310, 530);
            this.pnlTableBKList.TabIndex = 1;
            // 
            // olvTableList
            // 
            this.olvTableList.AllowSelectNullItem = false;
            this.olvTableList.CellEditUseWholeCell = false;
            this.olvTableList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvTableList.FullRowSelect = true;
            this.olvTableList.HideSelection = false;
            this.olvTableList.Location = new System.Drawing.Point(0, 0);
            this.olvTableList.Name = "olvTableList";
            this.olvTableList.SelectedForeColor = System.Drawing.Color.White;
            this.olvTableList.ShowGroups = false;
            this.olvTableList.Size = new System.Drawing.Size(310, 530);
            this.olvTableList.TabIndex = 39;
            this.olvTableList.UseCompatibleStateImageBehavior = false;
            this.olvTableList.View = System.Windows.Forms.View.Details;
            this.olvTableList.VirtualMode = true;
            this.olvTableList.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.olvTableList_CellClick);
            // 
            // pnlSel
            // 
            this.pnlSel.BackColor = System.Drawing.Color.White;
            this.pnlSel.Controls.Add(this.btnRefresh);
            this.pnlSel.Controls.Add(this.btnBlankBK);
            this.pnlSel.Controls.Add(this.btnSystem);
            this.pnlSel.Controls.Add(this.btnTableList);
            this.pnlSel.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSel.Location = new System.Drawing.Point(0, 0);
            this.pnlSel.Name = "pnlSel";
            this.pnlSel.Size = new System.Drawing.Size(310, 45);
            this.pnlSel.TabIndex = 2;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnRefresh.BackColor = System.Drawing.Color.Transparent;
            this.btnRefresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRefresh.FlatAppearance.BorderSize = 0;
            this.btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefresh.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnRefresh.ForeColor = System.Drawing.Color.ForestGreen;
            this.btnRefresh.Image = global::BookMarkManager.Properties.Resources.刷新;
            this.btnRefresh.Location = new System.Drawing.Point(271, 12);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(36, 32);
            this.btnRefresh.TabIndex = 13;
            this.btnRefresh.UseVisualStyleBackColor = false;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnBlankBK
            // 
            this.btnBlankBK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnBlankBK.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnBlankBK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBlankBK.FlatAppearance.BorderSize = 0;
            this.btnBlankBK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBlankBK.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnBlankBK.ForeColor = System.Drawing.Color.DimGray;
            this.btnBlankBK.Location = new System.Drawing.Point(176, 14);
            this.btnBlankBK.Name = "btnBlankBK";
            this.btnBlankBK.Size = new System.Drawing.Size(82, 30);
            this.btnBlankBK.TabIndex = 15;
            this.btnBlankBK.Text = "填空变量";
            this.btnBlankBK.UseVisualStyleBackColor = false;
            this.btnBlankBK.Click += new System.EventHandler(this.btnBlankBK_Click);
            // 
            // btnSystem
            // 
            this.btnSystem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSystem.BackColor = System.Drawing.Color.FromArgb(16, 113, 223);
            this.btnSystem.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSystem.FlatAppearance.BorderSize = 0;
            this.btnSystem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSystem.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnSystem.ForeColor = System.Drawing.Color.White;
            this.btnSystem.Location = new System.Drawing.Point(0, 14);
            this.btnSystem.Name = "btnSystem";
            this.btnSystem.Size = new System.Drawing.Size(82, 30);
            this.btnSystem.TabIndex = 14;
            this.btnSystem.Text = "系统变量";
            this.btnSystem.UseVisualStyleBackColor = false;
            this.btnSystem.Click += new System.EventHandler(this.btnlocal_Click);
            // 
            // btnTableList
            // 
            this.btnTableList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnTableList.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnTableList.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTableList.FlatAppearance.BorderSize = 0;
            this.btnTableList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTableList.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnTableList.ForeColor = System.Drawing.Color.DimGray;
            this.btnTableList.Location = new System.Drawing.Point(88, 14);
            this.btnTableList.Name = "btnTableList";
            this.btnTableList.Size = new System.Drawing.Size(82, 30);
            this.btnTableList.TabIndex = 13;
            this.btnTableList.Text = "表格变量";
            this.btnTableList.UseVisualStyleBackColor = false;
            this.btnTableList.Click += new System.EventHandler(this.btnTableList_Click);
            // 
            // pnlSystemBKList
            // 
            this.pnlSystemBKList.Controls.Add(this.olvSystemList);
            this.pnlSystemBKList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSystemBKList.Location = new System.Drawing.Point(0, 45);
            this.pnlSystemBKList.Name = "pnlSystemBKList";
            this.pnlSystemBKList.Size = new System.Drawing.Size(310, 530);
            this.pnlSystemBKList.TabIndex = 3;
            // 
            // olvSystemList
            // 
            this.olvSystemList.AllowSelectNullItem = false;
            this.olvSystemList.CellEditUseWholeCell = false;
            this.olvSystemList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvSystemList.HideSelection = false;
            this.olvSystemList.Location = new System.Drawing.Point(0, 0);
            this.olvSystemList.Name = "olvSystemList";
            this.olvSystemList.SelectedForeColor = System.Drawing.Color.White;
            this.olvSystemList.ShowGroups = false;
            this.olvSystemList.Size = new System.Drawing.Size(310, 530);
            this.olvSystemList.TabIndex = 39;
            this.olvSystemList.UseCompatibleStateImageBehavior = false;
            this.olvSystemList.View = System.Windows.Forms.View.Details;
            this.olvSystemList.VirtualMode = true;
            this.olvSystemList.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.olvSystemList_CellClick);
            // 
            // frBiddingFileTreeOperator
            // 
            this.frBiddingFileTreeOperator.Offset = new System.Drawing.Size(3, 0);
            // 
            // UCtrlVariableList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlSystemBKList);
            this.Controls.Add(this.pnlTableBKList);
            this.Controls.Add(this.pnlBlankBKList);
            this.Controls.Add(this.pnlSel);
            this.MinimumSize = new System.Drawing.Size(310, 0);
            this.Name = "UCtrlVariableList";
            this.Size = new System.Drawing.Size(310, 575);
            this.pnlBlankBKList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.olvBlankList)).EndInit();
            this.pnlTableBKList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.olvTableList)).EndInit();
            this.pnlSel.ResumeLayout(false);
            this.pnlSystemBKList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.olvSystemList)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel pnlBlankBKList;
        private ObjectListViewEx.FastObjectListView olvBlankList;
        private System.Windows.Forms.Panel pnlTableBKList;
        private ObjectListViewEx.FastObjectListView olvTableList;
        private System.Windows.Forms.Panel pnlSel;
        public System.Windows.Forms.Button btnSystem;
        public System.Windows.Forms.Button btnTableList;
        public System.Windows.Forms.Button btnBlankBK;
        private System.Windows.Forms.Panel pnlSystemBKList;
        private ObjectListViewEx.TreeListView olvSystemList;
        private ObjectListViewEx.FlagRendererEx frBiddingFileTreeOperator;
        public System.Windows.Forms.Button btnRefresh;
    }
}
