/*
 * Drives a once-per-second countdown toward a deadline and reports the remaining time through the
 * CountdownTime event. StartCountDown replaces any running WinForms timer with a new one. On each
 * tick, MinusTime subtracts GlobalTimer's server time from the deadline, stops the timer when the
 * result is zero or less, and passes the span to subscribers.
 */
using System;
using System.Windows.Forms;
using Comm.Library.Log;
using WELRITEC.GlobalTimer;

namespace WELRITEC.BiddingDocumentInfoV2.Controller
{
    /// <summary>
    /// 倒计时
    /// </summary>
    internal class CountdownController
    {
        private static readonly object _obj = new object();
        private static CountdownController instance = null;
        /// <summary>
        /// 发布的公告截止时间
        /// </summary>
        private DateTime deadlineTime = DateTime.Now;
        /// <summary>
        /// 服务器时间
        /// </summary>
        private DateTime serverTime = DateTime.Now;
        /// <summary>
        /// 错误次数
        /// </summary>
        private int errorCount = 0;
        /// <summary>
        /// 定时器
        /// </summary>

        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();



        public delegate void CountdownTimeHandle(TimeSpan ts);
        public event CountdownTimeHandle CountdownTime;

        public CountdownController()
        {

        }
        /// <summary>
        /// 启动倒计时
        /// </summary>
        /// <param name="deadlineTime">发布的公告截止时间</param>
        internal void StartCountDown(DateTime deadlineTime)
        {
            this.deadlineTime = deadlineTime;
            // With this extra second, at a server time equal to the deadline subscribers get a
            // one-second span, and the timer stops on the next tick. For example, with a deadline
            // of 10:00:00 the spans are 1 s at 10:00:00 and 0 s at 10:00:01, when the timer stops.
            this.deadlineTime = this.deadlineTime.AddSeconds(1);

            if (timer != null)
            {
                // Disposing the previous timer stops its ticks, so only one timer raises
                // CountdownTime after a restart.
                timer.Dispose();
            }

            timer = new Timer();
            timer.Tick += new EventHandler(MinusTime);
            timer.Interval = 1000;
            timer.Enabled = true;
        }
        /// <summary>
        /// 时间减少
        /// </summary>
        private void MinusTime(object sender, EventArgs e)
        {
            TimeSpan currentts = new TimeSpan();

            try
            {
                serverTime = GlobalTimer.GlobalTimer._ServerTime; //服务器时间
                currentts = deadlineTime.Subtract(serverTime);
                if (currentts.TotalMilliseconds <= 0)
                {
                    // The event below still fires on this tick, so subscribers receive the final
                    // zero or negative span.
                    timer.Enabled = false;
                }
            }
            catch (Exception exp)
            {
                if (errorCount == 0)
                {
                    LogHelper.WriteLog("设置倒计时失败", exp);
                    errorCount++;
                }

                // After a failure, subscribers receive TimeSpan.Zero, but the timer keeps running.
                currentts = new TimeSpan();
            }
            if (CountdownTime != null)
            {
                CountdownTime(currentts);
            }
        }
    }
}
