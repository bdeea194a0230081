/*
 * Wraps the offer variant of the multiple-price form, with table type "02" and calculation method
 * "01". A single form is built lazily and used by every member. Each override forwards to that
 * form, reads the shared change flag, or returns a constant. Saving stores the form's result in
 * the shared bid price file item before returning it, so that item and the caller agree on the
 * outcome.
 */
using WELRITEC.BidPrice.InterfaceBase;
using System.Windows.Forms;
using WELRITEC.FormBase.Common;
using WELRITEC.BidPrice.Common;
using WELRITEC.BidPrice.Forms;

namespace WELRITEC.BidPrice.InterfaceBase
{
    public class MultiplePriceBllForOffer : BidPriceBase
    {

        /// <summary>
        /// Holds the one offer form for this instance. It stays null until the property below first
        /// runs.
        /// </summary>
        private FrmMulPriceForOffer multiplePriceFormInstance;
        private FrmMulPriceForOffer MultiplePriceFormInstance
        {
            get
            {
                // The first read from any member creates the form, and every later read returns
                // the same object.
                if (multiplePriceFormInstance == null)
                {
                    multiplePriceFormInstance = new FrmMulPriceForOffer();
                }
                return multiplePriceFormInstance;
            }
        }

        public override string BidTableType
        {
            // Same table type as the other multiple-price classes. Method code "01" below
            // separates this class from them.
            get { return "02"; }
        }

        public override string CalPriceMethodType
        {
            get { return "01"; ; }
        }

        public override Form ShowForm
        {
            get { return MultiplePriceFormInstance; }
        }

        public override bool isChangeData
        {
            // A static flag shared with the other price classes here, not state of this instance.
            get { return Consts.mulPriceGridChanged; }
        }


        public override WELRITEC.BidPrice.Common.BidPriceHelper.priceFormLoadedEvent priceFormLoadedEvent
        {
            // The event is read from and written to the form directly, so using this property
            // creates the form if it does not exist.
            get { return MultiplePriceFormInstance.priceFormLoadedEvent; }
            set { MultiplePriceFormInstance.priceFormLoadedEvent = value; }
        }
        /// <summary>
        /// 创建初始化PriceXML对应的临时汇总表
        /// </summary>
        public override void CreateTempTotalGridXmlToPriceXml()
        {
            // The form builds the temporary summary table for the price XML.
            MultiplePriceFormInstance.CreateTempTotalGridXmlToPriceXml();
        }

        public override void LoadData()
        {
            MultiplePriceFormInstance.LoadData();
        }

        public override void InitShowForm()
        {
            // InitForm runs before the form is shown, so it is visible only once set up.
            MultiplePriceFormInstance.InitForm();
            MultiplePriceFormInstance.Visible = true;
        }

        public override bool IsFillData()
        {
            // Always true. The fill state is not checked here.
            return true;
        }
        public override bool SaveData()
        {
            // The form's save result is copied to Consts.bidPriceFileItem.IsFillSuccess, and that
            // flag is what the method returns.
            Consts.bidPriceFileItem.IsFillSuccess = MultiplePriceFormInstance.SaveData();
            return Consts.bidPriceFileItem.IsFillSuccess;
        }

        public override void LoseFocus()
        {
            // Focus handling is left to the form.
            MultiplePriceFormInstance.LoseFocus();
        }

        public override void SetRevisePriceVisible(bool isShow)
        {
            // Passes the flag to the form, which shows or hides its revise-price part.
            MultiplePriceFormInstance.SetRevisePriceVisible(isShow);
        }

        /// <summary>
        /// 不平衡报价
        /// </summary>
        /// <param name="bidPrice">正常报价</param>
        /// <returns></returns>
        public override bool IsExceedBidPrice(double bidPrice)
        {
            // The form alone decides whether the given normal price counts as an unbalanced price.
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
