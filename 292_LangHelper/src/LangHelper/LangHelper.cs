/*
 * Translates the text of WinForms controls from an XML language file, but only when the configured
 * language is en-US. InitLangHelper must run first: it reads the language through ResSystemConfig,
 * loads the named file from the CA library path and registers the "ns" prefix. If it does not load
 * the file, _xmlDocument stays null and every lookup returns the control's current text unchanged.
 * GetControls and SetControls walk the control tree, building keys of the form
 * formName_controlName. SetControlText turns each key into text through GetValueByKey, which finds
 * the entry matching _pdfOrCaId and reads the element named after the key.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using CA.Interface;
using System.IO;
using WELRITEC.Res;
using Comm.Library;

namespace LangHelper
{
    /// <summary>
    ///多语言支持 
    /// </summary>
    public class LangHelper
    {
        private XmlDocument _xmlDocument;
        private XmlNamespaceManager _nsmgr;

        /// <summary>
        /// Id of the caList or pdfList entry whose language block supplies translations; it is
        /// compared with each entry's id ignoring case.
        /// </summary>
        private string _pdfOrCaId;

        /// <summary>
        /// Kept so GetValueByKey can choose between the caList and pdfList roots.
        /// </summary>
        private string _fileName;

        /// <summary>
        /// 是否支持多语言
        /// </summary>
        public bool isSupportLanguage = false;

        /// <summary>
        /// 初始化资源
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="pdfOrCaId"></param>
        public void InitLangHelper(string fileName,string pdfOrCaId)
        {
            try 
            {
                string lang = ResSystemConfig.SystemConfigManager().GetLanguage();
                
                // The comparison is exact and case-sensitive, so an empty or missing Language
                // setting also disables translation.
                if(lang != "en-US")
                {
                    _xmlDocument = null;
                    return;
                } 
                _pdfOrCaId = pdfOrCaId;

                _fileName = fileName;

                string file = CommFunctions.GetCALibPath();
                file = Path.Combine(file, fileName);
                // When the file is missing, no document is loaded and isSupportLanguage is left as
                // it was.
                if (File.Exists(file))
                {
                    _xmlDocument = new XmlDocument();
                    _xmlDocument.Load(file);

                    _nsmgr = new XmlNamespaceManager(_xmlDocument.NameTable);
                    // Every XPath below uses the ns: prefix, because elements in a default
                    // namespace are not matched by unprefixed names.
                    _nsmgr.AddNamespace("ns", "http://www.e-bidding.org");

                    this.isSupportLanguage = true;
                }
                
            }
            catch (Exception ex)
            {
                _xmlDocument = null;
                LogHelper.WriteLog("初始化LangHelper实例：",ex);
            }
        }

        /// <summary>
        /// 根据key获取翻译
        /// </summary>
        /// <param name="key"></param>
        /// <param name="str"></param>
        /// <returns></returns>
        public string GetValueByKey(string key,ref string str)
        {
            if (_xmlDocument == null) return str;

            try
            {
                string result = "";

                XmlNode nodePDFList = null;

                // A case-insensitive substring test on the file name: "CALang.xml" selects the
                // caList root, and "PdfLang.xml" selects pdfList.
                if (_fileName.ToLower().Contains("ca"))
                {
                    nodePDFList = _xmlDocument.SelectSingleNode("ns:caList", _nsmgr);
                }
                else
                {
                    nodePDFList = _xmlDocument.SelectSingleNode("ns:pdfList", _nsmgr);
                }

                if (nodePDFList != null)
                {
                    XmlNode nodeFile = null;
                    // The first child whose id matches wins, and its language element becomes the
                    // source of translations.
                    foreach (XmlNode node in nodePDFList.ChildNodes)
                    {
                        XmlNode idNode = node.SelectSingleNode("ns:id", _nsmgr);

                        if (idNode != null && idNode.InnerText.Equals(_pdfOrCaId, StringComparison.OrdinalIgnoreCase))
                        {
                            nodeFile = node.SelectSingleNode("ns:language", _nsmgr);
                            break;
                        }
                    }

                    if (nodeFile == null)
                    {
                        return str;
                    }

                    // The key becomes an element name, so "Form1_btnOK" is looked up as
                    // ns:Form1_btnOK under the language node.
                    XmlNode value = nodeFile.SelectSingleNode("ns:" + key, _nsmgr);

                    if (value == null)
                    {
                        LogHelper.WriteLog("未找到翻译节点：" + key);
                        return str;
                    }

                    result = value.InnerText;

                    return result;
                }
                return str;
            }
            catch
            {
                LogHelper.WriteLog("获取到翻译节点是出错：" + key);
                return str;
            }
        }


        /// <summary>
        /// Uses the form's own Name as the key prefix, translating its direct children and then all
        /// their descendants.
        /// </summary>
        public void GetControls(Control form)
        {
            Control.ControlCollection controlCollects = form.Controls;

            foreach (Control control in controlCollects) //遍历控件集合
            {
                SetControlText(form.Name + "_" + control.Name, control);
                SetControls(form.Name,control);
            }
        }

        /// <summary>
        /// The same traversal, but the caller supplies the prefix, so controls hosted in another
        /// container can reuse a form's keys.
        /// </summary>
        public void GetControls(string formName, Control ParentControl)
        {
            Control.ControlCollection controlCollects = ParentControl.Controls;

            foreach (Control control in controlCollects) //遍历控件集合
            {
                SetControlText(formName + "_" + control.Name, control);

                if (control.Controls != null)
                {
                    SetControls(formName, control);
                }
            }
        }

        /// <summary>
        /// Recurses through every nesting level but keeps the same prefix, so a button1 inside a
        /// panel on Form1 gets the key "Form1_button1".
        /// </summary>
        public void SetControls(string formName, Control controls)
        {
            Control.ControlCollection controlCollects = controls.Controls;

            foreach (Control control in controlCollects) //遍历控件集合
            {
                SetControlText(formName + "_" + control.Name, control);

                if (control.Controls != null)
                {
                    SetControls(formName, control);
                }
            }
        }

        /// <summary>
        /// 设置控件显示文本
        /// </summary>
        /// <param name="key"></param>
        /// <param name="control"></param>
        public void SetControlText(string key,  Control control)
        {
            if (_xmlDocument == null) return;

            try
            {
                // The current text is passed by ref as the fallback, so an untranslated control
                // keeps its text.
                string str = control.Text;
                control.Text = GetValueByKey(key, ref str);
            }
            catch (Exception ex)
            {
                throw ex;
            }
           
        }
    }
}
