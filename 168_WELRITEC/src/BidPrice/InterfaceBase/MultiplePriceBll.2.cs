/*
 * Wraps the multiple-price form so it can be driven through the bid price base class, with table
 * type "02" and calculation method "00". One lazily built form holds all state. Each override
 * either forwards to that form, reads the shared change flag, or returns a constant. Saving passes
 * the base class's IsGeneratePDF value to the form, stores the form's result in the shared bid
 * price file item, and returns that same value.
 */
using WELRITEC.BidPrice.InterfaceBase;
using System.Windows.Forms;
using WELRITEC.FormBase.Common;
using WELRITEC.BidPrice.Common;
using WELRITEC.BidPrice.Forms;

namespace WELRITEC.BidPrice.InterfaceBase
{
    public class MultiplePriceBll : BidPriceBase
    {

        /// <summary>
        /// Backing field for the single form this instance drives. It is null until the property
        /// below first runs.
        /// </summary>
        private FrmMulPrice multiplePriceFormInstance;
        private FrmMulPrice MultiplePriceFormInstance
        {
            get
            {
                // Built on the first access from any member. Even setting priceFormLoadedEvent or
                // calling LoseFocus will therefore create the form.
                if (multiplePriceFormInstance == null)
                {
                    multiplePriceFormInstance = new FrmMulPrice();
                }
                return multiplePriceFormInstance;
            }
        }
      
        public override string BidTableType
        {
            // Same table type as the formula, offer and rate classes. Those classes differ from
            // this one in CalPriceMethodType.
            get { return "02"; }
        }

        public override string CalPriceMethodType
        {
            get { return "00"; ; }
        }

        public override Form ShowForm
        {
            get { return MultiplePriceFormInstance; }
        }

        public override bool isChangeData
        {
            // A static flag shared with the other price classes in this document, not state held
            // by this instance.
            get { return Consts.mulPriceGridChanged; }
        }


        public override WELRITEC.BidPrice.Common.BidPriceHelper.priceFormLoadedEvent priceFormLoadedEvent
        {
            // Getting or setting the event goes straight to the form, so the handler lives as long
            // as that form.
            get { return MultiplePriceFormInstance.priceFormLoadedEvent; }
            set { MultiplePriceFormInstance.priceFormLoadedEvent = value; }
        }
        /// <summary>
        /// 创建初始化PriceXML对应的临时汇总表
        /// </summary>
        public override void CreateTempTotalGridXmlToPriceXml()
        {
            // Building the temporary summary table for the price XML is left entirely to the form.
            MultiplePriceFormInstance.CreateTempTotalGridXmlToPriceXml();
        }
        
        public override void LoadData()
        {
            MultiplePriceFormInstance.LoadData();
        }

        public override void InitShowForm()
        {
            // The form is initialized before Visible is set, so it appears already prepared.
            MultiplePriceFormInstance.InitForm();
            MultiplePriceFormInstance.Visible = true;
        }

        public override bool IsFillData()
        {
            // Always true. This class makes no fill check of its own.
            return true;
        }
        public override bool SaveData()
        {
            // The form's result is written to Consts.bidPriceFileItem.IsFillSuccess before it is
            // returned, so the shared item and the caller see the same value. The base class's
            // IsGeneratePDF value is passed through unchanged.
            Consts.bidPriceFileItem.IsFillSuccess = MultiplePriceFormInstance.SaveData(base.IsGeneratePDF);
            return Consts.bidPriceFileItem.IsFillSuccess;
        }

        public override void LoseFocus()
        {
            MultiplePriceFormInstance.LoseFocus();
        }

        public override void SetRevisePriceVisible(bool isShow)
        {
            // Showing or hiding the revise-price part is done by the form. The flag is passed on
            // as given.
            MultiplePriceFormInstance.SetRevisePriceVisible(isShow);
        }

        /// <summary>
        /// 不平衡报价
        /// </summary>
        /// <param name="bidPrice">正常报价</param>
        /// <returns></returns>
        public override bool IsExceedBidPrice(double bidPrice)
        {
            // The comparison with the given normal price is made wholly by the form.
            return MultiplePriceFormInstance.IsExceedBidPrice(bidPrice);
        }

        /// <summary>
        /// 检查 分项报价与统计表是否进行了填写项勾选
        /// </summary>
        /// <returns></returns>
        public override bool CheckMulAndTotalIsMust()
        {
            return MultiplePriceFormInstance.CheckMulAndTotalIsMust();
        }
    }
}
