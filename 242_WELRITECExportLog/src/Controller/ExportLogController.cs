/*
 * Holds helpers for the log export behind one shared instance: copying a single file into a
 * folder, mapping a display text to its day value through a list of MExport entries, and checking
 * that a string is made only of digits.
 */
using System;
using System.Collections.Generic;
using WELRITEC.ExportLog.Model;
using System.Text.RegularExpressions;
using System.IO;
using Comm.Library.Log;

namespace WELRITEC.ExportLog.Controller
{
    public class ExportLogController
    {
        private static readonly object _obj = new object();
        /// <summary>
        /// 静态变量用来保存类的实例
        /// </summary>
        private static ExportLogController instance = null;

        /// <summary>
        /// 日志自动管理单例
        /// </summary>
        public static ExportLogController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        if (instance == null)
                            instance = new ExportLogController();
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// Private, so Instance is the only way to obtain the object.
        /// </summary>
        private ExportLogController()
        {

        }

        /// <summary>
        /// 拷贝文件到指定路径
        /// </summary>
        /// <param name="sourceName">源文件的路径</param>
        /// <param name="folderPath">要拷贝得到的文件夹路径</param>
        public void CopyToFile(string sourceName, string folderPath)
        {
            try
            {
                string fileName = Path.GetFileName(sourceName);//文件名称
                string copyName = Path.Combine(folderPath, fileName);

                // A missing source is skipped silently; File.Copy is called without overwrite, so
                // an existing file of the same name in folderPath throws, which is logged and
                // rethrown.
                if (File.Exists(sourceName))
                {
                    File.Copy(sourceName, copyName);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("导出日志拷贝文件异常:", ex);
                throw;
            }
        }
        /// <summary>
        /// 根据选择的项获取相对应的值
        /// </summary>
        /// <param name="text">查找文本</param>
        /// <param name="mExports">日志自动管理对象</param>
        /// <returns></returns>
        public string FindDay(string text,List<MExport> mExports)
        {
            // Takes the first entry whose Text equals text exactly, case-sensitive.
            MExport DayExport = mExports.Find(c => c.Text.Equals(text));
            return DayExport.Day;
        }

        /// <summary>
        /// 判断一个字符串是否为合法整数(不包括空字符串)
        /// </summary>
        /// <param name="str">字符串</param>
        /// <returns></returns>
        public bool IsNumber(string str)
        {
            // Needs at least one digit and nothing else: "42" matches, while "", "-3" and "4.2" do
            // not.
            bool res = Regex.IsMatch(str, @"^\d+$");
            return res;
        }
    }
}
