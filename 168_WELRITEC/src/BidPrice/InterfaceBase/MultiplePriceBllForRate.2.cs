/*
 * Wraps the rate variant of the multiple-price form, with table type "02" and calculation method
 * "02". One form is created on first use and serves all later calls. The overrides forward to it,
 * report the shared change flag, or return fixed values. Saving writes the form's result to the
 * shared bid price file item and returns it, as the offer and formula classes also do.
 */
using WELRITEC.BidPrice.InterfaceBase;
using System.Windows.Forms;
using WELRITEC.FormBase.Common;
using WELRITEC.BidPrice.Common;
using WELRITEC.BidPrice.Forms;

namespace WELRITEC.BidPrice.InterfaceBase
{
    public class MultiplePriceBllForRate : BidPriceBase
    {

        /// <summary>
        /// Backing field for the lazily built rate form. It is null until the property is first
        /// read.
        /// </summary>
        private FrmMulPriceForRate multiplePriceFormInstance;
        private FrmMulPriceForRate MultiplePriceFormInstance
        {
            get
            {
                // The form is built once, on the first access from any member, and then reused.
                if (multiplePriceFormInstance == null)
                {
                    multiplePriceFormInstance = new FrmMulPriceForRate();
                }
                return multiplePriceFormInstance;
            }
        }

        public override string BidTableType
        {
            // Shares table type "02" with the other multiple-price classes. Method code "02" below
            // marks this variant.
            get { return "02"; }
        }

        public override string CalPriceMethodType
        {
            get { return "02"; ; }
        }

        public override Form ShowForm
        {
            get { return MultiplePriceFormInstance; }
        }

        public override bool isChangeData
        {
            // Reports the static Consts.mulPriceGridChanged flag used by the other price classes
            // too, not a value kept by this instance.
            get { return Consts.mulPriceGridChanged; }
        }


        public override WELRITEC.BidPrice.Common.BidPriceHelper.priceFormLoadedEvent priceFormLoadedEvent
        {
            // Getting or setting the handler goes to the form, which is created first if needed.
            get { return MultiplePriceFormInstance.priceFormLoadedEvent; }
            set { MultiplePriceFormInstance.priceFormLoadedEvent = value; }
        }

        /// <summary>
        /// 创建初始化PriceXML对应的临时汇总表
        /// </summary>
        public override void CreateTempTotalGridXmlToPriceXml()
        {
            // Creating the temporary summary table for the price XML is delegated to the form.
            MultiplePriceFormInstance.CreateTempTotalGridXmlToPriceXml();
        }

        public override void LoadData()
        {
            MultiplePriceFormInstance.LoadData();
        }

        public override void InitShowForm()
        {
            // The form is initialized before it is made visible.
            MultiplePriceFormInstance.InitForm();
            MultiplePriceFormInstance.Visible = true;
        }

        public override bool IsFillData()
        {
            // Always reports the data as filled. No check is done in this class.
            return true;
        }
        public override bool SaveData()
        {
            // The form's save result is stored in the shared IsFillSuccess flag, and that flag is
            // returned.
            Consts.bidPriceFileItem.IsFillSuccess = MultiplePriceFormInstance.SaveData();
            return Consts.bidPriceFileItem.IsFillSuccess;
        }

        public override void LoseFocus()
        {
            MultiplePriceFormInstance.LoseFocus();
        }

        public override void SetRevisePriceVisible(bool isShow)
        {
            // The given flag is forwarded to the form to show or hide its revise-price part.
            MultiplePriceFormInstance.SetRevisePriceVisible(isShow);
        }

        /// <summary>
        /// 不平衡报价
        /// </summary>
        /// <param name="bidPrice">正常报价</param>
        /// <returns></returns>
        public override bool IsExceedBidPrice(double bidPrice)
        {
            // The unbalanced-price check against the given normal price is made entirely by the
            // form.
            return MultiplePriceFormInstance.IsExceedBidPrice(bidPrice);
        }
        /// <summary>
        /// 检查 分项报价与统计表是否进行了填写项勾选
        /// </summary>
        /// <returns></returns>
        public override bool CheckMulAndTotalIsMust()
        {
            return  MultiplePriceFormInstance.CheckMulAndTotalIsMust();
        }
    }
}
