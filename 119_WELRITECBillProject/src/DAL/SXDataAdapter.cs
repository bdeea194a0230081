/*
 * Adapter for bill type "06". For each project part it fills the item, measure, other, unit
 * summary and material sections from the part's Id, in that order, using the base class loaders.
 */
using WELRITEC.BillProject.ExcelModel;

namespace WELRITEC.BillProject.DAL
{
    public class SXDataAdapter<T> : BillDataAdapterBase<T>
         where T : IExcelHelper
    {
        public SXDataAdapter(T ttype)
        {
            this.excelHelper = ttype;
        }

        public override string BillType
        {
            get { return "06"; }
        }

        protected override ProjectPartInformation SetProctPart(ProjectPartInformation partInfo)
        {
            partInfo.BQitem = SetBqItem(partInfo.Id);
            partInfo.Msure = SetMeasure(partInfo.Id);
            partInfo.Othr = SetOther(partInfo.Id);
            partInfo.UnitSum = SetUnitSumItem(partInfo.Id);
            partInfo.MaterialOther = SetMaterialSumItem(partInfo.Id);
            return partInfo;
        }
    }
}
