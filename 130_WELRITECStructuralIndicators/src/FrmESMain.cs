/*
 * Edits the ordered evaluation steps for each tender lot and shows them in a step-list control on
 * pnlMain. All per-lot state lives in _evalStepPackList, keyed by PackId, and every handler acts
 * on the entry for the current lot _packId. Choosing a lot in tvPackage changes _packId and
 * redraws the steps. Adding, modifying, moving, deleting, importing, emptying or applying a
 * template changes that entry's EvalStepList first and then tells the step control, and most of
 * these paths end with SetNavEnabled. RefreshData must run before any step handler, because it
 * builds the lot entries and creates the step control.
 */
using Comm.Library;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel.EvaluationFactors;
using WELRITEC.BidPriceLibrary;
using WELRITEC.StructuralIndicators.Common;
using WELRITEC.StructuralIndicators.Properties;
using WELRITEC.TenderStructure;
using ObjectListViewEx;
using FrmMessage = WELRITEC.FrmMessageBox.FrmMessage;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace WELRITEC.StructuralIndicators
{
    public partial class FrmESMain : Form
    {
        /// <summary>
        /// Raw Win32 SendMessage, used only to switch painting of fpnlTool off and back on around
        /// the bulk Enabled changes in SetNavEnabled.
        /// </summary>
        [DllImport("user32", EntryPoint = "SendMessage")]
        private static extern int SendMessage(IntPtr hwnd, int wMsg, int wParam, IntPtr lParam);
        /// <summary>
        /// Win32 WM_SETREDRAW: wParam 0 stops redrawing and 1 resumes it.
        /// </summary>
        private const int WM_SETREDRAW = 11;

        /// <summary>
        /// Source of lots and factors, rebuilt on every RefreshData so its data comes from the
        /// current EditPath contents.
        /// </summary>
        private BiddingDocumentsOperating _biddingDocumentsOperating;
        private TreeViewOperating _treeViewOperating;

        /// <summary>
        /// One EvalStepPack per lot, each holding that lot's ordered steps; SaveDataToXmlFile
        /// writes this list to EvaluationSteps.xml.
        /// </summary>
        List<EvalStepPack> _evalStepPackList = new List<EvalStepPack>();

        string _evalStepXmlPath = "";
        /// <summary>
        /// Key of the current lot. InitTenders sets it to the first lot and tvPackage selection
        /// changes it; every step handler looks up its pack entry by this value.
        /// </summary>
        string _packId = "";
        string _packName = "";

        /// <summary>
        /// Maps each lot object to 0 when it has no compliance, score or price factors and to 1
        /// otherwise; filled by InitPackageImageKey.
        /// </summary>
        Dictionary<object, int> _packageImageKey = new Dictionary<object, int>();

        List<PackEvalFactors> _packEvalFactors = new List<PackEvalFactors>();

        /// <summary>
        /// Created by RefreshData only when lot entries exist; most handlers call it without a null
        /// check, so they assume RefreshData has already run.
        /// </summary>
        private WELRITEC.StructuralIndicators.Views.EvaluationSteps.CtrlStepList _ctrlStepList;


        public FrmESMain()
        {
            InitializeComponent();

            // The working objects are built before InitTreeview because InitTreeview hands
            // tvPackage to _treeViewOperating for styling.
            _biddingDocumentsOperating = new BiddingDocumentsOperating(WELRITEC.StructuralIndicators.Common.Consts.EditPath, false);
            _treeViewOperating = new TreeViewOperating();
            InitTreeview();

            FrmMainControl.SetTipsPanelStyle(pnlTips);

            // Previously saved steps are read at construction so that InitEvalStepData can keep
            // the steps of lots that still exist.
            _evalStepXmlPath = System.IO.Path.Combine(Consts.EditPath, "EvaluationSteps.xml");
            if (System.IO.File.Exists(_evalStepXmlPath))
            {
                _evalStepPackList = EvalStepPack.DeserializerFromFile(_evalStepXmlPath);
            }

        }
        /// <summary>
        /// Sets up the lot list's image list and renderer; the tree starts empty until InitTenders
        /// fills it.
        /// </summary>
        private void InitTreeview()
        {
            #region 标段管理树ImageList
            ImageList ilForPackage = new ImageList();
            ilForPackage.TransparentColor = Color.Transparent;
            ilForPackage.Images.Add("NotMade", global::WELRITEC.StructuralIndicators.Properties.Resources.NotMade);
            ilForPackage.Images.Add("Made", global::WELRITEC.StructuralIndicators.Properties.Resources.Made);
            _treeViewOperating.SetTreeStyle_BidSection(tvPackage, ilForPackage);
            // The Made image is index 1, because NotMade was added first, and it is scaled once to
            // 16x16 and shared by every row.
            Size imageSize = new Size(16, 16);
            Image madeImage = new Bitmap(ilForPackage.Images[1], imageSize);
            // Any row object that is a PackEvalFactors gets the Made image; any other object gets
            // no image.
            colPackageName.ImageGetter += delegate (Object rowObj)
            {
                PackEvalFactors designDirectory = rowObj as PackEvalFactors;
                if (designDirectory == null) return null;
                return madeImage;
            };
            this.tvPackage.TreeColumnRenderer = treeRendererEx1;
            #endregion

        }

        /// <summary>
        /// Reloads lots, the navigation labels and the step data for the current lot. The order
        /// matters: InitTenders sets _packId, InitEvalStepData then makes sure an entry exists for
        /// it, and only after that can the step control be built from that entry.
        /// </summary>
        public void RefreshData()
        {
            _biddingDocumentsOperating = new BiddingDocumentsOperating(WELRITEC.StructuralIndicators.Common.Consts.EditPath, false);

            InitTenders();

            //包为空时，默认选中第一行的包
            if (Consts.IsPack && tvPackage.SelectedObject == null)
            {
                if (tvPackage.Items.Count > 0)
                {
                    // Setting SelectedIndex fires tvPackage_SelectedIndexChanged, which updates
                    // _packId. That handler tolerates a null _ctrlStepList at this point.
                    tvPackage.SelectedIndex = 0;
                }
            }

            // CreateNav runs before InitEvalStepData, and SetNavEnabled runs last, so the labels
            // it toggles already exist.
            CreateNav();
            InitEvalStepData(_packEvalFactors);

            // The step control is created only when at least one lot exists, and it starts with
            // the entry of the current lot.
            if (_evalStepPackList != null && _evalStepPackList.Count > 0)
            {
                _ctrlStepList = new WELRITEC.StructuralIndicators.Views.EvaluationSteps.CtrlStepList(pnlMain, false);
                pnlMain.Controls.Add(_ctrlStepList);
                _ctrlStepList.ShowOperateBarEvent += ShowOperateBar;
                _ctrlStepList.CreateStepsContent((_evalStepPackList.Find(x => x.PackId == _packId) ?? _evalStepPackList[0]).EvalStepList);
            }
            SetNavEnabled();
        }
        /// <summary>
        /// Makes the lot entries match the current lots. For example, a saved file with lots P1 and
        /// P2 against current lots P2 and P3 drops P1, keeps P2's steps and adds P3 with an empty
        /// step list. A null lot list leaves everything unchanged.
        /// </summary>
        private void InitEvalStepData(List<PackEvalFactors> packEvalFactors)
        {
            if (packEvalFactors == null)
            {
                return;
            }
            // The file is re-read only when there are no entries, so a non-empty list in memory,
            // with unsaved edits, is kept as it is.
            if (_evalStepPackList == null || _evalStepPackList.Count == 0)
            {
                //单标段和多标段
                if (System.IO.File.Exists(_evalStepXmlPath))
                {
                    _evalStepPackList = EvalStepPack.DeserializerFromFile(_evalStepXmlPath);
                }
                else
                {
                    _evalStepPackList = new List<EvalStepPack>();
                }
            }

            // Walks backwards so that RemoveAt does not shift elements that have not been checked
            // yet.
            for (int i = _evalStepPackList.Count - 1; i > -1; i--)
            {
                if (!packEvalFactors.Exists(x => x.PackId == _evalStepPackList[i].PackId))
                {
                    _evalStepPackList.RemoveAt(i);
                }
            }
            // New entries get a non-null empty EvalStepList, which SetNavEnabled relies on when it
            // calls Exists on the list.
            foreach (var ef in packEvalFactors)
            {
                if (!_evalStepPackList.Exists(x => x.PackId == ef.PackId))
                {
                    EvalStepPack evalStepPack = new EvalStepPack()
                    {
                        PackId = ef.PackId,
                        PackCode = ef.PackCode,
                        PackName = ef.PackName,
                        EvalStepList = new List<EvalStep>()
                    };
                    _evalStepPackList.Add(evalStepPack);
                }
            }
        }
        /// <summary>
        /// Loads the lots and decides whether the lot panel is shown. Any exception shows a message
        /// box and leaves _packEvalFactors unchanged if GetPacks itself threw.
        /// </summary>
        private void InitTenders()
        {
            try
            {

                _packEvalFactors = _biddingDocumentsOperating.GetPacks();
                // The panel is first set to follow lot mode; the branches below then hide it for a
                // single lot.
                pnlExPackage.Visible = Consts.IsPack;

                if (_packEvalFactors != null && _packEvalFactors.Count > 0)
                {
                    // The first lot becomes current by default, before any tree selection can
                    // override it.
                    _packId = _packEvalFactors[0].PackId;
                    _packName = _packEvalFactors[0].PackName;

                    // In lot mode, a single lot hides the list when the panel reads back as
                    // visible; if it reads back as not visible, the panel is turned on instead.
                    // When the list holds exactly one item, that item is selected.
                    if (Consts.IsPack)
                    {
                        if (pnlExPackage.Visible)
                        {
                            if (_packEvalFactors.Count == 1)
                            {
                                pnlExPackage.Visible = false;
                            }
                        }
                        else
                        {
                            pnlExPackage.Visible = true;
                        }
                        tvPackage.SetObjects(_packEvalFactors);
                        InitPackageImageKey(_packEvalFactors);
                        if (tvPackage.Items.Count == 1)
                        {
                            tvPackage.SelectedIndex = 0;
                        }
                    }
                    else
                    {
                        pnlExPackage.Visible = false;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("初始化" + Consts.PackNameConstValue + "失败，原因：" + ex.Message);
            }
        }
        /// <summary>
        /// Rebuilds _packageImageKey from scratch. Clear is required because Add throws on a lot
        /// object that is already a key.
        /// </summary>
        private void InitPackageImageKey(List<PackEvalFactors> packEvalFactors)
        {
            _packageImageKey.Clear();
            foreach (var item in packEvalFactors)
            {
                // A null factor list counts the same as an empty one, so only a lot with none of
                // the three kinds of factor gets 0.
                if ((item.ComplianceFactors == null || item.ComplianceFactors.Count == 0)
                    && (item.ScoreFactors == null || item.ScoreFactors.Count == 0)
                    && (item.PriceFactors == null || item.PriceFactors.Count == 0))
                {
                    _packageImageKey.Add(item, 0);
                }
                else
                {
                    _packageImageKey.Add(item, 1);
                }
            }
        }

        /// <summary>
        /// Removing each handler before adding it keeps one subscription per label even though
        /// CreateNav, and so this method, can run more than once.
        /// </summary>
        private void SetNavStyle()
        {
            foreach (Control item in fpnlTool.Controls)
            {
                item.MouseEnter -= MenuItem_MouseEnter;
                item.MouseEnter += MenuItem_MouseEnter;
                item.MouseLeave -= MenuItem_MouseLeave;
                item.MouseLeave += MenuItem_MouseLeave;
            }
        }
        private void MenuItem_MouseEnter(object sender, EventArgs e)
        {
            Control m = sender as Control;
            m.ForeColor = Color.FromArgb(55, 152, 215);
        }
        /// <summary>
        /// Restores the same SKIN_BG colour that CreateNav gives each label at the start.
        /// </summary>
        private void MenuItem_MouseLeave(object sender, EventArgs e)
        {
            Control m = sender as Control;
            m.ForeColor = Colors.SKIN_BG;
        }

        /// <summary>
        /// 显示当前步骤控件的操作工具条
        /// </summary>
        /// <param name="currControl"></param>
        private void ShowOperateBar(Control currControl, EvalStep evaluationStep)
        {
            // Without a step list for the current lot, no toolbar opens.
            var evalStepPack = _evalStepPackList.Find(z => z.PackId == _packId);
            if (evalStepPack == null || evalStepPack.EvalStepList == null)
            {
                return;
            }
            // The step comes from the clicked control's Tag. The toolbar's events route back to
            // the move, delete and modify handlers below.
            var evaluationStepInfo = new FrmToolbar(currControl.Tag as EvalStep, evalStepPack);
            evaluationStepInfo.ModifyEvent += ModifyEvent;
            evaluationStepInfo.DeleteEvent += DeleteEvent;
            evaluationStepInfo.ForwordEvent += ForwordEvent;
            evaluationStepInfo.BackEvent += BackEvent;
            // Height is set after Show and before the position is computed, so the offset below
            // uses the final height of 27.
            evaluationStepInfo.Show();
            evaluationStepInfo.Height = 27;
            Point point2 = currControl.PointToScreen(new Point(0, 0));
            // Centres the toolbar over the step and places it directly above. For example, a step
            // at screen point (400, 300) with width 100 and a toolbar 160 wide gives x = 400 -
            // (160 - 100) / 2 = 370 and y = 300 - 27 = 273.
            Point point = new Point(point2.X - (evaluationStepInfo.Width - currControl.Width) / 2, point2.Y - evaluationStepInfo.Height);
            evaluationStepInfo.StartPosition = FormStartPosition.Manual;
            evaluationStepInfo.Location = point;
        }

        /// <summary>
        /// Moves a step one place later. With [A, B, C], moving B removes it to give [A, C] and
        /// inserts it at 2, giving [A, C, B]. Moving C gives index 2, which is greater than 1 after
        /// removal, so C is appended and stays last.
        /// </summary>
        private void BackEvent(EvalStep currEvalStep, EvalStepPack evalStepPack)
        {
            int index = evalStepPack.EvalStepList.IndexOf(currEvalStep);
            evalStepPack.EvalStepList.Remove(currEvalStep);
            if (index > evalStepPack.EvalStepList.Count - 1)
            {
                evalStepPack.EvalStepList.Add(currEvalStep);
            }
            else
            {
                evalStepPack.EvalStepList.Insert(index + 1, currEvalStep);
            }
            _ctrlStepList.BackMove(currEvalStep, evalStepPack.EvalStepList);
        }

        /// <summary>
        /// Moves a step one place earlier. With [A, B, C], moving B gives index 0 and results in
        /// [B, A, C]. Moving A gives -1, which is clamped to 0, so A stays first.
        /// </summary>
        private void ForwordEvent(EvalStep currEvalStep, EvalStepPack evalStepPack)
        {
            int index = evalStepPack.EvalStepList.IndexOf(currEvalStep) - 1;
            if (index < 0)
            {
                index = 0;
            }
            evalStepPack.EvalStepList.Remove(currEvalStep);
            evalStepPack.EvalStepList.Insert(index, currEvalStep);
            _ctrlStepList.ForwordMove(currEvalStep, evalStepPack.EvalStepList);
        }
        /// <summary>
        /// The step is removed from the data first and then from the view. SetNavEnabled follows so
        /// that a single-instance step type can be added again.
        /// </summary>
        private void DeleteEvent(EvalStep currEvalStep, EvalStepPack evalStepPack)
        {
            evalStepPack.EvalStepList.Remove(currEvalStep);
            _ctrlStepList.Delete(currEvalStep);
            SetNavEnabled();
        }

        /// <summary>
        /// Opens the editor matching the step's type. Step types without a branch open no dialog,
        /// but the view and the navigation are refreshed in every case.
        /// </summary>
        private void ModifyEvent(EvalStep currEvalStep, EvalStepPack evalStepPack)
        {
            // Passing the current step keeps its own factors in the available set, while factors
            // used by other steps are removed from it.
            var cleanedFactors = GetCleanedFactors(currEvalStep);
            var packEvalFactors = _biddingDocumentsOperating.GetFactorPack(_packId);
            List<WELRITEC.BaseModel.EvaluationFactors.Factor> complianceFactors = new List<WELRITEC.BaseModel.EvaluationFactors.Factor>();
            List<WELRITEC.BaseModel.EvaluationFactors.Factor> scoreFactors = new List<WELRITEC.BaseModel.EvaluationFactors.Factor>();
            List<WELRITEC.BaseModel.EvaluationFactors.Factor> priceFactors = new List<WELRITEC.BaseModel.EvaluationFactors.Factor>();

            // Collects, from every step of the lot including this one, the factors whose codes the
            // steps reference. Each code is searched in all three factor lists, whatever its
            // FactorType.
            foreach (var item in evalStepPack.EvalStepList)
            {
                if (item.EvalStepFactorList == null)
                {
                    continue;
                }
                foreach (var evalStepFactor in item.EvalStepFactorList)
                {
                    complianceFactors.AddRange(packEvalFactors.ComplianceFactors.FindAll(x => x.Code == evalStepFactor.FactorCode));
                    scoreFactors.AddRange(packEvalFactors.ScoreFactors.FindAll(x => x.Code == evalStepFactor.FactorCode));
                    priceFactors.AddRange(packEvalFactors.PriceFactors.FindAll(x => x.Code == evalStepFactor.FactorCode));
                }
            }


            if (currEvalStep.StepType == EvalStepType.签到)
            {
                FrmSignIn frmSignIn = new FrmSignIn(currEvalStep);
                frmSignIn.ShowDialog(this);
            }
            else if (currEvalStep.StepType == EvalStepType.特征码检查)
            {
                FrmTZM frmTZM = new FrmTZM(currEvalStep);
                frmTZM.ShowDialog(this);
            }
            else if (currEvalStep.StepType == EvalStepType.符合性评审)
            {
                FrmFHXPS frmFHXPS = new FrmFHXPS(cleanedFactors.ComplianceFactors, complianceFactors, currEvalStep);
                frmFHXPS.ShowDialog(this);
            }
            else if (currEvalStep.StepType == EvalStepType.打分评审 || currEvalStep.StepType == EvalStepType.打分评审_定档规则)
            {
                FrmDFPS frmDFPS = new FrmDFPS(packEvalFactors.ScoreFactors, cleanedFactors.ScoreFactors, scoreFactors, currEvalStep);
                frmDFPS.ShowDialog(this);
            }
            else if (currEvalStep.StepType == EvalStepType.多轮报价)
            {
                FrmDLBJ frmDLBJ = new FrmDLBJ(currEvalStep);
                frmDLBJ.ShowDialog(this);
            }
            else if (currEvalStep.StepType == EvalStepType.价格评审)
            {
                //价格评审因子的组成保持，与符合性评审和打分评审一致
                FrmJGPS frmJGPS = new FrmJGPS(cleanedFactors.PriceFactors, priceFactors, currEvalStep);
                frmJGPS.ShowDialog(this);
            }
            else if (currEvalStep.StepType == EvalStepType.推荐中标候选人)
            {
                FrmCandidate frmCandidate = new FrmCandidate(currEvalStep);
                frmCandidate.ShowDialog(this);
            }

            // The step control redraws this step whatever the dialog returned, because the dialogs
            // receive the step object itself.
            _ctrlStepList.Modify(currEvalStep);
            SetNavEnabled();
        }
        /// <summary>
        /// Fires during layout before RefreshData has created the step control, hence the null
        /// check.
        /// </summary>
        private void PnlMain_SizeChanged(object sender, EventArgs e)
        {
            if (_ctrlStepList != null)
            {
                _ctrlStepList.SetContentLocation();
            }
        }

        /// <summary>
        /// 创建步骤导航
        /// </summary>
        private void CreateNav()
        {
            // A missing menu file shows a message and adds no step labels.
            string file = WELRITEC.StructuralIndicators.Common.Consts.EvalStepMenuFile;
            if (!System.IO.File.Exists(file))
            {
                FrmMessage.ShowModal("评审步骤导航配置文件丢失：" + file);
                return;
            }
            lblCreateSteps.ForeColor = Colors.SKIN_BG;
            lblCreateSteps.Cursor = Cursors.Hand;

            List<EvalStepItem> evalStepItemList = Comm.Library.XML.XmlSerializerHelper.DeserializerFromFile<List<EvalStepItem>>(file, "EvalStepItemList");
            // fpnlTool flows right to left, so labels are added from the last configured item to
            // the first. With items [X, Y, Z] and lblCreateSteps sent to the back, the strip reads
            // left to right as lblCreateSteps, X, Y, Z.
            for (int i = evalStepItemList.Count - 1; i >= 0; i--)
            {
                var ab = new Label();
                ab.Padding = new Padding(0, 2, 0, 2);
                ab.Cursor = Cursors.Hand;
                ab.AutoSize = true;
                ab.ForeColor = Colors.SKIN_BG;
                ab.Text = $"   {evalStepItemList[i].StepName}";
                ab.Image = global::WELRITEC.StructuralIndicators.Properties.Resources.add;
                ab.ImageAlign = ContentAlignment.MiddleLeft;
                ab.TextAlign = ContentAlignment.MiddleRight;
                ab.Tag = evalStepItemList[i];
                ab.Click += AddStep_Click;
                fpnlTool.Controls.Add(ab);
            }
            // SendToBack places this label last in fpnlTool's Controls, so the right-to-left flow
            // puts it at the far left.
            lblCreateSteps.SendToBack();
            SetNavStyle();
        }


        /// <summary>
        /// Each label's Tag holds the EvalStepItem it was built from. The item whose ClassName is
        /// "other" opens the template and import/export menu; every other item creates a step
        /// through its editor form.
        /// </summary>
        private void AddStep_Click(object sender, EventArgs e)
        {
            Label lbl = sender as Label;
            var evalStepPack = _evalStepPackList.Find(x => x.PackId == _packId);

            var type = lbl.Tag as EvalStepItem;

            // Opens the popup below the label with its right edge aligned to the label. For
            // example, a label at x = 600, 90 wide, with a 120-wide popup gives x = 600 + 90 - 120
            // = 570, and y is 5 pixels below the label's bottom.
            if (type.ClassName == "other")
            {
                FrmOtherFunc frmOtherFunc = new FrmOtherFunc();
                frmOtherFunc.ShowInTaskbar = false;
                frmOtherFunc.StartPosition = FormStartPosition.Manual;
                Point point2 = lbl.PointToScreen(new Point(0, 0));
                Point point = new Point(point2.X + lbl.Width - frmOtherFunc.Width, point2.Y + lbl.Height + 5);
                frmOtherFunc.Location = point;
                frmOtherFunc.Show();
                frmOtherFunc.Height = 27;
                frmOtherFunc.SetTemplateEvent += SetTemplateEvent;
                frmOtherFunc.DelTemplateEvent += DelTemplateEvent;
                frmOtherFunc.ImportEvent += ImportEvent;
                frmOtherFunc.ExportEvent += ExportEvent;
                frmOtherFunc.EmptyEvent += EmptyEvent;
            }
            else
            {
                //根据不同情况动态取因子
                object[] parameterArray = null;
                // With no step passed, every factor already used by any step is excluded, so a new
                // step can only take unused factors.
                var cleanedFactors = GetCleanedFactors();
                // Each argument array must match the editor's constructor. The trailing null
                // stands for the step argument, since a new step has none yet. Class names are
                // compared ignoring case.
                if (type.ClassName.Equals(typeof(FrmFHXPS).Name, StringComparison.OrdinalIgnoreCase))
                {
                    parameterArray = new object[] { cleanedFactors.ComplianceFactors, null };
                }
                else if (type.ClassName.Equals(typeof(FrmDFPS).Name, StringComparison.OrdinalIgnoreCase))
                {
                    var packEvalFactors = _biddingDocumentsOperating.GetFactorPack(_packId);
                    parameterArray = new object[] { packEvalFactors.ScoreFactors, cleanedFactors.ScoreFactors, null };
                }
                else if (type.ClassName.Equals(typeof(FrmJGPS).Name, StringComparison.OrdinalIgnoreCase))
                {
                    parameterArray = new object[] { cleanedFactors.PriceFactors, null };
                }
                else
                {
                    // A one-element array holding null suits editors whose constructor takes just
                    // the step.
                    parameterArray = new object[1];
                }
                // The editor type is resolved by name through reflection from the menu entry's
                // namespace and class name.
                var template = GetInstance<FrmTemplate>(type.Namespace, type.ClassName, parameterArray);
                if (template.ShowDialog(this) == DialogResult.OK)
                {
                    if (evalStepPack != null)
                    {
                        if (evalStepPack.EvalStepList == null)
                        {
                            evalStepPack.EvalStepList = new List<EvalStep>();
                        }
                        // The new step goes into the data first and then into the view. Without an
                        // entry for the current lot, nothing is added.
                        StepHelper.AddStepToList(template._evaluationStep, evalStepPack.EvalStepList);
                        _ctrlStepList.AddStep(template._evaluationStep, evalStepPack.EvalStepList);
                    }
                }
                // Runs whether or not the dialog was confirmed.
                SetNavEnabled();

            }


        }

        /// <summary>
        /// After a Yes, the lot's steps are replaced with a new empty list rather than null, so
        /// SetNavEnabled can still query it.
        /// </summary>
        private void EmptyEvent(object sender, EventArgs e)
        {
            if (FrmMessage.Show("确认要删除所有评标步骤吗？", "提示", FrmMessageType.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
                var evalStepPack = _evalStepPackList.Find(x => x.PackId == _packId);
                evalStepPack.EvalStepList = new List<EvalStep>();
                _ctrlStepList.CreateStepsContent(evalStepPack.EvalStepList);
                SetNavEnabled();
            }
        }

        /// <summary>
        /// Writes only the current lot's step list to the chosen file. A missing entry or a null
        /// list shows a failure message instead.
        /// </summary>
        private void ExportEvent(object sender, EventArgs e)
        {
            System.Windows.Forms.SaveFileDialog saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            saveFileDialog.Filter = "xml文件(*.xml)|*.xml";
            saveFileDialog.Title = "导出评标步骤";
            saveFileDialog.FileName = "evaluationStep.xml";
            saveFileDialog.DefaultExt = "xml";
            saveFileDialog.AddExtension = true;
            if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                var evalStepPack = _evalStepPackList.Find(x => x.PackId == _packId);
                if (evalStepPack == null || evalStepPack.EvalStepList == null)
                {
                    FrmMessage.Show("评审步骤为空，导出失败");
                    return;
                }
                EvalStep.SerializerToFile(evalStepPack.EvalStepList, saveFileDialog.FileName);
                FrmMessage.Show("导出成功");
            }

        }

        /// <summary>
        /// Replaces the current lot's steps with those from the chosen file. Any failure, including
        /// a missing lot entry or an unreadable file, is shown and logged, and the view is left
        /// unchanged.
        /// </summary>
        private void ImportEvent(object sender, EventArgs e)
        {
            System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog();
            openFileDialog.Filter = "xml文件(*.xml)|*.xml";
            openFileDialog.FilterIndex = 1;
            openFileDialog.Title = "导入评标步骤";
            openFileDialog.RestoreDirectory = true;

            if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    var evalStepPack = _evalStepPackList.Find(x => x.PackId == _packId);
                    var evalStepList = EvalStep.DeserializerFromFile(openFileDialog.FileName);
                    evalStepPack.EvalStepList = evalStepList;
                    _ctrlStepList.CreateStepsContent(evalStepList);
                    SetNavEnabled();
                    FrmMessage.Show("导入成功");

                }
                catch (Exception ex)
                {
                    FrmMessage.Show("导入评标步骤失败：" + ex.Message);
                    LogHelper.WriteLog("导入评标步骤失败：", ex);
                }
            }
        }

        /// <summary>
        /// 设为评标步骤模板
        /// </summary>
        private void SetTemplateEvent(object sender, EventArgs e)
        {
            // A missing lot entry throws inside the try, so it is reported as a failure in the
            // same way as an empty list.
            try
            {
                List<EvalStep> list = _evalStepPackList.Find(x => x.PackId == _packId).EvalStepList;
                if (list == null || list.Count == 0)
                {
                    FrmMessage.Show("设为步骤模板失败：当前步骤为空");
                    return;
                }
                // StepHelper is called in this order, and an exception from either call aborts the
                // rest and is shown and logged.
                StepHelper.IsExistsTemplate(list, true);
                StepHelper.AddTemplate(list);
                FrmMessage.Show("设为步骤模板成功");
            }
            catch (Exception ex)
            {
                FrmMessage.Show("设为步骤模板失败：" + ex.Message);
                LogHelper.WriteLog("设为步骤模板失败：", ex);
            }
        }

        /// <summary>
        /// 删除评标步骤模板
        /// </summary>
        private void DelTemplateEvent(object sender, EventArgs e)
        {
            try
            {
                List<EvalStep> list = _evalStepPackList.Find(x => x.PackId == _packId).EvalStepList;
                StepHelper.IsExistsTemplate(list, true);
                FrmMessage.Show("删除步骤模板成功");
            }
            catch (Exception ex)
            {
                FrmMessage.Show("删除步骤模板失败：" + ex.Message);
                LogHelper.WriteLog("删除步骤模板失败：", ex);
            }
        }

        /// <summary>
        /// Returns the lot's factors minus those already referenced by steps. The current step,
        /// when given, is skipped so it can keep its own factors. It requires an entry for _packId,
        /// because evalStepPack is used without a null check.
        /// </summary>
        private PackEvalFactors GetCleanedFactors(EvalStep currEvalStep = null)
        {
            var evalStepPack = _evalStepPackList.Find(x => x.PackId == _packId);
            var packEvalFactors = _biddingDocumentsOperating.GetFactorPack(_packId);

            if (evalStepPack.EvalStepList != null)
            {
                foreach (var item in evalStepPack.EvalStepList)
                {
                    if (currEvalStep != null && item.Id == currEvalStep.Id)
                    {
                        continue;
                    }
                    if (item.EvalStepFactorList == null)
                    {
                        continue;
                    }
                    foreach (var evalStepFactor in item.EvalStepFactorList)
                    {
                        // FactorType "00" removes from the compliance factors, "01" from the score
                        // factors and "02" from the price factors; any other type removes nothing.
                        if (evalStepFactor.FactorType == "00")
                        {
                            packEvalFactors.ComplianceFactors.RemoveAll(x => x.Code == evalStepFactor.FactorCode);
                        }
                        else if (evalStepFactor.FactorType == "01")
                        {
                            packEvalFactors.ScoreFactors.RemoveAll(x => x.Code == evalStepFactor.FactorCode);
                        }
                        else if (evalStepFactor.FactorType == "02")
                        {
                            packEvalFactors.PriceFactors.RemoveAll(x => x.Code == evalStepFactor.FactorCode);
                        }
                    }
                }
            }
            // The lists are changed in place on the object that GetFactorPack returned for this
            // call.
            return packEvalFactors;
        }


        /// <summary>
        /// 反射动态创建对象
        /// </summary>
        /// <typeparam name="T">如果类派生自一个模板类型，则必须添加梯形泛型如：List<![CDATA[<string>]]> </typeparam>
        /// <param name="nameSpace">名字空间</param>
        /// <param name="className">类名称</param>
        /// <param name="parameters">创建时需要传入参数数组 可为空</param>
        /// <returns></returns>
        public FrmTemplate GetInstance<FrmTemplate>(string nameSpace, string className, object[] parameters)
        {
            // An empty namespace falls back to this form's namespace,
            // WELRITEC.StructuralIndicators.
            if (string.IsNullOrEmpty(nameSpace))
            {
                nameSpace = MethodBase.GetCurrentMethod().DeclaringType.Namespace;
            }
            string path = nameSpace + "." + className;
            // Searches only the executing assembly, ignores case in the type name, and picks the
            // constructor by the argument array. Assembly.CreateInstance returns null when no type
            // with that name exists.
            return (FrmTemplate)Assembly
                        .GetExecutingAssembly().CreateInstance(path, true, BindingFlags.Default, null, parameters, null, null);
        }

        /// <summary>
        /// Switching lots updates _packId and _packName and redraws that lot's steps and
        /// navigation. A lot with no entry leaves the view as it is. Exceptions are only logged.
        /// </summary>
        private void tvPackage_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (tvPackage.SelectedObject != null)
                {
                    tvPackage.Refresh();
                    var packEval = tvPackage.SelectedObject as PackEvalFactors;
                    _packId = packEval.PackId;
                    _packName = packEval.PackName;
                    var evalStepPack = _evalStepPackList.Find(x => x.PackId == _packId);
                    if (evalStepPack != null)
                    {
                        if (_ctrlStepList != null) _ctrlStepList.CreateStepsContent(evalStepPack.EvalStepList);
                        SetNavEnabled();
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }
        /// <summary>
        /// Writes every lot's steps to the same EvaluationSteps.xml that the constructor and
        /// InitEvalStepData read.
        /// </summary>
        public void SaveDataToXmlFile()
        {
            EvalStepPack.SerializerToFile(_evalStepPackList, _evalStepXmlPath);
        }

        /// <summary>
        /// On OK, the current lot's steps are replaced, not appended to, with the steps selected in
        /// the template dialog.
        /// </summary>
        private void lblCreateSteps_Click(object sender, EventArgs e)
        {
            FrmSelectTemplate frmSelectTemplate = new FrmSelectTemplate();
            if (frmSelectTemplate.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                var evalStepPack = _evalStepPackList.Find(x => x.PackId == _packId);
                evalStepPack.EvalStepList = frmSelectTemplate.SelectedEvalStep;
                _ctrlStepList.CreateStepsContent(evalStepPack.EvalStepList);
                SetNavEnabled();
            }
        }

        /// <summary>
        /// Enables every navigation label and then disables those whose step may not be added
        /// again. Labels are matched by a substring of their text, so each label's StepName in the
        /// menu file must contain the step type's name.
        /// </summary>
        private void SetNavEnabled()
        {
            // Painting is suspended while Enabled flips on many labels, so the strip does not
            // flicker; each exit path below turns it back on.
            SendMessage(fpnlTool.Handle, WM_SETREDRAW, 0, IntPtr.Zero);
            List<Control> maneItems = new List<Control>();
            foreach (Control item in fpnlTool.Controls)
            {
                item.Enabled = true;
                maneItems.Add(item);
            }

            // Without a pack entry for _packId, redraw is restored and nothing else changes. The
            // entry's step list must be non-null; InitEvalStepData and EmptyEvent keep it in place.
            var currPack = _evalStepPackList.Find(x => x.PackId == _packId);
            if (currPack == null)
            {
                SendMessage(fpnlTool.Handle, WM_SETREDRAW, 1, IntPtr.Zero);
                fpnlTool.Refresh();
                return;
            }
            var currSteps = currPack.EvalStepList;
            // Computed once with no step excluded, so it lists the factors that no step uses yet.
            var cleanedFactors = GetCleanedFactors();
            // Sign-in, candidate recommendation, feature-code check, price review and multi-round
            // quotation are allowed once per lot, so an existing step of one of these types
            // disables its label.
            if (currSteps.Exists(x => x.StepType == EvalStepType.签到))
            {
                maneItems.ForEach(x =>
                {
                    if (x.Text.Contains("签到"))
                    {
                        x.Enabled = false;
                    }
                });
            }
            if (currSteps.Exists(x => x.StepType == EvalStepType.推荐中标候选人))
            {
                maneItems.ForEach(x =>
                {
                    if (x.Text.Contains("推荐中标候选人"))
                    {
                        x.Enabled = false;
                    }
                });
            }
            if (currSteps.Exists(x => x.StepType == EvalStepType.特征码检查))
            {
                maneItems.ForEach(x =>
                {
                    if (x.Text.Contains("特征码检查"))
                    {
                        x.Enabled = false;
                    }
                });
            }
            if (currSteps.Exists(x => x.StepType == EvalStepType.价格评审))
            {
                maneItems.ForEach(x =>
                {
                    if (x.Text.Contains("价格评审"))
                    {
                        x.Enabled = false;
                    }
                });
            }
            if (currSteps.Exists(x => x.StepType == EvalStepType.多轮报价))
            {
                maneItems.ForEach(x =>
                {
                    if (x.Text.Contains("多轮报价"))
                    {
                        x.Enabled = false;
                    }
                });
            }
            // Compliance and scoring steps may repeat while unused factors remain. The label is
            // disabled only when such a step exists and no factor of that kind is left; for
            // example, one unused compliance factor keeps the compliance label enabled.
            if (currSteps.Exists(x => x.StepType == EvalStepType.符合性评审) && (cleanedFactors.ComplianceFactors == null || cleanedFactors.ComplianceFactors.Count == 0))
            {
                maneItems.ForEach(x =>
                {
                    if (x.Text.Contains("符合性评审"))
                    {
                        x.Enabled = false;
                    }
                });
            }
            if (currSteps.Exists(x => x.StepType == EvalStepType.打分评审 || x.StepType == EvalStepType.打分评审_定档规则)
                && (cleanedFactors.ScoreFactors == null || cleanedFactors.ScoreFactors.Count == 0))
            {
                maneItems.ForEach(x =>
                {
                    if (x.Text.Contains("打分评审"))
                    {
                        x.Enabled = false;
                    }
                });
            }
            // Redraw is switched back on and Refresh repaints the strip once with the final
            // states.
            SendMessage(fpnlTool.Handle, WM_SETREDRAW, 1, IntPtr.Zero);
            fpnlTool.Refresh();
        }




    }
}
