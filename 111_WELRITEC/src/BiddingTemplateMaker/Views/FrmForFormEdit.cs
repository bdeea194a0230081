/*
 * Hosts one of three template editors in a full-screen window, chosen by launch parameters. The
 * constructor first parses the parameter string into the shared Consts fields, then reads the
 * template path, file id and type code back from Consts, so values passed here override earlier
 * ones. On Load the type code picks the editor and embeds it in pnlBack. On FormClosing the same
 * code picks the type that pnlBack.Controls[0] is cast to and the save method that runs.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using WELRITEC.BiddingTemplateMakerNew;
using Comm.Library;
namespace WELRITEC.BiddingTemplateMaker.Views
{
    public partial class FrmForFormEdit : SkinForm.FormUI.FrmSkin
    {
        /// <summary>
        /// 初始化界面的文件地址
        /// </summary>
        private string InitialFilePath;

        /// <summary>
        /// 范本文件的文件ID
        /// </summary>
        private string FileId;

        /// <summary>
        /// 材料类型(代码)
        /// </summary>
        private string TemplateTypeCode;

        public FrmForFormEdit(string para)
        {
            InitializeComponent();
            this.MakeStrToDic(para);
            this.InitialFilePath = Consts.templatePath;
            this.FileId = Consts.fileID;
            // Lowercased here, so the comparisons in Load and FormClosing see the code in lower
            // case.
            this.TemplateTypeCode = Consts.templateTypeCode.ToLower();
        }

        /// <summary>
        /// 将字符串暗格式化为字典
        /// </summary>
        /// <param name="_ParaStr"></param>
        /// <returns></returns>
        public bool MakeStrToDic(string _ParaStr)
        {
            // Becomes false only when parsing throws; the constructor ignores this result.
            bool retValue = true;
            Dictionary<string, string> dic = new Dictionary<string, string>();
            try
            {
                
                dic = new Dictionary<string, string>();
                if (!string.IsNullOrEmpty(_ParaStr))
                {
                    // Pairs are separated by '&' and split at the first '=', so
                    // "fileId=7&templateTypeCode=a=b" yields fileId→7 and templateTypeCode→a=b.
                    string[] pArr = _ParaStr.Trim().Split('&');
                    foreach (var p in pArr)
                    {
                        // Pieces without '=' are skipped; a piece such as "=v" gives an empty key,
                        // which the second loop ignores.
                        if (!string.IsNullOrEmpty(p) && p.Contains("="))
                        {
                            string key = p.Substring(0, p.IndexOf('='));
                            string value = p.Substring(p.IndexOf('=') + 1);
                            // A key repeated with the same case makes Add throw, so control jumps
                            // to the catch before the second loop and no Consts field is set; keys
                            // differing only in case are both kept, and the later one wins in the
                            // switch.
                            dic.Add(key, value);
                        }
                    }
                }
                foreach (var p in dic)
                {
                    if (!string.IsNullOrEmpty(p.Key))
                    {
                        // Key matching is case-insensitive, and unknown keys are ignored.
                        switch (p.Key.ToLower())
                        {
                            case "templatepath":
                                Consts.templatePath = p.Value;
                                break;
                            case "templatetype":
                                Consts.templateType = p.Value;
                                break;
                            case "templatetypecode":
                                Consts.templateTypeCode = p.Value;
                                break;
                            case "industrytype":
                                Consts.industryType = p.Value;
                                break;
                            case "industrytypecode":
                                Consts.industryTypeCode = p.Value;
                                break;
                            case "professionaltype":
                                Consts.professionalType = p.Value;
                                break;
                            case "professionaltypecode":
                                Consts.professionalTypeCode = p.Value;
                                break;
                            case "fileid":
                                Consts.fileID = p.Value;
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
               
                string eex = ex.Message;
                retValue = false;
                // The failure is logged and reported only through the return value, so
                // construction continues with whatever Consts already held.
                LogHelper.WriteLog("范本制作工具启动参数序列化异常:" + ex.Message);
            
            }
            
            return retValue;
        }
        private void SetFormSize()
        {
            // The form is sized to the working area, which excludes the taskbar, and that size
            // becomes the minimum, so the window cannot be made smaller.
            this.Size = new System.Drawing.Size(System.Windows.Forms.SystemInformation.WorkingArea.Width, System.Windows.Forms.SystemInformation.WorkingArea.Height);
            this.MinimumSize = this.Size;
        }

        private void FrmForFormEdit_Load(object sender, EventArgs e)
        {
            //设置界面大小
            SetFormSize();
            // If the code matches none of the three constants, pnlBack stays empty and the title
            // keeps its designer value.
            if (this.TemplateTypeCode == Consts.CONST_EVALUATIONINDEX_MATERIAL)
            {
                this.Text = "评审指标";
                //结构化指标填报界面
                StructuralIndicators.FrmMain StructuralIndicatorsMainForm = new StructuralIndicators.FrmMain(this.InitialFilePath, this.InitialFilePath + Consts.CONST_BACKSLASH + Consts.CONST_CHAPTER_FOLDER, "", false, true, this.FileId);
                LoadExternalForm(StructuralIndicatorsMainForm);
            }
            else if (this.TemplateTypeCode == Consts.CONST_INVALIDCLAUSE_MATERIAL)
            {
                this.Text = "废标条款";
                //废标条款界面
                InvalidClause.Views.FrmAbandonedCondition frmAbandonedCondition = new InvalidClause.Views.FrmAbandonedCondition(this.InitialFilePath, this.FileId);
                LoadExternalForm(frmAbandonedCondition);
            }
            else if (this.TemplateTypeCode == Consts.CONST_TENDERDOCUMENT_MATERIAL)
            {
                this.Text = "投标文件格式";
                //投标文件格式
                TenderStructure.FrmTenderStruct frmTenderStruct = new TenderStructure.FrmTenderStruct(this.InitialFilePath, true, this.FileId);
                LoadExternalForm(frmTenderStruct);
                // Called after LoadExternalForm, once the editor is parented to pnlBack, docked
                // and shown.
                frmTenderStruct.SetControlLocation();
            }
        }

        private void LoadExternalForm(Form externalForm)
        {
            // A form must stop being top-level before it can be parented to another control;
            // removing the border and filling the panel makes it appear as part of this window.
            externalForm.TopLevel = false;
            externalForm.Parent = this.pnlBack;
            externalForm.FormBorderStyle = FormBorderStyle.None;
            externalForm.Dock = DockStyle.Fill;
            externalForm.Show();
        }

        private void FrmForFormEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saving relies on Load having added this editor as the first child of pnlBack. It
            // runs on every close attempt, and nothing here cancels the close.
            if (this.TemplateTypeCode == Consts.CONST_EVALUATIONINDEX_MATERIAL)
            {
                StructuralIndicators.FrmMain StructuralIndicatorsMainForm = (StructuralIndicators.FrmMain)this.pnlBack.Controls[0];
                StructuralIndicatorsMainForm.SaveData();
            }
            else if (this.TemplateTypeCode == Consts.CONST_INVALIDCLAUSE_MATERIAL)
            {
                InvalidClause.Views.FrmAbandonedCondition frmAbandonedCondition = (InvalidClause.Views.FrmAbandonedCondition)this.pnlBack.Controls[0];
                frmAbandonedCondition.SaveData();
            }
            else if (this.TemplateTypeCode == Consts.CONST_TENDERDOCUMENT_MATERIAL)
            {
                TenderStructure.FrmTenderStruct frmTenderStruct = (TenderStructure.FrmTenderStruct)this.pnlBack.Controls[0];
                frmTenderStruct.SaveTenderStruct();
            }
        }
       
    }
}
