/*
 * Holds process-wide static state for the bid price module: the XML root names and file names it
 * reads and writes, a lazily created language helper, editing paths, and flags that other code
 * sets and reads. Every member is static, so all callers share one copy. BidEditDirectory must be
 * assigned before PriceFileBidPath is read. BidEditPath only ever changes through its setter's
 * filter.
 */
using System;
using System.IO;
using WELRITEC.Internationalized;
using WELRITEC.JsonHelper;
using WELRITEC.PriceModels;
using System.Windows.Forms;
using WELRITEC.PDFSignatureLibrary;

namespace WELRITEC.BidPrice.Common
{
    public static class Consts
    {
        public static LangHelper GetLangHelperInstance()
        {
            // Creates the helper on the first call and returns that same instance on every later
            // call.
            return langHelper ?? (langHelper = new LangHelper("WELRITEC.BidPrice"));
        }

        public const string BID_OPENING_ROOT_NAME = "bidPriceList";              //xml 根节点
        public const string BID_FILE_INDEX_XML_ROOT_NAME = "bidFileItemList";   //xml 根节点

        public const string MUL_PRICE_ITEM_XML_FILE_NAME = "MulPriceFileItem.xml";      //计价文件

        public const string PRICE_XML_TEMP_NAME = "BidPriceTemp.xml";        //报价汇总临时XML
        public const string PRICE_XML_NAME = "BidPrice.xml";                 //报价汇总XML
        public const string TENDER_DOCUMENT_XML_NAME = "BidFileIndex.xml";   //招标文件目录索引XML      
        public const string NEW_TENDER_DOCUMENT_XML_NAME = "BidFileIndexTree.xml";   //招标文件目录索引XML 
        public const string PRICE_TEC_XML_NAME = "BidPriceTec.xml";          //报价明细表XML
        public const string BID_PRICE_TABLE_INDEX_FILE_NAME = "BidPriceTableIndex.xml";  //报价报表目录索引XML 
        public const string RemenderMoreThanPrice = "总报价超出最大范围(范围:0 - 10000亿 之间)";

        public static BidPriceTableItemInfo bidPriceTableItemInfo = null;
        public static PDFSignatureLibrary.CtrlPDFPreview pdfPriceAttachment = null;
        public static BaseModel.BidFileIndexItem bidPriceFileItem = null;

        public static readonly CtrlPDFPreview PdfEditorSign = null;
        public static bool isConverted = false;
        public static bool isNewProgrammer = true;

        private static LangHelper langHelper;
        private const string PRICE_DIRECTORY = "BidOpeningList";                 //开标一览表临时文件目录
        
        private static string bidEditPath;
        public static string BidEditDirectory { get; set; }
        public static string BidEditPath
        {
            get
            {
                return bidEditPath;
            }
            set
            {
                // Null or empty values are ignored, so the previous path stays. Otherwise each
                // doubled backslash is collapsed pairwise from left to right, so a\\b becomes a\b
                // and four backslashes become two.
                if (!string.IsNullOrEmpty(value))
                    bidEditPath = value.Replace(@"\\", @"\"); 
            }
        }
        /// <summary>
        /// Recomputed on each read by joining BidEditDirectory with the BidOpeningList subfolder.
        /// Path.Combine throws ArgumentNullException while BidEditDirectory is still null.
        /// </summary>
        public static string PriceFileBidPath { get { return Path.Combine(BidEditDirectory, PRICE_DIRECTORY); } }
        /// <summary>
        /// Returns the same backing field as BidEditPath, so it reflects the last non-empty value
        /// given to that setter.
        /// </summary>
        public static string PriceFilePath { get { return bidEditPath; } }
        public static string PriceUnit { get; set; }
        public static string PackCode { get; set; }
        public static string OrganizationName { get; set; }
        public static bool IsHasBill { get; set; }
        public static string wheelNumber { get; set; }
        
        public static bool isChangedDoc = false;              //是不是材料数据有变更

        public static bool mulPriceGridChanged = false;         //是不是计价文件数量变更
        public static string limitPrice = "";                    //限价  

    }
}
