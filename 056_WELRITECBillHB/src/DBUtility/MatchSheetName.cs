/*
 * Holds, as plain get/set properties with no checks or logic, a sheet name, two flags, an
 * ExcelData object, an NPOI worksheet and a match name for one sheet.
 */
using WELRITEC.BillProject.DataModel;
using NPOI.SS.UserModel;

namespace WELRITEC.Bill.HB.DBUtility
{
    /// <summary>
    /// No property reads or updates another, so IsMatch, Sheet and MatchName agree only if the code
    /// setting them keeps them in step.
    /// </summary>
    public class MatchSheetName
    {
        private string sheetName;

        public string SheetName
        {
            get { return sheetName; }
            set { sheetName = value; }
        }

        private bool isMust;

        public bool IsMust
        {
            get { return isMust; }
            set { isMust = value; }
        }

        private bool isMatch;

        public bool IsMatch
        {
            get { return isMatch; }
            set { isMatch = value; }
        }

        private ExcelData excelDataMath;

        public WELRITEC.BillProject.DataModel.ExcelData ExcelDataMath
        {
            get { return excelDataMath; }
            set { excelDataMath = value; }
        }

        /// <summary>
        /// The setter stores the given ISheet as is, with no null check.
        /// </summary>
        private ISheet sheet;

        public ISheet Sheet
        {
            get { return sheet; }
            set { sheet = value; }
        }

        private string matchName;

        public string MatchName
        {
            get { return matchName; }
            set { matchName = value; }
        }
    }
}
