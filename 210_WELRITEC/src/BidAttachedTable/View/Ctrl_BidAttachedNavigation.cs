/*
 * A navigation entry that shows a bid file index item's name and an icon marking whether the item
 * has a file attached. The constructor fills the label, trims the text to fit, and sets the icon
 * from the item's FileName. Clicks on the panel or label raise navigationSelectedChanged with this
 * control as sender. Paint draws only a right and a bottom border.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.BaseModel;
using WELRITEC.BidAttachedTable.Properties;

namespace WELRITEC.BidAttachedTable.View
{
    public partial class Ctrl_BidAttachedNavigation : UserControl
    {
        public BidFileIndexItem BidFileIndexItem { get; private set; }
        private bool isFinished = false;

        /// <summary>
        /// The setter also swaps the icon, so assigning true or false is enough to restyle the
        /// entry.
        /// </summary>
        public bool IsFinished
        {
            get { return isFinished; }
            set
            {
                isFinished = value;
                pictureBox1.Image = value ? Resources.Navigation_Finished : Resources.Navigation;
            }
        }

        /// <summary>
        /// This is a public delegate field, not an event, so callers may assign it directly; it can
        /// be null, which Ctrl_Click checks.
        /// </summary>
        public EventHandler navigationSelectedChanged;
        public Ctrl_BidAttachedNavigation(BidFileIndexItem item)
        {
            InitializeComponent();
            BidFileIndexItem = item;

            lbl_TitleName.Text = BidFileIndexItem.Name;

            //根据文字计算长度 如果显示宽度无法显示完全，则截取部分内容 显示为 content.....
            var graphics = this.CreateGraphics();
            var originalText = lbl_TitleName.Text;
            var showText = originalText;
            var textSize = graphics.MeasureString(originalText, lbl_TitleName.Font, lbl_TitleName.Width);

            // The text is measured wrapped to the label width, and overflow is detected when its
            // height reaches the label height. Each pass drops one more character from the
            // original text and measures it with "..." appended. A name that fits is left
            // unchanged, and if no prefix fits, the loop ends at an empty prefix and the label
            // shows just "...".
            while (textSize.Height >= lbl_TitleName.Height && showText.Length > 0)
            {
                showText = originalText.Substring(0, showText.Length - 1);
                textSize = graphics.MeasureString(showText + "...", lbl_TitleName.Font, lbl_TitleName.Width);
                lbl_TitleName.Text = showText + "...";
            }
            graphics.Dispose();


            IsFinished = !string.IsNullOrEmpty(BidFileIndexItem.FileName);
        }

        private void Ctrl_Click(object sender, EventArgs e)
        {
            if (navigationSelectedChanged != null)
                navigationSelectedChanged(this, e);
        }

        private void Ctrl_BidAttachedNavigation_Paint(object sender, PaintEventArgs e)
        {
            // DrawBorder takes left, top, right, bottom: left and top have width 0, right is a
            // solid 1-pixel line and bottom a dashed one.
            ControlPaint.DrawBorder(e.Graphics, (sender as Control).ClientRectangle, Color.FromArgb(211, 211, 211), 0, ButtonBorderStyle.Solid, Color.FromArgb(211, 211, 211), 0, ButtonBorderStyle.Solid, Color.FromArgb(211, 211, 211), 1, ButtonBorderStyle.Solid, Color.FromArgb(211, 211, 211), 1, ButtonBorderStyle.Dashed);
        }
    }
}
