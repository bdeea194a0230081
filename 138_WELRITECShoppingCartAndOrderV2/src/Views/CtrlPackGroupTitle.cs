/*
 * Shows one clickable group heading such as "1-10包", bolds it when selected and reports clicks.
 * Init, InitOne or InitLast set the text and copy it into Title, SetStyle switches the look, and a
 * click raises SelectPacksPage with this control's Name.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.ShoppingCartAndOrderV2.Views
{
    /// <summary>
    /// 购物车和订单查看标段包数列表分组头
    /// </summary>
    public partial class CtrlPackGroupTitle : UserControl
    {
        public CtrlPackGroupTitle()
        {
            InitializeComponent();
        }

        public string Title { get; set; }

        private Font _styleFont;

        /// <summary>
        /// 获取分组标题
        /// </summary>
        /// <param name="selectNo"></param>
        internal void Init(int selectNo)
        {
            //根据selectNo的值获取标题
            if (selectNo == 0)
            {
                // Group 0 always covers packs 1 through 10: (0+1)*10-(10-1) = 1 and (0+1)*10 = 10,
                // giving "1-10包".
                lblPackNo.Text = ((selectNo + 1) * 10 - (10 - 1)).ToString() + "-" + ((selectNo + 1) * 10).ToString() + "包";
            }
            else 
            {
                // Later groups prefix the digit "1" to selectNo as text, so selectNo 2 gives
                // "21-30包" and selectNo 12 gives "121-130包".
                lblPackNo.Text = selectNo.ToString() + "1-" + ((selectNo + 1) * 10).ToString() + "包";
            }
            Title = lblPackNo.Text;

        }

        /// <summary>
        /// 获取分组标题
        /// </summary>
        internal void InitOne()
        {
            lblPackNo.Text = "1包";
            Title = lblPackNo.Text;
        }
        
        /// <summary>
        /// 显示最后一组的标题信息
        /// </summary>
        internal void InitLast(int selectNo, int lastNo)
        {
            //根据selectNo及lastNo的值获取标题
            if (selectNo == 0)
            {
                // For the final, possibly short group lastNo counts its packs: selectNo 0 with
                // lastNo 4 gives "1-4包", and selectNo 2 with lastNo 4 gives "21-24包".
                lblPackNo.Text = "1" + "-" + lastNo.ToString() + "包";
            }
            else 
            {
                lblPackNo.Text = selectNo.ToString()+"1" + "-" + (selectNo * 10 + lastNo).ToString() + "包";
            }
            Title = lblPackNo.Text;
        }

        /// <summary>
        /// 设置当前选中数据组的样式
        /// </summary>
        /// <param name="isSelect"></param>
        internal void SetStyle(bool isSelect)
        {
            // The font from the last call is disposed only after the label holds its replacement;
            // on the first call it is null and the designer font is left alone.
            Font previousFont = _styleFont;
            if (isSelect)
            {
                lblPackNo.ForeColor = Color.FromArgb(18, 67, 133);
                pnlOLine.Visible = true;

                lblPackNo.Font = _styleFont = new System.Drawing.Font("微软雅黑", (float)12, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Pixel);
            }
            else
            {
                lblPackNo.ForeColor = Color.Black;
                pnlOLine.Visible = false;

                lblPackNo.Font = _styleFont = new System.Drawing.Font("微软雅黑", (float)12, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Pixel);
            }
            if (previousFont != null)
            {
                previousFont.Dispose();
            }
        }

        /// <summary>
        /// 选择某页
        /// </summary>
        public event SelectPacksPageHandle SelectPacksPage;
        public delegate void SelectPacksPageHandle(string pageNo);

        private void lblObjection_Click(object sender, EventArgs e)
        {
            if (this.SelectPacksPage != null)
            {
                this.SelectPacksPage(this.Name);
            }
        }

        private void lblPackNo_SizeChanged(object sender, EventArgs e)
        {
            // Recenters the auto-sized label whenever its text changes its width: a 46-pixel label
            // in the 70-pixel panel sits at x = (70-46)/2 = 12.
            lblPackNo.Location = new Point((pnlO.Width - lblPackNo.Width) / 2, lblPackNo.Location.Y);
        }

    }
}
