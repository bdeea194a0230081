/*
 * Holds shared model types: exception wrappers that carry a message and an inner exception, a
 * helper that trims another process's working-set memory, and plain data holders. The data holders
 * cover table rows with details, cell styles, and Word style settings mapped to XML element names.
 * The types do not call one another, except that TableWithDetailData contains DetailDataModel
 * entries.
 */
using Comm.Library.Log;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace WELRITEC.QueryClarifyForPM.Model
{
    #region 自定义异常
    /// <summary>
    /// 自定义异常-文件没找到
    /// </summary>
    public class CustomNotFindFileException : Exception
    {
        /// <summary>
        /// 自定义异常-文件没找到
        /// </summary>
        /// <param name="message"></param>
        /// <param name="ex"></param>
        public CustomNotFindFileException(string message, Exception ex)
            : base(message, ex)
        { }
    }

    /// <summary>
    /// 自定义异常-错误:内存不足
    /// </summary>
    public class CustomOutofMemoryException : Exception
    {
        /// <summary>
        /// 自定义异常-错误:内存不足
        /// </summary>
        /// <param name="message"></param>
        /// <param name="ex"></param>
        public CustomOutofMemoryException(string message, Exception ex)
            : base(message, ex)
        { }
    }
    /// <summary>
    /// 错误:无效的强制转换
    /// </summary>
    public class CustomCastException : Exception
    {
        /// <summary>
        /// 错误:无效的强制转换
        /// </summary>
        /// <param name="message"></param>
        /// <param name="ex"></param>
        public CustomCastException(string message, Exception ex)
            : base(message, ex)
        { }
    }
    /// <summary>
    /// XML文件指定结点没找到
    /// </summary>
    public class CustomXMLNoFindNodeException : Exception
    {
        /// <summary>
        /// XML文件指定结点没找到
        /// </summary>
        /// <param name="message"></param>
        /// <param name="ex"></param>
        public CustomXMLNoFindNodeException(string message, Exception ex)
            : base(message, ex)
        { }
    }
    /// <summary>
    /// 自定义异常-对象引用未设置到对象的实例
    /// </summary>
    public class CustomNullReferenceException : Exception
    {
        /// <summary>
        /// 自定义异常-对象引用未设置到对象的实例
        /// </summary>
        /// <param name="message"></param>
        /// <param name="ex"></param>
        public CustomNullReferenceException(string message, Exception ex)
            : base(message, ex)
        { }
    }
    #endregion

    /// <summary>
    /// 释放内存
    /// </summary>
    public class EmptyMemory
    {
        /// <summary>
        /// Binds the Windows process-status API call that removes as many pages as possible from
        /// the given process's working set. The int return is a success flag.
        /// </summary>
        [DllImport("psapi.dll", EntryPoint = "EmptyWorkingSet")]
        private static extern int EmptyWorkingSet(IntPtr hwProc);

        /// <summary>
        /// 释放标书制作进程的工作集内存
        /// </summary>
        public static void ClearMemory()
        {
            // Collect, then wait for finalizers, so this process's own garbage is reclaimed before
            // the other process is trimmed.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Process[] processes = Process.GetProcesses();
            int currentId;
            // The current process id is read and its Process object disposed at once, so the loop
            // can skip this process even if its name matches.
            using (Process current = Process.GetCurrentProcess())
                currentId = current.Id;
            try
            {
            // Only the first matching process is trimmed, because the return leaves the loop after
            // the call. The finally block still disposes every Process from the snapshot.
            for (int i = 0; i < processes.Length; i++)
            {
                if (processes[i].ProcessName.ToString() == "WELRITEC.BidFileMaker" && processes[i].Id != currentId)
                {
                    try
                    {
                        // Reading Handle can throw, for instance when access is denied or the
                        // process has exited. The failure is logged and the search moves on to the
                        // next match.
                        EmptyWorkingSet(processes[i].Handle);
                        return;
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLog("释放内存失败", ex);
                    }
                }
            }
            }
            finally
            {
                // Each Process returned by GetProcesses holds native resources, so all of them are
                // disposed whether or not a match was found.
                foreach (Process p in processes)
                    p.Dispose();
            }
        }
    }

    /// <summary>
    /// 带详细数据的表格
    /// </summary>
    public class TableWithDetailData
    {
        /// <summary>
        /// 表格数据
        /// </summary>
        public List<string> MainRowData
        {
            get { return mainRowData; }
            set { mainRowData = value; }
        }
        /// <summary>
        /// 详细数据列表
        /// </summary>
        public List<DetailDataModel> ListDetails
        {
            get { return listDetails; }
            set { listDetails = value; }
        }
        /// <summary>
        /// Both lists start empty, so a new TableWithDetailData can be filled without null checks
        /// unless a setter assigns null.
        /// </summary>
        private List<string> mainRowData = new List<string>();
        private List<DetailDataModel> listDetails = new List<DetailDataModel>();
    }
    /// <summary>
    /// 详情Model
    /// </summary>
    public class DetailDataModel
    {
        /// <summary>
        /// 文本值
        /// </summary>
        public string DetailText { get; set; }
        /// <summary>
        /// 详情数据
        /// </summary>
        public List<string> DetailData
        {
            get { return detailData; }
            set { detailData = value; }
        }
        /// <summary>
        /// Starts empty for the same reason as the table lists.
        /// </summary>
        private List<string> detailData = new List<string>();
    }

    /// <summary>
    /// 单元格样式Model
    /// </summary>
    public class UCellStyle
    {
        /// <summary>
        /// 单元格宽度
        /// </summary>
        public double CellWidth { get; set; }
        /// <summary>
        /// 单元格样式名Key
        /// </summary>
        public string CellStyle { get; set; }
    }

    /// <summary>
    /// Word格式model
    /// </summary>
    public class WordStyle
    {
        /// <summary>
        /// 样式名称
        /// </summary>
        [System.Xml.Serialization.XmlElement("styleName")]
        public string StyleName { get; set; }
        /// <summary>
        /// 字体大小
        /// </summary>
        [System.Xml.Serialization.XmlElement("fontSize")]
        public float FontSize { get; set; }
        /// <summary>
        /// 字体名称
        /// </summary>
        [System.Xml.Serialization.XmlElement("fontName")]
        public string FontName { get; set; }
        /// <summary>
        /// 是否加粗
        /// </summary>
        [System.Xml.Serialization.XmlElement("isBold")]
        public bool IsBold { get; set; }
    }
}
