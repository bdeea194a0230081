/*
 * Hosts one of three template editors, chosen from a startup string. The string constructor parses
 * "key=value" pairs joined by "&" into the shared Const settings. On load, Const.templateTypeCode
 * selects a review-index, invalid-clause or tender-document editor, embeds it in pnlMain and
 * appends Const.Title to the window title. On closing, the same code decides whether to ask, save,
 * export or cancel.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Comm.Library;
using WELRITEC.BaseLibrary;
using WELRITEC.MaterialsManager.Controllers;
using WELRITEC.StructuralIndicators.Model;
using WELRITEC.TenderStructure;
using SkinForm.FormUI;
using System.Collections.Generic;
using FrmMessage = WELRITEC.FrmMessageBox.FrmMessage;

namespace WELRITEC.MaterialsManager
{
    public partial class FrmMaterialsForm : FrmSkin
    {
        //结构化审查要素 - 考评要素编辑器
        private WELRITEC.StructuralIndicators.FrmMain _frmMain = null;
        /// <summary>
        /// Set only in the tenderdocument branch of the load handler, and used at closing only for
        /// that same type code.
        /// </summary>
        private FrmTenderStruct _frmTenderStruct =null;
        // 废标条款 (the screen opens this window for invalidclause materials too; 111's FrmForFormEdit is its other version)
        private WELRITEC.InvalidClause.Views.FrmAbandonedCondition _frmAbandonedCondition = null;


        public FrmMaterialsForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="strPara">启动参数</param>
        public FrmMaterialsForm(string strPara)
            : this()
        {
            // Parsing runs after InitializeComponent and fills Const before the Load handler reads
            // it.
            AnalyzeParameters(strPara);
        }

        private bool AnalyzeParameters(string paras)
        {
            try
            {
                Dictionary<string, string> dic = new Dictionary<string, string>();
                if (!string.IsNullOrEmpty(paras))
                {
                    // Example: "templateTypeCode=invalidclause&fileId=7&name=A=B" gives three
                    // pairs, each cut at its first "=", so fileID becomes "7" and the title "A=B".
                    // Pieces without "=" are dropped.
                    string[] strKeyValues = paras.Trim().Split('&');

                    foreach (string strKeyValue in strKeyValues)
                    {
                        if (!string.IsNullOrEmpty(strKeyValue))
                        {
                            if (strKeyValue.Contains("="))
                            {
                                string strKey = strKeyValue.Substring(0, strKeyValue.IndexOf("="));
                                string strValue = strKeyValue.Substring(strKeyValue.IndexOf("=") + 1);
                                // A repeated key makes Add throw, so the catch runs before any
                                // Const field is set and false is returned. The constructor does
                                // not read the result.
                                dic.Add(strKey, strValue);
                            }
                        }
                    }

                }

                foreach (var kvp in dic)
                {
                    if (!string.IsNullOrEmpty(kvp.Key))
                    {
                        // Keys match in any letter case. Values are stored as given, and unknown
                        // keys are ignored.
                        switch (kvp.Key.ToLower())
                        {
                            case "templatepath":
                                Const.templatePath = kvp.Value;
                                break;
                            case "templatetype":
                                Const.templateType = kvp.Value;
                                break;
                            case "templatetypecode":
                                Const.templateTypeCode = kvp.Value;
                                break;
                            case "industrytype":
                                Const.industryType = kvp.Value;
                                break;
                            case "industrytypecode":
                                Const.industryTypeCode = kvp.Value;
                                break;
                            case "professionaltype":
                                Const.professionalType = kvp.Value;
                                break;
                            case "professionaltypecode":
                                Const.professionalTypeCode = kvp.Value;
                                break;
                            case "fileid":
                                Const.fileID = kvp.Value;
                                break;
                            case "name":
                                Const.Title = kvp.Value;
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
                FrmMessage.Show("素材制作工具启动参数序列化异常：" + ex.Message);
                return false;
            }
        }


        private void FrmForFormEdit_Load(object sender, EventArgs e)
        {

            //模板管理 - 评审指标
            if (Const.templateTypeCode.ToLower() == "evaluationindex")
            {
                // The two review-index branches differ only in isPrequalification and the window
                // title. Factors are read from a Chapters folder under the template path.
                StructuralIndicatorsVto structuralIndicatorsVto = new StructuralIndicatorsVto
                {
                    factorTemplatePath = Const.templatePath + Path.DirectorySeparatorChar + "Chapters",
                    filePath = Const.templatePath,
                    isPack = false,
                    isShowDefaultIndicatorsTemplate = false,
                    isPrequalification = false,
                    isShowEvlPoint = false,
                    packNameConstValue = "标段",
                    fileId = Const.fileID,
                    professionalTypeCode = Const.professionalTypeCode

                };
                Text = "评审指标";

                _frmMain = new StructuralIndicators.FrmMain(structuralIndicatorsVto);
                // Data is loaded before the editor is embedded in the panel.
                _frmMain.RefreshData();
                MaterialsTemplateController.Manager.EmbedControl(_frmMain,pnlMain);

            }
            else if (Const.templateTypeCode.ToLower() == "evaluationindex_qualification")
            {
                Text = "评审指标-资审文件专用";

                StructuralIndicatorsVto structuralIndicatorsVto = new StructuralIndicatorsVto
                {
                    factorTemplatePath = Const.templatePath + Path.DirectorySeparatorChar + "Chapters",
                    filePath = Const.templatePath, 
                    isPack = false,
                    isShowDefaultIndicatorsTemplate = false, 
                    isPrequalification = true,
                    isShowEvlPoint = false,
                    packNameConstValue = "标段",
                    fileId=Const.fileID,
                    professionalTypeCode=Const.professionalTypeCode 

                };


                _frmMain = new StructuralIndicators.FrmMain(structuralIndicatorsVto);
                _frmMain.RefreshData();
                MaterialsTemplateController.Manager.EmbedControl(_frmMain,pnlMain);


            }

            //模板管理 - 废标条款
            else if (Const.templateTypeCode.ToLower() == "invalidclause")
            {
                Text = "废标条款";
                _frmAbandonedCondition = new WELRITEC.InvalidClause.Views.FrmAbandonedCondition(Const.templatePath, Const.fileID, Const.professionalTypeCode);
                MaterialsTemplateController.Manager.EmbedControl(_frmAbandonedCondition, pnlMain);
            }

            //模板管理 - 投标文件格式
            else if (Const.templateTypeCode.ToLower() == "tenderdocument")
            {

                Text = "投标文件格式";
                _frmTenderStruct = new FrmTenderStruct(editPath: Const.templatePath, isPrequalification: false,
                    fileId: Const.fileID, professionalTypeCode: Const.professionalTypeCode);
                _frmTenderStruct.RefreshData();
                MaterialsTemplateController.Manager.EmbedControl(_frmTenderStruct, pnlMain);

            }


            // Example: a branch title T and a Const.Title of A give the window title "T-A".
            this.Text = string.Format("{0}-{1}", this.Text, Const.Title);
        }






        private void FrmForFormEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Contains matches both evaluationindex and evaluationindex_qualification. Yes saves
            // through _frmMain and closes; No cancels the close.
            if (Const.templateTypeCode.ToLower().Contains("evaluationindex"))
            {
                if (FrmMessage.Show("请确认是否关闭本窗体？", "保存", FrmMessageType.YesNo) == DialogResult.Yes)
                    _frmMain.SaveData();
                else
                    e.Cancel = true;
            }
            else if (Const.templateTypeCode.ToLower() == "invalidclause")
            {
                // As 111's FrmForFormEdit: no question when there were and are no clauses.
                if ((_frmAbandonedCondition._abandonedConditionInfoList == null || _frmAbandonedCondition._abandonedConditionInfoList.ItemList.Count == 0)
                    && (_frmAbandonedCondition.InitialAbandonedConditionInfoList == null || _frmAbandonedCondition.InitialAbandonedConditionInfoList.ItemList.Count == 0))
                    return;
                // Reached only when the current or the initial clause list has items. Answering No
                // still closes the window without saving.
                if (FrmMessage.Show("是否保存废标条款？", "保存", FrmMessageType.YesNo) == DialogResult.Yes)
                    _frmAbandonedCondition.SaveData();
            }
            else if (Const.templateTypeCode.ToLower() == "tenderdocument")
            {
                // Yes saves the structure and then exports it as PDF, in that order; No cancels
                // the close. Any other type code closes with no prompt.
                if (FrmMessage.Show("请确认是否关闭本窗体？", "保存", FrmMessageType.YesNo) == DialogResult.Yes)
                {
                    _frmTenderStruct.SaveTenderStruct();
                    _frmTenderStruct.SaveAsPDF();
                }
                else
                    e.Cancel = true;
            }
        }
    }
}
