namespace WELRITEC.PublicBiddingInfoService.Model
{
    /// <summary>
    /// 公告信息接口
    /// </summary>
    public interface INoticeInfo
    {
        #region 发布投标相关信息

        /// <summary>
        /// 是否有生成pdf文件
        /// </summary>
        string IsCreatePdf { get; set; }
        /// <summary>
        /// 是否有二维码图文件
        /// </summary>
        string IsQRCodeSignature { get; set; }

        /// <summary>
        /// 公告审核状态
        /// </summary>
        string AuditStates { get; set; }

        /// <summary>
        /// Word附件名字
        /// </summary>
        string WordAttachmentName { get; set; }

        /// <summary>
        /// 是否单位盖章文件
        /// </summary>
        string IsSignCompany { get; set; }

        /// <summary>
        /// 是否个人签章文件
        /// </summary>
        string IsSignPersonal { get; set; }

        /// <summary>
        /// 平台编码
        /// </summary>
        string PlatformCode { get; set; }

        /// <summary>
        /// 客户编码
        /// </summary>
        string ClientCode { get; set; }


        /// <summary>
        /// Organization name shared by every notice type. Like the other members of this interface
        /// it is a string, so an empty or null value is possible and must be handled by whoever
        /// reads it.
        /// </summary>
        string OrgName { get; set; }

        #endregion

    }
}
