/*
 * Handles navigation for the bid evaluation chapter, which is edited in a
 * StructuralIndicators.FrmMain hosted inside FrmEvluationMethodInstance. Leaving the chapter gives
 * the shared file editor back to the file-edit panel and runs its BeforeLeave step. Its completion
 * callback then saves the evaluation form to XML and turns EvaluationFactors.xml into an HTML
 * table. Entering the chapter builds the FrmMain once and picks the tab to show from TabName. It
 * then refreshes the form, embeds it and calls CallBackHandle directly to hide the loading panel.
 */
using System;
using WELRITEC.BiddingFileMaker.Common;
using Comm.Library;
using WELRITEC.BiddingFileMaker.Controls;
using WELRITEC.StructuralIndicators;
using Comm.Controls.Asynchronous;
using System.IO;

namespace WELRITEC.BiddingFileMaker.BusinessLogic.ChapterType
{
    public class ChapterBidEvaluation : IChpater
    {
        public ChapterBidEvaluation(NavigationControl context)
            : base(context)
        {

        }

        public override bool MenuNavigationBeforeHandle(NavigationUserControl navigationControl)
        {
            navigationControl.SetBackGroundColor(false);
            // The file-edit panel and the editor are passed to PanelAddForm before the editor's
            // BeforeLeave is queued.
            FrmMainControl.Manager.PanelAddForm(Context.ApplicationMainForm.pnlExFileEdit, Context.ApplicationMainForm.FrmEditInstance);
            RefreshDataHandle(Context.ApplicationMainForm.FrmEditInstance.BeforeLeave
                    , "正在保存文件...", () =>
                    {
                        // Saving happens only if the evaluation form was ever built.
                        // ValidateChildren on visible controls raises their validation events, so
                        // pending input is checked before SaveDataToXmlFile writes it.
                        if (Context.ApplicationMainForm.FrmEvluationMethodInstance._frmMain != null)
                        {
                            Context.ApplicationMainForm.FrmEvluationMethodInstance._frmMain.ValidateChildren(System.Windows.Forms.ValidationConstraints.Visible);
                            Context.ApplicationMainForm.FrmEvluationMethodInstance._frmMain.SaveDataToXmlFile();
                        }

                        // The HTML table is produced only when EvaluationFactors.xml exists;
                        // otherwise only a log line is written. The converter is given the edit
                        // folder itself as input and EvaluationFactors.htm in that folder as
                        // output.
                        string tableXMlPath = Path.Combine(Consts.EditPath, "EvaluationFactors.xml");
                        if (File.Exists(tableXMlPath))
                        {
                            string inputFile = Consts.EditPath;
                            string txrFilePath = Path.Combine(Consts.EditPath, "EvaluationFactors.htm");
                            TurnXmlToHtmlTable fl = new TurnXmlToHtmlTable(inputFile, txrFilePath);
                            fl.ExecuteTransformByTree();
                        }
                        else
                        {
                            LogHelper.WriteLog(String.Format("{0}文件不存在", tableXMlPath));
                        }
                    }
                    , true);
            return true;
        }

        public override void MenuNavigationHandle(NavigationUserControl navigationControl)
        {
            navigationControl.SetBackGroundColor(true);
            Context.ApplicationMainForm.pnlLoading.Visible = true;
            Context.ApplicationMainForm.pnlLoading.BringToFront();
            // The evaluation form is created on the first visit only and is reused on later
            // navigations.
            if (Context.ApplicationMainForm.FrmEvluationMethodInstance._frmMain == null)
            {
                bool isShowEvalPoint = false;
                if (FrmMainControl.Manager.TemplateProperty != null && FrmMainControl.Manager.TemplateProperty.isBiddingDocStruVisble != null && FrmMainControl.Manager.TemplateProperty.isBiddingDocStruVisble == "true")
                {
                    isShowEvalPoint = true;
                }
                isShowEvalPoint = Factory.Manager.CreateProjectBasicInfo().IsShowEvalPoint;

                // Only the stage type "00" shows the package template; any other value, null
                // included, gives false.
                bool isShowPackageTemplate = Consts.StageType == "00" ? true : false;
                // The form receives the edit and factor-template folders, the package settings,
                // the access token and the bidder qualification list from FrmMainControl.
                Context.ApplicationMainForm.FrmEvluationMethodInstance._frmMain = new WELRITEC.StructuralIndicators.FrmMain(Consts.EditPath, Consts.FactorTemplatesPath, Consts.PackNameConstValue, Consts.IsPack, Factory.Manager.CreateProjectBasicInfo().IsShowDefaultIndicatorsTemplate, "", "", isShowPackageTemplate, isShowEvalPoint, Consts.AccessToken, FrmMainControl.Manager.BidderQualificationList, true);

            }
            RefreshDataHandle(() =>
            {
                // A null or empty TabName leaves currentTagType as it was. Otherwise the
                // comparison ignores case, so "EvaluationText" selects Text and any name not
                // listed falls back to Factors.
                if (!String.IsNullOrEmpty(TabName))
                {
                    if (Context.ApplicationMainForm.FrmEvluationMethodInstance != null)
                    {
                        switch (TabName.ToLower())
                        {
                            case "evaluationtext":
                                Context.ApplicationMainForm.FrmEvluationMethodInstance.currentTagType = EvaluationMethodTagType.Text;
                                break;
                            case "evaluationfactors":
                                Context.ApplicationMainForm.FrmEvluationMethodInstance.currentTagType = EvaluationMethodTagType.Factors;
                                break;
                            case "invalidconditions":
                                Context.ApplicationMainForm.FrmEvluationMethodInstance.currentTagType = EvaluationMethodTagType.InvalidConditions;
                                break;
                            default:
                                Context.ApplicationMainForm.FrmEvluationMethodInstance.currentTagType = EvaluationMethodTagType.Factors;
                                break;
                        }
                    }
                }
            }, "正在加载评标方法数据...", () =>
           {
               // The completion callback passes the navigation control to the evaluation frame's
               // RefreshData.
               Context.ApplicationMainForm.FrmEvluationMethodInstance.RefreshData(navigationControl);

           }, false);
            // After the refresh is queued, the form is embedded in the frame's pnlExContent.
            // CallBackHandle is then called here rather than being passed to RefreshDataHandle.
            FrmMainControl.Manager.EmbedControl(Context.ApplicationMainForm.FrmEvluationMethodInstance._frmMain, Context.ApplicationMainForm.FrmEvluationMethodInstance.pnlExContent);
            UpdateCurrentStateHandle();
            CallBackHandle();
        }

        /// <summary>
        /// Hides the loading panel, brings the evaluation-method frame forward and logs the chapter
        /// name.
        /// </summary>
        private void CallBackHandle()
        {
            Context.ApplicationMainForm.pnlLoading.Visible = false;
            Context.ApplicationMainForm.pnlExEvaluationMethodFrame.BringToFront();
            LogHelper.WriteLog(String.Format("完成{0}章节编写", ChapterName));
        }
    }
}
