using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using LinQManage.Models;

namespace WELRITEC.BidLibrary.View
{
    /// <summary>
    /// The older library's add dialogs (添加资质, 添加业绩 ...; 209's editors open them): a record's fields a line,
    /// its scans (of the upload types the chapter allows), and 确定, which checks the required fields and hands
    /// the record back (the caller copies the scans into its work folder). The library's own list forms
    /// (FrmBusinessLicense, FrmFinance) keep the record in the library: &lt;library&gt;\&lt;folder&gt;\&lt;folder&gt;.xml, its
    /// scans in &lt;library&gt;\&lt;folder&gt;\Images.
    /// </summary>
    public abstract class FrmAddRecord : Form
    {
        private readonly string _folder;
        private readonly string _uploadType;
        private readonly List<TEQAttachment> _scans = new List<TEQAttachment>();
        private readonly List<KeyValuePair<string, TextBox>> _required = new List<KeyValuePair<string, TextBox>>();
        private ListBox lstScans;
        private Button btnScan, btnOk;
        private int _y = 15;

        /// <param name="folder">the library folder the record belongs to (Qualification, Performance ...)</param>
        /// <param name="uploadType">the scan types allowed, as a file dialog's filter, "*.jpg;*.pdf" (empty: any file)</param>
        protected FrmAddRecord(string caption, string folder, string uploadType)
        {
            _folder = folder;
            _uploadType = uploadType;
            Text = caption;
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            Width = 480;
        }

        /// <summary>
        /// Adds a text line; a required one is refused empty by 确定.
        /// </summary>
        protected TextBox AddText(string caption, bool required)
        {
            AddCaption(caption + (required ? "*" : ""));
            TextBox box = new TextBox { Location = new Point(110, _y), Size = new Size(330, 23) };
            Controls.Add(box);
            if (required)
                _required.Add(new KeyValuePair<string, TextBox>(caption, box));
            _y += 33;
            return box;
        }

        protected DateTimePicker AddDate(string caption)
        {
            AddCaption(caption);
            DateTimePicker picker = new DateTimePicker { Location = new Point(110, _y), Size = new Size(220, 23), Format = DateTimePickerFormat.Short };
            Controls.Add(picker);
            _y += 33;
            return picker;
        }

        protected CheckBox AddCheck(string caption)
        {
            CheckBox check = new CheckBox { Text = caption, Location = new Point(340, _y - 33), AutoSize = true };
            Controls.Add(check);
            return check;
        }

        private void AddCaption(string caption)
        {
            Controls.Add(new Label { Text = caption, Location = new Point(10, _y + 3), Size = new Size(90, 20), TextAlign = ContentAlignment.MiddleRight });
        }

        /// <summary>
        /// The scans list and the buttons, after the fields.
        /// </summary>
        protected void AddScansAndButtons()
        {
            AddCaption("扫描件");
            lstScans = new ListBox { Location = new Point(110, _y), Size = new Size(220, 90), Name = "lstScans" };
            Controls.Add(lstScans);
            btnScan = new Button { Text = "添加扫描件", Location = new Point(340, _y), Size = new Size(100, 26), Name = "btnScan" };
            btnScan.Click += btnScan_Click;
            Controls.Add(btnScan);
            _y += 100;
            btnOk = new Button { Text = "确定", Location = new Point(250, _y), Size = new Size(90, 30), Name = "btnOk" };
            btnOk.Click += btnOk_Click;
            Button btnCancel = new Button { Text = "取消", Location = new Point(350, _y), Size = new Size(90, 30), DialogResult = DialogResult.Cancel };
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            ClientSize = new Size(460, _y + 45);
            // Taller than the screen's working area, the dialog keeps to it and its fields scroll.
            int room = Screen.GetWorkingArea(this).Height;
            if (Height > room)
            {
                AutoScroll = true;
                Size = new Size(Width + SystemInformation.VerticalScrollBarWidth, room);
            }
        }

        private void btnScan_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Multiselect = true })
            {
                if (!string.IsNullOrEmpty(_uploadType))
                    dialog.Filter = _uploadType.Contains("|") ? _uploadType : "扫描件|" + _uploadType;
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
            if (!string.IsNullOrEmpty(_uploadType) && Array.IndexOf(_uploadType.ToLower().Split(';', '|'), "*." + extension) < 0)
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

        /// <summary>
        /// 查看：字段只读，不能添加扫描件或确定
        /// </summary>
        public bool IsLook { get; set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Shown without an owner, CenterParent leaves the dialog where the system cascades it: it is moved into the
            // working area.
            Rectangle area = Screen.GetWorkingArea(this);
            Location = new Point(Math.Max(area.Left, Math.Min(Left, area.Right - Width)), Math.Max(area.Top, Math.Min(Top, area.Bottom - Height)));
            if (!IsLook)
                return;
            foreach (Control control in Controls)
            {
                if (control is TextBox)
                    ((TextBox)control).ReadOnly = true;
                else if (control is DateTimePicker || control is CheckBox)
                    control.Enabled = false;
            }
            btnScan.Enabled = false;
            btnOk.Visible = false;
        }

        /// <summary>
        /// The record's scans already in the library (an edit): listed and kept.
        /// </summary>
        protected void LoadScans(List<TEQAttachment> scans)
        {
            foreach (TEQAttachment scan in scans ?? new List<TEQAttachment>())
            {
                _scans.Add(scan);
                lstScans.Items.Add(scan.FileName);
            }
        }

        /// <summary>
        /// The library's XML of this record's folder.
        /// </summary>
        protected string LibraryXmlPath
        {
            get { return Path.Combine(Frmain.strpath, _folder, _folder + ".xml"); }
        }

        /// <summary>
        /// The scans taken in this dialog (a full path) are copied into the library's &lt;folder&gt;\Images under new
        /// names, which the record keeps (DownloadUrl "-&lt;folder&gt;\Images\&lt;name&gt;", as 209's 引用 reads a library scan); those already in the library stay as they are.
        /// </summary>
        protected List<TEQAttachment> CopyScansToLibrary(List<TEQAttachment> scans)
        {
            string imagePath = Path.Combine(Frmain.strpath, _folder, "Images");
            Directory.CreateDirectory(imagePath);
            foreach (TEQAttachment scan in scans)
            {
                if (!Path.IsPathRooted(scan.FullFileName))
                    continue;
                string name = Guid.NewGuid().ToString("N") + scan.FileSuffix;
                File.Copy(scan.FullFileName, Path.Combine(imagePath, name));
                scan.FullFileName = name;
                scan.DownloadUrl = "-" + _folder + @"\Images\" + name;
            }
            return scans;
        }

        /// <summary>
        /// A bid file's record (the chapter's dialogs): a new one's scans stay where the user took them and get a new
        /// FileId; an edited one's scans (the new ones and those already in the edit folder's files) are put in one
        /// temporary folder, which is returned for the chapter to take them from.
        /// </summary>
        protected static string TakeScansForChapter(List<TEQAttachment> scans, string editPath, bool edited)
        {
            string folder = "";
            if (edited)
            {
                folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(folder);
            }
            foreach (TEQAttachment scan in scans)
            {
                if (Path.IsPathRooted(scan.FullFileName))
                {
                    scan.FileId = Guid.NewGuid().ToString("N") + scan.FileSuffix;
                    if (edited)
                        File.Copy(scan.FullFileName, Path.Combine(folder, scan.FileId));
                }
                else
                {
                    string name = string.IsNullOrEmpty(scan.FileId) ? scan.FullFileName : scan.FileId;
                    File.Copy(Path.Combine(editPath, "files", name), Path.Combine(folder, name), true);
                }
            }
            return folder;
        }

        /// <summary>
        /// Hands the record made of the fields and these scans back to the caller.
        /// </summary>
        protected abstract void ReturnRecord(List<TEQAttachment> scans);

        private void btnOk_Click(object sender, EventArgs e)
        {
            foreach (KeyValuePair<string, TextBox> field in _required)
            {
                if (string.IsNullOrWhiteSpace(field.Value.Text))
                {
                    MessageBox.Show("请填写" + field.Key + "！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    field.Value.Focus();
                    return;
                }
            }
            DialogResult = DialogResult.OK;
            ReturnRecord(new List<TEQAttachment>(_scans));
            // The caller may dispose the dialog in its handler.
            if (!IsDisposed)
                Close();
        }
    }
}
