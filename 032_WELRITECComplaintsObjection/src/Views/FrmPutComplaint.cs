using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Comm.Library.FileTransferV3;
using Comm.Library.Log;
using Comm.Library.XML;
using Comm.Library.Zip;
using WELRITEC.AttachmentModels;
using WELRITEC.BaseLibrary;
using WELRITEC.CommonMessage;
using WELRITEC.ComplaintsObjection.Common;
using WELRITEC.ComplaintsObjection.Controllers;
using WELRITEC.ComplaintsObjectionModels;
using WELRITEC.FormBase.Controller;
using WELRITEC.FrmMessageBox;
using WELRITEC.ProjectManagerCommonInfo.Controller;
using WELRITEC.ProjectManagerCommonInfo.Model;
using WELRITEC.ProjectService.Model;
using ComboBoxItem = WELRITEC.ProjectManagerV2Models.ComboBoxItem;

namespace WELRITEC.ComplaintsObjection.Views
{
    /// <summary>
    /// 提出（或修改后重新提交）一条异议/投诉：标段、异议人信息、标题、类型、异议事项与附件。
    /// 提交：生成异议书 PDF（FileType 00）与附件（01）及其索引 AttachmentFileIndex.xml，申请提交
    /// （applyRaiseObjection 的 fileRelationId），打包 complaintFile.zip 按该关联号上传，再确认提交
    /// （confirmRaiseObjectionComplete）；成功后触发 UploadOver 并关闭。
    /// 调用方：FrmComplanintsMain（Init() 新建），CtrlComplaintsObjectionItem / CtrlComplaintsItemForCandidate（Init(info) 修改）。
    /// </summary>
    public class FrmPutComplaint : Form
    {
        private readonly TenderProjectPacks _tenderProjectPacks;
        private ComplaintsObjectionInfo _complaintsObjectionInfo;
        private readonly List<AttachmentFile> _attachmentFileList = new List<AttachmentFile>();
        private string _fileRelationId = "";

        public event EventHandler UploadOver;

        /// <summary>问题类型的编码（候选人异议表选的）；空时同异议类型。</summary>
        protected string ObjectionTypeKey = "";

        private CheckedListBox clbPacks;
        private TextBox tbxAddress, tbxLegalRepresentative, tbxLegalPhone, tbxLegalEmail, tbxContact, tbxPhone, tbxEmail, tbxObjectionTitle, tbxObjectionMatters;
        private ComboBox cobObjectionType;
        private ListBox lbxAttachments;
        private Button btnAddAttachment, btnDelAttachment, btnSubmit, btnCancel;
        private Label lblAskPeople, lblState;

        public FrmPutComplaint(TenderProjectPacks tenderProjectPacks)
        {
            _tenderProjectPacks = tenderProjectPacks;
            Consts._tenderProjectPacks = tenderProjectPacks;
            InitializeComponent();
        }

        /// <summary>新的异议。</summary>
        public void Init()
        {
            _complaintsObjectionInfo = new ComplaintsObjectionInfo();
            lblAskPeople.Text = SupplierName();
            if (_tenderProjectPacks != null && _tenderProjectPacks.PackInfoList != null)
            {
                foreach (PackInfo pack in _tenderProjectPacks.PackInfoList)
                {
                    clbPacks.Items.Add(new PackItem(pack), _tenderProjectPacks.PackInfoList.Count == 1);
                }
            }
            cobObjectionType.Items.Add(new ComboBoxItem("00", Consts.GetLangHelperInstance().GetValueByKey("yiyi", "异议")));
            cobObjectionType.Items.Add(new ComboBoxItem("01", Consts.GetLangHelperInstance().GetValueByKey("tousu", "投诉")));
            cobObjectionType.SelectedIndex = 0;
        }

        /// <summary>修改一条已保存或已撤消的异议：原有内容填入，提交时沿用其 ObjectionId。</summary>
        public void Init(ComplaintsObjectionInfo complaintsObjectionInfo)
        {
            Init();
            _complaintsObjectionInfo = complaintsObjectionInfo ?? new ComplaintsObjectionInfo();
            string[] stageIds = (_complaintsObjectionInfo.StageIds ?? "").Split(',');
            for (int i = 0; i < clbPacks.Items.Count; i++)
            {
                clbPacks.SetItemChecked(i, stageIds.Contains(((PackItem)clbPacks.Items[i]).Pack.StageId));
            }
            tbxAddress.Text = _complaintsObjectionInfo.Address;
            tbxLegalRepresentative.Text = _complaintsObjectionInfo.LegalPerson;
            tbxLegalPhone.Text = _complaintsObjectionInfo.LegalPersonPhone;
            tbxLegalEmail.Text = _complaintsObjectionInfo.LegalPersonEmail;
            tbxContact.Text = _complaintsObjectionInfo.GrantauthPerson;
            tbxPhone.Text = _complaintsObjectionInfo.GrantauthPersonPhone;
            tbxEmail.Text = _complaintsObjectionInfo.GrantauthPersonEmail;
            tbxObjectionTitle.Text = _complaintsObjectionInfo.Title;
            tbxObjectionMatters.Text = _complaintsObjectionInfo.ObjectionbasicfactsContent;
            cobObjectionType.SelectedIndex = _complaintsObjectionInfo.ObjectionMode == "01" ? 1 : 0;
        }

        private static string SupplierName()
        {
            return Consts.MeberShip.LoginAccount.OrganizationName != "" ? Consts.MeberShip.LoginAccount.OrganizationName : Consts.MeberShip.LoginAccount.RealName;
        }

        #region 附件
        private void btnAddAttachment_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Filter = SettingConfig.SystemConfigManager().GetAttachmentType();
                if (ofd.ShowDialog(this) == DialogResult.OK)
                {
                    AddAttachment(ofd.FileName);
                }
            }
        }

        /// <summary>
        /// 添加一个附件：检查个数、格式与重名（同 CtrlSubmitComplaintForCandidate 的规则），复制到临时目录后列出。
        /// </summary>
        internal bool AddAttachment(string file)
        {
            return AddAttachment(file, Path.GetFileName(file));
        }

        /// <summary>同上，列出的名为 name（候选人异议表的附件已在临时目录，名为其原名）。</summary>
        protected bool AddAttachment(string file, string name)
        {
            int count = SettingConfig.SystemConfigManager().GetAttachmentFileCount();
            if (count > 0 && _attachmentFileList.Count >= count)
            {
                FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_msg14", "最多只可以上传") + count + Consts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_msg15", "个附件！"));
                return false;
            }
            string extension = Path.GetExtension(file).ToLower();
            string fileTypes = SettingConfig.SystemConfigManager().GetAttachmentType();
            if (string.IsNullOrEmpty(extension) || (!string.IsNullOrEmpty(fileTypes) && !fileTypes.Contains("*.*") && !fileTypes.Contains(extension)))
            {
                FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_msg16", "附件格式不正确！"));
                return false;
            }
            if (_attachmentFileList.Any(a => a.Name == name))
            {
                FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_msg19", "该附件已添加！"));
                return false;
            }
            string tempFileName = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + Path.GetExtension(file));
            File.Copy(file, tempFileName, true);
            AttachmentFile attf = new AttachmentFile();
            attf.FullFileName = tempFileName;
            attf.Name = name;
            attf.Id = Path.GetFileNameWithoutExtension(tempFileName);
            attf.Ext = Path.GetExtension(file).Replace(".", "");
            attf.FileType = "01";
            attf.Status = "01";
            _attachmentFileList.Add(attf);
            lbxAttachments.Items.Add(attf.Name);
            return true;
        }

        private void btnDelAttachment_Click(object sender, EventArgs e)
        {
            int index = lbxAttachments.SelectedIndex;
            if (index >= 0)
            {
                _attachmentFileList.RemoveAt(index);
                lbxAttachments.Items.RemoveAt(index);
            }
        }
        #endregion

        #region 提交
        /// <summary>
        /// 按界面顺序检查，第一个为空的项提示并获得焦点（同 CtrlSubmitComplaintForCandidate.CheckData）。
        /// </summary>
        private bool CheckData()
        {
            if (clbPacks.CheckedItems.Count == 0)
            {
                FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("qingxuanzebiaoduan", "请选择标段"));
                return false;
            }
            KeyValuePair<TextBox, string>[] required =
            {
                new KeyValuePair<TextBox, string>(tbxAddress, Consts.GetLangHelperInstance().GetValueByKey("dizhibunengweikong", "地址不能为空。")),
                new KeyValuePair<TextBox, string>(tbxLegalRepresentative, Consts.GetLangHelperInstance().GetValueByKey("fadingdaibiaorenbunengweikong", "法定代表人不能为空。")),
                new KeyValuePair<TextBox, string>(tbxLegalPhone, Consts.GetLangHelperInstance().GetValueByKey("fadingdaibiaorendianhuabunengweikong", "法定代表人电话不能为空。")),
                new KeyValuePair<TextBox, string>(tbxLegalEmail, Consts.GetLangHelperInstance().GetValueByKey("fadingdaibiaorenyouxiangbunengweikong", "法定代表人邮箱不能为空。")),
                new KeyValuePair<TextBox, string>(tbxContact, Consts.GetLangHelperInstance().GetValueByKey("shouquanweituorenbunengweikong", "授权委托人不能为空。")),
                new KeyValuePair<TextBox, string>(tbxPhone, Consts.GetLangHelperInstance().GetValueByKey("shouquanweituorendianhuabunengweikong", "授权委托人电话不能为空。")),
                new KeyValuePair<TextBox, string>(tbxEmail, Consts.GetLangHelperInstance().GetValueByKey("shouquanweituorenyouxiangbunengweikong", "授权委托人邮箱不能为空。")),
                new KeyValuePair<TextBox, string>(tbxObjectionTitle, Consts.GetLangHelperInstance().GetValueByKey("yiyibiaotibunengweikong", "异议标题不能为空。")),
                new KeyValuePair<TextBox, string>(tbxObjectionMatters, Consts.GetLangHelperInstance().GetValueByKey("yiyishixiangbunengweikong", "异议事项不能为空。")),
            };
            foreach (KeyValuePair<TextBox, string> item in required)
            {
                if (string.IsNullOrEmpty(item.Key.Text.Trim()))
                {
                    FrmMessage.ShowModal(item.Value);
                    this.ActiveControl = item.Key;
                    return false;
                }
            }
            return true;
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            if (!CheckData())
            {
                return;
            }
            List<PackInfo> packs = clbPacks.CheckedItems.Cast<PackItem>().Select(p => p.Pack).ToList();
            ComplaintsObjectionInfo info = _complaintsObjectionInfo;
            info.StageIds = string.Join(",", packs.Select(p => p.StageId));
            info.PackNos = string.Join(",", packs.Select(p => p.PackNo));
            info.Address = tbxAddress.Text;
            info.LegalPerson = tbxLegalRepresentative.Text;
            info.LegalPersonPhone = tbxLegalPhone.Text;
            info.LegalPersonEmail = tbxLegalEmail.Text;
            info.GrantauthPerson = tbxContact.Text;
            info.GrantauthPersonPhone = tbxPhone.Text;
            info.GrantauthPersonEmail = tbxEmail.Text;
            info.Title = tbxObjectionTitle.Text;
            info.ObjectionbasicfactsContent = tbxObjectionMatters.Text;
            info.ObjectionMode = ((ComboBoxItem)cobObjectionType.SelectedItem).Key.ToString();
            info.ObjectionType = string.IsNullOrEmpty(ObjectionTypeKey) ? info.ObjectionMode : ObjectionTypeKey;
            info.SupplierName = SupplierName();
            info.TenderName = _tenderProjectPacks.TenderName;
            info.TenderNo = _tenderProjectPacks.TenderNo;
            info.CreateTime = DateTime.Now.ToString();
            SetBusy(true, Consts.GetLangHelperInstance().GetValueByKey("zhengzaitijiao", "正在提交..."));
            Thread thread = new Thread(() => ApplySubmit(info));
            thread.IsBackground = true;
            thread.Start();
        }

        private void SetBusy(bool busy, string state)
        {
            FormController.Instance.ControlInvoke(this, () =>
            {
                btnSubmit.Enabled = !busy;
                lblState.Text = state;
            });
        }

        /// <summary>失败时在窗口线程提示并恢复提交按钮。</summary>
        private void Fail(string message)
        {
            LogHelper.WriteLog("提出异议失败：" + message);
            FormController.Instance.ControlInvoke(this, () =>
            {
                SetBusy(false, "");
                FrmMessage.ShowModal(message);
            });
        }

        private void ApplySubmit(ComplaintsObjectionInfo info)
        {
            try
            {
                string lInfo = "";
                MessageInfo messageInfo = new MessageInfo();
                _fileRelationId = ComplaintsObjectionController.Instance.ApplySubmitComplaintsObjection(_tenderProjectPacks.TenderNoNumber, info.StageIds, info.ObjectionType, "fileRelationId", ref lInfo, ref messageInfo);
                if (string.IsNullOrEmpty(_fileRelationId))
                {
                    Fail(Consts.GetLangHelperInstance().GetValueByKey("shenqingtijiaoyiyishibai", "申请提交异议失败：") + (messageInfo.MessageDesc ?? lInfo));
                    return;
                }
                string zipFile = CreateComplaintPackage(info);
                UploadFileInfo uploadFileInfo = Consts._UploadFileInfo;
                uploadFileInfo.TenderNo = _tenderProjectPacks.TenderNo;
                uploadFileInfo.TenderNoNumber = _tenderProjectPacks.TenderNoNumber;
                uploadFileInfo.FileRelationId = _fileRelationId;
                uploadFileInfo.StageIds = info.StageIds;
                uploadFileInfo.FileExt = "zip";
                uploadFileInfo.FileType = "complaintFile";
                uploadFileInfo.FullFileName = zipFile;
                IUploadFile file = UploadFileController.Instance.UploadClarifyFiles(uploadFileInfo);
                file.FileTransferException += new FileTransferException(FileUpload_FileTransferException);
                file.FileTranOver += new FileTranOver((object sender, string fileName, string url, ref object responseData) => Confirm(info));
                file.UploadFile();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("提出异议", ex);
                Fail(Consts.GetLangHelperInstance().GetValueByKey("shujushengchengshibai", "数据生成失败"));
            }
        }

        /// <summary>
        /// 异议书 PDF（FileType 00）、附件（01）与其索引打成 complaintFile.zip（临时目录，每次重建）。
        /// </summary>
        private string CreateComplaintPackage(ComplaintsObjectionInfo info)
        {
            string tempDir = Path.GetTempPath();
            string pdfFile = Path.Combine(tempDir, Guid.NewGuid().ToString("N") + ".pdf");
            AsposeHelper.AuthorizationLicense();
            string msg;
            Aspose.Words.Document doc = AsposeHelper.CreateDocument(out msg);
            Aspose.Words.DocumentBuilder builder = new Aspose.Words.DocumentBuilder(doc);
            builder.Writeln((info.ObjectionMode == "01" ? "投诉书" : "异议书") + "：" + info.Title);
            builder.Writeln("项目：" + info.TenderName + "（" + info.TenderNo + "）");
            builder.Writeln("标段(包)：" + info.PackNos);
            builder.Writeln("异议人：" + info.SupplierName + "，地址：" + info.Address);
            builder.Writeln("法定代表人：" + info.LegalPerson + "，电话：" + info.LegalPersonPhone + "，邮箱：" + info.LegalPersonEmail);
            builder.Writeln("授权委托人：" + info.GrantauthPerson + "，电话：" + info.GrantauthPersonPhone + "，邮箱：" + info.GrantauthPersonEmail);
            builder.Writeln("异议事项：" + info.ObjectionbasicfactsContent);
            doc.Save(pdfFile);

            List<AttachmentFile> files = new List<AttachmentFile>(_attachmentFileList);
            AttachmentFile filePdf = new AttachmentFile();
            filePdf.FileType = "00";
            filePdf.Status = "01";
            filePdf.Name = Path.GetFileName(pdfFile);
            filePdf.Id = Path.GetFileNameWithoutExtension(pdfFile);
            filePdf.Ext = "pdf";
            filePdf.FullFileName = pdfFile;
            files.Add(filePdf);
            string indexFile = Path.Combine(tempDir, "AttachmentFileIndex.xml");
            XmlSerializerHelper.SerializerToFile<List<AttachmentFile>>(files, "attachmentFileList", indexFile);

            string zipFile = Path.Combine(tempDir, "complaintFile.zip");
            if (File.Exists(zipFile))
            {
                File.Delete(zipFile);
            }
            List<string> inputs = files.Select(f => f.FullFileName).ToList();
            inputs.Add(indexFile);
            if (!new ZipFile().ZipFiles(inputs, zipFile))
            {
                throw new IOException("压缩异议文件失败");
            }
            return zipFile;
        }

        private void FileUpload_FileTransferException(object sender, Exception exception, ref bool abort)
        {
            abort = true;
            Fail(Consts.GetLangHelperInstance().GetValueByKey("shangchuanwenjianshibai", "上传文件失败！") + exception.Message);
        }

        private void Confirm(ComplaintsObjectionInfo info)
        {
            string lInfo = "";
            MessageInfo messageInfo = new MessageInfo();
            bool result = ComplaintsObjectionController.Instance.SubmitComplaintsObjection(_tenderProjectPacks.TenderNoNumber, info.StageIds, info, _fileRelationId, info.ObjectionType, ref lInfo, ref messageInfo);
            if (!result)
            {
                Fail(Consts.GetLangHelperInstance().GetValueByKey("tijiaoyiyishibai", "提交异议失败：") + (messageInfo.MessageDesc ?? lInfo));
                return;
            }
            FormController.Instance.ControlInvoke(this, () =>
            {
                UploadOver?.Invoke(this, EventArgs.Empty);
                this.DialogResult = DialogResult.OK;
                this.Close();
            });
        }
        #endregion

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private sealed class PackItem
        {
            public PackItem(PackInfo pack) { Pack = pack; }
            public PackInfo Pack { get; private set; }
            public override string ToString() { return "[" + Pack.PackNo + "] " + Pack.PackName; }
        }

        private TextBox AddField(string name, string caption, int x, int y, int width, int maxLength)
        {
            Label label = new Label { Text = caption, Location = new Point(x, y + 3), Size = new Size(100, 20), TextAlign = ContentAlignment.MiddleRight };
            TextBox textBox = new TextBox { Name = name, Location = new Point(x + 105, y), Size = new Size(width, 24), MaxLength = maxLength };
            this.Controls.Add(label);
            this.Controls.Add(textBox);
            return textBox;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.Text = Consts.GetLangHelperInstance().GetValueByKey("tichuyiyi", "提出异议");
            this.Name = "FrmPutComplaint";
            this.ClientSize = new Size(760, 640);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;

            this.Controls.Add(new Label { Text = Consts.GetLangHelperInstance().GetValueByKey("CtrlSubmitComplaintForCandidate_label3", "标段(包)"), Location = new Point(20, 18), Size = new Size(100, 20), TextAlign = ContentAlignment.MiddleRight });
            this.clbPacks = new CheckedListBox { Name = "clbPacks", Location = new Point(125, 15), Size = new Size(610, 70), CheckOnClick = true };
            this.Controls.Add(this.clbPacks);
            this.Controls.Add(new Label { Text = Consts.GetLangHelperInstance().GetValueByKey("CtrlSubmitComplaintForCandidate_labelRound8", "异议人"), Location = new Point(20, 98), Size = new Size(100, 20), TextAlign = ContentAlignment.MiddleRight });
            this.lblAskPeople = new Label { Name = "lblAskPeople", Location = new Point(125, 98), Size = new Size(610, 20) };
            this.Controls.Add(this.lblAskPeople);
            this.tbxAddress = AddField("tbxAddress", "地址", 20, 125, 610, 100);
            this.tbxLegalRepresentative = AddField("tbxLegalRepresentative", "法定代表人", 20, 160, 120, 20);
            this.tbxLegalPhone = AddField("tbxLegalPhone", "电话", 250, 160, 120, 20);
            this.tbxLegalEmail = AddField("tbxLegalEmail", "邮箱", 480, 160, 150, 50);
            this.tbxContact = AddField("tbxContact", "授权委托人", 20, 195, 120, 20);
            this.tbxPhone = AddField("tbxPhone", "电话", 250, 195, 120, 20);
            this.tbxEmail = AddField("tbxEmail", "邮箱", 480, 195, 150, 50);
            this.tbxObjectionTitle = AddField("tbxObjectionTitle", "异议标题", 20, 230, 610, 100);
            this.Controls.Add(new Label { Text = Consts.GetLangHelperInstance().GetValueByKey("CtrlSubmitComplaintForCandidate_labelRound3", "异议类型"), Location = new Point(20, 268), Size = new Size(100, 20), TextAlign = ContentAlignment.MiddleRight });
            this.cobObjectionType = new ComboBox { Name = "cobObjectionType", Location = new Point(125, 265), Size = new Size(160, 24), DropDownStyle = ComboBoxStyle.DropDownList };
            this.Controls.Add(this.cobObjectionType);
            this.tbxObjectionMatters = AddField("tbxObjectionMatters", "异议事项", 20, 300, 610, 2000);
            this.tbxObjectionMatters.Multiline = true;
            this.tbxObjectionMatters.Size = new Size(610, 140);
            this.Controls.Add(new Label { Text = Consts.GetLangHelperInstance().GetValueByKey("CtrlSubmitComplaintForCandidate_label5", "附件列表"), Location = new Point(20, 458), Size = new Size(100, 20), TextAlign = ContentAlignment.MiddleRight });
            this.lbxAttachments = new ListBox { Name = "lbxAttachments", Location = new Point(125, 455), Size = new Size(480, 100) };
            this.Controls.Add(this.lbxAttachments);
            this.btnAddAttachment = new Button { Name = "btnAddAttachment", Text = Consts.GetLangHelperInstance().GetValueByKey("tianjiafujian", "添加附件"), Location = new Point(615, 455), Size = new Size(120, 30) };
            this.btnAddAttachment.Click += new EventHandler(this.btnAddAttachment_Click);
            this.btnDelAttachment = new Button { Name = "btnDelAttachment", Text = Consts.GetLangHelperInstance().GetValueByKey("shanchu", "删除"), Location = new Point(615, 495), Size = new Size(120, 30) };
            this.btnDelAttachment.Click += new EventHandler(this.btnDelAttachment_Click);
            this.lblState = new Label { Name = "lblState", Location = new Point(20, 590), Size = new Size(450, 30) };
            this.btnSubmit = new Button { Name = "btnSubmit", Text = Consts.GetLangHelperInstance().GetValueByKey("tijiao", "提交"), Location = new Point(505, 585), Size = new Size(110, 36) };
            this.btnSubmit.Click += new EventHandler(this.btnSubmit_Click);
            this.btnCancel = new Button { Name = "btnCancel", Text = Consts.GetLangHelperInstance().GetValueByKey("quxiao", "取消"), Location = new Point(625, 585), Size = new Size(110, 36) };
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.Controls.AddRange(new Control[] { this.btnAddAttachment, this.btnDelAttachment, this.lblState, this.btnSubmit, this.btnCancel });
            this.ResumeLayout(false);
        }
    }
}
