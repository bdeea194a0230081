using System.IO;
using WELRITEC.BaseModel;
using WELRITEC.BidPriceLibrary.Model;
using WELRITEC.PDFSignatureLibrary;

namespace WELRITEC.GoodsPrice
{
    /// <summary>
    /// The goods price page's state: the chapter it edits, the pack's price table and the PDF made of it.
    /// </summary>
    public static class GoodsPriceConsts
    {
        /// <summary>编辑目录（工具的编辑文件夹）</summary>
        public static string BidEditPath { get; set; }

        /// <summary>投标文件目录（项目页下载的招标文件）</summary>
        public static string bidEditDirectory { get; set; }

        /// <summary>当前编辑的章节</summary>
        public static BidFileIndexItem bidFileIndexItem { get; set; }

        /// <summary>物资报价表索引中当前标段的报价表</summary>
        public static BidPriceTableItemInfo bidPriceTableItemInfo { get; set; }

        /// <summary>报价数据是否已修改（需重新生成PDF）</summary>
        public static bool IsDataChanged { get; set; }

        /// <summary>报价表PDF预览</summary>
        public static CtrlPDFPreview pdfPriceAttachment { get; set; }

        /// <summary>报价表PDF：编辑目录下章节的文件</summary>
        public static string PdfSavePath
        {
            get { return Path.Combine(BidEditPath, bidFileIndexItem.FileName); }
        }
    }
}
