/*
 * Presents FrmMulPriceForOffer through the BidPriceBase interface with table type 02 and
 * calculation rule 01. The form is built on first use and kept, and the overrides pass calls
 * straight through to it for loading, initialising and showing, merging the temporary total XML,
 * saving, focus handling, revision visibility and the price checks. SaveData calls the form
 * without arguments and stores its bool result in Consts.bidPriceFileItem.IsFillSuccess, while
 * isChangeData reports the shared Consts.mulPriceGridChanged flag.
 */
using System.Windows.Forms;
using WELRITEC.FendaLio.Common;
using WELRITEC.FendaLio.Forms;
using static WELRITEC.FendaLio.Forms.FrmMulPriceForOffer;

namespace WELRITEC.FendaLio.InterfaceBase
{
    public class MultiplePriceBllForOffer : BidPriceBase
    {
        /// <summary>
        /// 报价表格式，此类型是单价*工程量，例如：单价、总价用户可以填，工程量根据用户填的单价，自动计算。
        /// </summary>
        public override string BidTableType => "02";//1为单价*工程量
        /// <summary>
        /// 计算规则类型:1
        /// </summary>
        public override string CalPriceMethodType=> "01";//校验方式：报价范围

        /// <summary>
        /// Holds the single form instance; it is assigned only inside the MultiplePriceFormInstance
        /// getter.
        /// </summary>
        private FrmMulPriceForOffer multiplePriceFormInstance;
        /// <summary>
        /// 设置或获取填写报价form
        /// </summary>
        public override Form ShowForm => MultiplePriceFormInstance;
        /// <summary>
        /// 获取填写报价form实例
        /// </summary>
        private FrmMulPriceForOffer MultiplePriceFormInstance
        {
            get
            {

                // Checked on each read, so the form is constructed once and then reused for every
                // delegated call.
                if (multiplePriceFormInstance == null)
                {
                    multiplePriceFormInstance = new FrmMulPriceForOffer();

                }
                return multiplePriceFormInstance;
            }
        }

        /// <summary>
        /// 报价数据是否发生改变:true，已改变;false:未改变
        /// </summary>
        public override bool isChangeData => Consts.mulPriceGridChanged;

        /// <summary>
        /// 报价form显示后事件
        /// </summary>
        public override BidPriceHelper.priceFormLoadedEvent priceFormLoadedEvent
        {
            // The loaded-event handler is stored on the form itself, not in this class.
            get { return MultiplePriceFormInstance.priceFormLoadedEvent; }
            set { MultiplePriceFormInstance.priceFormLoadedEvent = value; }
        }
        /// <summary>
        /// 将工具自动生成的临时合计表xml文件合并到临时报价表的xml文件中
        /// </summary>
        public override void CreateTempTotalGridXmlToPriceXml()
        {
            // No XML handling happens here; the form does the merge.
            MultiplePriceFormInstance.CreateTempTotalGridXmlToPriceXml();
        }
        /// <summary>
        /// 加载数据
        /// </summary>
        public override void LoadData()
        {
            MultiplePriceFormInstance.LoadData();
        }

        /// <summary>
        /// 初始化初始表格并显示
        /// </summary>
        public override void InitShowForm()
        {
            MultiplePriceFormInstance.InitForm();
            MultiplePriceFormInstance.Visible = true;
        }

        /// <summary>
        /// 时间填写是否填写完毕，
        /// true 完整。false:不完整，可能只包含3级目录，或没有数据
        /// </summary>
        public override bool IsFillData()
        {

            // Always true, whatever the grid holds.
            return true;
        }
        /// <summary>
        /// 保存数据把数据生成当前文件夹的UnfinishedFile.zp文件（压缩文件包）
        /// </summary>
        /// <returns></returns>
        public override bool SaveData()
        {
            // The bool from the form's SaveData becomes the shared IsFillSuccess value, which is
            // then returned.
            Consts.bidPriceFileItem.IsFillSuccess = MultiplePriceFormInstance.SaveData();
            return Consts.bidPriceFileItem.IsFillSuccess;
        }

        public override void LoseFocus()
        {
            MultiplePriceFormInstance.LoseFocus();
        }

        public override void SetRevisePriceVisible(bool isShow)
        {
            MultiplePriceFormInstance.SetRevisePriceVisible(isShow);
        }

        /// <summary>
        /// 计算方式1的判断超过投标限价不可投标
        /// </summary>
        /// <param name="bidPrice"></param>
        /// <returns></returns>
        public override bool IsExceedBidPrice(double bidPrice)
        {
            // bidPrice is handed to the form unchanged, and its bool result is returned directly.
            return MultiplePriceFormInstance.IsExceedBidPrice(bidPrice);
        }

        /// <summary>
        /// 检查乙方唯一报价，明细表报总价是否有报价
        /// </summary>
        /// <returns></returns>
        public override bool CheckMulAndTotalIsMust()
        {
            // The form's answer to the required-price check is returned as is.
            return MultiplePriceFormInstance.CheckMulAndTotalIsMust();
        }
    }
}
