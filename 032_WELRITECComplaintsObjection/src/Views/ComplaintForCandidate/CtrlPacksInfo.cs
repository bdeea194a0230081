using System;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.FormBase.ChoosePack.Controls;
using WELRITEC.ProjectService.Model;

namespace WELRITEC.ComplaintsObjection.Views.ComplaintForCandidate
{
    /// <summary>
    /// 候选人异议表（CtrlSubmitComplaintForCandidate）中已选的一个标段：“[标段号] 标段名”与关闭；Tag 为其 PackInfo。
    /// 关闭时移出所在列表，以 DelClosePackInfoEvent 告知其高度（表随之收起），并从选择控件的已选标段中去掉。
    /// （109 的登记窗口有同名的另一版本，109 尚未构建。）
    /// </summary>
    public class CtrlPacksInfo : UserControl
    {
        private PackInfo _packInfo;
        private readonly Label lblPackName;
        private readonly Label lblClose;

        public delegate void DelClosePackInfo(int Height);

        public event DelClosePackInfo DelClosePackInfoEvent;

        public CtrlPacksInfo()
        {
            this.Name = "CtrlPacksInfo";
            this.BackColor = Color.FromArgb(0xed, 0xf2, 0xf6);
            this.ForeColor = Color.FromArgb(0x33, 0x33, 0x33);
            this.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.Size = new Size(190, 30);
            this.lblClose = new Label { Name = "lblClose", Text = "×", Size = new Size(15, 17), Location = new Point(172, 7), Anchor = AnchorStyles.Top | AnchorStyles.Right, Cursor = Cursors.Hand, TextAlign = ContentAlignment.MiddleCenter };
            this.lblPackName = new Label { Name = "lblPackName", AutoEllipsis = true, Location = new Point(3, 7), Size = new Size(163, 17), TextAlign = ContentAlignment.MiddleLeft };
            this.lblClose.Click += new EventHandler(lblClose_Click);
            this.Controls.Add(this.lblClose);
            this.Controls.Add(this.lblPackName);
        }

        public void Init(PackInfo packInfo)
        {
            _packInfo = packInfo;
            lblPackName.Text = "[" + packInfo.PackNo + "] " + packInfo.PackName;
            this.Tag = packInfo;
        }

        private void lblClose_Click(object sender, EventArgs e)
        {
            this.Visible = false;
            this.Parent.Controls.Remove(this);
            if (DelClosePackInfoEvent != null)
            {
                DelClosePackInfoEvent(this.Height);
            }
            CtrlChoosePackInfo.Instance.listPackInfo.Remove(_packInfo);
            this.BeginInvoke(new MethodInvoker(this.Dispose));
        }
    }
}
