using System;
using System.Runtime.InteropServices;

namespace WELRITEC.BidFileMaker
{
    #region Enum

    /// <summary>
    /// 投标文字签章枚举
    /// </summary>
    [Serializable]
    [Flags]
    [ComVisible(true)]
    public enum OperTypes
    {
        /// <summary>
        /// 删除文字
        /// </summary>
        Delete = 0x01,
        /// <summary>
        /// 导入文字
        /// </summary>
        Import = 0x02,
        /// <summary>
        /// 投标操作
        /// </summary>
        Add = 0x04,
    }

    /// <summary>
    /// 签章状态
    /// </summary>
    [Serializable]
    [Flags]
    [ComVisible(true)]
    public enum SignedStatus
    {
        /// <summary>
        /// 已签
        /// </summary>
        Signed = 0x01,
        /// <summary>
        /// 未签
        /// </summary>
        UnSigned = 0x02,
    }

    #endregion
}
