namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.BiddingFile
{
    partial class FrmObtainDetail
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
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle6 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle7 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle8 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle9 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle10 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle11 = new Comm.Controls.VCL.TBorderRenderStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle1 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle2 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle3 = new ObjectListViewEx.HeaderStateStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle12 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle13 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle14 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle15 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle16 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle17 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle18 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle19 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle20 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle21 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle22 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle23 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle24 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle25 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle26 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle27 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle28 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle29 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle30 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle31 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle32 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle33 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle34 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle35 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle36 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle37 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle38 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle39 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle40 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle41 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle42 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle43 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle44 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle45 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle46 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle47 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle48 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle49 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle50 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle51 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle52 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle53 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle54 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle55 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmObtainDetail));
            this.pnlBasicInfo = new Comm.Controls.VCL.PanelEx();
            this.panelEx69 = new Comm.Controls.VCL.PanelEx();
            this.panelEx13 = new Comm.Controls.VCL.PanelEx();
            this.lblTotal = new System.Windows.Forms.Label();
            this.pnlTitle16 = new Comm.Controls.VCL.PanelEx();
            this.label44 = new System.Windows.Forms.Label();
            this.panelEx64 = new Comm.Controls.VCL.PanelEx();
            this.pnlContent10 = new Comm.Controls.VCL.PanelEx();
            this.lblPayMethod = new System.Windows.Forms.Label();
            this.pnlTitle15 = new Comm.Controls.VCL.PanelEx();
            this.label39 = new System.Windows.Forms.Label();
            this.pnlContent9 = new Comm.Controls.VCL.PanelEx();
            this.lblIsPost = new System.Windows.Forms.Label();
            this.pnlTitle14 = new Comm.Controls.VCL.PanelEx();
            this.label41 = new System.Windows.Forms.Label();
            this.panelEx58 = new Comm.Controls.VCL.PanelEx();
            this.label35 = new System.Windows.Forms.Label();
            this.pnlOrderDetailContainer = new Comm.Controls.VCL.PanelEx();
            this.olvOrderDetail = new ObjectListViewEx.ObjectListView();
            this.headerFormatStyle = new ObjectListViewEx.HeaderFormatStyle();
            this.panelEx55 = new Comm.Controls.VCL.PanelEx();
            this.label34 = new System.Windows.Forms.Label();
            this.panelEx4 = new Comm.Controls.VCL.PanelEx();
            this.panelEx49 = new Comm.Controls.VCL.PanelEx();
            this.panelEx12 = new Comm.Controls.VCL.PanelEx();
            this.lblInvoiceAddr = new System.Windows.Forms.Label();
            this.pnlTitle13 = new Comm.Controls.VCL.PanelEx();
            this.label32 = new System.Windows.Forms.Label();
            this.panelEx44 = new Comm.Controls.VCL.PanelEx();
            this.pnlContent8 = new Comm.Controls.VCL.PanelEx();
            this.lblBank = new System.Windows.Forms.Label();
            this.pnlTitle12 = new Comm.Controls.VCL.PanelEx();
            this.label26 = new System.Windows.Forms.Label();
            this.pnlContent7 = new Comm.Controls.VCL.PanelEx();
            this.lblTaxNo = new System.Windows.Forms.Label();
            this.pnlTitle11 = new Comm.Controls.VCL.PanelEx();
            this.label28 = new System.Windows.Forms.Label();
            this.panelEx39 = new Comm.Controls.VCL.PanelEx();
            this.pnlContent6 = new Comm.Controls.VCL.PanelEx();
            this.lblInvoiceTitle = new System.Windows.Forms.Label();
            this.pnlTitle10 = new Comm.Controls.VCL.PanelEx();
            this.label22 = new System.Windows.Forms.Label();
            this.pnlContent5 = new Comm.Controls.VCL.PanelEx();
            this.lblInvoiceType = new System.Windows.Forms.Label();
            this.pnlTitle9 = new Comm.Controls.VCL.PanelEx();
            this.label24 = new System.Windows.Forms.Label();
            this.panelEx37 = new Comm.Controls.VCL.PanelEx();
            this.label20 = new System.Windows.Forms.Label();
            this.panelEx3 = new Comm.Controls.VCL.PanelEx();
            this.panelEx32 = new Comm.Controls.VCL.PanelEx();
            this.panelEx11 = new Comm.Controls.VCL.PanelEx();
            this.lblPostLinkerAddress = new System.Windows.Forms.Label();
            this.pnlTitle8 = new Comm.Controls.VCL.PanelEx();
            this.label19 = new System.Windows.Forms.Label();
            this.panelEx9 = new Comm.Controls.VCL.PanelEx();
            this.pnlContent4 = new Comm.Controls.VCL.PanelEx();
            this.lblPostLinkerTel = new System.Windows.Forms.Label();
            this.pnlTitle7 = new Comm.Controls.VCL.PanelEx();
            this.label11 = new System.Windows.Forms.Label();
            this.pnlContent3 = new Comm.Controls.VCL.PanelEx();
            this.lblPostLinker = new System.Windows.Forms.Label();
            this.pnlTitle6 = new Comm.Controls.VCL.PanelEx();
            this.label15 = new System.Windows.Forms.Label();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.panelEx8 = new Comm.Controls.VCL.PanelEx();
            this.lblAddresseeUnit = new System.Windows.Forms.Label();
            this.pnlTitle5 = new Comm.Controls.VCL.PanelEx();
            this.label5 = new System.Windows.Forms.Label();
            this.panelEx79 = new Comm.Controls.VCL.PanelEx();
            this.label43 = new System.Windows.Forms.Label();
            this.panelEx50 = new Comm.Controls.VCL.PanelEx();
            this.panelEx27 = new Comm.Controls.VCL.PanelEx();
            this.panelEx6 = new Comm.Controls.VCL.PanelEx();
            this.lblLinkerEmail = new System.Windows.Forms.Label();
            this.pnlTitle4 = new Comm.Controls.VCL.PanelEx();
            this.label14 = new System.Windows.Forms.Label();
            this.panelEx17 = new Comm.Controls.VCL.PanelEx();
            this.pnlContent2 = new Comm.Controls.VCL.PanelEx();
            this.lblLinkerTel = new System.Windows.Forms.Label();
            this.pnlTitle3 = new Comm.Controls.VCL.PanelEx();
            this.label7 = new System.Windows.Forms.Label();
            this.pnlContent1 = new Comm.Controls.VCL.PanelEx();
            this.lblLinkerName = new System.Windows.Forms.Label();
            this.pnlTitle2 = new Comm.Controls.VCL.PanelEx();
            this.label10 = new System.Windows.Forms.Label();
            this.panelEx10 = new Comm.Controls.VCL.PanelEx();
            this.label8 = new System.Windows.Forms.Label();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.panelEx33 = new Comm.Controls.VCL.PanelEx();
            this.panelEx7 = new Comm.Controls.VCL.PanelEx();
            this.lblSuppolierName = new System.Windows.Forms.Label();
            this.pnlTitle1 = new Comm.Controls.VCL.PanelEx();
            this.label16 = new System.Windows.Forms.Label();
            this.panelEx5 = new Comm.Controls.VCL.PanelEx();
            this.picLoading = new System.Windows.Forms.PictureBox();
            this.btnBack = new WELRITEC.ProjectManage.UserControls.CtrlRoundLabel();
            this.pnlBasicInfo.SuspendLayout();
            this.panelEx69.SuspendLayout();
            this.panelEx13.SuspendLayout();
            this.pnlTitle16.SuspendLayout();
            this.panelEx64.SuspendLayout();
            this.pnlContent10.SuspendLayout();
            this.pnlTitle15.SuspendLayout();
            this.pnlContent9.SuspendLayout();
            this.pnlTitle14.SuspendLayout();
            this.panelEx58.SuspendLayout();
            this.pnlOrderDetailContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvOrderDetail)).BeginInit();
            this.panelEx55.SuspendLayout();
            this.panelEx49.SuspendLayout();
            this.panelEx12.SuspendLayout();
            this.pnlTitle13.SuspendLayout();
            this.panelEx44.SuspendLayout();
            this.pnlContent8.SuspendLayout();
            this.pnlTitle12.SuspendLayout();
            this.pnlContent7.SuspendLayout();
            this.pnlTitle11.SuspendLayout();
            this.panelEx39.SuspendLayout();
            this.pnlContent6.SuspendLayout();
            this.pnlTitle10.SuspendLayout();
            this.pnlContent5.SuspendLayout();
            this.pnlTitle9.SuspendLayout();
            this.panelEx37.SuspendLayout();
            this.panelEx32.SuspendLayout();
            this.panelEx11.SuspendLayout();
            this.pnlTitle8.SuspendLayout();
            this.panelEx9.SuspendLayout();
            this.pnlContent4.SuspendLayout();
            this.pnlTitle7.SuspendLayout();
            this.pnlContent3.SuspendLayout();
            this.pnlTitle6.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.panelEx8.SuspendLayout();
            this.pnlTitle5.SuspendLayout();
            this.panelEx79.SuspendLayout();
            this.panelEx27.SuspendLayout();
            this.panelEx6.SuspendLayout();
            this.pnlTitle4.SuspendLayout();
            this.panelEx17.SuspendLayout();
            this.pnlContent2.SuspendLayout();
            this.pnlTitle3.SuspendLayout();
            this.pnlContent1.SuspendLayout();
            this.pnlTitle2.SuspendLayout();
            this.panelEx10.SuspendLayout();
            this.panelEx33.SuspendLayout();
            this.panelEx7.SuspendLayout();
            this.pnlTitle1.SuspendLayout();
            this.panelEx5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlBasicInfo
            // 
            this.pnlBasicInfo.AutoScroll = true;
            this.pnlBasicInfo.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlBasicInfo.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlBasicInfo.Controls.Add(this.panelEx69);
            this.pnlBasicInfo.Controls.Add(this.panelEx64);
            this.pnlBasicInfo.Controls.Add(this.panelEx58);
            this.pnlBasicInfo.Controls.Add(this.pnlOrderDetailContainer);
            this.pnlBasicInfo.Controls.Add(this.panelEx55);
            this.pnlBasicInfo.Controls.Add(this.panelEx4);
            this.pnlBasicInfo.Controls.Add(this.panelEx49);
            this.pnlBasicInfo.Controls.Add(this.panelEx44);
            this.pnlBasicInfo.Controls.Add(this.panelEx39);
            this.pnlBasicInfo.Controls.Add(this.panelEx37);
            this.pnlBasicInfo.Controls.Add(this.panelEx3);
            this.pnlBasicInfo.Controls.Add(this.panelEx32);
            this.pnlBasicInfo.Controls.Add(this.panelEx9);
            this.pnlBasicInfo.Controls.Add(this.panelEx2);
            this.pnlBasicInfo.Controls.Add(this.panelEx79);
            this.pnlBasicInfo.Controls.Add(this.panelEx50);
            this.pnlBasicInfo.Controls.Add(this.panelEx27);
            this.pnlBasicInfo.Controls.Add(this.panelEx17);
            this.pnlBasicInfo.Controls.Add(this.panelEx10);
            this.pnlBasicInfo.Controls.Add(this.panelEx1);
            this.pnlBasicInfo.Controls.Add(this.panelEx33);
            this.pnlBasicInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBasicInfo.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.pnlBasicInfo.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.pnlBasicInfo.Location = new System.Drawing.Point(0, 0);
            this.pnlBasicInfo.Margin = new System.Windows.Forms.Padding(0);
            this.pnlBasicInfo.Name = "pnlBasicInfo";
            this.pnlBasicInfo.Size = new System.Drawing.Size(799, 704);
            this.pnlBasicInfo.TabIndex = 102;
            // 
            // panelEx69
            // 
            tBorderRenderStyle2.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            this.panelEx69.BorderRenderStyle = tBorderRenderStyle2;
            this.panelEx69.Controls.Add(this.panelEx13);
            this.panelEx69.Controls.Add(this.pnlTitle16);
            this.panelEx69.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx69.Location = new System.Drawing.Point(0, 590);
            this.panelEx69.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx69.Name = "panelEx69";
            this.panelEx69.Padding = new System.Windows.Forms.Padding(1);
            this.panelEx69.Size = new System.Drawing.Size(799, 32);
            this.panelEx69.TabIndex = 84;
            // 
            // panelEx13
            // 
            tBorderRenderStyle3.LineColor = System.Drawing.Color.Gainsboro;
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.panelEx13.BorderRenderStyle = tBorderRenderStyle3;
            this.panelEx13.Controls.Add(this.lblTotal);
            this.panelEx13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx13.Location = new System.Drawing.Point(136, 1);
            this.panelEx13.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx13.Name = "panelEx13";
            this.panelEx13.Size = new System.Drawing.Size(662, 30);
            this.panelEx13.TabIndex = 58;
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = true;
            this.lblTotal.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblTotal.Location = new System.Drawing.Point(9, 6);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(12, 17);
            this.lblTotal.TabIndex = 47;
            this.lblTotal.Text = " ";
            // 
            // pnlTitle16
            // 
            this.pnlTitle16.BackColor = System.Drawing.Color.FromArgb(240, 243, 248);
            tBorderRenderStyle4.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowBottomLine = false;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.pnlTitle16.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlTitle16.Controls.Add(this.label44);
            this.pnlTitle16.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlTitle16.Location = new System.Drawing.Point(1, 1);
            this.pnlTitle16.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTitle16.Name = "pnlTitle16";
            this.pnlTitle16.Size = new System.Drawing.Size(135, 30);
            this.pnlTitle16.TabIndex = 45;
            // 
            // label44
            // 
            this.label44.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label44.AutoSize = true;
            this.label44.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label44.Location = new System.Drawing.Point(19, 6);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(92, 17);
            this.label44.TabIndex = 0;
            this.label44.Text = "实付合计（元）";
            // 
            // panelEx64
            // 
            tBorderRenderStyle5.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowBottomLine = false;
            this.panelEx64.BorderRenderStyle = tBorderRenderStyle5;
            this.panelEx64.Controls.Add(this.pnlContent10);
            this.panelEx64.Controls.Add(this.pnlTitle15);
            this.panelEx64.Controls.Add(this.pnlContent9);
            this.panelEx64.Controls.Add(this.pnlTitle14);
            this.panelEx64.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx64.Location = new System.Drawing.Point(0, 558);
            this.panelEx64.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx64.Name = "panelEx64";
            this.panelEx64.Padding = new System.Windows.Forms.Padding(1);
            this.panelEx64.Size = new System.Drawing.Size(799, 32);
            this.panelEx64.TabIndex = 83;
            // 
            // pnlContent10
            // 
            tBorderRenderStyle6.LineColor = System.Drawing.Color.Gainsboro;
            tBorderRenderStyle6.LineWidth = 1F;
            tBorderRenderStyle6.ShowBottomLine = false;
            tBorderRenderStyle6.ShowLeftLine = false;
            tBorderRenderStyle6.ShowRightLine = false;
            tBorderRenderStyle6.ShowTopLine = false;
            this.pnlContent10.BorderRenderStyle = tBorderRenderStyle6;
            this.pnlContent10.Controls.Add(this.lblPayMethod);
            this.pnlContent10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent10.Location = new System.Drawing.Point(535, 1);
            this.pnlContent10.Margin = new System.Windows.Forms.Padding(0);
            this.pnlContent10.Name = "pnlContent10";
            this.pnlContent10.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlContent10.Size = new System.Drawing.Size(263, 30);
            this.pnlContent10.TabIndex = 54;
            // 
            // lblPayMethod
            // 
            this.lblPayMethod.AutoSize = true;
            this.lblPayMethod.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblPayMethod.Location = new System.Drawing.Point(9, 6);
            this.lblPayMethod.Name = "lblPayMethod";
            this.lblPayMethod.Size = new System.Drawing.Size(12, 17);
            this.lblPayMethod.TabIndex = 46;
            this.lblPayMethod.Text = " ";
            // 
            // pnlTitle15
            // 
            this.pnlTitle15.BackColor = System.Drawing.Color.FromArgb(240, 243, 248);
            tBorderRenderStyle7.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle7.LineWidth = 1F;
            tBorderRenderStyle7.ShowBottomLine = false;
            tBorderRenderStyle7.ShowTopLine = false;
            this.pnlTitle15.BorderRenderStyle = tBorderRenderStyle7;
            this.pnlTitle15.Controls.Add(this.label39);
            this.pnlTitle15.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlTitle15.Location = new System.Drawing.Point(400, 1);
            this.pnlTitle15.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTitle15.Name = "pnlTitle15";
            this.pnlTitle15.Size = new System.Drawing.Size(135, 30);
            this.pnlTitle15.TabIndex = 47;
            // 
            // label39
            // 
            this.label39.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label39.AutoSize = true;
            this.label39.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label39.Location = new System.Drawing.Point(39, 6);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(56, 17);
            this.label39.TabIndex = 0;
            this.label39.Text = "付款方式";
            // 
            // pnlContent9
            // 
            tBorderRenderStyle8.LineColor = System.Drawing.Color.Gainsboro;
            tBorderRenderStyle8.LineWidth = 1F;
            tBorderRenderStyle8.ShowBottomLine = false;
            tBorderRenderStyle8.ShowLeftLine = false;
            tBorderRenderStyle8.ShowRightLine = false;
            tBorderRenderStyle8.ShowTopLine = false;
            this.pnlContent9.BorderRenderStyle = tBorderRenderStyle8;
            this.pnlContent9.Controls.Add(this.lblIsPost);
            this.pnlContent9.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlContent9.Location = new System.Drawing.Point(136, 1);
            this.pnlContent9.Margin = new System.Windows.Forms.Padding(0);
            this.pnlContent9.Name = "pnlContent9";
            this.pnlContent9.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlContent9.Size = new System.Drawing.Size(264, 30);
            this.pnlContent9.TabIndex = 53;
            // 
            // lblIsPost
            // 
            this.lblIsPost.AutoSize = true;
            this.lblIsPost.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblIsPost.Location = new System.Drawing.Point(9, 6);
            this.lblIsPost.Name = "lblIsPost";
            this.lblIsPost.Size = new System.Drawing.Size(12, 17);
            this.lblIsPost.TabIndex = 46;
            this.lblIsPost.Text = " ";
            // 
            // pnlTitle14
            // 
            this.pnlTitle14.BackColor = System.Drawing.Color.FromArgb(240, 243, 248);
            tBorderRenderStyle9.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle9.LineWidth = 1F;
            tBorderRenderStyle9.ShowBottomLine = false;
            tBorderRenderStyle9.ShowLeftLine = false;
            tBorderRenderStyle9.ShowTopLine = false;
            this.pnlTitle14.BorderRenderStyle = tBorderRenderStyle9;
            this.pnlTitle14.Controls.Add(this.label41);
            this.pnlTitle14.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlTitle14.Location = new System.Drawing.Point(1, 1);
            this.pnlTitle14.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTitle14.Name = "pnlTitle14";
            this.pnlTitle14.Size = new System.Drawing.Size(135, 30);
            this.pnlTitle14.TabIndex = 45;
            // 
            // label41
            // 
            this.label41.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label41.AutoSize = true;
            this.label41.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label41.Location = new System.Drawing.Point(50, 6);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(56, 17);
            this.label41.TabIndex = 0;
            this.label41.Text = "是否邮寄";
            // 
            // panelEx58
            // 
            tBorderRenderStyle10.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle10.LineWidth = 1F;
            tBorderRenderStyle10.ShowBottomLine = false;
            this.panelEx58.BorderRenderStyle = tBorderRenderStyle10;
            this.panelEx58.Controls.Add(this.label35);
            this.panelEx58.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx58.Location = new System.Drawing.Point(0, 520);
            this.panelEx58.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx58.Name = "panelEx58";
            this.panelEx58.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.panelEx58.Size = new System.Drawing.Size(799, 38);
            this.panelEx58.TabIndex = 91;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label35.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label35.Location = new System.Drawing.Point(20, 10);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(32, 17);
            this.label35.TabIndex = 0;
            this.label35.Text = "支付";
            // 
            // pnlOrderDetailContainer
            // 
            tBorderRenderStyle11.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle11.LineWidth = 1F;
            tBorderRenderStyle11.ShowBottomLine = false;
            this.pnlOrderDetailContainer.BorderRenderStyle = tBorderRenderStyle11;
            this.pnlOrderDetailContainer.Controls.Add(this.olvOrderDetail);
            this.pnlOrderDetailContainer.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlOrderDetailContainer.Location = new System.Drawing.Point(0, 480);
            this.pnlOrderDetailContainer.Margin = new System.Windows.Forms.Padding(0);
            this.pnlOrderDetailContainer.Name = "pnlOrderDetailContainer";
            this.pnlOrderDetailContainer.Padding = new System.Windows.Forms.Padding(1);
            this.pnlOrderDetailContainer.Size = new System.Drawing.Size(799, 40);
            this.pnlOrderDetailContainer.TabIndex = 90;
            // 
            // olvOrderDetail
            // 
            this.olvOrderDetail.AllowSelectNullItem = false;
            this.olvOrderDetail.AlternateRowBackColor = System.Drawing.Color.FromArgb(240, 243, 248);
            this.olvOrderDetail.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvOrderDetail.CellEditUseWholeCell = false;
            this.olvOrderDetail.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvOrderDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvOrderDetail.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.olvOrderDetail.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.olvOrderDetail.FullRowSelect = true;
            this.olvOrderDetail.GridLineStyle.HasLeftLine = false;
            this.olvOrderDetail.GridLineStyle.HasRightLine = false;
            this.olvOrderDetail.GridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.olvOrderDetail.HeaderFormatStyle = this.headerFormatStyle;
            this.olvOrderDetail.HeaderMaximumHeight = 40;
            this.olvOrderDetail.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.olvOrderDetail.HeaderWordWrap = true;
            this.olvOrderDetail.HideSelection = false;
            this.olvOrderDetail.Location = new System.Drawing.Point(1, 1);
            this.olvOrderDetail.MultiSelect = false;
            this.olvOrderDetail.Name = "olvOrderDetail";
            this.olvOrderDetail.RowHeight = 28;
            this.olvOrderDetail.SelectedBackColor = System.Drawing.Color.PeachPuff;
            this.olvOrderDetail.SelectedForeColor = System.Drawing.Color.FromArgb(93, 128, 201);
            this.olvOrderDetail.ShowGroups = false;
            this.olvOrderDetail.ShowSortIndicators = false;
            this.olvOrderDetail.Size = new System.Drawing.Size(797, 38);
            this.olvOrderDetail.TabIndex = 94;
            this.olvOrderDetail.TabStop = false;
            this.olvOrderDetail.UseAlternatingBackColors = true;
            this.olvOrderDetail.UseCompatibleStateImageBehavior = false;
            this.olvOrderDetail.UseHotItem = true;
            this.olvOrderDetail.View = System.Windows.Forms.View.Details;
            // 
            // headerFormatStyle
            // 
            headerStateStyle1.BackColor = System.Drawing.Color.FromArgb(233, 239, 247);
            headerStateStyle1.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.headerFormatStyle.Hot = headerStateStyle1;
            headerStateStyle2.BackColor = System.Drawing.Color.FromArgb(233, 239, 247);
            headerStateStyle2.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            headerStateStyle2.FrameColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.headerFormatStyle.Normal = headerStateStyle2;
            this.headerFormatStyle.Pressed = headerStateStyle3;
            // 
            // panelEx55
            // 
            tBorderRenderStyle12.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle12.LineWidth = 1F;
            tBorderRenderStyle12.ShowBottomLine = false;
            this.panelEx55.BorderRenderStyle = tBorderRenderStyle12;
            this.panelEx55.Controls.Add(this.label34);
            this.panelEx55.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx55.Location = new System.Drawing.Point(0, 442);
            this.panelEx55.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx55.Name = "panelEx55";
            this.panelEx55.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.panelEx55.Size = new System.Drawing.Size(799, 38);
            this.panelEx55.TabIndex = 89;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label34.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label34.Location = new System.Drawing.Point(20, 10);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(56, 17);
            this.label34.TabIndex = 0;
            this.label34.Text = "订单详情";
            // 
            // panelEx4
            // 
            tBorderRenderStyle13.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle13.LineWidth = 1F;
            tBorderRenderStyle13.ShowBottomLine = false;
            tBorderRenderStyle13.ShowLeftLine = false;
            tBorderRenderStyle13.ShowRightLine = false;
            this.panelEx4.BorderRenderStyle = tBorderRenderStyle13;
            this.panelEx4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx4.Location = new System.Drawing.Point(0, 432);
            this.panelEx4.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.panelEx4.Size = new System.Drawing.Size(799, 10);
            this.panelEx4.TabIndex = 95;
            // 
            // panelEx49
            // 
            tBorderRenderStyle14.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle14.LineWidth = 1F;
            tBorderRenderStyle14.ShowBottomLine = false;
            this.panelEx49.BorderRenderStyle = tBorderRenderStyle14;
            this.panelEx49.Controls.Add(this.panelEx12);
            this.panelEx49.Controls.Add(this.pnlTitle13);
            this.panelEx49.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx49.Location = new System.Drawing.Point(0, 400);
            this.panelEx49.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx49.Name = "panelEx49";
            this.panelEx49.Padding = new System.Windows.Forms.Padding(1);
            this.panelEx49.Size = new System.Drawing.Size(799, 32);
            this.panelEx49.TabIndex = 88;
            // 
            // panelEx12
            // 
            tBorderRenderStyle15.LineColor = System.Drawing.Color.Gainsboro;
            tBorderRenderStyle15.LineWidth = 1F;
            tBorderRenderStyle15.ShowBottomLine = false;
            tBorderRenderStyle15.ShowLeftLine = false;
            tBorderRenderStyle15.ShowRightLine = false;
            tBorderRenderStyle15.ShowTopLine = false;
            this.panelEx12.BorderRenderStyle = tBorderRenderStyle15;
            this.panelEx12.Controls.Add(this.lblInvoiceAddr);
            this.panelEx12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx12.Location = new System.Drawing.Point(136, 1);
            this.panelEx12.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx12.Name = "panelEx12";
            this.panelEx12.Size = new System.Drawing.Size(662, 30);
            this.panelEx12.TabIndex = 57;
            // 
            // lblInvoiceAddr
            // 
            this.lblInvoiceAddr.AutoSize = true;
            this.lblInvoiceAddr.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblInvoiceAddr.Location = new System.Drawing.Point(9, 6);
            this.lblInvoiceAddr.Name = "lblInvoiceAddr";
            this.lblInvoiceAddr.Size = new System.Drawing.Size(12, 17);
            this.lblInvoiceAddr.TabIndex = 46;
            this.lblInvoiceAddr.Text = " ";
            // 
            // pnlTitle13
            // 
            this.pnlTitle13.BackColor = System.Drawing.Color.FromArgb(240, 243, 248);
            tBorderRenderStyle16.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle16.LineWidth = 1F;
            tBorderRenderStyle16.ShowBottomLine = false;
            tBorderRenderStyle16.ShowLeftLine = false;
            tBorderRenderStyle16.ShowTopLine = false;
            this.pnlTitle13.BorderRenderStyle = tBorderRenderStyle16;
            this.pnlTitle13.Controls.Add(this.label32);
            this.pnlTitle13.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlTitle13.Location = new System.Drawing.Point(1, 1);
            this.pnlTitle13.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTitle13.Name = "pnlTitle13";
            this.pnlTitle13.Size = new System.Drawing.Size(135, 30);
            this.pnlTitle13.TabIndex = 45;
            // 
            // label32
            // 
            this.label32.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label32.AutoSize = true;
            this.label32.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label32.Location = new System.Drawing.Point(38, 6);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(68, 17);
            this.label32.TabIndex = 0;
            this.label32.Text = "地址、电话";
            // 
            // panelEx44
            // 
            tBorderRenderStyle17.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle17.LineWidth = 1F;
            tBorderRenderStyle17.ShowBottomLine = false;
            this.panelEx44.BorderRenderStyle = tBorderRenderStyle17;
            this.panelEx44.Controls.Add(this.pnlContent8);
            this.panelEx44.Controls.Add(this.pnlTitle12);
            this.panelEx44.Controls.Add(this.pnlContent7);
            this.panelEx44.Controls.Add(this.pnlTitle11);
            this.panelEx44.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx44.Location = new System.Drawing.Point(0, 368);
            this.panelEx44.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx44.Name = "panelEx44";
            this.panelEx44.Padding = new System.Windows.Forms.Padding(1);
            this.panelEx44.Size = new System.Drawing.Size(799, 32);
            this.panelEx44.TabIndex = 87;
            // 
            // pnlContent8
            // 
            tBorderRenderStyle18.LineColor = System.Drawing.Color.Gainsboro;
            tBorderRenderStyle18.LineWidth = 1F;
            tBorderRenderStyle18.ShowBottomLine = false;
            tBorderRenderStyle18.ShowLeftLine = false;
            tBorderRenderStyle18.ShowRightLine = false;
            tBorderRenderStyle18.ShowTopLine = false;
            this.pnlContent8.BorderRenderStyle = tBorderRenderStyle18;
            this.pnlContent8.Controls.Add(this.lblBank);
            this.pnlContent8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent8.Location = new System.Drawing.Point(535, 1);
            this.pnlContent8.Margin = new System.Windows.Forms.Padding(0);
            this.pnlContent8.Name = "pnlContent8";
            this.pnlContent8.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlContent8.Size = new System.Drawing.Size(263, 30);
            this.pnlContent8.TabIndex = 54;
            // 
            // lblBank
            // 
            this.lblBank.AutoSize = true;
            this.lblBank.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblBank.Location = new System.Drawing.Point(9, 6);
            this.lblBank.Name = "lblBank";
            this.lblBank.Size = new System.Drawing.Size(12, 17);
            this.lblBank.TabIndex = 46;
            this.lblBank.Text = " ";
            // 
            // pnlTitle12
            // 
            this.pnlTitle12.BackColor = System.Drawing.Color.FromArgb(240, 243, 248);
            tBorderRenderStyle19.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle19.LineWidth = 1F;
            tBorderRenderStyle19.ShowBottomLine = false;
            tBorderRenderStyle19.ShowTopLine = false;
            this.pnlTitle12.BorderRenderStyle = tBorderRenderStyle19;
            this.pnlTitle12.Controls.Add(this.label26);
            this.pnlTitle12.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlTitle12.Location = new System.Drawing.Point(400, 1);
            this.pnlTitle12.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTitle12.Name = "pnlTitle12";
            this.pnlTitle12.Size = new System.Drawing.Size(135, 30);
            this.pnlTitle12.TabIndex = 47;
            // 
            // label26
            // 
            this.label26.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label26.AutoSize = true;
            this.label26.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label26.Location = new System.Drawing.Point(21, 6);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(92, 17);
            this.label26.TabIndex = 0;
            this.label26.Text = "开户银行及账号";
            // 
            // pnlContent7
            // 
            tBorderRenderStyle20.LineColor = System.Drawing.Color.Gainsboro;
            tBorderRenderStyle20.LineWidth = 1F;
            tBorderRenderStyle20.ShowBottomLine = false;
            tBorderRenderStyle20.ShowLeftLine = false;
            tBorderRenderStyle20.ShowRightLine = false;
            tBorderRenderStyle20.ShowTopLine = false;
            this.pnlContent7.BorderRenderStyle = tBorderRenderStyle20;
            this.pnlContent7.Controls.Add(this.lblTaxNo);
            this.pnlContent7.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlContent7.Location = new System.Drawing.Point(136, 1);
            this.pnlContent7.Margin = new System.Windows.Forms.Padding(0);
            this.pnlContent7.Name = "pnlContent7";
            this.pnlContent7.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlContent7.Size = new System.Drawing.Size(264, 30);
            this.pnlContent7.TabIndex = 53;
            // 
            // lblTaxNo
            // 
            this.lblTaxNo.AutoSize = true;
            this.lblTaxNo.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblTaxNo.Location = new System.Drawing.Point(9, 6);
            this.lblTaxNo.Name = "lblTaxNo";
            this.lblTaxNo.Size = new System.Drawing.Size(12, 17);
            this.lblTaxNo.TabIndex = 46;
            this.lblTaxNo.Text = " ";
            // 
            // pnlTitle11
            // 
            this.pnlTitle11.BackColor = System.Drawing.Color.FromArgb(240, 243, 248);
            tBorderRenderStyle21.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle21.LineWidth = 1F;
            tBorderRenderStyle21.ShowBottomLine = false;
            tBorderRenderStyle21.ShowLeftLine = false;
            tBorderRenderStyle21.ShowTopLine = false;
            this.pnlTitle11.BorderRenderStyle = tBorderRenderStyle21;
            this.pnlTitle11.Controls.Add(this.label28);
            this.pnlTitle11.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlTitle11.Location = new System.Drawing.Point(1, 1);
            this.pnlTitle11.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTitle11.Name = "pnlTitle11";
            this.pnlTitle11.Size = new System.Drawing.Size(135, 30);
            this.pnlTitle11.TabIndex = 45;
            // 
            // label28
            // 
            this.label28.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label28.AutoSize = true;
            this.label28.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label28.Location = new System.Drawing.Point(26, 6);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(80, 17);
            this.label28.TabIndex = 0;
            this.label28.Text = "纳税人识别号";
            // 
            // panelEx39
            // 
            tBorderRenderStyle22.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle22.LineWidth = 1F;
            tBorderRenderStyle22.ShowBottomLine = false;
            this.panelEx39.BorderRenderStyle = tBorderRenderStyle22;
            this.panelEx39.Controls.Add(this.pnlContent6);
            this.panelEx39.Controls.Add(this.pnlTitle10);
            this.panelEx39.Controls.Add(this.pnlContent5);
            this.panelEx39.Controls.Add(this.pnlTitle9);
            this.panelEx39.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx39.Location = new System.Drawing.Point(0, 336);
            this.panelEx39.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx39.Name = "panelEx39";
            this.panelEx39.Padding = new System.Windows.Forms.Padding(1);
            this.panelEx39.Size = new System.Drawing.Size(799, 32);
            this.panelEx39.TabIndex = 86;
            // 
            // pnlContent6
            // 
            tBorderRenderStyle23.LineColor = System.Drawing.Color.Gainsboro;
            tBorderRenderStyle23.LineWidth = 1F;
            tBorderRenderStyle23.ShowBottomLine = false;
            tBorderRenderStyle23.ShowLeftLine = false;
            tBorderRenderStyle23.ShowRightLine = false;
            tBorderRenderStyle23.ShowTopLine = false;
            this.pnlContent6.BorderRenderStyle = tBorderRenderStyle23;
            this.pnlContent6.Controls.Add(this.lblInvoiceTitle);
            this.pnlContent6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent6.Location = new System.Drawing.Point(535, 1);
            this.pnlContent6.Margin = new System.Windows.Forms.Padding(0);
            this.pnlContent6.Name = "pnlContent6";
            this.pnlContent6.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlContent6.Size = new System.Drawing.Size(263, 30);
            this.pnlContent6.TabIndex = 54;
            // 
            // lblInvoiceTitle
            // 
            this.lblInvoiceTitle.AutoSize = true;
            this.lblInvoiceTitle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblInvoiceTitle.Location = new System.Drawing.Point(9, 6);
            this.lblInvoiceTitle.Name = "lblInvoiceTitle";
            this.lblInvoiceTitle.Size = new System.Drawing.Size(12, 17);
            this.lblInvoiceTitle.TabIndex = 46;
            this.lblInvoiceTitle.Text = " ";
            // 
            // pnlTitle10
            // 
            this.pnlTitle10.BackColor = System.Drawing.Color.FromArgb(240, 243, 248);
            tBorderRenderStyle24.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle24.LineWidth = 1F;
            tBorderRenderStyle24.ShowBottomLine = false;
            tBorderRenderStyle24.ShowTopLine = false;
            this.pnlTitle10.BorderRenderStyle = tBorderRenderStyle24;
            this.pnlTitle10.Controls.Add(this.label22);
            this.pnlTitle10.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlTitle10.Location = new System.Drawing.Point(400, 1);
            this.pnlTitle10.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTitle10.Name = "pnlTitle10";
            this.pnlTitle10.Size = new System.Drawing.Size(135, 30);
            this.pnlTitle10.TabIndex = 47;
            // 
            // label22
            // 
            this.label22.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label22.AutoSize = true;
            this.label22.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label22.Location = new System.Drawing.Point(57, 6);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(56, 17);
            this.label22.TabIndex = 0;
            this.label22.Text = "发票抬头";
            // 
            // pnlContent5
            // 
            tBorderRenderStyle25.LineColor = System.Drawing.Color.Gainsboro;
            tBorderRenderStyle25.LineWidth = 1F;
            tBorderRenderStyle25.ShowBottomLine = false;
            tBorderRenderStyle25.ShowLeftLine = false;
            tBorderRenderStyle25.ShowRightLine = false;
            tBorderRenderStyle25.ShowTopLine = false;
            this.pnlContent5.BorderRenderStyle = tBorderRenderStyle25;
            this.pnlContent5.Controls.Add(this.lblInvoiceType);
            this.pnlContent5.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlContent5.Location = new System.Drawing.Point(136, 1);
            this.pnlContent5.Margin = new System.Windows.Forms.Padding(0);
            this.pnlContent5.Name = "pnlContent5";
            this.pnlContent5.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlContent5.Size = new System.Drawing.Size(264, 30);
            this.pnlContent5.TabIndex = 53;
            // 
            // lblInvoiceType
            // 
            this.lblInvoiceType.AutoSize = true;
            this.lblInvoiceType.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblInvoiceType.Location = new System.Drawing.Point(9, 6);
            this.lblInvoiceType.Name = "lblInvoiceType";
            this.lblInvoiceType.Size = new System.Drawing.Size(12, 17);
            this.lblInvoiceType.TabIndex = 46;
            this.lblInvoiceType.Text = " ";
            // 
            // pnlTitle9
            // 
            this.pnlTitle9.BackColor = System.Drawing.Color.FromArgb(240, 243, 248);
            tBorderRenderStyle26.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle26.LineWidth = 1F;
            tBorderRenderStyle26.ShowBottomLine = false;
            tBorderRenderStyle26.ShowLeftLine = false;
            tBorderRenderStyle26.ShowTopLine = false;
            this.pnlTitle9.BorderRenderStyle = tBorderRenderStyle26;
            this.pnlTitle9.Controls.Add(this.label24);
            this.pnlTitle9.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlTitle9.Location = new System.Drawing.Point(1, 1);
            this.pnlTitle9.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTitle9.Name = "pnlTitle9";
            this.pnlTitle9.Size = new System.Drawing.Size(135, 30);
            this.pnlTitle9.TabIndex = 45;
            // 
            // label24
            // 
            this.label24.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label24.AutoSize = true;
            this.label24.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label24.Location = new System.Drawing.Point(50, 6);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(56, 17);
            this.label24.TabIndex = 0;
            this.label24.Text = "发票类型";
            // 
            // panelEx37
            // 
            tBorderRenderStyle27.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle27.LineWidth = 1F;
            tBorderRenderStyle27.ShowBottomLine = false;
            this.panelEx37.BorderRenderStyle = tBorderRenderStyle27;
            this.panelEx37.Controls.Add(this.label20);
            this.panelEx37.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx37.Location = new System.Drawing.Point(0, 298);
            this.panelEx37.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx37.Name = "panelEx37";
            this.panelEx37.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.panelEx37.Size = new System.Drawing.Size(799, 38);
            this.panelEx37.TabIndex = 85;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label20.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label20.Location = new System.Drawing.Point(20, 10);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(56, 17);
            this.label20.TabIndex = 0;
            this.label20.Text = "发票信息";
            // 
            // panelEx3
            // 
            tBorderRenderStyle28.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle28.LineWidth = 1F;
            tBorderRenderStyle28.ShowBottomLine = false;
            tBorderRenderStyle28.ShowLeftLine = false;
            tBorderRenderStyle28.ShowRightLine = false;
            this.panelEx3.BorderRenderStyle = tBorderRenderStyle28;
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx3.Location = new System.Drawing.Point(0, 288);
            this.panelEx3.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.panelEx3.Size = new System.Drawing.Size(799, 10);
            this.panelEx3.TabIndex = 94;
            // 
            // panelEx32
            // 
            tBorderRenderStyle29.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle29.LineWidth = 1F;
            tBorderRenderStyle29.ShowBottomLine = false;
            this.panelEx32.BorderRenderStyle = tBorderRenderStyle29;
            this.panelEx32.Controls.Add(this.panelEx11);
            this.panelEx32.Controls.Add(this.pnlTitle8);
            this.panelEx32.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx32.Location = new System.Drawing.Point(0, 256);
            this.panelEx32.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx32.Name = "panelEx32";
            this.panelEx32.Padding = new System.Windows.Forms.Padding(1);
            this.panelEx32.Size = new System.Drawing.Size(799, 32);
            this.panelEx32.TabIndex = 84;
            // 
            // panelEx11
            // 
            tBorderRenderStyle30.LineColor = System.Drawing.Color.Gainsboro;
            tBorderRenderStyle30.LineWidth = 1F;
            tBorderRenderStyle30.ShowBottomLine = false;
            tBorderRenderStyle30.ShowLeftLine = false;
            tBorderRenderStyle30.ShowRightLine = false;
            tBorderRenderStyle30.ShowTopLine = false;
            this.panelEx11.BorderRenderStyle = tBorderRenderStyle30;
            this.panelEx11.Controls.Add(this.lblPostLinkerAddress);
            this.panelEx11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx11.Location = new System.Drawing.Point(136, 1);
            this.panelEx11.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx11.Name = "panelEx11";
            this.panelEx11.Size = new System.Drawing.Size(662, 30);
            this.panelEx11.TabIndex = 56;
            // 
            // lblPostLinkerAddress
            // 
            this.lblPostLinkerAddress.AutoSize = true;
            this.lblPostLinkerAddress.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblPostLinkerAddress.Location = new System.Drawing.Point(9, 6);
            this.lblPostLinkerAddress.Name = "lblPostLinkerAddress";
            this.lblPostLinkerAddress.Size = new System.Drawing.Size(12, 17);
            this.lblPostLinkerAddress.TabIndex = 46;
            this.lblPostLinkerAddress.Text = " ";
            // 
            // pnlTitle8
            // 
            this.pnlTitle8.BackColor = System.Drawing.Color.FromArgb(240, 243, 248);
            tBorderRenderStyle31.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle31.LineWidth = 1F;
            tBorderRenderStyle31.ShowBottomLine = false;
            tBorderRenderStyle31.ShowLeftLine = false;
            tBorderRenderStyle31.ShowTopLine = false;
            this.pnlTitle8.BorderRenderStyle = tBorderRenderStyle31;
            this.pnlTitle8.Controls.Add(this.label19);
            this.pnlTitle8.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlTitle8.Location = new System.Drawing.Point(1, 1);
            this.pnlTitle8.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTitle8.Name = "pnlTitle8";
            this.pnlTitle8.Size = new System.Drawing.Size(135, 30);
            this.pnlTitle8.TabIndex = 45;
            // 
            // label19
            // 
            this.label19.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label19.AutoSize = true;
            this.label19.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label19.Location = new System.Drawing.Point(50, 6);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(56, 17);
            this.label19.TabIndex = 0;
            this.label19.Text = "邮寄地址";
            // 
            // panelEx9
            // 
            tBorderRenderStyle32.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle32.LineWidth = 1F;
            tBorderRenderStyle32.ShowBottomLine = false;
            this.panelEx9.BorderRenderStyle = tBorderRenderStyle32;
            this.panelEx9.Controls.Add(this.pnlContent4);
            this.panelEx9.Controls.Add(this.pnlTitle7);
            this.panelEx9.Controls.Add(this.pnlContent3);
            this.panelEx9.Controls.Add(this.pnlTitle6);
            this.panelEx9.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx9.Location = new System.Drawing.Point(0, 224);
            this.panelEx9.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx9.Name = "panelEx9";
            this.panelEx9.Padding = new System.Windows.Forms.Padding(1);
            this.panelEx9.Size = new System.Drawing.Size(799, 32);
            this.panelEx9.TabIndex = 83;
            // 
            // pnlContent4
            // 
            tBorderRenderStyle33.LineColor = System.Drawing.Color.Gainsboro;
            tBorderRenderStyle33.LineWidth = 1F;
            tBorderRenderStyle33.ShowBottomLine = false;
            tBorderRenderStyle33.ShowLeftLine = false;
            tBorderRenderStyle33.ShowRightLine = false;
            tBorderRenderStyle33.ShowTopLine = false;
            this.pnlContent4.BorderRenderStyle = tBorderRenderStyle33;
            this.pnlContent4.Controls.Add(this.lblPostLinkerTel);
            this.pnlContent4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent4.Location = new System.Drawing.Point(535, 1);
            this.pnlContent4.Margin = new System.Windows.Forms.Padding(0);
            this.pnlContent4.Name = "pnlContent4";
            this.pnlContent4.Size = new System.Drawing.Size(263, 30);
            this.pnlContent4.TabIndex = 54;
            // 
            // lblPostLinkerTel
            // 
            this.lblPostLinkerTel.AutoSize = true;
            this.lblPostLinkerTel.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblPostLinkerTel.Location = new System.Drawing.Point(9, 6);
            this.lblPostLinkerTel.Name = "lblPostLinkerTel";
            this.lblPostLinkerTel.Size = new System.Drawing.Size(12, 17);
            this.lblPostLinkerTel.TabIndex = 46;
            this.lblPostLinkerTel.Text = " ";
            // 
            // pnlTitle7
            // 
            this.pnlTitle7.BackColor = System.Drawing.Color.FromArgb(240, 243, 248);
            tBorderRenderStyle34.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle34.LineWidth = 1F;
            tBorderRenderStyle34.ShowBottomLine = false;
            tBorderRenderStyle34.ShowTopLine = false;
            this.pnlTitle7.BorderRenderStyle = tBorderRenderStyle34;
            this.pnlTitle7.Controls.Add(this.label11);
            this.pnlTitle7.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlTitle7.Location = new System.Drawing.Point(400, 1);
            this.pnlTitle7.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTitle7.Name = "pnlTitle7";
            this.pnlTitle7.Size = new System.Drawing.Size(135, 30);
            this.pnlTitle7.TabIndex = 47;
            // 
            // label11
            // 
            this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label11.Location = new System.Drawing.Point(57, 6);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(56, 17);
            this.label11.TabIndex = 0;
            this.label11.Text = "联系方式";
            // 
            // pnlContent3
            // 
            tBorderRenderStyle35.LineColor = System.Drawing.Color.Gainsboro;
            tBorderRenderStyle35.LineWidth = 1F;
            tBorderRenderStyle35.ShowBottomLine = false;
            tBorderRenderStyle35.ShowLeftLine = false;
            tBorderRenderStyle35.ShowRightLine = false;
            tBorderRenderStyle35.ShowTopLine = false;
            this.pnlContent3.BorderRenderStyle = tBorderRenderStyle35;
            this.pnlContent3.Controls.Add(this.lblPostLinker);
            this.pnlContent3.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlContent3.Location = new System.Drawing.Point(136, 1);
            this.pnlContent3.Margin = new System.Windows.Forms.Padding(0);
            this.pnlContent3.Name = "pnlContent3";
            this.pnlContent3.Size = new System.Drawing.Size(264, 30);
            this.pnlContent3.TabIndex = 53;
            // 
            // lblPostLinker
            // 
            this.lblPostLinker.AutoSize = true;
            this.lblPostLinker.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblPostLinker.Location = new System.Drawing.Point(9, 6);
            this.lblPostLinker.Name = "lblPostLinker";
            this.lblPostLinker.Size = new System.Drawing.Size(12, 17);
            this.lblPostLinker.TabIndex = 46;
            this.lblPostLinker.Text = " ";
            // 
            // pnlTitle6
            // 
            this.pnlTitle6.BackColor = System.Drawing.Color.FromArgb(240, 243, 248);
            tBorderRenderStyle36.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle36.LineWidth = 1F;
            tBorderRenderStyle36.ShowBottomLine = false;
            tBorderRenderStyle36.ShowLeftLine = false;
            tBorderRenderStyle36.ShowTopLine = false;
            this.pnlTitle6.BorderRenderStyle = tBorderRenderStyle36;
            this.pnlTitle6.Controls.Add(this.label15);
            this.pnlTitle6.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlTitle6.Location = new System.Drawing.Point(1, 1);
            this.pnlTitle6.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTitle6.Name = "pnlTitle6";
            this.pnlTitle6.Size = new System.Drawing.Size(135, 30);
            this.pnlTitle6.TabIndex = 45;
            // 
            // label15
            // 
            this.label15.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label15.AutoSize = true;
            this.label15.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label15.Location = new System.Drawing.Point(38, 6);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(68, 17);
            this.label15.TabIndex = 0;
            this.label15.Text = "收件人名称";
            // 
            // panelEx2
            // 
            tBorderRenderStyle37.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle37.LineWidth = 1F;
            tBorderRenderStyle37.ShowBottomLine = false;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle37;
            this.panelEx2.Controls.Add(this.panelEx8);
            this.panelEx2.Controls.Add(this.pnlTitle5);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx2.Location = new System.Drawing.Point(0, 192);
            this.panelEx2.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Padding = new System.Windows.Forms.Padding(1);
            this.panelEx2.Size = new System.Drawing.Size(799, 32);
            this.panelEx2.TabIndex = 82;
            // 
            // panelEx8
            // 
            tBorderRenderStyle38.LineColor = System.Drawing.Color.Gainsboro;
            tBorderRenderStyle38.LineWidth = 1F;
            tBorderRenderStyle38.ShowBottomLine = false;
            tBorderRenderStyle38.ShowLeftLine = false;
            tBorderRenderStyle38.ShowRightLine = false;
            tBorderRenderStyle38.ShowTopLine = false;
            this.panelEx8.BorderRenderStyle = tBorderRenderStyle38;
            this.panelEx8.Controls.Add(this.lblAddresseeUnit);
            this.panelEx8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx8.Location = new System.Drawing.Point(136, 1);
            this.panelEx8.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx8.Name = "panelEx8";
            this.panelEx8.Size = new System.Drawing.Size(662, 30);
            this.panelEx8.TabIndex = 55;
            // 
            // lblAddresseeUnit
            // 
            this.lblAddresseeUnit.AutoSize = true;
            this.lblAddresseeUnit.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblAddresseeUnit.Location = new System.Drawing.Point(9, 6);
            this.lblAddresseeUnit.Name = "lblAddresseeUnit";
            this.lblAddresseeUnit.Size = new System.Drawing.Size(12, 17);
            this.lblAddresseeUnit.TabIndex = 47;
            this.lblAddresseeUnit.Text = " ";
            // 
            // pnlTitle5
            // 
            this.pnlTitle5.BackColor = System.Drawing.Color.FromArgb(240, 243, 248);
            tBorderRenderStyle39.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle39.LineWidth = 1F;
            tBorderRenderStyle39.ShowBottomLine = false;
            tBorderRenderStyle39.ShowLeftLine = false;
            tBorderRenderStyle39.ShowTopLine = false;
            this.pnlTitle5.BorderRenderStyle = tBorderRenderStyle39;
            this.pnlTitle5.Controls.Add(this.label5);
            this.pnlTitle5.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlTitle5.Location = new System.Drawing.Point(1, 1);
            this.pnlTitle5.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTitle5.Name = "pnlTitle5";
            this.pnlTitle5.Size = new System.Drawing.Size(135, 30);
            this.pnlTitle5.TabIndex = 45;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label5.Location = new System.Drawing.Point(50, 6);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(56, 17);
            this.label5.TabIndex = 0;
            this.label5.Text = "单位名称";
            // 
            // panelEx79
            // 
            tBorderRenderStyle40.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle40.LineWidth = 1F;
            tBorderRenderStyle40.ShowBottomLine = false;
            this.panelEx79.BorderRenderStyle = tBorderRenderStyle40;
            this.panelEx79.Controls.Add(this.label43);
            this.panelEx79.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx79.Location = new System.Drawing.Point(0, 154);
            this.panelEx79.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx79.Name = "panelEx79";
            this.panelEx79.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.panelEx79.Size = new System.Drawing.Size(799, 38);
            this.panelEx79.TabIndex = 81;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label43.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label43.Location = new System.Drawing.Point(20, 10);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(56, 17);
            this.label43.TabIndex = 0;
            this.label43.Text = "邮寄信息";
            // 
            // panelEx50
            // 
            tBorderRenderStyle41.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle41.LineWidth = 1F;
            tBorderRenderStyle41.ShowBottomLine = false;
            tBorderRenderStyle41.ShowLeftLine = false;
            tBorderRenderStyle41.ShowRightLine = false;
            this.panelEx50.BorderRenderStyle = tBorderRenderStyle41;
            this.panelEx50.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx50.Location = new System.Drawing.Point(0, 144);
            this.panelEx50.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx50.Name = "panelEx50";
            this.panelEx50.Size = new System.Drawing.Size(799, 10);
            this.panelEx50.TabIndex = 58;
            // 
            // panelEx27
            // 
            tBorderRenderStyle42.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle42.LineWidth = 1F;
            tBorderRenderStyle42.ShowBottomLine = false;
            this.panelEx27.BorderRenderStyle = tBorderRenderStyle42;
            this.panelEx27.Controls.Add(this.panelEx6);
            this.panelEx27.Controls.Add(this.pnlTitle4);
            this.panelEx27.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx27.Location = new System.Drawing.Point(0, 112);
            this.panelEx27.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx27.Name = "panelEx27";
            this.panelEx27.Padding = new System.Windows.Forms.Padding(1);
            this.panelEx27.Size = new System.Drawing.Size(799, 32);
            this.panelEx27.TabIndex = 57;
            // 
            // panelEx6
            // 
            tBorderRenderStyle43.LineColor = System.Drawing.Color.Gainsboro;
            tBorderRenderStyle43.LineWidth = 1F;
            tBorderRenderStyle43.ShowBottomLine = false;
            tBorderRenderStyle43.ShowLeftLine = false;
            tBorderRenderStyle43.ShowRightLine = false;
            tBorderRenderStyle43.ShowTopLine = false;
            this.panelEx6.BorderRenderStyle = tBorderRenderStyle43;
            this.panelEx6.Controls.Add(this.lblLinkerEmail);
            this.panelEx6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx6.Location = new System.Drawing.Point(136, 1);
            this.panelEx6.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx6.Name = "panelEx6";
            this.panelEx6.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.panelEx6.Size = new System.Drawing.Size(662, 30);
            this.panelEx6.TabIndex = 54;
            // 
            // lblLinkerEmail
            // 
            this.lblLinkerEmail.AutoSize = true;
            this.lblLinkerEmail.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblLinkerEmail.Location = new System.Drawing.Point(9, 6);
            this.lblLinkerEmail.Name = "lblLinkerEmail";
            this.lblLinkerEmail.Size = new System.Drawing.Size(16, 17);
            this.lblLinkerEmail.TabIndex = 46;
            this.lblLinkerEmail.Text = "  ";
            // 
            // pnlTitle4
            // 
            this.pnlTitle4.BackColor = System.Drawing.Color.FromArgb(240, 243, 248);
            tBorderRenderStyle44.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle44.LineWidth = 1F;
            tBorderRenderStyle44.ShowBottomLine = false;
            tBorderRenderStyle44.ShowLeftLine = false;
            tBorderRenderStyle44.ShowTopLine = false;
            this.pnlTitle4.BorderRenderStyle = tBorderRenderStyle44;
            this.pnlTitle4.Controls.Add(this.label14);
            this.pnlTitle4.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlTitle4.Location = new System.Drawing.Point(1, 1);
            this.pnlTitle4.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTitle4.Name = "pnlTitle4";
            this.pnlTitle4.Size = new System.Drawing.Size(135, 30);
            this.pnlTitle4.TabIndex = 45;
            // 
            // label14
            // 
            this.label14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label14.AutoSize = true;
            this.label14.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label14.Location = new System.Drawing.Point(67, 6);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(39, 17);
            this.label14.TabIndex = 0;
            this.label14.Text = "email";
            // 
            // panelEx17
            // 
            tBorderRenderStyle45.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle45.LineWidth = 1F;
            tBorderRenderStyle45.ShowBottomLine = false;
            this.panelEx17.BorderRenderStyle = tBorderRenderStyle45;
            this.panelEx17.Controls.Add(this.pnlContent2);
            this.panelEx17.Controls.Add(this.pnlTitle3);
            this.panelEx17.Controls.Add(this.pnlContent1);
            this.panelEx17.Controls.Add(this.pnlTitle2);
            this.panelEx17.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx17.Location = new System.Drawing.Point(0, 80);
            this.panelEx17.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx17.Name = "panelEx17";
            this.panelEx17.Padding = new System.Windows.Forms.Padding(1);
            this.panelEx17.Size = new System.Drawing.Size(799, 32);
            this.panelEx17.TabIndex = 55;
            // 
            // pnlContent2
            // 
            tBorderRenderStyle46.LineColor = System.Drawing.Color.Gainsboro;
            tBorderRenderStyle46.LineWidth = 1F;
            tBorderRenderStyle46.ShowBottomLine = false;
            tBorderRenderStyle46.ShowLeftLine = false;
            tBorderRenderStyle46.ShowRightLine = false;
            tBorderRenderStyle46.ShowTopLine = false;
            this.pnlContent2.BorderRenderStyle = tBorderRenderStyle46;
            this.pnlContent2.Controls.Add(this.lblLinkerTel);
            this.pnlContent2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent2.Location = new System.Drawing.Point(535, 1);
            this.pnlContent2.Margin = new System.Windows.Forms.Padding(0);
            this.pnlContent2.Name = "pnlContent2";
            this.pnlContent2.Size = new System.Drawing.Size(263, 30);
            this.pnlContent2.TabIndex = 54;
            // 
            // lblLinkerTel
            // 
            this.lblLinkerTel.AutoSize = true;
            this.lblLinkerTel.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblLinkerTel.Location = new System.Drawing.Point(9, 6);
            this.lblLinkerTel.Name = "lblLinkerTel";
            this.lblLinkerTel.Size = new System.Drawing.Size(16, 17);
            this.lblLinkerTel.TabIndex = 46;
            this.lblLinkerTel.Text = "  ";
            // 
            // pnlTitle3
            // 
            this.pnlTitle3.BackColor = System.Drawing.Color.FromArgb(240, 243, 248);
            tBorderRenderStyle47.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle47.LineWidth = 1F;
            tBorderRenderStyle47.ShowBottomLine = false;
            tBorderRenderStyle47.ShowTopLine = false;
            this.pnlTitle3.BorderRenderStyle = tBorderRenderStyle47;
            this.pnlTitle3.Controls.Add(this.label7);
            this.pnlTitle3.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlTitle3.Location = new System.Drawing.Point(400, 1);
            this.pnlTitle3.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTitle3.Name = "pnlTitle3";
            this.pnlTitle3.Size = new System.Drawing.Size(135, 30);
            this.pnlTitle3.TabIndex = 47;
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label7.Location = new System.Drawing.Point(81, 6);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(32, 17);
            this.label7.TabIndex = 0;
            this.label7.Text = "手机";
            // 
            // pnlContent1
            // 
            tBorderRenderStyle48.LineColor = System.Drawing.Color.Gainsboro;
            tBorderRenderStyle48.LineWidth = 1F;
            tBorderRenderStyle48.ShowBottomLine = false;
            tBorderRenderStyle48.ShowLeftLine = false;
            tBorderRenderStyle48.ShowRightLine = false;
            tBorderRenderStyle48.ShowTopLine = false;
            this.pnlContent1.BorderRenderStyle = tBorderRenderStyle48;
            this.pnlContent1.Controls.Add(this.lblLinkerName);
            this.pnlContent1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlContent1.Location = new System.Drawing.Point(136, 1);
            this.pnlContent1.Margin = new System.Windows.Forms.Padding(0);
            this.pnlContent1.Name = "pnlContent1";
            this.pnlContent1.Size = new System.Drawing.Size(264, 30);
            this.pnlContent1.TabIndex = 53;
            // 
            // lblLinkerName
            // 
            this.lblLinkerName.AutoSize = true;
            this.lblLinkerName.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblLinkerName.Location = new System.Drawing.Point(9, 6);
            this.lblLinkerName.Name = "lblLinkerName";
            this.lblLinkerName.Size = new System.Drawing.Size(16, 17);
            this.lblLinkerName.TabIndex = 46;
            this.lblLinkerName.Text = "  ";
            // 
            // pnlTitle2
            // 
            this.pnlTitle2.BackColor = System.Drawing.Color.FromArgb(240, 243, 248);
            tBorderRenderStyle49.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle49.LineWidth = 1F;
            tBorderRenderStyle49.ShowBottomLine = false;
            tBorderRenderStyle49.ShowLeftLine = false;
            tBorderRenderStyle49.ShowTopLine = false;
            this.pnlTitle2.BorderRenderStyle = tBorderRenderStyle49;
            this.pnlTitle2.Controls.Add(this.label10);
            this.pnlTitle2.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlTitle2.Location = new System.Drawing.Point(1, 1);
            this.pnlTitle2.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTitle2.Name = "pnlTitle2";
            this.pnlTitle2.Size = new System.Drawing.Size(135, 30);
            this.pnlTitle2.TabIndex = 45;
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label10.Location = new System.Drawing.Point(74, 6);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(32, 17);
            this.label10.TabIndex = 0;
            this.label10.Text = "姓名";
            // 
            // panelEx10
            // 
            tBorderRenderStyle50.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle50.LineWidth = 1F;
            tBorderRenderStyle50.ShowBottomLine = false;
            this.panelEx10.BorderRenderStyle = tBorderRenderStyle50;
            this.panelEx10.Controls.Add(this.label8);
            this.panelEx10.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx10.Location = new System.Drawing.Point(0, 42);
            this.panelEx10.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx10.Name = "panelEx10";
            this.panelEx10.Size = new System.Drawing.Size(799, 38);
            this.panelEx10.TabIndex = 54;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label8.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label8.Location = new System.Drawing.Point(20, 10);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(68, 17);
            this.label8.TabIndex = 0;
            this.label8.Text = "联系人信息";
            // 
            // panelEx1
            // 
            tBorderRenderStyle51.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle51.LineWidth = 1F;
            tBorderRenderStyle51.ShowBottomLine = false;
            tBorderRenderStyle51.ShowLeftLine = false;
            tBorderRenderStyle51.ShowRightLine = false;
            tBorderRenderStyle51.ShowTopLine = false;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle51;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Location = new System.Drawing.Point(0, 32);
            this.panelEx1.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(799, 10);
            this.panelEx1.TabIndex = 93;
            // 
            // panelEx33
            // 
            this.panelEx33.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle52.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle52.LineWidth = 1F;
            this.panelEx33.BorderRenderStyle = tBorderRenderStyle52;
            this.panelEx33.Controls.Add(this.panelEx7);
            this.panelEx33.Controls.Add(this.pnlTitle1);
            this.panelEx33.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx33.Location = new System.Drawing.Point(0, 0);
            this.panelEx33.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx33.Name = "panelEx33";
            this.panelEx33.Padding = new System.Windows.Forms.Padding(1);
            this.panelEx33.Size = new System.Drawing.Size(799, 32);
            this.panelEx33.TabIndex = 52;
            // 
            // panelEx7
            // 
            tBorderRenderStyle53.LineColor = System.Drawing.Color.Gainsboro;
            tBorderRenderStyle53.LineWidth = 1F;
            tBorderRenderStyle53.ShowBottomLine = false;
            tBorderRenderStyle53.ShowLeftLine = false;
            tBorderRenderStyle53.ShowRightLine = false;
            tBorderRenderStyle53.ShowTopLine = false;
            this.panelEx7.BorderRenderStyle = tBorderRenderStyle53;
            this.panelEx7.Controls.Add(this.lblSuppolierName);
            this.panelEx7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx7.Location = new System.Drawing.Point(136, 1);
            this.panelEx7.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx7.Name = "panelEx7";
            this.panelEx7.Size = new System.Drawing.Size(662, 30);
            this.panelEx7.TabIndex = 54;
            // 
            // lblSuppolierName
            // 
            this.lblSuppolierName.AutoSize = true;
            this.lblSuppolierName.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblSuppolierName.Location = new System.Drawing.Point(9, 7);
            this.lblSuppolierName.Name = "lblSuppolierName";
            this.lblSuppolierName.Size = new System.Drawing.Size(16, 17);
            this.lblSuppolierName.TabIndex = 47;
            this.lblSuppolierName.Text = "  ";
            // 
            // pnlTitle1
            // 
            this.pnlTitle1.BackColor = System.Drawing.Color.FromArgb(240, 243, 248);
            tBorderRenderStyle54.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle54.LineWidth = 1F;
            tBorderRenderStyle54.ShowBottomLine = false;
            tBorderRenderStyle54.ShowLeftLine = false;
            tBorderRenderStyle54.ShowTopLine = false;
            this.pnlTitle1.BorderRenderStyle = tBorderRenderStyle54;
            this.pnlTitle1.Controls.Add(this.label16);
            this.pnlTitle1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlTitle1.Location = new System.Drawing.Point(1, 1);
            this.pnlTitle1.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTitle1.Name = "pnlTitle1";
            this.pnlTitle1.Size = new System.Drawing.Size(135, 30);
            this.pnlTitle1.TabIndex = 46;
            // 
            // label16
            // 
            this.label16.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label16.AutoSize = true;
            this.label16.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label16.Location = new System.Drawing.Point(50, 6);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(56, 17);
            this.label16.TabIndex = 0;
            this.label16.Text = "单位名称";
            // 
            // panelEx5
            // 
            this.panelEx5.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle55.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle55.LineWidth = 1F;
            this.panelEx5.BorderRenderStyle = tBorderRenderStyle55;
            this.panelEx5.Controls.Add(this.btnBack);
            this.panelEx5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelEx5.Location = new System.Drawing.Point(0, 704);
            this.panelEx5.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx5.Name = "panelEx5";
            this.panelEx5.Size = new System.Drawing.Size(799, 38);
            this.panelEx5.TabIndex = 103;
            // 
            // picLoading
            // 
            this.picLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picLoading.BackColor = System.Drawing.Color.Transparent;
            this.picLoading.Image = ((System.Drawing.Image)(resources.GetObject("picLoading.Image")));
            this.picLoading.Location = new System.Drawing.Point(383, 355);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(32, 32);
            this.picLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picLoading.TabIndex = 134;
            this.picLoading.TabStop = false;
            this.picLoading.Visible = false;
            // 
            // btnBack
            // 
            this.btnBack.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnBack.BackColor = System.Drawing.Color.White;
            this.btnBack.BorderColor = System.Drawing.Color.FromArgb(66, 117, 171);
            this.btnBack.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBack.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnBack.ForeColor = System.Drawing.Color.FromArgb(66, 117, 171);
            this.btnBack.Location = new System.Drawing.Point(349, 2);
            this.btnBack.Name = "btnBack";
            this.btnBack.Radius = 6;
            this.btnBack.RoundeStyle = WELRITEC.ProjectManage.UserControls.CtrlRoundLabel.RoundStyle.All;
            this.btnBack.Size = new System.Drawing.Size(100, 32);
            this.btnBack.TabIndex = 125;
            this.btnBack.Text = "返回";
            this.btnBack.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // FrmObtainDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(799, 742);
            this.Controls.Add(this.picLoading);
            this.Controls.Add(this.pnlBasicInfo);
            this.Controls.Add(this.panelEx5);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "FrmObtainDetail";
            this.SizeChanged += new System.EventHandler(this.FrmObtainDetail_SizeChanged);
            this.pnlBasicInfo.ResumeLayout(false);
            this.panelEx69.ResumeLayout(false);
            this.panelEx13.ResumeLayout(false);
            this.panelEx13.PerformLayout();
            this.pnlTitle16.ResumeLayout(false);
            this.pnlTitle16.PerformLayout();
            this.panelEx64.ResumeLayout(false);
            this.pnlContent10.ResumeLayout(false);
            this.pnlContent10.PerformLayout();
            this.pnlTitle15.ResumeLayout(false);
            this.pnlTitle15.PerformLayout();
            this.pnlContent9.ResumeLayout(false);
            this.pnlContent9.PerformLayout();
            this.pnlTitle14.ResumeLayout(false);
            this.pnlTitle14.PerformLayout();
            this.panelEx58.ResumeLayout(false);
            this.panelEx58.PerformLayout();
            this.pnlOrderDetailContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.olvOrderDetail)).EndInit();
            this.panelEx55.ResumeLayout(false);
            this.panelEx55.PerformLayout();
            this.panelEx49.ResumeLayout(false);
            this.panelEx12.ResumeLayout(false);
            this.panelEx12.PerformLayout();
            this.pnlTitle13.ResumeLayout(false);
            this.pnlTitle13.PerformLayout();
            this.panelEx44.ResumeLayout(false);
            this.pnlContent8.ResumeLayout(false);
            this.pnlContent8.PerformLayout();
            this.pnlTitle12.ResumeLayout(false);
            this.pnlTitle12.PerformLayout();
            this.pnlContent7.ResumeLayout(false);
            this.pnlContent7.PerformLayout();
            this.pnlTitle11.ResumeLayout(false);
            this.pnlTitle11.PerformLayout();
            this.panelEx39.ResumeLayout(false);
            this.pnlContent6.ResumeLayout(false);
            this.pnlContent6.PerformLayout();
            this.pnlTitle10.ResumeLayout(false);
            this.pnlTitle10.PerformLayout();
            this.pnlContent5.ResumeLayout(false);
            this.pnlContent5.PerformLayout();
            this.pnlTitle9.ResumeLayout(false);
            this.pnlTitle9.PerformLayout();
            this.panelEx37.ResumeLayout(false);
            this.panelEx37.PerformLayout();
            this.panelEx32.ResumeLayout(false);
            this.panelEx11.ResumeLayout(false);
            this.panelEx11.PerformLayout();
            this.pnlTitle8.ResumeLayout(false);
            this.pnlTitle8.PerformLayout();
            this.panelEx9.ResumeLayout(false);
            this.pnlContent4.ResumeLayout(false);
            this.pnlContent4.PerformLayout();
            this.pnlTitle7.ResumeLayout(false);
            this.pnlTitle7.PerformLayout();
            this.pnlContent3.ResumeLayout(false);
            this.pnlContent3.PerformLayout();
            this.pnlTitle6.ResumeLayout(false);
            this.pnlTitle6.PerformLayout();
            this.panelEx2.ResumeLayout(false);
            this.panelEx8.ResumeLayout(false);
            this.panelEx8.PerformLayout();
            this.pnlTitle5.ResumeLayout(false);
            this.pnlTitle5.PerformLayout();
            this.panelEx79.ResumeLayout(false);
            this.panelEx79.PerformLayout();
            this.panelEx27.ResumeLayout(false);
            this.panelEx6.ResumeLayout(false);
            this.panelEx6.PerformLayout();
            this.pnlTitle4.ResumeLayout(false);
            this.pnlTitle4.PerformLayout();
            this.panelEx17.ResumeLayout(false);
            this.pnlContent2.ResumeLayout(false);
            this.pnlContent2.PerformLayout();
            this.pnlTitle3.ResumeLayout(false);
            this.pnlTitle3.PerformLayout();
            this.pnlContent1.ResumeLayout(false);
            this.pnlContent1.PerformLayout();
            this.pnlTitle2.ResumeLayout(false);
            this.pnlTitle2.PerformLayout();
            this.panelEx10.ResumeLayout(false);
            this.panelEx10.PerformLayout();
            this.panelEx33.ResumeLayout(false);
            this.panelEx7.ResumeLayout(false);
            this.panelEx7.PerformLayout();
            this.pnlTitle1.ResumeLayout(false);
            this.pnlTitle1.PerformLayout();
            this.panelEx5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            this.ResumeLayout(false);

        }

        public Comm.Controls.VCL.PanelEx pnlBasicInfo;
        public Comm.Controls.VCL.PanelEx panelEx2;
        public Comm.Controls.VCL.PanelEx pnlTitle5;
        private System.Windows.Forms.Label label5;
        public Comm.Controls.VCL.PanelEx panelEx79;
        private System.Windows.Forms.Label label43;
        public Comm.Controls.VCL.PanelEx panelEx27;
        public System.Windows.Forms.Label lblLinkerEmail;
        public Comm.Controls.VCL.PanelEx pnlTitle4;
        private System.Windows.Forms.Label label14;
        public Comm.Controls.VCL.PanelEx panelEx17;
        public Comm.Controls.VCL.PanelEx pnlContent2;
        public System.Windows.Forms.Label lblLinkerTel;
        public Comm.Controls.VCL.PanelEx pnlTitle3;
        private System.Windows.Forms.Label label7;
        public Comm.Controls.VCL.PanelEx pnlContent1;
        public System.Windows.Forms.Label lblLinkerName;
        public Comm.Controls.VCL.PanelEx pnlTitle2;
        private System.Windows.Forms.Label label10;
        public Comm.Controls.VCL.PanelEx panelEx10;
        private System.Windows.Forms.Label label8;
        public Comm.Controls.VCL.PanelEx panelEx55;
        private System.Windows.Forms.Label label34;
        public Comm.Controls.VCL.PanelEx panelEx49;
        public System.Windows.Forms.Label lblInvoiceAddr;
        public Comm.Controls.VCL.PanelEx pnlTitle13;
        private System.Windows.Forms.Label label32;
        public Comm.Controls.VCL.PanelEx panelEx44;
        public Comm.Controls.VCL.PanelEx pnlContent8;
        public System.Windows.Forms.Label lblBank;
        public Comm.Controls.VCL.PanelEx pnlTitle12;
        private System.Windows.Forms.Label label26;
        public Comm.Controls.VCL.PanelEx pnlContent7;
        public System.Windows.Forms.Label lblTaxNo;
        public Comm.Controls.VCL.PanelEx pnlTitle11;
        private System.Windows.Forms.Label label28;
        public Comm.Controls.VCL.PanelEx panelEx39;
        public Comm.Controls.VCL.PanelEx pnlContent6;
        public System.Windows.Forms.Label lblInvoiceTitle;
        public Comm.Controls.VCL.PanelEx pnlTitle10;
        public Comm.Controls.VCL.PanelEx pnlContent5;
        public System.Windows.Forms.Label lblInvoiceType;
        public Comm.Controls.VCL.PanelEx pnlTitle9;
        private System.Windows.Forms.Label label24;
        public Comm.Controls.VCL.PanelEx panelEx37;
        private System.Windows.Forms.Label label20;
        public Comm.Controls.VCL.PanelEx panelEx32;
        public System.Windows.Forms.Label lblPostLinkerAddress;
        public Comm.Controls.VCL.PanelEx pnlTitle8;
        private System.Windows.Forms.Label label19;
        public Comm.Controls.VCL.PanelEx panelEx9;
        public Comm.Controls.VCL.PanelEx pnlContent4;
        public System.Windows.Forms.Label lblPostLinkerTel;
        public Comm.Controls.VCL.PanelEx pnlTitle7;
        private System.Windows.Forms.Label label11;
        public Comm.Controls.VCL.PanelEx pnlContent3;
        public System.Windows.Forms.Label lblPostLinker;
        public Comm.Controls.VCL.PanelEx pnlTitle6;
        private System.Windows.Forms.Label label15;
        public Comm.Controls.VCL.PanelEx pnlOrderDetailContainer;
        public Comm.Controls.VCL.PanelEx panelEx69;
        public Comm.Controls.VCL.PanelEx pnlTitle16;
        private System.Windows.Forms.Label label44;
        public Comm.Controls.VCL.PanelEx panelEx64;
        public Comm.Controls.VCL.PanelEx pnlContent10;
        public System.Windows.Forms.Label lblPayMethod;
        public Comm.Controls.VCL.PanelEx pnlTitle15;
        private System.Windows.Forms.Label label39;
        public Comm.Controls.VCL.PanelEx pnlContent9;
        public System.Windows.Forms.Label lblIsPost;
        public Comm.Controls.VCL.PanelEx pnlTitle14;
        private System.Windows.Forms.Label label41;
        public Comm.Controls.VCL.PanelEx panelEx58;
        private System.Windows.Forms.Label label35;
        private ObjectListViewEx.ObjectListView olvOrderDetail;
        private Comm.Controls.VCL.PanelEx panelEx33;
        public Comm.Controls.VCL.PanelEx pnlTitle1;
        private System.Windows.Forms.Label label16;
        public System.Windows.Forms.Label lblSuppolierName;
        public Comm.Controls.VCL.PanelEx panelEx50;
        public System.Windows.Forms.Label lblAddresseeUnit;
        private System.Windows.Forms.Label label22;
        public System.Windows.Forms.Label lblTotal;
        public Comm.Controls.VCL.PanelEx panelEx1;
        public Comm.Controls.VCL.PanelEx panelEx4;
        public Comm.Controls.VCL.PanelEx panelEx3;
        public Comm.Controls.VCL.PanelEx panelEx5;
        public Comm.Controls.VCL.PanelEx panelEx6;
        public Comm.Controls.VCL.PanelEx panelEx7;
        public Comm.Controls.VCL.PanelEx panelEx8;
        public Comm.Controls.VCL.PanelEx panelEx12;
        public Comm.Controls.VCL.PanelEx panelEx11;
        public Comm.Controls.VCL.PanelEx panelEx13;
        private System.Windows.Forms.PictureBox picLoading;
        private WELRITEC.ProjectManage.UserControls.CtrlRoundLabel btnBack;
    }
}
