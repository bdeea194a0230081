/*
 * Drives the bid-evaluation chapter of the navigation menu. On leaving, it passes the main form's
 * SaveDocument to RefreshDataHandle. Its callback then writes the indicator data to XML and
 * reloads the tender structure. On entering, it creates the evaluation-method frame and its
 * indicators form once and keeps them on the main form, so later visits and the save on leaving
 * reach the same instances. It then embeds the frame, picks a tab from TabName and refreshes the
 * frame.
 */
using Comm.Controls.Asynchronous;
using Comm.Library;
using WELRITEC.BiddingTemplateMaker.Controls;
using WELRITEC.BiddingTemplateMaker.Enums;
using WELRITEC.BiddingTemplateMaker.Views.EvaluationMethod;
using WELRITEC.BiddingTemplateMakerNew;
using WELRITEC.StructuralIndicators;
using WELRITEC.StructuralIndicators.Model;
using System;


using FrmMainControl = WELRITEC.BiddingTemplateMakerNew.FrmMainControl;
namespace WELRITEC.BiddingTemplateMaker.BusinessLogic.ChapterType
{
    public class ChapterBidEvaluation : IChpater
    {
        /// <summary>
        /// Never changed in this class; sent as isPrequalification when the indicators form is
        /// built.
        /// </summary>
        private bool isPrequalificationBool = false;

        public ChapterBidEvaluation(NavigationControl context)
            : base(context)
        {
        }

        /// <summary>
        /// Returns true in every case; the save runs through RefreshDataHandle with the status text
        /// "Saving file...".
        /// </summary>
        public override bool MenuNavigationBeforeHandle(NavigationUserControl navigationControl)
        {

            RefreshDataHandle(new AsynchLoader.DelegateThread(this.Context.ApplicationMainForm.FrmMain.SaveDocument), "正在保存文件...",
            new MethodDelegate(
                () =>
                {
                    // Both are null until MenuNavigationHandle has run once, since that is where
                    // they are created; leaving before then skips the XML save and the tender
                    // structure reload.
                    if (this.Context.ApplicationMainForm.FrmEvluationMethodInstance != null && this.Context.ApplicationMainForm.FrmEvluationMethodInstance._frmMain != null)
                    {
                        this.Context.ApplicationMainForm.FrmEvluationMethodInstance._frmMain.SaveDataToXmlFile();
                        //同时更新招标文件结构中的数据
                        if (this.Context.ApplicationMainForm.FrmTenderStructureFrame._frmTenderStruct != null)
                        {
                            // The tender structure is reread from disk after SaveDataToXmlFile, so
                            // it reflects the indicator data just saved.
                            string fileName = Consts.EditPath + @"\Chapters\TenderStruct.xml";
                            this.Context.ApplicationMainForm.FrmTenderStructureFrame._frmTenderStruct.OpenTenderStruct(fileName);
                            this.Context.ApplicationMainForm.FrmTenderStructureFrame._frmTenderStruct.pnlExEnterpriseQualificationDetails.Visible = false;
                        }
                    }
                }
            ), false);
            return true;
        }



        public override void MenuNavigationHandle(NavigationUserControl navigationControl)
        {
            Context.ApplicationMainForm.LoadData();
            Context.ApplicationMainForm.SetNavigationBackColor(navigationControl, true, false);

            // Created on first entry only; later entries reuse the same frame, so its tab state
            // and child forms persist.
            if (Context.ApplicationMainForm.FrmEvluationMethodInstance == null)
            {
                Context.ApplicationMainForm.FrmEvluationMethodInstance = new FrmEvaluationMethodFrame(Context.ApplicationMainForm, navigationControl);
            }
            // Reassigned on every entry because the text tab reads ChapterInfo from it.
            Context.ApplicationMainForm.FrmEvluationMethodInstance._navigationControl = navigationControl;
            // Must be set before the frame's RefreshData below, because the Factors tab
            // dereferences _frmMain.
            if (Context.ApplicationMainForm.FrmEvluationMethodInstance._frmMain == null)
            {
                StructuralIndicatorsVto vto = new StructuralIndicatorsVto()
                {
                    factorTemplatePath = Consts.FactorTemplatesPath,
                    filePath = Consts.EditPath,
                    isPack = false,
                    isShowDefaultIndicatorsTemplate = false,
                    isPrequalification = isPrequalificationBool,
                    isShowEvlPoint = Consts.IsShowPoint,
                    packNameConstValue = Consts.PackNameConstValue
                };
                Context.ApplicationMainForm.FrmEvluationMethodInstance._frmMain = new StructuralIndicators.FrmMain(vto);
            }
            FrmMainControl.FrmMainControlManager().EmbedControl(Context.ApplicationMainForm.FrmEvluationMethodInstance, Context.ApplicationMainForm.pnlContent);


            // The worker does nothing; the callback only chooses the tab and refreshes the frame.
            RefreshDataHandle(new AsynchLoader.DelegateThread(() =>
            {

            }), "正在加载评标方法数据...",
            new MethodDelegate(
                () =>
                {
                    // Matching ignores case, so "EvaluationFactors" opens Factors. Any other
                    // non-empty name opens Text, and an empty TabName keeps the current tab, which
                    // is Factors on first entry.
                    if (!string.IsNullOrEmpty(this.TabName) && Context.ApplicationMainForm.FrmEvluationMethodInstance != null)
                    {
                        switch (this.TabName.ToLower())
                        {
                            case "evaluationtext":
                                Context.ApplicationMainForm.FrmEvluationMethodInstance.currentTagType = EvaluationMethodTagType.Text;
                                break;
                            case "evaluationfactors":
                                Context.ApplicationMainForm.FrmEvluationMethodInstance.currentTagType = EvaluationMethodTagType.Factors;
                                break;
                            default:
                                Context.ApplicationMainForm.FrmEvluationMethodInstance.currentTagType = EvaluationMethodTagType.Text;
                                break;
                        }
                    }
                    Context.ApplicationMainForm.FrmEvluationMethodInstance.RefreshData();
                }
            ), false);
            UpdateCurrentStateHandle();
            CallBackHandle();
        }

        /// <summary>
        /// Runs directly after RefreshDataHandle returns; hides the main form's loading panel and
        /// logs completion of the chapter named ChapterName.
        /// </summary>
        private void CallBackHandle()
        {
            this.Context.ApplicationMainForm.pnlLoading.Visible = false;
            Comm.Library.LogHelper.WriteLog(string.Format("完成{0}章节编写", ChapterName));
        }
    }
}
