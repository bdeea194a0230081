namespace WELRITEC.MaterialsManager
{
    /// <summary>
    /// 文件管理类型：本地文件或平台（网络）文件
    /// </summary>
    public enum FileManageType
    {
        LocalFile,
        NetWorkFile
    }

    /// <summary>
    /// 平台范本的操作：删除、生效、废止、审核
    /// </summary>
    public enum FileManage_NetType
    {
        Delete,
        Effect,
        Abolish,
        Examine
    }

    /// <summary>
    /// 范本的操作：编辑、修改、查看
    /// </summary>
    [System.Flags]
    public enum TemplateOperTypes
    {
        edit = 1,
        modify = 2,
        check = 4
    }

    /// <summary>
    /// 引用素材的文件类型（名称即文件目录名中的类型编码）
    /// </summary>
    public enum FileType
    {
        BiddingFile,
        PrequalificationFile,
        TenderDocument
    }
}
