/*
 * Enumerations used for XML configuration, node operations and tree-node moves.
 */
namespace BookMarkManager
{
    using System.Xml.Serialization;

    /// <summary>
    /// 配置信息文档的形态
    /// </summary>
    public enum InfoSourceEnum
    {
        /// <summary>
        /// XmlSerializer writes these members as the texts "00", "01" and "02", not as their names.
        /// </summary>
        [XmlEnum("00")]
        Null = 0x00,
        [XmlEnum("01")]
        Bulletin = 0x01,
        [XmlEnum("02")]
        Project = 0x02
    }

    /// <summary>
    /// 节点操作类别
    /// </summary>
    public enum OperTypes
    {
        /// <summary>
        /// Rename and Delete are distinct bits, so All equals 3 and a test with &amp; matches
        /// either.
        /// </summary>
        Rename = 2,
        Delete = 1,
        /// <summary>
        /// 重命名与删除（列表的操作列两个图标都显示）
        /// </summary>
        All = Rename | Delete
    }

    /// <summary>
    /// 批量移动树节点的方向
    /// </summary>
    public enum TreeNodeMoveType
    {
        MoveUp,
        MoveDown,
        None
    }
}
