/*
 * Connects FrmMulPriceForFormula to BidPriceBase for calculation method "03", under the same table
 * type "02" as the other multiple-price classes. Each member forwards to one lazily created form
 * that this object keeps and reuses. In place of IsExceedBidPrice it overrides IsCheckSecondPrice
 * and passes the bid price on to the form. SaveData records the form's result in the shared
 * Consts.bidPriceFileItem.IsFillSuccess.
 */
using System.Windows.Forms;
using WELRITEC.BidPrice.Common;
using WELRITEC.EditorPlugins;
using WELRITEC.FormBase.Common;

namespace WELRITEC.BidPrice.InterfaceBase
{
    public class MultiplePriceBllForFormula : BidPriceBase
    {
        public override string BidTableType { get { return "02"; } }

        /// <summary>
        ///  报价计算方法；00：多元报价 02费率计算法 03公式计算法
        /// </summary>
        public override string CalPriceMethodType { get { return "03"; } }

        public override Form ShowForm { get { return MultiplePriceFormInstance; } }


        private FrmMulPriceForFormula multiplePriceFormInstance;
        /// <summary>
        /// Created on first access. The priceFormLoadedEvent getter and setter also go through
        /// here, so reading or setting the handler builds the form as well.
        /// </summary>
        private FrmMulPriceForFormula MultiplePriceFormInstance
        {
            get
            {
                if (multiplePriceFormInstance == null)
                {
                    multiplePriceFormInstance = new FrmMulPriceForFormula();
                }
                return multiplePriceFormInstance;
            }
        }

        /// <summary>
        /// This is a shared static flag, the same one the other multiple-price classes report.
        /// </summary>
        public override bool isChangeData
        {
            get { return Consts.mulPriceGridChanged; }
        }

        public override BidPriceHelper.priceFormLoadedEvent priceFormLoadedEvent
        {
            get
            {
                return MultiplePriceFormInstance.priceFormLoadedEvent;
            }
            set
            {
                MultiplePriceFormInstance.priceFormLoadedEvent = value;
            }
        }

        public override void CreateTempTotalGridXmlToPriceXml()
        {
            MultiplePriceFormInstance.CreateTempTotalGridXmlToPriceXml();
        }

        public override void LoadData()
        {
            MultiplePriceFormInstance.LoadData();
        }

        public override void InitShowForm()
        {
            // Setup happens before the form is shown.
            MultiplePriceFormInstance.InitForm();
            MultiplePriceFormInstance.Visible = true;
        }

        /// <summary>
        ///判断是否填入数据（报价表上叶子节点填入数据），如果表中的数据都没填则返回false
        /// </summary>
        /// <returns>如果表中的数据都没填则返回false否则返回 true</returns>
        public override bool IsFillData()
        {
            return true;
        }

        public override bool SaveData()
        {
            // Written to the shared file item before returning, so later readers of IsFillSuccess
            // see the result of this save.
            Consts.bidPriceFileItem.IsFillSuccess = MultiplePriceFormInstance.SaveData();
            return Consts.bidPriceFileItem.IsFillSuccess;
        }

        public override void LostFocus()
        {
            MultiplePriceFormInstance.LostFocus();
        }

        public override void SetRevisePriceVisible(bool isShow)
        {
            MultiplePriceFormInstance.SetRevisePriceVisible(isShow);
        }

        //是否校验费第二页数据，点击保存按钮时且是商务标多元报价，不能超过报价范围（是否校验）
        public override bool IsCheckSecondPrice(double bidPrice)
        {
            return MultiplePriceFormInstance.IsCheckSecondPrice(bidPrice);
        }

        //是否必填总价，可以不填dan价
        public override bool CheckMulAndTotalIsMust()
        {
            return MultiplePriceFormInstance.CheckMulAndTotalIsMust();
        }
    }
}
