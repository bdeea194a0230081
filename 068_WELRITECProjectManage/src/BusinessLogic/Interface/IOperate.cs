namespace WELRITEC.ProjectManage.BusinessLogic.Interface
{
    /// <summary>
    /// 公告、邀请书制作步骤控件：校验并保存本步骤填写的内容
    /// </summary>
    public interface IOperate
    {
        bool IsValid();

        bool Save();
    }
}
