/*
 * Wraps the master-detail price form so it can be driven through the bid price base class. The
 * form is built on first use and reused by every later call. Each override forwards to that form,
 * reads a shared static flag, or returns a fixed value. Saving runs inside a progress message, and
 * its result is read back from the shared bid price file item.
 */
using WELRITEC.BidPrice.InterfaceBase;
using System.Windows.Forms;
using WELRITEC.FormBase.Common;
using WELRITEC.BidPrice.Common;
using WELRITEC.BidPrice.Forms;

namespace WELRITEC.BidPrice.InterfaceBase
{
    public class MasterDetailPriceBll : BidPriceBase
    {

        /// <summary>
        /// Holds the one form this instance drives. It stays null until the property below is first
        /// read.
        /// </summary>
        private FrmMasterDetailPrice multiplePriceFormInstance;
        private FrmMasterDetailPrice MultiplePriceFormInstance
        {
            get
            {
                // The form is created only on first access, so loading, showing, saving and the
                // event property all work on the same form and its state.
                if (multiplePriceFormInstance == null)
                {
                    multiplePriceFormInstance = new FrmMasterDetailPrice();
                }
                return multiplePriceFormInstance;
            }
        }

        public override string BidTableType
        {
            // Fixed table type code for this class. The other price classes in this document all
            // return "02" here.
            get { return "03"; }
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
            // Reads the static Consts.mulPriceGridChanged flag, which the other price classes here
            // also report, so the value does not belong to this instance alone.
            get { return Consts.mulPriceGridChanged; }
        }
        public override WELRITEC.BidPrice.Common.BidPriceHelper.priceFormLoadedEvent priceFormLoadedEvent
        {
            // The event is stored on the form itself, so reading or setting it here builds the
            // form if it does not exist yet.
            get { return MultiplePriceFormInstance.priceFormLoadedEvent; }
            set { MultiplePriceFormInstance.priceFormLoadedEvent = value; }
        }

        public override void LoadData()
        {
            MultiplePriceFormInstance.LoadData();
        }

        public override void InitShowForm()
        {
            // InitForm runs first, so the form is already set up when it becomes visible.
            MultiplePriceFormInstance.InitForm();
            MultiplePriceFormInstance.Visible = true;
        }

        public override bool SaveData()
        {
            // The form's save runs inside the delegate passed to LoadHelper.ShowMsg, after the
            // progress message text has been set.
            LoadHelper.ShowMsg(delegate(MsgStatus msg)
            {
                msg.Message = "正在生成报价文件...";
                MultiplePriceFormInstance.SaveData();
            });
            // The result does not come from the form's save call. It is whatever
            // Consts.bidPriceFileItem.IsFillSuccess holds once ShowMsg returns; the other price
            // classes instead assign that flag from their save result.
            return Consts.bidPriceFileItem.IsFillSuccess;
        }

        public override bool IsFillData()
        {
            // Always reports the data as filled. No check is made here.
            return true;
        }

        public override void LoseFocus()
        {
            MultiplePriceFormInstance.LoseFocus();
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
