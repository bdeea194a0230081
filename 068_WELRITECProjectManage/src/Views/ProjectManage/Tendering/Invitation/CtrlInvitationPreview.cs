using System;
using WELRITEC.ProjectManage.Common;
using WELRITEC.ProjectManage.Views.ProjectManage.Tendering.Bulletin;

namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.Invitation
{
    /// <summary>
    /// 邀请函预览：公告预览（CtrlBulletinPreview）的邀请函类型（invitation_template_pdf_base），文件按邀请函 Id 取
    /// </summary>
    public class CtrlInvitationPreview : CtrlBulletinPreview
    {
        /// <summary>
        /// 返回（只有一份邀请函时打开的预览）
        /// </summary>
        public EventHandler OnReturnInvitationList;

        /// <summary>
        /// 返回邀请函列表（由列表的查看详情打开的预览）
        /// </summary>
        public EventHandler OnReturnInvitationListForm;

        public CtrlInvitationPreview(bool isShowHead)
            : base(BulletinTypeEnum.InvitationLetter, isShowHead, "邀请函列表")
        {
            OnReturnBulletinList += (sender, e) =>
            {
                OnReturnInvitationList?.Invoke(sender, e);
                OnReturnInvitationListForm?.Invoke(sender, e);
            };
        }

        /// <summary>
        /// 显示当前邀请函（Constants.invitationId）的文件
        /// </summary>
        public new void RefreshData()
        {
            Constants.bulletinId = Constants.invitationId;
            base.RefreshData();
        }
    }
}
