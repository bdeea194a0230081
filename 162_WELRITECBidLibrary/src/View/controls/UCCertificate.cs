using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using LinQManage.Models;

namespace WELRITEC.BidLibrary.View.controls
{
    /// <summary>
    /// 项目负责人的个人资质证书列表：填写证书名称、等级、编号，选择扫描件后加入列表；选中一行可删除
    /// </summary>
    public class UCCertificate : UserControl
    {
        private readonly TextBox txtCertificateName = new TextBox { Name = "txtCertificateName" };
        private readonly TextBox txtCertificateLevel = new TextBox { Name = "txtCertificateLevel" };
        private readonly TextBox txtCertificateNo = new TextBox { Name = "txtCertificateNo" };
        private readonly Button btnAdd = new Button { Name = "btnAdd", Text = "添加证书" };
        private readonly Button btnDelete = new Button { Name = "btnDelete", Text = "删除" };
        private readonly ListView lvCertificate = new ListView { Name = "lvCertificate", View = System.Windows.Forms.View.Details, FullRowSelect = true, HideSelection = false };

        public UCCertificate()
        {
            string[] labels = { "证书名称", "证书等级", "证书编号" };
            TextBox[] boxes = { txtCertificateName, txtCertificateLevel, txtCertificateNo };
            for (int i = 0; i < 3; i++)
            {
                Controls.Add(new Label { Text = labels[i], AutoSize = false, Left = 4 + i * 170, Top = 6, Width = 62 });
                boxes[i].SetBounds(66 + i * 170, 3, 100, 21);
                Controls.Add(boxes[i]);
                lvCertificate.Columns.Add(labels[i], 120);
            }
            lvCertificate.Columns.Add("扫描件", 120);
            btnAdd.SetBounds(4, 30, 90, 24);
            btnDelete.SetBounds(100, 30, 60, 24);
            lvCertificate.SetBounds(4, 58, 500, 100);
            lvCertificate.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
            Controls.AddRange(new Control[] { btnAdd, btnDelete, lvCertificate });
            btnAdd.Click += btnAdd_Click;
            btnDelete.Click += (s, e) =>
            {
                if (lvCertificate.SelectedItems.Count == 0) return;
                ListCertificate.Remove((TEqProjectLeaderList)lvCertificate.SelectedItems[0].Tag);
                lvCertificate.Items.Remove(lvCertificate.SelectedItems[0]);
            };
        }

        /// <summary>
        /// 证书列表
        /// </summary>
        public List<TEqProjectLeaderList> ListCertificate { get; set; } = new List<TEqProjectLeaderList>();

        /// <summary>
        /// 证书附件存放目录
        /// </summary>
        public string AttFilePath { get; set; }

        /// <summary>
        /// 资质类型目录
        /// </summary>
        public string TypePath { get; set; }

        /// <summary>
        /// 可上传的文件类型
        /// </summary>
        public string UploadFileType { get; set; }

        public bool IsAdd { get; set; }

        /// <summary>
        /// 载入已有证书
        /// </summary>
        public void Init(List<TEqProjectLeaderList> certificates)
        {
            ListCertificate = new List<TEqProjectLeaderList>();
            lvCertificate.Items.Clear();
            (certificates ?? new List<TEqProjectLeaderList>()).ForEach(AddCertificate);
        }

        private void AddCertificate(TEqProjectLeaderList certificate)
        {
            ListCertificate.Add(certificate);
            var item = new ListViewItem(new[] { certificate.CertificateName, certificate.CertificateLevel, certificate.CertificateNo,
                string.Join("、", (certificate.ScanCertificate ?? new List<TEQAttachment>()).ConvertAll(c => c.FileName)) }) { Tag = certificate };
            lvCertificate.Items.Add(item);
        }

        /// <summary>
        /// 选择证书扫描件，与填写的证书信息一起加入列表
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtCertificateName.Text))
            {
                MessageBox.Show("证书名称不能为空，请录入后再试", "提示");
                return;
            }
            FileInfo fileInfo;
            OpenFileDialog dlg = BaseHelper.FileOperateHelper.GetOpenFileSelectDialogWithCheck(this, out fileInfo, "选择证书扫描件", string.IsNullOrEmpty(UploadFileType) ? "*.*" : UploadFileType);
            if (dlg == null || string.IsNullOrEmpty(dlg.FileName))
            {
                return;
            }
            string fileId = Guid.NewGuid().ToString("N");
            AddCertificate(new TEqProjectLeaderList
            {
                CertificateName = txtCertificateName.Text,
                CertificateLevel = txtCertificateLevel.Text,
                CertificateNo = txtCertificateNo.Text,
                ScanCertificate = new List<TEQAttachment>
                {
                    new TEQAttachment
                    {
                        FileId = fileId,
                        FileName = Path.GetFileName(dlg.FileName),
                        FullFileName = fileId + Path.GetExtension(dlg.FileName),
                        FileSuffix = Path.GetExtension(dlg.FileName),
                        DownloadUrl = dlg.FileName,
                        Upload = "N"
                    }
                }
            });
            txtCertificateName.Text = txtCertificateLevel.Text = txtCertificateNo.Text = "";
        }
    }

    /// <summary>
    /// 云端模式的项目负责人证书列表
    /// </summary>
    public class UCCloudCertificate : UCCertificate
    {
    }
}
