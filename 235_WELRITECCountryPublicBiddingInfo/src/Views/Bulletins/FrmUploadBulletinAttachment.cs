using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Comm.Library;
using WELRITEC.CountryPublicBiddingInfo.Common.Enums;
using WELRITEC.FrmMessageBox;

namespace WELRITEC.CountryPublicBiddingInfo.Views.Bulletins
{
    /// <summary>
    /// 上传签章后的公告：选择签章后的公告PDF（或采用扫码签章的结果），
    /// 提交前复制为公告缓存文件夹中的签章文件（BulletinPDFSignedFile），随公告一起打包上传。
    /// </summary>
    public class FrmUploadBulletinAttachment : Form
    {
        public event EventHandler AddSignedFile;
        public event EventHandler DeleteFile;

        /// <summary>
        /// 已添加的签章文件（完整路径）
        /// </summary>
        public List<string> _attachementList = new List<string>();

        private readonly NoticeType _noticeType;
        private Label lblTips;
        private ListBox lstFiles;
        private Button btnAdd;
        private Button btnDelete;

        public FrmUploadBulletinAttachment(NoticeType noticeType)
        {
            _noticeType = noticeType;
            InitializeComponent();
        }

        /// <summary>
        /// 扫码签章成功时，签章后的公告PDF即为签章文件
        /// </summary>
        public void CopyQRCodeSignature()
        {
            if (!Consts.QRSignatureSucceed || string.IsNullOrEmpty(Consts.CurrentBulletinPDFFile) || !File.Exists(Consts.CurrentBulletinPDFFile))
            {
                return;
            }
            if (!_attachementList.Contains(Consts.CurrentBulletinPDFFile))
            {
                _attachementList.Clear();
                _attachementList.Add(Consts.CurrentBulletinPDFFile);
                ShowFiles();
            }
        }

        private void ShowFiles()
        {
            lstFiles.Items.Clear();
            foreach (string file in _attachementList)
            {
                lstFiles.Items.Add(Path.GetFileName(file));
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = "PDF文件|*.pdf", Title = "选择签章后的公告文件" })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                _attachementList.Clear();
                _attachementList.Add(dialog.FileName);
            }
            Consts.IsChangedAttachment = true;
            ShowFiles();
            if (AddSignedFile != null) AddSignedFile(this, EventArgs.Empty);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (lstFiles.SelectedIndex < 0)
            {
                return;
            }
            _attachementList.RemoveAt(lstFiles.SelectedIndex);
            Consts.IsChangedAttachment = true;
            ShowFiles();
            if (DeleteFile != null) DeleteFile(this, EventArgs.Empty);
        }

        /// <summary>
        /// 离开前：签章文件复制为公告的签章PDF；没有签章文件时不能提交。
        /// </summary>
        public bool LoadingModelDataBeforeLeave(object sender, EventArgs e)
        {
            if (_attachementList.Count == 0)
            {
                FrmMessage.ShowModal("请添加签章后的公告文件");
                return false;
            }
            try
            {
                string signed = Path.Combine(Consts.BulletinEditPath, Consts.BulletinPDFSignedFile);
                if (!string.Equals(Path.GetFullPath(_attachementList[0]), Path.GetFullPath(signed), StringComparison.OrdinalIgnoreCase))
                {
                    File.Copy(_attachementList[0], signed, true);
                }
                Consts.CurrentBulletinPDFSignedFile = signed;
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("复制签章文件出错", ex);
                FrmMessage.ShowModal("复制签章文件出错！" + ex.Message);
                return false;
            }
        }

        private void InitializeComponent()
        {
            this.lblTips = new Label();
            this.lstFiles = new ListBox();
            this.btnAdd = new Button();
            this.btnDelete = new Button();
            this.SuspendLayout();
            this.lblTips.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblTips.Location = new Point(16, 16);
            this.lblTips.Name = "lblTips";
            this.lblTips.Size = new Size(800, 22);
            this.lblTips.Text = "请上传签章后的公告文件（PDF）";
            this.lstFiles.Location = new Point(16, 48);
            this.lstFiles.Name = "lstFiles";
            this.lstFiles.Size = new Size(600, 160);
            this.btnAdd.Location = new Point(630, 48);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(90, 28);
            this.btnAdd.Text = "添加文件";
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            this.btnDelete.Location = new Point(630, 86);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(90, 28);
            this.btnDelete.Text = "删除";
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            this.BackColor = Color.White;
            this.ClientSize = new Size(940, 560);
            this.Controls.AddRange(new Control[] { this.lblTips, this.lstFiles, this.btnAdd, this.btnDelete });
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FrmUploadBulletinAttachment";
            this.ResumeLayout(false);
        }
    }
}
