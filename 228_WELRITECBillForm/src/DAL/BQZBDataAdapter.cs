/*
 * Binds a generic Excel helper to the shared bill data adapter base and reports bill type "04";
 * the constructor stores the given helper in the inherited excelHelper field.
 */
using NPOI.SS.UserModel;
using WELRITEC.BillForm.Model;
using CommonHelper;
using WELRITEC.BillForm.DataModel;
using WELRITEC.BaseLibrary.Log;

namespace WELRITEC.BillForm.DAL
{
    public class BQZBDataAdapter<T> : BillDataAdapterBase<T> where T : IExcelHelper
    {
        public BQZBDataAdapter(T ttype)
        {
            excelHelper = ttype;
        }

        public override string BillType
        {
            get { return "04"; }
        }
    }
}
