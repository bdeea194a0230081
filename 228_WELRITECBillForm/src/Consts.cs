/*
 * Holds process-wide static settings for the bill form: fixed XML file and root element names, the
 * bid edit path, a shared list of bid file index entries, a PDF attachment slot, a
 * changed-document flag and the price unit. All members are static, so every caller reads and
 * writes the same values. A language helper is created on first use and then reused for localized
 * labels such as EvaExplain.
 */
using System.Collections.Generic;

using WELRITEC.Res;
using WELRITEC.BaseModel;
using PDF.Interface;

namespace WELRITEC.BillForm
{
    public class Consts
    {
        #region Const
        public const string TenderDocumentXmlName = "BidFileIndex.xml";
        public const string BidFileIndexXmlRootName = "bidFileItemList";
        public const string BidOpening_RootName = "bidPriceList";
        #endregion

        #region Field
        private static string bidEditPath;
        private static LangHelper langHelper;
        public static List<BidFileIndexItem> BillFileInfoList;
        private static string priceUnit;
        public static IPdf PDFBillAttachment = null;
        public static bool IsChangedDoc = false;
        #endregion

        #region Property
        public static string BidEditPath
        {
            get { return bidEditPath; }
            set
            {
                // Null or empty values are ignored, so the previous path stays. Otherwise each
                // doubled backslash becomes one, e.g. a value holding dir\\sub becomes dir\sub.
                if (!string.IsNullOrEmpty(value))
                    bidEditPath = value.Replace("\\\\", "\\");
            }
        }
        /// <summary>
        /// 评审说明
        /// </summary>
        public static string EvaExplain
        {
            // Passes the lookup key together with the Chinese label text; CtrlBillFactor appends
            // the result to a factor name.
            get { return GetLangHelperInstance().GetValueByKey("Consts_EvaExplain", "评审说明"); }
        }
        public static string PriceUnit
        {
            get { return priceUnit; }
            set { priceUnit = value; }
        }
        #endregion

        public static LangHelper GetLangHelperInstance()
        {
            // Built on the first call and returned unchanged on later calls.
            if (langHelper == null)
                langHelper = new LangHelper("WELRITEC.BidFileMaker");
            return langHelper;
        }
    }
}
