namespace WELRITEC.MaterialsManager
{
    /// <summary>
    /// 平台范本的审核（生效）结果：approvalResult 为平台的审核状态（01 通过，03 不通过），approvalRemark 为审核意见
    /// </summary>
    public class approvelResultInfo
    {
        public string approvalResult = string.Empty;
        public string approvalRemark = string.Empty;
    }
}
