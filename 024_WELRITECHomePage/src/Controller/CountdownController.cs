/*
 * Counts down to a deadline once per second on a Windows Forms timer, measuring against the shared
 * server clock rather than the local one. CountdownTime is raised with the remaining span on every
 * tick. StartCountDown replaces any running timer. The timer disables itself once the remaining
 * time reaches zero or below, after raising the event one last time.
 */
using WELRITEC.ProjectManagerCommonInfo.Controller;
using System;
using System.Windows.Forms;
using WELRITEC.GlobalTimer;
using WELRITEC.ProjectService.Model;
using WELRITEC.Res.xmlRes;
using Comm.Library.Log;

namespace WELRITEC.HomePage.Controller
{
    internal class CountdownController
    {
        private static readonly object _obj = new object();
        private static CountdownController instance = null;
        private DateTime deadlineTime = DateTime.Now;
        private DateTime serverTime = DateTime.Now;
        /// <summary>
        /// 倒计时事件
        /// </summary>
        public event CountdownTimeHandle CountdownTime;
        /// <summary>
        /// Counts logged failures. It only ever goes from 0 to 1, which limits logging to once per
        /// instance.
        /// </summary>
        private int errorCount = 0;

        /// <summary>
        /// 开始倒计时
        /// </summary>
        /// <param name="deadlineTime">截止时间</param>
        internal void StartCountDown(DateTime deadlineTime)
        {
            this.deadlineTime = deadlineTime;
            // One second is added so the tick that lands exactly on the deadline still reports a
            // positive span. Example: deadline 10:00:00 against server time 10:00:00 gives
            // 00:00:01.
            this.deadlineTime = this.deadlineTime.AddSeconds(1);
            if (timer != null)
            {
                // Disposing the old timer stops the earlier countdown from ticking alongside the
                // new one.
                timer.Dispose();
            }
            timer = new Timer();
            timer.Tick += new EventHandler(MinusTime);
            timer.Interval = 1000;
            timer.Enabled = true;
        }

        private Timer timer = new Timer();

        void MinusTime(object sender, EventArgs e)
        {
            TimeSpan ts = new TimeSpan();
            try
            {
                serverTime = WELRITEC.GlobalTimer.GlobalTimer._ServerTime;
                ts = deadlineTime.Subtract(serverTime);
                if (ts.TotalMilliseconds <= 0)
                {
                    timer.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                // Only the first failure is logged. Every failure, logged or not, still sends a
                // zero span to subscribers.
                if (errorCount == 0)
                {
                    LogHelper.WriteLog("设置倒计时失败", ex);
                    errorCount = errorCount + 1;
                }
                ts = new TimeSpan();
            }
            if (CountdownTime != null)
            {
                CountdownTime(ts);
            }
        }

        #region 委托

        /// <summary>
        /// 倒计时订阅委托
        /// </summary>
        /// <param name="ts"></param>
        public delegate void CountdownTimeHandle(TimeSpan ts);
        #endregion
    }
}
