/*
 * Appends timestamped text entries to daily log files, each followed by a dashed separator line.
 * Every writer builds the same layout under its own root: a root folder, then a subfolder per day
 * in yyyy-MM-dd form, then a file in yyyyMMdd form with a .log extension. Missing folders and
 * files are created as needed. Error and message entries share one file under the work path,
 * warnings go under the application base directory, and WriteLogs uses a folder the caller passes.
 * An empty root writes nothing.
 */
using System;
using System.IO;
using WELRITEC.BaseLibrary;

namespace WELRITEC.BidLibrary.Controls
{
  /// <summary>  
  /// 写日志 
  /// </summary>  
  public static class Log
  {
    /// <summary>
    /// Read once, when the class is first used, so later changes to the configured work path do not
    /// move the error and message logs.
    /// </summary>
    static string path = SettingConfig.SystemConfigManager().GetWorkPath() + "\\Qualifications";
     /// <summary>  
      /// 写日志
      /// </summary>  
      /// <param name="filenName">日志装存放路径</param>  
      /// <param name="Type">日志类型</param>
      /// <param name="content">日志内容</param>  
    public static void WriteLogs(string filenName, string Type, string content)
    {
      // A null or empty folder makes the call a silent no-op instead of writing relative to the
      // current directory.
      if (!string.IsNullOrEmpty(filenName))
      {
        if (!System.IO.Directory.Exists(filenName))
        {
          System.IO.Directory.CreateDirectory(filenName);
        }
        // The day folder and day file both come from the current time, so each day's entries go
        // into their own file.
        filenName = filenName + "\\" + System.DateTime.Now.ToString("yyyy-MM-dd");
        if (!System.IO.Directory.Exists(filenName))
        {
          System.IO.Directory.CreateDirectory(filenName);
        }
        filenName = filenName + "\\" + System.DateTime.Now.ToString("yyyyMMdd") + ".log";
        // The file is created and its handle closed at once, so the writer below opens it with no
        // other handle held.
        if (!System.IO.File.Exists(filenName))
        {
          System.IO.FileStream fs1 = System.IO.File.Create(filenName);
          fs1.Close();
        }
        if (System.IO.File.Exists(filenName))
        {
          // The true flag appends, so entries from earlier calls on the same day stay in the file.
          System.IO.StreamWriter sw = new System.IO.StreamWriter(filenName, true, System.Text.Encoding.Default);
          // Entry line format: the caller's type text, two spaces, time to milliseconds, two
          // spaces, then the content.
          sw.WriteLine(Type + "  " + System.DateTime.Now.ToString("HH:mm:ss.fff") + "  " + content);
          sw.WriteLine("----------------------------------------");
          sw.Close();
        }
      }
    }
    /// <summary>
    /// 写错误日志
    /// </summary>
    /// <param name="content"></param>
    public static void WriteErrorLogs(string content)
    {
      // Shares Log.path and the "Logs" subfolder with WriteMessageLogs, so error and message
      // entries go into the same day file and differ only in their prefix.
      string path = Log.path;
      if (!string.IsNullOrEmpty(path))
      {
        path += "\\Logs";
        if (!System.IO.Directory.Exists(path))
        {
          System.IO.Directory.CreateDirectory(path);
        }
        path = path + "\\" + System.DateTime.Now.ToString("yyyy-MM-dd");
        if (!System.IO.Directory.Exists(path))
        {
          System.IO.Directory.CreateDirectory(path);
        }
        path = path + "\\" + System.DateTime.Now.ToString("yyyyMMdd") + ".log";
        if (!System.IO.File.Exists(path))
        {
          System.IO.FileStream fs1 = System.IO.File.Create(path);
          fs1.Close();
        }
        if (System.IO.File.Exists(path))
        {
          System.IO.StreamWriter sw = new System.IO.StreamWriter(path, true, System.Text.Encoding.Default);
          sw.WriteLine("Error: " + System.DateTime.Now.ToString("HH:mm:ss.fff") + "  " + content);
          sw.WriteLine("----------------------------------------");
          sw.Close();
        }
      }
    }
    /// <summary>
    /// 写警告日志
    /// </summary>
    /// <param name="content"></param>
    public static void WriteWarningLogs(string content)
    {
      // Unlike the error and message writers, this one is rooted at the application base
      // directory, not the configured work path.
      string path = AppDomain.CurrentDomain.BaseDirectory;
      if (!string.IsNullOrEmpty(path))
      {
        // No separator is added before "Logs", so this relies on the base directory string already
        // ending with one.
        path += "Logs";
        if (!System.IO.Directory.Exists(path))
        {
          System.IO.Directory.CreateDirectory(path);
        }
        path = path + "\\" + System.DateTime.Now.ToString("yyyy-MM-dd");
        if (!System.IO.Directory.Exists(path))
        {
          System.IO.Directory.CreateDirectory(path);
        }
        path = path + "\\" + System.DateTime.Now.ToString("yyyyMMdd") + ".log";
        if (!System.IO.File.Exists(path))
        {
          System.IO.FileStream fs1 = System.IO.File.Create(path);
          fs1.Close();
        }
        if (System.IO.File.Exists(path))
        {
          System.IO.StreamWriter sw = new System.IO.StreamWriter(path, true, System.Text.Encoding.Default);
          sw.WriteLine("eWarnings: " + System.DateTime.Now.ToString("HH:mm:ss.fff") + "  " + content);
          sw.WriteLine("----------------------------------------");
          sw.Close();
        }
      }
    }
    /// <summary>
    /// Writes to the same day file as WriteErrorLogs, with entries marked "Message: " instead of
    /// "Error: ".
    /// </summary>
    public static void WriteMessageLogs(string content)
    {
      string path = Log.path;
      if (!string.IsNullOrEmpty(path))
      {
        path += "\\Logs";
        if (!System.IO.Directory.Exists(path))
        {
          System.IO.Directory.CreateDirectory(path);
        }
        path = path + "\\" + System.DateTime.Now.ToString("yyyy-MM-dd");
        if (!System.IO.Directory.Exists(path))
        {
          System.IO.Directory.CreateDirectory(path);
        }
        path = path + "\\" + System.DateTime.Now.ToString("yyyyMMdd") + ".log";
        if (!System.IO.File.Exists(path))
        {
          System.IO.FileStream fs1 = System.IO.File.Create(path);
          fs1.Close();
        }
        if (System.IO.File.Exists(path))
        {
          System.IO.StreamWriter sw = new System.IO.StreamWriter(path, true, System.Text.Encoding.Default);
          sw.WriteLine("Message: " + System.DateTime.Now.ToString("HH:mm:ss.fff") + "  " + content);
          sw.WriteLine("----------------------------------------");
          sw.Close();
        }
      }
    }
  }
}
