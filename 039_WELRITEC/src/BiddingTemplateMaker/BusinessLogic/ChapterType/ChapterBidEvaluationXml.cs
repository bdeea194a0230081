/*
 * Shows the bid evaluation method chapter by embedding a StructuralIndicators FrmMain in the main
 * form's content panel. The form is held by the shared evaluation method frame on the main form.
 * NavigationControl calls MenuNavigationBeforeHandle when this chapter is left and
 * MenuNavigationHandle when it is entered. Leaving saves the embedded form to XML and drops it, so
 * the next visit builds a new FrmMain from the Consts values current at that time. The frame
 * object itself stays on the main form and is reused across visits.
 */
using WELRITEC.BaseLibrary;
using WELRITEC.BiddingTemplateMaker.Controls;
using WELRITEC.BiddingTemplateMaker.Enums;
using WELRITEC.BiddingTemplateMaker.Views.EvaluationMethod;
using WELRITEC.BiddingTemplateMakerNew;
using WELRITEC.BiddingTemplateMakerNew.Controls;
using WELRITEC.Res;
using Comm.Controls.Asynchronous;
using Comm.Library.XML;
using WELRITEC.StructuralIndicators;
using WELRITEC.StructuralIndicators.Model;
using Comm.Library;

using FrmMainControl = WELRITEC.BiddingTemplateMakerNew.FrmMainControl;
namespace WELRITEC.BiddingTemplateMaker.BusinessLogic.ChapterType
{
    /// <summary>
    /// 评标方法XML
    /// </summary>
    public class ChapterBidEvaluationXml : IChpater
    {
        #region 构造函数

        public ChapterBidEvaluationXml(NavigationControl context)
            : base(context)
        {

        }
        #endregion

        #region  重写公共方法 Override public methods
        /// <summary>
        /// Assumes the frame and its _frmMain both exist, which holds once MenuNavigationHandle has
        /// run. Returns true, so the target chapter is always entered.
        /// </summary>
        public override bool MenuNavigationBeforeHandle(NavigationUserControl navigationControl)
        {
            Context.ApplicationMainForm.FrmEvluationMethodInstance._frmMain.SaveDataToXmlFile();
            Context.ApplicationMainForm.FrmEvluationMethodInstance._frmMain = null;
            return true;
        }
        public override void MenuNavigationHandle(NavigationUserControl navigationControl)
        {
            Context.ApplicationMainForm.LoadData();
            Context.ApplicationMainForm.SetNavigationBackColor(navigationControl, true, false);
            if (Context.ApplicationMainForm.FrmEvluationMethodInstance == null)
            {
                Context.ApplicationMainForm.FrmEvluationMethodInstance = new FrmEvaluationMethodFrame(Context.ApplicationMainForm, navigationControl);
            }
            // Reassigned on every visit, since the frame outlives any single navigation item.
            Context.ApplicationMainForm.FrmEvluationMethodInstance._navigationControl = navigationControl;
            if (Context.ApplicationMainForm.FrmEvluationMethodInstance._frmMain == null)
            {

                // Package mode and the default indicator template are turned off. The other
                // settings are read from Consts at the moment the form is built.
                var model = new StructuralIndicatorsVto
                {
                    filePath = Consts.EditPath,
                    isPack = false,
                    factorTemplatePath = Consts.FactorTemplatesPath,
                    isPrequalification = Consts.IsPrequalification,
                    isShowEvlPoint = Consts.IsShowPoint,
                    packNameConstValue = Consts.PackNameConstValue,
                    isShowDefaultIndicatorsTemplate = false
                };

                Context.ApplicationMainForm.FrmEvluationMethodInstance._frmMain = new WELRITEC.StructuralIndicators.FrmMain(model);
            }
            FrmMainControl.FrmMainControlManager().EmbedControl(Context.ApplicationMainForm.FrmEvluationMethodInstance._frmMain, Context.ApplicationMainForm.pnlContent);
            // 获取界面显示的数据
            RefreshDataHandle(new AsynchLoader.DelegateThread(() =>
           {

           }),
            "正在加载评标方法数据...",
            () =>
            {
                // This completion delegate runs only if a RefreshDataEvent subscriber invokes it.
                // It selects the Factors tag before calling RefreshData, then CallBackHandle hides
                // the loading panel.
                Context.ApplicationMainForm.FrmEvluationMethodInstance.currentTagType = EvaluationMethodTagType.Factors;
                Context.ApplicationMainForm.FrmEvluationMethodInstance._frmMain.RefreshData();
                CallBackHandle();
            },
            false);
            // Shown and raised above the other controls embedded in pnlContent.
            Context.ApplicationMainForm.FrmEvluationMethodInstance._frmMain.Show();
            Context.ApplicationMainForm.FrmEvluationMethodInstance._frmMain.BringToFront();
            Context.ApplicationMainForm.FrmEvluationMethodInstance._frmMain.Refresh();
            UpdateCurrentStateHandle();
        }

        /// <summary>
        /// 回调处理
        /// </summary>
        private void CallBackHandle()
        {
            // Hides the panel that RefreshDataHandle made visible. ChapterName is set by
            // NavigationControl.Request from the target item's ChapterInfo.Title when that is
            // present.
            Context.ApplicationMainForm.pnlLoading.Visible = false;
            LogHelper.WriteLog(string.Format("完成{0}章节编写", ChapterName));
        }

        #endregion
    }
}
