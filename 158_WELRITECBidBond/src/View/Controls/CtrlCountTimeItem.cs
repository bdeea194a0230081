/*
 * Shows a remaining time as two-digit day, hour and minute figures beside localised unit labels.
 * Init hands the TimeSpan to SetTime on the UI thread through ControlInvoke.
 */
using WELRITEC.BidBond.Common;
using WELRITEC.FormBase.Controller;
using System;
using System.Windows.Forms;

namespace WELRITEC.BidBond.View.Controls
{
    public partial class CtrlCountTimeItem : UserControl
    {
        public CtrlCountTimeItem()
        {
            InitializeComponent();

            InitializeLanguage();
        }
        public void Init(TimeSpan ts)
        {
            // A zero span changes nothing, so the labels keep their earlier values or the
            // designer's "00".
            if (ts == default(TimeSpan))
            {
                return;
            }

            FormController.Instance.ControlInvoke(this, new MethodInvoker(() => { SetTime(ts); }));
        }
        private void SetTime(TimeSpan ts)
        {
            // Negative parts show "00" and seconds are ignored. For example, 1 day 5 h 7 min gives
            // "01", "05" and "07", and 120 days shows "120".
            lblDays.Text = ts.Days < 0 ? "00" : ts.Days.ToString().PadLeft(2, '0');
            lblHours.Text = ts.Hours < 0 ? "00" : ts.Hours.ToString().PadLeft(2, '0');
            lblMinutes.Text = ts.Minutes < 0 ? "00" : ts.Minutes.ToString().PadLeft(2, '0');
        }

        private void InitializeLanguage()
        {
            lblDay.Text = Consts.GetLangHelperInstance().GetValueByKey("tian", "天");
            lblHour.Text = Consts.GetLangHelperInstance().GetValueByKey("shi", "时");
            lblMinute.Text = Consts.GetLangHelperInstance().GetValueByKey("fen", "分");
        }
    }
}
