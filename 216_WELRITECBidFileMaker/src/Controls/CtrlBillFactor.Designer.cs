namespace WELRITEC.BidFileMaker.Controls {
    using Comm.Controls.VCL;
    using ObjectListViewEx;
    using System.ComponentModel;
    using System.Windows.Forms;

    partial class CtrlBillFactor {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new TBorderRenderStyle();
            this.tlvEvalFactor = new TreeListView();
            this.olvData = ((ObjectListViewEx.OLVColumn)(new ObjectListViewEx.OLVColumn()));
            this.olvAction = ((ObjectListViewEx.OLVColumn)(new ObjectListViewEx.OLVColumn()));
            this.pnlMemo = new PanelEx();
            this.lblFactorName = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.txtFactorRemark = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.tlvEvalFactor)).BeginInit();
            this.pnlMemo.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlvEvalFactor
            // 
            this.tlvEvalFactor.AllColumns.Add(this.olvData);
            this.tlvEvalFactor.AllColumns.Add(this.olvAction);
            this.tlvEvalFactor.AllowSelectNullItem = false;
            this.tlvEvalFactor.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tlvEvalFactor.CellEditTabChangesRows = true;
            this.tlvEvalFactor.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvData,
            this.olvAction});
            this.tlvEvalFactor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlvEvalFactor.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tlvEvalFactor.FullRowSelect = true;
            this.tlvEvalFactor.GridLineStyle.HasLeftLine = false;
            this.tlvEvalFactor.GridLineStyle.HasRightLine = false;
            this.tlvEvalFactor.GridLineStyle.HasTopLine = false;
            this.tlvEvalFactor.GridLineStyle.LineColor = System.Drawing.Color.Silver;
            this.tlvEvalFactor.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.tlvEvalFactor.HideSelection = false;
            this.tlvEvalFactor.Location = new System.Drawing.Point(0, 0);
            this.tlvEvalFactor.Margin = new System.Windows.Forms.Padding(0);
            this.tlvEvalFactor.Name = "tlvEvalFactor";
            this.tlvEvalFactor.OwnerDraw = true;
            this.tlvEvalFactor.RowHeight = 28;
            this.tlvEvalFactor.ShowGroups = false;
            this.tlvEvalFactor.ShowImagesOnSubItems = true;
            this.tlvEvalFactor.Size = new System.Drawing.Size(215, 315);
            this.tlvEvalFactor.TabIndex = 0;
            this.tlvEvalFactor.UseCompatibleStateImageBehavior = false;
            this.tlvEvalFactor.UseHotItem = true;
            this.tlvEvalFactor.View = System.Windows.Forms.View.Details;
            this.tlvEvalFactor.VirtualMode = true;
            this.tlvEvalFactor.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.tlv_CellClick);
            this.tlvEvalFactor.CellOver += new System.EventHandler<ObjectListViewEx.CellOverEventArgs>(this.tlv_CellOver);
            this.tlvEvalFactor.CellToolTipShowing += new System.EventHandler<ObjectListViewEx.ToolTipShowingEventArgs>(this.tlvEvalFactor_CellToolTipShowing);
            this.tlvEvalFactor.SelectedIndexChanged += new System.EventHandler(this.tlv_SelectedIndexChanged);
            this.tlvEvalFactor.MouseLeave += new System.EventHandler(this.tlv_MouseLeave);
            this.tlvEvalFactor.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tlv_MouseMove);
            // 
            // olvData
            // 
            this.olvData.AspectName = "NameWithScore";
            this.olvData.CellPadding = null;
            this.olvData.FillsFreeSpace = true;
            this.olvData.Width = 160;
            // 
            // olvAction
            // 
            this.olvAction.CellPadding = null;
            this.olvAction.Width = 45;
            // 
            // pnlMemo
            // 
            this.pnlMemo.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.Silver;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            this.pnlMemo.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlMemo.Controls.Add(this.lblFactorName);
            this.pnlMemo.Controls.Add(this.panel3);
            this.pnlMemo.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlMemo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlMemo.Location = new System.Drawing.Point(0, 315);
            this.pnlMemo.Name = "pnlMemo";
            this.pnlMemo.Size = new System.Drawing.Size(215, 88);
            this.pnlMemo.TabIndex = 6;
            // 
            // lblFactorName
            // 
            this.lblFactorName.AutoEllipsis = true;
            this.lblFactorName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblFactorName.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblFactorName.Location = new System.Drawing.Point(0, 0);
            this.lblFactorName.Name = "lblFactorName";
            this.lblFactorName.Size = new System.Drawing.Size(215, 21);
            this.lblFactorName.TabIndex = 0;
            this.lblFactorName.Text = "评审说明";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.txtFactorRemark);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 24);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(215, 64);
            this.panel3.TabIndex = 1;
            // 
            // txtFactorRemark
            // 
            this.txtFactorRemark.BackColor = System.Drawing.Color.White;
            this.txtFactorRemark.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtFactorRemark.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtFactorRemark.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtFactorRemark.Location = new System.Drawing.Point(0, 0);
            this.txtFactorRemark.Multiline = true;
            this.txtFactorRemark.Name = "txtFactorRemark";
            this.txtFactorRemark.ReadOnly = true;
            this.txtFactorRemark.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtFactorRemark.Size = new System.Drawing.Size(215, 64);
            this.txtFactorRemark.TabIndex = 2;
            // 
            // CtrlBillFactor
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tlvEvalFactor);
            this.Controls.Add(this.pnlMemo);
            this.Name = "CtrlBillFactor";
            this.Size = new System.Drawing.Size(215, 403);
            ((System.ComponentModel.ISupportInitialize)(this.tlvEvalFactor)).EndInit();
            this.pnlMemo.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private ObjectListViewEx.OLVColumn olvData;
        private ObjectListViewEx.OLVColumn olvAction;
        public ObjectListViewEx.TreeListView tlvEvalFactor;
        private Comm.Controls.VCL.PanelEx pnlMemo;
        private System.Windows.Forms.Label lblFactorName;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.TextBox txtFactorRemark;
    }
}
