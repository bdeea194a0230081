namespace WELRITEC.Bid.Struct.View
{
    partial class QuaZYJKFrm
    {
        private System.Windows.Forms.Panel QuaProvePanel;
        private System.Windows.Forms.Button Add;
        private ObjectListViewEx.ObjectListView objectListView1;
        private System.Windows.Forms.Label quaNamelb;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button Refre;
        private ObjectListViewEx.OLVColumn columnHeader1;
        private ObjectListViewEx.OLVColumn CertificateName;
        private ObjectListViewEx.OLVColumn CertificateNumber;
        private ObjectListViewEx.OLVColumn IssueAuthority;
        private ObjectListViewEx.OLVColumn IssueDate;
        private ObjectListViewEx.OLVColumn PeriodValidity;
        private System.Windows.Forms.Button dele;
        private ObjectListViewEx.HeaderFormatStyle headerFormatStyle1;
        private ObjectListViewEx.OLVColumn Operation;
        private System.Windows.Forms.FlowLayoutPanel FLP;
        private System.Windows.Forms.Panel panelEmp;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel FLPpanel;
        private Comm.Controls.VCL.PanelRound pnlSignUpSummary;
        private System.Windows.Forms.Label relelbl;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                QualificationView.QuaZYJKCard.UpStatus -= Upstatus;
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ObjectListViewEx.HeaderStateStyle headerStateStyle1 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle2 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle3 = new ObjectListViewEx.HeaderStateStyle();
            this.QuaProvePanel = new System.Windows.Forms.Panel();
            this.panelEmp = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.FLPpanel = new System.Windows.Forms.Panel();
            this.FLP = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlSignUpSummary = new Comm.Controls.VCL.PanelRound();
            this.relelbl = new System.Windows.Forms.Label();
            this.objectListView1 = new ObjectListViewEx.ObjectListView();
            this.columnHeader1 = new ObjectListViewEx.OLVColumn();
            this.CertificateName = new ObjectListViewEx.OLVColumn();
            this.CertificateNumber = new ObjectListViewEx.OLVColumn();
            this.IssueAuthority = new ObjectListViewEx.OLVColumn();
            this.IssueDate = new ObjectListViewEx.OLVColumn();
            this.PeriodValidity = new ObjectListViewEx.OLVColumn();
            this.Operation = new ObjectListViewEx.OLVColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.Refre = new System.Windows.Forms.Button();
            this.Add = new System.Windows.Forms.Button();
            this.dele = new System.Windows.Forms.Button();
            this.quaNamelb = new System.Windows.Forms.Label();
            this.headerFormatStyle1 = new ObjectListViewEx.HeaderFormatStyle();
            this.QuaProvePanel.SuspendLayout();
            this.panelEmp.SuspendLayout();
            this.FLPpanel.SuspendLayout();
            this.pnlSignUpSummary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objectListView1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // QuaProvePanel
            // 
            this.QuaProvePanel.Controls.Add(this.panelEmp);
            this.QuaProvePanel.Controls.Add(this.FLPpanel);
            this.QuaProvePanel.Controls.Add(this.objectListView1);
            this.QuaProvePanel.Controls.Add(this.panel1);
            this.QuaProvePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.QuaProvePanel.Location = new System.Drawing.Point(0, 0);
            this.QuaProvePanel.Name = "QuaProvePanel";
            this.QuaProvePanel.Size = new System.Drawing.Size(852, 604);
            this.QuaProvePanel.TabIndex = 1;
            // 
            // panelEmp
            // 
            this.panelEmp.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panelEmp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panelEmp.Controls.Add(this.label2);
            this.panelEmp.Location = new System.Drawing.Point(102, 221);
            this.panelEmp.Name = "panelEmp";
            this.panelEmp.Size = new System.Drawing.Size(620, 164);
            this.panelEmp.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Font = new System.Drawing.Font("Microsoft YaHei", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label2.Image = global::WELRITEC.Bid.Struct.Properties.Resources.QualiEmpy;
            this.label2.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(620, 164);
            this.label2.TabIndex = 0;
            this.label2.Text = "暂无数据";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // FLPpanel
            // 
            this.FLPpanel.BackColor = System.Drawing.SystemColors.Control;
            this.FLPpanel.Controls.Add(this.FLP);
            this.FLPpanel.Controls.Add(this.pnlSignUpSummary);
            this.FLPpanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FLPpanel.Location = new System.Drawing.Point(0, 35);
            this.FLPpanel.Name = "FLPpanel";
            this.FLPpanel.Size = new System.Drawing.Size(852, 569);
            this.FLPpanel.TabIndex = 0;
            // 
            // FLP
            // 
            this.FLP.AutoScroll = true;
            this.FLP.BackColor = System.Drawing.Color.WhiteSmoke;
            this.FLP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FLP.Location = new System.Drawing.Point(0, 25);
            this.FLP.Margin = new System.Windows.Forms.Padding(0);
            this.FLP.Name = "FLP";
            this.FLP.Padding = new System.Windows.Forms.Padding(11);
            this.FLP.Size = new System.Drawing.Size(852, 544);
            this.FLP.TabIndex = 6;
            // 
            // pnlSignUpSummary
            // 
            this.pnlSignUpSummary.BackColor = System.Drawing.Color.Transparent;
            this.pnlSignUpSummary.BorderColor = System.Drawing.Color.Gold;
            this.pnlSignUpSummary.BorderLineWidth = 1;
            this.pnlSignUpSummary.Controls.Add(this.relelbl);
            this.pnlSignUpSummary.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSignUpSummary.Location = new System.Drawing.Point(0, 0);
            this.pnlSignUpSummary.Name = "pnlSignUpSummary";
            this.pnlSignUpSummary.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.pnlSignUpSummary.RoundBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(225)))));
            this.pnlSignUpSummary.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.All;
            this.pnlSignUpSummary.RoundPadding = new System.Windows.Forms.Padding(1, 0, 2, 0);
            this.pnlSignUpSummary.Size = new System.Drawing.Size(852, 25);
            this.pnlSignUpSummary.TabIndex = 121;
            // 
            // relelbl
            // 
            this.relelbl.AutoEllipsis = true;
            this.relelbl.BackColor = System.Drawing.Color.Transparent;
            this.relelbl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.relelbl.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.relelbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(152)))), ((int)(((byte)(83)))));
            this.relelbl.Location = new System.Drawing.Point(6, 0);
            this.relelbl.Name = "relelbl";
            this.relelbl.Size = new System.Drawing.Size(846, 25);
            this.relelbl.TabIndex = 120;
            // 
            // objectListView1
            // 
            this.objectListView1.AllowSelectNullItem = false;
            this.objectListView1.AlternateRowBackColor = System.Drawing.Color.WhiteSmoke;
            this.objectListView1.BackColor = System.Drawing.SystemColors.Window;
            this.objectListView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.objectListView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.CertificateName,
            this.CertificateNumber,
            this.IssueAuthority,
            this.IssueDate,
            this.PeriodValidity,
            this.Operation});
            this.objectListView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.objectListView1.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.objectListView1.FullRowSelect = true;
            this.objectListView1.GridLineStyle.HasBottomLine = false;
            this.objectListView1.GridLineStyle.HasLeftLine = false;
            this.objectListView1.GridLineStyle.HasRightLine = false;
            this.objectListView1.GridLineStyle.HasTopLine = false;
            this.objectListView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.objectListView1.HeaderUsesThemes = false;
            this.objectListView1.Location = new System.Drawing.Point(0, 35);
            this.objectListView1.Name = "objectListView1";
            this.objectListView1.OwnerDraw = true;
            this.objectListView1.RowHeight = 25;
            this.objectListView1.ShowGroups = false;
            this.objectListView1.Size = new System.Drawing.Size(852, 569);
            this.objectListView1.TabIndex = 1;
            this.objectListView1.UseAlternatingBackColors = true;
            this.objectListView1.UseCompatibleStateImageBehavior = false;
            this.objectListView1.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.CellPadding = null;
            this.columnHeader1.MaximumWidth = 0;
            this.columnHeader1.MinimumWidth = 0;
            this.columnHeader1.Width = 0;
            // 
            // CertificateName
            // 
            this.CertificateName.AspectName = "CertificateName";
            this.CertificateName.CellPadding = null;
            this.CertificateName.FillsFreeSpace = true;
            this.CertificateName.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.CertificateName.Text = "证书名称";
            this.CertificateName.Width = 200;
            // 
            // CertificateNumber
            // 
            this.CertificateNumber.AspectName = "CertificateNumber";
            this.CertificateNumber.CellPadding = null;
            this.CertificateNumber.Text = "证书编号";
            this.CertificateNumber.Width = 250;
            // 
            // IssueAuthority
            // 
            this.IssueAuthority.AspectName = "IssueAuthority";
            this.IssueAuthority.CellPadding = null;
            this.IssueAuthority.Text = "发证单位";
            this.IssueAuthority.Width = 300;
            // 
            // IssueDate
            // 
            this.IssueDate.AspectName = "IssueDateOfDateTime";
            this.IssueDate.AspectToStringFormat = "yyyy-MM-dd";
            this.IssueDate.CellPadding = null;
            this.IssueDate.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.IssueDate.Text = "发证日期";
            this.IssueDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.IssueDate.Width = 100;
            // 
            // PeriodValidity
            // 
            this.PeriodValidity.AspectName = "PeriodValidityOfDateTime";
            this.PeriodValidity.AspectToStringFormat = "yyyy-MM-dd";
            this.PeriodValidity.CellPadding = null;
            this.PeriodValidity.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.PeriodValidity.Text = "有效期至";
            this.PeriodValidity.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.PeriodValidity.Width = 100;
            // 
            // Operation
            // 
            this.Operation.AspectName = "";
            this.Operation.CellPadding = null;
            this.Operation.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Operation.Sortable = false;
            this.Operation.Text = "操作";
            this.Operation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Operation.Width = 80;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(228)))), ((int)(((byte)(249)))));
            this.panel1.Controls.Add(this.Refre);
            this.panel1.Controls.Add(this.Add);
            this.panel1.Controls.Add(this.dele);
            this.panel1.Controls.Add(this.quaNamelb);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(852, 35);
            this.panel1.TabIndex = 3;
            // 
            // Refre
            // 
            this.Refre.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Refre.Dock = System.Windows.Forms.DockStyle.Right;
            this.Refre.FlatAppearance.BorderSize = 0;
            this.Refre.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Refre.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Refre.ForeColor = System.Drawing.Color.Black;
            this.Refre.Image = global::WELRITEC.Bid.Struct.Properties.Resources.企业资质_Refrence;
            this.Refre.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Refre.Location = new System.Drawing.Point(687, 0);
            this.Refre.Name = "Refre";
            this.Refre.Size = new System.Drawing.Size(55, 35);
            this.Refre.TabIndex = 3;
            this.Refre.Text = "引用";
            this.Refre.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Refre.UseVisualStyleBackColor = true;
            this.Refre.Click += new System.EventHandler(this.Refre_Click);
            // 
            // Add
            // 
            this.Add.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Add.Dock = System.Windows.Forms.DockStyle.Right;
            this.Add.FlatAppearance.BorderSize = 0;
            this.Add.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Add.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Add.ForeColor = System.Drawing.Color.Black;
            this.Add.Image = global::WELRITEC.Bid.Struct.Properties.Resources.企业资质_add;
            this.Add.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Add.Location = new System.Drawing.Point(742, 0);
            this.Add.Name = "Add";
            this.Add.Size = new System.Drawing.Size(55, 35);
            this.Add.TabIndex = 2;
            this.Add.Text = "添加";
            this.Add.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Add.UseVisualStyleBackColor = true;
            this.Add.Click += new System.EventHandler(this.Add_Click);
            // 
            // dele
            // 
            this.dele.Cursor = System.Windows.Forms.Cursors.Hand;
            this.dele.Dock = System.Windows.Forms.DockStyle.Right;
            this.dele.FlatAppearance.BorderSize = 0;
            this.dele.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.dele.ForeColor = System.Drawing.Color.Black;
            this.dele.Image = global::WELRITEC.Bid.Struct.Properties.Resources.企业资质_dele;
            this.dele.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dele.Location = new System.Drawing.Point(797, 0);
            this.dele.Name = "dele";
            this.dele.Size = new System.Drawing.Size(55, 35);
            this.dele.TabIndex = 5;
            this.dele.Text = "删除";
            this.dele.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.dele.UseVisualStyleBackColor = true;
            this.dele.Visible = false;
            this.dele.Click += new System.EventHandler(this.dele_Click);
            // 
            // quaNamelb
            // 
            this.quaNamelb.Dock = System.Windows.Forms.DockStyle.Left;
            this.quaNamelb.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.quaNamelb.Image = global::WELRITEC.Bid.Struct.Properties.Resources.企业资质_title;
            this.quaNamelb.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.quaNamelb.Location = new System.Drawing.Point(0, 0);
            this.quaNamelb.Name = "quaNamelb";
            this.quaNamelb.Padding = new System.Windows.Forms.Padding(5);
            this.quaNamelb.Size = new System.Drawing.Size(159, 35);
            this.quaNamelb.TabIndex = 0;
            this.quaNamelb.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // headerFormatStyle1
            // 
            this.headerFormatStyle1.Hot = headerStateStyle1;
            this.headerFormatStyle1.Normal = headerStateStyle2;
            this.headerFormatStyle1.Pressed = headerStateStyle3;
            // 
            // QuaZYJKFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(852, 604);
            this.Controls.Add(this.QuaProvePanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "QuaZYJKFrm";
            this.QuaProvePanel.ResumeLayout(false);
            this.panelEmp.ResumeLayout(false);
            this.FLPpanel.ResumeLayout(false);
            this.pnlSignUpSummary.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objectListView1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
