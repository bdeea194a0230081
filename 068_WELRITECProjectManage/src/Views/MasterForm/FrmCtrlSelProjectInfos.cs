using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WELRITEC.BaseLibrary;
using WELRITEC.JsonHelper;
using WELRITEC.ProjectManage.Common;
using WELRITEC.ProjectManage.Model;
using WELRITEC.ProjectManageService.Model;

namespace WELRITEC.ProjectManage.Views.MasterForm
{
    /// <summary>
    /// 项目登记第二步：招标项目的基本信息（名称、编号、招标方式、项目性质、预算总额、项目地点）。新项目带第一步选的
    /// 项目类型；编辑时（Constants.tenderId 非空）先读平台上的基本信息。保存（saveBaseTenderProjectInfo）后平台给出的
    /// 项目 id 记入 Constants.tenderId，并引发 _finishPrjBaseInfoEvent
    /// </summary>
    public class FrmCtrlSelProjectInfos : Form
    {
        public EventHandler _finishPrjBaseInfoEvent;

        private string _projectClassficationName = string.Empty;
        private readonly TextBox txtTenderName = new TextBox { Name = "txtTenderName" };
        private readonly TextBox txtTenderNo = new TextBox { Name = "txtTenderNo" };
        private readonly ComboBox cbTenderMethod = new ComboBox { Name = "cbTenderMethod", DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly ComboBox cbProjectNature = new ComboBox { Name = "cbProjectNature", DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly TextBox txtBudget = new TextBox { Name = "txtBudget" };
        private readonly TextBox txtAddress = new TextBox { Name = "txtAddress" };
        private readonly Label lblType = new Label { Name = "lblType", AutoSize = true };

        public FrmCtrlSelProjectInfos()
        {
            FormBorderStyle = FormBorderStyle.None;
            BackColor = Color.White;
            Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, 134);
            int y = 20;
            AddRow("项目类型", lblType, ref y);
            AddRow("*招标项目名称", txtTenderName, ref y);
            AddRow("*招标项目编号", txtTenderNo, ref y);
            AddRow("*招标方式", cbTenderMethod, ref y);
            AddRow("项目性质", cbProjectNature, ref y);
            AddRow("*预算总额（元）", txtBudget, ref y);
            AddRow("项目地点", txtAddress, ref y);
            cbTenderMethod.DisplayMember = "Value";
            cbTenderMethod.ValueMember = "Key";
            cbTenderMethod.DataSource = new List<DropdownItem> { new DropdownItem("00", "公开招标"), new DropdownItem("01", "邀请招标") };
            cbTenderMethod.Format += (sender, e) => e.Value = ((DropdownItem)e.ListItem).Value;
            cbProjectNature.DisplayMember = "Typename";
        }

        private void AddRow(string title, Control input, ref int y)
        {
            Controls.Add(new Label { Text = title, AutoSize = true, Location = new Point(40, y + 4) });
            input.Location = new Point(200, y);
            if (!(input is Label))
                input.Width = 400;
            Controls.Add(input);
            y += 44;
        }

        /// <summary>
        /// 进入本步：新项目记下项目类型；编辑时读平台上的基本信息
        /// </summary>
        public void RefreshData(string projectClassficationName)
        {
            if (!string.IsNullOrEmpty(projectClassficationName))
                _projectClassficationName = projectClassficationName;
            lblType.Text = _projectClassficationName;
            if (Constants.ProjectNature != null && Constants.ProjectNature.TypeList != null && cbProjectNature.DataSource == null)
                cbProjectNature.DataSource = Constants.ProjectNature.TypeList;
            if (string.IsNullOrEmpty(Constants.tenderId))
                return;
            string lInfo = string.Empty;
            TenderProjectInfo info = FrmMainControl.Manager.QueryBaseTenderProjectInfo(Constants.tenderId, ref lInfo);
            if (info == null)
            {
                FrmMessage.Show("查询项目基本信息失败，" + lInfo);
                return;
            }
            txtTenderName.Text = info.TenderName;
            txtTenderNo.Text = info.TenderNo;
            txtBudget.Text = info.BudgetTotalMoney.ToString();
            txtAddress.Text = info.PalceAddress;
            if (!string.IsNullOrEmpty(info.TenderMethod))
                cbTenderMethod.SelectedValue = info.TenderMethod;
            if (cbProjectNature.DataSource != null)
                cbProjectNature.SelectedItem = Constants.ProjectNature.TypeList.FirstOrDefault(x => x.Typecode == info.ProjectNature);
        }

        /// <summary>
        /// 必填项：未填的项名以顿号连起放入 faileItems；预算须为数
        /// </summary>
        public bool Validate(ref string faileItems)
        {
            List<string> missing = new List<string>();
            if (string.IsNullOrWhiteSpace(txtTenderName.Text)) missing.Add("招标项目名称");
            if (string.IsNullOrWhiteSpace(txtTenderNo.Text)) missing.Add("招标项目编号");
            double budget;
            if (!double.TryParse(txtBudget.Text.Trim(), out budget)) missing.Add("预算总额（数字）");
            faileItems = string.Join("、", missing);
            return missing.Count == 0;
        }

        /// <summary>
        /// 保存基本信息；成功则记下项目 id 并引发 _finishPrjBaseInfoEvent
        /// </summary>
        public void SaveBaseTenderProjectInfo()
        {
            BaseTenderProjectInfo info = new BaseTenderProjectInfo
            {
                Id = Constants.tenderId,
                TenderName = txtTenderName.Text.Trim(),
                TenderNo = txtTenderNo.Text.Trim(),
                TenderMethod = cbTenderMethod.SelectedValue as string,
                BudgetTotalMoney = double.Parse(txtBudget.Text.Trim()),
                PalceAddress = txtAddress.Text.Trim(),
                PurchaseClassification = _projectClassficationName,
                ProjectNature = cbProjectNature.SelectedItem is TypeItem ? ((TypeItem)cbProjectNature.SelectedItem).Typecode : null
            };
            string lInfo = string.Empty;
            string tenderId = FrmMainControl.Manager.SaveBaseTenderProjectInfo(JsonResolveTool.Serialize(info), ref lInfo);
            if (string.IsNullOrEmpty(tenderId))
            {
                FrmMessage.Show("保存项目基本信息失败，" + lInfo);
                return;
            }
            Constants.tenderId = tenderId;
            if (_finishPrjBaseInfoEvent != null)
                _finishPrjBaseInfoEvent(this, EventArgs.Empty);
        }
    }
}
