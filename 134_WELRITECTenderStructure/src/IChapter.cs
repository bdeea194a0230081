/*
 * Base class for per-chapter actions in the bid-structure tree, holding a context whose main form
 * and selected item every action reads. Subclasses built by Factory override what differs. By
 * default the tree is reorganised through a dialog, the selected chapter's file is opened, and a
 * local .docx or a platform template is attached to the selected item through the main form's
 * SaveAttachment. The defaults also hide the details panel and list related evaluation factors,
 * while the two table methods do nothing and report success.
 */
using WELRITEC.FrmMessageBox;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using WELRITEC.BaseModel.EvaluationFactors;using WELRITEC.BaseModel;using System.IO;using WELRITEC.TenderStructure.Model;
using WELRITEC.TenderStructure.Common;
using WELRITEC.MaterialsManager;
using WELRITEC.BaseModel.EvaluationFactors;
using WELRITEC.MaterialsManager.Controllers;using WELRITEC.BaseLibrary;using Comm.Controls;

namespace WELRITEC.TenderStructure
{
    /// <summary>
    /// 投标文件章节信息的基类
    /// </summary> 
    public abstract class IChapter
    {
        #region 属性字段

        /// <summary>
        /// 窗口上下文
        /// </summary>
        protected TenderStructureControl Context
        {
            get;
            set;
        }

        #endregion

        #region 构造函数.
        /// <summary>
        /// 初始化投标文件章节类
        /// </summary>
        public IChapter(TenderStructureControl context)
        {
            // Every action dereferences Context, so a null context fails on first use, not here.
            this.Context = context;
        }
        #endregion

        #region 修改章节
        /// <summary>
        /// 修改章节
        /// </summary>
        public virtual void ModifyChapter()
        {
            // The changed flag is set before the dialog opens, so it stays true even when the
            // dialog is cancelled.
            Consts.IsTenderStructChanged = true;
            List<ChapterItem> chapterList = new List<ChapterItem>();
            // The dialog gets this copy of the tree's objects, and the tree is reloaded from the
            // same list only when the dialog returns Yes.
            foreach (ChapterItem o in this.Context.ApplicationMainForm.olvTenderStructListTree.Objects)
            {
                chapterList.Add(o);
            }
            FrmDataItemOperator frmDataItemOperator = new FrmDataItemOperator(this.Context.ApplicationMainForm.selectedChapterItem, chapterList);
            DialogResult dialogResult = frmDataItemOperator.ShowDialog();
            frmDataItemOperator.Dispose();
            if (dialogResult == DialogResult.Yes)
            {
                Consts.IsTenderStructChanged = true;
                this.Context.ApplicationMainForm.olvTenderStructListTree.SetObjects(chapterList);
                this.Context.ApplicationMainForm.olvTenderStructListTree.ExpandAll();
            }
        }
        #endregion

        #region 编辑章节

        /// <summary>
        /// 编辑章节
        /// </summary>
        public virtual void EditChapter()
        {
            try
            {
                // The path is relative to EditPath. An empty FilePath returns silently, while a
                // path to a file that does not exist shows a message.
                if (!string.IsNullOrEmpty(Context.currentSelectItem.FilePath))
                {
                    //默认工具：客户端编辑
                    string EditFile = Path.Combine(WELRITEC.TenderStructure.Common.Consts.EditPath, Context.currentSelectItem.FilePath);

                    if (File.Exists(EditFile))
                    {
                        //平台或工具的参数
                        string strParam = MaterialsTemplateController.Manager.GetTemplateToolParaStr(EditFile, "", "", "", "", "", "", "");

                        string headerStr = string.Format("&name={0}", Context.currentSelectItem.fileName);

                        strParam += headerStr;

                        // The file opens in a non-modal FrmFile window, so the method returns
                        // while the user is still editing.
                        FrmFile file = new FrmFile(EditFile);
                        file.Show();
                    }
                    else
                    {
                        FrmMessage.Show("文件不存在");
                        return;
                    }
                }
                else
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged; the user sees no message.
                Comm.Library.LogHelper.WriteLog(ex.Message);
            }
        }
        #endregion

        #region 上传章节

        /// <summary>
        /// 上传章节
        /// </summary>
        public virtual void UploadChapter()
        {
            try
            {
                String relChapterType = this.Context.currentSelectItem.RelChapterType;
                //打开文件
                Context.ApplicationMainForm.openFileDialog1.FileName = string.Empty;
                Context.ApplicationMainForm.openFileDialog1.Filter = "模板文件|*.docx";
                if (Context.ApplicationMainForm.openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    string path = Context.ApplicationMainForm.openFileDialog1.FileName;
                    string fileName = Path.GetFileName(Context.ApplicationMainForm.openFileDialog1.FileName);

                    // This call passes false and an empty id, where the platform download below
                    // passes true and the chosen material file id.
                    Context.ApplicationMainForm.SaveAttachment(this.Context.currentSelectItem, path, fileName, false, relChapterType, "");

                }
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message);
            }
        }
        #endregion

        #region 从网上章节下载模板

        /// <summary>
        /// 从网上章节下载模板
        /// </summary>
        public virtual void UploadNetChapter()
        {
            try
            {
                this.DownloadPlatformTemplate();
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// 从平台选择模板并保存为当前章节附件
        /// </summary>
        protected void DownloadPlatformTemplate()
        {
            try
            {
                String relChapterType = this.Context.currentSelectItem.RelChapterType;
                // Trims the trailing "_" plus GUID ("N" form) that custom chapters carry. For
                // example, "OtherTenderFile_" plus 32 hex digits becomes "OtherTenderFile", while
                // "OtherTenderFile_A" is kept. A null value throws and is logged.
                if (relChapterType.StartsWith("OtherTenderFile"))
                {
                    string[] parts = relChapterType.Split(new char[] { '_' });
                    Guid suffixGuid;
                    if (parts.Length > 1 && Guid.TryParseExact(parts[parts.Length - 1], "N", out suffixGuid))
                    {
                        int index = relChapterType.LastIndexOf("_");
                        relChapterType = relChapterType.Substring(0, index);
                    }
                }
                // The trimmed chapter type is passed to the choice form along with the
                // professional type code and the stored token and credentials from Consts.
                TemplateChoiceForm choiceForm = new TemplateChoiceForm(relChapterType, "", Consts.ProfessionalTypeCode, Consts.AccessToken, Consts.UserName, Consts.Password, "");
                if (choiceForm.ShowDialog(this.Context.ApplicationMainForm) == DialogResult.OK)
                {
                    string path = choiceForm.MeterialFilePath;
                    // The saved name joins the material name with the downloaded file's extension,
                    // so name "报价" and a path ending ".docx" give "报价.docx".
                    string fileName = choiceForm.MeterialFileName + Path.GetExtension(choiceForm.MeterialFilePath);
                    string materialFileId = choiceForm.MaterialFileId;
                    Context.ApplicationMainForm.SaveAttachment(this.Context.currentSelectItem, path, fileName, true, relChapterType, materialFileId);
                }
                choiceForm.Dispose();
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message);
            }
        }
        #endregion

        #region "载入章节详细信息"

        /// <summary>
        /// 载入章节详细信息
        /// </summary>
        public virtual void LoadTenderStructDetails()
        {
            // The base version only hides the enterprise qualification panel.
            this.Context.ApplicationMainForm.pnlExEnterpriseQualificationDetails.Visible = false;
        }
        #endregion

        #region "查看评审指标"
        /// <summary>
        /// 载入章节评审点
        /// </summary>
        public virtual void LoadTenderStructEvalPointDetails(List<Factor> factros)
        {
            // Each factor name becomes one line. An empty list leaves the text empty, which shows
            // the "no related points" message instead, and a null list throws.
            System.Text.StringBuilder msg = new System.Text.StringBuilder();
            foreach (Factor factor in factros)
            {
                msg.Append(factor.Name);
                msg.Append("\r\n");
            }

            if (string.IsNullOrEmpty(msg.ToString()))
            {
                FrmMessage.Show("当前节点无关联评审点", "关联当前项的评审指标", FrmMessageType.OK);
            }
            else
            {
                FrmMessage.Show(msg.ToString(), "关联当前项的评审指标", FrmMessageType.OK);
            }
        }

        #endregion

        #region 编辑章节（采购文件中表格需要）
        /// <summary>
        /// 编辑章节
        /// </summary>
        public virtual void EditTenderStructTable(ChapterItem parentChapterItem, TableItem tableItem)
        {

        }
        #endregion

        /// <summary>
        /// 删除章节表格
        /// </summary>
        public virtual bool DeleteTenderStructTable(ChapterItem parentChapterItem, TableItem tableItem)
        {
            // The base version reports success without touching the table.
            return true;
        }

    }
}
