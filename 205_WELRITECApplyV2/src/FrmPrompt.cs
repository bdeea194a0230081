using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.ApplyService.Model;

namespace WELRITEC.ApplyV2
{
    /// <summary>
    /// 提示：已作为联合体成员报名（不分包时整个项目，分包时列出已报名的包）
    /// </summary>
    public class FrmPrompt : Form
    {
        public FrmPrompt(bool hasPack, List<ApplyInfo> comboApplyList)
        {
            Text = "提示";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(400, 160);

            string message;
            if (!hasPack)
            {
                message = "您已作为联合体成员报名本项目，无需再次报名。";
            }
            else if (comboApplyList == null)
            {
                message = "您已作为联合体成员报名全部包，无需再次报名。";
            }
            else
            {
                List<string> packs = new List<string>();
                foreach (ApplyInfo applyInfo in comboApplyList)
                {
                    if (applyInfo.PackInfoList == null) continue;
                    foreach (var pack in applyInfo.PackInfoList)
                    {
                        packs.Add("[" + pack.PackCode + "]" + pack.PackName);
                    }
                }
                message = "您已作为联合体成员报名以下包：" + string.Join("，", packs) + "，这些包无需再次报名。";
            }

            Label lblMessage = new Label() { Name = "lblMessage", Text = message, Location = new Point(15, 15), Size = new Size(370, 90) };
            Button btnOK = new Button() { Name = "btnOK", Text = "确定", Location = new Point(305, 120), DialogResult = DialogResult.OK };
            Controls.Add(lblMessage);
            Controls.Add(btnOK);
            AcceptButton = btnOK;
        }
    }
}
