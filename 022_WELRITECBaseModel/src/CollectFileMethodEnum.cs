namespace WELRITEC.BaseModel
{
    /// <summary>
    /// 获取投标文件附件的方式（投标文件制作工具 Consts.CollectFileMethod）
    /// </summary>
    public enum CollectFileMethodEnum
    {
        /// <summary>
        /// 原有方式获取投标文件的工程量清单、数据表格、无水印、无标段报价
        /// </summary>
        Original,
        /// <summary>
        /// 多级路径递归获取投标文件的工程量清单、数据表格、无水印、无标段报价
        /// </summary>
        MultiLevel,
        /// <summary>
        /// 本地打包（同 Original，DocProps 中记为 "00"）
        /// </summary>
        LocalPackage = Original,
        /// <summary>
        /// 按目录收集（同 MultiLevel，DocProps 中记为 "01"）
        /// </summary>
        By_Folder = MultiLevel,
        /// <summary>
        /// 签章步骤的叫法（同 By_Folder）
        /// </summary>
        Folder = MultiLevel,
        /// <summary>
        /// 关联评审指标步骤的叫法：拖放文件收集（同 Original）
        /// </summary>
        DragDrop = Original,
        // The names of the data check (184) for the start parameter collectFileMethod "00" / other.
        DirectCollecting = Original,
        CollectingInMarking = MultiLevel,
        // The names of the encryption step (147): collected while making ("01") / by scanning the folder ("00").
        collect = MultiLevel,
        scan = Original
    }
}
