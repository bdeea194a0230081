/*
 * Handles navigation for a bid evaluation chapter stored only as XML, using the same
 * StructuralIndicators.FrmMain that the evaluation chapter hosts. Leaving saves that form to XML
 * if it exists. Entering builds the form once, without a bidder list, and embeds it straight into
 * pnlExEvaluationMethodFrame. It then queues CallBackHandle through RefreshDataHandle, forces the
 * Factors tab and refreshes the form with no arguments.
 */
using System;
using System.Collections.Generic;
using WELRITEC.BiddingFileMaker.Common;
using Comm.Library;
using WELRITEC.BiddingFileMaker.Controls;
using Comm.Controls.Asynchronous;

namespace WELRITEC.BiddingFileMaker.BusinessLogic.ChapterType
{
    public class ChapterBidEvaluationXml : IChpater
    {
        public ChapterBidEvaluationXml(NavigationControl context)
            : base(context)
        {

        }

        public override bool MenuNavigationBeforeHandle(NavigationUserControl navigationControl)
        {
            navigationControl.SetBackGroundColor(false);
            // Saves only when the form exists; here no ValidateChildren call comes before
            // SaveDataToXmlFile.
            if (Context.ApplicationMainForm.FrmEvluationMethodInstance._frmMain != null)
            {
                Context.ApplicationMainForm.FrmEvluationMethodInstance._frmMain.SaveDataToXmlFile();
            }
            return true;
        }

        public override void MenuNavigationHandle(NavigationUserControl navigationControl)
        {
            navigationControl.SetBackGroundColor(true);
            if (Context.ApplicationMainForm.FrmEvluationMethodInstance._frmMain == null)
            {
                // Stage type "00" alone turns on the package template.
                bool isShowPackageTemplate = Consts.StageType == "00" ? true : false;
                bool isShowEvalPoint = false;
                if (FrmMainControl.Manager.TemplateProperty != null && FrmMainControl.Manager.TemplateProperty.isBiddingDocStruVisble != null && FrmMainControl.Manager.TemplateProperty.isBiddingDocStruVisble == "true")
                {
                    isShowEvalPoint = true;
                }
                isShowEvalPoint = Factory.Manager.CreateProjectBasicInfo().IsShowEvalPoint;
                // The cast gives the null bidder list the List type of that constructor parameter.
                Context.ApplicationMainForm.FrmEvluationMethodInstance._frmMain = new WELRITEC.StructuralIndicators.FrmMain(Consts.EditPath, Consts.FactorTemplatesPath, Consts.PackNameConstValue, Consts.IsPack, Factory.Manager.CreateProjectBasicInfo().IsShowDefaultIndicatorsTemplate, "", "", isShowPackageTemplate, isShowEvalPoint, Consts.AccessToken, (List<WELRITEC.BiddingService.Model.QueryAllBulletinPackInfoVo>)null, true);
            }
            // Unlike the text-based evaluation chapter, the form is embedded in
            // pnlExEvaluationMethodFrame itself and not in the frame's pnlExContent.
            FrmMainControl.Manager.EmbedControl(Context.ApplicationMainForm.FrmEvluationMethodInstance._frmMain, Context.ApplicationMainForm.pnlExEvaluationMethodFrame);

            RefreshDataHandle(() =>
           {
           }, "正在加载评标方法数据...", CallBackHandle, false);
            // TabName is ignored here: the Factors tab is always chosen before the form is
            // refreshed.
            Context.ApplicationMainForm.FrmEvluationMethodInstance.currentTagType = EvaluationMethodTagType.Factors;
            Context.ApplicationMainForm.FrmEvluationMethodInstance._frmMain.RefreshData();

            UpdateCurrentStateHandle();
        }

        private void CallBackHandle()
        {
            Context.ApplicationMainForm.pnlLoading.Visible = false;
            Context.ApplicationMainForm.pnlExEvaluationMethodFrame.BringToFront();
            LogHelper.WriteLog(String.Format("完成{0}章节编写", ChapterName));
        }
    }
}
