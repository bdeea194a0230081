using System;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.BatchPacksBidOpeningV4.Common;
using WELRITEC.BatchPacksBidOpeningV4.Controllers;
using WELRITEC.BidOpeningServiceV3;
using WELRITEC.ProjectService.Model;

namespace WELRITEC.BatchPacksBidOpeningV4.View
{
    /// <summary>
    /// The sign-in dialog of a pack whose sign-in takes attachments: CtrlSign_PRIVITO in a window,
    /// as FrmSign holds CtrlSign. Declared by no part; written from CtrlSignBlockContainer and
    /// CtrlSignBlock, which open it.
    /// </summary>
    public class FrmSign_PRIVITO : Form
    {
        public event VoidDelegate SignSuccessEvent;

        public FrmSign_PRIVITO(string packCodes, string stageIds, PackInfo packInfo)
            : this(new CtrlSign_PRIVITO(packCodes, stageIds, packInfo))
        {
        }

        public FrmSign_PRIVITO(BidOpeningSignInfo bidOpeningSign)
            : this(new CtrlSign_PRIVITO(bidOpeningSign))
        {
        }

        private FrmSign_PRIVITO(CtrlSign_PRIVITO ctrlSign)
        {
            Text = Consts.GetLangHelperInstance().GetValueByKey("FrmSign_Title", "开标签到");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            BackColor = Color.White;
            ClientSize = ctrlSign.Size;
            ctrlSign.Dock = DockStyle.Fill;
            ctrlSign.SignSuccessEvent += () =>
            {
                if (SignSuccessEvent != null)
                {
                    SignSuccessEvent();
                }
                DialogResult = DialogResult.OK;
            };
            ctrlSign.CloseEvent += (sender, e) => DialogResult = DialogResult.Cancel;
            Controls.Add(ctrlSign);
        }
    }
}
