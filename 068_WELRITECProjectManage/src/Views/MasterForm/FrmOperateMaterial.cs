using System;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.BaseLibrary;
using WELRITEC.JsonHelper;
using WELRITEC.ProjectManage.Common;
using WELRITEC.ProjectManageService.Model;

namespace WELRITEC.ProjectManage.Views
{
    /// <summary>
    /// 标的清单的一项（物料）新增或编辑：编码、名称、型号、数量、单位、预算单价；保存（saveSingleTenderMaterielInfo）
    /// 成功则 DialogResult.OK
    /// </summary>
    public class FrmOperateMaterial : Form
    {
        private readonly TenderMaterielInfo _info;
        private readonly TextBox txtProductNo = new TextBox { Name = "txtProductNo" };
        private readonly TextBox txtProductName = new TextBox { Name = "txtProductName" };
        private readonly TextBox txtProductModel = new TextBox { Name = "txtProductModel" };
        private readonly TextBox txtQuantity = new TextBox { Name = "txtQuantity" };
        private readonly TextBox txtUnit = new TextBox { Name = "txtUnit" };
        private readonly TextBox txtUnitBudget = new TextBox { Name = "txtUnitBudget" };
        private readonly Button btnOK = new Button { Name = "btnOK", Text = "保存" };
        private readonly Button btnCancel = new Button { Name = "btnCancel", Text = "取消", DialogResult = DialogResult.Cancel };

        public FrmOperateMaterial(TenderMaterielInfo info)
        {
            _info = info ?? new TenderMaterielInfo { TenderId = Constants.tenderId };
            Text = info == null ? "增加物料" : "编辑物料";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new Size(460, 360);
            Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, 134);
            int y = 15;
            AddRow("物料编码", txtProductNo, _info.ProductNo, ref y);
            AddRow("*产品名称", txtProductName, _info.ProductName, ref y);
            AddRow("型号", txtProductModel, _info.ProductModel, ref y);
            AddRow("*数量", txtQuantity, info == null ? "" : _info.Quantity.ToString(), ref y);
            AddRow("单位", txtUnit, _info.Unit, ref y);
            AddRow("*预算单价（元）", txtUnitBudget, info == null ? "" : _info.UnitBudget.ToString(), ref y);
            btnOK.SetBounds(250, y + 10, 90, 30);
            btnCancel.SetBounds(350, y + 10, 90, 30);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            CancelButton = btnCancel;
            btnOK.Click += btnOK_Click;
        }

        private void AddRow(string title, TextBox input, string value, ref int y)
        {
            Controls.Add(new Label { Text = title, AutoSize = true, Location = new Point(15, y + 4) });
            input.SetBounds(160, y, 280, 26);
            input.Text = value;
            Controls.Add(input);
            y += 44;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            int quantity;
            double unitBudget;
            if (string.IsNullOrWhiteSpace(txtProductName.Text) || !int.TryParse(txtQuantity.Text.Trim(), out quantity)
                || !double.TryParse(txtUnitBudget.Text.Trim(), out unitBudget))
            {
                FrmMessage.Show("请填写产品名称、数量（整数）与预算单价（数字）");
                return;
            }
            _info.ProductNo = txtProductNo.Text.Trim();
            _info.ProductName = txtProductName.Text.Trim();
            _info.ProductModel = txtProductModel.Text.Trim();
            _info.Quantity = quantity;
            _info.Unit = txtUnit.Text.Trim();
            _info.UnitBudget = unitBudget;
            _info.TotalBudget = unitBudget * quantity;
            string lInfo = string.Empty;
            string id = FrmMainControl.Manager.SaveSingleTenderMaterielInfo(JsonResolveTool.Serialize(_info), ref lInfo);
            if (string.IsNullOrEmpty(id))
            {
                FrmMessage.Show("保存物料失败，" + lInfo);
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
