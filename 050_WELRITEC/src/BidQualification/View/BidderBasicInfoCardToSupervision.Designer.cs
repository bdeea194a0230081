namespace WELRITEC.BidQualification.View
{
    partial class BidderBasicInfoCardToSupervision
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
            this.pnl_ChildSheet = new System.Windows.Forms.Panel();
            this.pnl_ChildSheetMain = new System.Windows.Forms.Panel();
            this.pnl_Accessory = new System.Windows.Forms.Panel();
            this.attachmentFLP = new System.Windows.Forms.FlowLayoutPanel();
            this.lbl_Accessory = new System.Windows.Forms.Label();
            this.tpnl_Main = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_EmployeeNumber = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.lbl_LinkManWebSite = new System.Windows.Forms.Label();
            this.lbl_LinkManFax = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lbl_BidderName = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lbl_BusinessScope = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lbl_PrimaryProfessionalPostNumber = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.lbl_MediumProfessionalPostNumber = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lbl_SeniorProfessionalPostNumber = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.lbl_PurchaserNumber = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.lbl_RegisterPeople = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lbl_Memo = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.lbl_LinkMan = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.lbl_LinkManPhone = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.lbl_PostalCode = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.lbl_CompanyQualificationLevel = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lbl_BussinessLicense = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.lbl_SetupTime = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lbl_RegisterLocation = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.lbl_RegisteredCapital = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.lbl_DepositBank = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.lbl_BankAccount = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.lbl_LegalRepresentativeName = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.lbl_LegalRepresentativeTitle = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.lbl_TechnicalDirectorTitle = new System.Windows.Forms.Label();
            this.lbl_TechnicalDirectorPhone = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.lbl_LegalRepresentativePhone = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.lbl_TechnicalDirectorName = new System.Windows.Forms.Label();
            this.pnl_ChildSheetTitle = new System.Windows.Forms.Panel();
            this.lbl_ChildSheetTitle = new System.Windows.Forms.Label();
            this.pnl_Main = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lbl_txtSupervisionQuaCertificate = new System.Windows.Forms.Label();
            this.lbl_IsoQuaCertificate = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.lbl_txtHoldingOrManageInfo = new System.Windows.Forms.Label();
            this.lblEditCard = new System.Windows.Forms.Label();
            this.delelb = new System.Windows.Forms.Label();
            this.pnl_ChildSheet.SuspendLayout();
            this.pnl_ChildSheetMain.SuspendLayout();
            this.pnl_Accessory.SuspendLayout();
            this.tpnl_Main.SuspendLayout();
            this.pnl_ChildSheetTitle.SuspendLayout();
            this.pnl_Main.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl_ChildSheet
            // 
            this.pnl_ChildSheet.Controls.Add(this.pnl_ChildSheetMain);
            this.pnl_ChildSheet.Controls.Add(this.pnl_ChildSheetTitle);
            this.pnl_ChildSheet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_ChildSheet.Location = new System.Drawing.Point(0, 0);
            this.pnl_ChildSheet.Name = "pnl_ChildSheet";
            this.pnl_ChildSheet.Size = new System.Drawing.Size(850, 717);
            this.pnl_ChildSheet.TabIndex = 98;
            this.pnl_ChildSheet.Click += new System.EventHandler(this.lbl_ChildSheetTitle_Click);
            // 
            // pnl_ChildSheetMain
            // 
            this.pnl_ChildSheetMain.Controls.Add(this.lblEditCard);
            this.pnl_ChildSheetMain.Controls.Add(this.pnl_Accessory);
            this.pnl_ChildSheetMain.Controls.Add(this.delelb);
            this.pnl_ChildSheetMain.Controls.Add(this.tpnl_Main);
            this.pnl_ChildSheetMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_ChildSheetMain.Location = new System.Drawing.Point(0, 40);
            this.pnl_ChildSheetMain.Name = "pnl_ChildSheetMain";
            this.pnl_ChildSheetMain.Size = new System.Drawing.Size(850, 677);
            this.pnl_ChildSheetMain.TabIndex = 98;
            this.pnl_ChildSheetMain.Paint += new System.Windows.Forms.PaintEventHandler(this.pnl_ChildSheetMain_Paint);
            // 
            // pnl_Accessory
            // 
            this.pnl_Accessory.Controls.Add(this.attachmentFLP);
            this.pnl_Accessory.Controls.Add(this.lbl_Accessory);
            this.pnl_Accessory.Location = new System.Drawing.Point(5, 516);
            this.pnl_Accessory.Name = "pnl_Accessory";
            this.pnl_Accessory.Size = new System.Drawing.Size(841, 105);
            this.pnl_Accessory.TabIndex = 102;
            this.pnl_Accessory.Click += new System.EventHandler(this.lbl_ChildSheetTitle_Click);
            // 
            // attachmentFLP
            // 
            this.attachmentFLP.AutoScroll = true;
            this.attachmentFLP.Location = new System.Drawing.Point(2, 25);
            this.attachmentFLP.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.attachmentFLP.Name = "attachmentFLP";
            this.attachmentFLP.Size = new System.Drawing.Size(840, 80);
            this.attachmentFLP.TabIndex = 18;
            this.attachmentFLP.WrapContents = false;
            this.attachmentFLP.Click += new System.EventHandler(this.lbl_ChildSheetTitle_Click);
            // 
            // lbl_Accessory
            // 
            this.lbl_Accessory.AutoSize = true;
            this.lbl_Accessory.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lbl_Accessory.ForeColor = System.Drawing.Color.Black;
            this.lbl_Accessory.Location = new System.Drawing.Point(26, 5);
            this.lbl_Accessory.Name = "lbl_Accessory";
            this.lbl_Accessory.Size = new System.Drawing.Size(35, 17);
            this.lbl_Accessory.TabIndex = 9;
            this.lbl_Accessory.Text = "附件:";
            this.lbl_Accessory.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_Accessory.Click += new System.EventHandler(this.lbl_ChildSheetTitle_Click);
            // 
            // tpnl_Main
            // 
            this.tpnl_Main.ColumnCount = 4;
            this.tpnl_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 19.88235F));
            this.tpnl_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30.11765F));
            this.tpnl_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tpnl_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tpnl_Main.Controls.Add(this.lbl_txtHoldingOrManageInfo, 0, 14);
            this.tpnl_Main.Controls.Add(this.label14, 0, 14);
            this.tpnl_Main.Controls.Add(this.label19, 0, 3);
            this.tpnl_Main.Controls.Add(this.lbl_LinkManWebSite, 1, 3);
            this.tpnl_Main.Controls.Add(this.lbl_LinkManFax, 3, 2);
            this.tpnl_Main.Controls.Add(this.label17, 2, 2);
            this.tpnl_Main.Controls.Add(this.label6, 0, 0);
            this.tpnl_Main.Controls.Add(this.lbl_BidderName, 1, 0);
            this.tpnl_Main.Controls.Add(this.label11, 2, 0);
            this.tpnl_Main.Controls.Add(this.lbl_LinkMan, 3, 0);
            this.tpnl_Main.Controls.Add(this.label13, 0, 1);
            this.tpnl_Main.Controls.Add(this.lbl_LinkManPhone, 1, 1);
            this.tpnl_Main.Controls.Add(this.label15, 2, 1);
            this.tpnl_Main.Controls.Add(this.lbl_PostalCode, 3, 1);
            this.tpnl_Main.Controls.Add(this.label37, 0, 2);
            this.tpnl_Main.Controls.Add(this.lbl_CompanyQualificationLevel, 1, 2);
            this.tpnl_Main.Controls.Add(this.label1, 2, 3);
            this.tpnl_Main.Controls.Add(this.lbl_BussinessLicense, 3, 3);
            this.tpnl_Main.Controls.Add(this.label35, 0, 4);
            this.tpnl_Main.Controls.Add(this.lbl_SetupTime, 1, 4);
            this.tpnl_Main.Controls.Add(this.label8, 2, 4);
            this.tpnl_Main.Controls.Add(this.lbl_RegisterLocation, 3, 4);
            this.tpnl_Main.Controls.Add(this.label38, 0, 5);
            this.tpnl_Main.Controls.Add(this.lbl_RegisteredCapital, 1, 5);
            this.tpnl_Main.Controls.Add(this.label30, 2, 5);
            this.tpnl_Main.Controls.Add(this.lbl_DepositBank, 3, 5);
            this.tpnl_Main.Controls.Add(this.label28, 0, 6);
            this.tpnl_Main.Controls.Add(this.lbl_BankAccount, 1, 6);
            this.tpnl_Main.Controls.Add(this.label23, 2, 6);
            this.tpnl_Main.Controls.Add(this.lbl_LegalRepresentativeName, 3, 6);
            this.tpnl_Main.Controls.Add(this.label25, 0, 7);
            this.tpnl_Main.Controls.Add(this.lbl_LegalRepresentativeTitle, 1, 7);
            this.tpnl_Main.Controls.Add(this.label27, 2, 7);
            this.tpnl_Main.Controls.Add(this.lbl_LegalRepresentativePhone, 3, 7);
            this.tpnl_Main.Controls.Add(this.label29, 0, 8);
            this.tpnl_Main.Controls.Add(this.lbl_TechnicalDirectorName, 1, 8);
            this.tpnl_Main.Controls.Add(this.label31, 2, 8);
            this.tpnl_Main.Controls.Add(this.lbl_TechnicalDirectorTitle, 3, 8);
            this.tpnl_Main.Controls.Add(this.label33, 0, 9);
            this.tpnl_Main.Controls.Add(this.lbl_TechnicalDirectorPhone, 1, 9);
            this.tpnl_Main.Controls.Add(this.label2, 2, 9);
            this.tpnl_Main.Controls.Add(this.lbl_EmployeeNumber, 3, 9);
            this.tpnl_Main.Controls.Add(this.label12, 0, 10);
            this.tpnl_Main.Controls.Add(this.lbl_RegisterPeople, 1, 10);
            this.tpnl_Main.Controls.Add(this.label32, 2, 10);
            this.tpnl_Main.Controls.Add(this.lbl_PurchaserNumber, 3, 10);
            this.tpnl_Main.Controls.Add(this.label3, 0, 11);
            this.tpnl_Main.Controls.Add(this.lbl_SeniorProfessionalPostNumber, 1, 11);
            this.tpnl_Main.Controls.Add(this.label34, 2, 11);
            this.tpnl_Main.Controls.Add(this.lbl_MediumProfessionalPostNumber, 3, 11);
            this.tpnl_Main.Controls.Add(this.label4, 0, 12);
            this.tpnl_Main.Controls.Add(this.lbl_PrimaryProfessionalPostNumber, 1, 12);
            this.tpnl_Main.Controls.Add(this.label5, 2, 12);
            this.tpnl_Main.Controls.Add(this.lbl_BusinessScope, 3, 12);
            this.tpnl_Main.Controls.Add(this.label7, 0, 13);
            this.tpnl_Main.Controls.Add(this.label9, 2, 13);
            this.tpnl_Main.Controls.Add(this.lbl_txtSupervisionQuaCertificate, 1, 13);
            this.tpnl_Main.Controls.Add(this.lbl_IsoQuaCertificate, 3, 13);
            this.tpnl_Main.Controls.Add(this.label10, 2, 14);
            this.tpnl_Main.Controls.Add(this.lbl_Memo, 3, 14);
            this.tpnl_Main.Dock = System.Windows.Forms.DockStyle.Top;
            this.tpnl_Main.Location = new System.Drawing.Point(0, 0);
            this.tpnl_Main.Name = "tpnl_Main";
            this.tpnl_Main.RowCount = 15;
            this.tpnl_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tpnl_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tpnl_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tpnl_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tpnl_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tpnl_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tpnl_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tpnl_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tpnl_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tpnl_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tpnl_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tpnl_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tpnl_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tpnl_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 53F));
            this.tpnl_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 59F));
            this.tpnl_Main.Size = new System.Drawing.Size(850, 510);
            this.tpnl_Main.TabIndex = 99;
            this.tpnl_Main.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(this.tpnl_Main_CellPaint);
            this.tpnl_Main.Click += new System.EventHandler(this.lbl_ChildSheetTitle_Click);
            // 
            // lbl_EmployeeNumber
            // 
            this.lbl_EmployeeNumber.AutoEllipsis = true;
            this.lbl_EmployeeNumber.Location = new System.Drawing.Point(597, 270);
            this.lbl_EmployeeNumber.Name = "lbl_EmployeeNumber";
            this.lbl_EmployeeNumber.Size = new System.Drawing.Size(246, 28);
            this.lbl_EmployeeNumber.TabIndex = 43;
            this.lbl_EmployeeNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_EmployeeNumber.Click += new System.EventHandler(this.lbl_ChildSheetTitle_Click);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(427, 270);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(162, 28);
            this.label2.TabIndex = 35;
            this.label2.Text = "员工总人数";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label2.Click += new System.EventHandler(this.lbl_ChildSheetTitle_Click);
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(3, 90);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(162, 28);
            this.label19.TabIndex = 12;
            this.label19.Text = "网址";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label19.Click += new System.EventHandler(this.lbl_ChildSheetTitle_Click);
            // 
            // lbl_LinkManWebSite
            // 
            this.lbl_LinkManWebSite.AutoEllipsis = true;
            this.lbl_LinkManWebSite.Location = new System.Drawing.Point(171, 90);
            this.lbl_LinkManWebSite.Name = "lbl_LinkManWebSite";
            this.lbl_LinkManWebSite.Size = new System.Drawing.Size(246, 28);
            this.lbl_LinkManWebSite.TabIndex = 13;
            this.lbl_LinkManWebSite.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_LinkManWebSite.Click += new System.EventHandler(this.lbl_ChildSheetTitle_Click);
            // 
            // lbl_LinkManFax
            // 
            this.lbl_LinkManFax.AutoEllipsis = true;
            this.lbl_LinkManFax.Location = new System.Drawing.Point(597, 60);
            this.lbl_LinkManFax.Name = "lbl_LinkManFax";
            this.lbl_LinkManFax.Size = new System.Drawing.Size(248, 28);
            this.lbl_LinkManFax.TabIndex = 11;
            this.lbl_LinkManFax.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_LinkManFax.Click += new System.EventHandler(this.lbl_ChildSheetTitle_Click);
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(427, 60);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(162, 28);
            this.label17.TabIndex = 10;
            this.label17.Text = "传真";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label17.Click += new System.EventHandler(this.lbl_ChildSheetTitle_Click);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(3, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(162, 26);
            this.label6.TabIndex = 0;
            this.label6.Text = "投标人名称";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label6.Click += new System.EventHandler(this.lbl_ChildSheetTitle_Click);
            // 
            // lbl_BidderName
            // 
            this.lbl_BidderName.AutoEllipsis = true;
            this.lbl_BidderName.Location = new System.Drawing.Point(171, 0);
            this.lbl_BidderName.Name = "lbl_BidderName";
            this.lbl_BidderName.Size = new System.Drawing.Size(246, 28);
            this.lbl_BidderName.TabIndex = 1;
            this.lbl_BidderName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_BidderName.Click += new System.EventHandler(this.lbl_ChildSheetTitle_Click);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(427, 360);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(162, 28);
            this.label5.TabIndex = 38;
            this.label5.Text = "经营范围";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label5.Click += new System.EventHandler(this.lbl_ChildSheetTitle_Click);
            // 
            // lbl_BusinessScope
            // 
            this.lbl_BusinessScope.AutoEllipsis = true;
            this.lbl_BusinessScope.Location = new System.Drawing.Point(597, 360);
            this.lbl_BusinessScope.Name = "lbl_BusinessScope";
            this.lbl_BusinessScope.Size = new System.Drawing.Size(246, 28);
            this.lbl_BusinessScope.TabIndex = 46;
            this.lbl_BusinessScope.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_BusinessScope.Click += new System.EventHandler(this.lbl_ChildSheetTitle_Click);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(3, 360);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(162, 28);
            this.label4.TabIndex = 37;
            this.label4.Text = "初级职称人数";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label4.Click += new System.EventHandler(this.lbl_ChildSheetTitle_Click);
            // 
            // lbl_PrimaryProfessionalPostNumber
            // 
            this.lbl_PrimaryProfessionalPostNumber.AutoEllipsis = true;
            this.lbl_PrimaryProfessionalPostNumber.Location = new System.Drawing.Point(171, 360);
            this.lbl_PrimaryProfessionalPostNumber.Name = "lbl_PrimaryProfessionalPostNumber";
            this.lbl_PrimaryProfessionalPostNumber.Size = new System.Drawing.Size(246, 28);
            this.lbl_PrimaryProfessionalPostNumber.TabIndex = 45;
            this.lbl_PrimaryProfessionalPostNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_PrimaryProfessionalPostNumber.Click += new System.EventHandler(this.lbl_ChildSheetTitle_Click);
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(427, 330);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(162, 28);
            this.label34.TabIndex = 53;
            this.label34.Text = "中级职称人数";
            this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label34.Click += new System.EventHandler(this.lbl_ChildSheetTitle_Click);
            // 
            // lbl_MediumProfessionalPostNumber
            // 
            this.lbl_MediumProfessionalPostNumber.AutoEllipsis = true;
            this.lbl_MediumProfessionalPostNumber.Location = new System.Drawing.Point(597, 330);
            this.lbl_MediumProfessionalPostNumber.Name = "lbl_MediumProfessionalPostNumber";
            this.lbl_MediumProfessionalPostNumber.Size = new System.Drawing.Size(248, 28);
            this.lbl_MediumProfessionalPostNumber.TabIndex = 61;
            this.lbl_MediumProfessionalPostNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_MediumProfessionalPostNumber.Click += new System.EventHandler(this.lbl_ChildSheetTitle_Click);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(3, 330);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(162, 28);
            this.label3.TabIndex = 36;
            this.label3.Text = "高级职称人数";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label3.Click += new System.EventHandler(this.lbl_ChildSheetTitle_Click);
            // 
            // lbl_SeniorProfessionalPostNumber
            // 
            this.lbl_SeniorProfessionalPostNumber.AutoEllipsis = true;
            this.lbl_SeniorProfessionalPostNumber.Location = new System.Drawing.Point(171, 330);
            this.lbl_SeniorProfessionalPostNumber.Name = "lbl_SeniorProfessionalPostNumber";
            this.lbl_SeniorProfessionalPostNumber.Size = new System.Drawing.Size(246, 28);
            this.lbl_SeniorProfessionalPostNumber.TabIndex = 44;
            this.lbl_SeniorProfessionalPostNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_SeniorProfessionalPostNumber.Click += new System.EventHandler(this.lbl_ChildSheetTitle_Click);
            // 
            // label32
            // 
            this.label32.Location = new System.Drawing.Point(427, 300);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(162, 28);
            this.label32.TabIndex = 52;
            this.label32.Text = "项目经理人数";
            this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label32.Click += new System.EventHandler(this.lbl_ChildSheetTitle_Click);
            // 
            // lbl_PurchaserNumber
            // 
            this.lbl_PurchaserNumber.AutoEllipsis = true;
            this.lbl_PurchaserNumber.Location = new System.Drawing.Point(597, 300);
            this.lbl_PurchaserNumber.Name = "lbl_PurchaserNumber";
            this.lbl_PurchaserNumber.Size = new System.Drawing.Size(248, 28);
            this.lbl_PurchaserNumber.TabIndex = 60;
            this.lbl_PurchaserNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_PurchaserNumber.Click += new System.EventHandler(this.lbl_ChildSheetTitle_Click);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(3, 300);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(162, 28);
            this.label12.TabIndex = 35;
            this.label12.Text = "各类注册人员";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label12.Click += new System.EventHandler(this.lbl_ChildSheetTitle_Click);
            // 
            // lbl_RegisterPeople
            // 
            this.lbl_RegisterPeople.AutoEllipsis = true;
            this.lbl_RegisterPeople.Location = new System.Drawing.Point(171, 300);
            this.lbl_RegisterPeople.Name = "lbl_RegisterPeople";
            this.lbl_RegisterPeople.Size = new System.Drawing.Size(246, 28);
            this.lbl_RegisterPeople.TabIndex = 43;
            this.lbl_RegisterPeople.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_RegisterPeople.Click += new System.EventHandler(this.lbl_ChildSheetTitle_Click);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(427, 443);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(162, 28);
            this.label10.TabIndex = 41;
            this.label10.Text = "备注";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label10.Click += new System.EventHandler(this.lbl_ChildSheetTitle_Click);
            // 
            // lbl_Memo
            // 
            this.lbl_Memo.AutoEllipsis = true;
            this.lbl_Memo.Location = new System.Drawing.Point(597, 443);
            this.lbl_Memo.Name = "lbl_Memo";
            this.lbl_Memo.Size = new System.Drawing.Size(246, 55);
            this.lbl_Memo.TabIndex = 49;
            this.lbl_Memo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_Memo.Click += new System.EventHandler(this.lbl_ChildSheetTitle_Click);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(427, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(162, 26);
            this.label11.TabIndex = 4;
            this.label11.Text = "联系人";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label11.Click += new System.EventHandler(this.lbl_ChildSheetTitle_Click);
            // 
            // lbl_LinkMan
            // 
            this.lbl_LinkMan.AutoEllipsis = true;
            this.lbl_LinkMan.Location = new System.Drawing.Point(597, 0);
            this.lbl_LinkMan.Name = "lbl_LinkMan";
            this.lbl_LinkMan.Size = new System.Drawing.Size(246, 28);
            this.lbl_LinkMan.TabIndex = 5;
            this.lbl_LinkMan.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_LinkMan.Click += new System.EventHandler(this.lbl_ChildSheetTitle_Click);
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(3, 30);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(162, 28);
            this.label13.TabIndex = 6;
            this.label13.Text = "电话";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label13.Click += new System.EventHandler(this.lbl_ChildSheetTitle_Click);
            // 
            // lbl_LinkManPhone
            // 
            this.lbl_LinkManPhone.AutoEllipsis = true;
            this.lbl_LinkManPhone.Location = new System.Drawing.Point(171, 30);
            this.lbl_LinkManPhone.Name = "lbl_LinkManPhone";
            this.lbl_LinkManPhone.Size = new System.Drawing.Size(248, 28);
            this.lbl_LinkManPhone.TabIndex = 7;
            this.lbl_LinkManPhone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_LinkManPhone.Click += new System.EventHandler(this.lbl_ChildSheetTitle_Click);
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(427, 30);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(162, 28);
            this.label15.TabIndex = 8;
            this.label15.Text = "邮政编码";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label15.Click += new System.EventHandler(this.lbl_ChildSheetTitle_Click);
            // 
            // lbl_PostalCode
            // 
            this.lbl_PostalCode.AutoEllipsis = true;
            this.lbl_PostalCode.Location = new System.Drawing.Point(597, 30);
            this.lbl_PostalCode.Name = "lbl_PostalCode";
            this.lbl_PostalCode.Size = new System.Drawing.Size(246, 28);
            this.lbl_PostalCode.TabIndex = 9;
            this.lbl_PostalCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_PostalCode.Click += new System.EventHandler(this.lbl_ChildSheetTitle_Click);
            // 
            // label37
            // 
            this.label37.Location = new System.Drawing.Point(3, 60);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(162, 28);
            this.label37.TabIndex = 30;
            this.label37.Text = "企业资质等级";
            this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label37.Click += new System.EventHandler(this.lbl_ChildSheetTitle_Click);
            // 
            // lbl_CompanyQualificationLevel
            // 
            this.lbl_CompanyQualificationLevel.AutoEllipsis = true;
            this.lbl_CompanyQualificationLevel.Location = new System.Drawing.Point(171, 60);
            this.lbl_CompanyQualificationLevel.Name = "lbl_CompanyQualificationLevel";
            this.lbl_CompanyQualificationLevel.Size = new System.Drawing.Size(248, 28);
            this.lbl_CompanyQualificationLevel.TabIndex = 31;
            this.lbl_CompanyQualificationLevel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_CompanyQualificationLevel.Click += new System.EventHandler(this.lbl_ChildSheetTitle_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(427, 90);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(162, 28);
            this.label1.TabIndex = 34;
            this.label1.Text = "营业执照号";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label1.Click += new System.EventHandler(this.lbl_ChildSheetTitle_Click);
            // 
            // lbl_BussinessLicense
            // 
            this.lbl_BussinessLicense.AutoEllipsis = true;
            this.lbl_BussinessLicense.Location = new System.Drawing.Point(597, 90);
            this.lbl_BussinessLicense.Name = "lbl_BussinessLicense";
            this.lbl_BussinessLicense.Size = new System.Drawing.Size(246, 28);
            this.lbl_BussinessLicense.TabIndex = 33;
            this.lbl_BussinessLicense.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_BussinessLicense.Click += new System.EventHandler(this.lbl_ChildSheetTitle_Click);
            // 
            // label35
            // 
            this.label35.Location = new System.Drawing.Point(3, 120);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(162, 28);
            this.label35.TabIndex = 28;
            this.label35.Text = "成立时间";
            this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label35.Click += new System.EventHandler(this.lbl_ChildSheetTitle_Click);
            // 
            // lbl_SetupTime
            // 
            this.lbl_SetupTime.AutoEllipsis = true;
            this.lbl_SetupTime.Location = new System.Drawing.Point(171, 120);
            this.lbl_SetupTime.Name = "lbl_SetupTime";
            this.lbl_SetupTime.Size = new System.Drawing.Size(246, 28);
            this.lbl_SetupTime.TabIndex = 29;
            this.lbl_SetupTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_SetupTime.Click += new System.EventHandler(this.lbl_ChildSheetTitle_Click);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(427, 120);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(162, 28);
            this.label8.TabIndex = 2;
            this.label8.Text = "注册地址";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label8.Click += new System.EventHandler(this.lbl_ChildSheetTitle_Click);
            // 
            // lbl_RegisterLocation
            // 
            this.lbl_RegisterLocation.AutoEllipsis = true;
            this.lbl_RegisterLocation.Location = new System.Drawing.Point(597, 120);
            this.lbl_RegisterLocation.Name = "lbl_RegisterLocation";
            this.lbl_RegisterLocation.Size = new System.Drawing.Size(248, 28);
            this.lbl_RegisterLocation.TabIndex = 3;
            this.lbl_RegisterLocation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_RegisterLocation.Click += new System.EventHandler(this.lbl_ChildSheetTitle_Click);
            // 
            // label38
            // 
            this.label38.Location = new System.Drawing.Point(3, 150);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(162, 28);
            this.label38.TabIndex = 32;
            this.label38.Text = "注册资金（万元）";
            this.label38.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label38.Click += new System.EventHandler(this.lbl_ChildSheetTitle_Click);
            // 
            // lbl_RegisteredCapital
            // 
            this.lbl_RegisteredCapital.AutoEllipsis = true;
            this.lbl_RegisteredCapital.Location = new System.Drawing.Point(171, 150);
            this.lbl_RegisteredCapital.Name = "lbl_RegisteredCapital";
            this.lbl_RegisteredCapital.Size = new System.Drawing.Size(247, 28);
            this.lbl_RegisteredCapital.TabIndex = 58;
            this.lbl_RegisteredCapital.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_RegisteredCapital.Click += new System.EventHandler(this.lbl_ChildSheetTitle_Click);
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(427, 150);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(162, 28);
            this.label30.TabIndex = 51;
            this.label30.Text = "开户银行";
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label30.Click += new System.EventHandler(this.lbl_ChildSheetTitle_Click);
            // 
            // lbl_DepositBank
            // 
            this.lbl_DepositBank.AutoEllipsis = true;
            this.lbl_DepositBank.Location = new System.Drawing.Point(597, 150);
            this.lbl_DepositBank.Name = "lbl_DepositBank";
            this.lbl_DepositBank.Size = new System.Drawing.Size(246, 28);
            this.lbl_DepositBank.TabIndex = 42;
            this.lbl_DepositBank.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_DepositBank.Click += new System.EventHandler(this.lbl_ChildSheetTitle_Click);
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(3, 180);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(162, 28);
            this.label28.TabIndex = 50;
            this.label28.Text = "银行账号";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label28.Click += new System.EventHandler(this.lbl_ChildSheetTitle_Click);
            // 
            // lbl_BankAccount
            // 
            this.lbl_BankAccount.AutoEllipsis = true;
            this.lbl_BankAccount.Location = new System.Drawing.Point(171, 180);
            this.lbl_BankAccount.Name = "lbl_BankAccount";
            this.lbl_BankAccount.Size = new System.Drawing.Size(248, 28);
            this.lbl_BankAccount.TabIndex = 59;
            this.lbl_BankAccount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_BankAccount.Click += new System.EventHandler(this.lbl_ChildSheetTitle_Click);
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(427, 180);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(162, 28);
            this.label23.TabIndex = 16;
            this.label23.Text = "法人姓名";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label23.Click += new System.EventHandler(this.lbl_ChildSheetTitle_Click);
            // 
            // lbl_LegalRepresentativeName
            // 
            this.lbl_LegalRepresentativeName.AutoEllipsis = true;
            this.lbl_LegalRepresentativeName.Location = new System.Drawing.Point(597, 180);
            this.lbl_LegalRepresentativeName.Name = "lbl_LegalRepresentativeName";
            this.lbl_LegalRepresentativeName.Size = new System.Drawing.Size(246, 28);
            this.lbl_LegalRepresentativeName.TabIndex = 17;
            this.lbl_LegalRepresentativeName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_LegalRepresentativeName.Click += new System.EventHandler(this.lbl_ChildSheetTitle_Click);
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(3, 210);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(162, 28);
            this.label25.TabIndex = 18;
            this.label25.Text = "法人技术职称";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label25.Click += new System.EventHandler(this.lbl_ChildSheetTitle_Click);
            // 
            // lbl_LegalRepresentativeTitle
            // 
            this.lbl_LegalRepresentativeTitle.AutoEllipsis = true;
            this.lbl_LegalRepresentativeTitle.Location = new System.Drawing.Point(171, 210);
            this.lbl_LegalRepresentativeTitle.Name = "lbl_LegalRepresentativeTitle";
            this.lbl_LegalRepresentativeTitle.Size = new System.Drawing.Size(248, 28);
            this.lbl_LegalRepresentativeTitle.TabIndex = 19;
            this.lbl_LegalRepresentativeTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_LegalRepresentativeTitle.Click += new System.EventHandler(this.lbl_ChildSheetTitle_Click);
            // 
            // label31
            // 
            this.label31.Location = new System.Drawing.Point(427, 240);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(162, 28);
            this.label31.TabIndex = 24;
            this.label31.Text = "技术负责人职称";
            this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label31.Click += new System.EventHandler(this.lbl_ChildSheetTitle_Click);
            // 
            // label33
            // 
            this.label33.Location = new System.Drawing.Point(3, 270);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(162, 28);
            this.label33.TabIndex = 26;
            this.label33.Text = "技术负责人电话";
            this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label33.Click += new System.EventHandler(this.lbl_ChildSheetTitle_Click);
            // 
            // lbl_TechnicalDirectorTitle
            // 
            this.lbl_TechnicalDirectorTitle.AutoEllipsis = true;
            this.lbl_TechnicalDirectorTitle.Location = new System.Drawing.Point(597, 240);
            this.lbl_TechnicalDirectorTitle.Name = "lbl_TechnicalDirectorTitle";
            this.lbl_TechnicalDirectorTitle.Size = new System.Drawing.Size(246, 28);
            this.lbl_TechnicalDirectorTitle.TabIndex = 25;
            this.lbl_TechnicalDirectorTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_TechnicalDirectorTitle.Click += new System.EventHandler(this.lbl_ChildSheetTitle_Click);
            // 
            // lbl_TechnicalDirectorPhone
            // 
            this.lbl_TechnicalDirectorPhone.AutoEllipsis = true;
            this.lbl_TechnicalDirectorPhone.Location = new System.Drawing.Point(171, 270);
            this.lbl_TechnicalDirectorPhone.Name = "lbl_TechnicalDirectorPhone";
            this.lbl_TechnicalDirectorPhone.Size = new System.Drawing.Size(248, 28);
            this.lbl_TechnicalDirectorPhone.TabIndex = 27;
            this.lbl_TechnicalDirectorPhone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_TechnicalDirectorPhone.Click += new System.EventHandler(this.lbl_ChildSheetTitle_Click);
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(427, 210);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(162, 28);
            this.label27.TabIndex = 20;
            this.label27.Text = "法人电话";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label27.Click += new System.EventHandler(this.lbl_ChildSheetTitle_Click);
            // 
            // lbl_LegalRepresentativePhone
            // 
            this.lbl_LegalRepresentativePhone.AutoEllipsis = true;
            this.lbl_LegalRepresentativePhone.Location = new System.Drawing.Point(597, 210);
            this.lbl_LegalRepresentativePhone.Name = "lbl_LegalRepresentativePhone";
            this.lbl_LegalRepresentativePhone.Size = new System.Drawing.Size(246, 28);
            this.lbl_LegalRepresentativePhone.TabIndex = 21;
            this.lbl_LegalRepresentativePhone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_LegalRepresentativePhone.Click += new System.EventHandler(this.lbl_ChildSheetTitle_Click);
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(3, 240);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(162, 28);
            this.label29.TabIndex = 22;
            this.label29.Text = "技术负责人姓名";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label29.Click += new System.EventHandler(this.lbl_ChildSheetTitle_Click);
            // 
            // lbl_TechnicalDirectorName
            // 
            this.lbl_TechnicalDirectorName.AutoEllipsis = true;
            this.lbl_TechnicalDirectorName.Location = new System.Drawing.Point(171, 240);
            this.lbl_TechnicalDirectorName.Name = "lbl_TechnicalDirectorName";
            this.lbl_TechnicalDirectorName.Size = new System.Drawing.Size(248, 28);
            this.lbl_TechnicalDirectorName.TabIndex = 23;
            this.lbl_TechnicalDirectorName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_TechnicalDirectorName.Click += new System.EventHandler(this.lbl_ChildSheetTitle_Click);
            // 
            // pnl_ChildSheetTitle
            // 
            this.pnl_ChildSheetTitle.Controls.Add(this.lbl_ChildSheetTitle);
            this.pnl_ChildSheetTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_ChildSheetTitle.Location = new System.Drawing.Point(0, 0);
            this.pnl_ChildSheetTitle.Name = "pnl_ChildSheetTitle";
            this.pnl_ChildSheetTitle.Padding = new System.Windows.Forms.Padding(1);
            this.pnl_ChildSheetTitle.Size = new System.Drawing.Size(850, 40);
            this.pnl_ChildSheetTitle.TabIndex = 104;
            this.pnl_ChildSheetTitle.Click += new System.EventHandler(this.lbl_ChildSheetTitle_Click);
            this.pnl_ChildSheetTitle.Paint += new System.Windows.Forms.PaintEventHandler(this.pnl_Main_Paint);
            // 
            // lbl_ChildSheetTitle
            // 
            this.lbl_ChildSheetTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(230)))), ((int)(((byte)(250)))));
            this.lbl_ChildSheetTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_ChildSheetTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_ChildSheetTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbl_ChildSheetTitle.Location = new System.Drawing.Point(1, 1);
            this.lbl_ChildSheetTitle.Name = "lbl_ChildSheetTitle";
            this.lbl_ChildSheetTitle.Size = new System.Drawing.Size(848, 38);
            this.lbl_ChildSheetTitle.TabIndex = 92;
            this.lbl_ChildSheetTitle.Text = "投标人基本情况表";
            this.lbl_ChildSheetTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_ChildSheetTitle.Click += new System.EventHandler(this.lbl_ChildSheetTitle_Click);
            // 
            // pnl_Main
            // 
            this.pnl_Main.Controls.Add(this.pnl_ChildSheet);
            this.pnl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_Main.Location = new System.Drawing.Point(0, 0);
            this.pnl_Main.Name = "pnl_Main";
            this.pnl_Main.Size = new System.Drawing.Size(850, 717);
            this.pnl_Main.TabIndex = 99;
            this.pnl_Main.Click += new System.EventHandler(this.lbl_ChildSheetTitle_Click);
            this.pnl_Main.Paint += new System.Windows.Forms.PaintEventHandler(this.pnl_Main_Paint);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(3, 390);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(162, 28);
            this.label7.TabIndex = 37;
            this.label7.Text = "企业监理资质证书";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label7.Click += new System.EventHandler(this.lbl_ChildSheetTitle_Click);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(427, 390);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(164, 45);
            this.label9.TabIndex = 37;
            this.label9.Text = "         质量管理体系认证证书       （如有）";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label9.Click += new System.EventHandler(this.lbl_ChildSheetTitle_Click);
            // 
            // lbl_txtSupervisionQuaCertificate
            // 
            this.lbl_txtSupervisionQuaCertificate.AutoEllipsis = true;
            this.lbl_txtSupervisionQuaCertificate.Location = new System.Drawing.Point(171, 390);
            this.lbl_txtSupervisionQuaCertificate.Name = "lbl_txtSupervisionQuaCertificate";
            this.lbl_txtSupervisionQuaCertificate.Size = new System.Drawing.Size(246, 45);
            this.lbl_txtSupervisionQuaCertificate.TabIndex = 62;
            this.lbl_txtSupervisionQuaCertificate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_IsoQuaCertificate
            // 
            this.lbl_IsoQuaCertificate.AutoEllipsis = true;
            this.lbl_IsoQuaCertificate.Location = new System.Drawing.Point(597, 390);
            this.lbl_IsoQuaCertificate.Name = "lbl_IsoQuaCertificate";
            this.lbl_IsoQuaCertificate.Size = new System.Drawing.Size(246, 45);
            this.lbl_IsoQuaCertificate.TabIndex = 62;
            this.lbl_IsoQuaCertificate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(3, 443);
            this.label14.Name = "label14";
            this.label14.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.label14.Size = new System.Drawing.Size(162, 55);
            this.label14.TabIndex = 63;
            this.label14.Text = "投标人法定代表人(单位负责人)为同一人或者存在控股、管理关系的不同单位";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_txtHoldingOrManageInfo
            // 
            this.lbl_txtHoldingOrManageInfo.AutoEllipsis = true;
            this.lbl_txtHoldingOrManageInfo.Location = new System.Drawing.Point(171, 443);
            this.lbl_txtHoldingOrManageInfo.Name = "lbl_txtHoldingOrManageInfo";
            this.lbl_txtHoldingOrManageInfo.Size = new System.Drawing.Size(245, 55);
            this.lbl_txtHoldingOrManageInfo.TabIndex = 64;
            this.lbl_txtHoldingOrManageInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblEditCard
            // 
            this.lblEditCard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblEditCard.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblEditCard.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblEditCard.ForeColor = System.Drawing.Color.Black;
            this.lblEditCard.Image = global::WELRITEC.BidQualification.Properties.Resources.Qua_Edit;
            this.lblEditCard.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblEditCard.Location = new System.Drawing.Point(698, 640);
            this.lblEditCard.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblEditCard.Name = "lblEditCard";
            this.lblEditCard.Size = new System.Drawing.Size(53, 19);
            this.lblEditCard.TabIndex = 103;
            this.lblEditCard.Text = "修改";
            this.lblEditCard.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblEditCard.Click += new System.EventHandler(this.lblEditCard_Click);
            // 
            // delelb
            // 
            this.delelb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.delelb.Cursor = System.Windows.Forms.Cursors.Hand;
            this.delelb.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.delelb.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(97)))), ((int)(((byte)(97)))));
            this.delelb.Image = global::WELRITEC.BidQualification.Properties.Resources.QuaCard_Delete;
            this.delelb.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.delelb.Location = new System.Drawing.Point(756, 640);
            this.delelb.Name = "delelb";
            this.delelb.Size = new System.Drawing.Size(54, 18);
            this.delelb.TabIndex = 101;
            this.delelb.Text = "   删除";
            this.delelb.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.delelb.Click += new System.EventHandler(this.delelb_Click);
            // 
            // BidderBasicInfoCardToSupervision
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnl_Main);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(13, 16, 13, 16);
            this.Name = "BidderBasicInfoCardToSupervision";
            this.Size = new System.Drawing.Size(850, 717);
            this.SizeChanged += new System.EventHandler(this.BidderBasicInfoCard_SizeChanged);
            this.pnl_ChildSheet.ResumeLayout(false);
            this.pnl_ChildSheetMain.ResumeLayout(false);
            this.pnl_Accessory.ResumeLayout(false);
            this.pnl_Accessory.PerformLayout();
            this.tpnl_Main.ResumeLayout(false);
            this.pnl_ChildSheetTitle.ResumeLayout(false);
            this.pnl_Main.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnl_ChildSheet;
        private System.Windows.Forms.Label lbl_ChildSheetTitle;
        private System.Windows.Forms.TableLayoutPanel tpnl_Main;
        private System.Windows.Forms.Panel pnl_Main;
        private System.Windows.Forms.Panel pnl_ChildSheetTitle;
        private System.Windows.Forms.Panel pnl_ChildSheetMain;
        private System.Windows.Forms.Label lbl_BussinessLicense;
        private System.Windows.Forms.Label lbl_CompanyQualificationLevel;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label lbl_SetupTime;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label lbl_TechnicalDirectorPhone;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label lbl_TechnicalDirectorTitle;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label lbl_TechnicalDirectorName;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label lbl_LegalRepresentativePhone;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label lbl_LegalRepresentativeTitle;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label lbl_LegalRepresentativeName;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label lbl_LinkManWebSite;
        private System.Windows.Forms.Label lbl_LinkManFax;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label lbl_PostalCode;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label lbl_LinkManPhone;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label lbl_LinkMan;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label lbl_RegisterLocation;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lbl_BidderName;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbl_BusinessScope;
        private System.Windows.Forms.Label lbl_PrimaryProfessionalPostNumber;
        private System.Windows.Forms.Label lbl_SeniorProfessionalPostNumber;
        private System.Windows.Forms.Label lbl_EmployeeNumber;
        private System.Windows.Forms.Label lbl_DepositBank;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label lbl_MediumProfessionalPostNumber;
        private System.Windows.Forms.Label lbl_PurchaserNumber;
        private System.Windows.Forms.Label lbl_BankAccount;
        private System.Windows.Forms.Label lbl_RegisteredCapital;
        private System.Windows.Forms.Label delelb;
        private System.Windows.Forms.Panel pnl_Accessory;
        private System.Windows.Forms.FlowLayoutPanel attachmentFLP;
        private System.Windows.Forms.Label lbl_Accessory;
        private System.Windows.Forms.Label lblEditCard;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label lbl_RegisterPeople;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lbl_Memo;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lbl_txtSupervisionQuaCertificate;
        private System.Windows.Forms.Label lbl_IsoQuaCertificate;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label lbl_txtHoldingOrManageInfo;
    }
}
