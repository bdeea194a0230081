using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ObjectListNavi
{
    /// <summary>
    /// A top-level row of ObjectListNaviCtrl: the module's picture, its name, the new-data marker and the
    /// toggle of its sub rows. The labels and pictures sit in pnlBackGround inside pnlItem, so that the
    /// list finds the row from a clicked child through Parent.Parent (or Parent.Parent.Parent).
    /// </summary>
    public class ObjectListNavItem : UserControl
    {
        public PictureBox picToggle;
        public PictureBox picFuction;
        public Label lblShowText;
        public Panel pnlBackGround;
        public Label label1;
        public Label lblNum;
        private Panel pnlItem;
        private ToolTip toolTip;

        private readonly Bitmap selectImage;
        private readonly Bitmap unSelectImage;
        private readonly Color selectBackColor;
        private readonly Color unSelectBackColor;
        private readonly Color selectForeColor;
        private Color unSelectForeColor;
        private bool isOpen;

        public object CurrentModel { get; set; }

        public List<ObjectListNaviSubItem> SubContrlItemList { get; set; }

        /// <summary>
        /// The sub row selected under this row, null when none is.
        /// </summary>
        public ObjectListNaviSubItem _currentObjectListNaviSubItem;

        /// <summary>
        /// False once SetItemColor blocks the row: the list ignores its clicks.
        /// </summary>
        public bool CanClick { get; set; } = true;

        /// <summary>
        /// isHasNewData "True" or "1" shows the red marker beside the name.
        /// </summary>
        public ObjectListNavItem(string name, Bitmap selectImage, Bitmap unSelectImage, Color selectBackColor, Color unSelectBackColor,
            Color selectForeColor, Color unSelectForeColor, string isHasNewData)
        {
            this.selectImage = selectImage;
            this.unSelectImage = unSelectImage;
            this.selectBackColor = selectBackColor;
            this.unSelectBackColor = unSelectBackColor;
            this.selectForeColor = selectForeColor;
            this.unSelectForeColor = unSelectForeColor;

            toolTip = new ToolTip();
            picFuction = new PictureBox { Location = new Point(12, 10), Size = new Size(20, 20), SizeMode = PictureBoxSizeMode.Zoom, Cursor = Cursors.Hand };
            lblShowText = new Label
            {
                Text = name, Location = new Point(37, 0), Size = new Size(109, 41), TextAlign = ContentAlignment.MiddleLeft, Cursor = Cursors.Hand,
                BackColor = Color.Transparent, Font = new Font("微软雅黑", 12F, FontStyle.Bold, GraphicsUnit.Pixel),
                Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right
            };
            label1 = new Label { Location = new Point(146, 8), Size = new Size(8, 8), BackColor = Color.Red, Cursor = Cursors.Hand, Anchor = AnchorStyles.Top | AnchorStyles.Right };
            lblNum = new Label { Location = new Point(122, 12), Size = new Size(24, 17), TextAlign = ContentAlignment.MiddleRight, BackColor = Color.Transparent, ForeColor = Color.Red, Cursor = Cursors.Hand, Anchor = AnchorStyles.Top | AnchorStyles.Right };
            picToggle = new PictureBox
            {
                Location = new Point(156, 13), Size = new Size(16, 16), SizeMode = PictureBoxSizeMode.CenterImage, Cursor = Cursors.Hand, Visible = false,
                Image = Properties.Resources.up, Anchor = AnchorStyles.Top | AnchorStyles.Right
            };
            pnlBackGround = new Panel { Dock = DockStyle.Fill, Cursor = Cursors.Hand };
            pnlBackGround.Controls.AddRange(new Control[] { picFuction, lblNum, label1, picToggle, lblShowText });
            pnlItem = new Panel { Dock = DockStyle.Fill };
            pnlItem.Controls.Add(pnlBackGround);
            Controls.Add(pnlItem);

            Margin = new Padding(0, 0, 0, 20);
            Size = new Size(182, 41);
            Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            ShowNewData(isHasNewData, string.Empty);
            SetCloseUI();
        }

        public void SetOpenUI()
        {
            isOpen = true;
            pnlBackGround.BackColor = selectBackColor;
            lblShowText.ForeColor = selectForeColor;
            picFuction.Image = selectImage ?? unSelectImage;
        }

        public void SetCloseUI()
        {
            isOpen = false;
            pnlBackGround.BackColor = unSelectBackColor;
            lblShowText.ForeColor = unSelectForeColor;
            picFuction.Image = unSelectImage ?? selectImage;
        }

        /// <summary>
        /// The name's colour while the row is not selected.
        /// </summary>
        public void SetForeColor(Color foreColor)
        {
            unSelectForeColor = foreColor;
            if (!isOpen)
            {
                lblShowText.ForeColor = foreColor;
            }
        }

        public void SetTip(string tip)
        {
            foreach (Control c in pnlBackGround.Controls)
            {
                toolTip.SetToolTip(c, tip);
            }
        }

        /// <summary>
        /// isShowText "True" or "1" shows the marker with showText beside it; any other value hides both.
        /// </summary>
        public void ShowNewData(string isShowText, string showText)
        {
            bool show = isShowText == "1" || string.Equals(isShowText, bool.TrueString, System.StringComparison.OrdinalIgnoreCase);
            label1.Visible = show;
            lblNum.Text = show ? showText : string.Empty;
        }
    }
}
