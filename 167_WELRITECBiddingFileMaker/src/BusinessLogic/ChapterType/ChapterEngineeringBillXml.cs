/*
 * Handles navigation for the engineering bill chapter, edited in an FrmBillHB form. Leaving saves
 * the form if it exists. Entering creates it once for the edit folder and tender name and sets
 * IsShowBILL on the project basic info. It then queues CallBackHandle, loads FrmMainControl's data
 * item list into the form and embeds it in pnlExFunction.
 */
using System;
using WELRITEC.BiddingFileMaker.Common;
using Comm.Library;
using WELRITEC.BiddingFileMaker.Controls;
using WELRITEC.EngineeringBill;
using Comm.Controls.Asynchronous;

namespace WELRITEC.BiddingFileMaker.BusinessLogic.ChapterType
{
    public class ChapterEngineeringBillXml : IChpater
    {
        public ChapterEngineeringBillXml(NavigationControl context)
            : base(context)
        {

        }
        public override bool MenuNavigationBeforeHandle(NavigationUserControl navigationControl)
        {
            navigationControl.SetBackGroundColor(false);
            // Saving is skipped when the bill form was never created.
            if (Context.ApplicationMainForm.FrmBillHBInstance != null)
            {
                Context.ApplicationMainForm.FrmBillHBInstance.SaveData();
            }
            return true;
        }

        public override void MenuNavigationHandle(NavigationUserControl navigationControl)
        {
            navigationControl.SetBackGroundColor(true);
            if (Context.ApplicationMainForm.FrmBillHBInstance == null)
            {
                // Only the first visit creates the bill form; later visits reuse it.
                Context.ApplicationMainForm.FrmBillHBInstance = new FrmBillHB(Consts.EditPath, Consts.TenderName);
            }
            Factory.Manager.CreateProjectBasicInfo().IsShowBILL = true;
            RefreshDataHandle(() =>
            {

            }, "正在加载工程量清单数据...", CallBackHandle, false);

            // The form is loaded after RefreshDataHandle is called, from the data item list that
            // FrmMainControl holds.
            Context.ApplicationMainForm.FrmBillHBInstance.LoadData(FrmMainControl.Manager.DataItemList);

            FrmMainControl.Manager.EmbedControl(Context.ApplicationMainForm.FrmBillHBInstance, Context.ApplicationMainForm.pnlExFunction);

            UpdateCurrentStateHandle();
        }
        /// <summary>
        /// Only hides the loading panel and logs; it brings no panel forward.
        /// </summary>
        private void CallBackHandle()
        {
            Context.ApplicationMainForm.pnlLoading.Visible = false;
            LogHelper.WriteLog(String.Format("完成{0}章节编写", ChapterName));
        }
    }
}
