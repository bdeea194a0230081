/*
 * Holds one shared XML resource document, loaded from a fixed langRes.settings file under the
 * resource root and platform-type folder, and answers key lookups against it. Instance creates the
 * object on its first call, and NewCreateInstance replaces it, reading the file again.
 * GetKeyRes(key, out val) runs the query using LangHelper.ToXPathLiteral. The control and title
 * helpers build on that method and change nothing when the key has no non-empty value.
 */
using System.Xml;
using System.IO;
using System.Windows.Forms;

namespace WELRITEC.Res
{
    public class LangRes
    {
        /// <summary>
        /// Public and writable; nothing in this class reads it.
        /// </summary>
        public static string DefBidManagerTitle = "投标管家";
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
        public static void NewCreateInstance()
        {
            _langRes = new LangRes();
        }

        /// <summary>
        /// The file name carries no language suffix. A missing file leaves _xmlDocument null, but a
        /// parse error is not caught and propagates out of Instance or NewCreateInstance.
        /// </summary>
        private LangRes()
        {
            string StartupRootResPath = ResSystemConfig.SystemConfigManager().GetApplicationStartupRootResPath();
            StartupRootResPath = System.IO.Path.Combine(StartupRootResPath, ResSystemConfig.SystemConfigManager().GetAppSettingsPlatformType());

            string xmlPath = System.IO.Path.Combine(StartupRootResPath, "langRes.settings");
            if (File.Exists(xmlPath))
            {
                _xmlDocument = new XmlDocument();
                _xmlDocument.Load(xmlPath);
            }
        }
        public string GetAppTitle(string defAppTitle)
        {
            string val = "";
            if (GetKeyRes("appTitle", out val) && !string.IsNullOrEmpty(val))
                return val;
            return defAppTitle;
        }
          
        public bool GetKeyRes(Control control)
        {
           // Uses the control's own Name as the key, with no form prefix, unlike the keys
           // LangHelper builds.
           return GetKeyRes(control, control.Name);
        }
        public bool GetKeyRes(Control control,string key)
        {
            string val = "";
            if (GetKeyRes(key, out val) && !string.IsNullOrEmpty(val))
            {
                control.Text = val;
                return true;
            }
            return false;
        }
        public bool GetKeyRes(string key, out string val)
        {
            if (_xmlDocument == null)
            {
                val = "";
                return false;
            }

            try
            {
                string retval = "";
                XmlNode node = _xmlDocument.SelectSingleNode("/res/add[@key=" + LangHelper.ToXPathLiteral(key) + "]");
                if (node != null)
                {
                    retval = node.Attributes["value"].Value;
                }
                val = retval;
                // Returns true only for a non-empty value; a missing node, or a failed read of its
                // value attribute, yields an empty val and false.
                return !string.IsNullOrEmpty(val);
            }
            catch
            {
                val="";
                return false;
            }
        }
    }
}
