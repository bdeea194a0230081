namespace WELRITEC.PDFSignModels
{
    /// <summary>
    /// 文件签章类型：CtrlSignShowPdf.Init按它决定显示哪个控件、哪些签章按钮，提交时是否要求新签章；
    /// 各模块的配置项needSign以数值保存它
    /// </summary>
    public enum NeedSignType
    {
        /// <summary>
        /// 上传凭证（需签章后提交）
        /// </summary>
        UploadProof,

        /// <summary>
        /// 需要CA签章
        /// </summary>
        NeedCA,

        /// <summary>
        /// 公共签章（需签章后提交，不显示CA/扫码签章按钮）
        /// </summary>
        COMMONSIGN,

        /// <summary>
        /// 下载凭证（只预览）
        /// </summary>
        DownLoadProof,

        /// <summary>
        /// 不需要签章
        /// </summary>
        None,

        NeedSign,

        NoNeedSign,

        Sign,

        NoSign,

        SignByCA,

        CaUser,

        FileIsPDF,

        FileIsNotPDF,

        双章签章,

        DoNotNeedSign,

        NotOpenPDFsign,

        /// <summary>
        /// 签字
        /// </summary>
        Autograph,

        /// <summary>
        /// 签章
        /// </summary>
        Signature,

        NotRequired,

        /// <summary>
        /// 平台签章
        /// </summary>
        Platform
    }
}
