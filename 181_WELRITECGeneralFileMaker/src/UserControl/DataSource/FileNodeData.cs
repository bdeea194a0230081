
namespace WELRITEC.GeneralFileMaker.UserControl.DataSource
{
    /// <summary>
    /// 文件数据
    /// </summary>
    public class FileNodeData
    {
        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            get;
            set;
        }

        /// <summary>
        /// 绑定的数据
        /// </summary>
        public object DataObject
        {
            // This can hold any object. Readers must know its type to cast it back.
            get;
            set;
        }

        /// <summary>
        /// 节点类型
        /// </summary>
        public FileNodeAttributes FileNodeType { get; set; }

        /// <summary>
        /// 文件扩展名
        /// </summary>
        public string FileExt { get; set; }
    }

}
