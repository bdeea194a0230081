/*
 * Handles the attachment chapter's navigation button. Before the chapter is left, its button is
 * drawn unselected and navigation is allowed; when the chapter is entered, the button is
 * highlighted and the current state is updated. In every case the loading panel is then hidden and
 * the attachment panel is shown.
 */
using System;
using System.Windows.Forms;
using Comm.Library;
using WELRITEC.BiddingFileMaker.Common;
using WELRITEC.BiddingFileMaker.Controls;
using WELRITEC.BiddingFileMaker.Model;
using WELRITEC.BiddingFileMaker.Views.Shared;
using WELRITEC.BaseModel.DataItems;

namespace WELRITEC.BiddingFileMaker.BusinessLogic.ChapterType
{
    /// <summary>
    /// 工具
    /// </summary>
    public class ChapterAttachment : IChpater
    {
        public ChapterAttachment(NavigationControl context)
            : base(context)
        {
            
        }

        /// <summary>
        /// Returns true unconditionally, so this chapter never blocks navigation away from it; it
        /// only resets its own button colour.
        /// </summary>
        public override bool MenuNavigationBeforeHandle(NavigationUserControl navigationControl)
        {
            //编辑导航区域按钮样式
            navigationControl.SetBackGroundColor(false);

            return true;
        }

        public override void MenuNavigationHandle(NavigationUserControl navigationControl)
        {
            try
            {
                //编辑导航区域按钮样式
                navigationControl.SetBackGroundColor(true);

                // Any exception here is only logged, and the finally block still switches the
                // view, so a failed state update still leaves the attachment panel on screen.
                UpdateCurrentStateHandle();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
            finally
            {
                CallBackHandle();
            }
        }

        /// <summary>
        ///  跳转页面处理
        /// </summary>
        private void CallBackHandle()
        {
            // Hides the loading overlay before raising the attachment panel, so the panel is not
            // left covered by it.
            this.Context.ApplicationMainForm.pnlLoading.Visible = false;

            this.Context.ApplicationMainForm.pnlExAttachment.BringToFront();

            //写日志：完成章节编写
            LogHelper.WriteLog(string.Format("完成{0}章节编写", this.ChapterName));


        }
    }
}
