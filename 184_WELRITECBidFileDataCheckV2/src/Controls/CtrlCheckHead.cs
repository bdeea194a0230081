using System;
using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.BidFileDataCheckV2.Controls
{
    /// <summary>
    /// 检查项标题栏：检查项名称、检查结果和“收起/展开”明细
    /// </summary>
    public class CtrlCheckHead : UserControl
    {
        public delegate void ShowOrHideDetails(bool isShow);

        /// <summary>
        /// 点击“收起/展开”时通知检查项显示或隐藏明细
        /// </summary>
        public event ShowOrHideDetails EventShowOrHideDetails;

        private readonly Label lblItemName = new Label();
        private readonly Label lblResult = new Label();
        private readonly LinkLabel lnkDetails = new LinkLabel();
        private bool isShowDetails = true;
        private bool isResultWarning;

        public CtrlCheckHead()
        {
            this.BackColor = Color.FromArgb(245, 247, 250);
            lblItemName.AutoSize = true;
            lblItemName.Location = new Point(10, 12);
            lblResult.AutoSize = true;
            lblResult.Location = new Point(260, 12);
            lnkDetails.AutoSize = true;
            lnkDetails.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lnkDetails.Text = "收起";
            lnkDetails.LinkClicked += LnkDetails_LinkClicked;
            this.Controls.Add(lblItemName);
            this.Controls.Add(lblResult);
            this.Controls.Add(lnkDetails);
            this.SizeChanged += (s, e) => lnkDetails.Location = new Point(Math.Max(0, this.Width - 60), 12);
        }

        public string CheckItemName
        {
            get { return lblItemName.Text; }
            set { lblItemName.Text = value; }
        }

        public string CheckResult
        {
            get { return lblResult.Text; }
            set { lblResult.Text = value; }
        }

        public Color CheckResultForceColor
        {
            get { return lblResult.ForeColor; }
            set { lblResult.ForeColor = value; }
        }

        /// <summary>
        /// 检查结果是否为警告（警告时结果以红色显示）
        /// </summary>
        public bool IsResultWarning
        {
            get { return isResultWarning; }
            set
            {
                isResultWarning = value;
                if (value) lblResult.ForeColor = Color.Red;
            }
        }

        private void LnkDetails_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            isShowDetails = !isShowDetails;
            lnkDetails.Text = isShowDetails ? "收起" : "展开";
            EventShowOrHideDetails?.Invoke(isShowDetails);
        }
    }
}
