namespace WELRITEC.BiddingFileMaker
{
    /// <summary>
    /// 投标项目信息类
    /// </summary>
    class ProjectInfo
    {
        /// <summary>
        /// Every field starts as null and stays null until it is filled, so readers must allow for
        /// null.
        /// </summary>
        internal string projectCode = null;      // 投标项目编号
        internal string projectName = null;      // 投标项目名称
        internal string packCode = null;         // 投标包号
        internal string packName = null;         // 投标包名称
        internal string unit = null;             // 招标单位
        internal string agency = null;           // 招标代理机构
    }
}
