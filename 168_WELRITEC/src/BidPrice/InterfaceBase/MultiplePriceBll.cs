/*
 * Connects the multiple-price form FrmMulPrice to BidPriceBase, with table type "02" and
 * calculation method "00". All work is forwarded to one form instance that is created on first
 * access and kept for this object's lifetime. SaveData copies the form's result into the shared
 * Consts.bidPriceFileItem.IsFillSuccess before returning it, and the changed-data flag comes from
 * the static Consts.mulPriceGridChanged.
 */
using System.Windows.Forms;
using WELRITEC.BidPrice.Common;
using WELRITEC.EditorPlugins;
using WELRITEC.FormBase.Common;

namespace WELRITEC.BidPrice.InterfaceBase
{
    public class MultiplePriceBll : BidPriceBase
    {
        public override string BidTableType { get { return "02"; } }

        /// <summary>
        ///  报价计算方法；00：多元报价 01差额计算法 02费率计算法 03公式计算法
        /// </summary>
        public override string CalPriceMethodType { get { return "00"; } }

        public override Form ShowForm { get { return MultiplePriceFormInstance; } }


        private FrmMulPrice multiplePriceFormInstance;
        /// <summary>
        /// Creates FrmMulPrice on first access. Every forwarding member goes through this getter,
        /// so whichever call comes first, including the priceFormLoadedEvent setter, builds the
        /// form.
        /// </summary>
        private FrmMulPrice MultiplePriceFormInstance
        {
            get
            {
                if (multiplePriceFormInstance == null)
                {
                    multiplePriceFormInstance = new FrmMulPrice();
                }
                return multiplePriceFormInstance;
            }
        }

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

        public override  void LoadData()
        {
            MultiplePriceFormInstance.LoadData();
        }

        public override  void InitShowForm()
        {
            // InitForm runs before Visible is set, so the form is set up before it appears.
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
            // The result is stored in the shared file item, so code that reads IsFillSuccess later
            // sees this save's outcome; it is then returned.
            Consts.bidPriceFileItem.IsFillSuccess=MultiplePriceFormInstance.SaveData();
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

        //是否超过范围磋商
        public override bool IsExceedBidPrice(double bidPrice)
        {
            return MultiplePriceFormInstance.IsExceedBidPrice(bidPrice);
        }

        public override bool CheckMulAndTotalIsMust()
        {
            return MultiplePriceFormInstance.CheckMulAndTotalIsMust();
        }
    }
}
