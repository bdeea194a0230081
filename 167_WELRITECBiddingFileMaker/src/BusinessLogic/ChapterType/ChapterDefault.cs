/*
 * Starts a project by loading data items and then running three initialisation handlers in
 * parallel, blocking until two of them report completion. MenuNavigationBeforeHandle resets a
 * stack of progress messages, the counter noRunning and a ManualResetEvent. It subscribes the
 * handlers to InitialFileHandlerEvent and starts each handler with BeginInvoke, using
 * UpdateFileDone as the completion callback. InitAndLoadFiles and GetPackInfoList each decrement
 * noRunning in finally. The first callback that sees noRunning at 0 signals the event, and the
 * other callbacks each show the next progress message. GenerateEngineeringBillFile does not touch
 * the counter, so the wait does not depend on it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WELRITEC.BiddingFileMaker.Common;
using Comm.Library;
using WELRITEC.BiddingFileMaker.Controls;
using WELRITEC.BiddingService.Model;
using System.Threading;
using Comm.Controls.Asynchronous;
using System.IO;
using System.Runtime.Remoting.Messaging;

namespace WELRITEC.BiddingFileMaker.BusinessLogic.ChapterType
{
    /// <summary>
    /// 默认
    /// </summary>
    public class ChapterDefault : IChpater
    {
        /// <summary>
        /// Signature shared by the three initialisation handlers, none of which takes arguments or
        /// returns a value.
        /// </summary>
        public delegate void InitialFileHandler();
        /// <summary>
        /// The handlers are invoked one by one through GetInvocationList, not by raising the event.
        /// </summary>
        internal event InitialFileHandler InitialFileHandlerEvent;

        /// <summary>
        /// Created unset and set once per run in UpdateFileDone. It is reset before each run, so
        /// WaitOne waits for the tasks every time.
        /// </summary>
        private readonly System.Threading.ManualResetEvent _processingDone = new ManualResetEvent(false);

        /// <summary>
        /// Progress messages popped last-in-first-out, so the last one pushed is shown first.
        /// </summary>
        private Stack<string> noRunningFile;
        /// <summary>
        /// Counts the handlers that still have to decrement. The value 2 matches InitAndLoadFiles
        /// and GetPackInfoList.
        /// </summary>
        int noRunning = 2;

        /// <summary>
        /// Set on each run; the shown code never reads it.
        /// </summary>
        private NavigationUserControl _currentNavigationUserControl;
        public ChapterDefault(NavigationControl context)
            : base(context)
        {

        }

        public override bool MenuNavigationBeforeHandle(NavigationUserControl navigationControl)
        {
            try
            {
                _currentNavigationUserControl = navigationControl;
                // The messages, the counter and the event are reset at the start of every run, so
                // a repeat visit starts clean.
                noRunningFile = new Stack<string>();
                noRunningFile.Push("正在初始化项目基本信息...");
                noRunningFile.Push("正在初始化分包信息...");
                noRunningFile.Push("正在初始化文件...");
                noRunning = 2;
                _processingDone.Reset();
                // Data items are loaded synchronously before any background handler starts.
                GetDataItemList();

                // Removing each handler before adding it keeps exactly one subscription per
                // handler across repeated runs. Removing a handler that is not subscribed does
                // nothing.
                InitialFileHandlerEvent -= InitAndLoadFiles;
                InitialFileHandlerEvent -= GetPackInfoList;
                InitialFileHandlerEvent -= GenerateEngineeringBillFile;
                InitialFileHandlerEvent += InitAndLoadFiles;
                InitialFileHandlerEvent += GetPackInfoList;
                InitialFileHandlerEvent += GenerateEngineeringBillFile;
                if (noRunningFile.Count > 0)
                {
                    Context.ApplicationMainForm.LoadData(string.Format("{0}", noRunningFile.Pop()));
                }

                // Each handler is started on its own with BeginInvoke and runs on a thread-pool
                // thread. It passes itself as the async state, so UpdateFileDone can end its call.
                Delegate[] list = InitialFileHandlerEvent.GetInvocationList();
                foreach (InitialFileHandler item in list)
                {
                    item.BeginInvoke(UpdateFileDone, item);
                }
                // The calling thread blocks here until UpdateFileDone signals _processingDone.
                _processingDone.WaitOne();
                return true;

            }
            catch (Exception)
            {
                // Any exception while setting up the run makes navigation report false.
                return false;
            }
        }

        /// <summary>
        /// Downloads the general file only when StartupType is "OnLine"; the out message is not
        /// used.
        /// </summary>
        private void DownloadBulletinFile()
        {
            if (Consts.StartupType == "OnLine")
            {
                string msg;
                FrmMainControl.Manager.DownloadGeneralFile(out msg);
            }
        }

        /// <summary>
        /// Completion callback for every handler started above. It runs on the thread that finished
        /// the handler.
        /// </summary>
        private void UpdateFileDone(IAsyncResult result)
        {
            InitialFileHandler currentFileHandler = null;
            try
            {
                // AsyncState is the handler that was passed to BeginInvoke. EndInvoke rethrows
                // anything it threw, and that is only logged.
                if (result.AsyncState != null)
                {
                    currentFileHandler = (InitialFileHandler)((AsyncResult)result).AsyncDelegate;
                    currentFileHandler.EndInvoke(result);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
            finally
            {
                // The counter is swapped to -1 only if it is 0, so a single callback signals.
                // Trace: 2 becomes 1 when InitAndLoadFiles ends, and its callback shows a message.
                // GetPackInfoList then makes it 0, and its callback signals. Later callbacks see
                // -1 and show a message while any remain.
                if (Interlocked.CompareExchange(ref noRunning, -1, 0) == 0)
                {
                    _processingDone.Set();
                }
                else
                {
                    if (noRunningFile.Count > 0)
                    {
                        Context.ApplicationMainForm.LoadData(string.Format("{0}", noRunningFile.Pop()));
                    }
                }
            }
        }

        /// <summary>
        /// When the project has an engineering bill, the template bill.mdb is copied into the edit
        /// folder only if none is there yet. Errors are logged and not rethrown.
        /// </summary>
        private void GenerateEngineeringBillFile()
        {
            try
            {
                if (Consts.HasEngineeringBill == true)
                {
                    string outputMdbFilePath = Path.Combine(Consts.EditPath, "bill.mdb");
                    string mdbTemplateFilePath = String.Empty;
                    if (!File.Exists(outputMdbFilePath))
                    {
                        mdbTemplateFilePath = Path.Combine(Consts.BillDBPath, "bill.mdb");
                        File.Copy(mdbTemplateFilePath, outputMdbFilePath, true);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// Runs four FrmMainControl initialisation steps in order, and the first failure skips the
        /// rest. The decrement in finally runs even on failure, so the waiting caller is still
        /// released.
        /// </summary>
        private void InitAndLoadFiles()
        {

            try
            {
                FrmMainControl.Manager.InitSingleFileBaseInfo();


                FrmMainControl.Manager.InitEvaluationFactors();

                FrmMainControl.Manager.InitBidPriceTableIndex();
                FrmMainControl.Manager.InitDocPropsFile(Consts.StartupType == "OnLine");
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
            finally
            {
                Interlocked.Decrement(ref noRunning);
            }
        }

        private void LockTemplateFile()
        {
            try
            {
                WELRITEC.TenderStructure.Model.ChapterList chapterList = FrmMainControl.Manager.GetChapterDataFromNavigationFile();
                FrmMainControl.Manager.NavChapterItemList = chapterList;

                foreach (WELRITEC.TenderStructure.Model.ChapterItem item in chapterList.ChapterItems)
                {
                    if (!item.ChapterType.ToLower().Contains("doc") && !item.ChapterType.ToLower().Contains("docx"))
                        continue;
                    string sourceFile = Path.Combine(Consts.EditPath, item.FilePath);
                    if (File.Exists(sourceFile))
                    {
                        WELRITEC.BiddingFileMaker.AsposeWordEx.ProtectDocument(sourceFile);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// Loads package info and then, when online, the general file. Like InitAndLoadFiles, it
        /// always decrements the counter.
        /// </summary>
        private void GetPackInfoList()
        {

            try
            {
                Factory.Manager.GetStartTypeInfomation().GetPackInfoList();
                DownloadBulletinFile();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
            finally
            {
                Interlocked.Decrement(ref noRunning);
            }
        }

        /// <summary>
        /// Fetches data item info and then loads the data item list into FrmMainControl. Failures
        /// are logged and the run goes on.
        /// </summary>
        private void GetDataItemList()
        {
            try
            {
                Factory.Manager.GetStartTypeInfomation().GetDataItemsInfo();
                FrmMainControl.Manager.LoadDataIemList();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// 菜单导航-默认
        /// </summary>
        public override void MenuNavigationHandle(NavigationUserControl navigationControl)
        {
            // Entering the default chapter only highlights its menu item.
            navigationControl.SetBackGroundColor(true);

        }
    }
}
