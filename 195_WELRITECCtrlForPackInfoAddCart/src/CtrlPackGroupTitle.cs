/*
 * Shows one clickable page tab over a list of packs, labelled with a range such as "11-20包". The
 * owner sets the text with Init, InitOne or InitLast, highlights the tab with SetStyle, and learns
 * of clicks on the label through SelectPacksPage.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace WELRITEC.CtrlForPackInfoAddCart
{
    public partial class CtrlPackGroupTitle : UserControl
    {
        public delegate void SelectPacksPageHandle(string pageNo);
        public event SelectPacksPageHandle SelectPacksPage;
        public CtrlPackGroupTitle()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The start is built by appending the character "1" to selectNo, which gives
        /// selectNo*10+1. For example, selectNo 2 gives "21-30包", and selectNo 0 takes the first
        /// branch and gives "1-10包".
        /// </summary>
        internal void Init(int selectNo)
        {
            if (selectNo==0)
            {
                this.lblPackNo.Text =1.ToString()+ "-" + ((selectNo+1) * 10).ToString() + "包";
            }
            else
            {
                this.lblPackNo.Text = selectNo.ToString()+1.ToString() + "-" + ((selectNo+1) * 10).ToString() + "包";
            }
           
        }
        internal void InitOne()
        {
            this.lblPackNo.Text = "1包";
        }
        /// <summary>
        /// The start is built the same way as in Init, with lastNo as the end. For example,
        /// selectNo 3 and lastNo 37 give "31-37包".
        /// </summary>
        internal void InitLast(int selectNo,int lastNo)
        {
            if (selectNo == 0)
            {
              
                lblPackNo.Text = 1.ToString() + "-" + (lastNo).ToString() + "包";
            }
            else
            {
                lblPackNo.Text = selectNo.ToString() + 1.ToString() + "-" + (lastNo).ToString() + "包";
            }
        }
        /// <summary>
        /// The selected colour is the same as the underline panel's back colour.
        /// </summary>
        internal void SetStyle(bool isSelect)
        {
            if (isSelect)
            {
                this.lblPackNo.ForeColor = Color.FromArgb(18,67,133);
                this.pnlOLine.Visible = true;
                this.lblPackNo.Font = new Font("微软雅黑", 12F, FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            }
            else
            {
                this.lblPackNo.ForeColor = Color.Black;
                this.pnlOLine.Visible = false;
                lblPackNo.Font = new Font("微软雅黑", 12F, FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            }
        }
        /// <summary>
        /// Fires only when something is subscribed, and passes this.Name rather than the label
        /// text, so the owner must give each tab a Name it can map back to a page.
        /// </summary>
        private void lblObjection_Click(object sender, EventArgs e)
        {
            if (null != SelectPacksPage)
            {
               SelectPacksPage(this.Name);    
            }
           
        }
    }
}
