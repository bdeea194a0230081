namespace WELRITEC.BidFileBaseData.Common
{
    /// <summary>
    /// 投标文件制作工具的枚举（窗体、启动错误）
    /// </summary>
    public class EnumHelper
    {
        /// <summary>
        /// 制作工具的步骤窗体
        /// </summary>
        public enum FormNameEnum
        {
            None,
            BidBuilder,
            Factor,
            Signature,
            Export,
            FrmSignatureModifyView,
            FrmFactorMain,
            FrmSignatureMain,
            FrmEncryptionMain,
            FrmFinish
        }

        /// <summary>
        /// 启动失败的原因
        /// </summary>
        public enum StartError
        {
            /// <summary>
            /// 制作工具启动异常
            /// </summary>
            AppMakeErr
        }
    }
}
