/*
 * Entry point. It reads the startup arguments, makes sure only one copy runs per mode by using a
 * named mutex, shows the splash and then runs the main management form. There are two argument
 * forms. One is a single query-string argument, which is parsed and turned into the two-position
 * form. The other is user name then mode passed directly. The mode selects both the mutex name and
 * the product label used in the "already running" message.
 */
using System;

using System.Threading;
using System.Windows.Forms;
using Comm.Library;
using WELRITEC.BaseLibrary;
using WELRITEC.MaterialsManager;

namespace WELRITEC.BiddingTemplateMakerNew
{
    static class Program
    {
         /// <summary>
         /// Kept in a static field so the named mutex stays referenced for the whole run.
         /// </summary>
         static Mutex mutex;       //定义互斥对象

        /// <summary>
        /// 应用程序的主入口点
        /// </summary>
        [STAThread]
       static void Main(string[] args)
        {
            try
            {
                string key = "welritec.materialsmanager";
                string strTxt = string.Empty;
                // 180's tools pass one argument "type=Multi|Single&userName=..&passWord=..&accessToken=..": the mode and the log-in.
                if (args != null && args.Length == 1 && args[0].Contains("type="))
                {
                    var query = System.Web.HttpUtility.ParseQueryString(args[0]);
                    // Puts the parsed values into the same layout as a direct call: user name at
                    // index 0, mode at index 1. A key that is missing gives a null entry.
                    args = new string[] { query["userName"], query["type"] };
                    WELRITEC.MaterialsManager.Common.Consts.UserName = query["userName"];
                    WELRITEC.MaterialsManager.Common.Consts.Password = query["passWord"];
                    WELRITEC.MaterialsManager.Common.Consts.AccessToken = query["accessToken"];
                }
                if (args != null && args.Length > 1)
                {
                    if (!string.IsNullOrEmpty(args[1]))
                    {
                        // The mode is matched without regard to case, so "Multi" becomes "multi"
                        // and selects a separate mutex name. Because of that, the two modes can
                        // run side by side. An unknown mode keeps the default name and an empty
                        // label.
                        switch ((args[1]+"").ToLower())
                        {
                            case "multi":
                                key = "welritec.materialsmanagerfile";
                                strTxt = "文件知识库";
                                break;
                            case "single":
                                key = "welritec.materialsmanager";
                                strTxt = "素材知识库";
                                break;
                            default:
                                break;
                        }

                      
                    }
                }

                // Asks for initial ownership. If this process created the mutex, the WaitOne below
                // returns true at once. If another process holds it, the call returns false
                // immediately instead of waiting.
                mutex = new Mutex(true, key); //创建互斥对象，并确定对象的名字

                if (!mutex.WaitOne(0, false))  //确定是否已经唯一运行（获得对象的拥有权）
                {
                    // The generic label is used when no mode was recognised.
                    if (string.IsNullOrEmpty(strTxt))
                    {
                        strTxt = "范本管理工具";
                    }
                    FrmMessage.Show(strTxt + "已经在运行！");
                    LogHelper.WriteLog("范本管理工具(" + strTxt + ")已经在运行");
                    System.Threading.Thread.Sleep(1000);//让线程睡1秒钟，以便写入日志
                    System.Environment.Exit(0);//退出应用程序
                }

                System.Windows.Forms.Application.EnableVisualStyles();
                System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);

                // The splash is started before the main form is built. This call can block for up
                // to five seconds until the splash has painted.
                FrmStartSplash.StartShow();
                if (args != null && args.Length > 1)
                {
                    string txt = string.Format("启动知识库管理，传递参数个数：{0}; args[0]:{1}; args[1]:{2}", args.Length, args[0], args[1]);
                    LogHelper.WriteLog(txt);
                    // The two-argument constructor receives the user name and the mode.
                    System.Windows.Forms.Application.Run(new FrmMaterialsTemplateManageExeSingleNew(args[0], args[1]));//多版，以exe方式运行
                }
                else
                {
                    System.Windows.Forms.Application.Run(new FrmMaterialsTemplateManageExeSingleNew());//单版，以exe方式运行
                }
            }
            catch (Exception ee)
            {
                // A startup failure is only logged. Main then returns and the process ends.
                LogHelper.WriteLog("范本管理工具启动异常，原因:" + ee.Message, ee);
            }
        }
    }
}
