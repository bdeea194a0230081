/*
 * Wraps the formula variant of the multiple-price form, with table type "02" and calculation
 * method "03". One form is built on first use and then serves every call. The overrides forward to
 * it, read the shared change flag, or return constants. This class checks a second price instead
 * of an unbalanced price. Its save takes no PDF argument, and the result is stored in the shared
 * bid price file item and returned.
 */
using WELRITEC.BidPrice.InterfaceBase;
using System.Windows.Forms;
using WELRITEC.FormBase.Common;
using WELRITEC.BidPrice.Common;
using WELRITEC.BidPrice.Forms;

namespace WELRITEC.BidPrice.InterfaceBase
{
    public class MultiplePriceBllForFormula : BidPriceBase
    {

        /// <summary>
        /// Backing field for the lazily built formula form. It is null until first read through the
        /// property.
        /// </summary>
        private FrmMulPriceForFormula multiplePriceFormInstance;
        private FrmMulPriceForFormula MultiplePriceFormInstance
        {
            get
            {
                // The form is created only once. Every later member call reuses it, along with any
                // data or event handler already set on it.
                if (multiplePriceFormInstance == null)
                {
                    multiplePriceFormInstance = new FrmMulPriceForFormula();
                }
                return multiplePriceFormInstance;
            }
        }

        public override string BidTableType
        {
            // Shares table type "02" with the other multiple-price classes. The "03" method code
            // below is what distinguishes this one.
            get { return "02"; }
        }

        public override string CalPriceMethodType
        {
            get { return "03"; ; }
        }

        public override Form ShowForm
        {
            get { return MultiplePriceFormInstance; }
        }

        public override bool isChangeData
        {
            // Reports the same static Consts.mulPriceGridChanged flag as the other price classes,
            // so it is not specific to this form.
            get { return Consts.mulPriceGridChanged; }
        }


        public override WELRITEC.BidPrice.Common.BidPriceHelper.priceFormLoadedEvent priceFormLoadedEvent
        {
            // The handler is kept on the form, so touching this property creates the form if
            // needed.
            get { return MultiplePriceFormInstance.priceFormLoadedEvent; }
            set { MultiplePriceFormInstance.priceFormLoadedEvent = value; }
        }

        /// <summary>
        /// 创建初始化PriceXML对应的临时汇总表
        /// </summary>
        public override void CreateTempTotalGridXmlToPriceXml()
        {
            // Building the temporary summary table for the price XML is done by the form.
            MultiplePriceFormInstance.CreateTempTotalGridXmlToPriceXml();
        }

        public override void LoadData()
        {
            MultiplePriceFormInstance.LoadData();
        }

        public override void InitShowForm()
        {
            // Initialization comes before the form is made visible.
            MultiplePriceFormInstance.InitForm();
            MultiplePriceFormInstance.Visible = true;
        }

        public override bool IsFillData()
        {
            // Always reports the data as filled, without any check.
            return true;
        }
        public override bool SaveData()
        {
            // Unlike the plain multiple-price class, no IsGeneratePDF value is passed. The form's
            // result becomes the shared IsFillSuccess flag and is also returned.
            Consts.bidPriceFileItem.IsFillSuccess = MultiplePriceFormInstance.SaveData();
            return Consts.bidPriceFileItem.IsFillSuccess;
        }

        public override void LoseFocus()
        {
            // The form's LostFocus member is called here, whereas the other price classes call
            // LoseFocus on their forms.
            MultiplePriceFormInstance.LostFocus();
        }

        public override void SetRevisePriceVisible(bool isShow)
        {
            // Visibility of the revise-price part is set by the form from the given flag.
            MultiplePriceFormInstance.SetRevisePriceVisible(isShow);
        }
        /// <summary>
        /// 检测是否超出二次报价
        /// </summary>
        /// <param name="bidPrice">正常报价</param>
        /// <returns></returns>
        public override bool IsCheckSecondPrice(double bidPrice)
        {
            // Whether the given normal price goes past the second price is decided entirely by the
            // form.
            return MultiplePriceFormInstance.IsCheckSecondPrice(bidPrice);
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
