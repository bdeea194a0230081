namespace WELRITEC.TableLibManager.Enums
{
    /// <summary>
    /// 行业招标项目类型
    /// </summary>
    public enum PlatformType
    {
        /// <summary>
        /// 工程量清单
        /// 投标客户端   默认
        /// </summary>
        WELRITEC = 0,
        /// <summary>
        /// 电力投标客户端
        /// </summary>
        TORLAVEL, 

        /// <summary>
        /// 政采
        /// </summary>
        ELDANEX,

        /// <summary>
        /// 包含了招投标和政采两大系统
        /// </summary>
        OBTELIN,


        /// <summary>
        /// 招投标平台
        /// </summary>
        PELNERO,

        /// <summary>
        /// 政采平台
        /// </summary>
        MELTANOR
    }
}
