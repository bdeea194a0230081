/*
 * Shows one clickable tab title for a range of packs, such as "11-20包", and switches it between
 * selected and unselected looks. The owner sets the text through Init, InitOne or InitLast and
 * marks the current tab with SetStyle. Clicks reach the owner through SelectPacksPage. The label
 * re-centres itself whenever its auto size changes with new text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.FormBase.ChoosePackPay
{
    public partial class CtrlPackGroupTitle : UserControl
    {
        /// <summary>
        /// 包名称
        /// </summary>
        public string Title
        {
            get { return lblPackNo.Text; }
            set { lblPackNo.Text = value; }
        }

        /// <summary>
        /// Raised when the label is clicked; the argument is this control's Name, not the Title
        /// text.
        /// </summary>
        public event SelectPacksPageHandle SelectPacksPage;

        private Font _styleFont;

        /// <summary>
        /// Builds a font of the given style and gives it to the label first, then disposes the font
        /// this method created on its previous call. The designer's original font is never held in
        /// _styleFont, so it is never disposed here.
        /// </summary>
        private void SetLabelFont(FontStyle style)
        {
            Font oldFont = _styleFont;
            _styleFont = new Font("微软雅黑", 12f, style, GraphicsUnit.Pixel);
            lblPackNo.Font = _styleFont;
            oldFont?.Dispose();
        }

        public CtrlPackGroupTitle()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初始化十个之间数量包
        /// </summary>
        /// <param name="selectNo"></param>
        internal void Init(int selectNo)
        {
            if (selectNo == 0)
            {
                lblPackNo.Text = 1.ToString() + "-" + ((selectNo + 1) * 10).ToString() + "包";
            }
            else
            {
                // selectNo.ToString() + 1 joins strings, not numbers: selectNo 2 gives "2" + "1" =
                // "21", and with "-30包" the title is "21-30包".
                lblPackNo.Text = selectNo.ToString() + 1 + "-" + ((selectNo + 1) * 10).ToString() + "包";
            }
            Title = lblPackNo.Text;
        }

        /// <summary>
        ///确认包数
        /// </summary>
        internal void InitOne()
        {
            lblPackNo.Text = "1包";
            Title = lblPackNo.Text;
        }

        /// <summary>
        /// Titles the last, possibly partial, group: selectNo 2 with lastNo 5 gives "21-25包", and
        /// lastNo 1 gives the single pack "21包". With selectNo 0 the title is "1-" followed by
        /// lastNo.
        /// </summary>
        internal void InitLast(int selectNo, int lastNo)
        {
            if (selectNo == 0)
                lblPackNo.Text = 1.ToString() + "-" + lastNo.ToString() + "包";
            else if (lastNo == 1)
                lblPackNo.Text = (selectNo * 10 + lastNo).ToString() + "包";
            else
                lblPackNo.Text = selectNo.ToString() + 1 + "-" + (selectNo * 10 + lastNo).ToString() + "包";
            Title = lblPackNo.Text;
        }

        internal void SetStyle(bool isSelect)
        {
            if (isSelect)
            {
                //选中
                lblPackNo.ForeColor = Color.FromArgb(18, 67, 133);
                this.pnlOLine.Visible = true;
                SetLabelFont(FontStyle.Bold);
            }
            else
            {
                //无选中
                lblPackNo.ForeColor = Color.Black;
                this.pnlOLine.Visible = false;
                SetLabelFont(FontStyle.Regular);
            }
        }

        private void lblObjection_Click(object sender, EventArgs e)
        {
            this.SelectPacksPage?.Invoke(this.Name);
        }

        /// <summary>
        /// 页面尺寸改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblPackNo_SizeChanged(object sender, EventArgs e)
        {
            // Centres the auto-sized label across pnlO; a panel 70 wide with a label 46 wide gives
            // X = 12.
            lblPackNo.Location = new Point((this.pnlO.Width - lblPackNo.Width) / 2, lblPackNo.Location.Y);
        }

        /// <summary>
        /// 显示文字改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblPackNo_TextChanged(object sender, EventArgs e)
        {
            // Title reads this same label, so this writes back the value just set.
            lblPackNo.Text = Title;
        }

        public delegate void SelectPacksPageHandle(string pageNo);
    }
}
