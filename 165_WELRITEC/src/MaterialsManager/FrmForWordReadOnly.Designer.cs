namespace WELRITEC.MaterialsManager
{
    partial class FrmForWordReadOnly
    {
        private System.Windows.Forms.Panel panel2;
        private Comm.Controls.Office.ExOffice exOffice_YuLan;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmForWordReadOnly));
            this.panel2 = new System.Windows.Forms.Panel();
            this.exOffice_YuLan = new Comm.Controls.Office.ExOffice();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.Control;
            this.panel2.Controls.Add(this.exOffice_YuLan);
            this.panel2.Controls.Add(this.splitter1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(1, 30);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1360, 670);
            this.panel2.TabIndex = 3;
            // 
            // exOffice_YuLan
            // 
            this.exOffice_YuLan.Caption = "Office Framer Control";
            this.exOffice_YuLan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.exOffice_YuLan.Location = new System.Drawing.Point(3, 0);
            this.exOffice_YuLan.MenuBar = false;
            this.exOffice_YuLan.Name = "exOffice_YuLan";
            this.exOffice_YuLan.SelectionEnd = 0;
            this.exOffice_YuLan.SelectionStart = 0;
            this.exOffice_YuLan.Size = new System.Drawing.Size(1357, 670);
            this.exOffice_YuLan.TabIndex = 0;
            this.exOffice_YuLan.Titlebar = false;
            this.exOffice_YuLan.Toolbars = true;
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(0, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 670);
            this.splitter1.TabIndex = 3;
            this.splitter1.TabStop = false;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 6);
            // 
            // FrmForWordReadOnly
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1362, 702);
            this.Controls.Add(this.panel2);
            this.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsOpenEffect = false;
            this.IsShowSkinSelectBtn = false;
            this.IsShowToolsBtn = false;
            this.Location = new System.Drawing.Point(0, 0);
            this.MaximizeBox = false;
            this.Name = "FrmForWordReadOnly";
            this.RoundStyle = SkinForm.BaseClass.RoundStyle.None;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "文件预览";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmForWordEdit_Load);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
