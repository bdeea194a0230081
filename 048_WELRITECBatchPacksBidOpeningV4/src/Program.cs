using System;
using System.Collections.Generic;
using System.Threading;
using System.Diagnostics;
using System.Windows.Forms;
using System.Reflection;
using System.IO;
using WELRITEC.BatchPacksBidOpeningV4.Common;
using WELRITEC.BatchPacksBidOpeningV4.View;
using WELRITEC.BaseLibrary;
using WELRITEC.GlobalTimer;
using WELRITEC.BaseModel.User;
using WELRITEC.ProjectService.Model;
using WELRITEC.JsonHelper;
using Comm.Library.Log;
using Application = System.Windows.Forms.Application;

namespace WELRITEC.BatchPacksBidOpeningV4
{
    /// <summary>
    /// Entry point: allows one running copy, reads the settings file named by the first argument
    /// into Consts, then opens the main form.
    /// </summary>
    static class Program
    {
        private static Mutex mutex;

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            #region 处理进程切换问题
            // The mutex is named after the assembly, so every copy of this tool shares it; a
            // second copy fails the zero-timeout wait below.
            mutex = new Mutex(true, Assembly.GetExecutingAssembly().GetName().Name);
            bool isOwned;
            try
            {
                isOwned = mutex.WaitOne(0, false);
            }
            catch (AbandonedMutexException)
            {
                isOwned = true;
            }
            if (!isOwned)
            {
                if (MessageBox.Show("开标工具已经在运行，是否关闭重新启动？", @"提示", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    System.Environment.Exit(0);
                    return;
                }
                // Answering Yes kills every other process whose name equals the assembly name,
                // then this copy carries on starting.
                System.Diagnostics.Process[] Processes = System.Diagnostics.Process.GetProcesses();
                int CurrentProcessId = System.Diagnostics.Process.GetCurrentProcess().Id;

                for (int i = 0; i < Processes.Length; i++)
                {
                    if (Processes[i].ProcessName.ToString() == Assembly.GetExecutingAssembly().GetName().Name
                    && Processes[i].Id != CurrentProcessId)
                    {
                        Processes[i].Kill();
                    }
                }
                // The killed copy leaves the mutex abandoned; this copy takes it over.
                try
                {
                    mutex.WaitOne(5000, false);
                }
                catch (AbandonedMutexException)
                {
                }

            }
            #endregion

            //默认参数，方便调试
            var argsInit = new string[]
            {
                    @"D:\bidfiles\sampleproject\Project\packages\batchBidOpeingStartArgsFile.xml",
                    "01",
                    "00"
            };

            // Handlers are attached before any form exists, so exceptions on the UI thread and
            // elsewhere reach the log.
            Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(LogHelper.AppThreadException);
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(LogHelper.AppDomainUnhandledException);

            // Exactly three arguments are accepted: settings file path, stage type and bid opening
            // stage type. Any other count stops the launch.
            if (args.Length == 0)
            {
                args = argsInit;
            }
            if (args.Length == 3)
            {
             
                    LogHelper.WriteLog(">>>启动参数[" + args[0] + " " + args[1] + " " + args[2] + "]");
            }
            else
            {
                MessageBox.Show(@"缺少启动参数！");
                return;
            }
            var path = args[0];//json文件名 
            if (!File.Exists(path))
            {
                MessageBox.Show(@"缺少启动参数！");
                return;
            }

            try
            {

                Dictionary<string, object> dict = null;

                // Nested values are turned back into text and parsed again into typed models. Any
                // exception in this block shows one message and ends the launch.
                dict = JsonResolveTool.DeserializeFromFile<Dictionary<string, object>>(args[0]);
                // 用户信息
                if (dict.ContainsKey("userInfo"))
                {
                    Consts.UserInfo =
                        JsonResolveTool.Deserialize<UserInfo>(dict["userInfo"].ToString());
                }                
                else
                {
                    MessageBox.Show(@"缺少启动参数：无用户信息");
                    return;
                }

                // 包信息
                if (dict.ContainsKey("packList"))
                {
                    Consts.PackInfoList =
                        JsonResolveTool.Deserialize<List<PackInfo>>(dict["packList"].ToString());
                    // A packList that is present but null or empty is treated the same as a
                    // missing one.
                    if (Consts.PackInfoList == null || Consts.PackInfoList.Count == 0)
                    {
                        MessageBox.Show(@"缺少启动参数：无包信息");
                        return;
                    }
                    Consts.StageIds = Consts.GetPackStageIdsByPackList(Consts.PackInfoList);

                }
                else
                {
                    MessageBox.Show(@"缺少启动参数：无包信息");
                    return;
                }
                // 项目编号
                if (dict.ContainsKey("tenderNo"))
                {
                    Consts.TenderNo = dict["tenderNo"].ToString();
                }
                else
                {
                    MessageBox.Show(@"缺少启动参数：00无项目编号");
                    return;
                }
                //项目流水号
                if (dict.ContainsKey("tenderNoNumber"))
                {
                    Consts.TenderNoNumber = dict["tenderNoNumber"].ToString();
                }
                else
                {
                    MessageBox.Show(@"缺少启动参数：01无项目流水号");
                    return;
                }

          
              
                //项目类型：公开/邀请
                if (dict.ContainsKey("qualificationMethod"))
                {
                    Consts.QualificationMethod = dict["qualificationMethod"].ToString();
                }
                else
                {
                    MessageBox.Show(@"缺少启动参数：项目类型错误");
                    LogHelper.WriteLog("开标工具-缺少启动参数：项目类型qualificationMethod错误");
                    return;
                }

                // Both stage types come from the command line, not from the settings file.
                Consts.StageType = args[1];
                Consts.BidOpeningStageType = args[2];

                //标书文件路径
                if (dict.ContainsKey("tenderPath"))
                {
                    Consts.TenderPath = dict["tenderPath"].ToString();
                }
                else
                {
                    MessageBox.Show(@"缺少启动参数：01无阶段类型");
                    return;
                }

                //项目名称
                if (dict.ContainsKey("tenderName"))
                {
                    Consts.TenderName = dict["tenderName"].ToString();
                }
                else
                {
                    MessageBox.Show(@"缺少启动参数：项目名称");
                    return;
                }

                // 是多包还是单包
                if (dict.ContainsKey("isPack"))
                {
                    Consts.IsPack = dict["isPack"].ToString();
                }
                else
                {
                    MessageBox.Show(@"缺少启动参数：是否分包标记");
                    return;
                }
               
                // 招标方式 采用最低评标价法／综合评估法／技术评分最低标价法／技术评估法
                if (dict.ContainsKey("tenderMethod"))
                {
                    Consts.TenderMethod= dict["tenderMethod"].ToString();
                }
                else
                {
                    // Unlike the keys above, a missing tenderMethod only shows a warning and
                    // start-up continues.
                    MessageBox.Show(@"缺少启动参数：tenderMethod");
                }             

                // 是否网上无CA投标项目
                Consts.IsNoCATender = dict.ContainsKey("iSNoCaTender") && dict["iSNoCaTender"] != null && dict["iSNoCaTender"].ToString() == "01";

            }
            catch (Exception e)
            {
                MessageBox.Show(@"启动参数解析失败！");
                LogHelper.WriteLog(@"启动参数解析失败", e);
                return;
            }

            // 系统配置
            SettingConfig.SystemConfigManager();

            // 启动全局时区
            GlobalTimer.GlobalTimer.AccessToken = Consts.UserInfo.AccessToken;

            // 启动计时器
            GlobalTimer.GlobalTimer.StartServerTime();

            // Both calls must come before the first window is created, or
            // SetCompatibleTextRenderingDefault throws.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Application.Run(new FrmMain());                     

        }
    }
}
