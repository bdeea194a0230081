namespace WELRITEC.BidLibrary.View.controls
{
    partial class Ctrl_FormInput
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.txb_InputText = new System.Windows.Forms.TextBox();
            this.lbl_Desc = new System.Windows.Forms.Label();
            this.lbl_MaxLength = new System.Windows.Forms.Label();
            this.lbl_MustFill = new System.Windows.Forms.Label();
            this.cmb_SelectedInfo = new System.Windows.Forms.ComboBox();
            this.dtp_Datetime = new System.Windows.Forms.DateTimePicker();
            this.cmb_CertificateSelect = new Ctrl_CertificateSelect();
            this.SuspendLayout();
            // 
            // txb_InputText
            // 
            this.txb_InputText.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txb_InputText.Location = new System.Drawing.Point(62, 3);
            this.txb_InputText.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.txb_InputText.MaxLength = 999;
            this.txb_InputText.Multiline = true;
            this.txb_InputText.Name = "txb_InputText";
            this.txb_InputText.Size = new System.Drawing.Size(240, 21);
            this.txb_InputText.TabIndex = 100;
            this.txb_InputText.TextChanged += new System.EventHandler(this.txb_InputText_TextChanged);
            this.txb_InputText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txb_InputText_KeyDown);
            this.txb_InputText.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txb_InputText_KeyPress);
            this.txb_InputText.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txb_InputText_MouseDown);
            // 
            // lbl_Desc
            // 
            this.lbl_Desc.AutoSize = true;
            this.lbl_Desc.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_Desc.Location = new System.Drawing.Point(6, 6);
            this.lbl_Desc.Name = "lbl_Desc";
            this.lbl_Desc.Size = new System.Drawing.Size(56, 17);
            this.lbl_Desc.TabIndex = 101;
            this.lbl_Desc.Text = "实收金额";
            // 
            // lbl_MaxLength
            // 
            this.lbl_MaxLength.AutoSize = true;
            this.lbl_MaxLength.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_MaxLength.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.lbl_MaxLength.Location = new System.Drawing.Point(303, 6);
            this.lbl_MaxLength.Name = "lbl_MaxLength";
            this.lbl_MaxLength.Size = new System.Drawing.Size(41, 17);
            this.lbl_MaxLength.TabIndex = 102;
            this.lbl_MaxLength.Text = "0/150";
            // 
            // lbl_MustFill
            // 
            this.lbl_MustFill.AutoSize = true;
            this.lbl_MustFill.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_MustFill.ForeColor = System.Drawing.Color.Red;
            this.lbl_MustFill.Location = new System.Drawing.Point(-2, 7);
            this.lbl_MustFill.Name = "lbl_MustFill";
            this.lbl_MustFill.Size = new System.Drawing.Size(13, 17);
            this.lbl_MustFill.TabIndex = 103;
            this.lbl_MustFill.Text = "*";
            // 
            // cmb_SelectedInfo
            // 
            this.cmb_SelectedInfo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_SelectedInfo.FormattingEnabled = true;
            this.cmb_SelectedInfo.Location = new System.Drawing.Point(62, 1);
            this.cmb_SelectedInfo.Name = "cmb_SelectedInfo";
            this.cmb_SelectedInfo.Size = new System.Drawing.Size(240, 25);
            this.cmb_SelectedInfo.TabIndex = 104;
            this.cmb_SelectedInfo.SelectedIndexChanged += new System.EventHandler(this.cmb_SelectedInfo_SelectedIndexChanged);
            // 
            // dtp_Datetime
            // 
            this.dtp_Datetime.Location = new System.Drawing.Point(62, 2);
            this.dtp_Datetime.Name = "dtp_Datetime";
            this.dtp_Datetime.Size = new System.Drawing.Size(240, 23);
            this.dtp_Datetime.TabIndex = 105;
            // 
            // cmb_CertificateSelect
            // 
            this.cmb_CertificateSelect.certificateModel = null;
            this.cmb_CertificateSelect.CertificateSelectWidth = 287;
            this.cmb_CertificateSelect.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmb_CertificateSelect.Location = new System.Drawing.Point(63, 1);
            this.cmb_CertificateSelect.Name = "cmb_CertificateSelect";
            this.cmb_CertificateSelect.SelectedItem = "";
            this.cmb_CertificateSelect.Size = new System.Drawing.Size(287, 24);
            this.cmb_CertificateSelect.TabIndex = 106;
            this.cmb_CertificateSelect.LoadCertifiCateGradeEvent += new Ctrl_CertificateSelect.LoadCertifiCateGrade(this.cmb_CertificateSelect_LoadCertifiCateGradeEvent);
            // 
            // Ctrl_FormInput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txb_InputText);
            this.Controls.Add(this.cmb_CertificateSelect);
            this.Controls.Add(this.dtp_Datetime);
            this.Controls.Add(this.cmb_SelectedInfo);
            this.Controls.Add(this.lbl_MaxLength);
            this.Controls.Add(this.lbl_Desc);
            this.Controls.Add(this.lbl_MustFill);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "Ctrl_FormInput";
            this.Size = new System.Drawing.Size(361, 28);
            this.Load += new System.EventHandler(this.Ctrl_FormInput_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txb_InputText;
        private System.Windows.Forms.Label lbl_Desc;
        private System.Windows.Forms.Label lbl_MaxLength;
        private System.Windows.Forms.Label lbl_MustFill;
        private System.Windows.Forms.ComboBox cmb_SelectedInfo;
        private System.Windows.Forms.DateTimePicker dtp_Datetime;
        private Ctrl_CertificateSelect cmb_CertificateSelect;
    }
}
