/*
 * Hosts the evaluation method screen as a tab frame. Clicking a header tab (indicators, text or
 * steps), or calling RefreshData, does three things: it saves whatever view LastTagType says was
 * shown, restyles the header through DisplaySetting, and embeds another form into pnlExContent.
 * The indicators form is created once and reused, the steps form is rebuilt on each visit, and the
 * text view reuses the shared editor held by the parent FrmFrame. currentTagType records which tab
 * RefreshData replays, LastTagType decides which save runs on the next switch, and each handler
 * sets LastTagType at its end.
 */
using WELRITEC.BiddingFileMaker.Common;
using System;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using WELRITEC.BaseLibrary;
using WELRITEC.BiddingService.Model;
using WELRITEC.BiddingFileMaker.Views.Shared;
using WELRITEC.ProjectService.Model;
using WELRITEC.StructuralIndicators;

namespace WELRITEC.BiddingFileMaker.Views.EvaluationMethod
{
    public partial class FrmEvaluationMethodFrame : Form
    {
        /// <summary>
        /// Indicators form, built lazily by the factors tab or by SvaeFactorData and then kept
        /// across tab switches.
        /// </summary>
        public WELRITEC.StructuralIndicators.FrmMain _frmMain; 
        /// <summary>
        /// Steps form; PnlSteps_Click replaces it with a new instance on every visit, and the other
        /// tabs save it when leaving the steps view.
        /// </summary>
        public WELRITEC.StructuralIndicators.FrmESMain _frmESMain;
        /// <summary>
        /// Parent frame; supplies the shared editor (FrmEditInstance) for the text tab and the
        /// FrmEvluationMethodInstance whose indicators form SvaeFactorData saves.
        /// </summary>
        public FrmFrame _frmFrame;
        //导航节点
        public Controls.NavigationUserControl _navigationControl;
        /// <summary>
        /// RefreshData sets this to false on every call.
        /// </summary>
        public bool isFirstLoad = true;
        /// <summary>
        /// 当前显示类型
        /// </summary>
        public EvaluationMethodTagType currentTagType = EvaluationMethodTagType.Factors;
        /// <summary>
        /// 上次显示类型，判断失去焦点是否需要保存
        /// </summary>
        public EvaluationMethodTagType LastTagType = EvaluationMethodTagType.Factors;
        /// <summary>
        /// After InitializeComponent, panel3 and panel5 (the top bars of the indicators and text
        /// tabs) are recolored to the skin color in place of the designer's blue. The navigation
        /// control stays null until RefreshData supplies one.
        /// </summary>
        public FrmEvaluationMethodFrame(FrmFrame frmFrame)
        { 
            InitializeComponent();
            this._frmFrame = frmFrame;
            panel3.BackColor = Colors.SKIN_BG;
            panel5.BackColor = Colors.SKIN_BG;

        }
        /// <summary>
        /// Same setup, but also stores the navigation control, so the text tab can resolve its
        /// chapter file before any RefreshData call.
        /// </summary>
        public FrmEvaluationMethodFrame(FrmFrame frmFrame, Controls.NavigationUserControl navigationControl)
        {
            InitializeComponent();
            this._frmFrame = frmFrame;
            this._navigationControl = navigationControl;
            panel3.BackColor = Colors.SKIN_BG;
            panel5.BackColor = Colors.SKIN_BG;
       
        }

        /// <summary>
        /// 选择评审办法文本
        /// </summary>
        public void btnEnvaluationText_Click(object sender, EventArgs e)
        {
            // Header styling changes before the saves here, so currentTagType is already Text
            // while the previous view's data is written.
            DisplaySetting(EvaluationMethodTagType.Text);
            // Leaving indicators runs the full validate, save and convert sequence in
            // SvaeFactorData.
            if(LastTagType == EvaluationMethodTagType.Factors)
            {
                SvaeFactorData();
            }
            if (LastTagType == EvaluationMethodTagType.Steps)
            {
                this._frmESMain.SaveDataToXmlFile();
            }
            this._frmFrame.FrmEditInstance.SetEditFrmTopMenu(System.Drawing.Color.White, TemplateFileSourceEnum.MaterialsLib, false);
            // Requires _navigationControl to be set: its ChapterInfo.FilePath is joined onto
            // Consts.EditPath to name the editor's file.
            this._frmFrame.FrmEditInstance.currentFileFullName = System.IO.Path.Combine(Consts.EditPath, _navigationControl.ChapterInfo.FilePath);
            FrmMainControl.Manager.InsertTableToTemplate(this._frmFrame.FrmEditInstance.currentFileFullName, this._frmFrame.FrmEditInstance.UpdateMessageHandler);

            FrmMainControl.Manager.EmbedControl(_frmFrame.FrmEditInstance, pnlExContent);
            // The editor is embedded even when the file is missing; in that case only the
            // RefreshData reload is skipped, and a message names the missing path.
            if (!System.IO.File.Exists(this._frmFrame.FrmEditInstance.currentFileFullName))
            {
                FrmMessage.Show(string.Format("该招标文件范本，{0}文件不存在", this._frmFrame.FrmEditInstance.currentFileFullName));
            }
            else
            {
                this._frmFrame.FrmEditInstance.RefreshData("EvaluationFile");
            }
            LastTagType = EvaluationMethodTagType.Text;
        }

        /// <summary>
        /// Computes the isBiddingDocStruVisble flag (true only for the exact string "true") and
        /// creates this instance's _frmMain if absent. It then validates visible children, writes
        /// XML and converts it to HTML on the indicators form held by
        /// _frmFrame.FrmEvluationMethodInstance.
        /// </summary>
        private void SvaeFactorData()
        {
            var isVisiblePy = false;
            if (FrmMainControl.Manager.TemplateProperty != null && FrmMainControl.Manager.TemplateProperty.isBiddingDocStruVisble != null && FrmMainControl.Manager.TemplateProperty.isBiddingDocStruVisble == "true")
            {
                isVisiblePy = true;
            }
            //这里是处理界面评审办法的到处word之前是否需要保存评审办法的数据
            if (_frmMain == null)
            {
                // StageType "00" maps to true and any other value to false; the two empty strings
                // and the null are passed as given.
                _frmMain = new StructuralIndicators.FrmMain(
                     Consts.EditPath
                    , Consts.FactorTemplatesPath
                    , Consts.PackNameConstValue
                    , Consts.IsPack
                    , Factory.Manager.CreateProjectBasicInfo().IsShowDefaultIndicatorsTemplate
                    , ""
                    , ""
                    , (Consts.StageType == "00" ? true : false)
                    , isVisiblePy
                    , Consts.AccessToken
                    , null
                    ,Consts.IsSingleFileImportVisisble);
            }
            // These calls go through _frmFrame.FrmEvluationMethodInstance rather than this, so
            // they act on that instance's _frmMain. Validation runs first so visible controls
            // raise their validation events before the save.
            _frmFrame.FrmEvluationMethodInstance._frmMain.ValidateChildren(ValidationConstraints.Visible);
            _frmFrame.FrmEvluationMethodInstance._frmMain.SaveDataToXmlFile();
            _frmFrame.FrmEvluationMethodInstance._frmMain.ConvertXmlToHtml();
        }

        /// <summary>
        /// 选择评审因素
        /// </summary>
        public void btnEvaluationFactors_Click(object sender, EventArgs e)
        {
            //if 上次是文本保存文本信息
            if (LastTagType == EvaluationMethodTagType.Text)
            {
                // Leaving the text view gives the shared editor its BeforeLeave call, if an editor
                // exists.
                if (_frmFrame.FrmEditInstance != null)
                {
                    _frmFrame.FrmEditInstance.BeforeLeave();
                }
            }
            if (LastTagType == EvaluationMethodTagType.Steps)
            {
                if(_frmESMain != null)
                {
                    this._frmESMain.SaveDataToXmlFile();
                }
            }
            // Here the saves come before DisplaySetting. Indicators data is not saved when
            // LastTagType is already Factors, so a repeat click only refreshes.
            DisplaySetting(EvaluationMethodTagType.Factors);
            // The form is constructed only on the first visit; later visits reuse it.
            if (_frmMain == null)
            {
                var isVisiblePy = false;
                if (FrmMainControl.Manager.TemplateProperty != null && FrmMainControl.Manager.TemplateProperty.isBiddingDocStruVisble != null && FrmMainControl.Manager.TemplateProperty.isBiddingDocStruVisble == "true")
                {
                    isVisiblePy = true;
                }
                _frmMain = new StructuralIndicators.FrmMain(
                     Consts.EditPath
                    , Consts.FactorTemplatesPath
                    , Consts.PackNameConstValue
                    , Consts.IsPack
                    , Factory.Manager.CreateProjectBasicInfo().IsShowDefaultIndicatorsTemplate
                    , ""
                    , ""
                    , (Consts.StageType == "00" ? true : false)
                    , isVisiblePy
                    , Consts.AccessToken
                    , null
                    ,Consts.IsSingleFileImportVisisble);   
            }
            // IsPackFlag is reassigned on every visit, not only at construction, so the reused
            // form picks up the current Consts.IsPack.
            _frmMain.IsPackFlag = Consts.IsPack;
            FrmMainControl.Manager.EmbedControl(_frmMain, pnlExContent);
            // RefreshData runs after embedding, each time the tab is shown.
            _frmMain.RefreshData();
            LastTagType = EvaluationMethodTagType.Factors;
        }

        /// <summary>
        /// 选择废标条件
        /// </summary>
        public void btnInvalidConditions_Click(object sender, EventArgs e)
        {

            //if 上次是文本保存文本信息
            if (LastTagType == EvaluationMethodTagType.Text)
            {
                if (_frmFrame.FrmEditInstance != null)
                {
                    _frmFrame.FrmEditInstance.BeforeLeave();
                }
            }

            // All three earlier views are saved on the way into this tab, each by its usual
            // routine.
            if (LastTagType == EvaluationMethodTagType.Factors)
            {
                SvaeFactorData();
            }
            if (LastTagType == EvaluationMethodTagType.Steps)
            {
                if (_frmESMain != null)
                {
                    this._frmESMain.SaveDataToXmlFile();
                }
            }
            // DisplaySetting has no InvalidConditions branch, so only currentTagType changes; the
            // header styling and the embedded content stay as they were.
            DisplaySetting(EvaluationMethodTagType.InvalidConditions);
            LastTagType = EvaluationMethodTagType.InvalidConditions;
        }

        /// <summary>
        ///刷新数据
        /// </summary>
        internal void RefreshData(Controls.NavigationUserControl navigationControl)
        {
            // Stores the new navigation control before replaying the tab, so the text tab reads
            // the new chapter path.
            _navigationControl = navigationControl;
            isFirstLoad = false;
            // Replays the current tab's click with null sender and args. Each handler leaves
            // LastTagType equal to currentTagType, so a steps view is saved and rebuilt here.
            // Indicators and text are reloaded without a save.
            switch (currentTagType)
            {
                case EvaluationMethodTagType.Text://选择评审办法文本 
                    btnEnvaluationText_Click(null, null);
                    break;
                case EvaluationMethodTagType.Factors://选择评审因素
                    btnEvaluationFactors_Click(null, null);
                    break;
                case EvaluationMethodTagType.InvalidConditions://选择废标条件
                    btnInvalidConditions_Click(null, null);
                    break;
                case EvaluationMethodTagType.Steps:
                    PnlSteps_Click(null, null);
                    break;
                default:
                    break;
            }
            // pnlExContent is made visible after every refresh, whichever branch ran.
            pnlExContent.Visible = true;
        }

        /// <summary>
        /// 显示设置
        /// </summary>
        private void DisplaySetting(EvaluationMethodTagType tagType)
        {
            // Each branch highlights one tab label in the skin color, shows its two-pixel top bar
            // and hides the others' bars. It also moves the one-pixel white pnlSplit to that tab's
            // bottom edge, sized to its width. For indicators at X 0, width 135 and bottom 39,
            // pnlSplit lands at (0, 39), sized 135 by 1.
            currentTagType = tagType;
            switch (tagType)
            {
                case EvaluationMethodTagType.Text:
                    lblSelectTemplate2.ForeColor = Colors.SKIN_BG;
                    panel5.Visible = true;
                    pnlSplit.Location = new System.Drawing.Point(pnlSelectTemplate2.Location.X, pnlSelectTemplate2.Bottom);
                    pnlSplit.Size = new System.Drawing.Size(pnlSelectTemplate2.Width, 1);
                    lblProjectInfomation2.ForeColor = System.Drawing.Color.Black;
                    panel3.Visible = false;
                    lblSteps.ForeColor = System.Drawing.Color.Black;
                    panel1.Visible = false;
                    break;
                case EvaluationMethodTagType.Factors:
                    lblProjectInfomation2.ForeColor = Colors.SKIN_BG;
                    panel3.Visible = true;
                    pnlSplit.Location = new System.Drawing.Point(pnlProjectInfomation2.Location.X, pnlProjectInfomation2.Bottom);
                    pnlSplit.Size = new System.Drawing.Size(pnlProjectInfomation2.Width, 1);
                    lblSelectTemplate2.ForeColor = System.Drawing.Color.Black;
                    panel5.Visible = false;
                    lblSteps.ForeColor = System.Drawing.Color.Black;
                    panel1.Visible = false;
                    break;
                case EvaluationMethodTagType.Steps:
                    lblSteps.ForeColor = Colors.SKIN_BG;
                    panel1.Visible = true;
                    pnlSplit.Location = new System.Drawing.Point(pnlSteps.Location.X, pnlSteps.Bottom);
                    pnlSplit.Size = new System.Drawing.Size(pnlSteps.Width, 1);
                    lblSelectTemplate2.ForeColor = System.Drawing.Color.Black;
                    panel5.Visible = false;
                    lblProjectInfomation2.ForeColor = System.Drawing.Color.Black;
                    panel3.Visible = false;
                    break;
                default:
                    break;
            }
            // Repaints the header strip at once so the new colors and strip position show.
            panelEx1.Refresh();
        }

 
        /// <summary>
        /// Keeps the loading box centered using the form's outer size with integer division; a 1000
        /// by 600 form and the 380 by 103 box give (310, 248).
        /// </summary>
        private void FrmEvaluationMethodFrame_SizeChanged(object sender, EventArgs e)
        {
            asynchSaveData.Location = new System.Drawing.Point((this.Width - asynchSaveData.Width) / 2, (this.Height - asynchSaveData.Height) / 2);
        }

        private void FrmEvaluationMethodFrame_Load(object sender, EventArgs e)
        {
            // The steps tab is shown only when the app setting IsShowEvaluationSteps is exactly
            // "01"; any other value hides it.
            pnlSteps.Visible = SettingConfig.SystemConfigManager().GetAppSettingsKeyValue("IsShowEvaluationSteps") == "01";

        }

        /// <summary>
        /// 选择评审步骤
        /// </summary>
        private void PnlSteps_Click(object sender, EventArgs e)
        {
            // As in the text tab, styling runs before the saves.
            DisplaySetting(EvaluationMethodTagType.Steps);
            if (LastTagType == EvaluationMethodTagType.Text)
            {
                if (_frmFrame.FrmEditInstance != null)
                {
                    _frmFrame.FrmEditInstance.BeforeLeave();
                }
            }
            if (LastTagType == EvaluationMethodTagType.Factors)
            {
                SvaeFactorData();
            }
            // The null check covers the case where no steps form exists yet.
            if (LastTagType == EvaluationMethodTagType.Steps && _frmESMain != null)
            {
                this._frmESMain.SaveDataToXmlFile();
            }
            // A new steps form replaces the old one on every visit, including a repeat click on
            // the steps tab; the old one was saved just above when it was the last view.
            _frmESMain = new FrmESMain();
            FrmMainControl.Manager.EmbedControl(_frmESMain, pnlExContent);
            _frmESMain.RefreshData();
            LastTagType = EvaluationMethodTagType.Steps;
        }
    }
}
