/*
 * Adapter for bill type "03" that overrides only BillType and stores the helper passed to its
 * constructor.
 */
using WELRITEC.Bill.HB.DBUtility;
using WELRITEC.BillProject.DataModel;
using WELRITEC.BillProject.ExcelModel;

namespace WELRITEC.BillProject.DAL
{
    /// <summary>
    /// 烟台项目
    /// </summary>
    public class YTDataAdapter<T> : BillDataAdapterBase<T> where T : IExcelHelper
    {
        public YTDataAdapter(T ttype)
        {
            excelHelper = ttype as IExcelHelper;
        }
        public override string BillType
        {
            get { return "03"; }
        }
    }
}
