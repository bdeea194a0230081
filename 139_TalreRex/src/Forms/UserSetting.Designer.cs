namespace TalreRex.Forms
{
    partial class UserSetting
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
            this.title_label = new System.Windows.Forms.Label();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.Close_pictureBox = new System.Windows.Forms.PictureBox();
            this.Parent_tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.main_panel = new System.Windows.Forms.Panel();
            this.num1_tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.setting_tabControl = new System.Windows.Forms.TabControl();
            this.nom_tabPage = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.bpc_checkBox = new System.Windows.Forms.CheckBox();
            this.ecp_label = new System.Windows.Forms.Label();
            this.ecp_checkBox = new System.Windows.Forms.CheckBox();
            this.pro_tabPage = new System.Windows.Forms.TabPage();
            this.numbottom_tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.tip_label = new System.Windows.Forms.Label();
            this.Cancel_button = new System.Windows.Forms.Button();
            this.OK_button = new System.Windows.Forms.Button();
            this.sealType_label = new System.Windows.Forms.Label();
            this.ECPType_checkBox = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Close_pictureBox)).BeginInit();
            this.Parent_tableLayoutPanel.SuspendLayout();
            this.main_panel.SuspendLayout();
            this.num1_tableLayoutPanel.SuspendLayout();
            this.setting_tabControl.SuspendLayout();
            this.nom_tabPage.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.numbottom_tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // title_label
            // 
            this.title_label.AutoSize = true;
            this.title_label.Dock = System.Windows.Forms.DockStyle.Fill;
            this.title_label.Font = new System.Drawing.Font("黑体", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.title_label.ForeColor = System.Drawing.Color.White;
            this.title_label.Location = new System.Drawing.Point(0, 0);
            this.title_label.Margin = new System.Windows.Forms.Padding(0);
            this.title_label.Name = "title_label";
            this.title_label.Size = new System.Drawing.Size(370, 30);
            this.title_label.TabIndex = 1;
            this.title_label.Text = "用户设置";
            this.title_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.title_label.MouseDown += new System.Windows.Forms.MouseEventHandler(this.title_label_MouseDown);
            this.title_label.MouseMove += new System.Windows.Forms.MouseEventHandler(this.title_label_MouseMove);
            this.title_label.MouseUp += new System.Windows.Forms.MouseEventHandler(this.title_label_MouseUp);
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel4.Controls.Add(this.title_label, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.Close_pictureBox, 1, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(400, 30);
            this.tableLayoutPanel4.TabIndex = 7;
            // 
            // Close_pictureBox
            // 
            this.Close_pictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Close_pictureBox.Image = global::TalreRex.Properties.Resources.close;
            this.Close_pictureBox.Location = new System.Drawing.Point(370, 0);
            this.Close_pictureBox.Margin = new System.Windows.Forms.Padding(0);
            this.Close_pictureBox.Name = "Close_pictureBox";
            this.Close_pictureBox.Size = new System.Drawing.Size(30, 30);
            this.Close_pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.Close_pictureBox.TabIndex = 0;
            this.Close_pictureBox.TabStop = false;
            this.Close_pictureBox.Click += new System.EventHandler(this.Close_pictureBox_Click);
            // 
            // Parent_tableLayoutPanel
            // 
            this.Parent_tableLayoutPanel.BackColor = System.Drawing.Color.White;
            this.Parent_tableLayoutPanel.ColumnCount = 1;
            this.Parent_tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Parent_tableLayoutPanel.Controls.Add(this.tableLayoutPanel4, 0, 0);
            this.Parent_tableLayoutPanel.Controls.Add(this.main_panel, 0, 1);
            this.Parent_tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Parent_tableLayoutPanel.Location = new System.Drawing.Point(1, 1);
            this.Parent_tableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.Parent_tableLayoutPanel.Name = "Parent_tableLayoutPanel";
            this.Parent_tableLayoutPanel.RowCount = 2;
            this.Parent_tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.Parent_tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Parent_tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.Parent_tableLayoutPanel.Size = new System.Drawing.Size(400, 330);
            this.Parent_tableLayoutPanel.TabIndex = 9;
            // 
            // main_panel
            // 
            this.main_panel.Controls.Add(this.num1_tableLayoutPanel);
            this.main_panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.main_panel.Location = new System.Drawing.Point(0, 30);
            this.main_panel.Margin = new System.Windows.Forms.Padding(0);
            this.main_panel.Name = "main_panel";
            this.main_panel.Size = new System.Drawing.Size(400, 300);
            this.main_panel.TabIndex = 8;
            // 
            // num1_tableLayoutPanel
            // 
            this.num1_tableLayoutPanel.ColumnCount = 1;
            this.num1_tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.num1_tableLayoutPanel.Controls.Add(this.setting_tabControl, 0, 0);
            this.num1_tableLayoutPanel.Controls.Add(this.numbottom_tableLayoutPanel, 0, 1);
            this.num1_tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.num1_tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.num1_tableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.num1_tableLayoutPanel.Name = "num1_tableLayoutPanel";
            this.num1_tableLayoutPanel.RowCount = 2;
            this.num1_tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 260F));
            this.num1_tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.num1_tableLayoutPanel.Size = new System.Drawing.Size(400, 300);
            this.num1_tableLayoutPanel.TabIndex = 0;
            // 
            // setting_tabControl
            // 
            this.setting_tabControl.Controls.Add(this.nom_tabPage);
            this.setting_tabControl.Controls.Add(this.pro_tabPage);
            this.setting_tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.setting_tabControl.Location = new System.Drawing.Point(0, 0);
            this.setting_tabControl.Margin = new System.Windows.Forms.Padding(0);
            this.setting_tabControl.Name = "setting_tabControl";
            this.setting_tabControl.SelectedIndex = 0;
            this.setting_tabControl.Size = new System.Drawing.Size(400, 260);
            this.setting_tabControl.TabIndex = 1;
            // 
            // nom_tabPage
            // 
            this.nom_tabPage.Controls.Add(this.tableLayoutPanel1);
            this.nom_tabPage.Location = new System.Drawing.Point(4, 23);
            this.nom_tabPage.Margin = new System.Windows.Forms.Padding(0);
            this.nom_tabPage.Name = "nom_tabPage";
            this.nom_tabPage.Size = new System.Drawing.Size(392, 233);
            this.nom_tabPage.TabIndex = 0;
            this.nom_tabPage.Text = "基本设置";
            this.nom_tabPage.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 96F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.ECPType_checkBox, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.sealType_label, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.bpc_checkBox, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.ecp_label, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.ecp_checkBox, 1, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 9;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 12F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 12F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(392, 233);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // bpc_checkBox
            // 
            this.bpc_checkBox.AutoSize = true;
            this.bpc_checkBox.Location = new System.Drawing.Point(96, 42);
            this.bpc_checkBox.Margin = new System.Windows.Forms.Padding(0);
            this.bpc_checkBox.Name = "bpc_checkBox";
            this.bpc_checkBox.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.bpc_checkBox.Size = new System.Drawing.Size(194, 25);
            this.bpc_checkBox.TabIndex = 4;
            this.bpc_checkBox.Text = "星云自助业务平台环境检测";
            this.bpc_checkBox.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.bpc_checkBox.UseVisualStyleBackColor = true;
            this.bpc_checkBox.CheckedChanged += new System.EventHandler(this.bpc_checkBox_CheckedChanged);
            // 
            // ecp_label
            // 
            this.ecp_label.AutoSize = true;
            this.ecp_label.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ecp_label.Font = new System.Drawing.Font("黑体", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ecp_label.ForeColor = System.Drawing.Color.Black;
            this.ecp_label.Location = new System.Drawing.Point(0, 12);
            this.ecp_label.Margin = new System.Windows.Forms.Padding(0);
            this.ecp_label.Name = "ecp_label";
            this.ecp_label.Size = new System.Drawing.Size(96, 30);
            this.ecp_label.TabIndex = 2;
            this.ecp_label.Text = "环境检测：";
            this.ecp_label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ecp_checkBox
            // 
            this.ecp_checkBox.AutoSize = true;
            this.ecp_checkBox.Location = new System.Drawing.Point(96, 12);
            this.ecp_checkBox.Margin = new System.Windows.Forms.Padding(0);
            this.ecp_checkBox.Name = "ecp_checkBox";
            this.ecp_checkBox.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.ecp_checkBox.Size = new System.Drawing.Size(110, 25);
            this.ecp_checkBox.TabIndex = 3;
            this.ecp_checkBox.Text = "国网环境检测";
            this.ecp_checkBox.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.ecp_checkBox.UseVisualStyleBackColor = true;
            this.ecp_checkBox.Click += new System.EventHandler(this.ecp_checkBox_Click);
            // 
            // pro_tabPage
            // 
            this.pro_tabPage.Location = new System.Drawing.Point(4, 23);
            this.pro_tabPage.Margin = new System.Windows.Forms.Padding(0);
            this.pro_tabPage.Name = "pro_tabPage";
            this.pro_tabPage.Size = new System.Drawing.Size(392, 233);
            this.pro_tabPage.TabIndex = 1;
            this.pro_tabPage.Text = "高级设置";
            this.pro_tabPage.UseVisualStyleBackColor = true;
            // 
            // numbottom_tableLayoutPanel
            // 
            this.numbottom_tableLayoutPanel.ColumnCount = 3;
            this.numbottom_tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.numbottom_tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.numbottom_tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.numbottom_tableLayoutPanel.Controls.Add(this.tip_label, 0, 0);
            this.numbottom_tableLayoutPanel.Controls.Add(this.Cancel_button, 2, 0);
            this.numbottom_tableLayoutPanel.Controls.Add(this.OK_button, 1, 0);
            this.numbottom_tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numbottom_tableLayoutPanel.Location = new System.Drawing.Point(0, 260);
            this.numbottom_tableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.numbottom_tableLayoutPanel.Name = "numbottom_tableLayoutPanel";
            this.numbottom_tableLayoutPanel.RowCount = 1;
            this.numbottom_tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.numbottom_tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.numbottom_tableLayoutPanel.Size = new System.Drawing.Size(400, 40);
            this.numbottom_tableLayoutPanel.TabIndex = 2;
            // 
            // tip_label
            // 
            this.tip_label.AutoSize = true;
            this.tip_label.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tip_label.Font = new System.Drawing.Font("黑体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tip_label.ForeColor = System.Drawing.Color.Red;
            this.tip_label.Location = new System.Drawing.Point(0, 0);
            this.tip_label.Margin = new System.Windows.Forms.Padding(0);
            this.tip_label.Name = "tip_label";
            this.tip_label.Size = new System.Drawing.Size(200, 40);
            this.tip_label.TabIndex = 7;
            this.tip_label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Cancel_button
            // 
            this.Cancel_button.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(149)))), ((int)(((byte)(252)))));
            this.Cancel_button.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Cancel_button.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(201)))), ((int)(((byte)(82)))));
            this.Cancel_button.FlatAppearance.BorderSize = 0;
            this.Cancel_button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cancel_button.Font = new System.Drawing.Font("黑体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Cancel_button.ForeColor = System.Drawing.Color.White;
            this.Cancel_button.Location = new System.Drawing.Point(305, 5);
            this.Cancel_button.Margin = new System.Windows.Forms.Padding(5);
            this.Cancel_button.Name = "Cancel_button";
            this.Cancel_button.Size = new System.Drawing.Size(90, 30);
            this.Cancel_button.TabIndex = 6;
            this.Cancel_button.Text = "取消";
            this.Cancel_button.UseVisualStyleBackColor = false;
            this.Cancel_button.Click += new System.EventHandler(this.Close_pictureBox_Click);
            // 
            // OK_button
            // 
            this.OK_button.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(149)))), ((int)(((byte)(252)))));
            this.OK_button.Dock = System.Windows.Forms.DockStyle.Fill;
            this.OK_button.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(201)))), ((int)(((byte)(82)))));
            this.OK_button.FlatAppearance.BorderSize = 0;
            this.OK_button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.OK_button.Font = new System.Drawing.Font("黑体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.OK_button.ForeColor = System.Drawing.Color.White;
            this.OK_button.Location = new System.Drawing.Point(205, 5);
            this.OK_button.Margin = new System.Windows.Forms.Padding(5);
            this.OK_button.Name = "OK_button";
            this.OK_button.Size = new System.Drawing.Size(90, 30);
            this.OK_button.TabIndex = 5;
            this.OK_button.Text = "保存";
            this.OK_button.UseVisualStyleBackColor = false;
            this.OK_button.Click += new System.EventHandler(this.OK_button_Click);
            // 
            // sealType_label
            // 
            this.sealType_label.AutoSize = true;
            this.sealType_label.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sealType_label.Font = new System.Drawing.Font("黑体", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.sealType_label.ForeColor = System.Drawing.Color.Black;
            this.sealType_label.Location = new System.Drawing.Point(0, 72);
            this.sealType_label.Margin = new System.Windows.Forms.Padding(0);
            this.sealType_label.Name = "sealType_label";
            this.sealType_label.Size = new System.Drawing.Size(96, 30);
            this.sealType_label.TabIndex = 5;
            this.sealType_label.Text = "印章类型：";
            this.sealType_label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ECPType_checkBox
            // 
            this.ECPType_checkBox.AutoSize = true;
            this.ECPType_checkBox.Checked = true;
            this.ECPType_checkBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ECPType_checkBox.Location = new System.Drawing.Point(96, 72);
            this.ECPType_checkBox.Margin = new System.Windows.Forms.Padding(0);
            this.ECPType_checkBox.Name = "ECPType_checkBox";
            this.ECPType_checkBox.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.ECPType_checkBox.Size = new System.Drawing.Size(54, 25);
            this.ECPType_checkBox.TabIndex = 6;
            this.ECPType_checkBox.Text = "国网";
            this.ECPType_checkBox.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.ECPType_checkBox.UseVisualStyleBackColor = true;
            // 
            // UserSetting
            // 
            this.AcceptButton = this.OK_button;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.ClientSize = new System.Drawing.Size(402, 332);
            this.Controls.Add(this.Parent_tableLayoutPanel);
            this.Font = new System.Drawing.Font("黑体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "UserSetting";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "UserSetting";
            this.Load += new System.EventHandler(this.UserSetting_Load);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Close_pictureBox)).EndInit();
            this.Parent_tableLayoutPanel.ResumeLayout(false);
            this.main_panel.ResumeLayout(false);
            this.num1_tableLayoutPanel.ResumeLayout(false);
            this.setting_tabControl.ResumeLayout(false);
            this.nom_tabPage.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.numbottom_tableLayoutPanel.ResumeLayout(false);
            this.numbottom_tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label title_label;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.PictureBox Close_pictureBox;
        private System.Windows.Forms.TableLayoutPanel Parent_tableLayoutPanel;
        private System.Windows.Forms.Panel main_panel;
        private System.Windows.Forms.TableLayoutPanel num1_tableLayoutPanel;
        private System.Windows.Forms.TabControl setting_tabControl;
        private System.Windows.Forms.TabPage nom_tabPage;
        private System.Windows.Forms.TabPage pro_tabPage;
        private System.Windows.Forms.TableLayoutPanel numbottom_tableLayoutPanel;
        private System.Windows.Forms.Button OK_button;
        private System.Windows.Forms.Button Cancel_button;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label ecp_label;
        private System.Windows.Forms.CheckBox ecp_checkBox;
        private System.Windows.Forms.CheckBox bpc_checkBox;
        private System.Windows.Forms.Label tip_label;
        private System.Windows.Forms.Label sealType_label;
        private System.Windows.Forms.CheckBox ECPType_checkBox;
    }
}
