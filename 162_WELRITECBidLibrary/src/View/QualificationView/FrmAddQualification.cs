using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using LinQManage.Models;
using WELRITEC.QualificationModels.StructBaseModel;

namespace WELRITEC.BidLibrary.View.QualificationView
{
    /// <summary>
    /// 添加资质: the older library's add dialog (209's editors open it). The user fills in a certificate and picks
    /// its scans (of the upload types the chapter allows); 确定 checks the required fields and hands the record
    /// back through EventReturnQualification (the caller copies the scans into its work folder).
    /// </summary>
    public class FrmAddQualification : Form
    {
        public delegate void ReturnQualification(Qualification qualification);
        public event ReturnQualification EventReturnQualification;

        private readonly string _folder;
        private readonly string _uploadType;
        private readonly List<TEQAttachment> _scans = new List<TEQAttachment>();
        private TextBox txtName, txtNumber, txtAuthority, txtCompany;
        private DateTimePicker dtpIssue, dtpValidity;
        private CheckBox chkPerpetual;
        private ListBox lstScans;

        /// <param name="folder">the library folder the record belongs to (Qualification, ...)</param>
        /// <param name="uploadType">the scan types allowed, as "jpg,png,pdf" (empty: any file)</param>
        public FrmAddQualification(string folder, string uploadType)
        {
            _folder = folder;
            _uploadType = uploadType;
            Text = "添加资质";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(460, 400);
            int y = 15;
            txtName = AddText("证书名称*", ref y);
            txtNumber = AddText("证书编号*", ref y);
            txtAuthority = AddText("发证单位", ref y);
            txtCompany = AddText("单位名称", ref y);
            dtpIssue = AddDate("发证日期", ref y);
            dtpValidity = AddDate("有效期至", ref y);
            chkPerpetual = new CheckBox { Text = "长期", Location = new Point(340, y - 33), AutoSize = true };
            chkPerpetual.CheckedChanged += (s, e) => dtpValidity.Enabled = !chkPerpetual.Checked;
            Controls.Add(chkPerpetual);
            Controls.Add(new Label { Text = "扫描件", Location = new Point(10, y + 3), Size = new Size(90, 20), TextAlign = ContentAlignment.MiddleRight });
            lstScans = new ListBox { Location = new Point(110, y), Size = new Size(220, 90), Name = "lstScans" };
            Controls.Add(lstScans);
            Button btnScan = new Button { Text = "添加扫描件", Location = new Point(340, y), Size = new Size(100, 26), Name = "btnScan" };
            btnScan.Click += btnScan_Click;
            Controls.Add(btnScan);
            Button btnOk = new Button { Text = "确定", Location = new Point(250, 355), Size = new Size(90, 30), Name = "btnOk" };
            btnOk.Click += btnOk_Click;
            Button btnCancel = new Button { Text = "取消", Location = new Point(350, 355), Size = new Size(90, 30), DialogResult = DialogResult.Cancel };
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        private TextBox AddText(string caption, ref int y)
        {
            Controls.Add(new Label { Text = caption, Location = new Point(10, y + 3), Size = new Size(90, 20), TextAlign = ContentAlignment.MiddleRight });
            TextBox box = new TextBox { Location = new Point(110, y), Size = new Size(330, 23) };
            Controls.Add(box);
            y += 33;
            return box;
        }

        private DateTimePicker AddDate(string caption, ref int y)
        {
            Controls.Add(new Label { Text = caption, Location = new Point(10, y + 3), Size = new Size(90, 20), TextAlign = ContentAlignment.MiddleRight });
            DateTimePicker picker = new DateTimePicker { Location = new Point(110, y), Size = new Size(220, 23), Format = DateTimePickerFormat.Short };
            Controls.Add(picker);
            y += 33;
            return picker;
        }

        private void btnScan_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Multiselect = true })
            {
                if (!string.IsNullOrEmpty(_uploadType))
                    dialog.Filter = "扫描件|*." + _uploadType.Replace(",", ";*.");
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                foreach (string file in dialog.FileNames)
                    AddScan(file);
            }
        }

        /// <summary>
        /// Takes a scan file into the record (a type the chapter does not allow is refused).
        /// </summary>
        public bool AddScan(string file)
        {
            string extension = Path.GetExtension(file).TrimStart('.').ToLower();
            if (!string.IsNullOrEmpty(_uploadType) && Array.IndexOf(_uploadType.ToLower().Split(','), extension) < 0)
            {
                MessageBox.Show("扫描件只能是" + _uploadType + "格式！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            _scans.Add(new TEQAttachment
            {
                AttachmentType = _folder,
                FileName = Path.GetFileName(file),
                FullFileName = file,
                FileFxtension = "." + extension,
                FileSuffix = "." + extension,
                DownloadUrl = file
            });
            lstScans.Items.Add(Path.GetFileName(file));
            return true;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtName.Text) || string.IsNullOrWhiteSpace(txtNumber.Text))
            {
                MessageBox.Show("请填写证书名称和证书编号！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            Qualification qualification = new Qualification
            {
                ChapterType = "EQ_" + _folder,
                CertificateName = txtName.Text.Trim(),
                CertificateNumber = txtNumber.Text.Trim(),
                IssueAuthority = txtAuthority.Text.Trim(),
                CompanyName = txtCompany.Text.Trim(),
                IssueDate = dtpIssue.Value.ToString("yyyy-MM-dd"),
                IsPerpetual = chkPerpetual.Checked,
                PeriodValidity = chkPerpetual.Checked ? "" : dtpValidity.Value.ToString("yyyy-MM-dd"),
                UpdateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                ScanCertificateList = new List<TEQAttachment>(_scans)
            };
            DialogResult = DialogResult.OK;
            if (EventReturnQualification != null)
                EventReturnQualification(qualification);
            // The caller may dispose the dialog in its handler.
            if (!IsDisposed)
                Close();
        }
    }
}
