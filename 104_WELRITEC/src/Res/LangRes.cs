/*
 * Singleton that loads langRes.settings from a platform-specific folder under the resource root
 * and uses its /res/add entries to supply the application title and control captions. Instance
 * builds it on first use, and NewCreateInstance replaces the cached instance so the file is read
 * again. Unlike LangHelper, the keys are bare control names with no form prefix.
 */
using System;
using System.Xml;
using System.IO;
using WELRITEC.BaseLibrary;
using System.Windows.Forms;

namespace WELRITEC.Res
{
    public class LangRes
    {
        // 总表文档
        private XmlDocument _xmlDocument;

        private static LangRes _langRes;

        public static LangRes Instance()
        {
            if (_langRes == null)
            {
                _langRes = new LangRes();  
            }
            return _langRes;
        }

        // 创建新的实例
        public static void NewCreateInstance()
        {
            _langRes = new LangRes();
        }

        /// <summary>
        /// There is no try/catch here, so a malformed file throws out of Instance and leaves
        /// _langRes null, and the next call tries again. A missing file only leaves the document
        /// null.
        /// </summary>
        private LangRes()
        {
            string appRootResPath = ApplicationConsts.GetApplicationStartupRootResPath();
            appRootResPath = Path.Combine(appRootResPath, WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetAppSettingsPlatformType());
            string fileRes = Path.Combine(appRootResPath, "langRes.settings");
            if (File.Exists(fileRes))
            {
                _xmlDocument = new XmlDocument();
                _xmlDocument.Load(fileRes);
            }

        }

        /// <summary>
        /// Same fixed text that ResSystemConfig uses when AppName is not set.
        /// </summary>
        public static string DefBidManagerTitle = "投标管家";

        public String GetAppTitle(String defAppTitle)
        {
            String vv = "";
            // Returns defAppTitle unless appTitle has a non-empty entry.
            if (this.GetKeyRes("appTitle", out vv))
            {
                if (!String.IsNullOrEmpty(vv))
                    return vv;
            }
            return defAppTitle;
        }

        //获取控件对应的值
        public bool GetKeyRes(Control control)
        {
            return GetKeyRes(control, control.Name);
        }

        public bool GetKeyRes(Control control, String key)
        {
            String vv = "";
            if (this.GetKeyRes(key, out vv))
            {
                if (!String.IsNullOrEmpty(vv))
                {
                    control.Text = vv;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 获取KEY对应的值
        /// </summary>
        /// <param name="key"></param>
        /// <param name="val"></param>
        /// <returns></returns>
        public bool GetKeyRes(String key, out String val)
        {
            if (this._xmlDocument == null)
            {
                val = "";
                return false; ;
            }
            try
            {
                String strTitle = "";
                // 选择匹配空间名称的项
                XmlNode node = _xmlDocument.SelectSingleNode("/res/add[@key='" + key + "']");
                if (node != null)
                {
                    strTitle = node.Attributes["value"].Value;
                }
                val = strTitle;
                // Returns true only for a non-empty value. A missing document, a missing key or a
                // lookup error all return false with val set to an empty string.
                return !String.IsNullOrEmpty(val);
            }
            catch
            {
                val = "";
                return false;
            }
        }

    }
}
