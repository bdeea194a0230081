using System;
using System.Runtime.InteropServices;

/// <summary>
/// 功能模块权限
/// </summary>
[Serializable, Flags]
[ComVisible(true)]
public enum OperTypes
{
    /// <summary>
    /// 显示
    /// </summary>
    Show = 1
}
