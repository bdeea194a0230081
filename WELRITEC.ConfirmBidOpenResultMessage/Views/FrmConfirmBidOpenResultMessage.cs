using System;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.ProjectDetailsPlugin;
using WELRITEC.ProjectManagerV2Models;
using WELRITEC.ProjectService.Model;

namespace WELRITEC.ConfirmBidOpenResultMessage.Views
{
    /// <summary>
    /// 开标结果有异议：093 的 FrmBidResultComfirmWithChat 装载本窗口，发来包件（SendMessage）与项目（Initialize）。
    /// 窗口内为 221 的开标异议（本包件的异议及回复、提出新的异议）；撤回异议时回复 "NoObjection"，由确认窗口提交无异议。
    /// </summary>
    public class FrmConfirmBidOpenResultMessage : Form, ILoadControl
    {
        private TenderProjectPacks _tenderProjectPacks;
        private PackInfo _packInfo;
        private readonly Panel pnlObjection = new Panel();

        public event ReceviceTransferModelMessage ReceviceTransferModelMessage;

        public string LoadControlName
        {
            get { return nameof(FrmConfirmBidOpenResultMessage); }
        }

        public FrmConfirmBidOpenResultMessage()
        {
            this.Text = "开标结果异议";
            this.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.StartPosition = FormStartPosition.CenterParent;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.BackColor = Color.White;
            this.ClientSize = new Size(760, 744);

            pnlObjection.Dock = DockStyle.Fill;
            Panel pnlBottom = new Panel { Dock = DockStyle.Bottom, Height = 44 };
            Button btnWithdraw = new Button { Text = "撤回异议" };
            btnWithdraw.SetBounds(645, 4, 100, 30);
            btnWithdraw.Click += (s, e) => Withdraw();
            pnlBottom.Controls.Add(btnWithdraw);
            this.Controls.Add(pnlObjection);
            this.Controls.Add(pnlBottom);
            this.Load += (s, e) => ShowObjection();
        }

        public void Initialize<T>(T t)
        {
            _tenderProjectPacks = t as TenderProjectPacks;
        }

        public void SendMessage(MessageTransferModel msgModel)
        {
            if (msgModel != null && msgModel.ObjectMessage is PackInfo)
                _packInfo = (PackInfo)msgModel.ObjectMessage;
        }

        /// <summary>
        /// 221 的开标异议窗口嵌在本窗口中；其"关闭"关闭本窗口
        /// </summary>
        private void ShowObjection()
        {
            bool hasPack = _tenderProjectPacks != null && _tenderProjectPacks.HasPack;
            Form frmObjection = new BidOpeningObjection.View.FrmMain(Membership.Membership.GetIMemberShip().LoginAccount, _packInfo, hasPack);
            this.Text = frmObjection.Text;
            frmObjection.TopLevel = false;
            frmObjection.FormBorderStyle = FormBorderStyle.None;
            frmObjection.Dock = DockStyle.Fill;
            ((Control)frmObjection.CancelButton).Click += (s, e) => this.Close();
            pnlObjection.Controls.Add(frmObjection);
            frmObjection.Show();
        }

        private void Withdraw()
        {
            this.Close();
            ReceviceTransferModelMessage?.Invoke(new MessageTransferModel
            {
                Sender = nameof(FrmConfirmBidOpenResultMessage),
                Receiver = "FrmBidResultComfirmWithChat",
                Message = "NoObjection"
            });
        }
    }
}
