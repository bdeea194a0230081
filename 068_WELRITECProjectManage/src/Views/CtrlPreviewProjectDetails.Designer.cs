using Comm.Controls.VCL;
using WELRITEC.ProjectManage.UserControls;
using ObjectListViewEx;

namespace WELRITEC.ProjectManage.Views;

public partial class CtrlPreviewProjectDetails
{
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlPreviewProjectDetails));
        this.pnlMain = new PanelEx();
        this.pnlAttachmentsShow = new PanelEx();
        this.pnlAttachments = new System.Windows.Forms.FlowLayoutPanel();
        this.panelEx52 = new PanelEx();
        this.label24 = new System.Windows.Forms.Label();
        this.panelEx47 = new PanelEx();
        this.lblpnlAttachmentsShow = new System.Windows.Forms.Label();
        this.label13 = new System.Windows.Forms.Label();
        this.pnlPacks = new PanelEx();
        this.olvPackList = new ObjectListViewEx.ObjectListView();
        headerFormatStyle = new HeaderFormatStyle();
        this.pnlLimitedPrice = new PanelEx();
        this.panelEx13 = new PanelEx();
        this.lblLimitedPrice = new System.Windows.Forms.Label();
        this.panelEx14 = new PanelEx();
        this.label26 = new System.Windows.Forms.Label();
        this.panelEx57 = new PanelEx();
        this.lblpnlPacks = new System.Windows.Forms.Label();
        this.label25 = new System.Windows.Forms.Label();
        this.pnlMaterial = new PanelEx();
        this.panelEx1 = new PanelEx();
        this.olvMaterialList = new ObjectListViewEx.ObjectListView();
        this.pnlMaterialTail = new PanelEx();
        this.label9 = new System.Windows.Forms.Label();
        this.ctrlPage = new CtrlPage();
        this.panelEx53 = new PanelEx();
        this.lblpnlMaterial = new System.Windows.Forms.Label();
        this.label19 = new System.Windows.Forms.Label();
        this.pnlOrgInfo = new PanelEx();
        this.panelEx49 = new PanelEx();
        this.panelEx56 = new PanelEx();
        this.lblAgentLinkerAddress = new System.Windows.Forms.Label();
        this.panelEx58 = new PanelEx();
        this.label28 = new System.Windows.Forms.Label();
        this.panelEx34 = new PanelEx();
        this.panelEx37 = new PanelEx();
        this.lblAgentLinkerEmail = new System.Windows.Forms.Label();
        this.panelEx38 = new PanelEx();
        this.label15 = new System.Windows.Forms.Label();
        this.panelEx39 = new PanelEx();
        this.lblAgentLinkerTel = new System.Windows.Forms.Label();
        this.panelEx40 = new PanelEx();
        this.label18 = new System.Windows.Forms.Label();
        this.panelEx41 = new PanelEx();
        this.panelEx42 = new PanelEx();
        this.lblAgentLinkerName = new System.Windows.Forms.Label();
        this.panelEx43 = new PanelEx();
        this.label20 = new System.Windows.Forms.Label();
        this.panelEx44 = new PanelEx();
        this.lblAgentName = new System.Windows.Forms.Label();
        this.panelEx45 = new PanelEx();
        this.label22 = new System.Windows.Forms.Label();
        this.panelEx46 = new PanelEx();
        this.label23 = new System.Windows.Forms.Label();
        this.panelEx48 = new PanelEx();
        this.panelEx51 = new PanelEx();
        this.lblBuyersLinkerAddress = new System.Windows.Forms.Label();
        this.panelEx54 = new PanelEx();
        this.label27 = new System.Windows.Forms.Label();
        this.panelEx59 = new PanelEx();
        this.panelEx60 = new PanelEx();
        this.lblBuyersLinkerEmail = new System.Windows.Forms.Label();
        this.panelEx61 = new PanelEx();
        this.label34 = new System.Windows.Forms.Label();
        this.panelEx62 = new PanelEx();
        this.lblBuyersLinkerTel = new System.Windows.Forms.Label();
        this.panelEx63 = new PanelEx();
        this.label36 = new System.Windows.Forms.Label();
        this.panelEx64 = new PanelEx();
        this.panelEx65 = new PanelEx();
        this.lblBuyersLinkerName = new System.Windows.Forms.Label();
        this.panelEx66 = new PanelEx();
        this.label38 = new System.Windows.Forms.Label();
        this.panelEx67 = new PanelEx();
        this.lblBuyersName = new System.Windows.Forms.Label();
        this.panelEx68 = new PanelEx();
        this.label40 = new System.Windows.Forms.Label();
        this.panelEx69 = new PanelEx();
        this.label41 = new System.Windows.Forms.Label();
        this.panelEx70 = new PanelEx();
        this.lblpnlOrgInfo = new System.Windows.Forms.Label();
        this.label42 = new System.Windows.Forms.Label();
        this.pnlBasicInfo = new PanelEx();
        this.panelEx32 = new PanelEx();
        this.panelEx35 = new PanelEx();
        this.rtxContent = new System.Windows.Forms.RichTextBox();
        this.panelEx36 = new PanelEx();
        this.label16 = new System.Windows.Forms.Label();
        this.panelEx79 = new PanelEx();
        this.panelEx80 = new PanelEx();
        this.lblArea = new System.Windows.Forms.Label();
        this.panelEx81 = new PanelEx();
        this.label31 = new System.Windows.Forms.Label();
        this.panelEx74 = new PanelEx();
        this.panelEx75 = new PanelEx();
        this.lblAccordingToLaw = new System.Windows.Forms.Label();
        this.panelEx76 = new PanelEx();
        this.label11 = new System.Windows.Forms.Label();
        this.panelEx77 = new PanelEx();
        this.lblTotalBudget = new System.Windows.Forms.Label();
        this.panelEx78 = new PanelEx();
        this.label43 = new System.Windows.Forms.Label();
        this.panelEx50 = new PanelEx();
        this.panelEx55 = new PanelEx();
        this.lblBeyondLegalLimit = new System.Windows.Forms.Label();
        this.panelEx71 = new PanelEx();
        this.label17 = new System.Windows.Forms.Label();
        this.panelEx72 = new PanelEx();
        this.lblPurchaseLevel = new System.Windows.Forms.Label();
        this.panelEx73 = new PanelEx();
        this.label33 = new System.Windows.Forms.Label();
        this.panelEx27 = new PanelEx();
        this.panelEx28 = new PanelEx();
        this.lblPurchaseClass = new System.Windows.Forms.Label();
        this.panelEx29 = new PanelEx();
        this.label29 = new System.Windows.Forms.Label();
        this.panelEx30 = new PanelEx();
        this.lblSystemType = new System.Windows.Forms.Label();
        this.panelEx31 = new PanelEx();
        this.label14 = new System.Windows.Forms.Label();
        this.panelEx22 = new PanelEx();
        this.panelEx23 = new PanelEx();
        this.lblProjectIndustry = new System.Windows.Forms.Label();
        this.panelEx24 = new PanelEx();
        this.label21 = new System.Windows.Forms.Label();
        this.panelEx25 = new PanelEx();
        this.lblAnnualAgreement = new System.Windows.Forms.Label();
        this.panelEx26 = new PanelEx();
        this.label8 = new System.Windows.Forms.Label();
        this.panelEx17 = new PanelEx();
        this.pnlConstructionName = new PanelEx();
        this.lblConstructPrj = new System.Windows.Forms.Label();
        this.pnlConstructionTiltle = new PanelEx();
        this.label7 = new System.Windows.Forms.Label();
        this.panelEx20 = new PanelEx();
        this.lblPrjNature = new System.Windows.Forms.Label();
        this.panelEx21 = new PanelEx();
        this.label12 = new System.Windows.Forms.Label();
        this.panelEx10 = new PanelEx();
        this.pnlContractName = new PanelEx();
        this.lblContract = new System.Windows.Forms.Label();
        this.pnlContractTitle = new PanelEx();
        this.label5 = new System.Windows.Forms.Label();
        this.panelEx15 = new PanelEx();
        this.lblProjectClass = new System.Windows.Forms.Label();
        this.panelEx16 = new PanelEx();
        this.label10 = new System.Windows.Forms.Label();
        this.panelEx2 = new PanelEx();
        this.panelEx3 = new PanelEx();
        this.lblReviewMethod = new System.Windows.Forms.Label();
        this.panelEx4 = new PanelEx();
        this.label4 = new System.Windows.Forms.Label();
        this.panelEx6 = new PanelEx();
        this.lblTenderMethod = new System.Windows.Forms.Label();
        this.panelEx9 = new PanelEx();
        this.label6 = new System.Windows.Forms.Label();
        this.panelEx7 = new PanelEx();
        this.panelEx12 = new PanelEx();
        this.lblProjectName = new System.Windows.Forms.Label();
        this.panelEx5 = new PanelEx();
        this.label3 = new System.Windows.Forms.Label();
        this.panelEx11 = new PanelEx();
        this.lblProjectNo = new System.Windows.Forms.Label();
        this.panelEx8 = new PanelEx();
        this.label1 = new System.Windows.Forms.Label();
        this.panelEx33 = new PanelEx();
        this.lblpnlBasicInfo = new System.Windows.Forms.Label();
        this.label2 = new System.Windows.Forms.Label();
        this.pnlReturn = new PanelEx();
        this.llbReturn = new System.Windows.Forms.LinkLabel();
        this.picReturn = new System.Windows.Forms.PictureBox();
        this.picLoadingPrjInfo = new System.Windows.Forms.PictureBox();
        this.pnlMain.SuspendLayout();
        this.pnlAttachmentsShow.SuspendLayout();
        this.panelEx52.SuspendLayout();
        this.panelEx47.SuspendLayout();
        this.pnlPacks.SuspendLayout();
        (this.olvPackList as System.ComponentModel.ISupportInitialize).BeginInit();
        this.pnlLimitedPrice.SuspendLayout();
        this.panelEx13.SuspendLayout();
        this.panelEx14.SuspendLayout();
        this.panelEx57.SuspendLayout();
        this.pnlMaterial.SuspendLayout();
        this.panelEx1.SuspendLayout();
        (this.olvMaterialList as System.ComponentModel.ISupportInitialize).BeginInit();
        this.pnlMaterialTail.SuspendLayout();
        this.panelEx53.SuspendLayout();
        this.pnlOrgInfo.SuspendLayout();
        this.panelEx49.SuspendLayout();
        this.panelEx56.SuspendLayout();
        this.panelEx58.SuspendLayout();
        this.panelEx34.SuspendLayout();
        this.panelEx37.SuspendLayout();
        this.panelEx38.SuspendLayout();
        this.panelEx39.SuspendLayout();
        this.panelEx40.SuspendLayout();
        this.panelEx41.SuspendLayout();
        this.panelEx42.SuspendLayout();
        this.panelEx43.SuspendLayout();
        this.panelEx44.SuspendLayout();
        this.panelEx45.SuspendLayout();
        this.panelEx46.SuspendLayout();
        this.panelEx48.SuspendLayout();
        this.panelEx51.SuspendLayout();
        this.panelEx54.SuspendLayout();
        this.panelEx59.SuspendLayout();
        this.panelEx60.SuspendLayout();
        this.panelEx61.SuspendLayout();
        this.panelEx62.SuspendLayout();
        this.panelEx63.SuspendLayout();
        this.panelEx64.SuspendLayout();
        this.panelEx65.SuspendLayout();
        this.panelEx66.SuspendLayout();
        this.panelEx67.SuspendLayout();
        this.panelEx68.SuspendLayout();
        this.panelEx69.SuspendLayout();
        this.panelEx70.SuspendLayout();
        this.pnlBasicInfo.SuspendLayout();
        this.panelEx32.SuspendLayout();
        this.panelEx35.SuspendLayout();
        this.panelEx36.SuspendLayout();
        this.panelEx79.SuspendLayout();
        this.panelEx80.SuspendLayout();
        this.panelEx81.SuspendLayout();
        this.panelEx74.SuspendLayout();
        this.panelEx75.SuspendLayout();
        this.panelEx76.SuspendLayout();
        this.panelEx77.SuspendLayout();
        this.panelEx78.SuspendLayout();
        this.panelEx50.SuspendLayout();
        this.panelEx55.SuspendLayout();
        this.panelEx71.SuspendLayout();
        this.panelEx72.SuspendLayout();
        this.panelEx73.SuspendLayout();
        this.panelEx27.SuspendLayout();
        this.panelEx28.SuspendLayout();
        this.panelEx29.SuspendLayout();
        this.panelEx30.SuspendLayout();
        this.panelEx31.SuspendLayout();
        this.panelEx22.SuspendLayout();
        this.panelEx23.SuspendLayout();
        this.panelEx24.SuspendLayout();
        this.panelEx25.SuspendLayout();
        this.panelEx26.SuspendLayout();
        this.panelEx17.SuspendLayout();
        this.pnlConstructionName.SuspendLayout();
        this.pnlConstructionTiltle.SuspendLayout();
        this.panelEx20.SuspendLayout();
        this.panelEx21.SuspendLayout();
        this.panelEx10.SuspendLayout();
        this.pnlContractName.SuspendLayout();
        this.pnlContractTitle.SuspendLayout();
        this.panelEx15.SuspendLayout();
        this.panelEx16.SuspendLayout();
        this.panelEx2.SuspendLayout();
        this.panelEx3.SuspendLayout();
        this.panelEx4.SuspendLayout();
        this.panelEx6.SuspendLayout();
        this.panelEx9.SuspendLayout();
        this.panelEx7.SuspendLayout();
        this.panelEx12.SuspendLayout();
        this.panelEx5.SuspendLayout();
        this.panelEx11.SuspendLayout();
        this.panelEx8.SuspendLayout();
        this.panelEx33.SuspendLayout();
        this.pnlReturn.SuspendLayout();
        (this.picReturn as System.ComponentModel.ISupportInitialize).BeginInit();
        (this.picLoadingPrjInfo as System.ComponentModel.ISupportInitialize).BeginInit();
        this.SuspendLayout();
        // 
        // pnlMain
        // 
        this.pnlMain.AutoScroll = true;
        this.pnlMain.BorderRenderStyle = new TBorderRenderStyle() { LineColor = System.Drawing.Color.FromArgb(224,224,224), LineWidth = 1F, ShowBottomLine = false, ShowTopLine = false };
        this.pnlMain.Controls.Add(this.pnlAttachmentsShow);
        this.pnlMain.Controls.Add(this.panelEx47);
        this.pnlMain.Controls.Add(this.pnlPacks);
        this.pnlMain.Controls.Add(this.panelEx57);
        this.pnlMain.Controls.Add(this.pnlMaterial);
        this.pnlMain.Controls.Add(this.panelEx53);
        this.pnlMain.Controls.Add(this.pnlOrgInfo);
        this.pnlMain.Controls.Add(this.panelEx70);
        this.pnlMain.Controls.Add(this.pnlBasicInfo);
        this.pnlMain.Controls.Add(this.panelEx33);
        this.pnlMain.Controls.Add(this.pnlReturn);
        this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
        this.pnlMain.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        this.pnlMain.Location = new System.Drawing.Point(0, 0);
        this.pnlMain.Margin = new System.Windows.Forms.Padding(0);
        this.pnlMain.Name = "pnlMain";
        this.pnlMain.Padding = new System.Windows.Forms.Padding(1, 1, 0, 0);
        this.pnlMain.Size = new System.Drawing.Size(815, 630);
        this.pnlMain.TabIndex = 51;
        // 
        // pnlAttachmentsShow
        // 
        this.pnlAttachmentsShow.BorderRenderStyle = new TBorderRenderStyle() { LineColor = System.Drawing.Color.Gainsboro, LineWidth = 1F, ShowLeftLine = false, ShowTopLine = false };
        this.pnlAttachmentsShow.Controls.Add(this.pnlAttachments);
        this.pnlAttachmentsShow.Controls.Add(this.panelEx52);
        this.pnlAttachmentsShow.Dock = System.Windows.Forms.DockStyle.Top;
        this.pnlAttachmentsShow.Location = new System.Drawing.Point(1, 851);
        this.pnlAttachmentsShow.Margin = new System.Windows.Forms.Padding(0);
        this.pnlAttachmentsShow.Name = "pnlAttachmentsShow";
        this.pnlAttachmentsShow.Padding = new System.Windows.Forms.Padding(0, 0, 1, 1);
        this.pnlAttachmentsShow.Size = new System.Drawing.Size(797, 63);
        this.pnlAttachmentsShow.TabIndex = 73;
        // 
        // pnlAttachments
        // 
        this.pnlAttachments.Dock = System.Windows.Forms.DockStyle.Fill;
        this.pnlAttachments.Location = new System.Drawing.Point(135, 0);
        this.pnlAttachments.Name = "pnlAttachments";
        this.pnlAttachments.Size = new System.Drawing.Size(661, 62);
        this.pnlAttachments.TabIndex = 125;
        // 
        // panelEx52
        // 
        this.panelEx52.BackColor = System.Drawing.Color.FromArgb(247, 249, 252);
        this.panelEx52.BorderRenderStyle = new TBorderRenderStyle() { LineColor = System.Drawing.Color.FromArgb(224,224,224), LineWidth = 1F, ShowBottomLine = false, ShowLeftLine = false, ShowTopLine = false };
        this.panelEx52.Controls.Add(this.label24);
        this.panelEx52.Dock = System.Windows.Forms.DockStyle.Left;
        this.panelEx52.Location = new System.Drawing.Point(0, 0);
        this.panelEx52.Margin = new System.Windows.Forms.Padding(0);
        this.panelEx52.Name = "panelEx52";
        this.panelEx52.Size = new System.Drawing.Size(135, 62);
        this.panelEx52.TabIndex = 45;
        this.panelEx52.Tag = "col1";
        // 
        // label24
        // 
        this.label24.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.label24.AutoSize = true;
        this.label24.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        this.label24.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.label24.Location = new System.Drawing.Point(72, 22);
        this.label24.Name = "label24";
        this.label24.Size = new System.Drawing.Size(32, 17);
        this.label24.TabIndex = 0;
        this.label24.Text = "附件";
        // 
        // panelEx47
        // 
        this.panelEx47.BorderRenderStyle = new TBorderRenderStyle() { LineColor = System.Drawing.Color.FromArgb(224,224,224), LineWidth = 1F, ShowLeftLine = false, ShowTopLine = false };
        this.panelEx47.Controls.Add(this.lblpnlAttachmentsShow);
        this.panelEx47.Controls.Add(this.label13);
        this.panelEx47.Cursor = System.Windows.Forms.Cursors.Hand;
        this.panelEx47.Dock = System.Windows.Forms.DockStyle.Top;
        this.panelEx47.Location = new System.Drawing.Point(1, 821);
        this.panelEx47.Margin = new System.Windows.Forms.Padding(0);
        this.panelEx47.Name = "panelEx47";
        this.panelEx47.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
        this.panelEx47.Size = new System.Drawing.Size(797, 30);
        this.panelEx47.TabIndex = 72;
        this.panelEx47.Tag = "pnlAttachmentsShow";
        this.panelEx47.MouseClick += OnDisplayModouleInfo;
        // 
        // lblpnlAttachmentsShow
        // 
        this.lblpnlAttachmentsShow.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        this.lblpnlAttachmentsShow.AutoSize = true;
        this.lblpnlAttachmentsShow.Cursor = System.Windows.Forms.Cursors.Hand;
        this.lblpnlAttachmentsShow.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        this.lblpnlAttachmentsShow.ForeColor = System.Drawing.Color.FromArgb(2, 123, 208);
        this.lblpnlAttachmentsShow.Location = new System.Drawing.Point(732, 6);
        this.lblpnlAttachmentsShow.Name = "lblpnlAttachmentsShow";
        this.lblpnlAttachmentsShow.Size = new System.Drawing.Size(32, 17);
        this.lblpnlAttachmentsShow.TabIndex = 50;
        this.lblpnlAttachmentsShow.Tag = "pnlAttachmentsShow";
        this.lblpnlAttachmentsShow.Text = "收起";
        this.lblpnlAttachmentsShow.MouseClick += OnDisplayModouleInfo;
        // 
        // label13
        // 
        this.label13.AutoSize = true;
        this.label13.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        this.label13.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.label13.Location = new System.Drawing.Point(12, 6);
        this.label13.Name = "label13";
        this.label13.Size = new System.Drawing.Size(75, 17);
        this.label13.TabIndex = 46;
        this.label13.Text = "5、附件信息";
        // 
        // pnlPacks
        // 
        this.pnlPacks.BorderRenderStyle = new TBorderRenderStyle() { LineColor = System.Drawing.Color.FromArgb(224,224,224), LineWidth = 1F, ShowLeftLine = false, ShowTopLine = false };
        this.pnlPacks.Controls.Add(this.olvPackList);
        this.pnlPacks.Controls.Add(this.pnlLimitedPrice);
        this.pnlPacks.Dock = System.Windows.Forms.DockStyle.Top;
        this.pnlPacks.Location = new System.Drawing.Point(1, 791);
        this.pnlPacks.Margin = new System.Windows.Forms.Padding(0);
        this.pnlPacks.Name = "pnlPacks";
        this.pnlPacks.Padding = new System.Windows.Forms.Padding(1, 0, 1, 1);
        this.pnlPacks.Size = new System.Drawing.Size(797, 30);
        this.pnlPacks.TabIndex = 77;
        // 
        // olvPackList
        // 
        this.olvPackList.AllowSelectNullItem = false;
        this.olvPackList.AlternateRowBackColor = System.Drawing.Color.FromArgb(240, 243, 248);
        this.olvPackList.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.olvPackList.CellEditUseWholeCell = false;
        this.olvPackList.Cursor = System.Windows.Forms.Cursors.Default;
        this.olvPackList.Dock = System.Windows.Forms.DockStyle.Fill;
        this.olvPackList.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
        this.olvPackList.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.olvPackList.FullRowSelect = true;
        this.olvPackList.GridLineStyle.HasLeftLine = false;
        this.olvPackList.GridLineStyle.HasRightLine = false;
        this.olvPackList.GridLineStyle.LineColor = System.Drawing.Color.LightGray;
        this.olvPackList.HeaderFormatStyle = headerFormatStyle;
        this.olvPackList.HeaderMaximumHeight = 40;
        this.olvPackList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
        this.olvPackList.HeaderWordWrap = true;
        this.olvPackList.HideSelection = false;
        this.olvPackList.Location = new System.Drawing.Point(1, 30);
        this.olvPackList.MultiSelect = false;
        this.olvPackList.Name = "olvPackList";
        this.olvPackList.RowHeight = 28;
        this.olvPackList.Scrollable = false;
        this.olvPackList.SelectedBackColor = System.Drawing.Color.PeachPuff;
        this.olvPackList.SelectedForeColor = System.Drawing.Color.FromArgb(93, 128, 201);
        this.olvPackList.ShowGroups = false;
        this.olvPackList.ShowSortIndicators = false;
        this.olvPackList.Size = new System.Drawing.Size(795, 0);
        this.olvPackList.TabIndex = 93;
        this.olvPackList.TabStop = false;
        this.olvPackList.UseAlternatingBackColors = true;
        this.olvPackList.UseCompatibleStateImageBehavior = false;
        this.olvPackList.UseHotItem = true;
        this.olvPackList.View = System.Windows.Forms.View.Details;
        this.olvPackList.CellClick += this.olvPackList_CellClick;
        this.olvPackList.CellOver += this.olvPackList_CellOver;
        // 
        // headerFormatStyle
        // 
        headerFormatStyle.Hot.BackColor = System.Drawing.Color.FromArgb(233, 239, 247);
        headerFormatStyle.Hot.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
        headerFormatStyle.Normal.BackColor = System.Drawing.Color.FromArgb(233, 239, 247);
        headerFormatStyle.Normal.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
        headerFormatStyle.Normal.FrameColor = System.Drawing.Color.FromArgb(64, 64, 64);
        // 
        // pnlLimitedPrice
        // 
        this.pnlLimitedPrice.BorderRenderStyle = new TBorderRenderStyle() { LineColor = System.Drawing.Color.Gainsboro, LineWidth = 1F, ShowLeftLine = false, ShowTopLine = false };
        this.pnlLimitedPrice.Controls.Add(this.panelEx13);
        this.pnlLimitedPrice.Controls.Add(this.panelEx14);
        this.pnlLimitedPrice.Dock = System.Windows.Forms.DockStyle.Top;
        this.pnlLimitedPrice.Location = new System.Drawing.Point(1, 0);
        this.pnlLimitedPrice.Margin = new System.Windows.Forms.Padding(0);
        this.pnlLimitedPrice.Name = "pnlLimitedPrice";
        this.pnlLimitedPrice.Padding = new System.Windows.Forms.Padding(0, 0, 1, 1);
        this.pnlLimitedPrice.Size = new System.Drawing.Size(795, 30);
        this.pnlLimitedPrice.TabIndex = 94;
        // 
        // panelEx13
        // 
        this.panelEx13.BorderRenderStyle = new TBorderRenderStyle() { LineColor = System.Drawing.Color.FromArgb(224,224,224), LineWidth = 1F, ShowBottomLine = false, ShowLeftLine = false, ShowRightLine = false, ShowTopLine = false };
        this.panelEx13.Controls.Add(this.lblLimitedPrice);
        this.panelEx13.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panelEx13.Location = new System.Drawing.Point(135, 0);
        this.panelEx13.Margin = new System.Windows.Forms.Padding(0);
        this.panelEx13.Name = "panelEx13";
        this.panelEx13.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
        this.panelEx13.Size = new System.Drawing.Size(659, 29);
        this.panelEx13.TabIndex = 53;
        // 
        // lblLimitedPrice
        // 
        this.lblLimitedPrice.AutoSize = true;
        this.lblLimitedPrice.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        this.lblLimitedPrice.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.lblLimitedPrice.Location = new System.Drawing.Point(9, 5);
        this.lblLimitedPrice.Name = "lblLimitedPrice";
        this.lblLimitedPrice.Size = new System.Drawing.Size(36, 17);
        this.lblLimitedPrice.TabIndex = 46;
        this.lblLimitedPrice.Text = "1000";
        // 
        // panelEx14
        // 
        this.panelEx14.BackColor = System.Drawing.Color.FromArgb(247, 249, 252);
        this.panelEx14.BorderRenderStyle = new TBorderRenderStyle() { LineColor = System.Drawing.Color.FromArgb(224,224,224), LineWidth = 1F, ShowBottomLine = false, ShowLeftLine = false, ShowTopLine = false };
        this.panelEx14.Controls.Add(this.label26);
        this.panelEx14.Dock = System.Windows.Forms.DockStyle.Left;
        this.panelEx14.Location = new System.Drawing.Point(0, 0);
        this.panelEx14.Margin = new System.Windows.Forms.Padding(0);
        this.panelEx14.Name = "panelEx14";
        this.panelEx14.Size = new System.Drawing.Size(135, 29);
        this.panelEx14.TabIndex = 45;
        this.panelEx14.Tag = "col1";
        // 
        // label26
        // 
        this.label26.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.label26.AutoSize = true;
        this.label26.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        this.label26.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.label26.Location = new System.Drawing.Point(7, 6);
        this.label26.Name = "label26";
        this.label26.Size = new System.Drawing.Size(116, 17);
        this.label26.TabIndex = 0;
        this.label26.Text = "项目最高限价（元）";
        // 
        // panelEx57
        // 
        this.panelEx57.BorderRenderStyle = new TBorderRenderStyle() { LineColor = System.Drawing.Color.FromArgb(224,224,224), LineWidth = 1F, ShowLeftLine = false, ShowTopLine = false };
        this.panelEx57.Controls.Add(this.lblpnlPacks);
        this.panelEx57.Controls.Add(this.label25);
        this.panelEx57.Cursor = System.Windows.Forms.Cursors.Hand;
        this.panelEx57.Dock = System.Windows.Forms.DockStyle.Top;
        this.panelEx57.Location = new System.Drawing.Point(1, 761);
        this.panelEx57.Margin = new System.Windows.Forms.Padding(0);
        this.panelEx57.Name = "panelEx57";
        this.panelEx57.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
        this.panelEx57.Size = new System.Drawing.Size(797, 30);
        this.panelEx57.TabIndex = 76;
        this.panelEx57.Tag = "pnlPacks";
        this.panelEx57.MouseClick += OnDisplayModouleInfo;
        // 
        // lblpnlPacks
        // 
        this.lblpnlPacks.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        this.lblpnlPacks.AutoSize = true;
        this.lblpnlPacks.Cursor = System.Windows.Forms.Cursors.Hand;
        this.lblpnlPacks.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        this.lblpnlPacks.ForeColor = System.Drawing.Color.FromArgb(2, 123, 208);
        this.lblpnlPacks.Location = new System.Drawing.Point(732, 6);
        this.lblpnlPacks.Name = "lblpnlPacks";
        this.lblpnlPacks.Size = new System.Drawing.Size(32, 17);
        this.lblpnlPacks.TabIndex = 49;
        this.lblpnlPacks.Tag = "pnlPacks";
        this.lblpnlPacks.Text = "收起";
        this.lblpnlPacks.MouseClick += OnDisplayModouleInfo;
        // 
        // label25
        // 
        this.label25.AutoSize = true;
        this.label25.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        this.label25.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.label25.Location = new System.Drawing.Point(12, 6);
        this.label25.Name = "label25";
        this.label25.Size = new System.Drawing.Size(111, 17);
        this.label25.TabIndex = 46;
        this.label25.Text = "4、标段（包）信息";
        // 
        // pnlMaterial
        // 
        this.pnlMaterial.BorderRenderStyle = new TBorderRenderStyle() { LineColor = System.Drawing.Color.FromArgb(224,224,224), LineWidth = 1F, ShowLeftLine = false, ShowTopLine = false };
        this.pnlMaterial.Controls.Add(this.panelEx1);
        this.pnlMaterial.Controls.Add(this.pnlMaterialTail);
        this.pnlMaterial.Dock = System.Windows.Forms.DockStyle.Top;
        this.pnlMaterial.Location = new System.Drawing.Point(1, 701);
        this.pnlMaterial.Margin = new System.Windows.Forms.Padding(0);
        this.pnlMaterial.Name = "pnlMaterial";
        this.pnlMaterial.Padding = new System.Windows.Forms.Padding(1, 0, 0, 1);
        this.pnlMaterial.Size = new System.Drawing.Size(797, 60);
        this.pnlMaterial.TabIndex = 75;
        // 
        // panelEx1
        // 
        this.panelEx1.BorderRenderStyle = new TBorderRenderStyle() { LineColor = System.Drawing.Color.FromArgb(224,224,224), LineWidth = 1F, ShowBottomLine = false, ShowLeftLine = false, ShowRightLine = false, ShowTopLine = false };
        this.panelEx1.Controls.Add(this.olvMaterialList);
        this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panelEx1.Location = new System.Drawing.Point(1, 0);
        this.panelEx1.Margin = new System.Windows.Forms.Padding(0);
        this.panelEx1.Name = "panelEx1";
        this.panelEx1.Padding = new System.Windows.Forms.Padding(1, 0, 0, 1);
        this.panelEx1.Size = new System.Drawing.Size(796, 29);
        this.panelEx1.TabIndex = 94;
        // 
        // olvMaterialList
        // 
        this.olvMaterialList.AllowSelectNullItem = false;
        this.olvMaterialList.AlternateRowBackColor = System.Drawing.Color.FromArgb(240, 243, 248);
        this.olvMaterialList.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.olvMaterialList.CellEditUseWholeCell = false;
        this.olvMaterialList.Cursor = System.Windows.Forms.Cursors.Default;
        this.olvMaterialList.Dock = System.Windows.Forms.DockStyle.Fill;
        this.olvMaterialList.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
        this.olvMaterialList.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.olvMaterialList.FullRowSelect = true;
        this.olvMaterialList.GridLineStyle.HasLeftLine = false;
        this.olvMaterialList.GridLineStyle.HasRightLine = false;
        this.olvMaterialList.GridLineStyle.LineColor = System.Drawing.Color.LightGray;
        this.olvMaterialList.HeaderFormatStyle = headerFormatStyle;
        this.olvMaterialList.HeaderMaximumHeight = 40;
        this.olvMaterialList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
        this.olvMaterialList.HeaderWordWrap = true;
        this.olvMaterialList.HideSelection = false;
        this.olvMaterialList.Location = new System.Drawing.Point(1, 0);
        this.olvMaterialList.MultiSelect = false;
        this.olvMaterialList.Name = "olvMaterialList";
        this.olvMaterialList.RowHeight = 28;
        this.olvMaterialList.Scrollable = false;
        this.olvMaterialList.SelectedBackColor = System.Drawing.Color.PeachPuff;
        this.olvMaterialList.SelectedForeColor = System.Drawing.Color.FromArgb(93, 128, 201);
        this.olvMaterialList.ShowGroups = false;
        this.olvMaterialList.ShowSortIndicators = false;
        this.olvMaterialList.Size = new System.Drawing.Size(795, 28);
        this.olvMaterialList.TabIndex = 93;
        this.olvMaterialList.TabStop = false;
        this.olvMaterialList.UseAlternatingBackColors = true;
        this.olvMaterialList.UseCompatibleStateImageBehavior = false;
        this.olvMaterialList.UseHotItem = true;
        this.olvMaterialList.View = System.Windows.Forms.View.Details;
        // 
        // pnlMaterialTail
        // 
        this.pnlMaterialTail.BorderRenderStyle = new TBorderRenderStyle() { LineColor = System.Drawing.Color.FromArgb(224, 224, 224), LineWidth = 1F, ShowBottomLine=false, ShowLeftLine = false, ShowRightLine = false };
        this.pnlMaterialTail.Controls.Add(this.label9);
        this.pnlMaterialTail.Controls.Add(this.ctrlPage);
        this.pnlMaterialTail.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.pnlMaterialTail.Location = new System.Drawing.Point(1, 29);
        this.pnlMaterialTail.Margin = new System.Windows.Forms.Padding(0);
        this.pnlMaterialTail.Name = "pnlMaterialTail";
        this.pnlMaterialTail.Padding = new System.Windows.Forms.Padding(1, 0, 0, 1);
        this.pnlMaterialTail.Size = new System.Drawing.Size(796, 30);
        this.pnlMaterialTail.TabIndex = 95;
        // 
        // label9
        // 
        this.label9.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        this.label9.AutoSize = true;
        this.label9.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        this.label9.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.label9.Location = new System.Drawing.Point(707, 6);
        this.label9.Name = "label9";
        this.label9.Size = new System.Drawing.Size(51, 17);
        this.label9.TabIndex = 47;
        this.label9.Text = "10条/页";
        // 
        // ctrlPage
        // 
        this.ctrlPage.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        this.ctrlPage.BackColor = System.Drawing.Color.White;
        this.ctrlPage.CurrentPageNumber = 1;
        this.ctrlPage.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
        this.ctrlPage.Location = new System.Drawing.Point(258, 2);
        this.ctrlPage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
        this.ctrlPage.Name = "ctrlPage";
        this.ctrlPage.PageCount = 0;
        this.ctrlPage.PageSize = 10;
        this.ctrlPage.RecordCount = 0;
        this.ctrlPage.Size = new System.Drawing.Size(420, 26);
        this.ctrlPage.TabIndex = 12;
        this.ctrlPage.EventTurnPage += this.ctrlPage_EventTurnPage;
        // 
        // panelEx53
        // 
        this.panelEx53.BorderRenderStyle = new TBorderRenderStyle() { LineColor = System.Drawing.Color.FromArgb(224,224,224), LineWidth = 1F, ShowLeftLine = false, ShowTopLine = false };
        this.panelEx53.Controls.Add(this.lblpnlMaterial);
        this.panelEx53.Controls.Add(this.label19);
        this.panelEx53.Cursor = System.Windows.Forms.Cursors.Hand;
        this.panelEx53.Dock = System.Windows.Forms.DockStyle.Top;
        this.panelEx53.Location = new System.Drawing.Point(1, 671);
        this.panelEx53.Margin = new System.Windows.Forms.Padding(0);
        this.panelEx53.Name = "panelEx53";
        this.panelEx53.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
        this.panelEx53.Size = new System.Drawing.Size(797, 30);
        this.panelEx53.TabIndex = 74;
        this.panelEx53.Tag = "pnlMaterial";
        this.panelEx53.MouseClick += OnDisplayModouleInfo;
        // 
        // lblpnlMaterial
        // 
        this.lblpnlMaterial.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        this.lblpnlMaterial.AutoSize = true;
        this.lblpnlMaterial.Cursor = System.Windows.Forms.Cursors.Hand;
        this.lblpnlMaterial.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        this.lblpnlMaterial.ForeColor = System.Drawing.Color.FromArgb(2, 123, 208);
        this.lblpnlMaterial.Location = new System.Drawing.Point(732, 6);
        this.lblpnlMaterial.Name = "lblpnlMaterial";
        this.lblpnlMaterial.Size = new System.Drawing.Size(32, 17);
        this.lblpnlMaterial.TabIndex = 49;
        this.lblpnlMaterial.Tag = "pnlMaterial";
        this.lblpnlMaterial.Text = "收起";
        this.lblpnlMaterial.MouseClick += OnDisplayModouleInfo;
        // 
        // label19
        // 
        this.label19.AutoSize = true;
        this.label19.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        this.label19.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.label19.Location = new System.Drawing.Point(12, 6);
        this.label19.Name = "label19";
        this.label19.Size = new System.Drawing.Size(75, 17);
        this.label19.TabIndex = 46;
        this.label19.Text = "3、标的清单";
        // 
        // pnlOrgInfo
        // 
        this.pnlOrgInfo.BackColor = System.Drawing.Color.White;
        this.pnlOrgInfo.BorderRenderStyle = new TBorderRenderStyle() { LineColor = System.Drawing.SystemColors.ControlLight, LineWidth = 1F, ShowBottomLine = false, ShowLeftLine = false, ShowRightLine = false };
        this.pnlOrgInfo.Controls.Add(this.panelEx49);
        this.pnlOrgInfo.Controls.Add(this.panelEx34);
        this.pnlOrgInfo.Controls.Add(this.panelEx41);
        this.pnlOrgInfo.Controls.Add(this.panelEx46);
        this.pnlOrgInfo.Controls.Add(this.panelEx48);
        this.pnlOrgInfo.Controls.Add(this.panelEx59);
        this.pnlOrgInfo.Controls.Add(this.panelEx64);
        this.pnlOrgInfo.Controls.Add(this.panelEx69);
        this.pnlOrgInfo.Dock = System.Windows.Forms.DockStyle.Top;
        this.pnlOrgInfo.ForeColor = System.Drawing.Color.Black;
        this.pnlOrgInfo.Location = new System.Drawing.Point(1, 431);
        this.pnlOrgInfo.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
        this.pnlOrgInfo.Name = "pnlOrgInfo";
        this.pnlOrgInfo.Size = new System.Drawing.Size(797, 240);
        this.pnlOrgInfo.TabIndex = 103;
        // 
        // panelEx49
        // 
        this.panelEx49.BorderRenderStyle = new TBorderRenderStyle() { LineColor = System.Drawing.Color.Gainsboro, LineWidth = 1F, ShowLeftLine = false, ShowTopLine = false };
        this.panelEx49.Controls.Add(this.panelEx56);
        this.panelEx49.Controls.Add(this.panelEx58);
        this.panelEx49.Dock = System.Windows.Forms.DockStyle.Top;
        this.panelEx49.Location = new System.Drawing.Point(0, 210);
        this.panelEx49.Margin = new System.Windows.Forms.Padding(0);
        this.panelEx49.Name = "panelEx49";
        this.panelEx49.Padding = new System.Windows.Forms.Padding(0, 0, 1, 1);
        this.panelEx49.Size = new System.Drawing.Size(797, 30);
        this.panelEx49.TabIndex = 79;
        // 
        // panelEx56
        // 
        this.panelEx56.BorderRenderStyle = new TBorderRenderStyle() { LineColor = System.Drawing.Color.FromArgb(224,224,224), LineWidth = 1F, ShowBottomLine = false, ShowLeftLine = false, ShowRightLine = false, ShowTopLine = false };
        this.panelEx56.Controls.Add(this.lblAgentLinkerAddress);
        this.panelEx56.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panelEx56.Location = new System.Drawing.Point(135, 0);
        this.panelEx56.Margin = new System.Windows.Forms.Padding(0);
        this.panelEx56.Name = "panelEx56";
        this.panelEx56.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
        this.panelEx56.Size = new System.Drawing.Size(661, 29);
        this.panelEx56.TabIndex = 53;
        // 
        // lblAgentLinkerAddress
        // 
        this.lblAgentLinkerAddress.AutoSize = true;
        this.lblAgentLinkerAddress.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        this.lblAgentLinkerAddress.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.lblAgentLinkerAddress.Location = new System.Drawing.Point(9, 5);
        this.lblAgentLinkerAddress.Name = "lblAgentLinkerAddress";
        this.lblAgentLinkerAddress.Size = new System.Drawing.Size(56, 17);
        this.lblAgentLinkerAddress.TabIndex = 46;
        this.lblAgentLinkerAddress.Text = "北京海淀";
        // 
        // panelEx58
        // 
        this.panelEx58.BackColor = System.Drawing.Color.FromArgb(247, 249, 252);
        this.panelEx58.BorderRenderStyle = new TBorderRenderStyle() { LineColor = System.Drawing.Color.FromArgb(224,224,224), LineWidth = 1F, ShowBottomLine = false, ShowLeftLine = false, ShowTopLine = false };
        this.panelEx58.Controls.Add(this.label28);
        this.panelEx58.Dock = System.Windows.Forms.DockStyle.Left;
        this.panelEx58.Location = new System.Drawing.Point(0, 0);
        this.panelEx58.Margin = new System.Windows.Forms.Padding(0);
        this.panelEx58.Name = "panelEx58";
        this.panelEx58.Size = new System.Drawing.Size(135, 29);
        this.panelEx58.TabIndex = 45;
        this.panelEx58.Tag = "col1";
        // 
        // label28
        // 
        this.label28.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.label28.AutoSize = true;
        this.label28.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        this.label28.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.label28.Location = new System.Drawing.Point(72, 6);
        this.label28.Name = "label28";
        this.label28.Size = new System.Drawing.Size(32, 17);
        this.label28.TabIndex = 0;
        this.label28.Text = "地址";
        // 
        // panelEx34
        // 
        this.panelEx34.BorderRenderStyle = new TBorderRenderStyle() { LineColor = System.Drawing.Color.Gainsboro, LineWidth = 1F, ShowLeftLine = false, ShowRightLine = false, ShowTopLine = false };
        this.panelEx34.Controls.Add(this.panelEx37);
        this.panelEx34.Controls.Add(this.panelEx38);
        this.panelEx34.Controls.Add(this.panelEx39);
        this.panelEx34.Controls.Add(this.panelEx40);
        this.panelEx34.Dock = System.Windows.Forms.DockStyle.Top;
        this.panelEx34.Location = new System.Drawing.Point(0, 180);
        this.panelEx34.Margin = new System.Windows.Forms.Padding(0);
        this.panelEx34.Name = "panelEx34";
        this.panelEx34.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
        this.panelEx34.Size = new System.Drawing.Size(797, 30);
        this.panelEx34.TabIndex = 70;
        // 
        // panelEx37
        // 
        this.panelEx37.BorderRenderStyle = new TBorderRenderStyle() { LineColor = System.Drawing.Color.FromArgb(224,224,224), LineWidth = 1F, ShowBottomLine = false, ShowLeftLine = false, ShowTopLine = false };
        this.panelEx37.Controls.Add(this.lblAgentLinkerEmail);
        this.panelEx37.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panelEx37.Location = new System.Drawing.Point(534, 0);
        this.panelEx37.Margin = new System.Windows.Forms.Padding(0);
        this.panelEx37.Name = "panelEx37";
        this.panelEx37.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
        this.panelEx37.Size = new System.Drawing.Size(263, 29);
        this.panelEx37.TabIndex = 54;
        this.panelEx37.Tag = "col4";
        // 
        // lblAgentLinkerEmail
        // 
        this.lblAgentLinkerEmail.AutoSize = true;
        this.lblAgentLinkerEmail.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        this.lblAgentLinkerEmail.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.lblAgentLinkerEmail.Location = new System.Drawing.Point(9, 5);
        this.lblAgentLinkerEmail.Name = "lblAgentLinkerEmail";
        this.lblAgentLinkerEmail.Size = new System.Drawing.Size(127, 17);
        this.lblAgentLinkerEmail.TabIndex = 46;
        this.lblAgentLinkerEmail.Text = "contact@mail.example";
        // 
        // panelEx38
        // 
        this.panelEx38.BackColor = System.Drawing.Color.FromArgb(247, 249, 252);
        this.panelEx38.BorderRenderStyle = new TBorderRenderStyle() { LineColor = System.Drawing.Color.FromArgb(224,224,224), LineWidth = 1F, ShowBottomLine = false, ShowTopLine = false };
        this.panelEx38.Controls.Add(this.label15);
        this.panelEx38.Dock = System.Windows.Forms.DockStyle.Left;
        this.panelEx38.Location = new System.Drawing.Point(399, 0);
        this.panelEx38.Margin = new System.Windows.Forms.Padding(0);
        this.panelEx38.Name = "panelEx38";
        this.panelEx38.Size = new System.Drawing.Size(135, 29);
        this.panelEx38.TabIndex = 47;
        this.panelEx38.Tag = "col3";
        // 
        // label15
        // 
        this.label15.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.label15.AutoSize = true;
        this.label15.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        this.label15.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.label15.Location = new System.Drawing.Point(75, 6);
        this.label15.Name = "label15";
        this.label15.Size = new System.Drawing.Size(32, 17);
        this.label15.TabIndex = 0;
        this.label15.Text = "邮箱";
        // 
        // panelEx39
        // 
        this.panelEx39.BorderRenderStyle = new TBorderRenderStyle() { LineColor = System.Drawing.Color.FromArgb(224,224,224), LineWidth = 1F, ShowBottomLine = false, ShowLeftLine = false, ShowRightLine = false, ShowTopLine = false };
        this.panelEx39.Controls.Add(this.lblAgentLinkerTel);
        this.panelEx39.Dock = System.Windows.Forms.DockStyle.Left;
        this.panelEx39.Location = new System.Drawing.Point(135, 0);
        this.panelEx39.Margin = new System.Windows.Forms.Padding(0);
        this.panelEx39.Name = "panelEx39";
        this.panelEx39.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
        this.panelEx39.Size = new System.Drawing.Size(264, 29);
        this.panelEx39.TabIndex = 53;
        this.panelEx39.Tag = "col2";
        // 
        // lblAgentLinkerTel
        // 
        this.lblAgentLinkerTel.AutoSize = true;
        this.lblAgentLinkerTel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        this.lblAgentLinkerTel.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.lblAgentLinkerTel.Location = new System.Drawing.Point(9, 5);
        this.lblAgentLinkerTel.Name = "lblAgentLinkerTel";
        this.lblAgentLinkerTel.Size = new System.Drawing.Size(56, 17);
        this.lblAgentLinkerTel.TabIndex = 46;
        this.lblAgentLinkerTel.Text = "北京海淀";
        // 
        // panelEx40
        // 
        this.panelEx40.BackColor = System.Drawing.Color.FromArgb(247, 249, 252);
        this.panelEx40.BorderRenderStyle = new TBorderRenderStyle() { LineColor = System.Drawing.Color.FromArgb(224,224,224), LineWidth = 1F, ShowBottomLine = false, ShowLeftLine = false, ShowTopLine = false };
        this.panelEx40.Controls.Add(this.label18);
        this.panelEx40.Dock = System.Windows.Forms.DockStyle.Left;
        this.panelEx40.Location = new System.Drawing.Point(0, 0);
        this.panelEx40.Margin = new System.Windows.Forms.Padding(0);
        this.panelEx40.Name = "panelEx40";
        this.panelEx40.Size = new System.Drawing.Size(135, 29);
        this.panelEx40.TabIndex = 45;
        this.panelEx40.Tag = "col1";
        // 
        // label18
        // 
        this.label18.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.label18.AutoSize = true;
        this.label18.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        this.label18.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.label18.Location = new System.Drawing.Point(72, 6);
        this.label18.Name = "label18";
        this.label18.Size = new System.Drawing.Size(32, 17);
        this.label18.TabIndex = 0;
        this.label18.Text = "电话";
        // 
        // panelEx41
        // 
        this.panelEx41.BorderRenderStyle = new TBorderRenderStyle() { LineColor = System.Drawing.Color.Gainsboro, LineWidth = 1F, ShowLeftLine = false, ShowRightLine = false, ShowTopLine = false };
        this.panelEx41.Controls.Add(this.panelEx42);
        this.panelEx41.Controls.Add(this.panelEx43);
        this.panelEx41.Controls.Add(this.panelEx44);
        this.panelEx41.Controls.Add(this.panelEx45);
        this.panelEx41.Dock = System.Windows.Forms.DockStyle.Top;
        this.panelEx41.Location = new System.Drawing.Point(0, 150);
        this.panelEx41.Margin = new System.Windows.Forms.Padding(0);
        this.panelEx41.Name = "panelEx41";
        this.panelEx41.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
        this.panelEx41.Size = new System.Drawing.Size(797, 30);
        this.panelEx41.TabIndex = 69;
        // 
        // panelEx42
        // 
        this.panelEx42.BorderRenderStyle = new TBorderRenderStyle() { LineColor = System.Drawing.Color.FromArgb(224,224,224), LineWidth = 1F, ShowBottomLine = false, ShowLeftLine = false, ShowTopLine = false };
        this.panelEx42.Controls.Add(this.lblAgentLinkerName);
        this.panelEx42.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panelEx42.Location = new System.Drawing.Point(534, 0);
        this.panelEx42.Margin = new System.Windows.Forms.Padding(0);
        this.panelEx42.Name = "panelEx42";
        this.panelEx42.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
        this.panelEx42.Size = new System.Drawing.Size(263, 29);
        this.panelEx42.TabIndex = 54;
        this.panelEx42.Tag = "col4";
        // 
        // lblAgentLinkerName
        // 
        this.lblAgentLinkerName.AutoSize = true;
        this.lblAgentLinkerName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        this.lblAgentLinkerName.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.lblAgentLinkerName.Location = new System.Drawing.Point(9, 5);
        this.lblAgentLinkerName.Name = "lblAgentLinkerName";
        this.lblAgentLinkerName.Size = new System.Drawing.Size(116, 17);
        this.lblAgentLinkerName.TabIndex = 46;
        this.lblAgentLinkerName.Text = "GALVOBEX-2019122001";
        // 
        // panelEx43
        // 
        this.panelEx43.BackColor = System.Drawing.Color.FromArgb(247, 249, 252);
        this.panelEx43.BorderRenderStyle = new TBorderRenderStyle() { LineColor = System.Drawing.Color.FromArgb(224,224,224), LineWidth = 1F, ShowBottomLine = false, ShowTopLine = false };
        this.panelEx43.Controls.Add(this.label20);
        this.panelEx43.Dock = System.Windows.Forms.DockStyle.Left;
        this.panelEx43.Location = new System.Drawing.Point(399, 0);
        this.panelEx43.Margin = new System.Windows.Forms.Padding(0);
        this.panelEx43.Name = "panelEx43";
        this.panelEx43.Size = new System.Drawing.Size(135, 29);
        this.panelEx43.TabIndex = 47;
        this.panelEx43.Tag = "col3";
        // 
        // label20
        // 
        this.label20.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.label20.AutoSize = true;
        this.label20.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        this.label20.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.label20.Location = new System.Drawing.Point(63, 6);
        this.label20.Name = "label20";
        this.label20.Size = new System.Drawing.Size(44, 17);
        this.label20.TabIndex = 0;
        this.label20.Text = "联系人";
        // 
        // panelEx44
        // 
        this.panelEx44.BorderRenderStyle = new TBorderRenderStyle() { LineColor = System.Drawing.Color.FromArgb(224,224,224), LineWidth = 1F, ShowBottomLine = false, ShowLeftLine = false, ShowRightLine = false, ShowTopLine = false };
        this.panelEx44.Controls.Add(this.lblAgentName);
        this.panelEx44.Dock = System.Windows.Forms.DockStyle.Left;
        this.panelEx44.Location = new System.Drawing.Point(135, 0);
        this.panelEx44.Margin = new System.Windows.Forms.Padding(0);
        this.panelEx44.Name = "panelEx44";
        this.panelEx44.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
        this.panelEx44.Size = new System.Drawing.Size(264, 29);
        this.panelEx44.TabIndex = 53;
        this.panelEx44.Tag = "col2";
        // 
        // lblAgentName
        // 
        this.lblAgentName.AutoSize = true;
        this.lblAgentName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        this.lblAgentName.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.lblAgentName.Location = new System.Drawing.Point(9, 5);
        this.lblAgentName.Name = "lblAgentName";
        this.lblAgentName.Size = new System.Drawing.Size(44, 17);
        this.lblAgentName.TabIndex = 46;
        this.lblAgentName.Text = "开发部";
        // 
        // panelEx45
        // 
        this.panelEx45.BackColor = System.Drawing.Color.FromArgb(247, 249, 252);
        this.panelEx45.BorderRenderStyle = new TBorderRenderStyle() { LineColor = System.Drawing.Color.FromArgb(224,224,224), LineWidth = 1F, ShowBottomLine = false, ShowLeftLine = false, ShowTopLine = false };
        this.panelEx45.Controls.Add(this.label22);
        this.panelEx45.Dock = System.Windows.Forms.DockStyle.Left;
        this.panelEx45.Location = new System.Drawing.Point(0, 0);
        this.panelEx45.Margin = new System.Windows.Forms.Padding(0);
        this.panelEx45.Name = "panelEx45";
        this.panelEx45.Size = new System.Drawing.Size(135, 29);
        this.panelEx45.TabIndex = 45;
        this.panelEx45.Tag = "col1";
        // 
        // label22
        // 
        this.label22.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.label22.AutoSize = true;
        this.label22.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        this.label22.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.label22.Location = new System.Drawing.Point(60, 6);
        this.label22.Name = "label22";
        this.label22.Size = new System.Drawing.Size(44, 17);
        this.label22.TabIndex = 0;
        this.label22.Text = "采购人";
        // 
        // panelEx46
        // 
        this.panelEx46.BackColor = System.Drawing.Color.FromArgb(247, 249, 252);
        this.panelEx46.BorderRenderStyle = new TBorderRenderStyle() { LineColor = System.Drawing.Color.FromArgb(224,224,224), LineWidth = 1F, ShowLeftLine = false, ShowTopLine = false };
        this.panelEx46.Controls.Add(this.label23);
        this.panelEx46.Dock = System.Windows.Forms.DockStyle.Top;
        this.panelEx46.Location = new System.Drawing.Point(0, 120);
        this.panelEx46.Margin = new System.Windows.Forms.Padding(0);
        this.panelEx46.Name = "panelEx46";
        this.panelEx46.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
        this.panelEx46.Size = new System.Drawing.Size(797, 30);
        this.panelEx46.TabIndex = 71;
        // 
        // label23
        // 
        this.label23.AutoSize = true;
        this.label23.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        this.label23.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.label23.Location = new System.Drawing.Point(55, 6);
        this.label23.Name = "label23";
        this.label23.Size = new System.Drawing.Size(80, 17);
        this.label23.TabIndex = 46;
        this.label23.Text = "代理机构信息";
        // 
        // panelEx48
        // 
        this.panelEx48.BorderRenderStyle = new TBorderRenderStyle() { LineColor = System.Drawing.Color.Gainsboro, LineWidth = 1F, ShowLeftLine = false, ShowTopLine = false };
        this.panelEx48.Controls.Add(this.panelEx51);
        this.panelEx48.Controls.Add(this.panelEx54);
        this.panelEx48.Dock = System.Windows.Forms.DockStyle.Top;
        this.panelEx48.Location = new System.Drawing.Point(0, 90);
        this.panelEx48.Margin = new System.Windows.Forms.Padding(0);
        this.panelEx48.Name = "panelEx48";
        this.panelEx48.Padding = new System.Windows.Forms.Padding(0, 0, 1, 1);
        this.panelEx48.Size = new System.Drawing.Size(797, 30);
        this.panelEx48.TabIndex = 78;
        // 
        // panelEx51
        // 
        this.panelEx51.BorderRenderStyle = new TBorderRenderStyle() { LineColor = System.Drawing.Color.FromArgb(224,224,224), LineWidth = 1F, ShowBottomLine = false, ShowLeftLine = false, ShowRightLine = false, ShowTopLine = false };
        this.panelEx51.Controls.Add(this.lblBuyersLinkerAddress);
        this.panelEx51.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panelEx51.Location = new System.Drawing.Point(135, 0);
        this.panelEx51.Margin = new System.Windows.Forms.Padding(0);
        this.panelEx51.Name = "panelEx51";
        this.panelEx51.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
        this.panelEx51.Size = new System.Drawing.Size(661, 29);
        this.panelEx51.TabIndex = 53;
        // 
        // lblBuyersLinkerAddress
        // 
        this.lblBuyersLinkerAddress.AutoSize = true;
        this.lblBuyersLinkerAddress.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        this.lblBuyersLinkerAddress.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.lblBuyersLinkerAddress.Location = new System.Drawing.Point(9, 5);
        this.lblBuyersLinkerAddress.Name = "lblBuyersLinkerAddress";
        this.lblBuyersLinkerAddress.Size = new System.Drawing.Size(56, 17);
        this.lblBuyersLinkerAddress.TabIndex = 46;
        this.lblBuyersLinkerAddress.Text = "北京海淀";
        // 
        // panelEx54
        // 
        this.panelEx54.BackColor = System.Drawing.Color.FromArgb(247, 249, 252);
        this.panelEx54.BorderRenderStyle = new TBorderRenderStyle() { LineColor = System.Drawing.Color.FromArgb(224,224,224), LineWidth = 1F, ShowBottomLine = false, ShowLeftLine = false, ShowTopLine = false };
        this.panelEx54.Controls.Add(this.label27);
        this.panelEx54.Dock = System.Windows.Forms.DockStyle.Left;
        this.panelEx54.Location = new System.Drawing.Point(0, 0);
        this.panelEx54.Margin = new System.Windows.Forms.Padding(0);
        this.panelEx54.Name = "panelEx54";
        this.panelEx54.Size = new System.Drawing.Size(135, 29);
        this.panelEx54.TabIndex = 45;
        this.panelEx54.Tag = "col1";
        // 
        // label27
        // 
        this.label27.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.label27.AutoSize = true;
        this.label27.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        this.label27.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.label27.Location = new System.Drawing.Point(72, 6);
        this.label27.Name = "label27";
        this.label27.Size = new System.Drawing.Size(32, 17);
        this.label27.TabIndex = 0;
        this.label27.Text = "地址";
        // 
        // panelEx59
        // 
        this.panelEx59.BorderRenderStyle = new TBorderRenderStyle() { LineColor = System.Drawing.Color.Gainsboro, LineWidth = 1F, ShowLeftLine = false, ShowRightLine = false, ShowTopLine = false };
        this.panelEx59.Controls.Add(this.panelEx60);
        this.panelEx59.Controls.Add(this.panelEx61);
        this.panelEx59.Controls.Add(this.panelEx62);
        this.panelEx59.Controls.Add(this.panelEx63);
        this.panelEx59.Dock = System.Windows.Forms.DockStyle.Top;
        this.panelEx59.Location = new System.Drawing.Point(0, 60);
        this.panelEx59.Margin = new System.Windows.Forms.Padding(0);
        this.panelEx59.Name = "panelEx59";
        this.panelEx59.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
        this.panelEx59.Size = new System.Drawing.Size(797, 30);
        this.panelEx59.TabIndex = 61;
        // 
        // panelEx60
        // 
        this.panelEx60.BorderRenderStyle = new TBorderRenderStyle() { LineColor = System.Drawing.Color.FromArgb(224,224,224), LineWidth = 1F, ShowBottomLine = false, ShowLeftLine = false, ShowTopLine = false };
        this.panelEx60.Controls.Add(this.lblBuyersLinkerEmail);
        this.panelEx60.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panelEx60.Location = new System.Drawing.Point(534, 0);
        this.panelEx60.Margin = new System.Windows.Forms.Padding(0);
        this.panelEx60.Name = "panelEx60";
        this.panelEx60.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
        this.panelEx60.Size = new System.Drawing.Size(263, 29);
        this.panelEx60.TabIndex = 54;
        this.panelEx60.Tag = "col4";
        // 
        // lblBuyersLinkerEmail
        // 
        this.lblBuyersLinkerEmail.AutoSize = true;
        this.lblBuyersLinkerEmail.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        this.lblBuyersLinkerEmail.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.lblBuyersLinkerEmail.Location = new System.Drawing.Point(9, 5);
        this.lblBuyersLinkerEmail.Name = "lblBuyersLinkerEmail";
        this.lblBuyersLinkerEmail.Size = new System.Drawing.Size(127, 17);
        this.lblBuyersLinkerEmail.TabIndex = 46;
        this.lblBuyersLinkerEmail.Text = "contact@mail.example";
        // 
        // panelEx61
        // 
        this.panelEx61.BackColor = System.Drawing.Color.FromArgb(247, 249, 252);
        this.panelEx61.BorderRenderStyle = new TBorderRenderStyle() { LineColor = System.Drawing.Color.FromArgb(224,224,224), LineWidth = 1F, ShowBottomLine = false, ShowTopLine = false };
        this.panelEx61.Controls.Add(this.label34);
        this.panelEx61.Dock = System.Windows.Forms.DockStyle.Left;
        this.panelEx61.Location = new System.Drawing.Point(399, 0);
        this.panelEx61.Margin = new System.Windows.Forms.Padding(0);
        this.panelEx61.Name = "panelEx61";
        this.panelEx61.Size = new System.Drawing.Size(135, 29);
        this.panelEx61.TabIndex = 47;
        this.panelEx61.Tag = "col3";
        // 
        // label34
        // 
        this.label34.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.label34.AutoSize = true;
        this.label34.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        this.label34.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.label34.Location = new System.Drawing.Point(75, 6);
        this.label34.Name = "label34";
        this.label34.Size = new System.Drawing.Size(32, 17);
        this.label34.TabIndex = 0;
        this.label34.Text = "邮箱";
        // 
        // panelEx62
        // 
        this.panelEx62.BorderRenderStyle = new TBorderRenderStyle() { LineColor = System.Drawing.Color.FromArgb(224,224,224), LineWidth = 1F, ShowBottomLine = false, ShowLeftLine = false, ShowRightLine = false, ShowTopLine = false };
        this.panelEx62.Controls.Add(this.lblBuyersLinkerTel);
        this.panelEx62.Dock = System.Windows.Forms.DockStyle.Left;
        this.panelEx62.Location = new System.Drawing.Point(135, 0);
        this.panelEx62.Margin = new System.Windows.Forms.Padding(0);
        this.panelEx62.Name = "panelEx62";
        this.panelEx62.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
        this.panelEx62.Size = new System.Drawing.Size(264, 29);
        this.panelEx62.TabIndex = 53;
        this.panelEx62.Tag = "col2";
        // 
        // lblBuyersLinkerTel
        // 
        this.lblBuyersLinkerTel.AutoSize = true;
        this.lblBuyersLinkerTel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        this.lblBuyersLinkerTel.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.lblBuyersLinkerTel.Location = new System.Drawing.Point(9, 5);
        this.lblBuyersLinkerTel.Name = "lblBuyersLinkerTel";
        this.lblBuyersLinkerTel.Size = new System.Drawing.Size(56, 17);
        this.lblBuyersLinkerTel.TabIndex = 46;
        this.lblBuyersLinkerTel.Text = "北京海淀";
        // 
        // panelEx63
        // 
        this.panelEx63.BackColor = System.Drawing.Color.FromArgb(247, 249, 252);
        this.panelEx63.BorderRenderStyle = new TBorderRenderStyle() { LineColor = System.Drawing.Color.FromArgb(224,224,224), LineWidth = 1F, ShowBottomLine = false, ShowLeftLine = false, ShowTopLine = false };
        this.panelEx63.Controls.Add(this.label36);
        this.panelEx63.Dock = System.Windows.Forms.DockStyle.Left;
        this.panelEx63.Location = new System.Drawing.Point(0, 0);
        this.panelEx63.Margin = new System.Windows.Forms.Padding(0);
        this.panelEx63.Name = "panelEx63";
        this.panelEx63.Size = new System.Drawing.Size(135, 29);
        this.panelEx63.TabIndex = 45;
        this.panelEx63.Tag = "col1";
        // 
        // label36
        // 
        this.label36.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.label36.AutoSize = true;
        this.label36.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        this.label36.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.label36.Location = new System.Drawing.Point(72, 6);
        this.label36.Name = "label36";
        this.label36.Size = new System.Drawing.Size(32, 17);
        this.label36.TabIndex = 0;
        this.label36.Text = "电话";
        // 
        // panelEx64
        // 
        this.panelEx64.BorderRenderStyle = new TBorderRenderStyle() { LineColor = System.Drawing.Color.Gainsboro, LineWidth = 1F, ShowLeftLine = false, ShowRightLine = false, ShowTopLine = false };
        this.panelEx64.Controls.Add(this.panelEx65);
        this.panelEx64.Controls.Add(this.panelEx66);
        this.panelEx64.Controls.Add(this.panelEx67);
        this.panelEx64.Controls.Add(this.panelEx68);
        this.panelEx64.Dock = System.Windows.Forms.DockStyle.Top;
        this.panelEx64.Location = new System.Drawing.Point(0, 30);
        this.panelEx64.Margin = new System.Windows.Forms.Padding(0);
        this.panelEx64.Name = "panelEx64";
        this.panelEx64.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
        this.panelEx64.Size = new System.Drawing.Size(797, 30);
        this.panelEx64.TabIndex = 60;
        // 
        // panelEx65
        // 
        this.panelEx65.BorderRenderStyle = new TBorderRenderStyle() { LineColor = System.Drawing.Color.FromArgb(224,224,224), LineWidth = 1F, ShowBottomLine = false, ShowLeftLine = false, ShowTopLine = false };
        this.panelEx65.Controls.Add(this.lblBuyersLinkerName);
        this.panelEx65.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panelEx65.Location = new System.Drawing.Point(534, 0);
        this.panelEx65.Margin = new System.Windows.Forms.Padding(0);
        this.panelEx65.Name = "panelEx65";
        this.panelEx65.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
        this.panelEx65.Size = new System.Drawing.Size(263, 29);
        this.panelEx65.TabIndex = 54;
        this.panelEx65.Tag = "col4";
        // 
        // lblBuyersLinkerName
        // 
        this.lblBuyersLinkerName.AutoSize = true;
        this.lblBuyersLinkerName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        this.lblBuyersLinkerName.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.lblBuyersLinkerName.Location = new System.Drawing.Point(9, 5);
        this.lblBuyersLinkerName.Name = "lblBuyersLinkerName";
        this.lblBuyersLinkerName.Size = new System.Drawing.Size(116, 17);
        this.lblBuyersLinkerName.TabIndex = 46;
        this.lblBuyersLinkerName.Text = "GALVOBEX-2019122001";
        // 
        // panelEx66
        // 
        this.panelEx66.BackColor = System.Drawing.Color.FromArgb(247, 249, 252);
        this.panelEx66.BorderRenderStyle = new TBorderRenderStyle() { LineColor = System.Drawing.Color.FromArgb(224,224,224), LineWidth = 1F, ShowBottomLine = false, ShowTopLine = false };
        this.panelEx66.Controls.Add(this.label38);
        this.panelEx66.Dock = System.Windows.Forms.DockStyle.Left;
        this.panelEx66.Location = new System.Drawing.Point(399, 0);
        this.panelEx66.Margin = new System.Windows.Forms.Padding(0);
        this.panelEx66.Name = "panelEx66";
        this.panelEx66.Size = new System.Drawing.Size(135, 29);
        this.panelEx66.TabIndex = 47;
        this.panelEx66.Tag = "col3";
        // 
        // label38
        // 
        this.label38.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.label38.AutoSize = true;
        this.label38.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        this.label38.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.label38.Location = new System.Drawing.Point(63, 6);
        this.label38.Name = "label38";
        this.label38.Size = new System.Drawing.Size(44, 17);
        this.label38.TabIndex = 0;
        this.label38.Text = "联系人";
        // 
        // panelEx67
        // 
        this.panelEx67.BorderRenderStyle = new TBorderRenderStyle() { LineColor = System.Drawing.Color.FromArgb(224,224,224), LineWidth = 1F, ShowBottomLine = false, ShowLeftLine = false, ShowRightLine = false, ShowTopLine = false };
        this.panelEx67.Controls.Add(this.lblBuyersName);
        this.panelEx67.Dock = System.Windows.Forms.DockStyle.Left;
        this.panelEx67.Location = new System.Drawing.Point(135, 0);
        this.panelEx67.Margin = new System.Windows.Forms.Padding(0);
        this.panelEx67.Name = "panelEx67";
        this.panelEx67.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
        this.panelEx67.Size = new System.Drawing.Size(264, 29);
        this.panelEx67.TabIndex = 53;
        this.panelEx67.Tag = "col2";
        // 
        // lblBuyersName
        // 
        this.lblBuyersName.AutoSize = true;
        this.lblBuyersName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        this.lblBuyersName.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.lblBuyersName.Location = new System.Drawing.Point(9, 5);
        this.lblBuyersName.Name = "lblBuyersName";
        this.lblBuyersName.Size = new System.Drawing.Size(44, 17);
        this.lblBuyersName.TabIndex = 46;
        this.lblBuyersName.Text = "开发部";
        // 
        // panelEx68
        // 
        this.panelEx68.BackColor = System.Drawing.Color.FromArgb(247, 249, 252);
        this.panelEx68.BorderRenderStyle = new TBorderRenderStyle() { LineColor = System.Drawing.Color.FromArgb(224,224,224), LineWidth = 1F, ShowBottomLine = false, ShowLeftLine = false, ShowTopLine = false };
        this.panelEx68.Controls.Add(this.label40);
        this.panelEx68.Dock = System.Windows.Forms.DockStyle.Left;
        this.panelEx68.Location = new System.Drawing.Point(0, 0);
        this.panelEx68.Margin = new System.Windows.Forms.Padding(0);
        this.panelEx68.Name = "panelEx68";
        this.panelEx68.Size = new System.Drawing.Size(135, 29);
        this.panelEx68.TabIndex = 45;
        this.panelEx68.Tag = "col1";
        // 
        // label40
        // 
        this.label40.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.label40.AutoSize = true;
        this.label40.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        this.label40.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.label40.Location = new System.Drawing.Point(60, 6);
        this.label40.Name = "label40";
        this.label40.Size = new System.Drawing.Size(44, 17);
        this.label40.TabIndex = 0;
        this.label40.Text = "招标人";
        // 
        // panelEx69
        // 
        this.panelEx69.BackColor = System.Drawing.Color.FromArgb(247, 249, 252);
        this.panelEx69.BorderRenderStyle = new TBorderRenderStyle() { LineColor = System.Drawing.Color.FromArgb(224,224,224), LineWidth = 1F, ShowLeftLine = false, ShowTopLine = false };
        this.panelEx69.Controls.Add(this.label41);
        this.panelEx69.Dock = System.Windows.Forms.DockStyle.Top;
        this.panelEx69.Location = new System.Drawing.Point(0, 0);
        this.panelEx69.Margin = new System.Windows.Forms.Padding(0);
        this.panelEx69.Name = "panelEx69";
        this.panelEx69.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
        this.panelEx69.Size = new System.Drawing.Size(797, 30);
        this.panelEx69.TabIndex = 67;
        // 
        // label41
        // 
        this.label41.AutoSize = true;
        this.label41.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        this.label41.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.label41.Location = new System.Drawing.Point(55, 6);
        this.label41.Name = "label41";
        this.label41.Size = new System.Drawing.Size(68, 17);
        this.label41.TabIndex = 46;
        this.label41.Text = "招标人信息";
        // 
        // panelEx70
        // 
        this.panelEx70.BorderRenderStyle = new TBorderRenderStyle() { LineColor = System.Drawing.Color.FromArgb(224,224,224), LineWidth = 1F, ShowLeftLine = false, ShowTopLine = false };
        this.panelEx70.Controls.Add(this.lblpnlOrgInfo);
        this.panelEx70.Controls.Add(this.label42);
        this.panelEx70.Cursor = System.Windows.Forms.Cursors.Hand;
        this.panelEx70.Dock = System.Windows.Forms.DockStyle.Top;
        this.panelEx70.Location = new System.Drawing.Point(1, 401);
        this.panelEx70.Margin = new System.Windows.Forms.Padding(0);
        this.panelEx70.Name = "panelEx70";
        this.panelEx70.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
        this.panelEx70.Size = new System.Drawing.Size(797, 30);
        this.panelEx70.TabIndex = 68;
        this.panelEx70.Tag = "pnlOrgInfo";
        this.panelEx70.MouseClick += OnDisplayModouleInfo;
        // 
        // lblpnlOrgInfo
        // 
        this.lblpnlOrgInfo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        this.lblpnlOrgInfo.AutoSize = true;
        this.lblpnlOrgInfo.Cursor = System.Windows.Forms.Cursors.Hand;
        this.lblpnlOrgInfo.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        this.lblpnlOrgInfo.ForeColor = System.Drawing.Color.FromArgb(2, 123, 208);
        this.lblpnlOrgInfo.Location = new System.Drawing.Point(732, 6);
        this.lblpnlOrgInfo.Name = "lblpnlOrgInfo";
        this.lblpnlOrgInfo.Size = new System.Drawing.Size(32, 17);
        this.lblpnlOrgInfo.TabIndex = 48;
        this.lblpnlOrgInfo.Tag = "pnlOrgInfo";
        this.lblpnlOrgInfo.Text = "收起";
        this.lblpnlOrgInfo.MouseClick += OnDisplayModouleInfo;
        // 
        // label42
        // 
        this.label42.AutoSize = true;
        this.label42.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        this.label42.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.label42.Location = new System.Drawing.Point(12, 6);
        this.label42.Name = "label42";
        this.label42.Size = new System.Drawing.Size(99, 17);
        this.label42.TabIndex = 46;
        this.label42.Text = "2、相关机构信息";
        // 
        // pnlBasicInfo
        // 
        this.pnlBasicInfo.BackColor = System.Drawing.Color.White;
        this.pnlBasicInfo.BorderRenderStyle = new TBorderRenderStyle() { LineColor = System.Drawing.SystemColors.ControlLight, LineWidth = 1F, ShowBottomLine = false, ShowLeftLine = false, ShowRightLine = false };
        this.pnlBasicInfo.Controls.Add(this.panelEx32);
        this.pnlBasicInfo.Controls.Add(this.panelEx79);
        this.pnlBasicInfo.Controls.Add(this.panelEx74);
        this.pnlBasicInfo.Controls.Add(this.panelEx50);
        this.pnlBasicInfo.Controls.Add(this.panelEx27);
        this.pnlBasicInfo.Controls.Add(this.panelEx22);
        this.pnlBasicInfo.Controls.Add(this.panelEx17);
        this.pnlBasicInfo.Controls.Add(this.panelEx10);
        this.pnlBasicInfo.Controls.Add(this.panelEx2);
        this.pnlBasicInfo.Controls.Add(this.panelEx7);
        this.pnlBasicInfo.Dock = System.Windows.Forms.DockStyle.Top;
        this.pnlBasicInfo.ForeColor = System.Drawing.Color.Black;
        this.pnlBasicInfo.Location = new System.Drawing.Point(1, 69);
        this.pnlBasicInfo.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
        this.pnlBasicInfo.Name = "pnlBasicInfo";
        this.pnlBasicInfo.Size = new System.Drawing.Size(797, 332);
        this.pnlBasicInfo.TabIndex = 102;
        // 
        // panelEx32
        // 
        this.panelEx32.BorderRenderStyle = new TBorderRenderStyle() { LineColor = System.Drawing.Color.Gainsboro, LineWidth = 1F, ShowLeftLine = false, ShowRightLine = false, ShowTopLine = false };
        this.panelEx32.Controls.Add(this.panelEx35);
        this.panelEx32.Controls.Add(this.panelEx36);
        this.panelEx32.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panelEx32.Location = new System.Drawing.Point(0, 270);
        this.panelEx32.Margin = new System.Windows.Forms.Padding(0);
        this.panelEx32.Name = "panelEx32";
        this.panelEx32.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
        this.panelEx32.Size = new System.Drawing.Size(797, 62);
        this.panelEx32.TabIndex = 58;
        // 
        // panelEx35
        // 
        this.panelEx35.BorderRenderStyle = new TBorderRenderStyle() { LineColor = System.Drawing.Color.FromArgb(224, 224, 224), LineWidth = 1F, ShowBottomLine=false, ShowLeftLine = false, ShowTopLine = false };
        this.panelEx35.Controls.Add(this.rtxContent);
        this.panelEx35.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panelEx35.Location = new System.Drawing.Point(135, 0);
        this.panelEx35.Margin = new System.Windows.Forms.Padding(0);
        this.panelEx35.Name = "panelEx35";
        this.panelEx35.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
        this.panelEx35.Size = new System.Drawing.Size(662, 61);
        this.panelEx35.TabIndex = 53;
        // 
        // rtxContent
        // 
        this.rtxContent.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.rtxContent.BackColor = System.Drawing.Color.White;
        this.rtxContent.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.rtxContent.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        this.rtxContent.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.rtxContent.Location = new System.Drawing.Point(13, 3);
        this.rtxContent.Name = "rtxContent";
        this.rtxContent.ReadOnly = true;
        this.rtxContent.Size = new System.Drawing.Size(642, 54);
        this.rtxContent.TabIndex = 1;
        this.rtxContent.Text = "";
        // 
        // panelEx36
        // 
        this.panelEx36.BackColor = System.Drawing.Color.FromArgb(247, 249, 252);
        this.panelEx36.BorderRenderStyle = new TBorderRenderStyle() { LineColor = System.Drawing.Color.FromArgb(224,224,224), LineWidth = 1F, ShowBottomLine = false, ShowLeftLine = false, ShowTopLine = false };
        this.panelEx36.Controls.Add(this.label16);
        this.panelEx36.Dock = System.Windows.Forms.DockStyle.Left;
        this.panelEx36.Location = new System.Drawing.Point(0, 0);
        this.panelEx36.Margin = new System.Windows.Forms.Padding(0);
        this.panelEx36.Name = "panelEx36";
        this.panelEx36.Size = new System.Drawing.Size(135, 61);
        this.panelEx36.TabIndex = 45;
        this.panelEx36.Tag = "col1";
        // 
        // label16
        // 
        this.label16.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.label16.AutoSize = true;
        this.label16.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        this.label16.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.label16.Location = new System.Drawing.Point(24, 21);
        this.label16.Name = "label16";
        this.label16.Size = new System.Drawing.Size(80, 17);
        this.label16.TabIndex = 0;
        this.label16.Text = "项目内容范围";
        // 
        // panelEx79
        // 
        this.panelEx79.BorderRenderStyle = new TBorderRenderStyle() { LineColor = System.Drawing.Color.Gainsboro, LineWidth = 1F, ShowLeftLine = false, ShowRightLine = false, ShowTopLine = false };
        this.panelEx79.Controls.Add(this.panelEx80);
        this.panelEx79.Controls.Add(this.panelEx81);
        this.panelEx79.Dock = System.Windows.Forms.DockStyle.Top;
        this.panelEx79.Location = new System.Drawing.Point(0, 240);
        this.panelEx79.Margin = new System.Windows.Forms.Padding(0);
        this.panelEx79.Name = "panelEx79";
        this.panelEx79.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
        this.panelEx79.Size = new System.Drawing.Size(797, 30);
        this.panelEx79.TabIndex = 81;
        // 
        // panelEx80
        // 
        this.panelEx80.BorderRenderStyle = new TBorderRenderStyle() { LineColor = System.Drawing.Color.FromArgb(224,224,224), LineWidth = 1F, ShowBottomLine = false, ShowLeftLine = false, ShowTopLine = false };
        this.panelEx80.Controls.Add(this.lblArea);
        this.panelEx80.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panelEx80.Location = new System.Drawing.Point(135, 0);
        this.panelEx80.Margin = new System.Windows.Forms.Padding(0);
        this.panelEx80.Name = "panelEx80";
        this.panelEx80.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
        this.panelEx80.Size = new System.Drawing.Size(662, 29);
        this.panelEx80.TabIndex = 54;
        this.panelEx80.Tag = "col4";
        // 
        // lblArea
        // 
        this.lblArea.AutoSize = true;
        this.lblArea.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        this.lblArea.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.lblArea.Location = new System.Drawing.Point(9, 6);
        this.lblArea.Name = "lblArea";
        this.lblArea.Size = new System.Drawing.Size(80, 17);
        this.lblArea.TabIndex = 46;
        this.lblArea.Text = "北京市海淀区";
        // 
        // panelEx81
        // 
        this.panelEx81.BackColor = System.Drawing.Color.FromArgb(247, 249, 252);
        this.panelEx81.BorderRenderStyle = new TBorderRenderStyle() { LineColor = System.Drawing.Color.FromArgb(224,224,224), LineWidth = 1F, ShowBottomLine = false, ShowLeftLine = false, ShowTopLine = false };
        this.panelEx81.Controls.Add(this.label31);
        this.panelEx81.Dock = System.Windows.Forms.DockStyle.Left;
        this.panelEx81.Location = new System.Drawing.Point(0, 0);
        this.panelEx81.Margin = new System.Windows.Forms.Padding(0);
        this.panelEx81.Name = "panelEx81";
        this.panelEx81.Size = new System.Drawing.Size(135, 29);
        this.panelEx81.TabIndex = 47;
        this.panelEx81.Tag = "col3";
        // 
        // label31
        // 
        this.label31.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.label31.AutoSize = true;
        this.label31.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        this.label31.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.label31.Location = new System.Drawing.Point(24, 5);
        this.label31.Name = "label31";
        this.label31.Size = new System.Drawing.Size(80, 17);
        this.label31.TabIndex = 0;
        this.label31.Text = "项目所在区域";
        // 
        // panelEx74
        // 
        this.panelEx74.BorderRenderStyle = new TBorderRenderStyle() { LineColor = System.Drawing.Color.Gainsboro, LineWidth = 1F, ShowLeftLine = false, ShowRightLine = false, ShowTopLine = false };
        this.panelEx74.Controls.Add(this.panelEx75);
        this.panelEx74.Controls.Add(this.panelEx76);
        this.panelEx74.Controls.Add(this.panelEx77);
        this.panelEx74.Controls.Add(this.panelEx78);
        this.panelEx74.Dock = System.Windows.Forms.DockStyle.Top;
        this.panelEx74.Location = new System.Drawing.Point(0, 210);
        this.panelEx74.Margin = new System.Windows.Forms.Padding(0);
        this.panelEx74.Name = "panelEx74";
        this.panelEx74.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
        this.panelEx74.Size = new System.Drawing.Size(797, 30);
        this.panelEx74.TabIndex = 80;
        // 
        // panelEx75
        // 
        this.panelEx75.BorderRenderStyle = new TBorderRenderStyle() { LineColor = System.Drawing.Color.FromArgb(224,224,224), LineWidth = 1F, ShowBottomLine = false, ShowLeftLine = false, ShowTopLine = false };
        this.panelEx75.Controls.Add(this.lblAccordingToLaw);
        this.panelEx75.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panelEx75.Location = new System.Drawing.Point(534, 0);
        this.panelEx75.Margin = new System.Windows.Forms.Padding(0);
        this.panelEx75.Name = "panelEx75";
        this.panelEx75.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
        this.panelEx75.Size = new System.Drawing.Size(263, 29);
        this.panelEx75.TabIndex = 54;
        this.panelEx75.Tag = "col4";
        // 
        // lblAccordingToLaw
        // 
        this.lblAccordingToLaw.AutoSize = true;
        this.lblAccordingToLaw.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        this.lblAccordingToLaw.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.lblAccordingToLaw.Location = new System.Drawing.Point(9, 6);
        this.lblAccordingToLaw.Name = "lblAccordingToLaw";
        this.lblAccordingToLaw.Size = new System.Drawing.Size(20, 17);
        this.lblAccordingToLaw.TabIndex = 47;
        this.lblAccordingToLaw.Text = "是";
        // 
        // panelEx76
        // 
        this.panelEx76.BackColor = System.Drawing.Color.FromArgb(247, 249, 252);
        this.panelEx76.BorderRenderStyle = new TBorderRenderStyle() { LineColor = System.Drawing.Color.FromArgb(224,224,224), LineWidth = 1F, ShowBottomLine = false, ShowTopLine = false };
        this.panelEx76.Controls.Add(this.label11);
        this.panelEx76.Dock = System.Windows.Forms.DockStyle.Left;
        this.panelEx76.Location = new System.Drawing.Point(399, 0);
        this.panelEx76.Margin = new System.Windows.Forms.Padding(0);
        this.panelEx76.Name = "panelEx76";
        this.panelEx76.Size = new System.Drawing.Size(135, 29);
        this.panelEx76.TabIndex = 47;
        this.panelEx76.Tag = "col3";
        // 
        // label11
        // 
        this.label11.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.label11.AutoSize = true;
        this.label11.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        this.label11.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.label11.Location = new System.Drawing.Point(27, 6);
        this.label11.Name = "label11";
        this.label11.Size = new System.Drawing.Size(80, 17);
        this.label11.TabIndex = 1;
        this.label11.Text = "是否依法必招";
        // 
        // panelEx77
        // 
        this.panelEx77.BorderRenderStyle = new TBorderRenderStyle() { LineColor = System.Drawing.Color.FromArgb(224,224,224), LineWidth = 1F, ShowBottomLine = false, ShowLeftLine = false, ShowRightLine = false, ShowTopLine = false };
        this.panelEx77.Controls.Add(this.lblTotalBudget);
        this.panelEx77.Dock = System.Windows.Forms.DockStyle.Left;
        this.panelEx77.Location = new System.Drawing.Point(135, 0);
        this.panelEx77.Margin = new System.Windows.Forms.Padding(0);
        this.panelEx77.Name = "panelEx77";
        this.panelEx77.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
        this.panelEx77.Size = new System.Drawing.Size(264, 29);
        this.panelEx77.TabIndex = 53;
        this.panelEx77.Tag = "col2";
        // 
        // lblTotalBudget
        // 
        this.lblTotalBudget.AutoSize = true;
        this.lblTotalBudget.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        this.lblTotalBudget.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.lblTotalBudget.Location = new System.Drawing.Point(10, 6);
        this.lblTotalBudget.Name = "lblTotalBudget";
        this.lblTotalBudget.Size = new System.Drawing.Size(29, 17);
        this.lblTotalBudget.TabIndex = 46;
        this.lblTotalBudget.Text = "300";
        // 
        // panelEx78
        // 
        this.panelEx78.BackColor = System.Drawing.Color.FromArgb(247, 249, 252);
        this.panelEx78.BorderRenderStyle = new TBorderRenderStyle() { LineColor = System.Drawing.Color.FromArgb(224,224,224), LineWidth = 1F, ShowBottomLine = false, ShowLeftLine = false, ShowTopLine = false };
        this.panelEx78.Controls.Add(this.label43);
        this.panelEx78.Dock = System.Windows.Forms.DockStyle.Left;
        this.panelEx78.Location = new System.Drawing.Point(0, 0);
        this.panelEx78.Margin = new System.Windows.Forms.Padding(0);
        this.panelEx78.Name = "panelEx78";
        this.panelEx78.Size = new System.Drawing.Size(135, 29);
        this.panelEx78.TabIndex = 45;
        this.panelEx78.Tag = "col1";
        // 
        // label43
        // 
        this.label43.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.label43.AutoSize = true;
        this.label43.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        this.label43.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.label43.Location = new System.Drawing.Point(5, 6);
        this.label43.Name = "label43";
        this.label43.Size = new System.Drawing.Size(104, 17);
        this.label43.TabIndex = 0;
        this.label43.Text = "项目总概算（元）";
        // 
        // panelEx50
        // 
        this.panelEx50.BorderRenderStyle = new TBorderRenderStyle() { LineColor = System.Drawing.Color.Gainsboro, LineWidth = 1F, ShowLeftLine = false, ShowRightLine = false, ShowTopLine = false };
        this.panelEx50.Controls.Add(this.panelEx55);
        this.panelEx50.Controls.Add(this.panelEx71);
        this.panelEx50.Controls.Add(this.panelEx72);
        this.panelEx50.Controls.Add(this.panelEx73);
        this.panelEx50.Dock = System.Windows.Forms.DockStyle.Top;
        this.panelEx50.Location = new System.Drawing.Point(0, 180);
        this.panelEx50.Margin = new System.Windows.Forms.Padding(0);
        this.panelEx50.Name = "panelEx50";
        this.panelEx50.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
        this.panelEx50.Size = new System.Drawing.Size(797, 30);
        this.panelEx50.TabIndex = 58;
        // 
        // panelEx55
        // 
        this.panelEx55.BorderRenderStyle = new TBorderRenderStyle() { LineColor = System.Drawing.Color.FromArgb(224,224,224), LineWidth = 1F, ShowBottomLine = false, ShowLeftLine = false, ShowTopLine = false };
        this.panelEx55.Controls.Add(this.lblBeyondLegalLimit);
        this.panelEx55.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panelEx55.Location = new System.Drawing.Point(534, 0);
        this.panelEx55.Margin = new System.Windows.Forms.Padding(0);
        this.panelEx55.Name = "panelEx55";
        this.panelEx55.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
        this.panelEx55.Size = new System.Drawing.Size(263, 29);
        this.panelEx55.TabIndex = 54;
        this.panelEx55.Tag = "col4";
        // 
        // lblBeyondLegalLimit
        // 
        this.lblBeyondLegalLimit.AutoSize = true;
        this.lblBeyondLegalLimit.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        this.lblBeyondLegalLimit.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.lblBeyondLegalLimit.Location = new System.Drawing.Point(9, 6);
        this.lblBeyondLegalLimit.Name = "lblBeyondLegalLimit";
        this.lblBeyondLegalLimit.Size = new System.Drawing.Size(20, 17);
        this.lblBeyondLegalLimit.TabIndex = 47;
        this.lblBeyondLegalLimit.Text = "是";
        // 
        // panelEx71
        // 
        this.panelEx71.BackColor = System.Drawing.Color.FromArgb(247, 249, 252);
        this.panelEx71.BorderRenderStyle = new TBorderRenderStyle() { LineColor = System.Drawing.Color.FromArgb(224,224,224), LineWidth = 1F, ShowBottomLine = false, ShowTopLine = false };
        this.panelEx71.Controls.Add(this.label17);
        this.panelEx71.Dock = System.Windows.Forms.DockStyle.Left;
        this.panelEx71.Location = new System.Drawing.Point(399, 0);
        this.panelEx71.Margin = new System.Windows.Forms.Padding(0);
        this.panelEx71.Name = "panelEx71";
        this.panelEx71.Size = new System.Drawing.Size(135, 29);
        this.panelEx71.TabIndex = 47;
        this.panelEx71.Tag = "col3";
        // 
        // label17
        // 
        this.label17.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.label17.AutoSize = true;
        this.label17.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        this.label17.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.label17.Location = new System.Drawing.Point(27, 6);
        this.label17.Name = "label17";
        this.label17.Size = new System.Drawing.Size(80, 17);
        this.label17.TabIndex = 1;
        this.label17.Text = "是否限额以下";
        // 
        // panelEx72
        // 
        this.panelEx72.BorderRenderStyle = new TBorderRenderStyle() { LineColor = System.Drawing.Color.FromArgb(224,224,224), LineWidth = 1F, ShowBottomLine = false, ShowLeftLine = false, ShowRightLine = false, ShowTopLine = false };
        this.panelEx72.Controls.Add(this.lblPurchaseLevel);
        this.panelEx72.Dock = System.Windows.Forms.DockStyle.Left;
        this.panelEx72.Location = new System.Drawing.Point(135, 0);
        this.panelEx72.Margin = new System.Windows.Forms.Padding(0);
        this.panelEx72.Name = "panelEx72";
        this.panelEx72.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
        this.panelEx72.Size = new System.Drawing.Size(264, 29);
        this.panelEx72.TabIndex = 53;
        this.panelEx72.Tag = "col2";
        // 
        // lblPurchaseLevel
        // 
        this.lblPurchaseLevel.AutoSize = true;
        this.lblPurchaseLevel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        this.lblPurchaseLevel.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.lblPurchaseLevel.Location = new System.Drawing.Point(9, 6);
        this.lblPurchaseLevel.Name = "lblPurchaseLevel";
        this.lblPurchaseLevel.Size = new System.Drawing.Size(29, 17);
        this.lblPurchaseLevel.TabIndex = 46;
        this.lblPurchaseLevel.Text = "300";
        // 
        // panelEx73
        // 
        this.panelEx73.BackColor = System.Drawing.Color.FromArgb(247, 249, 252);
        this.panelEx73.BorderRenderStyle = new TBorderRenderStyle() { LineColor = System.Drawing.Color.FromArgb(224,224,224), LineWidth = 1F, ShowBottomLine = false, ShowLeftLine = false, ShowTopLine = false };
        this.panelEx73.Controls.Add(this.label33);
        this.panelEx73.Dock = System.Windows.Forms.DockStyle.Left;
        this.panelEx73.Location = new System.Drawing.Point(0, 0);
        this.panelEx73.Margin = new System.Windows.Forms.Padding(0);
        this.panelEx73.Name = "panelEx73";
        this.panelEx73.Size = new System.Drawing.Size(135, 29);
        this.panelEx73.TabIndex = 45;
        this.panelEx73.Tag = "col1";
        // 
        // label33
        // 
        this.label33.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.label33.AutoSize = true;
        this.label33.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        this.label33.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.label33.Location = new System.Drawing.Point(48, 6);
        this.label33.Name = "label33";
        this.label33.Size = new System.Drawing.Size(56, 17);
        this.label33.TabIndex = 0;
        this.label33.Text = "采购级别";
        // 
        // panelEx27
        // 
        this.panelEx27.BorderRenderStyle = new TBorderRenderStyle() { LineColor = System.Drawing.Color.Gainsboro, LineWidth = 1F, ShowLeftLine = false, ShowRightLine = false, ShowTopLine = false };
        this.panelEx27.Controls.Add(this.panelEx28);
        this.panelEx27.Controls.Add(this.panelEx29);
        this.panelEx27.Controls.Add(this.panelEx30);
        this.panelEx27.Controls.Add(this.panelEx31);
        this.panelEx27.Dock = System.Windows.Forms.DockStyle.Top;
        this.panelEx27.Location = new System.Drawing.Point(0, 150);
        this.panelEx27.Margin = new System.Windows.Forms.Padding(0);
        this.panelEx27.Name = "panelEx27";
        this.panelEx27.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
        this.panelEx27.Size = new System.Drawing.Size(797, 30);
        this.panelEx27.TabIndex = 57;
        // 
        // panelEx28
        // 
        this.panelEx28.BorderRenderStyle = new TBorderRenderStyle() { LineColor = System.Drawing.Color.FromArgb(224,224,224), LineWidth = 1F, ShowBottomLine = false, ShowLeftLine = false, ShowTopLine = false };
        this.panelEx28.Controls.Add(this.lblPurchaseClass);
        this.panelEx28.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panelEx28.Location = new System.Drawing.Point(534, 0);
        this.panelEx28.Margin = new System.Windows.Forms.Padding(0);
        this.panelEx28.Name = "panelEx28";
        this.panelEx28.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
        this.panelEx28.Size = new System.Drawing.Size(263, 29);
        this.panelEx28.TabIndex = 54;
        this.panelEx28.Tag = "col4";
        // 
        // lblPurchaseClass
        // 
        this.lblPurchaseClass.AutoSize = true;
        this.lblPurchaseClass.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        this.lblPurchaseClass.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.lblPurchaseClass.Location = new System.Drawing.Point(9, 6);
        this.lblPurchaseClass.Name = "lblPurchaseClass";
        this.lblPurchaseClass.Size = new System.Drawing.Size(29, 17);
        this.lblPurchaseClass.TabIndex = 46;
        this.lblPurchaseClass.Text = "300";
        // 
        // panelEx29
        // 
        this.panelEx29.BackColor = System.Drawing.Color.FromArgb(247, 249, 252);
        this.panelEx29.BorderRenderStyle = new TBorderRenderStyle() { LineColor = System.Drawing.Color.FromArgb(224,224,224), LineWidth = 1F, ShowBottomLine = false, ShowTopLine = false };
        this.panelEx29.Controls.Add(this.label29);
        this.panelEx29.Dock = System.Windows.Forms.DockStyle.Left;
        this.panelEx29.Location = new System.Drawing.Point(399, 0);
        this.panelEx29.Margin = new System.Windows.Forms.Padding(0);
        this.panelEx29.Name = "panelEx29";
        this.panelEx29.Size = new System.Drawing.Size(135, 29);
        this.panelEx29.TabIndex = 47;
        this.panelEx29.Tag = "col3";
        // 
        // label29
        // 
        this.label29.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.label29.AutoSize = true;
        this.label29.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        this.label29.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.label29.Location = new System.Drawing.Point(51, 6);
        this.label29.Name = "label29";
        this.label29.Size = new System.Drawing.Size(56, 17);
        this.label29.TabIndex = 0;
        this.label29.Text = "采购分类";
        // 
        // panelEx30
        // 
        this.panelEx30.BorderRenderStyle = new TBorderRenderStyle() { LineColor = System.Drawing.Color.FromArgb(224,224,224), LineWidth = 1F, ShowBottomLine = false, ShowLeftLine = false, ShowRightLine = false, ShowTopLine = false };
        this.panelEx30.Controls.Add(this.lblSystemType);
        this.panelEx30.Dock = System.Windows.Forms.DockStyle.Left;
        this.panelEx30.Location = new System.Drawing.Point(135, 0);
        this.panelEx30.Margin = new System.Windows.Forms.Padding(0);
        this.panelEx30.Name = "panelEx30";
        this.panelEx30.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
        this.panelEx30.Size = new System.Drawing.Size(264, 29);
        this.panelEx30.TabIndex = 53;
        this.panelEx30.Tag = "col2";
        // 
        // lblSystemType
        // 
        this.lblSystemType.AutoSize = true;
        this.lblSystemType.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        this.lblSystemType.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.lblSystemType.Location = new System.Drawing.Point(9, 5);
        this.lblSystemType.Name = "lblSystemType";
        this.lblSystemType.Size = new System.Drawing.Size(29, 17);
        this.lblSystemType.TabIndex = 46;
        this.lblSystemType.Text = "300";
        // 
        // panelEx31
        // 
        this.panelEx31.BackColor = System.Drawing.Color.FromArgb(247, 249, 252);
        this.panelEx31.BorderRenderStyle = new TBorderRenderStyle() { LineColor = System.Drawing.Color.FromArgb(224,224,224), LineWidth = 1F, ShowBottomLine = false, ShowLeftLine = false, ShowTopLine = false };
        this.panelEx31.Controls.Add(this.label14);
        this.panelEx31.Dock = System.Windows.Forms.DockStyle.Left;
        this.panelEx31.Location = new System.Drawing.Point(0, 0);
        this.panelEx31.Margin = new System.Windows.Forms.Padding(0);
        this.panelEx31.Name = "panelEx31";
        this.panelEx31.Size = new System.Drawing.Size(135, 29);
        this.panelEx31.TabIndex = 45;
        this.panelEx31.Tag = "col1";
        // 
        // label14
        // 
        this.label14.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.label14.AutoSize = true;
        this.label14.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        this.label14.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.label14.Location = new System.Drawing.Point(43, 6);
        this.label14.Name = "label14";
        this.label14.Size = new System.Drawing.Size(61, 17);
        this.label14.TabIndex = 0;
        this.label14.Text = "系统内/外";
        // 
        // panelEx22
        // 
        this.panelEx22.BorderRenderStyle = new TBorderRenderStyle() { LineColor = System.Drawing.Color.Gainsboro, LineWidth = 1F, ShowLeftLine = false, ShowRightLine = false, ShowTopLine = false };
        this.panelEx22.Controls.Add(this.panelEx23);
        this.panelEx22.Controls.Add(this.panelEx24);
        this.panelEx22.Controls.Add(this.panelEx25);
        this.panelEx22.Controls.Add(this.panelEx26);
        this.panelEx22.Dock = System.Windows.Forms.DockStyle.Top;
        this.panelEx22.Location = new System.Drawing.Point(0, 120);
        this.panelEx22.Margin = new System.Windows.Forms.Padding(0);
        this.panelEx22.Name = "panelEx22";
        this.panelEx22.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
        this.panelEx22.Size = new System.Drawing.Size(797, 30);
        this.panelEx22.TabIndex = 56;
        // 
        // panelEx23
        // 
        this.panelEx23.BorderRenderStyle = new TBorderRenderStyle() { LineColor = System.Drawing.Color.FromArgb(224,224,224), LineWidth = 1F, ShowBottomLine = false, ShowLeftLine = false, ShowTopLine = false };
        this.panelEx23.Controls.Add(this.lblProjectIndustry);
        this.panelEx23.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panelEx23.Location = new System.Drawing.Point(534, 0);
        this.panelEx23.Margin = new System.Windows.Forms.Padding(0);
        this.panelEx23.Name = "panelEx23";
        this.panelEx23.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
        this.panelEx23.Size = new System.Drawing.Size(263, 29);
        this.panelEx23.TabIndex = 54;
        this.panelEx23.Tag = "col4";
        // 
        // lblProjectIndustry
        // 
        this.lblProjectIndustry.AutoSize = true;
        this.lblProjectIndustry.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        this.lblProjectIndustry.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.lblProjectIndustry.Location = new System.Drawing.Point(9, 6);
        this.lblProjectIndustry.Name = "lblProjectIndustry";
        this.lblProjectIndustry.Size = new System.Drawing.Size(56, 17);
        this.lblProjectIndustry.TabIndex = 46;
        this.lblProjectIndustry.Text = "资格后审";
        // 
        // panelEx24
        // 
        this.panelEx24.BackColor = System.Drawing.Color.FromArgb(247, 249, 252);
        this.panelEx24.BorderRenderStyle = new TBorderRenderStyle() { LineColor = System.Drawing.Color.FromArgb(224,224,224), LineWidth = 1F, ShowBottomLine = false, ShowTopLine = false };
        this.panelEx24.Controls.Add(this.label21);
        this.panelEx24.Dock = System.Windows.Forms.DockStyle.Left;
        this.panelEx24.Location = new System.Drawing.Point(399, 0);
        this.panelEx24.Margin = new System.Windows.Forms.Padding(0);
        this.panelEx24.Name = "panelEx24";
        this.panelEx24.Size = new System.Drawing.Size(135, 29);
        this.panelEx24.TabIndex = 47;
        this.panelEx24.Tag = "col3";
        // 
        // label21
        // 
        this.label21.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.label21.AutoSize = true;
        this.label21.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        this.label21.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.label21.Location = new System.Drawing.Point(51, 6);
        this.label21.Name = "label21";
        this.label21.Size = new System.Drawing.Size(56, 17);
        this.label21.TabIndex = 0;
        this.label21.Text = "项目行业";
        // 
        // panelEx25
        // 
        this.panelEx25.BorderRenderStyle = new TBorderRenderStyle() { LineColor = System.Drawing.Color.FromArgb(224,224,224), LineWidth = 1F, ShowBottomLine = false, ShowLeftLine = false, ShowRightLine = false, ShowTopLine = false };
        this.panelEx25.Controls.Add(this.lblAnnualAgreement);
        this.panelEx25.Dock = System.Windows.Forms.DockStyle.Left;
        this.panelEx25.Location = new System.Drawing.Point(135, 0);
        this.panelEx25.Margin = new System.Windows.Forms.Padding(0);
        this.panelEx25.Name = "panelEx25";
        this.panelEx25.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
        this.panelEx25.Size = new System.Drawing.Size(264, 29);
        this.panelEx25.TabIndex = 53;
        this.panelEx25.Tag = "col2";
        // 
        // lblAnnualAgreement
        // 
        this.lblAnnualAgreement.AutoSize = true;
        this.lblAnnualAgreement.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        this.lblAnnualAgreement.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.lblAnnualAgreement.Location = new System.Drawing.Point(10, 6);
        this.lblAnnualAgreement.Name = "lblAnnualAgreement";
        this.lblAnnualAgreement.Size = new System.Drawing.Size(20, 17);
        this.lblAnnualAgreement.TabIndex = 47;
        this.lblAnnualAgreement.Text = "是";
        // 
        // panelEx26
        // 
        this.panelEx26.BackColor = System.Drawing.Color.FromArgb(247, 249, 252);
        this.panelEx26.BorderRenderStyle = new TBorderRenderStyle() { LineColor = System.Drawing.Color.FromArgb(224,224,224), LineWidth = 1F, ShowBottomLine = false, ShowLeftLine = false, ShowTopLine = false };
        this.panelEx26.Controls.Add(this.label8);
        this.panelEx26.Dock = System.Windows.Forms.DockStyle.Left;
        this.panelEx26.Location = new System.Drawing.Point(0, 0);
        this.panelEx26.Margin = new System.Windows.Forms.Padding(0);
        this.panelEx26.Name = "panelEx26";
        this.panelEx26.Size = new System.Drawing.Size(135, 29);
        this.panelEx26.TabIndex = 45;
        this.panelEx26.Tag = "col1";
        // 
        // label8
        // 
        this.label8.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.label8.AutoSize = true;
        this.label8.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        this.label8.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.label8.Location = new System.Drawing.Point(48, 6);
        this.label8.Name = "label8";
        this.label8.Size = new System.Drawing.Size(56, 17);
        this.label8.TabIndex = 1;
        this.label8.Text = "年度协议";
        // 
        // panelEx17
        // 
        this.panelEx17.BorderRenderStyle = new TBorderRenderStyle() { LineColor = System.Drawing.Color.Gainsboro, LineWidth = 1F, ShowLeftLine = false, ShowRightLine = false, ShowTopLine = false };
        this.panelEx17.Controls.Add(this.pnlConstructionName);
        this.panelEx17.Controls.Add(this.pnlConstructionTiltle);
        this.panelEx17.Controls.Add(this.panelEx20);
        this.panelEx17.Controls.Add(this.panelEx21);
        this.panelEx17.Dock = System.Windows.Forms.DockStyle.Top;
        this.panelEx17.Location = new System.Drawing.Point(0, 90);
        this.panelEx17.Margin = new System.Windows.Forms.Padding(0);
        this.panelEx17.Name = "panelEx17";
        this.panelEx17.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
        this.panelEx17.Size = new System.Drawing.Size(797, 30);
        this.panelEx17.TabIndex = 55;
        // 
        // pnlConstructionName
        // 
        this.pnlConstructionName.BorderRenderStyle = new TBorderRenderStyle() { LineColor = System.Drawing.Color.FromArgb(224,224,224), LineWidth = 1F, ShowBottomLine = false, ShowLeftLine = false, ShowTopLine = false };
        this.pnlConstructionName.Controls.Add(this.lblConstructPrj);
        this.pnlConstructionName.Dock = System.Windows.Forms.DockStyle.Fill;
        this.pnlConstructionName.Location = new System.Drawing.Point(534, 0);
        this.pnlConstructionName.Margin = new System.Windows.Forms.Padding(0);
        this.pnlConstructionName.Name = "pnlConstructionName";
        this.pnlConstructionName.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
        this.pnlConstructionName.Size = new System.Drawing.Size(263, 29);
        this.pnlConstructionName.TabIndex = 54;
        this.pnlConstructionName.Tag = "col4";
        // 
        // lblConstructPrj
        // 
        this.lblConstructPrj.AutoSize = true;
        this.lblConstructPrj.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        this.lblConstructPrj.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.lblConstructPrj.Location = new System.Drawing.Point(9, 5);
        this.lblConstructPrj.Name = "lblConstructPrj";
        this.lblConstructPrj.Size = new System.Drawing.Size(32, 17);
        this.lblConstructPrj.TabIndex = 46;
        this.lblConstructPrj.Text = "货物";
        // 
        // pnlConstructionTiltle
        // 
        this.pnlConstructionTiltle.BackColor = System.Drawing.Color.FromArgb(247, 249, 252);
        this.pnlConstructionTiltle.BorderRenderStyle = new TBorderRenderStyle() { LineColor = System.Drawing.Color.FromArgb(224,224,224), LineWidth = 1F, ShowBottomLine = false, ShowTopLine = false };
        this.pnlConstructionTiltle.Controls.Add(this.label7);
        this.pnlConstructionTiltle.Dock = System.Windows.Forms.DockStyle.Left;
        this.pnlConstructionTiltle.Location = new System.Drawing.Point(399, 0);
        this.pnlConstructionTiltle.Margin = new System.Windows.Forms.Padding(0);
        this.pnlConstructionTiltle.Name = "pnlConstructionTiltle";
        this.pnlConstructionTiltle.Size = new System.Drawing.Size(135, 29);
        this.pnlConstructionTiltle.TabIndex = 47;
        this.pnlConstructionTiltle.Tag = "col3";
        // 
        // label7
        // 
        this.label7.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.label7.AutoSize = true;
        this.label7.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        this.label7.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.label7.Location = new System.Drawing.Point(51, 6);
        this.label7.Name = "label7";
        this.label7.Size = new System.Drawing.Size(56, 17);
        this.label7.TabIndex = 0;
        this.label7.Text = "建设项目";
        // 
        // panelEx20
        // 
        this.panelEx20.BorderRenderStyle = new TBorderRenderStyle() { LineColor = System.Drawing.Color.FromArgb(224,224,224), LineWidth = 1F, ShowBottomLine = false, ShowLeftLine = false, ShowRightLine = false, ShowTopLine = false };
        this.panelEx20.Controls.Add(this.lblPrjNature);
        this.panelEx20.Dock = System.Windows.Forms.DockStyle.Left;
        this.panelEx20.Location = new System.Drawing.Point(135, 0);
        this.panelEx20.Margin = new System.Windows.Forms.Padding(0);
        this.panelEx20.Name = "panelEx20";
        this.panelEx20.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
        this.panelEx20.Size = new System.Drawing.Size(264, 29);
        this.panelEx20.TabIndex = 53;
        this.panelEx20.Tag = "col2";
        // 
        // lblPrjNature
        // 
        this.lblPrjNature.AutoSize = true;
        this.lblPrjNature.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        this.lblPrjNature.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.lblPrjNature.Location = new System.Drawing.Point(9, 6);
        this.lblPrjNature.Name = "lblPrjNature";
        this.lblPrjNature.Size = new System.Drawing.Size(56, 17);
        this.lblPrjNature.TabIndex = 46;
        this.lblPrjNature.Text = "电子招标";
        // 
        // panelEx21
        // 
        this.panelEx21.BackColor = System.Drawing.Color.FromArgb(247, 249, 252);
        this.panelEx21.BorderRenderStyle = new TBorderRenderStyle() { LineColor = System.Drawing.Color.FromArgb(224,224,224), LineWidth = 1F, ShowBottomLine = false, ShowLeftLine = false, ShowTopLine = false };
        this.panelEx21.Controls.Add(this.label12);
        this.panelEx21.Dock = System.Windows.Forms.DockStyle.Left;
        this.panelEx21.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        this.panelEx21.Location = new System.Drawing.Point(0, 0);
        this.panelEx21.Margin = new System.Windows.Forms.Padding(0);
        this.panelEx21.Name = "panelEx21";
        this.panelEx21.Size = new System.Drawing.Size(135, 29);
        this.panelEx21.TabIndex = 45;
        this.panelEx21.Tag = "col1";
        // 
        // label12
        // 
        this.label12.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.label12.AutoSize = true;
        this.label12.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        this.label12.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.label12.Location = new System.Drawing.Point(48, 6);
        this.label12.Name = "label12";
        this.label12.Size = new System.Drawing.Size(56, 17);
        this.label12.TabIndex = 0;
        this.label12.Text = "项目性质";
        // 
        // panelEx10
        // 
        this.panelEx10.BorderRenderStyle = new TBorderRenderStyle() { LineColor = System.Drawing.Color.Gainsboro, LineWidth = 1F, ShowLeftLine = false, ShowRightLine = false, ShowTopLine = false };
        this.panelEx10.Controls.Add(this.pnlContractName);
        this.panelEx10.Controls.Add(this.pnlContractTitle);
        this.panelEx10.Controls.Add(this.panelEx15);
        this.panelEx10.Controls.Add(this.panelEx16);
        this.panelEx10.Dock = System.Windows.Forms.DockStyle.Top;
        this.panelEx10.Location = new System.Drawing.Point(0, 60);
        this.panelEx10.Margin = new System.Windows.Forms.Padding(0);
        this.panelEx10.Name = "panelEx10";
        this.panelEx10.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
        this.panelEx10.Size = new System.Drawing.Size(797, 30);
        this.panelEx10.TabIndex = 54;
        // 
        // pnlContractName
        // 
        this.pnlContractName.BorderRenderStyle = new TBorderRenderStyle() { LineColor = System.Drawing.Color.FromArgb(224,224,224), LineWidth = 1F, ShowBottomLine = false, ShowLeftLine = false, ShowTopLine = false };
        this.pnlContractName.Controls.Add(this.lblContract);
        this.pnlContractName.Dock = System.Windows.Forms.DockStyle.Fill;
        this.pnlContractName.Location = new System.Drawing.Point(534, 0);
        this.pnlContractName.Margin = new System.Windows.Forms.Padding(0);
        this.pnlContractName.Name = "pnlContractName";
        this.pnlContractName.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
        this.pnlContractName.Size = new System.Drawing.Size(263, 29);
        this.pnlContractName.TabIndex = 54;
        this.pnlContractName.Tag = "col4";
        // 
        // lblContract
        // 
        this.lblContract.AutoSize = true;
        this.lblContract.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        this.lblContract.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.lblContract.Location = new System.Drawing.Point(9, 5);
        this.lblContract.Name = "lblContract";
        this.lblContract.Size = new System.Drawing.Size(56, 17);
        this.lblContract.TabIndex = 46;
        this.lblContract.Text = "房屋建筑";
        // 
        // pnlContractTitle
        // 
        this.pnlContractTitle.BackColor = System.Drawing.Color.FromArgb(247, 249, 252);
        this.pnlContractTitle.BorderRenderStyle = new TBorderRenderStyle() { LineColor = System.Drawing.Color.FromArgb(224,224,224), LineWidth = 1F, ShowBottomLine = false, ShowTopLine = false };
        this.pnlContractTitle.Controls.Add(this.label5);
        this.pnlContractTitle.Dock = System.Windows.Forms.DockStyle.Left;
        this.pnlContractTitle.Location = new System.Drawing.Point(399, 0);
        this.pnlContractTitle.Margin = new System.Windows.Forms.Padding(0);
        this.pnlContractTitle.Name = "pnlContractTitle";
        this.pnlContractTitle.Size = new System.Drawing.Size(135, 29);
        this.pnlContractTitle.TabIndex = 47;
        this.pnlContractTitle.Tag = "col3";
        // 
        // label5
        // 
        this.label5.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.label5.AutoSize = true;
        this.label5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        this.label5.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.label5.Location = new System.Drawing.Point(51, 6);
        this.label5.Name = "label5";
        this.label5.Size = new System.Drawing.Size(56, 17);
        this.label5.TabIndex = 0;
        this.label5.Text = "委托合同";
        // 
        // panelEx15
        // 
        this.panelEx15.BorderRenderStyle = new TBorderRenderStyle() { LineColor = System.Drawing.Color.FromArgb(224,224,224), LineWidth = 1F, ShowBottomLine = false, ShowLeftLine = false, ShowRightLine = false, ShowTopLine = false };
        this.panelEx15.Controls.Add(this.lblProjectClass);
        this.panelEx15.Dock = System.Windows.Forms.DockStyle.Left;
        this.panelEx15.Location = new System.Drawing.Point(135, 0);
        this.panelEx15.Margin = new System.Windows.Forms.Padding(0);
        this.panelEx15.Name = "panelEx15";
        this.panelEx15.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
        this.panelEx15.Size = new System.Drawing.Size(264, 29);
        this.panelEx15.TabIndex = 53;
        this.panelEx15.Tag = "col2";
        // 
        // lblProjectClass
        // 
        this.lblProjectClass.AutoSize = true;
        this.lblProjectClass.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        this.lblProjectClass.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.lblProjectClass.Location = new System.Drawing.Point(9, 6);
        this.lblProjectClass.Name = "lblProjectClass";
        this.lblProjectClass.Size = new System.Drawing.Size(32, 17);
        this.lblProjectClass.TabIndex = 46;
        this.lblProjectClass.Text = "北京";
        // 
        // panelEx16
        // 
        this.panelEx16.BackColor = System.Drawing.Color.FromArgb(247, 249, 252);
        this.panelEx16.BorderRenderStyle = new TBorderRenderStyle() { LineColor = System.Drawing.Color.FromArgb(224,224,224), LineWidth = 1F, ShowBottomLine = false, ShowLeftLine = false, ShowTopLine = false };
        this.panelEx16.Controls.Add(this.label10);
        this.panelEx16.Dock = System.Windows.Forms.DockStyle.Left;
        this.panelEx16.Location = new System.Drawing.Point(0, 0);
        this.panelEx16.Margin = new System.Windows.Forms.Padding(0);
        this.panelEx16.Name = "panelEx16";
        this.panelEx16.Size = new System.Drawing.Size(135, 29);
        this.panelEx16.TabIndex = 45;
        this.panelEx16.Tag = "col1";
        // 
        // label10
        // 
        this.label10.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.label10.AutoSize = true;
        this.label10.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        this.label10.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.label10.Location = new System.Drawing.Point(48, 6);
        this.label10.Name = "label10";
        this.label10.Size = new System.Drawing.Size(56, 17);
        this.label10.TabIndex = 0;
        this.label10.Text = "项目分类";
        // 
        // panelEx2
        // 
        this.panelEx2.BorderRenderStyle = new TBorderRenderStyle() { LineColor = System.Drawing.Color.Gainsboro, LineWidth = 1F, ShowLeftLine = false, ShowRightLine = false, ShowTopLine = false };
        this.panelEx2.Controls.Add(this.panelEx3);
        this.panelEx2.Controls.Add(this.panelEx4);
        this.panelEx2.Controls.Add(this.panelEx6);
        this.panelEx2.Controls.Add(this.panelEx9);
        this.panelEx2.Dock = System.Windows.Forms.DockStyle.Top;
        this.panelEx2.Location = new System.Drawing.Point(0, 30);
        this.panelEx2.Margin = new System.Windows.Forms.Padding(0);
        this.panelEx2.Name = "panelEx2";
        this.panelEx2.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
        this.panelEx2.Size = new System.Drawing.Size(797, 30);
        this.panelEx2.TabIndex = 53;
        // 
        // panelEx3
        // 
        this.panelEx3.BorderRenderStyle = new TBorderRenderStyle() { LineColor = System.Drawing.Color.FromArgb(224,224,224), LineWidth = 1F, ShowBottomLine = false, ShowLeftLine = false, ShowTopLine = false };
        this.panelEx3.Controls.Add(this.lblReviewMethod);
        this.panelEx3.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panelEx3.Location = new System.Drawing.Point(534, 0);
        this.panelEx3.Margin = new System.Windows.Forms.Padding(0);
        this.panelEx3.Name = "panelEx3";
        this.panelEx3.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
        this.panelEx3.Size = new System.Drawing.Size(263, 29);
        this.panelEx3.TabIndex = 54;
        this.panelEx3.Tag = "col4";
        // 
        // lblReviewMethod
        // 
        this.lblReviewMethod.AutoSize = true;
        this.lblReviewMethod.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        this.lblReviewMethod.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.lblReviewMethod.Location = new System.Drawing.Point(9, 5);
        this.lblReviewMethod.Name = "lblReviewMethod";
        this.lblReviewMethod.Size = new System.Drawing.Size(32, 17);
        this.lblReviewMethod.TabIndex = 46;
        this.lblReviewMethod.Text = "北京";
        // 
        // panelEx4
        // 
        this.panelEx4.BackColor = System.Drawing.Color.FromArgb(247, 249, 252);
        this.panelEx4.BorderRenderStyle = new TBorderRenderStyle() { LineColor = System.Drawing.Color.FromArgb(224,224,224), LineWidth = 1F, ShowBottomLine = false, ShowTopLine = false };
        this.panelEx4.Controls.Add(this.label4);
        this.panelEx4.Dock = System.Windows.Forms.DockStyle.Left;
        this.panelEx4.Location = new System.Drawing.Point(399, 0);
        this.panelEx4.Margin = new System.Windows.Forms.Padding(0);
        this.panelEx4.Name = "panelEx4";
        this.panelEx4.Size = new System.Drawing.Size(135, 29);
        this.panelEx4.TabIndex = 47;
        this.panelEx4.Tag = "col3";
        // 
        // label4
        // 
        this.label4.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.label4.AutoSize = true;
        this.label4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        this.label4.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.label4.Location = new System.Drawing.Point(27, 6);
        this.label4.Name = "label4";
        this.label4.Size = new System.Drawing.Size(80, 17);
        this.label4.TabIndex = 0;
        this.label4.Text = "资格审查方式";
        // 
        // panelEx6
        // 
        this.panelEx6.BorderRenderStyle = new TBorderRenderStyle() { LineColor = System.Drawing.Color.FromArgb(224,224,224), LineWidth = 1F, ShowBottomLine = false, ShowLeftLine = false, ShowRightLine = false, ShowTopLine = false };
        this.panelEx6.Controls.Add(this.lblTenderMethod);
        this.panelEx6.Dock = System.Windows.Forms.DockStyle.Left;
        this.panelEx6.Location = new System.Drawing.Point(135, 0);
        this.panelEx6.Margin = new System.Windows.Forms.Padding(0);
        this.panelEx6.Name = "panelEx6";
        this.panelEx6.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
        this.panelEx6.Size = new System.Drawing.Size(264, 29);
        this.panelEx6.TabIndex = 53;
        this.panelEx6.Tag = "col2";
        // 
        // lblTenderMethod
        // 
        this.lblTenderMethod.AutoSize = true;
        this.lblTenderMethod.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        this.lblTenderMethod.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.lblTenderMethod.Location = new System.Drawing.Point(9, 5);
        this.lblTenderMethod.Name = "lblTenderMethod";
        this.lblTenderMethod.Size = new System.Drawing.Size(44, 17);
        this.lblTenderMethod.TabIndex = 46;
        this.lblTenderMethod.Text = "采矿权";
        // 
        // panelEx9
        // 
        this.panelEx9.BackColor = System.Drawing.Color.FromArgb(247, 249, 252);
        this.panelEx9.BorderRenderStyle = new TBorderRenderStyle() { LineColor = System.Drawing.Color.FromArgb(224,224,224), LineWidth = 1F, ShowBottomLine = false, ShowLeftLine = false, ShowTopLine = false };
        this.panelEx9.Controls.Add(this.label6);
        this.panelEx9.Dock = System.Windows.Forms.DockStyle.Left;
        this.panelEx9.Location = new System.Drawing.Point(0, 0);
        this.panelEx9.Margin = new System.Windows.Forms.Padding(0);
        this.panelEx9.Name = "panelEx9";
        this.panelEx9.Size = new System.Drawing.Size(135, 29);
        this.panelEx9.TabIndex = 45;
        this.panelEx9.Tag = "col1";
        // 
        // label6
        // 
        this.label6.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.label6.AutoSize = true;
        this.label6.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        this.label6.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.label6.Location = new System.Drawing.Point(48, 6);
        this.label6.Name = "label6";
        this.label6.Size = new System.Drawing.Size(56, 17);
        this.label6.TabIndex = 0;
        this.label6.Text = "招标方式";
        // 
        // panelEx7
        // 
        this.panelEx7.BorderRenderStyle = new TBorderRenderStyle() { LineColor = System.Drawing.Color.Gainsboro, LineWidth = 1F, ShowLeftLine = false, ShowRightLine = false, ShowTopLine = false };
        this.panelEx7.Controls.Add(this.panelEx12);
        this.panelEx7.Controls.Add(this.panelEx5);
        this.panelEx7.Controls.Add(this.panelEx11);
        this.panelEx7.Controls.Add(this.panelEx8);
        this.panelEx7.Dock = System.Windows.Forms.DockStyle.Top;
        this.panelEx7.Location = new System.Drawing.Point(0, 0);
        this.panelEx7.Margin = new System.Windows.Forms.Padding(0);
        this.panelEx7.Name = "panelEx7";
        this.panelEx7.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
        this.panelEx7.Size = new System.Drawing.Size(797, 30);
        this.panelEx7.TabIndex = 52;
        // 
        // panelEx12
        // 
        this.panelEx12.BorderRenderStyle = new TBorderRenderStyle() { LineColor = System.Drawing.Color.FromArgb(224,224,224), LineWidth = 1F, ShowBottomLine = false, ShowLeftLine = false, ShowTopLine = false };
        this.panelEx12.Controls.Add(this.lblProjectName);
        this.panelEx12.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panelEx12.Location = new System.Drawing.Point(534, 0);
        this.panelEx12.Margin = new System.Windows.Forms.Padding(0);
        this.panelEx12.Name = "panelEx12";
        this.panelEx12.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
        this.panelEx12.Size = new System.Drawing.Size(263, 29);
        this.panelEx12.TabIndex = 54;
        this.panelEx12.Tag = "col4";
        // 
        // lblProjectName
        // 
        this.lblProjectName.AutoSize = true;
        this.lblProjectName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        this.lblProjectName.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.lblProjectName.Location = new System.Drawing.Point(9, 5);
        this.lblProjectName.Name = "lblProjectName";
        this.lblProjectName.Size = new System.Drawing.Size(92, 17);
        this.lblProjectName.TabIndex = 46;
        this.lblProjectName.Text = "华为笔记本采购";
        // 
        // panelEx5
        // 
        this.panelEx5.BackColor = System.Drawing.Color.FromArgb(247, 249, 252);
        this.panelEx5.BorderRenderStyle = new TBorderRenderStyle() { LineColor = System.Drawing.Color.FromArgb(224,224,224), LineWidth = 1F, ShowBottomLine = false, ShowTopLine = false };
        this.panelEx5.Controls.Add(this.label3);
        this.panelEx5.Dock = System.Windows.Forms.DockStyle.Left;
        this.panelEx5.Location = new System.Drawing.Point(399, 0);
        this.panelEx5.Margin = new System.Windows.Forms.Padding(0);
        this.panelEx5.Name = "panelEx5";
        this.panelEx5.Size = new System.Drawing.Size(135, 29);
        this.panelEx5.TabIndex = 47;
        this.panelEx5.Tag = "col3";
        // 
        // label3
        // 
        this.label3.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.label3.AutoSize = true;
        this.label3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        this.label3.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.label3.Location = new System.Drawing.Point(51, 6);
        this.label3.Name = "label3";
        this.label3.Size = new System.Drawing.Size(56, 17);
        this.label3.TabIndex = 0;
        this.label3.Text = "项目名称";
        // 
        // panelEx11
        // 
        this.panelEx11.BorderRenderStyle = new TBorderRenderStyle() { LineColor = System.Drawing.Color.FromArgb(224,224,224), LineWidth = 1F, ShowBottomLine = false, ShowLeftLine = false, ShowRightLine = false, ShowTopLine = false };
        this.panelEx11.Controls.Add(this.lblProjectNo);
        this.panelEx11.Dock = System.Windows.Forms.DockStyle.Left;
        this.panelEx11.Location = new System.Drawing.Point(135, 0);
        this.panelEx11.Margin = new System.Windows.Forms.Padding(0);
        this.panelEx11.Name = "panelEx11";
        this.panelEx11.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
        this.panelEx11.Size = new System.Drawing.Size(264, 29);
        this.panelEx11.TabIndex = 53;
        this.panelEx11.Tag = "col2";
        // 
        // lblProjectNo
        // 
        this.lblProjectNo.AutoSize = true;
        this.lblProjectNo.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        this.lblProjectNo.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.lblProjectNo.Location = new System.Drawing.Point(9, 5);
        this.lblProjectNo.Name = "lblProjectNo";
        this.lblProjectNo.Size = new System.Drawing.Size(116, 17);
        this.lblProjectNo.TabIndex = 46;
        this.lblProjectNo.Text = "GALVOBEX-2019122001";
        // 
        // panelEx8
        // 
        this.panelEx8.BackColor = System.Drawing.Color.FromArgb(247, 249, 252);
        this.panelEx8.BorderRenderStyle = new TBorderRenderStyle() { LineColor = System.Drawing.Color.FromArgb(224,224,224), LineWidth = 1F, ShowBottomLine = false, ShowLeftLine = false, ShowTopLine = false };
        this.panelEx8.Controls.Add(this.label1);
        this.panelEx8.Dock = System.Windows.Forms.DockStyle.Left;
        this.panelEx8.Location = new System.Drawing.Point(0, 0);
        this.panelEx8.Margin = new System.Windows.Forms.Padding(0);
        this.panelEx8.Name = "panelEx8";
        this.panelEx8.Size = new System.Drawing.Size(135, 29);
        this.panelEx8.TabIndex = 45;
        this.panelEx8.Tag = "col1";
        // 
        // label1
        // 
        this.label1.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.label1.AutoSize = true;
        this.label1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        this.label1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.label1.Location = new System.Drawing.Point(48, 6);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(56, 17);
        this.label1.TabIndex = 0;
        this.label1.Text = "项目编号";
        // 
        // panelEx33
        // 
        this.panelEx33.BorderRenderStyle = new TBorderRenderStyle() { LineColor = System.Drawing.Color.FromArgb(224,224,224), LineWidth = 1F, ShowLeftLine = false };
        this.panelEx33.Controls.Add(this.lblpnlBasicInfo);
        this.panelEx33.Controls.Add(this.label2);
        this.panelEx33.Cursor = System.Windows.Forms.Cursors.Hand;
        this.panelEx33.Dock = System.Windows.Forms.DockStyle.Top;
        this.panelEx33.Location = new System.Drawing.Point(1, 39);
        this.panelEx33.Margin = new System.Windows.Forms.Padding(0);
        this.panelEx33.Name = "panelEx33";
        this.panelEx33.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
        this.panelEx33.Size = new System.Drawing.Size(797, 30);
        this.panelEx33.TabIndex = 59;
        this.panelEx33.Tag = "pnlBasicInfo";
        this.panelEx33.MouseClick += OnDisplayModouleInfo;
        // 
        // lblpnlBasicInfo
        // 
        this.lblpnlBasicInfo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        this.lblpnlBasicInfo.AutoSize = true;
        this.lblpnlBasicInfo.Cursor = System.Windows.Forms.Cursors.Hand;
        this.lblpnlBasicInfo.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        this.lblpnlBasicInfo.ForeColor = System.Drawing.Color.FromArgb(2, 123, 208);
        this.lblpnlBasicInfo.Location = new System.Drawing.Point(732, 6);
        this.lblpnlBasicInfo.Name = "lblpnlBasicInfo";
        this.lblpnlBasicInfo.Size = new System.Drawing.Size(32, 17);
        this.lblpnlBasicInfo.TabIndex = 47;
        this.lblpnlBasicInfo.Tag = "pnlBasicInfo";
        this.lblpnlBasicInfo.Text = "收起";
        this.lblpnlBasicInfo.MouseClick += OnDisplayModouleInfo;
        // 
        // label2
        // 
        this.label2.AutoSize = true;
        this.label2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        this.label2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.label2.Location = new System.Drawing.Point(12, 6);
        this.label2.Name = "label2";
        this.label2.Size = new System.Drawing.Size(99, 17);
        this.label2.TabIndex = 46;
        this.label2.Text = "1、项目基本信息";
        // 
        // pnlReturn
        // 
        this.pnlReturn.BorderRenderStyle = new TBorderRenderStyle() { LineColor = System.Drawing.Color.FromArgb(224,224,224), LineWidth = 1F, ShowBottomLine = false, ShowLeftLine = false };
        this.pnlReturn.Controls.Add(this.llbReturn);
        this.pnlReturn.Controls.Add(this.picReturn);
        this.pnlReturn.Dock = System.Windows.Forms.DockStyle.Top;
        this.pnlReturn.Location = new System.Drawing.Point(1, 1);
        this.pnlReturn.Margin = new System.Windows.Forms.Padding(0);
        this.pnlReturn.Name = "pnlReturn";
        this.pnlReturn.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
        this.pnlReturn.Size = new System.Drawing.Size(797, 38);
        this.pnlReturn.TabIndex = 96;
        this.pnlReturn.Visible = false;
        // 
        // llbReturn
        // 
        this.llbReturn.ActiveLinkColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.llbReturn.AutoSize = true;
        this.llbReturn.Cursor = System.Windows.Forms.Cursors.Hand;
        this.llbReturn.DisabledLinkColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.llbReturn.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        this.llbReturn.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.llbReturn.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
        this.llbReturn.LinkColor = System.Drawing.Color.FromArgb(51, 51, 51);
        this.llbReturn.Location = new System.Drawing.Point(35, 10);
        this.llbReturn.Name = "llbReturn";
        this.llbReturn.Size = new System.Drawing.Size(93, 19);
        this.llbReturn.TabIndex = 48;
        this.llbReturn.TabStop = true;
        this.llbReturn.Text = "招标项目列表";
        this.llbReturn.Click += this.lblReturn_Click;
        this.llbReturn.MouseEnter += this.picReturn_MouseEnter;
        this.llbReturn.MouseLeave += this.picReturn_MouseLeave;
        // 
        // picReturn
        // 
        this.picReturn.Cursor = System.Windows.Forms.Cursors.Hand;
        this.picReturn.Image = global::WELRITEC.ProjectManage.Properties.Resources.back;
        this.picReturn.Location = new System.Drawing.Point(12, 10);
        this.picReturn.Name = "picReturn";
        this.picReturn.Size = new System.Drawing.Size(19, 19);
        this.picReturn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.picReturn.TabIndex = 47;
        this.picReturn.TabStop = false;
        this.picReturn.Click += this.lblReturn_Click;
        this.picReturn.MouseEnter += this.picReturn_MouseEnter;
        this.picReturn.MouseLeave += this.picReturn_MouseLeave;
        // 
        // picLoadingPrjInfo
        // 
        this.picLoadingPrjInfo.Anchor = System.Windows.Forms.AnchorStyles.None;
        this.picLoadingPrjInfo.BackColor = System.Drawing.Color.Transparent;
        this.picLoadingPrjInfo.Image = ((System.Drawing.Image)(resources.GetObject("picLoadingPrjInfo.Image")));
        this.picLoadingPrjInfo.Location = new System.Drawing.Point(391, 300);
        this.picLoadingPrjInfo.Name = "picLoadingPrjInfo";
        this.picLoadingPrjInfo.Size = new System.Drawing.Size(32, 32);
        this.picLoadingPrjInfo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
        this.picLoadingPrjInfo.TabIndex = 95;
        this.picLoadingPrjInfo.TabStop = false;
        this.picLoadingPrjInfo.Visible = false;
        // 
        // CtrlPreviewProjectDetails
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.White;
        this.Controls.Add(this.picLoadingPrjInfo);
        this.Controls.Add(this.pnlMain);
        this.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
        this.Name = "CtrlPreviewProjectDetails";
        this.Size = new System.Drawing.Size(815, 630);
        this.Load += this.CtrlPreviewProjectDetails_Load;
        this.SizeChanged += this.CtrlPreviewProjectDetails_SizeChanged;
        this.pnlMain.ResumeLayout(false);
        this.pnlAttachmentsShow.ResumeLayout(false);
        this.panelEx52.ResumeLayout(false);
        this.panelEx52.PerformLayout();
        this.panelEx47.ResumeLayout(false);
        this.panelEx47.PerformLayout();
        this.pnlPacks.ResumeLayout(false);
        (this.olvPackList as System.ComponentModel.ISupportInitialize).EndInit();
        this.pnlLimitedPrice.ResumeLayout(false);
        this.panelEx13.ResumeLayout(false);
        this.panelEx13.PerformLayout();
        this.panelEx14.ResumeLayout(false);
        this.panelEx14.PerformLayout();
        this.panelEx57.ResumeLayout(false);
        this.panelEx57.PerformLayout();
        this.pnlMaterial.ResumeLayout(false);
        this.panelEx1.ResumeLayout(false);
        (this.olvMaterialList as System.ComponentModel.ISupportInitialize).EndInit();
        this.pnlMaterialTail.ResumeLayout(false);
        this.pnlMaterialTail.PerformLayout();
        this.panelEx53.ResumeLayout(false);
        this.panelEx53.PerformLayout();
        this.pnlOrgInfo.ResumeLayout(false);
        this.panelEx49.ResumeLayout(false);
        this.panelEx56.ResumeLayout(false);
        this.panelEx56.PerformLayout();
        this.panelEx58.ResumeLayout(false);
        this.panelEx58.PerformLayout();
        this.panelEx34.ResumeLayout(false);
        this.panelEx37.ResumeLayout(false);
        this.panelEx37.PerformLayout();
        this.panelEx38.ResumeLayout(false);
        this.panelEx38.PerformLayout();
        this.panelEx39.ResumeLayout(false);
        this.panelEx39.PerformLayout();
        this.panelEx40.ResumeLayout(false);
        this.panelEx40.PerformLayout();
        this.panelEx41.ResumeLayout(false);
        this.panelEx42.ResumeLayout(false);
        this.panelEx42.PerformLayout();
        this.panelEx43.ResumeLayout(false);
        this.panelEx43.PerformLayout();
        this.panelEx44.ResumeLayout(false);
        this.panelEx44.PerformLayout();
        this.panelEx45.ResumeLayout(false);
        this.panelEx45.PerformLayout();
        this.panelEx46.ResumeLayout(false);
        this.panelEx46.PerformLayout();
        this.panelEx48.ResumeLayout(false);
        this.panelEx51.ResumeLayout(false);
        this.panelEx51.PerformLayout();
        this.panelEx54.ResumeLayout(false);
        this.panelEx54.PerformLayout();
        this.panelEx59.ResumeLayout(false);
        this.panelEx60.ResumeLayout(false);
        this.panelEx60.PerformLayout();
        this.panelEx61.ResumeLayout(false);
        this.panelEx61.PerformLayout();
        this.panelEx62.ResumeLayout(false);
        this.panelEx62.PerformLayout();
        this.panelEx63.ResumeLayout(false);
        this.panelEx63.PerformLayout();
        this.panelEx64.ResumeLayout(false);
        this.panelEx65.ResumeLayout(false);
        this.panelEx65.PerformLayout();
        this.panelEx66.ResumeLayout(false);
        this.panelEx66.PerformLayout();
        this.panelEx67.ResumeLayout(false);
        this.panelEx67.PerformLayout();
        this.panelEx68.ResumeLayout(false);
        this.panelEx68.PerformLayout();
        this.panelEx69.ResumeLayout(false);
        this.panelEx69.PerformLayout();
        this.panelEx70.ResumeLayout(false);
        this.panelEx70.PerformLayout();
        this.pnlBasicInfo.ResumeLayout(false);
        this.panelEx32.ResumeLayout(false);
        this.panelEx35.ResumeLayout(false);
        this.panelEx36.ResumeLayout(false);
        this.panelEx36.PerformLayout();
        this.panelEx79.ResumeLayout(false);
        this.panelEx80.ResumeLayout(false);
        this.panelEx80.PerformLayout();
        this.panelEx81.ResumeLayout(false);
        this.panelEx81.PerformLayout();
        this.panelEx74.ResumeLayout(false);
        this.panelEx75.ResumeLayout(false);
        this.panelEx75.PerformLayout();
        this.panelEx76.ResumeLayout(false);
        this.panelEx76.PerformLayout();
        this.panelEx77.ResumeLayout(false);
        this.panelEx77.PerformLayout();
        this.panelEx78.ResumeLayout(false);
        this.panelEx78.PerformLayout();
        this.panelEx50.ResumeLayout(false);
        this.panelEx55.ResumeLayout(false);
        this.panelEx55.PerformLayout();
        this.panelEx71.ResumeLayout(false);
        this.panelEx71.PerformLayout();
        this.panelEx72.ResumeLayout(false);
        this.panelEx72.PerformLayout();
        this.panelEx73.ResumeLayout(false);
        this.panelEx73.PerformLayout();
        this.panelEx27.ResumeLayout(false);
        this.panelEx28.ResumeLayout(false);
        this.panelEx28.PerformLayout();
        this.panelEx29.ResumeLayout(false);
        this.panelEx29.PerformLayout();
        this.panelEx30.ResumeLayout(false);
        this.panelEx30.PerformLayout();
        this.panelEx31.ResumeLayout(false);
        this.panelEx31.PerformLayout();
        this.panelEx22.ResumeLayout(false);
        this.panelEx23.ResumeLayout(false);
        this.panelEx23.PerformLayout();
        this.panelEx24.ResumeLayout(false);
        this.panelEx24.PerformLayout();
        this.panelEx25.ResumeLayout(false);
        this.panelEx25.PerformLayout();
        this.panelEx26.ResumeLayout(false);
        this.panelEx26.PerformLayout();
        this.panelEx17.ResumeLayout(false);
        this.pnlConstructionName.ResumeLayout(false);
        this.pnlConstructionName.PerformLayout();
        this.pnlConstructionTiltle.ResumeLayout(false);
        this.pnlConstructionTiltle.PerformLayout();
        this.panelEx20.ResumeLayout(false);
        this.panelEx20.PerformLayout();
        this.panelEx21.ResumeLayout(false);
        this.panelEx21.PerformLayout();
        this.panelEx10.ResumeLayout(false);
        this.pnlContractName.ResumeLayout(false);
        this.pnlContractName.PerformLayout();
        this.pnlContractTitle.ResumeLayout(false);
        this.pnlContractTitle.PerformLayout();
        this.panelEx15.ResumeLayout(false);
        this.panelEx15.PerformLayout();
        this.panelEx16.ResumeLayout(false);
        this.panelEx16.PerformLayout();
        this.panelEx2.ResumeLayout(false);
        this.panelEx3.ResumeLayout(false);
        this.panelEx3.PerformLayout();
        this.panelEx4.ResumeLayout(false);
        this.panelEx4.PerformLayout();
        this.panelEx6.ResumeLayout(false);
        this.panelEx6.PerformLayout();
        this.panelEx9.ResumeLayout(false);
        this.panelEx9.PerformLayout();
        this.panelEx7.ResumeLayout(false);
        this.panelEx12.ResumeLayout(false);
        this.panelEx12.PerformLayout();
        this.panelEx5.ResumeLayout(false);
        this.panelEx5.PerformLayout();
        this.panelEx11.ResumeLayout(false);
        this.panelEx11.PerformLayout();
        this.panelEx8.ResumeLayout(false);
        this.panelEx8.PerformLayout();
        this.panelEx33.ResumeLayout(false);
        this.panelEx33.PerformLayout();
        this.pnlReturn.ResumeLayout(false);
        this.pnlReturn.PerformLayout();
        (this.picReturn as System.ComponentModel.ISupportInitialize).EndInit();
        (this.picLoadingPrjInfo as System.ComponentModel.ISupportInitialize).EndInit();
        this.ResumeLayout(false);

    }
}
