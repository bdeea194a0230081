using System;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.ComplaintsObjection.Common;

namespace WELRITEC.ComplaintsObjection.Views
{
    /// <summary>
    /// 提出异议前的提示（配置 hasPutComplaintsTip 为 true 时，FrmComplanintsMain 先显示它）：
    /// 配置 ComplaintsTip 的提示文字，“确定”返回 OK 后才打开提出异议的窗口，“取消”返回 Cancel。
    /// </summary>
    public class FrmComplaintTip : Form
    {
        private Label lblTip;
        private Button btnOk;
        private Button btnCancel;

        public FrmComplaintTip()
        {
            InitializeComponent();
            string tip = Consts.Instance.GetComplaintsTip();
            if (!string.IsNullOrEmpty(tip))
            {
                lblTip.Text = tip;
            }
        }

        private void InitializeComponent()
        {
            this.lblTip = new Label();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.lblTip.Location = new Point(20, 20);
            this.lblTip.Size = new Size(440, 120);
            this.lblTip.Text = Consts.GetLangHelperInstance().GetValueByKey("tichuyiyitishi", "提出异议须如实填写异议人信息、异议事项及依据，并加盖电子签章后提交。");
            this.btnOk.Location = new Point(270, 150);
            this.btnOk.Size = new Size(90, 30);
            this.btnOk.Text = Consts.GetLangHelperInstance().GetValueByKey("queding", "确定");
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnCancel.Location = new Point(370, 150);
            this.btnCancel.Size = new Size(90, 30);
            this.btnCancel.Text = Consts.GetLangHelperInstance().GetValueByKey("quxiao", "取消");
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(480, 195);
            this.Controls.Add(this.lblTip);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmComplaintTip";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = Consts.GetLangHelperInstance().GetValueByKey("tishi", "提示");
            this.ResumeLayout(false);
        }
    }
}
