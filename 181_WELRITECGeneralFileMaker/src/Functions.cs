/*
 * Starts the file maker and handles its startup arguments. StartRun sets Windows Forms rendering
 * options and sends unhandled exceptions to the log. It then applies the file type's control
 * styles, shows the splash screen, and builds and runs FrmMain on a separate STA thread.
 * SaveStartArgs stores the raw argument string as the root text of an XML file under
 * Consts.EditPath, and GetStartArgsFromStartFile reads it back. ParseStartArgs splits a key=value
 * string into the Consts fields.
 */
using System;
using Comm.Library;
using System.IO;
using System.Xml;
using WELRITEC.BaseLibrary;
using System.Windows.Forms;
using Application = System.Windows.Forms.Application;
using WELRITEC.GeneralFileMaker.Common;
using System.Threading;
using WELRITEC.GeneralFileMaker.BusinessLogic.FileType;

namespace WELRITEC.GeneralFileMaker
{
    /// <summary>
    /// 启动静态方法
    /// </summary>
    sealed class Functions
    {
        /// <summary>
        /// 开启程序
        /// </summary>
        public static void StartRun()
        {
            try
            {
                // Both rendering settings must be applied before any window is created, and
                // SetCompatibleTextRenderingDefault throws InvalidOperationException otherwise.
                // The catch logs such a failure and lets startup continue.
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                // Routes exceptions that no thread catches to LogHelper.
                AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(LogHelper.AppDomainUnhandledException);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }

            LogHelper.WriteLog("关闭word进程完成");

            #region 初始化控件样式

            // Runs before the splash screen and the main form are created.
            WELRITEC.GeneralFileMaker.BusinessLogic.FileType.FileTypeContext.Manager.InitControlStyleByFileType();

            #endregion

            FrmStartSplash.StartShow("make");
            // The main form runs its message loop on a new STA thread, as Windows Forms requires.
            // StartRun returns as soon as the thread starts. If StartMainForm returns null,
            // no message loop is run on that thread.
            Thread thread = new Thread(delegate()
            { Form mainForm = StartMainForm(); if (mainForm != null) Application.Run(mainForm); }
            );
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();

            
        }

        /// <summary>
        /// 关闭word进程完成
        /// </summary>
        /// <returns></returns>
        public static bool CloseWordProcess()
        {
            return WordHelper.CloseWordProcess();
        }

        /// <summary>
        /// 启动主窗体
        /// </summary>
        /// <returns></returns>
        private static Form StartMainForm()
        {
            try
            {
                LogHelper.WriteLog("初始化主窗体");
                // The form is constructed on the STA thread created in StartRun, the same thread
                // that runs its message loop, so its controls belong to that thread.
                FrmMain StartForm = new FrmMain();
                
                return StartForm;
            }
            catch(Exception ex)
            {
                // A constructor failure is logged with its message and returns null, which leaves
                // the thread without a message loop.
                LogHelper.WriteLog("初始化主窗体失败");
                LogHelper.WriteLog(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// 保存启动参数
        /// </summary>
        /// <param name="startArgs"></param>
        public static void SaveStartArgs(string startArgs)
        {
            // Consts.EditPath must be set beforehand; the folder is created here if it is missing.
            if (!Directory.Exists(Consts.EditPath))
            {
                Directory.CreateDirectory(Consts.EditPath);
            }

            string xmlFileName = Consts.EditPath + Path.DirectorySeparatorChar + Consts.StartArgsFileName;

            XmlDocument xmlDoc = new XmlDocument();
            // A null XmlResolver stops the loader from fetching external resources, such as DTDs,
            // that the file references.
            xmlDoc.XmlResolver = null;
            if (!File.Exists(xmlFileName))
            {
                // A new file starts from a root element named satrtArgs. An existing file keeps
                // its own root, whatever that root is called.
                xmlDoc.LoadXml("<?xml version=\"1.0\" encoding=\"utf-8\"?><satrtArgs></satrtArgs>");
            }
            else
            {
                xmlDoc.Load(xmlFileName);
            }

            XmlNode xmlNode = xmlDoc.DocumentElement;
            // Replaces all content of the root with the text, so only the latest arguments are
            // stored, and Save overwrites the file.
            xmlNode.InnerText = startArgs;
            xmlDoc.Save(xmlFileName);
        }
        /// <summary>
        /// 解析平台的启动参数（key=value，以 &amp; 分隔，同招标文件制作工具的参数名）
        /// </summary>
        public static void ParseStartArgs(string startArgs)
        {
            System.Collections.Generic.Dictionary<string, string> args = new System.Collections.Generic.Dictionary<string, string>();
            // The whole string is unescaped first and then split on &. Each piece splits at its
            // first =, so "a=b=c" gives key a and value b=c. Pieces with no = or with = at the
            // start are dropped, and for a repeated key the first value wins.
            foreach (string item in Uri.UnescapeDataString(startArgs).Split('&'))
            {
                int index = item.IndexOf("=");
                if (index > 0 && !args.ContainsKey(item.Substring(0, index)))
                {
                    args.Add(item.Substring(0, index), item.Substring(index + 1));
                }
            }
            string value;
            if (args.TryGetValue("userName", out value)) Consts.UserName = value;
            // The first spelling found wins: passWord is tried before password, and stageType
            // before StageType.
            if (args.TryGetValue("passWord", out value) || args.TryGetValue("password", out value)) Consts.Password = value;
            if (args.TryGetValue("accessToken", out value)) Consts.AccessToken = value;
            if (args.TryGetValue("stageType", out value) || args.TryGetValue("StageType", out value)) Consts.StageType = value;
            if (args.TryGetValue("stageIds", out value)) Consts.StageIds = value;
            if (args.TryGetValue("packCodes", out value)) Consts.PackCodes = value;
            // An isPack of "00" or "0" means false; any other value, even an empty one, means
            // true.
            if (args.TryGetValue("isPack", out value)) Consts.IsPack = !(value == "00" || value == "0");
            if (args.TryGetValue("tenderNo", out value)) Consts.TenderNo = value;
            if (args.TryGetValue("tenderNoNumber", out value)) Consts.TenderNoNumber = value;
            if (args.TryGetValue("tenderProjectType", out value)) Consts.TenderProjectType = value;
            if (args.TryGetValue("mode", out value)) Consts.Mode = value;
            // An editMode of "01", ignoring surrounding spaces, turns EditMode off; anything else
            // turns it on.
            if (args.TryGetValue("editMode", out value)) Consts.EditMode = value.Trim() != "01";
            if (args.TryGetValue("timeStamp", out value)) Consts.TimeStamp = value;
            if (args.TryGetValue("batchNo", out value)) Consts.BatchNo = value;
            if (args.TryGetValue("generalFileType", out value)) Consts.GeneralFileType = value;
            if (args.TryGetValue("relationId", out value)) Consts.RelationID = value;
        }

        /// <summary>
        /// 从启动文件读取启动参数
        /// </summary>
        /// <param name="StartArgsFileName"></param>
        public static string GetStartArgsFromStartFile(string StartArgsFileName)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(StartArgsFileName);
            // Returns the root's text whatever the root is called, which matches what
            // SaveStartArgs writes.
            return doc.DocumentElement.InnerText;
        }
    }
}
