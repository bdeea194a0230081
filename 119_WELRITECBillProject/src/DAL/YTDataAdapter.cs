/*
 * Adapter for bill type "03". Only the constructor and type code are defined; all loading is left
 * to BillDataAdapterBase.
 */
using WELRITEC.BillProject.ExcelModel;

namespace WELRITEC.BillProject.DAL
{
    public class YTDataAdapter<T> : BillDataAdapterBase<T>
         where T : IExcelHelper
    {
        public YTDataAdapter(T ttype)
        {
            this.excelHelper = ttype;
        }

        public override string BillType
        {
            get { return "03"; }
        }
    }
}
