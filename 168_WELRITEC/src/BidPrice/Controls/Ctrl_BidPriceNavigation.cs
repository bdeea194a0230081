/*
 * Shows one bid-price table item as a clickable navigation entry with an icon, a title label and a
 * light gray border. The constructor fits the item's name into the label, and clicks on the panel
 * or label are passed on through navigationSelectedChanged with this control as sender, so a
 * handler can read BidPriceItem.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.PriceModels;

namespace WELRITEC.BidPrice.Controls
{
    public partial class Ctrl_BidPriceNavigation : UserControl
    {
        public EventHandler navigationSelectedChanged;

        public BidPriceTableItemInfo BidPriceItem { get; private set; }

        public Ctrl_BidPriceNavigation(BidPriceTableItemInfo item)
        {
            InitializeComponent();
            BidPriceItem = item;
            lbl_TitleName.Text = item.Name;
            Graphics graphics = this.CreateGraphics();
            string fullText = lbl_TitleName.Text;
            string shownText = fullText;
            SizeF textSize = graphics.MeasureString(fullText, lbl_TitleName.Font, lbl_TitleName.Width);
            // Text wrapped to the label width that is as tall as the 34-pixel label or taller
            // loses one trailing character per pass and gets "..." appended; the height test
            // measures the text without the ellipsis.
            while (textSize.Height >= lbl_TitleName.Height)
            {
                shownText = fullText.Substring(0, shownText.Length - 1);
                textSize = graphics.MeasureString(shownText, lbl_TitleName.Font, lbl_TitleName.Width);
                lbl_TitleName.Text = shownText + "...";
            }
            graphics.Dispose();
        }

        private void Ctrl_Click(object sender, EventArgs e)
        {
            if (navigationSelectedChanged != null)
            {
                navigationSelectedChanged(this, e);
            }
        }

        /// <summary>
        /// The left edge is solid and the bottom edge dashed, both 1 pixel wide; the top and right
        /// edges have width 0 and are not drawn.
        /// </summary>
        private void Ctrl_BidPriceNavigation_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, (sender as Control).ClientRectangle,
                Color.FromArgb(211, 211, 211), 1, ButtonBorderStyle.Solid,
                Color.FromArgb(211, 211, 211), 0, ButtonBorderStyle.Solid,
                Color.FromArgb(211, 211, 211), 0, ButtonBorderStyle.Solid,
                Color.FromArgb(211, 211, 211), 1, ButtonBorderStyle.Dashed);
        }
    }
}
