/*
 * Fallback chapter state that NavigationControl returns when building a chapter by reflection
 * throws. Leaving it pushes progress messages onto a stack, resets a counter of two start-up tasks
 * and wires InitAndLoadFiles and GetPackInfoList to InitialFileHandlerEvent. Each task decrements
 * the counter when it finishes. UpdateFileDone, which has the AsyncCallback signature, sets
 * _processingDone once the counter reaches zero. Entering this chapter does nothing.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Comm.Controls.Asynchronous;
using Comm.Library;
using System.Runtime.Remoting.Messaging;
using WELRITEC.BiddingTemplateMaker.Controls;
using WELRITEC.BiddingTemplateMaker.Enums;
using WELRITEC.BiddingTemplateMakerNew;
using WELRITEC.BiddingTemplateMakerNew.Controls;
using Comm.Library.XML;

namespace WELRITEC.BiddingTemplateMaker.BusinessLogic.ChapterType
{
    /// <summary>
    /// 默认的实例化类型
    /// </summary>
    public class ChapterDefault : IChpater
    {
        public delegate void InitialFileHandler();
        internal event InitialFileHandler InitialFileHandlerEvent;
        /// <summary>
        /// Progress messages; the last one pushed is on top.
        /// </summary>
        private Stack<string> noRunningFile;
        /// <summary>
        /// Starts unsignalled and is set once both start-up tasks have finished.
        /// </summary>
        private readonly ManualResetEvent _processingDone = new ManualResetEvent(false);
        /// <summary>
        /// Number of start-up tasks still running. Once it reaches 0, UpdateFileDone turns it into
        /// -1 so the event is signalled only once.
        /// </summary>
        private int noRunning = 2;

        /// <summary>
        /// 默认构造函数
        /// </summary>
        /// <param name="context"></param>
        public ChapterDefault(NavigationControl context)
            : base(context)
        {

        }

        public override bool MenuNavigationBeforeHandle(NavigationUserControl navigationControl)
        {
            #region 初始化&下载文件
            noRunningFile = new Stack<string>();
            noRunningFile.Push("正在初始化项目基本信息");
            noRunningFile.Push("正在获取标段信息...");
            noRunningFile.Push("正在获取数据项...");
            noRunning = 2;
            GetDataItemList();
            // Removing each handler before adding it keeps it attached exactly once however often
            // this runs. Removing a handler that is not attached does nothing.
            InitialFileHandlerEvent -= InitAndLoadFiles;
            InitialFileHandlerEvent -= GetPackInfoList;
            InitialFileHandlerEvent += InitAndLoadFiles;
            InitialFileHandlerEvent += GetPackInfoList;
            // Three messages were just pushed, so the count is always positive and LoadData always
            // runs.
            if (noRunningFile.Count > 0)
            {
                Context.ApplicationMainForm.LoadData();
            }
            Context.ApplicationMainForm.Text = string.Format("范本制作工具-{0}",Consts.FileName);
            return true;
            #endregion
        }

        /// <summary>
        /// Completion callback for an asynchronous delegate call. It recovers the delegate from the
        /// AsyncResult so that EndInvoke can rethrow any exception from the task. Only
        /// OutOfMemoryException is caught and logged; other exceptions propagate after the finally
        /// block.
        /// </summary>
        private void UpdateFileDone(IAsyncResult result)
        {
            InitialFileHandler cross = null;
            try
            {
                if (result.AsyncState != null)
                {
                    cross = (InitialFileHandler)((AsyncResult)result).AsyncDelegate;
                    cross.EndInvoke(result);
                }
            }
            catch (OutOfMemoryException ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
            finally
            {
                // Atomically swaps 0 for -1. For example, once both tasks have taken noRunning
                // from 2 to 0, the first callback to get here signals _processingDone and any
                // later callback sees -1 and does nothing.
                if (Interlocked.CompareExchange(ref noRunning, -1, 0) == 0)
                {
                    _processingDone.Set();
                }
            }
        }

        /// <summary>
        /// 初始化项目基本信息及文件下载
        /// </summary>
        private void InitAndLoadFiles()
        {
            try
            {
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e.Message);
            }
            finally
            {
                // Decremented in finally so the count drops even when the work throws.
                noRunning--;
            }
        }

        /// <summary>
        /// 获取标段信息
        /// </summary>
        private void GetPackInfoList()
        {
            try
            {
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e.Message);
            }
            finally
            {
                noRunning--;
            }
        }

        /// <summary>
        /// 获取数据项
        /// </summary>
        private void GetDataItemList()
        {
            try
            {
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
            }
        }

        public override void MenuNavigationHandle(NavigationUserControl navigationControl)
        {

        }
    }
}
