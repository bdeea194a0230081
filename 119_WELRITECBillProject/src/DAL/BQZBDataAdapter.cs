/*
 * Binds a caller-supplied Excel helper into the shared bill data adapter base and reports bill
 * type code "04".
 */
using WELRITEC.BillProject.ExcelModel;

namespace WELRITEC.BillProject.DAL
{
    public class BQZBDataAdapter<T> : BillDataAdapterBase<T> where T : IExcelHelper
    {
        public BQZBDataAdapter(T ttype)
        {
            excelHelper = ttype;
        }

        public override string BillType
        {
            get { return "04";}
        }
    }
}
