namespace WELRITEC.ProjectManage.Common
{
    /// <summary>
    /// 上传文件的类型标识（平台按其名称存取业务的文件）
    /// </summary>
    public enum UploadTypeEnum
    {
        /// <summary>
        /// 附件
        /// </summary>
        attachment
    }
}
