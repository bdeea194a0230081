using System;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.FrmMessageBox;
using WELRITEC.InvalidClause.Models;

namespace WELRITEC.InvalidClause.Views
{
    /// <summary>
    /// 新增、修改一条废标条款：条款名称和条款内容（均必填）。
    /// 确定时写回传入的条款（AbandonedConditionInfoItem），新增时给它一个新的标识。
    /// </summary>
    public class FrmAddAbandonedItem : SkinForm.FormUI.FrmSkin
    {
        private readonly bool _isAdd;
        private readonly AbandonedConditionInfoList _itemList;
        private readonly TextBox txtName = new TextBox();
        private readonly TextBox txtContent = new TextBox();
        private readonly Button btnOK = new Button();
        private readonly Button btnCancel = new Button();

        /// <summary>
        /// 确定后的条款
        /// </summary>
        public AbandonedConditionInfo AbandonedConditionInfoItem { get; private set; }

        public FrmAddAbandonedItem(bool isAdd, AbandonedConditionInfo item, AbandonedConditionInfoList itemList)
        {
            _isAdd = isAdd;
            _itemList = itemList;
            AbandonedConditionInfoItem = item;
            Text = isAdd ? "新增废标条款" : "修改废标条款";
            ClientSize = new Size(480, 290);
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;

            Label lblName = new Label { Text = "条款名称：", Location = new Point(20, 48), AutoSize = true };
            txtName.Name = "txtName";
            txtName.Location = new Point(100, 44);
            txtName.Width = 360;
            txtName.Text = item.Name;
            Label lblContent = new Label { Text = "条款内容：", Location = new Point(20, 85), AutoSize = true };
            txtContent.Name = "txtContent";
            txtContent.Multiline = true;
            txtContent.ScrollBars = ScrollBars.Vertical;
            txtContent.Location = new Point(20, 110);
            txtContent.Size = new Size(440, 120);
            txtContent.Text = item.Content;
            btnOK.Name = "btnOK";
            btnOK.Text = "确定";
            btnOK.Location = new Point(280, 250);
            btnOK.Click += btnOK_Click;
            btnCancel.Text = "取消";
            btnCancel.Location = new Point(380, 250);
            btnCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { lblName, txtName, lblContent, txtContent, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string name = txtName.Text.Trim();
            string content = txtContent.Text.Trim();
            if (string.IsNullOrEmpty(name))
            {
                FrmMessage.ShowModal("条款名称不能为空。");
                txtName.Focus();
                return;
            }
            if (string.IsNullOrEmpty(content))
            {
                FrmMessage.ShowModal("条款内容不能为空。");
                txtContent.Focus();
                return;
            }
            AbandonedConditionInfoItem.Name = name;
            AbandonedConditionInfoItem.Content = content;
            if (_isAdd)
            {
                AbandonedConditionInfoItem.id = Guid.NewGuid().ToString();
                AbandonedConditionInfoItem.Index = _itemList == null ? 1 : _itemList.ItemList.Count + 1;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
