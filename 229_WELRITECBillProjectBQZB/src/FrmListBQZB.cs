using WELRITEC.BidFileMaker;

namespace WELRITEC.BillProject.BQZB
{
    /// <summary>
    /// 清单类型 04（built into 216, which opens it; 229 holds no project of its own)
    /// </summary>
    public class FrmListBQZB : FrmListBill
    {
        public void InitBillBQZB()
        {
            InitBill();
        }

        public string GetTotalPriceFromBQZBBill()
        {
            return GetBillTotalPrice();
        }
    }
}
