/*
 * Holds the data attached to one file node: a display name, an arbitrary payload object, a node
 * type, a file extension and two string-valued markers. Each property only reads or writes its own
 * backing field, with no validation or defaults.
 */
namespace WELRITEC.BiddingFileMaker
{
    public class FileNodeData
    {
        private string name;
        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }

        private object dataObject;
        /// <summary>
        /// The payload is typed as object, so consumers must cast it to whatever type they stored.
        /// </summary>
        public object DataObject
        {
            get { return this.dataObject; }
            set { this.dataObject = value; }
        }

        /// <summary>
        /// 增加一个文件类型属性，默认是文件
        /// </summary>
        private FileNodeAttributes fileNodeType;
        public FileNodeAttributes FileNodeType
        {
            get { return this.fileNodeType; }
            set { this.fileNodeType = value; }
        }

        /// <summary>
        /// 文件后缀
        /// </summary>
        private string fileExt;
        public string FileExt
        {
            get { return this.fileExt; }
            set { this.fileExt = value; }
        }

        /// <summary>
        /// 标书类型
        /// </summary>
        private string signatureType;
        public string SignatureType
        {
            get { return this.signatureType; }
            set { this.signatureType = value; }
        }

        /// <summary>
        /// 水印标记
        /// </summary>
        private string isHaveWaterMark;
        /// <summary>
        /// Although named like a yes/no flag, this is a free string, and nothing here restricts its
        /// values.
        /// </summary>
        public string IsHaveWaterMark
        {
            get { return this.isHaveWaterMark; }
            set { this.isHaveWaterMark = value; }
        }
    }
}
