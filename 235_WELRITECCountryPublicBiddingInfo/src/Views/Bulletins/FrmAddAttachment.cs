using System;
using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.CountryPublicBiddingInfo.Views.Bulletins
{
    /// <summary>
    /// 添加公告附件：选择一个文件，确定后由调用者读取 AttachmentFilePath。
    /// </summary>
    public class FrmAddAttachment : SkinForm.FormUI.FrmSkin
    {
        private TextBox txtFile;
        private Button btnBrowse;
        private Button btnOK;

        public string AttachmentFilePath { get { return txtFile.Text; } }

        public FrmAddAttachment()
        {
            InitializeComponent();
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Title = "选择附件" })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    txtFile.Text = dialog.FileName;
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.IO.File.Exists(txtFile.Text) ? DialogResult.OK : DialogResult.Cancel;
        }

        private void InitializeComponent()
        {
            this.txtFile = new TextBox();
            this.btnBrowse = new Button();
            this.btnOK = new Button();
            this.SuspendLayout();
            this.txtFile.Location = new Point(20, 50);
            this.txtFile.Name = "txtFile";
            this.txtFile.Size = new Size(330, 23);
            this.btnBrowse.Location = new Point(360, 48);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new Size(70, 27);
            this.btnBrowse.Text = "浏览";
            this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
            this.btnOK.Location = new Point(180, 95);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(90, 30);
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.ClientSize = new Size(450, 140);
            this.Controls.AddRange(new Control[] { this.txtFile, this.btnBrowse, this.btnOK });
            this.IsShowSkinSelectBtn = false;
            this.IsShowToolsBtn = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAddAttachment";
            this.ShowInTaskbar = false;
            this.Text = "添加附件";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
