/*
 * Adapter for bill type "03" that only stores the Excel helper and reports its type; all other
 * behaviour comes from BillDataAdapterBase unchanged.
 */
using WELRITEC.BaseModel.Factory;

namespace WELRITEC.BillForm.DAL
{
    /// <summary>
    /// 预算
    /// </summary>
    public class YTDataAdapter<T>: WELRITEC.BillForm.DAL.BillDataAdapterBase<T> where T : WELRITEC.BaseModel.Factory.IExcelHelper
    {
        public YTDataAdapter(T ttype)
        {
            excelHelper = ttype;
        }
        /// <summary>
        /// 控制导出表样有几个Job，
        /// </summary>
        public override string BillType
        {
            get { return "03"; }
        }
    }
}
