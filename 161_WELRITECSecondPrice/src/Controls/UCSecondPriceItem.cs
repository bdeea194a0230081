using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Comm.Library.FileTransferV3;
using Comm.Library.Log;
using WELRITEC.FrmMessageBox;
using WELRITEC.ProjectManagerCommonInfo.Controller;
using WELRITEC.SecondPriceModels;

namespace WELRITEC.SecondPrice.Controls
{
    /// <summary>
    /// 一轮报价（第N轮报价）的一行：标题、截止时间与报价状态；“报价”下载本轮的报价文件（bidPriceFileDownloadUrl）
    /// 到项目目录的 SecondPrice\&lt;stageId&gt;\&lt;offerTimes&gt;，解压后打开报价导航（FrmNavigation：报价、签章）
    /// </summary>
    public class UCSecondPriceItem : UserControl
    {
        private readonly SecondPriceInfoForBidder secondPriceInfo;
        private readonly Label lblTitle = new Label();
        private readonly Label lblEndTime = new Label();
        private readonly Label lblStatus = new Label();
        private readonly Label lblOffer = new Label();
        private IDownloadFile downloadFile;

        /// <summary>
        /// 报价窗口关闭后通知列表刷新
        /// </summary>
        public EventHandler refreshEvent;

        public UCSecondPriceItem(SecondPriceInfoForBidder secondPriceInfo)
        {
            this.secondPriceInfo = secondPriceInfo;
            this.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.Size = new Size(700, 40);
            this.BackColor = Color.White;
            lblTitle.SetBounds(10, 10, 330, 20);
            lblEndTime.SetBounds(350, 10, 180, 20);
            lblStatus.SetBounds(540, 10, 70, 20);
            lblOffer.SetBounds(620, 10, 60, 20);
            lblOffer.Text = "报价";
            lblOffer.Name = "lblOffer";
            lblOffer.ForeColor = Color.FromArgb(37, 135, 234);
            lblOffer.Cursor = Cursors.Hand;
            lblOffer.Click += (s, e) => Offer();
            this.Controls.AddRange(new Control[] { lblTitle, lblEndTime, lblStatus, lblOffer });
        }

        /// <summary>
        /// 显示本轮的标题、截止时间和状态
        /// </summary>
        public void InitData()
        {
            lblTitle.Text = secondPriceInfo.OfferTitle + (string.IsNullOrEmpty(secondPriceInfo.PackName) ? "" : "  " + secondPriceInfo.PackName);
            lblEndTime.Text = string.IsNullOrEmpty(secondPriceInfo.OfferEndDateTime) ? "" : "截止：" + secondPriceInfo.OfferEndDateTime;
            lblStatus.Text = string.IsNullOrEmpty(secondPriceInfo.OfferDateTime) ? "未报价" : "已报价";
        }

        /// <summary>
        /// 本轮的报价目录
        /// </summary>
        public string BiddingDic
        {
            get
            {
                return Path.Combine(TenderInfoController.Instance.GetLocalProjectPath() + SecondPriceController.GetInstance.TenderProject.TenderIdOrNo,
                    "SecondPrice", secondPriceInfo.StageId ?? "", secondPriceInfo.OfferTimes.ToString());
            }
        }

        private void Offer()
        {
            string dic = BiddingDic;
            if (File.Exists(Path.Combine(dic, "EBP", SecondPriceHelper.BidPriceTableIndexXmlName)))
            {
                ShowNavigation();
                return;
            }
            if (string.IsNullOrEmpty(secondPriceInfo.BidPriceFileDownloadUrl))
            {
                FrmMessage.ShowModal("未找到【" + secondPriceInfo.OfferTitle + "】的报价文件，请联系客服人员！");
                return;
            }
            string downloadPath = Path.Combine(dic, "Download");
            Directory.CreateDirectory(downloadPath);
            lblOffer.Enabled = false;
            downloadFile = DownloadFileController.Instance.GetDownloadFileInf(secondPriceInfo.BidPriceFileDownloadUrl, downloadPath, Membership.Membership.GetIMemberShip().LoginAccount.AccessToken);
            downloadFile.FileTranOver += DownloadFile_FileTranOver;
            downloadFile.FileTransferException += DownloadFile_FileTransferException;
            downloadFile.DownFile();
        }

        private void DownloadFile_FileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            this.BeginInvoke(new MethodInvoker(() =>
            {
                lblOffer.Enabled = true;
                if (!FrmPreBidPriceFile.UnpackFiles(fileName, BiddingDic))
                {
                    FrmMessage.ShowModal("下载解压失败");
                    return;
                }
                ShowNavigation();
            }));
        }

        private void DownloadFile_FileTransferException(object sender, Exception exception, ref bool abort)
        {
            downloadFile.Stop();
            this.BeginInvoke(new MethodInvoker(() =>
            {
                LogHelper.WriteLog("多轮报价文件下载失败", exception);
                lblOffer.Enabled = true;
                FrmMessage.ShowModal("多轮报价文件下载失败：" + exception.Message);
            }));
        }

        private void ShowNavigation()
        {
            using (FrmNavigation frm = new FrmNavigation(BiddingDic, secondPriceInfo, false))
            {
                frm.ShowDialog(this.FindForm());
            }
            refreshEvent?.Invoke(this, EventArgs.Empty);
        }
    }
}
