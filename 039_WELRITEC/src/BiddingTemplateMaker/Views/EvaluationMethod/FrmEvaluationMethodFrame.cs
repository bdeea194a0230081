/*
 * Hosts the evaluation-method screen: a header with two clickable labels and a panel that shows
 * either the indicators form (_frmMain) or the main frame's document editor. RefreshData opens the
 * tab named by currentTagType by calling the matching click handler, and DisplaySetting records
 * the tab and highlights its label. The text tab saves indicator data, converts the chapter
 * document to PDF, then loads the editor. The factors tab first saves the editor's document if the
 * text tab was last shown. The text tab reaches the indicators form through
 * _frmFrame.FrmEvluationMethodInstance, so the main frame must hold this instance with _frmMain
 * set.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Comm.Controls;
using Comm.Controls.VCL;
using Comm.Library;

using WELRITEC.StructuralIndicators;
using WELRITEC.BiddingTemplateMaker.Controls;
using WELRITEC.BiddingTemplateMaker.Enums;
using WELRITEC.BiddingTemplateMaker.Model;
using WELRITEC.BiddingTemplateMakerNew;
using System.Drawing;
using WELRITEC.StructuralIndicators.Model;

using Comm.Controls.Asynchronous;
using System.Runtime.InteropServices;

namespace WELRITEC.BiddingTemplateMaker.Views.EvaluationMethod
{
    public class FrmEvaluationMethodFrame : Form
    {
        #region 数据属性

        /// <summary>
        /// Cleared by RefreshData.
        /// </summary>
        public bool isFirstLoad = true;
        /// <summary>
        /// The tab RefreshData opens; set by DisplaySetting and by callers before RefreshData.
        /// </summary>
        public EvaluationMethodTagType currentTagType = EvaluationMethodTagType.Factors;
        /// <summary>
        /// Last tab that finished loading; the factors handler saves the text editor's document
        /// only when this is Text.
        /// </summary>
        public EvaluationMethodTagType LastTagType=EvaluationMethodTagType.Factors;

        /// <summary>
        /// Assigned from outside after construction. The factors tab dereferences it; the
        /// SizeChanged handler, which can run while the form is still being built, skips it until then.
        /// </summary>
        public StructuralIndicators.FrmMain _frmMain;
        /// <summary>
        /// Main frame; owns the document editor FrmMain and the frame instance through which the
        /// text tab reaches the indicators form.
        /// </summary>
        public BiddingTemplateMakerNew.FrmFrame _frmFrame;
        /// <summary>
        /// Supplies ChapterInfo (FilePath, id, Name) to the text tab; callers replace it on each
        /// navigation.
        /// </summary>
        public NavigationUserControl _navigationControl;

        #endregion

        public FrmEvaluationMethodFrame(BiddingTemplateMakerNew.FrmFrame frmFrame, NavigationUserControl navigationControl)
        {
            InitializeComponent();

            _frmFrame = frmFrame;
            _navigationControl = navigationControl;
        }

        #region 按钮事件
        /// <summary>
        /// Opens the text tab. Indicator data is saved to XML before the chapter document is edited
        /// and converted, and the editor is embedded only after the PDF copy succeeds. LastTagType
        /// changes only on that success path.
        /// </summary>
        public void btnEnvaluationText_Click(object sender, EventArgs e)
        {
            DisplaySetting(EvaluationMethodTagType.Text);
            _frmFrame.FrmEvluationMethodInstance._frmMain.SaveDataToXmlFile();
            string extension = System.IO.Path.GetExtension(_navigationControl.ChapterInfo.FilePath);
            string fileName = System.IO.Path.GetFileName(_navigationControl.ChapterInfo.FilePath).Replace(extension, "");
            // Example: EditPath C:\edit, FilePath Chapters\c3.docx and id 7 give
            // "templatePath=C:\edit&fileName=Chapters\c3.docx&fileid=7&..."; templateTypeCode
            // carries ChapterInfo.Name.
            string param = string.Format("templatePath={0}&fileName={1}&fileid={2}&templateType={3}&templateTypeCode={4}&professionalTypeCode={5}", Consts.EditPath,
                _navigationControl.ChapterInfo.FilePath, _navigationControl.ChapterInfo.id, Consts.templateType, _navigationControl.ChapterInfo.Name, Consts.professionalTypeCode);
            // If FilePath is already absolute, Path.Combine returns it unchanged.
            string path = System.IO.Path.Combine(Consts.EditPath, _navigationControl.ChapterInfo.FilePath);

            // The table is inserted only when the document exists.
            if (System.IO.File.Exists(path))
            {
                BiddingTemplateMakerNew.FrmMainControl.FrmMainControlManager().InsertTableToTemplate(path, new EventHandler(_frmFrame.UpdateMessageHandler));
            }

            // The editor is created once and kept on the main frame; removing the handler before
            // adding it keeps a single subscription.
            if (_frmFrame.FrmMain == null)
            {
                _frmFrame.FrmMain = new FrmMain(string.Empty);
                _frmFrame.FrmMain.UpdateMaterialChapterIDHandle -= new FrmMain.UpdateMaterialChapterID( _frmFrame.UpdateCurrentChapterMaterialIDHandle );
                _frmFrame.FrmMain.UpdateMaterialChapterIDHandle += new FrmMain.UpdateMaterialChapterID( _frmFrame.UpdateCurrentChapterMaterialIDHandle );
            }


            // For C:\edit\Chapters\c3.docx the PDF target is C:\edit\Chapters\c3.pdf.
            string newFileName = System.IO.Path.GetFileNameWithoutExtension(path) + ".pdf";
            string pdfPath = System.IO.Path.Combine(System.IO.Directory.GetParent(path).FullName, newFileName);
            string newPath = BiddingTemplateMakerNew.FrmMainControl.FrmMainControlManager().CreateBufferPath(null);
            // Conversion writes to a fresh 32-hex-digit GUID name in the buffer folder. Only a
            // successful result is then copied over the PDF next to the document.
            string createPath = System.IO.Path.Combine(newPath, Guid.NewGuid().ToString("N")) + ".pdf";
            string message = "";
            if (!WELRITEC.BaseLibrary.AsposeWordEx.ToPdf(path, out message, createPath))
            {
                // On failure the editor is not embedded and the user is asked to close the file.
                MessageBox.Show("文件别占用，请关闭文件");
            }
            else
            {
                System.IO.File.Copy(createPath, pdfPath, true);
                BiddingTemplateMakerNew.FrmMainControl.FrmMainControlManager().EmbedControl(_frmFrame.FrmMain, pnlExContent);
                _frmFrame.FrmMain.RefreshData(param);

                LastTagType = EvaluationMethodTagType.Text;
            }
        }

        /// <summary>
        /// Opens the factors tab and requires _frmMain to be set. This runs on every switch, so the
        /// handler is removed and then added to keep the main frame subscribed once.
        /// </summary>
        public void btnEvaluationFactors_Click(object sender, EventArgs e)
        {
            if (LastTagType == EvaluationMethodTagType.Text)
            {
                if (_frmFrame.FrmMain != null)
                {
                    _frmFrame.FrmMain.SaveDocument();
                }
            }
            DisplaySetting(EvaluationMethodTagType.Factors);
            _frmMain.UpdateMaterialChapterIDHandle -= new StructuralIndicators.FrmMain.UpdateMaterialChapterID(_frmFrame.UpdateCurrentChapterMaterialIDHandle);
            _frmMain.UpdateMaterialChapterIDHandle += new StructuralIndicators.FrmMain.UpdateMaterialChapterID(_frmFrame.UpdateCurrentChapterMaterialIDHandle);
            BiddingTemplateMakerNew.FrmMainControl.FrmMainControlManager().EmbedControl(_frmMain, pnlExContent);
            _frmMain.RefreshData();
            LastTagType = EvaluationMethodTagType.Factors;
        }
        #endregion

        /// <summary>
        /// Marks the first load done and opens the current tab through its click handler with null
        /// arguments, which neither handler reads. A tag other than Text or Factors does nothing.
        /// </summary>
        internal void RefreshData()
        {
            isFirstLoad = false;

            switch (currentTagType)
            {
                case EvaluationMethodTagType.Text:
                    btnEnvaluationText_Click(null, null);
                    break;
                case EvaluationMethodTagType.Factors:
                    btnEvaluationFactors_Click(null, null);
                    break;
            }
        }

        /// <summary>
        /// Records the tab and gives its label a white background with black text, and the other
        /// label a transparent background with white text. lblSelectTemplate belongs to Text and
        /// lblProjectInfomation to Factors.
        /// </summary>
        private void DisplaySetting(EvaluationMethodTagType tagType)
        {
            currentTagType = tagType;
            switch (tagType)
            {
                case EvaluationMethodTagType.Text:
                    lblSelectTemplate.BackColor = Color.White;
                    lblSelectTemplate.ForeColor = Color.Black;
                    lblProjectInfomation.BackColor = Color.Transparent;
                    lblProjectInfomation.ForeColor = Color.White;
                    break;
                case EvaluationMethodTagType.Factors:
                    lblSelectTemplate.BackColor = Color.Transparent;
                    lblSelectTemplate.ForeColor = Color.White;
                    lblProjectInfomation.BackColor = Color.White;
                    lblProjectInfomation.ForeColor = Color.Black;
                    break;
            }
            // Repaints the header so the new colours show at once.
            pnlExEvaluationMethods.Refresh();
        }

        /// <summary>
        /// Centres the loader: a form 800 wide and the loader's 380 give x = (800 - 380) / 2 = 210,
        /// and integer division drops any half pixel. The indicators form is re-embedded only while
        /// the Factors tab is current.
        /// </summary>
        private void FrmEvaluationMethodFrame_SizeChanged(object sender, EventArgs e)
        {
            this.asynchSaveData.Location = new Point((this.Width - this.asynchSaveData.Width) / 2, (this.Height - this.asynchSaveData.Height) / 2);

            if (currentTagType == EvaluationMethodTagType.Factors && _frmMain != null)
                BiddingTemplateMakerNew.FrmMainControl.FrmMainControlManager().EmbedControl(_frmMain, pnlExContent);
        }

        #region 界面布局

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes designer-managed components before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. A 40-pixel header docked on top holds the indicators label at x 0 and
        /// the text label at x 207, split by 1-pixel spacer panels. The body fills the rest and
        /// stacks the hidden loading panel over pnlExContent, where the tab forms are embedded.
        /// Label clicks and SizeChanged are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            Comm.Controls.VCL.TBorderRenderStyle borderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlExEvaluationMethods = new Comm.Controls.VCL.PanelEx();
            this.pnlSpacing2 = new System.Windows.Forms.Panel();
            this.pnlSpacing1 = new System.Windows.Forms.Panel();
            this.lblProjectInfomation = new System.Windows.Forms.Label();
            this.lblSelectTemplate = new System.Windows.Forms.Label();
            this.pnlExContent = new Comm.Controls.VCL.PanelEx();
            this.pnlLoading = new Comm.Controls.VCL.PanelEx();
            this.asynchSaveData = new Comm.Controls.Asynchronous.AsynchLoader();
            this.panelExBody = new Comm.Controls.VCL.PanelEx();
            this.pnlExEvaluationMethods.SuspendLayout();
            this.pnlLoading.SuspendLayout();
            this.panelExBody.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlExEvaluationMethods
            // 
            this.pnlExEvaluationMethods.BackColor = System.Drawing.Color.FromArgb(150, 76, 129, 213);
            borderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            borderRenderStyle1.LineWidth = 0.5F;
            borderRenderStyle1.ShowLeftLine = false;
            borderRenderStyle1.ShowRightLine = false;
            borderRenderStyle1.ShowTopLine = false;
            this.pnlExEvaluationMethods.BorderRenderStyle = borderRenderStyle1;
            this.pnlExEvaluationMethods.Controls.Add(this.pnlSpacing2);
            this.pnlExEvaluationMethods.Controls.Add(this.pnlSpacing1);
            this.pnlExEvaluationMethods.Controls.Add(this.lblProjectInfomation);
            this.pnlExEvaluationMethods.Controls.Add(this.lblSelectTemplate);
            this.pnlExEvaluationMethods.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlExEvaluationMethods.Location = new System.Drawing.Point(0, 0);
            this.pnlExEvaluationMethods.Name = "pnlExEvaluationMethods";
            this.pnlExEvaluationMethods.Size = new System.Drawing.Size(784, 40);
            this.pnlExEvaluationMethods.TabIndex = 5;
            // 
            // pnlSpacing2
            // 
            this.pnlSpacing2.BackColor = System.Drawing.Color.FromArgb(96, 149, 231);
            this.pnlSpacing2.Location = new System.Drawing.Point(413, 0);
            this.pnlSpacing2.Name = "pnlSpacing2";
            this.pnlSpacing2.Size = new System.Drawing.Size(1, 46);
            this.pnlSpacing2.TabIndex = 22;
            // 
            // pnlSpacing1
            // 
            this.pnlSpacing1.BackColor = System.Drawing.Color.FromArgb(96, 149, 231);
            this.pnlSpacing1.Location = new System.Drawing.Point(206, 0);
            this.pnlSpacing1.Name = "pnlSpacing1";
            this.pnlSpacing1.Size = new System.Drawing.Size(1, 46);
            this.pnlSpacing1.TabIndex = 21;
            // 
            // lblProjectInfomation
            // 
            this.lblProjectInfomation.BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
            this.lblProjectInfomation.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblProjectInfomation.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblProjectInfomation.ForeColor = System.Drawing.Color.Black;
            this.lblProjectInfomation.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblProjectInfomation.Location = new System.Drawing.Point(0, 0);
            this.lblProjectInfomation.Name = "lblProjectInfomation";
            this.lblProjectInfomation.Padding = new System.Windows.Forms.Padding(40, 0, 20, 0);
            this.lblProjectInfomation.Size = new System.Drawing.Size(205, 40);
            this.lblProjectInfomation.TabIndex = 19;
            this.lblProjectInfomation.Text = "评审指标";
            this.lblProjectInfomation.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblProjectInfomation.Click += new System.EventHandler(this.btnEvaluationFactors_Click);
            // 
            // lblSelectTemplate
            // 
            this.lblSelectTemplate.BackColor = System.Drawing.Color.Transparent;
            this.lblSelectTemplate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSelectTemplate.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSelectTemplate.ForeColor = System.Drawing.Color.White;
            this.lblSelectTemplate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSelectTemplate.Location = new System.Drawing.Point(207, 0);
            this.lblSelectTemplate.Name = "lblSelectTemplate";
            this.lblSelectTemplate.Padding = new System.Windows.Forms.Padding(40, 0, 20, 0);
            this.lblSelectTemplate.Size = new System.Drawing.Size(205, 40);
            this.lblSelectTemplate.TabIndex = 16;
            this.lblSelectTemplate.Text = "评审办法文本";
            this.lblSelectTemplate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSelectTemplate.Click += new System.EventHandler(this.btnEnvaluationText_Click);
            // 
            // pnlExContent
            // 
            this.pnlExContent.BackColor = System.Drawing.Color.White;
            borderRenderStyle2.LineColor = System.Drawing.Color.LightGray;
            borderRenderStyle2.LineWidth = 1F;
            borderRenderStyle2.ShowBottomLine = false;
            borderRenderStyle2.ShowLeftLine = false;
            borderRenderStyle2.ShowRightLine = false;
            borderRenderStyle2.ShowTopLine = false;
            this.pnlExContent.BorderRenderStyle = borderRenderStyle2;
            this.pnlExContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExContent.Location = new System.Drawing.Point(0, 0);
            this.pnlExContent.Name = "pnlExContent";
            this.pnlExContent.Size = new System.Drawing.Size(784, 522);
            this.pnlExContent.TabIndex = 6;
            // 
            // pnlLoading
            // 
            this.pnlLoading.BackColor = System.Drawing.Color.White;
            borderRenderStyle3.LineColor = System.Drawing.Color.LightGray;
            borderRenderStyle3.LineWidth = 0.5F;
            borderRenderStyle3.ShowBottomLine = false;
            borderRenderStyle3.ShowLeftLine = false;
            borderRenderStyle3.ShowRightLine = false;
            borderRenderStyle3.ShowTopLine = false;
            this.pnlLoading.BorderRenderStyle = borderRenderStyle3;
            this.pnlLoading.Controls.Add(this.asynchSaveData);
            this.pnlLoading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLoading.Location = new System.Drawing.Point(0, 0);
            this.pnlLoading.Name = "pnlLoading";
            this.pnlLoading.Size = new System.Drawing.Size(784, 522);
            this.pnlLoading.TabIndex = 37;
            this.pnlLoading.Visible = false;
            // 
            // asynchSaveData
            // 
            this.asynchSaveData.BackColor = System.Drawing.Color.FromArgb(122, 0, 0, 0);
            this.asynchSaveData.IsShowButton = false;
            this.asynchSaveData.IsShowInCenter = true;
            this.asynchSaveData.ISShowLodding = true;
            this.asynchSaveData.IsShowWindow = true;
            this.asynchSaveData.LoadingInfo = "数据加载中...";
            this.asynchSaveData.Location = new System.Drawing.Point(202, 181);
            this.asynchSaveData.Name = "asynchSaveData";
            this.asynchSaveData.Size = new System.Drawing.Size(380, 103);
            this.asynchSaveData.TabIndex = 0;
            this.asynchSaveData.Visible = false;
            // 
            // panelExBody
            // 
            borderRenderStyle4.LineColor = System.Drawing.Color.LightGray;
            borderRenderStyle4.LineWidth = 1F;
            borderRenderStyle4.ShowBottomLine = false;
            borderRenderStyle4.ShowLeftLine = false;
            borderRenderStyle4.ShowRightLine = false;
            borderRenderStyle4.ShowTopLine = false;
            this.panelExBody.BorderRenderStyle = borderRenderStyle4;
            this.panelExBody.Controls.Add(this.pnlLoading);
            this.panelExBody.Controls.Add(this.pnlExContent);
            this.panelExBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelExBody.Location = new System.Drawing.Point(0, 40);
            this.panelExBody.Name = "panelExBody";
            this.panelExBody.Size = new System.Drawing.Size(784, 522);
            this.panelExBody.TabIndex = 38;
            // 
            // FrmEvaluationMethodFrame
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(2, 87, 152);
            this.ClientSize = new System.Drawing.Size(784, 562);
            this.Controls.Add(this.panelExBody);
            this.Controls.Add(this.pnlExEvaluationMethods);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "FrmEvaluationMethodFrame";
            this.Text = "评审办法";
            this.SizeChanged += new System.EventHandler(this.FrmEvaluationMethodFrame_SizeChanged);
            this.pnlExEvaluationMethods.ResumeLayout(false);
            this.pnlLoading.ResumeLayout(false);
            this.panelExBody.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Comm.Controls.VCL.PanelEx pnlExEvaluationMethods;
        /// <summary>
        /// Panel into which both tab forms are embedded.
        /// </summary>
        private Comm.Controls.VCL.PanelEx pnlExContent;
        /// <summary>
        /// Public; starts hidden and holds the centred loader.
        /// </summary>
        public Comm.Controls.VCL.PanelEx pnlLoading;
        private Comm.Controls.Asynchronous.AsynchLoader asynchSaveData;
        private Comm.Controls.VCL.PanelEx panelExBody;
        private System.Windows.Forms.Label lblSelectTemplate;
        private System.Windows.Forms.Label lblProjectInfomation;
        private System.Windows.Forms.Panel pnlSpacing2;
        private System.Windows.Forms.Panel pnlSpacing1;

        #endregion
    }
}
