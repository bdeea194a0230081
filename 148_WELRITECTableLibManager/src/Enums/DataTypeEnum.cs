#region using

using System;

#endregion

namespace WELRITEC.TableLibManager.Enums
{
    /// <summary>
    /// 数据类型的枚举
    /// </summary>
    public enum DataTypeEnum
    {
        /// <summary>
        /// 数字
        /// </summary>
        number = 0,
        /// <summary>
        /// 字符串
        /// </summary>
        String = 1,
        /// <summary>
        /// 日期类型
        /// </summary>
        dateTime = 2,
        /// <summary>
        /// 金额类型
        /// </summary>
        money = 3
    }
}
