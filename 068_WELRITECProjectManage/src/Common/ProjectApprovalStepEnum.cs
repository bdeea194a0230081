namespace WELRITEC.ProjectManage.Common
{
    /// <summary>
    /// 项目登记向导（MasterForm.FrmMaster）的七步：项目类型、基本信息、机构信息、标的清单、标段（包）、附件、预览
    /// </summary>
    public enum ProjectApprovalStepEnum
    {
        Type,
        BasicInfo,
        OrganizationInfo,
        Material,
        BidSection,
        Attachment,
        Preview
    }
}
