/*
 * Loads a per-language XML resource file made of /res/add elements, each with key and value
 * attributes, and uses it to relabel Windows Forms controls or to look up strings by key. The
 * constructor builds the file path from the configured resource root, platform type and language.
 * If the file is missing or fails to load, _xmlDocument stays null and every lookup falls back to
 * its default. Control keys join the form name and the control name with an underscore, and nested
 * controls are handled recursively. ToXPathLiteral quotes each key before it goes into the XPath
 * query, and LangRes uses it too.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Comm.Library;

namespace WELRITEC.Res
{
    public class LangHelper
    {
        private XmlDocument _xmlDocument;
        /// <summary>
        /// True only after the language file has been found and loaded; it stays false when the
        /// file is missing or loading throws.
        /// </summary>
        public  bool isSupportLanguage = false;

        public LangHelper(string setingsName)
        {
            try
            {
                // The file name takes the form "<setingsName>.<language>.settings" and is looked
                // for under the resource root plus the platform-type subfolder.
                setingsName = setingsName + "." + ResSystemConfig.SystemConfigManager().GetLanguage() + ".settings";
                string StartupRootResPath = ResSystemConfig.SystemConfigManager().GetApplicationStartupRootResPath();
                StartupRootResPath = System.IO.Path.Combine(StartupRootResPath, ResSystemConfig.SystemConfigManager().GetAppSettingsPlatformType());

                string ResPath = System.IO.Path.Combine(StartupRootResPath, setingsName);
                
                if (System.IO.File.Exists(ResPath))
                {
                    _xmlDocument = new XmlDocument();
                    _xmlDocument.Load(ResPath);
                    isSupportLanguage = true;
                }
            }
            catch (Exception ex)
            {
                // Any failure while building the path or parsing the XML is logged and leaves the
                // instance without a document, so later lookups return their defaults instead of
                // throwing.
                _xmlDocument = null;
                LogHelper.WriteLog("初始化LangHelper实例：", ex);
            }
        }

        /// <summary>
        /// Wraps value as an XPath string literal. Single quotes are used unless the value contains
        /// one; otherwise double quotes are used unless it contains both, in which case the pieces
        /// are joined with concat. For a'b"c the Replace yields a',"'",'b"c, giving
        /// concat('a',"'",'b"c'). Null becomes the empty literal.
        /// </summary>
        internal static string ToXPathLiteral(string value)
        {
            if (value == null) return "''";
            if (value.IndexOf('\'') < 0) return "'" + value + "'";
            if (value.IndexOf('"') < 0) return "\"" + value + "\"";
            return "concat('" + value.Replace("'", "',\"'\",'") + "')";
        }

        /// <summary>
        /// Only the direct children of form are visited here; each child's text is set and the
        /// child is passed to SetControls, which sets that child's own children and goes deeper.
        /// </summary>
        public void GetControls(System.Windows.Forms.Control form)
        {
            System.Windows.Forms.Control.ControlCollection ctls = form.Controls;
            foreach (System.Windows.Forms.Control ct in ctls)
            {
                // The key prefix is always the form's name, and SetControls passes it down, so an
                // entry such as MainForm_btnOk applies to btnOk at any depth.
                SetControlText(string.Format("{0}_{1}", form.Name, ct.Name), ct);
                SetControls(form.Name, ct);
            }
        }
        /// <summary>
        /// Performs the same walk as GetControls(form) but can start from any parent control, with
        /// the key prefix supplied by the caller instead of taken from the parent's name.
        /// </summary>
        public void GetControls(string formName, System.Windows.Forms.Control ParentControl)
        {
            System.Windows.Forms.Control.ControlCollection ctls = ParentControl.Controls;
            foreach (System.Windows.Forms.Control ct in ctls)
            {
                SetControlText(string.Format("{0}_{1}", formName, ct.Name), ct);

                if (ct.Controls != null)
                {
                    SetControls(formName, ct);
                }
            }
        }
        /// <summary>
        /// Recurses depth first: each child is relabelled before its own children are visited, and
        /// every key uses the same formName.
        /// </summary>
        public void SetControls(string formName, System.Windows.Forms.Control controls)
        {
            System.Windows.Forms.Control.ControlCollection ctls = controls.Controls;
            foreach (System.Windows.Forms.Control ct in ctls)
            {
                SetControlText(string.Format("{0}_{1}", formName, ct.Name), ct);

                if (ct.Controls != null)
                {
                    SetControls(formName, ct);
                }
            }
        }

        public void SetControlText(string key, System.Windows.Forms.Control control)
        {
            // Without a document there is no language file, so controls keep their designer text.
            if (_xmlDocument == null) return;

            try
            {
                string val = "";

                // Only the first add element whose key matches is used.
                XmlNode node = _xmlDocument.SelectSingleNode("/res/add[@key=" + ToXPathLiteral(key) + "]");
                if (node != null)
                {
                    val = node.Attributes["value"].Value;
                }

                // An empty or missing value leaves the control's text unchanged.
                if (!string.IsNullOrEmpty(val))
                {
                    control.Text = val;
                }
            }
            catch (Exception ex)
            {
                // An add element with no value attribute makes Attributes["value"] null, and the
                // resulting exception is rethrown to the caller, whereas the GetValueByKey
                // overloads swallow it.
                throw ex;
            }
        }

        /// <summary>
        /// Returns the stored value, or an empty string when there is no document, no matching key,
        /// an empty value or any error during the lookup.
        /// </summary>
        public string GetValueByKey(string key)
        {
            if (_xmlDocument == null) return "";

            try
            {
                string val = "";

                XmlNode node = _xmlDocument.SelectSingleNode("/res/add[@key=" + ToXPathLiteral(key) + "]");
                if (node != null)
                {
                    val = node.Attributes["value"].Value;
                }

                if (!string.IsNullOrEmpty(val))
                {
                    return val;
                }
                return "";
            }
            catch{ return ""; }
        }
        /// <summary>
        /// Performs the same lookup, but the fallback is the current str; on a hit str is
        /// overwritten through the ref, so the caller's variable changes as well.
        /// </summary>
        public string GetValueByKey(string key, ref string str)
        {
            if (_xmlDocument == null) return str;

            try
            {
                string val = "";

                XmlNode node = _xmlDocument.SelectSingleNode("/res/add[@key=" + ToXPathLiteral(key) + "]");
                if (node != null)
                {
                    val = node.Attributes["value"].Value;
                }

                if (!string.IsNullOrEmpty(val))
                {
                    str = val;
                    return str;
                }
                return str;
            }
            catch { return str; }
        }
        /// <summary>
        /// Returns the translated value if one is found, otherwise ControlText unchanged; the
        /// parameter is a copy, so the caller's string is not modified.
        /// </summary>
        public string GetValueByKey(string key, string ControlText)
        {
            if (_xmlDocument == null) return ControlText;

            try
            {
                string val = "";

                XmlNode node = _xmlDocument.SelectSingleNode("/res/add[@key=" + ToXPathLiteral(key) + "]");
                if (node != null)
                {
                    val = node.Attributes["value"].Value;
                }

                if (!string.IsNullOrEmpty(val))
                {
                    ControlText = val;
                    return ControlText;
                }
                return ControlText;
            }
            catch { return ControlText; }
        }

        /// <summary>
        /// isGetValue is true only when a non-empty value was found, which lets callers tell a
        /// translation apart from the returned fallback ControlText.
        /// </summary>
        public string GetValueByKey(string key, string ControlText,out bool isGetValue)
        {
            if (_xmlDocument == null)
            {
                isGetValue = false;
                return ControlText;
            }

            try
            {
                string val = "";

                XmlNode node = _xmlDocument.SelectSingleNode("/res/add[@key=" + ToXPathLiteral(key) + "]");
                if (node != null)
                {
                    val = node.Attributes["value"].Value;
                }

                if (!string.IsNullOrEmpty(val))
                {
                    ControlText = val;
                    isGetValue = true;
                    return ControlText;
                }
                isGetValue = false;
                return ControlText;
            }
            catch
            {
                isGetValue = false;
                return ControlText;
            }
        }
    }
}
