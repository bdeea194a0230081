using System;
using System.Runtime.InteropServices;

namespace WELRITEC.TenderStructure.Enums
{
    /// <summary>
    /// Flags: each value is a distinct bit, so operations combine with | and are tested with &amp;.
    /// Any added value must be the next unused bit.
    /// </summary>
    [Serializable, Flags, ComVisible(true)]
    public enum OperTypes
    {
        /// <summary>
        /// 进入标段
        /// </summary>
        EnterPrj = 1,
        /// <summary>
        /// 删除标段
        /// </summary>
        DelPrj = 2,
        /// <summary>
        /// 导入标材库
        /// </summary>
        ImportLib = 4,
        /// <summary>
        /// 导入本地
        /// </summary>
        ImportLocal = 8,
        /// <summary>
        /// 编辑文件
        /// </summary>
        EditFile = 16,
        /// <summary>
        /// 详细信息
        /// </summary>
        Details = 32,
        /// <summary>
        /// 预览（167的帮助文档：查看）；空、不可用：无操作
        /// </summary>
        预览 = 64,
        不可用 = 128,
        空 = 0
    }
}
