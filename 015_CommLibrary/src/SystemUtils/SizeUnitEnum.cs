namespace Comm.Library.SystemUtils
{
    /// <summary>
    /// 文件大小单位
    /// </summary>
    public enum SizeUnitEnum
    {
        Byte,
        KB,
        MB,
        GB,
        TB
    }
}
