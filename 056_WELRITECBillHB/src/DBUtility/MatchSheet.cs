/*
 * Holds a sheet name, two flags, an NPOI ISheet, an ExcelData object and a match name as plain
 * get/set properties, with no checks or logic of its own.
 */
using NPOI.SS.UserModel;

namespace WELRITEC.Bill.HB.DBUtility
{
    public class MatchSheet
    {
        string sheetName;

        public string SheetName
        {
            get { return sheetName; }
            set { sheetName = value; }
        }
        /// <summary>
        /// Like isMatch below, it starts false, and the class never sets either flag itself.
        /// </summary>
        bool isMust;

        public bool IsMust
        {
            get { return isMust; }
            set { isMust = value; }
        }
        bool isMatch;

        public bool IsMatch
        {
            get { return isMatch; }
            set { isMatch = value; }
        }
        WELRITEC.Bill.HB.Model.ExcelData excelDataMath;

        public WELRITEC.Bill.HB.Model.ExcelData ExcelDataMath
        {
            
            get { return excelDataMath; }
            set { excelDataMath = value; }
        }
        /// <summary>
        /// Null until assigned, and nothing here ties it to sheetName, so the two can disagree.
        /// </summary>
        ISheet sheet;

        public ISheet Sheet
        {
            get { return sheet; }
            set { sheet = value; }
        }
        string matchName;
        /// <summary>
        /// 匹配名称
        /// </summary>
        public string MatchName
        {
            get { return matchName; }
            set { matchName = value; }
        }
    }
}
