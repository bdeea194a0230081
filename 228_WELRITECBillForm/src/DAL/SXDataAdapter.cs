/*
 * Adapter for bill type "06" that takes every reader from BillDataAdapterBase and overrides only
 * SetProctPart to pick the sections.
 */
using WELRITEC.BaseModel.Factory;
using WELRITEC.BillForm.ExcelModel;

namespace WELRITEC.BillForm.DAL
{
    public class SXDataAdapter<T> : WELRITEC.BillForm.DAL.BillDataAdapterBase<T> where T : WELRITEC.BaseModel.Factory.IExcelHelper
    {
        public SXDataAdapter(T ttype)
        {
            excelHelper = ttype;
        }
        /// <summary>
        /// 控制导出表样有几个Job，
        /// </summary>
        public override string BillType
        {
            get { return "06"; }
        }
        /// <summary>
        /// Each part gets bill items, measures, other items, unit summary and material summary, all
        /// looked up by the part's Id, which must be set first.
        /// </summary>
        protected override ProjectPartInformation SetProctPart(ProjectPartInformation partInfo)
        {
            partInfo.BQitem = this.SetBQItem(partInfo.Id);
            partInfo.Msure = this.SetMeasure(partInfo.Id);
            partInfo.Othr = this.SetOther(partInfo.Id);
            partInfo.UnitSum = this.SetUnitSumItem(partInfo.Id);
            partInfo.MaterialOther = this.SetMaterialSumItem(partInfo.Id);
            return partInfo;
        }
    }
}
