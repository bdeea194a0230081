using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.BaseModel.User;
using WELRITEC.FrmMessageBox;
using WELRITEC.ProjectService;
using WELRITEC.ProjectService.Model;

namespace WELRITEC.ProjectManager.Clarifys
{
    /// <summary>
    /// 提出异议：标段（分包项目）、异议类型、标题与内容，提交到平台后通知列表刷新并以 OK 关闭。
    /// </summary>
    public class CreatObjection : Form
    {
        public delegate void delsubmit();
        /// <summary>
        /// 异议提交成功
        /// </summary>
        public event delsubmit submitEvent;

        private readonly TenderProjectPacks _tenderProjectPacks;
        private readonly ComboBox cboPack = new ComboBox();
        private readonly ComboBox cboType = new ComboBox();
        private readonly TextBox txtTitle = new TextBox();
        private readonly TextBox txtContent = new TextBox();

        public CreatObjection(TenderProjectPacks tenderProjectPacks)
        {
            _tenderProjectPacks = tenderProjectPacks;
            this.Text = "提出异议";
            this.Font = new Font("微软雅黑", 13.5F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.StartPosition = FormStartPosition.CenterParent;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.BackColor = Color.White;
            this.ClientSize = new Size(560, 400);

            cboPack.DropDownStyle = ComboBoxStyle.DropDownList;
            cboPack.DisplayMember = "PackNameWithCode";
            if (tenderProjectPacks.HasPack && tenderProjectPacks.PackInfoList != null)
                cboPack.DataSource = new List<PackInfo>(tenderProjectPacks.PackInfoList);
            cboPack.Enabled = tenderProjectPacks.HasPack;
            cboType.DropDownStyle = ComboBoxStyle.DropDownList;
            cboType.Items.AddRange(new object[] { "技术类", "商务类", "综合类" });
            cboType.SelectedIndex = 2;
            txtContent.Multiline = true;
            txtContent.ScrollBars = ScrollBars.Vertical;
            AddRow("标段：", cboPack, 15, 26);
            AddRow("异议类型：", cboType, 50, 26);
            AddRow("标题：", txtTitle, 85, 26);
            AddRow("内容：", txtContent, 120, 220);
            Button btnSubmit = new Button { Text = "提交" };
            btnSubmit.SetBounds(330, 355, 100, 30);
            btnSubmit.Click += btnSubmit_Click;
            Button btnCancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
            btnCancel.SetBounds(445, 355, 100, 30);
            this.Controls.Add(btnSubmit);
            this.Controls.Add(btnCancel);
            this.CancelButton = btnCancel;
        }

        private void AddRow(string caption, Control control, int y, int height)
        {
            Label label = new Label { Text = caption, TextAlign = ContentAlignment.MiddleRight };
            label.SetBounds(10, y, 90, 26);
            control.SetBounds(105, y, 440, height);
            this.Controls.Add(label);
            this.Controls.Add(control);
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtTitle.Text.Trim()) || string.IsNullOrEmpty(txtContent.Text.Trim()))
            {
                FrmMessage.ShowModal("请填写异议的标题和内容！");
                return;
            }
            PackInfo pack = cboPack.SelectedItem as PackInfo;
            UserInfo user = Consts.MeberShip.LoginAccount;
            string lInfo = "";
            Objection objection = ProjectServiceFactory.GetProjectService().CreatObjection(user.LoginAccount, user.AccessToken, user.LoginAccountPassword,
                _tenderProjectPacks.TenderNoNumber, pack == null ? "" : pack.PackCode, pack == null ? _tenderProjectPacks.StageId : pack.StageId,
                txtTitle.Text.Trim(), txtContent.Text.Trim(), "0" + cboType.SelectedIndex, "", "", "", ref lInfo);
            if (objection == null)
            {
                FrmMessage.ShowModal("提交异议失败！" + lInfo);
                return;
            }
            if (submitEvent != null)
                submitEvent();
            this.DialogResult = DialogResult.OK;
        }
    }
}
