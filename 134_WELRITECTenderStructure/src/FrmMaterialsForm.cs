/*
 * Hosts a tender-structure editor inside a skinned window, configured by a startup string of
 * key=value pairs joined by '&'. The constructor parses that string into private fields and Title
 * before the form is shown. On Load the fields are passed to a new FrmTenderStruct, which is
 * embedded in pnlMain, and the caption is replaced with Title.
 */
using Comm.Library;
using WELRITEC.BaseModel;
using WELRITEC.MaterialsManager.Controllers;
using SkinForm.FormUI;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WELRITEC.TenderStructure
{
    public partial class FrmMaterialsForm : FrmSkin
    {
        /// <summary>
        /// Child editor created in the Load handler; null until the form loads.
        /// </summary>
        private FrmTenderStruct _frmTenderStruct = null;

        /// <summary>
        /// Filled from the startup string by AnalyzeParameters; a field stays null when its key is
        /// absent.
        /// </summary>
        private string templatePath;
        private string templateType;
        private string templateTypeCode;
        private string industryType;
        private string industryTypeCode;
        private string professionalType;
        private string professionalTypeCode;
        private string fileID;

        public string Title { get; private set; }

        public FrmMaterialsForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chaining to this() builds the controls before parsing. A parse failure is logged and
        /// shown, not thrown, and the bool result is ignored here.
        /// </summary>
        public FrmMaterialsForm(string strPara)
            : this()
        {
            this.AnalyzeParameters(strPara);
        }

        private bool AnalyzeParameters(string paras)
        {
            try
            {
                Dictionary<string, string> dictionary = new Dictionary<string, string>();
                if (!string.IsNullOrEmpty(paras))
                {
                    // For example, "fileid=7&name=Plan" splits into "fileid=7" and "name=Plan",
                    // which set fileID to "7" and Title to "Plan".
                    string[] keyValues = paras.Trim().Split(new char[] { '&' });
                    foreach (string keyValue in keyValues)
                    {
                        if ((!string.IsNullOrEmpty(keyValue)) && keyValue.Contains("="))
                        {
                            // Splits at the first '=' only, so "a=b=c" gives key "a" and value
                            // "b=c".
                            string key = keyValue.Substring(0, keyValue.IndexOf("="));
                            string value = keyValue.Substring(keyValue.IndexOf("=") + 1);
                            // A repeated identical key makes Add throw, so the catch runs before
                            // any field is assigned.
                            dictionary.Add(key, value);
                        }
                    }
                }
                foreach (KeyValuePair<string, string> item in dictionary)
                {
                    if (!string.IsNullOrEmpty(item.Key))
                    {
                        // Keys match without regard to case, and unknown keys are ignored.
                        switch (item.Key.ToLower())
                        {
                            case "templatepath":
                                this.templatePath = item.Value;
                                break;
                            case "templatetype":
                                this.templateType = item.Value;
                                break;
                            case "templatetypecode":
                                this.templateTypeCode = item.Value;
                                break;
                            case "industrytype":
                                this.industryType = item.Value;
                                break;
                            case "industrytypecode":
                                this.industryTypeCode = item.Value;
                                break;
                            case "professionaltype":
                                this.professionalType = item.Value;
                                break;
                            case "professionaltypecode":
                                this.professionalTypeCode = item.Value;
                                break;
                            case "fileid":
                                this.fileID = item.Value;
                                break;
                            case "name":
                                this.Title = item.Value;
                                break;
                            default:
                                break;
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("素材制作工具启动参数序列化异常：" + ex.ToString());
                WELRITEC.FrmMessageBox.FrmMessage.Show("素材制作工具启动参数序列化异常：" + ex.Message);
                return false;
            }
        }

        private void FrmForFormEdit_Load(object sender, EventArgs e)
        {
            this.Text = "投标文件格式";
            // Only templatePath, fileID and professionalTypeCode from the parsed values are passed
            // here.
            this._frmTenderStruct = new FrmTenderStruct(this.templatePath, false, this.fileID, this.professionalTypeCode, "", true, true);
            MaterialsTemplateController.Manager.EmbedControl(this._frmTenderStruct, this.pnlMain);
            // Overrides the caption set above; without a "name" key Title is null and the caption
            // becomes empty.
            this.Text = string.Format("{0}", Title);
        }

        private void FrmForFormEdit_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

    }
}
