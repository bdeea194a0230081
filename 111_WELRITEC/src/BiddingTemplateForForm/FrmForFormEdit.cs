/*
 * Hosts one of three editor forms inside a maximized shell window, chosen by
 * Consts.templateTypeCode. The constructor parses an optional argument string into the shared
 * Consts fields. Load then reads those fields, builds the matching editor with the template path,
 * file ID and professional type code, and embeds it in pnlBack. On closing, the same code decides
 * how the editor's data is saved: evaluation data is saved without asking, while invalid clauses
 * and tender structure are saved only after a Yes answer.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SkinForm.FormUI;
using WELRITEC.StructuralIndicators;
using WELRITEC.Res;
using WELRITEC.InvalidClause.Views;
using WELRITEC.TenderStructure;
using Comm.Library;
using WELRITEC.BaseLibrary;

namespace WELRITEC.BiddingTemplateForForm
{
    public partial class FrmForFormEdit : FrmSkin
    {
        /// <summary>
        /// Only the editor picked in Load is created; the other two fields stay null for the life
        /// of the form.
        /// </summary>
        WELRITEC.StructuralIndicators.FrmMain _frmMain;
        FrmAbandonedCondition _frmAbandonedCondition;
        FrmTenderStruct _frmTenderStruct;

        /// <summary>
        /// Passing an empty string parses nothing, so the Consts values already set by the caller
        /// are kept.
        /// </summary>
        public FrmForFormEdit(string para)
        {
            InitializeComponent();

            //解析传进来的参数，将参数放到静态变量中
            MakeStrToDic(para);
        }

        /// <summary>
        /// 字符串序列化字典
        /// </summary>
        /// <param name="_ParaStr"></param>
        public bool MakeStrToDic(string _ParaStr)
        {
            // Returns false only when parsing throws; unknown keys, pieces without '=' and an
            // empty input still give true.
            bool res = true;

            try
            {
                Dictionary<string, string> _listParam = new Dictionary<string, string>();
                if (!string.IsNullOrEmpty(_ParaStr))
                {
                    string _strParams = _ParaStr.Trim();
                    string[] strList = _strParams.Split('&');
                    foreach (var str in strList)
                    {
                        if (!string.IsNullOrEmpty(str) && str.Contains("="))
                        {
                            // Splits at the first '=', so the value may itself contain '='; e.g.
                            // "templatePath=C:\a=b" gives key templatePath and value C:\a=b.
                            // Values are not trimmed.
                            string key = str.Substring(0, str.IndexOf("="));
                            string value = str.Substring(str.IndexOf("=") + 1);
                            // Add throws on a repeated key (including two pieces with an empty
                            // key), which lands in the catch before any Consts field is assigned,
                            // leaving them all unchanged.
                            _listParam.Add(key, value);
                        }
                    }
                }


                foreach (var kv in _listParam)
                {
                    if (!string.IsNullOrEmpty(kv.Key))
                    {
                        // Keys match case-insensitively, e.g. TemplateTypeCode; keys not listed
                        // here are ignored.
                        switch (kv.Key.ToLower())
                        {
                            case "templatepath": Consts.templatePath = kv.Value; break;
                            case "templatetype": Consts.templateType = kv.Value; break;
                            case "templatetypecode": Consts.templateTypeCode = kv.Value; break;
                            case "industrytype": Consts.industryType = kv.Value; break;
                            case "industrytypecode": Consts.industryTypeCode = kv.Value; break;
                            case "professionaltype": Consts.professionalType = kv.Value; break;
                            case "professionaltypecode": Consts.professionalTypeCode = kv.Value; break;
                            case "fileid": Consts.fileID = kv.Value; break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                res = false;

                LogHelper.WriteLog("范本制作工具启动参数序列化异常:" + ex.Message);
            }
            return res;
        }

        private void FrmForFormEdit_Load(object sender, EventArgs e)
        {
            //设置整个窗體的大小
            this.MinimumSize = new Size(SystemInformation.WorkingArea.Width, SystemInformation.WorkingArea.Height);


            if (Consts.templateTypeCode.ToLower() == Consts.CONST_EVALUATIONINDEX_MATERIAL)
            {
                this.Text = "评审指标";
                // The editor gets the template folder and its Chapters subfolder, e.g. C:\T
                // becomes C:\T\Chapters; the final argument is false here and true in the
                // qualification branch.
                _frmMain = new FrmMain(Consts.templatePath, Consts.templatePath + Consts.CONST_BACKSLASH + Consts.CONST_CHAPTER_FOLDER, "", false, true, Consts.fileID, Consts.professionalTypeCode, false);
                LoadExternalForm(_frmMain);

            }
            else if (string.Equals(Consts.templateTypeCode, "EvaluationIndex_Qualification"))
            {
                // Compared case-sensitively against the exact text, unlike the other branches
                // which lower-case the code first.
                this.Text = "评审指标-资审文件专用";
                _frmMain = new FrmMain(Consts.templatePath, Consts.templatePath + Consts.CONST_BACKSLASH + Consts.CONST_CHAPTER_FOLDER, "", false, true, Consts.fileID, Consts.professionalTypeCode, true);
                LoadExternalForm(_frmMain);


            }
            else if (Consts.templateTypeCode.ToLower() == Consts.CONST_INVALIDCLAUSE_MATERIAL)
            {
                this.Text = "废标条款";
                _frmAbandonedCondition = new FrmAbandonedCondition(Consts.templatePath, Consts.fileID, Consts.professionalTypeCode);
                LoadExternalForm(_frmAbandonedCondition);
            }
            else if (Consts.templateTypeCode.ToLower() == Consts.CONST_TENDERDOCUMENT_MATERIAL)
            {
                this.Text = "投标文件格式";
                _frmTenderStruct = new FrmTenderStruct(Consts.templatePath, false, Consts.fileID, Consts.professionalTypeCode);
                LoadExternalForm(_frmTenderStruct);
                // Runs only after the editor has been docked and shown inside pnlBack.
                _frmTenderStruct.SetControlLocation();
            }
        }

        /// <summary>
        /// 加载外部窗体
        /// </summary>
        /// <param name="externalForm"></param>
        private void LoadExternalForm(Form externalForm)
        {
            // TopLevel must be cleared before Parent is set, since WinForms refuses to parent a
            // top-level form to a control.
            externalForm.TopLevel = false;
            externalForm.Parent = pnlBack;
            externalForm.FormBorderStyle = FormBorderStyle.None;
            externalForm.Dock = DockStyle.Fill;
            externalForm.Show();
        }

        /// <summary>
        /// Uses Contains for the evaluation check, so any code containing evaluationindex,
        /// including the qualification code, saves through _frmMain without a prompt.
        /// </summary>
        private void FrmForFormEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
            //评审指标
            if (Consts.templateTypeCode.ToLower().Contains(Consts.CONST_EVALUATIONINDEX_MATERIAL))
            {
                // 关闭时进行保存
                _frmMain.SaveData();

            }
            else if (Consts.templateTypeCode.ToLower() == Consts.CONST_INVALIDCLAUSE_MATERIAL)
            {
                // 关闭时进行保存
                if (_frmAbandonedCondition._abandonedConditionInfoList == null || _frmAbandonedCondition._abandonedConditionInfoList.ItemList.Count == 0)
                {
                    // Skips the prompt only when both the current and the initial clause lists are
                    // null or empty, so nothing exists to save.
                    if (_frmAbandonedCondition.InitialAbandonedConditionInfoList == null || _frmAbandonedCondition.InitialAbandonedConditionInfoList.ItemList.Count == 0)
                        return;
                }

                if (FrmMessage.Show("是否保存废标条款？", "保存", FrmMessageType.YesNo) == DialogResult.Yes)
                    _frmAbandonedCondition.SaveData();
            }


            //范本结构
            else if (Consts.templateTypeCode.ToLower() == Consts.CONST_TENDERDOCUMENT_MATERIAL)
            {
                if (FrmMessage.Show("是否保存投标文档结构？", "保存", FrmMessageType.YesNo) == DialogResult.Yes)
                    _frmTenderStruct.SaveTenderStruct();
            }
        }
    }
}
