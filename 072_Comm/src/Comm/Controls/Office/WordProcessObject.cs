/*
 * Picks out the Word and Excel processes whose start time falls between TimeStart and TimeEnd, and
 * later force-closes them. The time range must be set so that it brackets the launch before
 * WordProcessInfoSave or ExcelProcessInfoSave runs. Dispose kills whatever those calls stored, and
 * failures go to OnException subscribers instead of being thrown.
 */
using System;
using System.Diagnostics;

namespace Comm.Controls.Office
{
    /// <summary>
    /// 启动进程结构
    /// </summary>
    /// <remarks>
    /// 建立时间：2013.5.19
    /// 修改时间：2013.5.19
    ///----------------
    /// 2013.5.19: 建立
    /// </remarks>
    class WordProcessObject
    {
        //声明事件
        public event DelegateException OnException;
        //触发异常
        protected void DoException(Exception exception)
        {
            // With no subscribers, the exception is dropped silently.
            if (OnException != null)
            {
                OnException(exception);
            }
        }
        //声明事件处理委托类型
        public delegate void DelegateException(Exception exception);



        /// <summary>
        /// 获取或设置启动时间
        /// </summary>
        public DateTime TimeStart
        {
            get { return _timeStart; }
            set { _timeStart = value; }
        }

        /// <summary>
        /// 获取或设置结束时间
        /// </summary>
        public DateTime TimeEnd
        {
            get { return _timeEnd; }
            set { _timeEnd = value; }
        }

        /// <summary>
        /// 获取进程对象
        /// </summary>
        public Process WordProc
        {
            get { return _wordProc; }
        }

        public Process ExcelProc
        {
            get { return _excelProc; }
        }

        /// <summary>
        /// 保存Word运行信息
        /// </summary>
        public void WordProcessInfoSave()
        {
           
            Process[] processes = Process.GetProcessesByName("WinWord");
            bool found = false;

            foreach (Process pr in processes)
            {
                // The range is inclusive and the first match wins. For example, with TimeStart
                // 10:00:00 and TimeEnd 10:00:05, a WinWord started at 10:00:02 is kept and every
                // other WinWord object is disposed.
                if (!found && pr.StartTime >= _timeStart && pr.StartTime <= _timeEnd) 
                {
                    _wordProc = pr;
                    found = true;
                }
                else
                {
                    pr.Dispose();
                }
            }
        }

        /// <summary>
        /// 保存Excel运行信息
        /// </summary>
        public void ExcelProcessInfoSave()
        {

            Process[] processes = Process.GetProcessesByName("Excel");

            foreach (Process pr in processes)
            {
                // Uses the same inclusive test but stops at the first match, and Process objects
                // that do not match are not disposed.
                if (pr.StartTime >= _timeStart && pr.StartTime <= _timeEnd)
                {
                    _excelProc = pr;
                    break;
                }
            }
        }

        public void Dispose()
        {
            //强制关闭调用Word程序进程
            try
            {
                // If no match was saved, the field still holds the unstarted Process from its
                // initializer, Kill fails and the error goes to DoException. The Excel kill is
                // attempted either way.
                _wordProc.Kill();
            }
            catch (Exception exc)
            {
                DoException(exc);
            }
            try
            {
                _excelProc.Kill();
            }
            catch (Exception exc)
            {
                DoException(exc);
            }
        }

        #region 私有字段
        /// <summary>
        /// Both fields default to construction time. Unless they are changed, only a process whose
        /// start time equals that instant can match.
        /// </summary>
        private DateTime _timeStart = DateTime.Now;
        private DateTime _timeEnd = DateTime.Now;
        private Process _wordProc = new Process();
        private Process _excelProc = new Process();
        #endregion
    }
}
