using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.BaseLibrary;
using WELRITEC.JsonHelper;
using WELRITEC.ProjectManage.Common;
using WELRITEC.ProjectManageService.Model;

namespace WELRITEC.ProjectManage.Views.MasterForm
{
    /// <summary>
    /// 项目登记第三步：机构信息（招标人及其联系人，代理机构及其联系人）。RefreshData 读平台上的项目机构信息
    /// （queryTenderProjectDepartInfo），SaveTenderProjectDepartInfo 保存（saveTenderProjectDepartInfo）
    /// </summary>
    public class CtrlOrganizationInfo : UserControl
    {
        private readonly TextBox txtBuyersName = new TextBox { Name = "txtBuyersName" };
        private readonly TextBox txtBuyersLinkerName = new TextBox { Name = "txtBuyersLinkerName" };
        private readonly TextBox txtBuyersLinkerTel = new TextBox { Name = "txtBuyersLinkerTel" };
        private readonly TextBox txtBuyersLinkerAddress = new TextBox { Name = "txtBuyersLinkerAddress" };
        private readonly TextBox txtAgentName = new TextBox { Name = "txtAgentName" };
        private readonly TextBox txtAgentLinkerName = new TextBox { Name = "txtAgentLinkerName" };
        private readonly TextBox txtAgentLinkerTel = new TextBox { Name = "txtAgentLinkerTel" };
        private TenderProjectDepartInfo _departInfo;

        public CtrlOrganizationInfo()
        {
            BackColor = Color.White;
            Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, 134);
            int y = 20;
            AddRow("*招标人", txtBuyersName, ref y);
            AddRow("*招标人联系人", txtBuyersLinkerName, ref y);
            AddRow("*联系电话", txtBuyersLinkerTel, ref y);
            AddRow("联系地址", txtBuyersLinkerAddress, ref y);
            AddRow("代理机构", txtAgentName, ref y);
            AddRow("代理机构联系人", txtAgentLinkerName, ref y);
            AddRow("联系电话", txtAgentLinkerTel, ref y);
        }

        private void AddRow(string title, Control input, ref int y)
        {
            Controls.Add(new Label { Text = title, AutoSize = true, Location = new Point(40, y + 4) });
            input.SetBounds(200, y, 400, 26);
            Controls.Add(input);
            y += 44;
        }

        /// <summary>
        /// 读项目的机构信息（新项目平台答空，代理机构取登录单位名）
        /// </summary>
        public void RefreshData()
        {
            string lInfo = string.Empty;
            _departInfo = FrmMainControl.Manager.QueryTenderProjectDepartInfo(Constants.tenderId, ref lInfo) ?? new TenderProjectDepartInfo();
            txtBuyersName.Text = _departInfo.BuyersName;
            txtBuyersLinkerName.Text = _departInfo.BuyersLinkerName;
            txtBuyersLinkerTel.Text = _departInfo.BuyersLinkerTel;
            txtBuyersLinkerAddress.Text = _departInfo.BuyersLinkerAddress;
            txtAgentName.Text = string.IsNullOrEmpty(_departInfo.AgentName) ? Constants.MembershipApp.LoginAccount.OrganizationName : _departInfo.AgentName;
            txtAgentLinkerName.Text = _departInfo.AgentLinkerName;
            txtAgentLinkerTel.Text = _departInfo.AgentLinkerTel;
        }

        /// <summary>
        /// 招标人、其联系人与电话必填
        /// </summary>
        public bool IsValid()
        {
            List<string> missing = new List<string>();
            if (string.IsNullOrWhiteSpace(txtBuyersName.Text)) missing.Add("招标人");
            if (string.IsNullOrWhiteSpace(txtBuyersLinkerName.Text)) missing.Add("招标人联系人");
            if (string.IsNullOrWhiteSpace(txtBuyersLinkerTel.Text)) missing.Add("联系电话");
            if (missing.Count == 0)
                return true;
            FrmMessage.Show("请填写" + string.Join("、", missing));
            return false;
        }

        /// <summary>
        /// 保存机构信息
        /// </summary>
        public void SaveTenderProjectDepartInfo()
        {
            TenderProjectDepartInfo info = _departInfo ?? new TenderProjectDepartInfo();
            info.TenderId = Constants.tenderId;
            info.BuyersName = txtBuyersName.Text.Trim();
            info.BuyersLinkerName = txtBuyersLinkerName.Text.Trim();
            info.BuyersLinkerTel = txtBuyersLinkerTel.Text.Trim();
            info.BuyersLinkerAddress = txtBuyersLinkerAddress.Text.Trim();
            info.AgentName = txtAgentName.Text.Trim();
            info.AgentLinkerName = txtAgentLinkerName.Text.Trim();
            info.AgentLinkerTel = txtAgentLinkerTel.Text.Trim();
            string lInfo = string.Empty;
            if (!FrmMainControl.Manager.SaveTenderProjectDepartInfo(JsonResolveTool.Serialize(info), ref lInfo))
                FrmMessage.Show("保存机构信息失败，" + lInfo);
        }
    }
}
