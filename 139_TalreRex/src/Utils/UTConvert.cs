namespace TalreRex.Utils
{
    using Microsoft.Win32;
    using Newtonsoft.Json.Linq;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using Pridevio.Entities;

    internal class UTConvert
    {
        /// <summary>
        /// Maps a PridevioResult to the reply shape. sessionid is always null.
        /// </summary>
        public static Result ToFormattedJson(PridevioResult ret)
        {
            return new Result()
            {
                code = ret.Code,
                result = ret.Result,
                errormsg = ret.Message,
                sessionid = null
            };
        }
        /// <summary>
        /// The argument must be a JToken. Each element goes through ToString, so ["a",1] gives "a"
        /// and "1".
        /// </summary>
        public static List<string> ToList(object liststr)
        {
            JToken jt = (JToken)liststr;
            int count = jt.Count();
            List<string> strs = new List<string>();
            for (int i = 0; i < count; i++)
            {
                strs.Add(jt[i].ToString());

            }
            return strs;

        }
        /// <summary>
        /// Adds or removes the per-user Run value "TalreRex" pointing at this executable. Removing
        /// a missing value is ignored. Failures are logged, and the message box appears only when
        /// showinfo is true.
        /// </summary>
        internal static void AutoStartApp(bool isAuto = true, bool showinfo = true)
        {
            string name = "TalreRex";
            string filename = string.Empty;

            try
            {
                if (isAuto)
                {
                    RegistryKey rk1 = Microsoft.Win32.Registry.CurrentUser;
                    RegistryKey rt1 = rk1.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run");
                    rt1.SetValue(name, Application.ExecutablePath);
                    rt1.Close();
                    rk1.Close();
                }
                else
                {
                    RegistryKey rk1 = Microsoft.Win32.Registry.CurrentUser;
                    RegistryKey rt1 = rk1.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run");
                    rt1.DeleteValue(name, false);
                    rt1.Close();
                    rk1.Close();
                }
            }
            catch (Exception ex)
            {
                Globals.logger.Error("开机自启动" + ex);
                if (showinfo)
                    MessageBox.Show("您需要管理员权限修改", "提示");
            }


        }

    }

}
