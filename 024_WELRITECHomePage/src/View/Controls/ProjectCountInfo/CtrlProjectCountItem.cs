using System.Drawing;
using System.Windows.Forms;
using WELRITEC.FormBase.Controller;

namespace WELRITEC.HomePage.View.Controls.ProjectCountInfo
{
    /// <summary>
    /// 首页顶部的项目统计项（今日开标、我的邀请）：名称和数量。Init 可在后台线程调用。
    /// </summary>
    public class CtrlProjectCountItem : UserControl
    {
        private Label lblCount;
        private Label lblName;

        public CtrlProjectCountItem()
        {
            this.lblCount = new Label();
            this.lblName = new Label();
            this.lblCount.Name = "lblCount";
            this.lblCount.Dock = DockStyle.Top;
            this.lblCount.Height = 30;
            this.lblCount.TextAlign = ContentAlignment.MiddleCenter;
            this.lblCount.Font = new Font("Microsoft YaHei", 24F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.lblCount.ForeColor = Color.FromArgb(255, 102, 0);
            this.lblName.Name = "lblName";
            this.lblName.Dock = DockStyle.Fill;
            this.lblName.TextAlign = ContentAlignment.TopCenter;
            this.lblName.Font = new Font("Microsoft YaHei", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblName.ForeColor = Color.FromArgb(51, 51, 51);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblCount);
            this.Size = new Size(120, 70);
        }

        /// <summary>
        /// 显示统计项
        /// </summary>
        /// <param name="name">名称</param>
        /// <param name="count">数量（取不到时为"-"）</param>
        /// <param name="hasCount">是否取到了数量（取不到时数量显示为灰色）</param>
        public void Init(string name, string count, bool hasCount)
        {
            FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
            {
                this.lblName.Text = name;
                this.lblCount.Text = count;
                this.lblCount.ForeColor = hasCount ? Color.FromArgb(255, 102, 0) : Color.FromArgb(153, 153, 153);
            }));
        }
    }
}
