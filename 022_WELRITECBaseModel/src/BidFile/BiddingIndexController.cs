/*
 * Holds the fixed names for the bidding-file index XML, the root element name and the index file
 * name, as static read-only properties.
 */
namespace WELRITEC.BaseModel.BidFile
{
    public class BiddingIndexController
    {
        #region 索引文件

        /// <summary>
        /// 索引文件Root节点
        /// </summary>
        public static string BiddingDocumentIndexRootName
        {
            get { return "bidFileIndexItemList"; }
        }

        /// <summary>
        /// 索引文件的名称
        /// </summary>
        public static string BiddingDocumentFileIndexFileName
        {
            get { return "BidFileIndexItem.xml"; }
        }

        #endregion
    }
}
