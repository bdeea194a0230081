/*
 * A control that shows the time left before a deadline as days, hours and minutes. Init passes the
 * deadline to StartCountDown, which creates a CountdownTimeController, subscribes
 * ShowCountdownTime to its CountdownTime event and starts it with 1000 as the second argument.
 */
using System;
using System.Windows.Forms;
using WELRITEC.CountdownTime.Controller;
using WELRITEC.FormBase.Controller;

namespace WELRITEC.BiddingDocumentsList
{
    public partial class CtrlBiddingDocumentsItem : UserControl
    {
        public CtrlBiddingDocumentsItem()
        {
            InitializeComponent();

        }
        internal void Init(DateTime dTime)
        {

            StartCountDown(dTime);
        }

        /// <summary>
        /// 倒计时相关
        /// </summary>
        /// <param name="deadlineTime"></param>
        public void StartCountDown(DateTime deadlineTime)
        {
            CountdownTimeController c = new CountdownTimeController();
            c.CountdownTime += ShowCountdownTime;
            c.StartCountDown(deadlineTime,1000);
        }

        private void ShowCountdownTime(TimeSpan ts)
        {
            // Label updates go through FormController.Instance.ControlInvoke with this control.
            FormController.Instance.ControlInvoke(this,   () =>
            {
                // ToString adds no padding, so 9 hours shows as "9" rather than the designer's
                // "09".
                lblDate.Text = ts.Days.ToString();
                lblHour.Text = ts.Hours.ToString();
                lblMinute.Text = ts.Minutes.ToString();
            });

        }

    }
}
