using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WELRITEC.BaseLibrary;
using WELRITEC.JsonHelper;
using WELRITEC.ProjectManage.Common;
using WELRITEC.ProjectManageService.Model;

namespace WELRITEC.ProjectManage.Views
{
    /// <summary>
    /// 标段（包）的新增或编辑：名称、本包预算、最高限价与属于本包的物料（项目的标的清单中勾选）；保存
    /// （savePackageInfo）成功则 DialogResult.OK 并引发 ResavePackInfoEvent
    /// </summary>
    public class FrmOperateBidSection : Form
    {
        public event EventHandler ResavePackInfoEvent;

        private readonly PackageInfo _packageInfo;
        private readonly TextBox txtPackName = new TextBox { Name = "txtPackName" };
        private readonly TextBox txtContractBudget = new TextBox { Name = "txtContractBudget" };
        private readonly TextBox txtMaxLimitedPrice = new TextBox { Name = "txtMaxLimitedPrice" };
        private readonly CheckedListBox clbMaterials = new CheckedListBox { Name = "clbMaterials", CheckOnClick = true, DisplayMember = "ProductName" };
        private readonly Button btnOK = new Button { Name = "btnOK", Text = "保存" };
        private readonly Button btnCancel = new Button { Name = "btnCancel", Text = "取消", DialogResult = DialogResult.Cancel };

        public FrmOperateBidSection(PackageInfo packageInfo)
        {
            _packageInfo = packageInfo ?? new PackageInfo { TenderId = Constants.tenderId };
            Text = packageInfo == null ? "新增标段（包）" : "编辑标段（包）";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new Size(480, 400);
            Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, 134);
            int y = 15;
            AddRow("*标段（包）名称", txtPackName, _packageInfo.PackName, ref y);
            AddRow("*本包预算（元）", txtContractBudget, _packageInfo.ContractBudget, ref y);
            AddRow("最高限价（元）", txtMaxLimitedPrice, _packageInfo.MaxLimitedPrice, ref y);
            Controls.Add(new Label { Text = "本包物料", AutoSize = true, Location = new Point(15, y + 4) });
            clbMaterials.SetBounds(170, y, 290, 150);
            Controls.Add(clbMaterials);
            btnOK.SetBounds(270, 350, 90, 30);
            btnCancel.SetBounds(370, 350, 90, 30);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            CancelButton = btnCancel;
            btnOK.Click += btnOK_Click;
            Load += (sender, e) => LoadMaterials();
        }

        private void AddRow(string title, TextBox input, string value, ref int y)
        {
            Controls.Add(new Label { Text = title, AutoSize = true, Location = new Point(15, y + 4) });
            input.SetBounds(170, y, 290, 26);
            input.Text = value;
            Controls.Add(input);
            y += 44;
        }

        /// <summary>
        /// 项目的物料，本包已有的勾上
        /// </summary>
        private void LoadMaterials()
        {
            string lInfo = string.Empty;
            List<TenderMaterielInfo> materials = FrmMainControl.Manager.ListTenderMaterie(Constants.tenderId, "", ref lInfo) ?? new List<TenderMaterielInfo>();
            foreach (TenderMaterielInfo material in materials)
                clbMaterials.Items.Add(material, _packageInfo.MatterIdList.Contains(material.Id));
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            double budget, maxPrice = 0;
            if (string.IsNullOrWhiteSpace(txtPackName.Text) || !double.TryParse(txtContractBudget.Text.Trim(), out budget)
                || (txtMaxLimitedPrice.Text.Trim() != "" && !double.TryParse(txtMaxLimitedPrice.Text.Trim(), out maxPrice)))
            {
                FrmMessage.Show("请填写标段（包）名称与本包预算（数字），最高限价须为数字");
                return;
            }
            _packageInfo.TenderId = Constants.tenderId;
            _packageInfo.PackName = txtPackName.Text.Trim();
            _packageInfo.ContractBudget = txtContractBudget.Text.Trim();
            _packageInfo.MaxLimitedPrice = txtMaxLimitedPrice.Text.Trim();
            _packageInfo.IsSetUpMaxLimitedPrice = txtMaxLimitedPrice.Text.Trim() == "" ? "00" : "01";
            _packageInfo.MatterIdList = clbMaterials.CheckedItems.Cast<TenderMaterielInfo>().Select(m => m.Id).ToList();
            string lInfo = string.Empty;
            if (!FrmMainControl.Manager.SavePackageInfo(JsonResolveTool.Serialize(_packageInfo), ref lInfo))
            {
                FrmMessage.Show("保存标段（包）失败，" + lInfo);
                return;
            }
            if (ResavePackInfoEvent != null)
                ResavePackInfoEvent(this, EventArgs.Empty);
            DialogResult = DialogResult.OK;
        }
    }
}
