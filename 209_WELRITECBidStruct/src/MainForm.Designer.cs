namespace WELRITEC.Bid.Struct
{
    partial class MainForm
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.MainsplitContainer = new System.Windows.Forms.SplitContainer();
            this.TLV = new ObjectListViewEx.TreeListView();
            this.QualificationPanel = new System.Windows.Forms.Panel();
            this.Qua_SC = new System.Windows.Forms.SplitContainer();
            this.QualificationTLV = new ObjectListViewEx.TreeListView();
            this.panelMain = new System.Windows.Forms.Panel();

            this.MainsplitContainer.Panel1.SuspendLayout();
            this.MainsplitContainer.Panel2.SuspendLayout();
            this.MainsplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TLV)).BeginInit();
            this.QualificationPanel.SuspendLayout();
            this.Qua_SC.Panel1.SuspendLayout();
            this.Qua_SC.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.QualificationTLV)).BeginInit();
            this.SuspendLayout();
            // 
            // MainsplitContainer
            // 
            this.MainsplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainsplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.MainsplitContainer.Location = new System.Drawing.Point(0, 0);
            this.MainsplitContainer.Name = "MainsplitContainer";
            // 
            // MainsplitContainer.Panel1
            // 
            this.MainsplitContainer.Panel1.Controls.Add(this.TLV);
            this.MainsplitContainer.Panel1MinSize = 200;
            // 
            // MainsplitContainer.Panel2
            // 
            this.MainsplitContainer.Panel2.Controls.Add(this.QualificationPanel);
            this.MainsplitContainer.Panel2.Controls.Add(this.panelMain);
            this.MainsplitContainer.Size = new System.Drawing.Size(1085, 714);
            this.MainsplitContainer.SplitterDistance = 260;
            this.MainsplitContainer.TabIndex = 0;
            // 
            // TLV
            // 
            this.TLV.AllowSelectNullItem = false;
            this.TLV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TLV.Location = new System.Drawing.Point(0, 0);
            this.TLV.Name = "TLV";
            this.TLV.OwnerDraw = true;
            this.TLV.ShowGroups = false;
            this.TLV.Size = new System.Drawing.Size(260, 714);
            this.TLV.TabIndex = 0;
            this.TLV.UseCompatibleStateImageBehavior = false;
            this.TLV.View = System.Windows.Forms.View.Details;
            this.TLV.VirtualMode = true;
            // 
            // QualificationPanel
            // 
            this.QualificationPanel.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.QualificationPanel.Controls.Add(this.Qua_SC);
            this.QualificationPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.QualificationPanel.Location = new System.Drawing.Point(0, 0);
            this.QualificationPanel.Name = "QualificationPanel";
            this.QualificationPanel.Size = new System.Drawing.Size(821, 714);
            this.QualificationPanel.TabIndex = 1;
            // 
            // Qua_SC
            // 
            this.Qua_SC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Qua_SC.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.Qua_SC.Location = new System.Drawing.Point(0, 0);
            this.Qua_SC.Name = "Qua_SC";
            // 
            // Qua_SC.Panel1
            // 
            this.Qua_SC.Panel1.Controls.Add(this.QualificationTLV);
            this.Qua_SC.Panel1MinSize = 80;
            this.Qua_SC.Size = new System.Drawing.Size(821, 714);
            this.Qua_SC.SplitterDistance = 175;
            this.Qua_SC.SplitterWidth = 1;
            this.Qua_SC.TabIndex = 0;
            // 
            // QualificationTLV
            // 
            this.QualificationTLV.AllowSelectNullItem = false;
            this.QualificationTLV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.QualificationTLV.Location = new System.Drawing.Point(0, 0);
            this.QualificationTLV.Name = "QualificationTLV";
            this.QualificationTLV.OwnerDraw = true;
            this.QualificationTLV.ShowGroups = false;
            this.QualificationTLV.Size = new System.Drawing.Size(175, 714);
            this.QualificationTLV.TabIndex = 1;
            this.QualificationTLV.UseCompatibleStateImageBehavior = false;
            this.QualificationTLV.View = System.Windows.Forms.View.Details;
            this.QualificationTLV.VirtualMode = true;
            // 
            // panelMain
            // 
            this.panelMain.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(821, 714);
            this.panelMain.TabIndex = 0;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1085, 714);
            this.Controls.Add(this.MainsplitContainer);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.Text = "示例工程公司";
            this.MainsplitContainer.Panel1.ResumeLayout(false);
            this.MainsplitContainer.Panel2.ResumeLayout(false);
            this.MainsplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TLV)).EndInit();
            this.QualificationPanel.ResumeLayout(false);
            this.Qua_SC.Panel1.ResumeLayout(false);
            this.Qua_SC.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.QualificationTLV)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.SplitContainer MainsplitContainer;
        private ObjectListViewEx.TreeListView TLV;
        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.Panel QualificationPanel;
        private System.Windows.Forms.SplitContainer Qua_SC;
        private ObjectListViewEx.TreeListView QualificationTLV;
    }
}
