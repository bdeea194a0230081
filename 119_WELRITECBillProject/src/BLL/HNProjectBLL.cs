/*
 * Bill logic for bill type "10". It only supplies its Excel helper and type code and inherits all
 * other behaviour from BLLBase.
 */
using WELRITEC.BillProject.DAL;

namespace WELRITEC.BillProject.BLL
{
    public class HNProjectBLL<T> : BLLBase<T> where T : IExcelHelper
    {
        public override T ExcelHelper { get; set; }

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="excelHelper"></param>
        public HNProjectBLL(T excelHelper)
        {
            ExcelHelper = excelHelper;
        }

        public override string BillType
        {
            get { return "10"; }
        }
    }
}
