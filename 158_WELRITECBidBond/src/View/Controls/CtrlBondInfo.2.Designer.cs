namespace WELRITEC.BidBond.View.Controls
{
    partial class CtrlBondInfo
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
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
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.panelEx5 = new Comm.Controls.VCL.PanelEx();
            this.pnlDB1 = new Comm.Controls.VCL.PanelEx();
            this.label1 = new WELRITEC.FormBase.Controls.LabelEx.LabelRequired();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pnlDepartAddress = new System.Windows.Forms.Panel();
            this.txtDepartAddress = new WELRITEC.FormBase.Controls.TextBoxEx.RegularTxtBox();
            this.pnlConnectTel = new System.Windows.Forms.Panel();
            this.txtConnectTel = new WELRITEC.FormBase.Controls.TextBoxEx.RegularTxtBox();
            this.pnlConnectPerson = new System.Windows.Forms.Panel();
            this.txtConnectPerson = new WELRITEC.FormBase.Controls.TextBoxEx.RegularTxtBox();
            this.pnlEmail = new System.Windows.Forms.Panel();
            this.txtEmail = new WELRITEC.FormBase.Controls.TextBoxEx.RegularTxtBox();
            this.pnlBankName = new System.Windows.Forms.Panel();
            this.txtBankName = new WELRITEC.FormBase.Controls.TextBoxEx.RegularTxtBox();
            this.label2 = new WELRITEC.FormBase.Controls.LabelEx.LabelRequired();
            this.label10 = new WELRITEC.FormBase.Controls.LabelEx.LabelRequired();
            this.label7 = new WELRITEC.FormBase.Controls.LabelEx.LabelRequired();
            this.label5 = new WELRITEC.FormBase.Controls.LabelEx.LabelRequired();
            this.label6 = new WELRITEC.FormBase.Controls.LabelEx.LabelRequired();
            this.label9 = new WELRITEC.FormBase.Controls.LabelEx.LabelRequired();
            this.label3 = new WELRITEC.FormBase.Controls.LabelEx.LabelRequired();
            this.label8 = new WELRITEC.FormBase.Controls.LabelEx.LabelRequired();
            this.label4 = new WELRITEC.FormBase.Controls.LabelEx.LabelRequired();
            this.pnlBankLineNumber = new System.Windows.Forms.Panel();
            this.txtBankLineNumber = new WELRITEC.FormBase.Controls.TextBoxEx.RegularTxtBox();
            this.pnlProvincesCities = new System.Windows.Forms.Panel();
            this.ctrlProvincesCities1 = new WELRITEC.FormBase.Controls.ProvincesCities.CtrlProvincesCitiesSimple();
            this.pnlDepartName = new Comm.Controls.VCL.PanelEx();
            this.lblDepartName = new System.Windows.Forms.Label();
            this.pnlBankAccount = new System.Windows.Forms.Panel();
            this.txtBankAccount = new WELRITEC.FormBase.Controls.TextBoxEx.RegularTxtBox();
            this.panelEx5.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.pnlDepartAddress.SuspendLayout();
            this.pnlConnectTel.SuspendLayout();
            this.pnlConnectPerson.SuspendLayout();
            this.pnlEmail.SuspendLayout();
            this.pnlBankName.SuspendLayout();
            this.pnlBankLineNumber.SuspendLayout();
            this.pnlProvincesCities.SuspendLayout();
            this.pnlDepartName.SuspendLayout();
            this.pnlBankAccount.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx5
            // 
            tBorderRenderStyle1.LineColor = System.Drawing.Color.FromArgb(238, 238, 238);
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.panelEx5.BorderRenderStyle = tBorderRenderStyle1;
            this.panelEx5.Controls.Add(this.pnlDB1);
            this.panelEx5.Controls.Add(this.label1);
            this.panelEx5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx5.Location = new System.Drawing.Point(0, 0);
            this.panelEx5.Name = "panelEx5";
            this.panelEx5.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.panelEx5.Size = new System.Drawing.Size(865, 42);
            this.panelEx5.TabIndex = 1;
            // 
            // pnlDB1
            // 
            tBorderRenderStyle2.LineColor = System.Drawing.Color.FromArgb(0, 91, 172);
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            this.pnlDB1.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlDB1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlDB1.Location = new System.Drawing.Point(0, 39);
            this.pnlDB1.MaximumSize = new System.Drawing.Size(160, 2);
            this.pnlDB1.Name = "pnlDB1";
            this.pnlDB1.Size = new System.Drawing.Size(160, 2);
            this.pnlDB1.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.label1.IsRequired = false;
            this.label1.Location = new System.Drawing.Point(3, 12);
            this.label1.Name = "label1";
            this.label1.ShowMaxLength = 20;
            this.label1.Size = new System.Drawing.Size(149, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "退投标保证金相关信息";
            // 
            // panelEx1
            // 
            tBorderRenderStyle3.LineColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle3;
            this.panelEx1.Controls.Add(this.tableLayoutPanel1);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.panelEx1.Size = new System.Drawing.Size(865, 232);
            this.panelEx1.TabIndex = 2;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 10;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 104F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 104F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 3F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 105F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanel1.Controls.Add(this.pnlDepartAddress, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.pnlConnectTel, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.pnlConnectPerson, 8, 1);
            this.tableLayoutPanel1.Controls.Add(this.pnlEmail, 6, 1);
            this.tableLayoutPanel1.Controls.Add(this.pnlBankName, 6, 0);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label10, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.label7, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label5, 4, 2);
            this.tableLayoutPanel1.Controls.Add(this.label6, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.label9, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.label3, 7, 0);
            this.tableLayoutPanel1.Controls.Add(this.label8, 7, 1);
            this.tableLayoutPanel1.Controls.Add(this.label4, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.pnlBankLineNumber, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.pnlProvincesCities, 6, 2);
            this.tableLayoutPanel1.Controls.Add(this.pnlDepartName, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.pnlBankAccount, 8, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(25, 58);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25.15723F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 23.89937F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(802, 159);
            this.tableLayoutPanel1.TabIndex = 10;
            // 
            // pnlDepartAddress
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.pnlDepartAddress, 7);
            this.pnlDepartAddress.Controls.Add(this.txtDepartAddress);
            this.pnlDepartAddress.Location = new System.Drawing.Point(109, 121);
            this.pnlDepartAddress.Name = "pnlDepartAddress";
            this.pnlDepartAddress.Size = new System.Drawing.Size(685, 35);
            this.pnlDepartAddress.TabIndex = 5;
            // 
            // txtDepartAddress
            // 
            this.txtDepartAddress.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtDepartAddress.BackColor = System.Drawing.Color.White;
            this.txtDepartAddress.CtrlRegularTxtBoxText = "";
            this.txtDepartAddress.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtDepartAddress.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtDepartAddress.IsCheckOK = true;
            this.txtDepartAddress.IsRequired = true;
            this.txtDepartAddress.Location = new System.Drawing.Point(0, 6);
            this.txtDepartAddress.Margin = new System.Windows.Forms.Padding(0);
            this.txtDepartAddress.MaxLength = 32767;
            this.txtDepartAddress.MinimumSize = new System.Drawing.Size(69, 28);
            this.txtDepartAddress.Name = "txtDepartAddress";
            this.txtDepartAddress.NeedShowMessage = false;
            this.txtDepartAddress.NewCheckRule = null;
            this.txtDepartAddress.Regular = WELRITEC.FormBase.Controls.RegularExpressionTxtBox.RegularExpression.None;
            this.txtDepartAddress.Size = new System.Drawing.Size(685, 28);
            this.txtDepartAddress.TabIndex = 8;
            this.txtDepartAddress.UseCount = false;
            this.txtDepartAddress.WaterMarkColor = System.Drawing.Color.FromArgb(199, 199, 199);
            this.txtDepartAddress.WaterMarkText = "请输入详细地址";
            // 
            // pnlConnectTel
            // 
            this.pnlConnectTel.Controls.Add(this.txtConnectTel);
            this.pnlConnectTel.Location = new System.Drawing.Point(109, 81);
            this.pnlConnectTel.Name = "pnlConnectTel";
            this.pnlConnectTel.Size = new System.Drawing.Size(153, 33);
            this.pnlConnectTel.TabIndex = 4;
            // 
            // txtConnectTel
            // 
            this.txtConnectTel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtConnectTel.BackColor = System.Drawing.Color.White;
            this.txtConnectTel.CtrlRegularTxtBoxText = "";
            this.txtConnectTel.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtConnectTel.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtConnectTel.IsCheckOK = true;
            this.txtConnectTel.IsRequired = true;
            this.txtConnectTel.Location = new System.Drawing.Point(0, 3);
            this.txtConnectTel.Margin = new System.Windows.Forms.Padding(0);
            this.txtConnectTel.MaxLength = 32767;
            this.txtConnectTel.MinimumSize = new System.Drawing.Size(69, 28);
            this.txtConnectTel.Name = "txtConnectTel";
            this.txtConnectTel.NeedShowMessage = false;
            this.txtConnectTel.NewCheckRule = null;
            this.txtConnectTel.Regular = WELRITEC.FormBase.Controls.RegularExpressionTxtBox.RegularExpression.Telephone;
            this.txtConnectTel.Size = new System.Drawing.Size(153, 28);
            this.txtConnectTel.TabIndex = 7;
            this.txtConnectTel.UseCount = false;
            this.txtConnectTel.WaterMarkColor = System.Drawing.Color.FromArgb(199, 199, 199);
            this.txtConnectTel.WaterMarkText = "请输入联系电话";
            // 
            // pnlConnectPerson
            // 
            this.pnlConnectPerson.Controls.Add(this.txtConnectPerson);
            this.pnlConnectPerson.Location = new System.Drawing.Point(641, 43);
            this.pnlConnectPerson.Name = "pnlConnectPerson";
            this.pnlConnectPerson.Size = new System.Drawing.Size(153, 32);
            this.pnlConnectPerson.TabIndex = 4;
            // 
            // txtConnectPerson
            // 
            this.txtConnectPerson.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtConnectPerson.BackColor = System.Drawing.Color.White;
            this.txtConnectPerson.CtrlRegularTxtBoxText = "";
            this.txtConnectPerson.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtConnectPerson.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtConnectPerson.IsCheckOK = true;
            this.txtConnectPerson.IsRequired = true;
            this.txtConnectPerson.Location = new System.Drawing.Point(0, 3);
            this.txtConnectPerson.Margin = new System.Windows.Forms.Padding(0);
            this.txtConnectPerson.MaxLength = 32767;
            this.txtConnectPerson.MinimumSize = new System.Drawing.Size(69, 28);
            this.txtConnectPerson.Name = "txtConnectPerson";
            this.txtConnectPerson.NeedShowMessage = false;
            this.txtConnectPerson.NewCheckRule = null;
            this.txtConnectPerson.Regular = WELRITEC.FormBase.Controls.RegularExpressionTxtBox.RegularExpression.None;
            this.txtConnectPerson.Size = new System.Drawing.Size(153, 28);
            this.txtConnectPerson.TabIndex = 6;
            this.txtConnectPerson.UseCount = false;
            this.txtConnectPerson.WaterMarkColor = System.Drawing.Color.FromArgb(199, 199, 199);
            this.txtConnectPerson.WaterMarkText = "请输入联系人";
            // 
            // pnlEmail
            // 
            this.pnlEmail.Controls.Add(this.txtEmail);
            this.pnlEmail.Location = new System.Drawing.Point(377, 43);
            this.pnlEmail.Name = "pnlEmail";
            this.pnlEmail.Size = new System.Drawing.Size(153, 32);
            this.pnlEmail.TabIndex = 4;
            // 
            // txtEmail
            // 
            this.txtEmail.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtEmail.BackColor = System.Drawing.Color.White;
            this.txtEmail.CtrlRegularTxtBoxText = "";
            this.txtEmail.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtEmail.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtEmail.IsCheckOK = true;
            this.txtEmail.IsRequired = true;
            this.txtEmail.Location = new System.Drawing.Point(0, 3);
            this.txtEmail.Margin = new System.Windows.Forms.Padding(0);
            this.txtEmail.MaxLength = 32767;
            this.txtEmail.MinimumSize = new System.Drawing.Size(69, 28);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.NeedShowMessage = false;
            this.txtEmail.NewCheckRule = null;
            this.txtEmail.Regular = WELRITEC.FormBase.Controls.RegularExpressionTxtBox.RegularExpression.Email;
            this.txtEmail.Size = new System.Drawing.Size(153, 28);
            this.txtEmail.TabIndex = 5;
            this.txtEmail.UseCount = false;
            this.txtEmail.WaterMarkColor = System.Drawing.Color.FromArgb(199, 199, 199);
            this.txtEmail.WaterMarkText = "请输入邮箱地址";
            // 
            // pnlBankName
            // 
            this.pnlBankName.Controls.Add(this.txtBankName);
            this.pnlBankName.Location = new System.Drawing.Point(377, 3);
            this.pnlBankName.Name = "pnlBankName";
            this.pnlBankName.Size = new System.Drawing.Size(153, 33);
            this.pnlBankName.TabIndex = 5;
            // 
            // txtBankName
            // 
            this.txtBankName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtBankName.BackColor = System.Drawing.Color.White;
            this.txtBankName.CtrlRegularTxtBoxText = "";
            this.txtBankName.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtBankName.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtBankName.IsCheckOK = true;
            this.txtBankName.IsRequired = true;
            this.txtBankName.Location = new System.Drawing.Point(0, 2);
            this.txtBankName.Margin = new System.Windows.Forms.Padding(0);
            this.txtBankName.MaxLength = 32767;
            this.txtBankName.MinimumSize = new System.Drawing.Size(69, 28);
            this.txtBankName.Name = "txtBankName";
            this.txtBankName.NeedShowMessage = false;
            this.txtBankName.NewCheckRule = null;
            this.txtBankName.Regular = WELRITEC.FormBase.Controls.RegularExpressionTxtBox.RegularExpression.None;
            this.txtBankName.Size = new System.Drawing.Size(153, 28);
            this.txtBankName.TabIndex = 2;
            this.txtBankName.UseCount = false;
            this.txtBankName.WaterMarkColor = System.Drawing.Color.FromArgb(199, 199, 199);
            this.txtBankName.WaterMarkText = "请输入银行名称";
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label2.IsRequired = false;
            this.label2.Location = new System.Drawing.Point(22, 10);
            this.label2.Name = "label2";
            this.label2.ShowMaxLength = 8;
            this.label2.Size = new System.Drawing.Size(79, 20);
            this.label2.TabIndex = 0;
            this.label2.Text = "单位名称：";
            // 
            // label10
            // 
            this.label10.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label10.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label10.IsRequired = true;
            this.label10.Location = new System.Drawing.Point(18, 128);
            this.label10.Name = "label10";
            this.label10.ShowMaxLength = 8;
            this.label10.Size = new System.Drawing.Size(83, 20);
            this.label10.TabIndex = 0;
            this.label10.Text = " 详细地址：";
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label7.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label7.IsRequired = true;
            this.label7.Location = new System.Drawing.Point(4, 49);
            this.label7.Name = "label7";
            this.label7.ShowMaxLength = 8;
            this.label7.Size = new System.Drawing.Size(97, 20);
            this.label7.TabIndex = 0;
            this.label7.Text = " 银行联行号：";
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label5.IsRequired = true;
            this.label5.Location = new System.Drawing.Point(285, 88);
            this.label5.Name = "label5";
            this.label5.ShowMaxLength = 8;
            this.label5.Size = new System.Drawing.Size(83, 20);
            this.label5.TabIndex = 0;
            this.label5.Text = " 单位地址：";
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label6.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label6.IsRequired = true;
            this.label6.Location = new System.Drawing.Point(285, 10);
            this.label6.Name = "label6";
            this.label6.ShowMaxLength = 8;
            this.label6.Size = new System.Drawing.Size(83, 20);
            this.label6.TabIndex = 0;
            this.label6.Text = " 银行名称：";
            // 
            // label9
            // 
            this.label9.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label9.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label9.IsRequired = true;
            this.label9.Location = new System.Drawing.Point(18, 88);
            this.label9.Name = "label9";
            this.label9.ShowMaxLength = 8;
            this.label9.Size = new System.Drawing.Size(83, 20);
            this.label9.TabIndex = 0;
            this.label9.Text = " 联系电话：";
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label3.IsRequired = true;
            this.label3.Location = new System.Drawing.Point(552, 10);
            this.label3.Name = "label3";
            this.label3.ShowMaxLength = 8;
            this.label3.Size = new System.Drawing.Size(83, 20);
            this.label3.TabIndex = 0;
            this.label3.Text = " 银行账号：";
            // 
            // label8
            // 
            this.label8.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label8.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label8.IsRequired = true;
            this.label8.Location = new System.Drawing.Point(566, 49);
            this.label8.Name = "label8";
            this.label8.ShowMaxLength = 8;
            this.label8.Size = new System.Drawing.Size(69, 20);
            this.label8.TabIndex = 0;
            this.label8.Text = " 联系人：";
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label4.IsRequired = true;
            this.label4.Location = new System.Drawing.Point(285, 49);
            this.label4.Name = "label4";
            this.label4.ShowMaxLength = 8;
            this.label4.Size = new System.Drawing.Size(83, 20);
            this.label4.TabIndex = 0;
            this.label4.Text = " 邮箱地址：";
            // 
            // pnlBankLineNumber
            // 
            this.pnlBankLineNumber.Controls.Add(this.txtBankLineNumber);
            this.pnlBankLineNumber.Location = new System.Drawing.Point(109, 43);
            this.pnlBankLineNumber.Name = "pnlBankLineNumber";
            this.pnlBankLineNumber.Size = new System.Drawing.Size(153, 32);
            this.pnlBankLineNumber.TabIndex = 4;
            // 
            // txtBankLineNumber
            // 
            this.txtBankLineNumber.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtBankLineNumber.BackColor = System.Drawing.Color.White;
            this.txtBankLineNumber.CtrlRegularTxtBoxText = "";
            this.txtBankLineNumber.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtBankLineNumber.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtBankLineNumber.IsCheckOK = true;
            this.txtBankLineNumber.IsRequired = true;
            this.txtBankLineNumber.Location = new System.Drawing.Point(0, 3);
            this.txtBankLineNumber.Margin = new System.Windows.Forms.Padding(0);
            this.txtBankLineNumber.MaxLength = 32767;
            this.txtBankLineNumber.MinimumSize = new System.Drawing.Size(69, 28);
            this.txtBankLineNumber.Name = "txtBankLineNumber";
            this.txtBankLineNumber.NeedShowMessage = false;
            this.txtBankLineNumber.NewCheckRule = null;
            this.txtBankLineNumber.Regular = WELRITEC.FormBase.Controls.RegularExpressionTxtBox.RegularExpression.Number;
            this.txtBankLineNumber.Size = new System.Drawing.Size(153, 28);
            this.txtBankLineNumber.TabIndex = 4;
            this.txtBankLineNumber.UseCount = false;
            this.txtBankLineNumber.WaterMarkColor = System.Drawing.Color.FromArgb(199, 199, 199);
            this.txtBankLineNumber.WaterMarkText = "请输入银行联行号";
            // 
            // pnlProvincesCities
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.pnlProvincesCities, 3);
            this.pnlProvincesCities.Controls.Add(this.ctrlProvincesCities1);
            this.pnlProvincesCities.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlProvincesCities.Location = new System.Drawing.Point(377, 81);
            this.pnlProvincesCities.Name = "pnlProvincesCities";
            this.pnlProvincesCities.Size = new System.Drawing.Size(417, 34);
            this.pnlProvincesCities.TabIndex = 4;
            // 
            // ctrlProvincesCities1
            // 
            this.ctrlProvincesCities1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ctrlProvincesCities1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.ctrlProvincesCities1.Location = new System.Drawing.Point(0, 3);
            this.ctrlProvincesCities1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ctrlProvincesCities1.MinimumSize = new System.Drawing.Size(375, 0);
            this.ctrlProvincesCities1.Name = "ctrlProvincesCities1";
            this.ctrlProvincesCities1.Size = new System.Drawing.Size(417, 30);
            this.ctrlProvincesCities1.TabIndex = 9;
            // 
            // pnlDepartName
            // 
            this.pnlDepartName.BackColor = System.Drawing.Color.WhiteSmoke;
            tBorderRenderStyle4.LineColor = System.Drawing.Color.FromArgb(231, 230, 232);
            tBorderRenderStyle4.LineWidth = 1F;
            this.pnlDepartName.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlDepartName.Controls.Add(this.lblDepartName);
            this.pnlDepartName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDepartName.Location = new System.Drawing.Point(109, 3);
            this.pnlDepartName.MaximumSize = new System.Drawing.Size(0, 28);
            this.pnlDepartName.Name = "pnlDepartName";
            this.pnlDepartName.Padding = new System.Windows.Forms.Padding(1);
            this.pnlDepartName.Size = new System.Drawing.Size(153, 28);
            this.pnlDepartName.TabIndex = 6;
            // 
            // lblDepartName
            // 
            this.lblDepartName.AutoEllipsis = true;
            this.lblDepartName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDepartName.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblDepartName.Location = new System.Drawing.Point(1, 1);
            this.lblDepartName.Name = "lblDepartName";
            this.lblDepartName.Size = new System.Drawing.Size(151, 26);
            this.lblDepartName.TabIndex = 6;
            this.lblDepartName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlBankAccount
            // 
            this.pnlBankAccount.Controls.Add(this.txtBankAccount);
            this.pnlBankAccount.Location = new System.Drawing.Point(641, 3);
            this.pnlBankAccount.Name = "pnlBankAccount";
            this.pnlBankAccount.Size = new System.Drawing.Size(153, 33);
            this.pnlBankAccount.TabIndex = 4;
            // 
            // txtBankAccount
            // 
            this.txtBankAccount.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtBankAccount.BackColor = System.Drawing.Color.White;
            this.txtBankAccount.CtrlRegularTxtBoxText = "";
            this.txtBankAccount.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtBankAccount.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtBankAccount.IsCheckOK = true;
            this.txtBankAccount.IsRequired = true;
            this.txtBankAccount.Location = new System.Drawing.Point(0, 2);
            this.txtBankAccount.Margin = new System.Windows.Forms.Padding(0);
            this.txtBankAccount.MaxLength = 32767;
            this.txtBankAccount.MinimumSize = new System.Drawing.Size(69, 28);
            this.txtBankAccount.Name = "txtBankAccount";
            this.txtBankAccount.NeedShowMessage = false;
            this.txtBankAccount.NewCheckRule = null;
            this.txtBankAccount.Regular = WELRITEC.FormBase.Controls.RegularExpressionTxtBox.RegularExpression.Number;
            this.txtBankAccount.Size = new System.Drawing.Size(153, 28);
            this.txtBankAccount.TabIndex = 3;
            this.txtBankAccount.UseCount = false;
            this.txtBankAccount.WaterMarkColor = System.Drawing.Color.FromArgb(199, 199, 199);
            this.txtBankAccount.WaterMarkText = "请输入银行账号";
            // 
            // CtrlBondInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelEx5);
            this.Controls.Add(this.panelEx1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Name = "CtrlBondInfo";
            this.Size = new System.Drawing.Size(865, 232);
            this.Load += new System.EventHandler(this.CtrlBondInfo_Load);
            this.panelEx5.ResumeLayout(false);
            this.panelEx5.PerformLayout();
            this.panelEx1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.pnlDepartAddress.ResumeLayout(false);
            this.pnlConnectTel.ResumeLayout(false);
            this.pnlConnectPerson.ResumeLayout(false);
            this.pnlEmail.ResumeLayout(false);
            this.pnlBankName.ResumeLayout(false);
            this.pnlBankLineNumber.ResumeLayout(false);
            this.pnlProvincesCities.ResumeLayout(false);
            this.pnlDepartName.ResumeLayout(false);
            this.pnlBankAccount.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private WELRITEC.FormBase.Controls.LabelEx.LabelRequired label1;
        private Comm.Controls.VCL.PanelEx panelEx5;
        private Comm.Controls.VCL.PanelEx panelEx1;
        private WELRITEC.FormBase.Controls.LabelEx.LabelRequired label2;
        private WELRITEC.FormBase.Controls.LabelEx.LabelRequired label5;
        private WELRITEC.FormBase.Controls.LabelEx.LabelRequired label10;
        private WELRITEC.FormBase.Controls.LabelEx.LabelRequired label9;
        private WELRITEC.FormBase.Controls.LabelEx.LabelRequired label8;
        private WELRITEC.FormBase.Controls.LabelEx.LabelRequired label4;
        private WELRITEC.FormBase.Controls.LabelEx.LabelRequired label7;
        private WELRITEC.FormBase.Controls.LabelEx.LabelRequired label3;
        private WELRITEC.FormBase.Controls.LabelEx.LabelRequired label6;
        private WELRITEC.FormBase.Controls.TextBoxEx.RegularTxtBox txtConnectTel;
        private WELRITEC.FormBase.Controls.TextBoxEx.RegularTxtBox txtConnectPerson;
        private WELRITEC.FormBase.Controls.TextBoxEx.RegularTxtBox txtBankLineNumber;
        private WELRITEC.FormBase.Controls.TextBoxEx.RegularTxtBox txtBankName;
        private WELRITEC.FormBase.Controls.TextBoxEx.RegularTxtBox txtEmail;
        private WELRITEC.FormBase.Controls.TextBoxEx.RegularTxtBox txtBankAccount;
        private WELRITEC.FormBase.Controls.ProvincesCities.CtrlProvincesCitiesSimple ctrlProvincesCities1;
        protected internal Comm.Controls.VCL.PanelEx pnlDB1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel pnlBankName;
        private System.Windows.Forms.Panel pnlBankAccount;
        private System.Windows.Forms.Panel pnlBankLineNumber;
        private System.Windows.Forms.Panel pnlEmail;
        private System.Windows.Forms.Panel pnlConnectPerson;
        private System.Windows.Forms.Panel pnlProvincesCities;
        private System.Windows.Forms.Panel pnlConnectTel;
        private System.Windows.Forms.Panel pnlDepartAddress;
        private System.Windows.Forms.Label lblDepartName;
        private Comm.Controls.VCL.PanelEx pnlDepartName;
        private WELRITEC.FormBase.Controls.TextBoxEx.RegularTxtBox txtDepartAddress;
    }
}
