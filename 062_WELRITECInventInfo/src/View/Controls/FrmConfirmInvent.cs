using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WELRITEC.BaseLibrary;
using WELRITEC.CommonMessage;
using WELRITEC.InventInfo.Common;
using WELRITEC.InventInfo.Controller;
using WELRITEC.InventInfo.Model;
using WELRITEC.InventInfo.View.Controls.InventControl;
using WELRITEC.InventService.Model;
using WELRITEC.PDFSignModels;
using WELRITEC.ProjectService.Model;
using Newtonsoft.Json;

namespace WELRITEC.InventInfo.View.Controls
{
    /// <summary>
    /// 确认或拒绝邀请：勾选邀请的标段、填写联系人与签章人后提交（applyConfirmInvention / applyRefuseInvention 给出 fileId），
    /// 下载邀请的确认函模板（InventConfirmFileUrl），按书签填写生成 PDF 并签章，压缩上传（fileRelationId 为 fileId），
    /// 再 confirmInvention / refuseInvention；成功时 DialogResult.OK。确认参与时可选联合体投标：各联合体成员一行（CtrlJointInput），
    /// 随确认提交（jointBidding 1，jointBiddingSuppliers 为成员列表的 JSON）
    /// </summary>
    public class FrmConfirmInvent : Form
    {
        private bool _isAccept;
        private InventsInfo _inventsInfo;
        private FlowLayoutPanel flpPacks;
        private Button btnOk;
        private Button btnCancel;
        private TextBox txtContact, txtPhone, txtEmail, txtSignLinker, txtSignLinkerPhone, txtSignLinkerEmail;
        private string _fileId, _stageIds, _wordFile, _pdfFile;
        private RadioButton rbSingle, rbJoint;
        private LinkLabel lblAddJoint;
        private FlowLayoutPanel flpJoint;

        public FrmConfirmInvent()
        {
            this.StartPosition = FormStartPosition.CenterParent;
            this.Size = new Size(460, 480);
            this.BackColor = Color.White;
            this.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            flpPacks = new FlowLayoutPanel { Name = "flpPacks", Location = new Point(10, 10), Size = new Size(425, 160), AutoScroll = true, FlowDirection = FlowDirection.TopDown, WrapContents = false };
            txtContact = AddField("txtContact", "联系人", 0);
            txtPhone = AddField("txtPhone", "联系电话", 1);
            txtEmail = AddField("txtEmail", "电子邮箱", 2);
            txtSignLinker = AddField("txtSignLinker", "签章人", 3);
            txtSignLinkerPhone = AddField("txtSignLinkerPhone", "签章人电话", 4);
            txtSignLinkerEmail = AddField("txtSignLinkerEmail", "签章人邮箱", 5);
            btnOk = new Button { Name = "btnOk", Location = new Point(240, 395), Size = new Size(90, 30) };
            btnOk.Click += btnOk_Click;
            btnCancel = new Button { Name = "btnCancel", Text = "取消", Location = new Point(345, 395), Size = new Size(90, 30), DialogResult = DialogResult.Cancel };
            this.CancelButton = btnCancel;
            rbSingle = new RadioButton { Name = "rbSingle", Text = "单位投标", Location = new Point(110, 390), AutoSize = true, Checked = true, Visible = false };
            rbJoint = new RadioButton { Name = "rbJoint", Text = "联合体投标", Location = new Point(210, 390), AutoSize = true, Visible = false };
            rbJoint.CheckedChanged += rbJoint_CheckedChanged;
            lblAddJoint = new LinkLabel { Name = "lblAddJoint", Text = "添加联合体", Location = new Point(335, 392), AutoSize = true, Visible = false };
            lblAddJoint.Click += (sender, e) => AddJointInput();
            flpJoint = new FlowLayoutPanel { Name = "flpJoint", Location = new Point(10, 420), Size = new Size(425, 165), AutoScroll = true, Visible = false };
            this.Controls.AddRange(new Control[] { flpPacks, rbSingle, rbJoint, lblAddJoint, flpJoint, btnOk, btnCancel });
            this.FormClosed += (sender, e) => StopTransfers();
        }

        private TextBox AddField(string name, string text, int row)
        {
            TextBox textBox = new TextBox { Name = name, Location = new Point(110, 180 + row * 35), Size = new Size(325, 25) };
            this.Controls.Add(new Label { Text = text, Location = new Point(10, 183 + row * 35), Size = new Size(95, 20) });
            this.Controls.Add(textBox);
            return textBox;
        }

        /// <summary>
        /// isAccept：确认参与（否则拒绝）；邀请的各标段（无标段时为项目的标段）可选
        /// </summary>
        public void Init(bool isAccept, TenderProjectPacks tenderProjectPacks, InventsInfo inventsInfo)
        {
            _isAccept = isAccept;
            _inventsInfo = inventsInfo;
            this.Text = isAccept ? "确认参与" : "拒绝参与";
            btnOk.Text = isAccept ? "确认参与" : "拒绝参与";
            List<PackInfo> packs = inventsInfo.PackList != null && inventsInfo.PackList.Count > 0 ? inventsInfo.PackList
                : (tenderProjectPacks == null || tenderProjectPacks.PackInfoList == null ? new List<PackInfo>() : tenderProjectPacks.PackInfoList);
            foreach (PackInfo pack in packs)
            {
                flpPacks.Controls.Add(new CheckBox { Text = pack.PackName, Tag = pack.StageId, Checked = true, AutoSize = true });
            }
            if (isAccept)
            {
                //联合体 0单位投标 1联合体
                this.Height += 200;
                btnOk.Top = btnCancel.Top = 595;
                this.Controls.Add(new Label { Text = "投标方式", Location = new Point(10, 393), Size = new Size(95, 20) });
                rbSingle.Visible = rbJoint.Visible = true;
                rbJoint.Checked = inventsInfo.JointBidding == "1";
            }
        }

        private void rbJoint_CheckedChanged(object sender, EventArgs e)
        {
            flpJoint.Visible = lblAddJoint.Visible = rbJoint.Checked;
            if (rbJoint.Checked && flpJoint.Controls.Count == 0)
            {
                AddJointInput();
            }
        }

        /// <summary>
        /// 添加一个联合体成员（公司名称、统一社会信用代码）
        /// </summary>
        private void AddJointInput()
        {
            CtrlJointInput ctrlJointInput = new CtrlJointInput();
            ctrlJointInput.InitJoint(new WELRITEC.ApplyModels.JointUserListModel());
            flpJoint.Controls.Add(ctrlJointInput);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            List<string> stageIds = flpPacks.Controls.OfType<CheckBox>().Where(c => c.Checked).Select(c => (string)c.Tag).ToList();
            if (stageIds.Count == 0)
            {
                MessageBox.Show(this, "请选择标段！");
                return;
            }
            if (!ValidateController.Instance.IsContactFinish(txtContact.Text.Trim()))
            {
                MessageBox.Show(this, "请填写联系人！");
                return;
            }
            if (!ValidateController.Instance.IsPhoneFinish(txtPhone.Text.Trim()))
            {
                MessageBox.Show(this, "请填写联系电话！");
                return;
            }
            if (!ValidateController.Instance.IsEmailFinish(txtEmail.Text.Trim()))
            {
                MessageBox.Show(this, "请填写电子邮箱！");
                return;
            }
            if (string.IsNullOrEmpty(_inventsInfo.InventConfirmFileUrl))
            {
                MessageBox.Show(this, "没有获取到确认函模板！");
                return;
            }
            MessageInfo messageInfo = new MessageInfo();
            string fileId;
            if (_isAccept)
            {
                fileId = InventInfoController.Instance.ApplyConfirm(_inventsInfo.Id, string.Join(",", stageIds), ref messageInfo);
            }
            else
            {
                fileId = InventInfoController.Instance.ApplyRefuse(_inventsInfo.Id, string.Join(",", stageIds), ref messageInfo);
            }
            if (!string.IsNullOrEmpty(messageInfo.MessageDesc) || string.IsNullOrEmpty(fileId))
            {
                MessageBox.Show(this, string.IsNullOrEmpty(messageInfo.MessageDesc) ? "提交失败！" : messageInfo.MessageDesc);
                return;
            }
            _fileId = fileId;
            _stageIds = string.Join(",", stageIds);
            btnOk.Enabled = false;
            //下载确认函模板
            Directory.CreateDirectory(Consts.InventConfirmFilePath);
            _wordFile = Path.Combine(Consts.InventConfirmFilePath, fileId + ".docx");
            _pdfFile = Path.Combine(Consts.InventConfirmFilePath, fileId + ".pdf");
            FileController.Instance.TransOver += ConfirmFileTransOver;
            FileController.Instance.TransException += ConfirmFileTransException;
            FileController.Instance.DownloadFile(_wordFile, _inventsInfo.InventConfirmFileUrl);
        }

        private void ConfirmFileTransOver(object sender, string fileName, string url, ref object responseData)
        {
            StopTransfers();
            BeginInvoke((MethodInvoker)SignAndUpload);
        }

        private void ConfirmFileTransException(object sender, Exception exception, ref bool abort)
        {
            abort = true;
            StopTransfers();
            BeginInvoke((MethodInvoker)(() => Fail("下载确认函模板失败！")));
        }

        /// <summary>
        /// 按书签填写确认函并生成PDF，签章后压缩上传
        /// </summary>
        private void SignAndUpload()
        {
            Consts.ListBookMarkItem = new List<BookMarkItem>();
            if (!GenerateConfirmFileController.Instance.LoadWordBookMark(_wordFile))
            {
                Fail("加载确认函书签失败！");
                return;
            }
            Dictionary<string, string> values = new Dictionary<string, string>
            {
                { "tenderName", _inventsInfo.TenderName },
                { "supplierName", Consts.MeberShip.LoginAccount.OrganizationName },
                { "packNames", string.Join("、", flpPacks.Controls.OfType<CheckBox>().Where(c => c.Checked).Select(c => c.Text)) },
                { "answer", _isAccept ? "确认参与" : "拒绝参与" },
                { "contact", txtContact.Text.Trim() },
                { "phone", txtPhone.Text.Trim() },
                { "email", txtEmail.Text.Trim() },
                { "signLinker", txtSignLinker.Text.Trim() },
                { "signLinkerPhone", txtSignLinkerPhone.Text.Trim() },
                { "signLinkerEmail", txtSignLinkerEmail.Text.Trim() },
                { "date", DateTime.Now.ToString("yyyy年MM月dd日") },
            };
            foreach (KeyValuePair<string, string> value in values)
            {
                GenerateConfirmFileController.Instance.SetValueToBookMarkItem(value.Key, value.Value ?? "", "01");
            }
            string msg = "";
            if (!GenerateConfirmFileController.Instance.ReplaceWordBookMark(Consts.ListBookMarkItem, _wordFile, _pdfFile, ref msg))
            {
                Fail(string.IsNullOrEmpty(msg) ? "生成确认函失败！" : msg);
                return;
            }
            FrmShowPDFAndSign signPdf = new FrmShowPDFAndSign(_pdfFile, Consts.MeberShip.LoginAccount, Consts.Instance.GetNeedSign() != NeedSignType.NoNeedSign, _isAccept ? "确认邀请函" : "拒绝邀请函");
            DialogResult signed = signPdf.ShowDialog(this);
            signPdf.Dispose();
            if (signed != DialogResult.OK)
            {
                btnOk.Enabled = true;
                return;
            }
            string zipFile = "";
            if (!FileController.Instance.ZipFiles(_pdfFile, new List<string> { _pdfFile }, _fileId, ref zipFile))
            {
                Fail("压缩确认函失败！");
                return;
            }
            FileController.Instance.UploadloadOver += ConfirmFileUploadOver;
            FileController.Instance.UploadloadException += ConfirmFileUploadException;
            FileController.Instance.UploadloadFile(_fileId, zipFile, _stageIds);
        }

        private void ConfirmFileUploadOver(object sender, string fileName, string url, ref object responseData)
        {
            StopTransfers();
            BeginInvoke((MethodInvoker)Answer);
        }

        private void ConfirmFileUploadException(object sender, Exception exception, ref bool abort)
        {
            abort = true;
            StopTransfers();
            BeginInvoke((MethodInvoker)(() => Fail("上传确认函失败！")));
        }

        /// <summary>
        /// 确认函上传后提交确认或拒绝
        /// </summary>
        private void Answer()
        {
            MessageInfo messageInfo = new MessageInfo();
            bool answered;
            if (_isAccept)
            {
                string jointBiddingSuppliers = rbJoint.Checked ? JsonConvert.SerializeObject(flpJoint.Controls.OfType<CtrlJointInput>().Select(c => c.GetJointUserListModel()).ToList()) : "";
                answered = GenerateConfirmFileController.Instance.ConfirmInvention(_inventsInfo.Id, _stageIds, _fileId, txtContact.Text.Trim(), txtPhone.Text.Trim(), txtEmail.Text.Trim(),
                    txtSignLinker.Text.Trim(), txtSignLinkerPhone.Text.Trim(), txtSignLinkerEmail.Text.Trim(), rbJoint.Checked ? "1" : "0", jointBiddingSuppliers, ref messageInfo);
            }
            else
            {
                answered = GenerateConfirmFileController.Instance.RefuseInvention(_inventsInfo.Id, _stageIds, _fileId, txtContact.Text.Trim(), txtPhone.Text.Trim(), txtEmail.Text.Trim(),
                    txtSignLinker.Text.Trim(), txtSignLinkerPhone.Text.Trim(), txtSignLinkerEmail.Text.Trim(), ref messageInfo);
            }
            if (!answered)
            {
                Fail(string.IsNullOrEmpty(messageInfo.MessageDesc) ? "提交失败！" : messageInfo.MessageDesc);
                return;
            }
            this.DialogResult = DialogResult.OK;
        }

        private void Fail(string msg)
        {
            MessageBox.Show(this, msg);
            btnOk.Enabled = true;
        }

        private void StopTransfers()
        {
            FileController.Instance.TransOver -= ConfirmFileTransOver;
            FileController.Instance.TransException -= ConfirmFileTransException;
            FileController.Instance.UploadloadOver -= ConfirmFileUploadOver;
            FileController.Instance.UploadloadException -= ConfirmFileUploadException;
        }
    }
}
