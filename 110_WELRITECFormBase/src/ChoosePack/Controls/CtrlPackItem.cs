namespace WELRITEC.FormBase.ChoosePackPay
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using WELRITEC.ProjectService.Model;

    /// <summary>
    /// 标段选择行（CtrlChoosePackInfo 的一行）：勾选框与“[标段编号] 标段名称”，Tag 为该标段；
    /// 已在选择列表中的标段显示为选中。
    /// </summary>
    public class CtrlPackItem : UserControl
    {
        public EventHandler checkedChanged;
        private CheckBox cbSelect;
        private Label lblName;

        public CtrlPackItem()
        {
            this.cbSelect = new CheckBox();
            this.lblName = new Label();
            this.SuspendLayout();
            this.cbSelect.AutoSize = true;
            this.cbSelect.Location = new Point(8, 9);
            this.cbSelect.Name = "cbSelect";
            this.cbSelect.Size = new Size(15, 14);
            this.cbSelect.Click += new EventHandler(this.cbSelect_Click);
            this.lblName.AutoEllipsis = true;
            this.lblName.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblName.ForeColor = Color.FromArgb(51, 51, 51);
            this.lblName.Location = new Point(28, 7);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(290, 18);
            this.lblName.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
            this.lblName.Click += new EventHandler(this.lblName_Click);
            this.BackColor = SystemColors.Window;
            this.Controls.Add(this.cbSelect);
            this.Controls.Add(this.lblName);
            this.Name = "CtrlPackItem";
            this.Size = new Size(328, 31);
            this.ResumeLayout(false);
        }

        public void Init(PackInfo packInfo, List<PackInfo> choosePackInfos)
        {
            this.lblName.Text = "[" + packInfo.PackNo + "] " + packInfo.PackName;
            if (choosePackInfos != null && choosePackInfos.Contains(packInfo))
            {
                this.cbSelect.Checked = true;
            }
            this.Tag = packInfo;
        }

        public void CheckedItem(bool isCheck)
        {
            this.cbSelect.Checked = isCheck;
        }

        public bool CheckdState()
        {
            return this.cbSelect.Checked;
        }

        public bool CheckdEnabled()
        {
            return this.cbSelect.Enabled;
        }

        public bool CheckdVisible()
        {
            return this.cbSelect.Visible;
        }

        private void lblName_Click(object sender, EventArgs e)
        {
            if (this.cbSelect.Enabled)
            {
                this.cbSelect.Checked = !this.cbSelect.Checked;
                this.cbSelect_Click(sender, e);
            }
        }

        /// <summary>
        /// 用户点击时通知选择面板（代码设置勾选不通知）
        /// </summary>
        private void cbSelect_Click(object sender, EventArgs e)
        {
            if (this.checkedChanged != null)
            {
                this.checkedChanged(this, new EventArgs());
            }
        }
    }
}
