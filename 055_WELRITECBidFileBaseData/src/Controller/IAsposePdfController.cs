using System.Collections.Generic;
using WELRITEC.BaseModel;

namespace WELRITEC.BidFileBaseData.Controller
{
    /// <summary>
    /// 投标文件PDF的书签与目录页眉操作（ProxyPdfController 代理的对象）
    /// </summary>
    public interface IAsposePdfController
    {
        /// <summary>
        /// 按索引项为文件添加书签
        /// </summary>
        void AddBookmarkToFile(string file, List<BidFileIndexItem> listItem);

        /// <summary>
        /// 按索引项为文档添加书签
        /// </summary>
        bool AddBookmarkToFile(Aspose.Pdf.Document doc, List<BidFileIndexItem> listItem, out string msg);

        /// <summary>
        /// 删除文件的全部书签
        /// </summary>
        void DeleAllBookmark(string file);

        /// <summary>
        /// 在目录页（tocPageIndex）写入各索引项的标题与页码
        /// </summary>
        bool InsertPageHeading(Aspose.Pdf.Document doc, List<BidFileIndexItem> listItem, int tocPageIndex, int level, out string msg);
    }
}
