/*
 * Finds the Word or Excel process that started inside the time window given by TimeStart and
 * TimeEnd and can kill them. TimeStart and TimeEnd should bracket the launch before
 * WordProcessInfoSave or ExcelProcessInfoSave is called. Dispose then kills the stored processes
 * and reports each failure through OnException.
 */
using System;
using System.Diagnostics;

namespace Comm.Controls.Office
{
    internal class WordProcessObject
    {
        public event DelegateException OnException;

        protected void DoException(Exception exception)
        {
            // With no subscribers, exceptions passed here are dropped silently.
            if (OnException != null) OnException(exception);
        }

        public delegate void DelegateException(Exception exception);
        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime TimeStart { get { return _timeStart; } set { _timeStart = value; } }
        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime TimeEnd { get { return _timeEnd; } set { _timeEnd = value; } }
        /// <summary>
        /// Word进程
        /// </summary>
        public Process WordProc { get { return _wordProc; } }
        /// <summary>
        /// Excel进程
        /// </summary>
        public Process ExcelProc { get { return _excelProc; } }

        /// <summary>
        /// Both bounds default to construction time, so unless they are set the window is a single
        /// instant.
        /// </summary>
        private DateTime _timeStart = DateTime.Now;
        private DateTime _timeEnd = DateTime.Now;
        /// <summary>
        /// Until a match is found this Process is not tied to any running process, so Kill in
        /// Dispose throws and the error goes to OnException.
        /// </summary>
        private Process _wordProc = new Process();
        private Process _excelProc = new Process();
        /// <summary>
        /// 查找进程
        /// </summary>
        public void WordProcessInfoSave()
        {
            Process[] pps = Process.GetProcessesByName("WinWord");
            foreach (Process pp in pps)
            {
                // Both bounds are inclusive and the first match wins; for example, with a start of
                // 10:00:00 and an end of 10:00:05, a process started at 10:00:03 is taken. Reading
                // StartTime is not guarded here.
                if ((pp.StartTime >= _timeStart) && (pp.StartTime <= _timeEnd))
                {
                    _wordProc = pp;
                    break;
                }
            }
        }
        /// <summary>
        /// 查找进程
        /// </summary>
        public void ExcelProcessInfoSave()
        {
            Process[] pps = Process.GetProcessesByName("Excel");
            foreach (Process pp in pps)
            {
                if ((pp.StartTime >= _timeStart) && (pp.StartTime <= _timeEnd))
                {
                    _excelProc = pp;
                    break;
                }
            }
        }
        /// <summary>
        /// 关掉进程
        /// </summary>
        public void Dispose()
        {
            try
            {
                _wordProc.Kill();
            }
            catch (Exception err)
            {
                DoException(err);
            }
            // Each Kill has its own try, so a failure on Word still lets Excel be killed.
            try
            {
                _excelProc.Kill();
            }
            catch (Exception err)
            {
                DoException(err);
            }
        }
    }
}
