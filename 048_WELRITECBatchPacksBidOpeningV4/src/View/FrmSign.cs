using System;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.BatchPacksBidOpeningV4.Common;
using WELRITEC.BatchPacksBidOpeningV4.Controllers;
using WELRITEC.BidOpeningServiceV3;

namespace WELRITEC.BatchPacksBidOpeningV4.View
{
    /// <summary>
    /// The sign-in dialog: CtrlSign in a window. With pack codes and stage ids it signs those
    /// packs in (SignSuccessEvent, then the dialog closes with OK); with a sign record it shows
    /// that record read-only, and its button closes it. Declared by no part; written from
    /// CtrlSignBlockContainer and CtrlSignBlock, which open it.
    /// </summary>
    public class FrmSign : Form
    {
        public event VoidDelegate SignSuccessEvent;

        public FrmSign(string packCodes, string stageIds)
            : this(new CtrlSign(packCodes, stageIds))
        {
        }

        public FrmSign(BidOpeningSignInfo bidOpeningSign)
            : this(new CtrlSign(bidOpeningSign))
        {
        }

        private FrmSign(CtrlSign ctrlSign)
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
