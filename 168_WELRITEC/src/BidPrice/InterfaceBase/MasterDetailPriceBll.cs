/*
 * Connects the master-detail price form to the BidPriceBase contract, reporting table type "03"
 * and method "00". Each member forwards to one FrmMasterDetailPrice that is created on first use
 * and then reused, so load, init, save and focus calls all reach the same window. Saving runs
 * inside a LoadHelper.ShowMsg progress message, and both the save result and the change flag are
 * read from shared state in Consts.
 */
using System.Windows.Forms;
using WELRITEC.BidPrice.Common;
using WELRITEC.EditorPlugins;
using WELRITEC.FormBase.Common;
using WELRITEC.PriceModels;

namespace WELRITEC.BidPrice.InterfaceBase
{
    public class MasterDetailPriceBll : BidPriceBase
    {
        public override string BidTableType { get { return "03"; } }

        /// <summary>
        ///  报价计算方法；00：多元报价 01差额计算法 02费率计算法
        /// </summary>
        public override string CalPriceMethodType { get { return "00"; } }

        public override Form ShowForm { get { return MultiplePriceFormInstance; } }


        private FrmMasterDetailPrice multiplePriceFormInstance;
        /// <summary>
        /// Creates the form lazily. The priceFormLoadedEvent setter also goes through here, so
        /// assigning the handler before LoadData builds the form first.
        /// </summary>
        private FrmMasterDetailPrice MultiplePriceFormInstance
        {
            get
            {
                if (multiplePriceFormInstance == null)
                {
                    multiplePriceFormInstance = new FrmMasterDetailPrice();
                }
                return multiplePriceFormInstance;
            }
        }

        /// <summary>
        /// Reads a static flag in Consts that the other multiple-price classes also read. It is not
        /// state held by this form.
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

        public override void LoadData()
        {
            MultiplePriceFormInstance.LoadData();
        }

        public override void InitShowForm()
        {
            MultiplePriceFormInstance.InitForm();
            MultiplePriceFormInstance.Visible = true;
        }

        public override bool SaveData()
        {
            LoadHelper.ShowMsg((msg) =>
            {
                msg.Message = "正在生成报价文件...";
                MultiplePriceFormInstance.SaveData();
            }, null);
            // The form's SaveData return value is not used here. The result is whatever
            // IsFillSuccess holds once ShowMsg returns.
            return Consts.bidPriceFileItem.IsFillSuccess;
        }

        /// <summary>
        ///判断是否填入数据（报价表上叶子节点填入数据），如果表中的数据都没填则返回false
        /// </summary>
        /// <returns>如果表中的数据都没填则返回false否则返回 true</returns>
        public override bool IsFillData()
        {
            return true;
        }
        public override void LostFocus()
        {
            MultiplePriceFormInstance.LostFocus();
        }

        //是否必填总价，可以不填dan价
        public override bool CheckMulAndTotalIsMust()
        {
            return MultiplePriceFormInstance.CheckMulAndTotalIsMust();
        }

    }
}
