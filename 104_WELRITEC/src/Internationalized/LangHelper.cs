/*
 * Translates Windows Forms controls and plain strings from a per-module XML resource file chosen
 * by the currently selected language. The constructor finds the language folder through
 * ResSystemConfig and loads the file once. Every lookup after that runs an XPath query for
 * /res/add[@key=...] and reads the value attribute. The traversal methods build keys from a form
 * name and each control's name and pass them to SetControlText, while the GetValueByKey overloads
 * differ only in what they return when no non-empty value is found. If the file is absent or fails
 * to load, the document stays null and each lookup falls back without error.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using Comm.Library.Log;

namespace WELRITEC.Internationalized
{
    public class LangHelper
    {
        // 总表文档
        private XmlDocument _xmlDocument;

        public LangHelper(string setingsName)
        {
            try
            {
                setingsName += ".settings";
                // Folder is LanguageResources plus the selected language code, e.g.
                // "...\res\LanguageResources\en\WELRITEC.Main.settings" for code "en".
                string appRootResPath = Path.Combine(ResSystemConfig.SystemConfigManager().GetLanguageResourcesPath(), ResSystemConfig.SystemConfigManager().GetLanguageCurrentType());

                // 返回资源文件
                string fileRes = Path.Combine(appRootResPath, setingsName);
                // A missing file is not treated as an error: the document simply stays null.
                if (File.Exists(fileRes))
                {
                    _xmlDocument = new XmlDocument();
                    _xmlDocument.Load(fileRes);
                }

            }
            catch (Exception e)
            {
                // Load errors are logged and leave the document null instead of propagating, so a
                // broken file behaves like a missing one.
                _xmlDocument = null;
                LogHelper.WriteLog("初始化LangHelper实例：", e);
            }
        }
        #region  国际化功能
        /// <summary>
        /// This accessor and the next one ask the shared ResSystemConfig instance, not the loaded
        /// resource file.
        /// </summary>
        public bool GetIsSupportLanguage()
        {
            return ResSystemConfig.SystemConfigManager().GetIsSupportLanguage();
        }

        public String GetLanguageCurrentCode()
        {
            return ResSystemConfig.SystemConfigManager().GetLanguageCurrentType();
        }

        //遍历所有控件
        public void GetControls(Control form)
        {
            Control.ControlCollection controls = form.Controls;
            foreach (Control control in controls)
            {
                // Keys here are "formName_controlName"; each top-level control is set, then its
                // children.
                SetControlText(string.Format(@"{0}_{1}", form.Name, control.Name), control);
                // Descendants keep the top form's name as their prefix, not their parent's name:
                // form FrmA holding panel P, which holds button B, gives the keys FrmA_P and
                // FrmA_B.
                SetControls(form.Name, control);
            }
        }

        // 遍历所有控件
        public void GetControls(string formName, Control ParentControl)
        {
            // Works like the other overload, but the caller supplies the key prefix, so a
            // container's contents can be translated under a chosen form name.
            Control.ControlCollection controls = ParentControl.Controls;
            foreach (Control control in controls)
            {
                this.SetControlText(string.Format(@"{0}_{1}", formName, control.Name), control);
                if (control.Controls != null)
                {
                    SetControls(formName, control);
                }
            }
        }

        public void SetControls(string formName, Control controls)
        {

            Control.ControlCollection cs = controls.Controls;
            // Recurses depth-first through every nested control collection and prefixes all keys
            // with the same formName.
            foreach (Control control in cs)
            {
                SetControlText(string.Format(@"{0}_{1}", formName, control.Name), control);
                if (control.Controls != null)
                {
                    SetControls(formName, control);
                }
            }
        }

        public void SetControlText(String key, Control control)
        {
            // With no loaded file, the control's Text is left unchanged.
            if (this._xmlDocument == null)
            {
                return;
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
                // A missing entry or an empty value leaves the current Text in place, so
                // untranslated controls keep their designer text.
                if (!String.IsNullOrEmpty(strTitle))
                {
                    control.Text = strTitle;
                }
            }
            catch (Exception ex)
            {
                // Unlike the GetValueByKey overloads, a failure here reaches the caller; for
                // example, an entry with no value attribute throws.
                throw ex;
            }
        }

        /// <summary>
        /// 获取KEY对应的值
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public string GetValueByKey(string key)
        {
            // Returns an empty string when nothing is loaded, when the key is missing and when the
            // entry is empty, so callers cannot tell these cases apart.
            if (this._xmlDocument == null)
            {
                return "";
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
                if (!string.IsNullOrEmpty(strTitle))
                {
                    return strTitle;
                }
                else
                {
                    return "";
                }
            }
            catch
            {
                // Any lookup error returns an empty string, for example a key containing a single
                // quote that breaks the XPath expression, or an entry with no value attribute.
                return "";
            }
        }

        /// <summary>
        /// 获取KEY对应的值
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public string GetValueByKey(string key, ref string str)
        {
            // str is both the default and the result: it is overwritten only when a non-empty
            // translation exists, so on a miss the caller's variable keeps its old text.
            if (this._xmlDocument == null)
            {
                return str;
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
                if (!string.IsNullOrEmpty(strTitle))
                {
                    str = strTitle;
                    return str;
                }
                else
                {
                    return str;
                }
            }
            catch
            {
                return str;
            }
        }

        /// <summary>
        /// 获取KEY对应的值
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public string GetValueByKey(string key, string ControlText)
        {
            // ControlText is passed by value, so the assignment below changes only the local copy;
            // the caller gets the translation only through the return value.
            if (this._xmlDocument == null)
            {
                return ControlText;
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
                if (!string.IsNullOrEmpty(strTitle))
                {
                    ControlText = strTitle;
                    return ControlText;
                }
                else
                {
                    return ControlText;
                }
            }
            catch
            {
                return ControlText;
            }
        }


        /// <summary>
        /// 获取KEY对应的值
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public string GetValueByKey(string key, string ControlText, out bool isGetValue)
        {
            // isGetValue is true only when a non-empty entry is found; for example, a key whose
            // value attribute is empty returns ControlText with isGetValue set to false.
            if (this._xmlDocument == null)
            {
                isGetValue = false;
                return ControlText;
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
                if (!string.IsNullOrEmpty(strTitle))
                {
                    ControlText = strTitle;
                    isGetValue = true;
                    return ControlText;
                }
                else
                {
                    isGetValue = false;
                    return ControlText;
                }
            }
            catch
            {
                isGetValue = false;
                return ControlText;
            }
        }

        # endregion
    }
}
