/*
 * Locates a step-navigation plugin by name in the application's startup folder, checks that the
 * requested class is usable, and loads it as ISetpNaviPluginInterfaceBase. Failures return null
 * plus a short message in msg, with details written to the log.
 */
using System;
using System.IO;
using System.Windows.Forms;
using WELRITEC.SetpNaviPlugins;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.BaseHelper;
using Comm.Library.Log;

namespace WELRITEC.BidFileMakingTool.Controller
{
    public class StepNaviController
    {
        /// <summary>
        /// 加载pluginName插件的className类
        /// </summary>
        public ISetpNaviPluginInterfaceBase InvokeDll(string pluginName, string className, out string msg)
        {
            msg = "";
            ISetpNaviPluginInterfaceBase res = null;
            try
            {

                string pluginDll = Path.Combine(Application.StartupPath, string.Format("{0}.dll", pluginName));
                // The .dll name is tried first and the .exe only as a fallback, so pluginName
                // "Foo" checks Foo.dll, then Foo.exe.
                if (!SetpNaviPluginHelper.IsDllExists(pluginDll))
                    {
                        pluginDll = Path.Combine(Application.StartupPath, string.Format("{0}.exe", pluginName));
                        if (!SetpNaviPluginHelper.IsDllExists(pluginDll))
                        {
                            LogHelper.WriteLog(string.Format("{0}导航插件未找到！", pluginDll));
                            msg = "导航插件未找到！";
                            return null;
                        }
                    }

                // The check gets the bare pluginName, not the resolved path.
                if (!SetpNaviPluginHelper.IsDllValid(className, pluginName, null))
                {
                    LogHelper.WriteLog(string.Format("{0}导航插件不可用！", pluginDll));
                    msg = "导航插件不可用！";
                    return null;
                }
                // res is assigned inside the delegate handed to ControlInvoke with the main form;
                // if the loaded object does not implement the interface, the as cast leaves res
                // null while msg stays empty.
                BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, new MethodInvoker(() =>
                {
                    res = SetpNaviPluginHelper.LoadDll(pluginName, className) as ISetpNaviPluginInterfaceBase;
                }), false);

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("导航检查插件失败!", ex);
                msg = "导航检查插件失败！";
            }
            return res;
        }

    }
}
