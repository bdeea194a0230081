using System;
using System.Reflection;

namespace TalreRex.FireWall
{
    /// <summary>
    /// Windows 防火墙（COM：HNetCfg.FwMgr）中允许程序通信
    /// </summary>
    internal static class NetFwManager
    {
        /// <summary>
        /// 把程序 path 以名称 name 加入防火墙允许的程序；没有 Windows 防火墙时抛出 PlatformNotSupportedException
        /// </summary>
        internal static void NetFwAddApps(string name, string path)
        {
            Type appType = Type.GetTypeFromProgID("HNetCfg.FwAuthorizedApplication");
            Type mgrType = Type.GetTypeFromProgID("HNetCfg.FwMgr");
            if (appType == null || mgrType == null)
            {
                throw new PlatformNotSupportedException("Windows 防火墙不可用");
            }
            object app = Activator.CreateInstance(appType);
            appType.InvokeMember("Name", BindingFlags.SetProperty, null, app, new object[] { name });
            appType.InvokeMember("ProcessImageFileName", BindingFlags.SetProperty, null, app, new object[] { path });
            appType.InvokeMember("Enabled", BindingFlags.SetProperty, null, app, new object[] { true });
            object mgr = Activator.CreateInstance(mgrType);
            object policy = mgrType.InvokeMember("LocalPolicy", BindingFlags.GetProperty, null, mgr, null);
            object profile = policy.GetType().InvokeMember("CurrentProfile", BindingFlags.GetProperty, null, policy, null);
            object apps = profile.GetType().InvokeMember("AuthorizedApplications", BindingFlags.GetProperty, null, profile, null);
            apps.GetType().InvokeMember("Add", BindingFlags.InvokeMethod, null, apps, new object[] { app });
        }
    }
}
