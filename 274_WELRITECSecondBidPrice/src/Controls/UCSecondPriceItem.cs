using System.Drawing;
using System.Windows.Forms;
using WELRITEC.BaseModel;
using WELRITEC.SecondBidPriceService.Model;

namespace WELRITEC.SecondBidPrice.Controls
{
    /// <summary>
    /// 多轮报价列表的一行：标题、标段、截止时间与报价状态；“报价”打开报价窗口，附件模板可下载
    /// </summary>
    public class UCSecondPriceItem : UserControl
    {
        public delegate void EditPriceEvent(SecondBidPriceItem secondBidPriceItem);

        public event EditPriceEvent EventEditPrice;

        public delegate void DownLoadSecondBidPriceTempAttEvent(AttachmentFile attFile);

        public event DownLoadSecondBidPriceTempAttEvent EventDownLoadTemp;

        private SecondBidPriceItem secondBidPriceItem;
        private readonly Label labTitle = new Label();
        private readonly Label labEndTime = new Label();
        private readonly Label labState = new Label();
        private readonly Label labEdit = new Label();
        private readonly FlowLayoutPanel panelAtt = new FlowLayoutPanel();

        public UCSecondPriceItem()
        {
            this.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.Size = new Size(700, 64);
            this.BackColor = Color.White;
            labTitle.SetBounds(10, 8, 330, 20);
            labEndTime.SetBounds(350, 8, 180, 20);
            labState.SetBounds(540, 8, 70, 20);
            labEdit.SetBounds(620, 8, 60, 20);
            panelAtt.SetBounds(10, 34, 670, 24);
            labEdit.Text = "报价";
            labEdit.ForeColor = Color.FromArgb(37, 135, 234);
            labEdit.Cursor = Cursors.Hand;
            labEdit.Click += (s, e) => EventEditPrice?.Invoke(secondBidPriceItem);
            this.Controls.AddRange(new Control[] { labTitle, labEndTime, labState, labEdit, panelAtt });
        }

        /// <summary>
        /// 显示一轮报价
        /// </summary>
        public void InitData(SecondBidPriceItem item)
        {
            secondBidPriceItem = item;
            labTitle.Text = item.OfferTitle + (string.IsNullOrEmpty(item.PackName) ? "" : "  " + item.PackName);
            labEndTime.Text = string.IsNullOrEmpty(item.OfferEndDateTime) ? "" : "截止：" + item.OfferEndDateTime;
            //状态  00：未报价 01：已报价
            labState.Text = item.OfferState == "01" ? "已报价" : "未报价";
            panelAtt.Controls.Clear();
            if (item.SecondBidPriceAttFiles != null)
            {
                foreach (AttachmentFile attFile in item.SecondBidPriceAttFiles)
                {
                    Label labAtt = new Label { AutoSize = true, Text = attFile.FileName, ForeColor = Color.FromArgb(37, 135, 234), Cursor = Cursors.Hand };
                    labAtt.Click += (s, e) => EventDownLoadTemp?.Invoke(attFile);
                    panelAtt.Controls.Add(labAtt);
                }
            }
        }
    }
}
