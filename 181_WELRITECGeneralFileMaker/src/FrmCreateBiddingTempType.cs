using System;
using System.IO;
using System.Windows.Forms;
using WELRITEC.BaseLibrary;

namespace WELRITEC.GeneralFileMaker
{
    /// <summary>
    /// 新建模板分类 / 重命名模板（分类）：输入名称，确定时名称不能为空，也不能含文件名不允许的字符
    /// </summary>
    public class FrmCreateBiddingTempType : FrmTemplate
    {
        private readonly TextBox txtTypeName;

        /// <param name="isCreate">新建分类（否则为重命名）</param>
        /// <param name="typeName">原名称</param>
        public FrmCreateBiddingTempType(bool isCreate, string typeName)
        {
            this.Text = isCreate ? "新建分类" : "重命名";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new System.Drawing.Size(360, 130);
            var lblName = new Label { Text = "名称：", AutoSize = true, Location = new System.Drawing.Point(20, 45) };
            txtTypeName = new TextBox { Text = typeName, Location = new System.Drawing.Point(80, 42), Width = 250 };
            var btnSure = new Button { Text = "确定", Location = new System.Drawing.Point(170, 90), Width = 75 };
            var btnCancel = new Button { Text = "取消", Location = new System.Drawing.Point(255, 90), Width = 75, DialogResult = DialogResult.Cancel };
            btnSure.Click += btnSure_Click;
            this.Controls.AddRange(new Control[] { lblName, txtTypeName, btnSure, btnCancel });
            this.AcceptButton = btnSure;
            this.CancelButton = btnCancel;
        }

        /// <summary>
        /// 输入的名称
        /// </summary>
        public string TypeName
        {
            get { return txtTypeName.Text.Trim(); }
        }

        private void btnSure_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(TypeName))
            {
                FrmMessage.Show("名称不能为空！");
                return;
            }
            if (TypeName.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || TypeName.Contains("\\"))
            {
                FrmMessage.Show("名称不能包含特殊字符！");
                return;
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
