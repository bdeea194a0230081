/*
 * Represents a plugin that is an external program. It holds metadata the loader sets from config,
 * and Launch starts FileFullName as a separate process. Mount succeeds for any non-null host,
 * UnMount returns false, and the membership argument is unused. MainControl and GetPluginIcon both
 * return null. The Get* methods return the same fields the properties expose, and the loader's
 * version and name fallbacks read these.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.Membership;
using WELRITEC.BaseLibrary.Common;

namespace WELRITEC.AppFrame
{
    public class SmartPluginMain : ISmartPlugin
    {
        //插件完全限定名称
        string pluginId;
        //插件名称
        string pluginName;
        //插件简介
        string pluginIntro;
        //插件格式
        string pluginArgs;
        //应用ID
        string appId;
        //版本
        string version;
        //类型
        string type;
        //路径
        string path;


        /// <summary>
        /// Holds the enum's zero value until set. The loader always sets it, to LMAloneRun unless
        /// launchMode names another member.
        /// </summary>
        private SmartPluginLaunchMode pluginLaunchMode;

        public string PluginClassType
        {
            get { return pluginId; }
            set { pluginId = value; }
        }

        public string PluginName
        {
            get { return pluginName; }
            set { pluginName = value; }
        }


        public string AppId
        {
            get
            {
                return appId;
            }
            set { appId = value; }
        }

        public string Version
        {
            get
            {
                return version;
            }
            set { version = value; }
        }

        public string Type
        {
            get
            {
                return type;
            }
            set { type = value; }
        }

        public string Path
        {
            get
            {
                return path;
            }
            set { path = value; }
        }

        public string PluginArgs
        {
            get { return pluginArgs; }
            set { pluginArgs = value; }
        }

        public string PluginIntro
        {
            get { return pluginIntro; }
            set { pluginIntro = value; }
        }

        public SmartPluginLaunchMode LaunchMode
        {
            get { return pluginLaunchMode; }
            set { pluginLaunchMode = value; }
        }

        /// <summary>
        /// Stays false unless set, so the loader's StartPlugin calls Launch for this plugin rather
        /// than skipping it as embedded.
        /// </summary>
        bool isEmbed = false;

        public bool IsEmbed
        {
            get { return isEmbed; }
            set { isEmbed = value; }
        }

        /// <summary>
        /// Starts empty, so Launch returns without starting anything until the loader copies the
        /// lowercased path attribute here.
        /// </summary>
        string fileFullName=string.Empty;

        public string FileFullName
        {
            get { return fileFullName; }
            set { fileFullName = value; }
        }

        /// <summary>
        /// Never assigned in this class, so MainControl always returns null.
        /// </summary>
        UserControl mainControlHandle = null;

        public System.Windows.Forms.Control MainControl
        {
            get { return mainControlHandle; }
        }

        /// <summary>
        /// 是否显示按钮
        /// </summary>
        public string IsShowButton { get; set; }

        /// <summary>
        /// 是否显示按钮
        /// </summary>
        public bool IsShowButtonBool()
        {
            // Accepts "true" in any letter case. Null, empty, or any other text such as "yes" or
            // "1" gives false.
            return !string.IsNullOrEmpty(this.IsShowButton) && this.IsShowButton.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        public SmartPluginMain()
        {
            // This default intro survives only if nothing sets PluginIntro. The loader always
            // overwrites it with the intro attribute or an empty string.
            pluginIntro = "此插件为演示插件，用于演示在操作系统中独立安装的程序作为插件使用的场景。";
        }

        /// <summary>
        /// 装配方法
        /// </summary>
        public bool Mount(ISmartPluginContainer host, IMemberShip membership)
        {
            // Only host matters here: any non-null host returns true, and membership is ignored.
            bool rtn = false;
            if (host != null)
            {
                rtn = true;
            }
            return rtn;
        }

        /// <summary>
        /// 卸载方法
        /// </summary>
        public bool UnMount()
        {
            // Always reports false and changes no state.
            bool rtn = false;
            return rtn;
        }

        /// <summary>
        /// 启动方法
        /// </summary>
        public void Launch()
        {
            try
            {
                System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo();
                // An empty fileFullName makes Launch a silent no-op.
                if (!string.IsNullOrEmpty(this.fileFullName))
                {
                    startInfo.FileName = this.fileFullName;
                }
                else
                {
                    return;
                }
                if (!string.IsNullOrEmpty(this.pluginArgs))
                {
                    startInfo.Arguments = this.pluginArgs;
                }
                // With UseShellExecute false the file is started directly as an executable. A
                // document path that relies on a file association therefore fails with a
                // Win32Exception.
                startInfo.UseShellExecute = false;
                // Disposing the Process object only releases its resources. The started program
                // keeps running and is not waited on.
                using (System.Diagnostics.Process p = new System.Diagnostics.Process())
                {
                    p.StartInfo = startInfo;
                    p.Start();
                }
            }
            catch (System.ComponentModel.Win32Exception e)
            {
                // Only Win32Exception, such as a missing executable, is caught and written to the
                // console; other exceptions from Start reach the caller.
                Console.WriteLine("系统找不到指定的可执行的程序文件。\r{0}", e);
            }
        }

        public void Launch<T>(T t)
        {
            // Only a T of exactly string proceeds. A string passed as object, or any other type,
            // returns without launching.
            if (t == null)
            {
                return;
            }
            if (typeof(T) == typeof(string) == false)
            {
                return;
            }
            string args = t as string;

            try
            {
                System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo();
                if (!string.IsNullOrEmpty(this.fileFullName))
                {
                    startInfo.FileName = this.fileFullName;
                }
                else
                {
                    return;
                }
                // The given args replace PluginArgs. An empty string starts the program with no
                // arguments instead of falling back to the configured ones.
                if (args.Length > 0)
                {
                    startInfo.Arguments = args;
                }
                startInfo.UseShellExecute = false;
                using (System.Diagnostics.Process p = new System.Diagnostics.Process())
                {
                    p.StartInfo = startInfo;
                    p.Start();
                }
            }
            catch (System.ComponentModel.Win32Exception e)
            {
                Console.WriteLine("系统找不到指定的可执行的程序文件。\r{0}", e);
            }
        }



        /// <summary>
        /// 获取插件ID
        /// </summary>
        public string GetPluginId()
        {
            return this.pluginId;
        }

        /// <summary>
        /// 获取插件名称
        /// </summary>
        public string GetPluginName()
        {
            return this.pluginName;
        }

        /// <summary>
        /// 获取应用ID
        /// </summary>
        public string GetPluginAppId()
        {
            return this.appId;
        }

        /// <summary>
        /// 获取插件版本
        /// </summary>
        public string GetPluginVersion()
        {
            // The loader calls this when the version attribute is missing, so it gets back the
            // field it set from that same attribute, an empty string.
            return this.version;
        }

        /// <summary>
        /// 获取插件路径
        /// </summary>
        public string GetPluginPath()
        {
            return this.path;
        }

        /// <summary>
        /// 获取插件图标
        /// </summary>
        public Image GetPluginIcon()
        {
            // The try block is empty, so this always returns null.
            Image ico = null;
            try
            {
            }
            catch (Exception ec)
            {
                ico = null;
                System.Diagnostics.Debug.Write(ec.Message);
            }
            return ico;
        }

        /// <summary>
        /// 获取插件介绍
        /// </summary>
        public string GetPluginIntro()
        {
            return this.pluginIntro;
        }

        /// <summary>
        /// 插件使用接收广播
        /// </summary>
        /// <param name="msg"></param>
        public void ReceiveBroadcast(BroadcastMsg msg)
        {
        }


        public event EventHandler LoginStatusChangedByPlugin;

        public void OnLoginStatusChangeByPlugin(EventArgs e)
        {
            // Raised with this plugin as sender; with no subscribers nothing happens.
            if (this.LoginStatusChangedByPlugin != null)
            {
                this.LoginStatusChangedByPlugin(this, e);
            }
        }

       
    }
}
