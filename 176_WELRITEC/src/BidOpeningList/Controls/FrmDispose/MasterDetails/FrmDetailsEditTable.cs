using WELRITEC.BidPriceLibrary.Model;

namespace WELRITEC.BidOpeningList.Controls.FrmDispose.MasterDetails
{
    /// <summary>
    /// 主从报价表的明细表编辑：明细表是一张多报价表（其表格文件随明细项），单位沿用主表的单位
    /// </summary>
    public class FrmDetailsEditTable : FrmMulBidOpeningListEditTable
    {
        public FrmDetailsEditTable(BidPriceTableItemInfo bidPriceTableItemInfo)
            : base(bidPriceTableItemInfo)
        {
        }

        /// <param name="unit">主表的单位</param>
        public void InitData(BidPriceTableItemInfo bidPriceTableItemInfo, string unit)
        {
            InitData(bidPriceTableItemInfo);
            Controls.Find("lblUnit", true)[0].Text = unit;
        }
    }
}
