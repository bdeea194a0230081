using System;
using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.CountryPublicBiddingInfo.Views.QrCode
{
    /// <summary>
    /// 扫码签章的说明页（嵌在发布框架的第三层）：一段说明文字，下方是本页可去的各处。
    /// </summary>
    public class FrmQrCodeInfoPage : Form
    {
        protected readonly Label lblTitle = new Label();
        protected readonly Label lblContent = new Label();
        protected readonly FlowLayoutPanel pnlButtons = new FlowLayoutPanel();

        protected FrmQrCodeInfoPage(string title, string content)
        {
            this.SuspendLayout();
            this.lblTitle.Font = new Font("微软雅黑", 18F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new Point(40, 30);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Text = title;
            this.lblContent.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblContent.Location = new Point(40, 80);
            this.lblContent.Name = "lblContent";
            this.lblContent.Size = new Size(900, 260);
            this.lblContent.Text = content;
            this.pnlButtons.Location = new Point(40, 360);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new Size(900, 40);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblContent);
            this.Controls.Add(this.pnlButtons);
            this.BackColor = Color.White;
            this.ClientSize = new Size(1000, 440);
            this.FormBorderStyle = FormBorderStyle.None;
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 加一个按钮，点击时引发给定的事件
        /// </summary>
        protected Button AddButton(string name, string text, Action raise)
        {
            Button button = new Button { Name = name, Text = text, Size = new Size(140, 32) };
            button.Click += (s, e) => raise();
            this.pnlButtons.Controls.Add(button);
            return button;
        }
    }

    /// <summary>
    /// 服务介绍：扫码签章服务是什么、怎样开通；可开通签章、下载App、去发布公告或看操作指南。
    /// </summary>
    public class FrmServiceIntroduction : FrmQrCodeInfoPage
    {
        public event EventHandler OpenSignature;
        public event EventHandler DownLoadApp;
        public event EventHandler Publish;
        public event EventHandler OperationGuide;

        public FrmServiceIntroduction()
            : base("扫码签章服务介绍",
                "扫码签章服务让单位在公告公示的PDF上加盖电子签章：签署人用手机App扫描二维码并确认，签章即加到文件上。\r\n\r\n" +
                "1. 单位管理员开通服务并填写签署人的身份信息；\r\n2. 签署人下载并登录App，完成实名认证；\r\n" +
                "3. 发布公告时选择扫码签章，按提示扫码签署；每次签章扣减一次可用签章次数。")
        {
            this.Name = "FrmServiceIntroduction";
            AddButton("btnOpenSignature", "立即开通", () => Raise(OpenSignature));
            AddButton("btnDownLoadApp", "下载App", () => Raise(DownLoadApp));
            AddButton("btnPublish", "去发布公告", () => Raise(Publish));
            AddButton("btnOperationGuide", "操作指南", () => Raise(OperationGuide));
        }

        private void Raise(EventHandler handler)
        {
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }

    /// <summary>
    /// 操作指南：扫码签章从开通到签署的步骤。
    /// </summary>
    public class FrmOperationGuide : FrmQrCodeInfoPage
    {
        public FrmOperationGuide()
            : base("扫码签章操作指南",
                "一、开通：在“扫码签章”页点击“开通”，同意开通协议，填写并确认签署人的身份信息。\r\n" +
                "二、准备：签署人下载App，用本人手机号登录并完成实名认证。\r\n" +
                "三、签章：在公告的PDF预览页选择“扫码签章”，选择印章后用App扫描弹出的二维码并确认签署。\r\n" +
                "四、次数：签章次数用完后，可在PDF预览页点击“充值”购买签章次数。")
        {
            this.Name = "FrmOperationGuide";
        }
    }
}
