using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using WELRITEC.BidWinNotice.Controller;

namespace WELRITEC.BidWinNotice.View.Controls
{
    /// <summary>
    /// 中标服务费的一行：标段名称、支付状态、服务费、应缴金额与收款账号；平台给出中标价发票时可下载。
    /// </summary>
    public class BidWinningServiceFeeCtrl : UserControl
    {
        private readonly Label lblInfo = new Label();
        private readonly LinkLabel lnkInvoice = new LinkLabel();
        private readonly string downloadUrl;
        private readonly string ext;
        private readonly string packName;

        public BidWinningServiceFeeCtrl(string packName, string balanceStatus, string needAmount, string accountNo, string amount, string downloadUrl, string ext)
        {
            this.packName = packName;
            this.downloadUrl = downloadUrl;
            this.ext = ext;
            Font = new Font("微软雅黑", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            BackColor = Color.White;
            lblInfo.AutoSize = false;
            lblInfo.Dock = DockStyle.Fill;
            lblInfo.Text = "标段名称：" + packName + "\r\n支付状态：" + (balanceStatus == "01" ? "已支付" : balanceStatus == "00" ? "未支付" : balanceStatus) + "\r\n中标服务费：" + amount
                + (string.IsNullOrEmpty(needAmount) ? "" : "\r\n应缴金额：" + needAmount) + "\r\n收款账号：" + accountNo;
            lnkInvoice.Text = "下载中标价发票";
            lnkInvoice.Dock = DockStyle.Bottom;
            lnkInvoice.Visible = !string.IsNullOrEmpty(downloadUrl);
            lnkInvoice.LinkClicked += LnkInvoice_LinkClicked;
            Controls.Add(lblInfo);
            Controls.Add(lnkInvoice);
            Height = lnkInvoice.Visible ? 120 : 100;
        }

        private void LnkInvoice_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.FileName = packName + "." + ext;
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                if (File.Exists(dialog.FileName))
                    File.Delete(dialog.FileName);
                new FileController().DownloadFile(dialog.FileName, downloadUrl);
            }
        }
    }
}
