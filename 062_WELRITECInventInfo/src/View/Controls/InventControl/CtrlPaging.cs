/*
 * Shows a page indicator with previous/next links and tracks a 1-based current page. Init must run
 * first with the page count. Each later click moves the page, keeps it within 1..pageCount,
 * switches which link is enabled and passes the new page to the Prev or Next callback.
 */
using System;
using System.Windows.Forms;

namespace WELRITEC.InventInfo.View.Controls.InventControl
{
    public partial class CtrlPaging : UserControl
    {
        public Action<int> Prev;
        public Action<int> Next;
        /// <summary>
        /// Both stay 0 until Init succeeds.
        /// </summary>
        private int pageCount = 0;
        private int currentPage = 0;
        public bool hasInit = false;

        public CtrlPaging()
        {
            InitializeComponent();
        }

        public void Init(int pageCount)
        {
            // Init only works once: later calls are ignored, as are page counts of zero or less,
            // which leave the labels as designed.
            if (hasInit || pageCount <= 0)
            {
                return;
            }

            this.pageCount = pageCount;

            currentPage = 1;
            lblPageInfo.Text = string.Format("第{0}/{1}页", currentPage, pageCount);

            if (pageCount == 1)
            {
                lblPrev.Visible = false;
                lblNext.Visible = false;
            }
            else
            {
                lblPrev.Enabled = false;
                lblNext.Enabled = true;

                lblPrev.Visible = true;
                lblNext.Visible = true;

                // Places the links left to right with 12px gaps and fits the control's width to
                // them; for example, page info at X=3 with width 60 puts prev at X=75.
                lblPrev.Location = new System.Drawing.Point(lblPageInfo.Location.X + lblPageInfo.Width + 12, lblPrev.Location.Y);
                lblNext.Location = new System.Drawing.Point(lblPrev.Location.X + lblPrev.Width + 12, lblNext.Location.Y);

                this.Width = lblNext.Location.X + lblNext.Width + 12;
            }

            hasInit = true;
        }

        private void lblPrev_Click(object sender, EventArgs e)
        {
            // Nothing changes unless a callback is attached. From page 2, a click gives page 1 and
            // disables the prev link.
            if (Prev != null)
            {
                currentPage--;
                if (currentPage <= 1)
                {
                    currentPage = 1;

                    lblPrev.Enabled = false;
                }
                lblNext.Enabled = true;

                lblPageInfo.Text = string.Format("第{0}/{1}页", currentPage, pageCount);

                Prev(currentPage);
            }
        }

        private void lblNext_Click(object sender, EventArgs e)
        {
            if (Next != null)
            {
                currentPage++;
                lblPrev.Enabled = true;

                // The page stops at the last one; for example, on page 4 of 5, one click gives 5
                // and disables next.
                if (currentPage >= pageCount)
                {
                    currentPage = pageCount;

                    lblNext.Enabled = false;
                }
                lblPrev.Enabled = true;

                lblPageInfo.Text = string.Format("第{0}/{1}页", currentPage, pageCount);

                Next(currentPage);
            }
        }
    }
}
