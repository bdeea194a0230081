using System;
using System.Threading;

namespace WELRITEC.CountdownTime.Controller
{
    /// <summary>
    /// 到某一时刻的倒计时：每隔 interval 毫秒以剩余时间报一次 CountdownTime（在计时线程上，调用方自行切回界面线程），
    /// 到时报 ReachedCountdown 并停下。时钟为平台时间（GlobalTimer）。
    /// </summary>
    public class CountdownTimeController
    {
        public delegate void CountdownTimeHandle(TimeSpan ts);

        /// <summary>
        /// 剩余时间
        /// </summary>
        public event CountdownTimeHandle CountdownTime;

        /// <summary>
        /// 倒计时结束
        /// </summary>
        public Action<string> ReachedCountdown;

        private Timer timer;
        private DateTime deadline;
        private readonly object sync = new object();

        public void StartCountDown(DateTime deadlineTime, int interval)
        {
            lock (sync)
            {
                StopTimer();
                deadline = deadlineTime;
                timer = new Timer(Tick, null, 0, interval);
            }
        }

        public void StopCountDown()
        {
            lock (sync)
            {
                StopTimer();
            }
        }

        private void StopTimer()
        {
            if (timer != null)
            {
                timer.Dispose();
                timer = null;
            }
        }

        private int ticking;

        private void Tick(object state)
        {
            // A tick still waiting on its window (a window whose thread has ended never answers) is not joined by
            // another one each interval.
            if (Interlocked.Exchange(ref ticking, 1) == 1)
                return;
            try
            {
                TickOnce();
            }
            finally
            {
                Interlocked.Exchange(ref ticking, 0);
            }
        }

        private void TickOnce()
        {
            TimeSpan left = deadline - GlobalTimer.GlobalTimer._ServerTime;
            if (left <= TimeSpan.Zero)
            {
                lock (sync)
                {
                    if (timer == null)
                        return;
                    StopTimer();
                }
                CountdownTime?.Invoke(TimeSpan.Zero);
                ReachedCountdown?.Invoke(deadline.ToString("yyyy-MM-dd HH:mm:ss"));
                return;
            }
            CountdownTime?.Invoke(left);
        }
    }
}
