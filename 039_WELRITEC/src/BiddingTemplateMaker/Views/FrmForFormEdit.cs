/*
 * Embeds one of three external editor forms inside the panel and saves it when the window closes.
 * The template type code is read from Consts in the constructor. On load, the form fills the
 * screen's working area, picks a title and editor from that code, and docks the editor into
 * pnlBack. On closing, the same code picks the same branch, so the panel's first child is cast
 * back to the type added at load and its save method runs.
 */
using WELRITEC.BiddingTemplateMakerNew;
using System;
using System.Windows.Forms;

namespace WELRITEC.BiddingTemplateMaker.Views
{
    public partial class FrmForFormEdit : SkinForm.FormUI.FrmSkin
    {
        string InitialFilePath;
        string FileId;
        string TemplateTypeCode;

        public FrmForFormEdit()
        {
            InitializeComponent();
            InitialFilePath = Consts.templatePath;
            FileId = Consts.fileID;
            // Lowered once here, so every comparison in Load and FormClosing uses the same form of
            // the code.
            TemplateTypeCode = Consts.templateTypeCode.ToLower();
        }

        /// <summary>
        /// 设置窗体大小
        /// </summary>
        private void SetFormSize()
        {
            int screenWidth = SystemInformation.WorkingArea.Width;
            int screenHeight = SystemInformation.WorkingArea.Height;
            this.Size = new System.Drawing.Size(screenWidth, screenHeight);
            // Setting the minimum and maximum to the same size pins the window to the working
            // area. For example, a 1920x1040 working area gives exactly 1920x1040.
            this.MinimumSize = this.Size;
            this.MaximumSize = this.Size;
        }

        private void FrmForFormEdit_Load(object sender, EventArgs e)
        {
            
            SetFormSize();
        
            // If the code matches none of the three constants, the panel stays empty and the title
            // keeps its designer text.
            if (TemplateTypeCode == Consts.CONST_EVALUATIONINDEX_MATERIAL)
            {
                this.Text = "评审指标";
                WELRITEC.StructuralIndicators.FrmMain evaluationIndex = new StructuralIndicators.FrmMain(InitialFilePath, InitialFilePath + Consts.CONST_BACKSLASH + Consts.CONST_CHAPTER_FOLDER, "", FileId,false,true);
                LoadExternalForm(evaluationIndex);
            }
            else if (TemplateTypeCode == Consts.CONST_INVALIDCLAUSE_MATERIAL)
            {
                this.Text = "废标条款";
               WELRITEC.BiddingFileMakerV2.Views.StructuralIndicators.FrmAbandonedCondition invalidClause = new BiddingFileMakerV2.Views.StructuralIndicators.FrmAbandonedCondition(InitialFilePath,FileId);
                LoadExternalForm(invalidClause);
            }
            else if (TemplateTypeCode == Consts.CONST_TENDERDOCUMENT_MATERIAL)
            {
                this.Text = "投标文件格式";
                WELRITEC.TenderStructure.FrmTenderStruct tenderDocumentFormat = new TenderStructure.FrmTenderStruct(InitialFilePath, Consts.CONST_TENDERDOCUMENT, true, FileId);
                LoadExternalForm(tenderDocumentFormat);
            }
        }

        private void LoadExternalForm(Form externalForm)
        {
            // A top-level form cannot be given a parent control, so TopLevel must be cleared
            // before Parent is set.
            externalForm.TopLevel = false;
            externalForm.Parent = pnlBack;
            externalForm.FormBorderStyle = FormBorderStyle.None;
            externalForm.Dock = DockStyle.Fill;
            externalForm.Show();
        }

        private void FrmForFormEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (TemplateTypeCode == Consts.CONST_EVALUATIONINDEX_MATERIAL)
            {
                // Relies on Load having placed this editor as the panel's only child at index 0.
                WELRITEC.StructuralIndicators.FrmMain evaluationIndex = (WELRITEC.StructuralIndicators.FrmMain)this.pnlBack.Controls[0];
                evaluationIndex.SaveData();
            }
            else if (TemplateTypeCode == Consts.CONST_INVALIDCLAUSE_MATERIAL)
            {
                WELRITEC.BiddingFileMakerV2.Views.StructuralIndicators.FrmAbandonedCondition invalidClause =
                    (WELRITEC.BiddingFileMakerV2.Views.StructuralIndicators.FrmAbandonedCondition)this.pnlBack.Controls[0];
                invalidClause.SaveData();
            }
            else if (TemplateTypeCode == Consts.CONST_TENDERDOCUMENT_MATERIAL)
            {
                WELRITEC.TenderStructure.FrmTenderStruct tenderDocumentFormat = (WELRITEC.TenderStructure.FrmTenderStruct)this.pnlBack.Controls[0];
                tenderDocumentFormat.SaveTenderStruct();
            }
        }
    }
}
