/*
 * Renumbers a PDF's pages through iTextSharpHelper.ReSetPageNum, calling EmptyMemory.ClearMemory
 * around it after a half-second pause. The loop runs a second time only after a first
 * OutOfMemoryException; every other outcome breaks out and returns the flag.
 */
using System;
using Comm.Library.Log;
using Comm.Library.AsposeHelper;
using System.Threading;
using iTextSharpHelper = WELRITEC.iTextSharpEx.iTextSharpHelper;

namespace WELRITEC.BidFileBaseData.Controller
{
    public class iPdfController
    {
       
        /// <summary>
        /// noPageNumCount is passed through unchanged; pageCount starts at 0 and takes whatever
        /// ReSetPageNum reports.
        /// </summary>
        public static bool SetNewPageNum(string path, int noPageNumCount, out int pageCount)
        {
            int reTimes = 0;
            pageCount = 0;
            bool ret = false;
            while (true)
            {
                try
                {
                    EmptyMemory.ClearMemory();
                    Thread.Sleep(500);
                    ret = iTextSharpHelper.ReSetPageNum(path, noPageNumCount, out pageCount);
                    EmptyMemory.ClearMemory();
                }
                catch (System.IO.IOException ioe)
                {
                    // An empty document counts as success and returns true; any other IOException
                    // returns false, and both are logged.
                    if (ioe.Message == "The document has no pages.")
                    {
                        ret = true;
                    }

                    LogHelper.WriteLog(string.Format("itextsharp生成页码失败,{0}文件没有页", path), ioe);
                }
                catch (System.OutOfMemoryException oute)
                {
                    // reTimes allows exactly one retry: a second OutOfMemoryException is logged
                    // and reaches the break with ret still false.
                    if (reTimes == 0)
                    {
                        reTimes++;
                        EmptyMemory.ClearMemory();
                        continue;
                    }
                    else
                    {
                        EmptyMemory.ClearMemory();
                        LogHelper.WriteLog(string.Format("itextsharp生成页码失败，{0}文件导致内存溢出", path), oute);
                    }
                }
                catch (Exception ex)
                {
                    EmptyMemory.ClearMemory();
                    LogHelper.WriteLog("itextsharp生成页码失败", ex);
                }
                break;
            }
            return ret;
        }




    }
}
