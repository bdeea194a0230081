/*
 * Collects shared helpers. There are five exception types that only wrap a message and an inner
 * exception, a routine that forces garbage collection and then asks Windows to trim another
 * process's working set, and plain data holders for tables with detail rows and for cell and row
 * styling. The exception types add no fields, so callers can tell failures apart only by type. The
 * table models start with empty lists, so their getters return a non-null list unless a setter
 * assigns null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Comm.Library.Log;

namespace WELRITEC.QueryClarifyForPM.Model
{
    #region 自定义异常
    /// <summary>
    /// 未找到文件异常
    /// </summary>
    public class CustomNotFindFileException : Exception
    {
        /// <summary>
        /// Each of these constructors needs both a message and a cause. There is no message-only
        /// form, but the base Exception accepts null as the inner exception.
        /// </summary>
        public CustomNotFindFileException(string message, Exception ex)
            : base(message, ex)
        {
        }
    }

    public class CustomOutofMemoryException : Exception
    {
        public CustomOutofMemoryException(string message, Exception ex)
            : base(message, ex)
        {

        }
    }

    /// <summary>
    /// 转换异常
    /// </summary>
    public class CustomCastException : Exception
    {
        public CustomCastException(string message, Exception ex)
            : base(message, ex)
        {
        }
    }

    /// <summary>
    /// 未找到XML节点异常
    /// </summary>
    public class CustomXMLNoFindNodeException : Exception
    {
        public CustomXMLNoFindNodeException(string message, Exception ex)
            : base(message, ex)
        {
        }
    }

    /// <summary>
    /// 参数为空异常
    /// </summary>
    public class CustomNullReferenceException : Exception
    {
        public CustomNullReferenceException(string message, Exception ex)
            : base(message, ex)
        {
        }
    }
    #endregion

    #region 清空内存
    /// <summary>
    /// 清空内存
    /// </summary>
    public class EmptyMemory
    {
        /// <summary>
        /// This is a Windows-only P/Invoke that takes a process handle and tries to reduce the
        /// memory pages resident for that process.
        /// </summary>
        [DllImport("psapi.dll", EntryPoint = "EmptyWorkingSet")]
        private static extern int EmptyWorkingSet(IntPtr hwProc);

        /// <summary>
        /// First this process is collected and finalized. Then all running processes are scanned
        /// for the first other process with the matching name, and that process's working set is
        /// trimmed before returning. If no process matches, nothing outside this process is
        /// touched.
        /// </summary>
        public static void ClearMemory()
        {
            GC.Collect();               //强制对所有代码进行一次垃圾回收(强制执行)
            GC.WaitForPendingFinalizers();      //等待所有终结器执行完毕

            // This snapshot holds a Process object for each running process. The finally block
            // disposes all of them, including when the loop returns early.
            System.Diagnostics.Process[] procs = System.Diagnostics.Process.GetProcesses();
            int CurrentProcessId;
            // Only the id is needed, so the current Process object is disposed as soon as the id
            // has been read.
            using (System.Diagnostics.Process current = System.Diagnostics.Process.GetCurrentProcess())
                CurrentProcessId = current.Id;

            try
            {
            for (int i = 0; i < procs.Length; i++)
            {
                // Only processes named exactly WELRITEC.BidFileMaker other than this one are
                // trimmed; the current process is excluded by id even if it carries that name.
                if (procs[i].ProcessName.ToString() == "WELRITEC.BidFileMaker" && procs[i].Id != CurrentProcessId)
                {
                    try
                    {
                        EmptyWorkingSet(procs[i].Handle);               //释放进程中的内存
                        // The scan stops after the first successful call, so any later matching
                        // processes are left as they are.
                        return;
                    }
                    catch (Exception ex)
                    {
                        // Reading Handle can throw, for example when the process has exited or
                        // access is refused. The error is logged and the scan goes on to the next
                        // match.
                        LogHelper.WriteLog("释放内存失败", ex);
                        continue;
                    }
                }
            }
            }
            finally
            {
                foreach (System.Diagnostics.Process p in procs)
                    p.Dispose();
            }
        }
    }

    #endregion

    #region 表格数据
    /// <summary>
    /// 带详情数据的表格 model
    /// </summary>
    public class TableWithDetailData
    {
        /// <summary>
        /// A new table starts with an empty main row and no detail entries. Each DetailDataModel in
        /// ListDetails carries its own text and value list.
        /// </summary>
        private List<string> mainRowData = new List<string>();

        public List<string> MainRowData
        {
            get { return mainRowData; }
            set { mainRowData = value; }
        }

        private List<DetailDataModel> listDetails = new List<DetailDataModel>();

        public List<DetailDataModel> ListDetails
        {
            get { return listDetails; }
            set { listDetails = value; }
        }

    }

    /// <summary>
    /// 详情实体
    /// </summary>
    public class DetailDataModel
    {
        /// <summary>
        /// DetailText is null until set, while DetailData starts as an empty list.
        /// </summary>
        public string DetailText { get; set; }

        private List<string> detailData = new List<string>();

        public List<string> DetailData
        {
            get { return detailData; }
            set { detailData = value; }
        }
    }

    /// <summary>
    /// 单元格样式
    /// </summary>
    public class UCellStyle
    {
        //单元格宽度
        public double CellWidth { get; set; }

        //单元格样式
        public string CellStyle { get; set; }
    }

    /// <summary>
    /// 每行单元格的样式信息
    /// </summary>
    public class WordStyle
    {
        /// <summary>
        /// In XML, an element left out keeps its default: null for the names, 0 for FontSize and
        /// false for IsBold.
        /// </summary>
        [System.Xml.Serialization.XmlElement("styleName")]
        public string StyleName { get; set; }

        [System.Xml.Serialization.XmlElement("fontSize")]
        public float FontSize { get; set; }

        [System.Xml.Serialization.XmlElement("fontName")]
        public string FontName { get; set; }

        [System.Xml.Serialization.XmlElement("isBold")]
        public bool IsBold { get; set; }
    }

    #endregion
}
