/*
 * Adapter for bill type "06" that overrides only BillType and SetProctPart. A unit project gets
 * its bill items, measures, other items, unit sums and material summary, each queried by the
 * part's Id. It gets no device or tax sections.
 */
using WELRITEC.Bill.HB.DBUtility;
using WELRITEC.BillProject.DataModel;
using WELRITEC.BillProject.ExcelModel;

namespace WELRITEC.BillProject.DAL
{
    /// <summary>
    /// 沈阳市政项目
    /// </summary>
    public class SXDataAdapter<T> : BillDataAdapterBase<T> where T : IExcelHelper
    {
        public SXDataAdapter(T ttype)
        {
            excelHelper = ttype as IExcelHelper;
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
