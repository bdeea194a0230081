/*
 * Wraps FrmMulPriceForNoTaxUnitPrice behind BidPriceBase, declaring table type 02 and calculation
 * rule 04, and sits in the WELRITEC.BidPrice namespaces rather than FendaLio. The form is created
 * once on demand, and most overrides relay to it, covering data loading, grid setup and display,
 * temporary total XML merging, saving with the IsGeneratePDF option, focus loss, revision grid
 * visibility and price checks. The type codes, IsFillData and the change flag are answered without
 * the form, the change flag from shared Consts state.
 */
using System.Windows.Forms;
using WELRITEC.BidPrice.Common;
using static WELRITEC.BidPrice.FrmMulPriceForNoTaxUnitPrice;
namespace WELRITEC.BidPrice.InterfaceBase
{
    public class MultiplePriceBllForNoTaxUnitPrice : BidPriceBase
    {
        /// <summary>
        /// 报价表格式，此类型是单价*工程量，例如：单价、总价用户可以填，工程量根据用户填的单价，自动计算。
        /// </summary>
        public override string BidTableType => "02";//1为单价*工程量
        /// <summary>
        /// 计算规则类型:4
        /// </summary>
        public override string CalPriceMethodType=> "04";//校验方式：04不含税单价

        /// <summary>
        /// Null until first requested through MultiplePriceFormInstance; this class never resets
        /// it.
        /// </summary>
        private FrmMulPriceForNoTaxUnitPrice multiplePriceFormInstance;
        /// <summary>
        /// 设置或获取填写报价form
        /// </summary>
        public override Form ShowForm => MultiplePriceFormInstance;
        /// <summary>
        /// 获取填写报价form实例
        /// </summary>
        private FrmMulPriceForNoTaxUnitPrice MultiplePriceFormInstance
        {
            get
            {

                // First access constructs the form; every later access returns that same object.
                if (multiplePriceFormInstance == null)
                {
                    multiplePriceFormInstance = new FrmMulPriceForNoTaxUnitPrice();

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
            get { return MultiplePriceFormInstance.priceFormLoadedEvent; }
            // Assigning a handler also creates the form if it does not exist yet.
            set { MultiplePriceFormInstance.priceFormLoadedEvent = value; }
        }
        /// <summary>
        /// 将工具自动生成的临时合计表xml文件合并到临时报价表的xml文件中
        /// </summary>
        public override void CreateTempTotalGridXmlToPriceXml()
        {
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
            // InitForm runs before Visible = true, so the form is shown with its grid already
            // prepared.
            MultiplePriceFormInstance.InitForm();
            MultiplePriceFormInstance.Visible = true;
        }

        /// <summary>
        /// 时间填写是否填写完毕，
        /// true 完整。false:不完整，可能只包含3级目录，或没有数据
        /// </summary>
        public override bool IsFillData()
        {

            return true;
        }
        /// <summary>
        /// 保存数据把数据生成当前文件夹的UnfinishedFile.zp文件（压缩文件包）
        /// </summary>
        /// <returns></returns>
        public override bool SaveData()
        {
            // Saving passes IsGeneratePDF to the form and records the returned bool in the shared
            // IsFillSuccess flag before returning it.
            Consts.bidPriceFileItem.IsFillSuccess = MultiplePriceFormInstance.SaveData(IsGeneratePDF);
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
        /// 计算方式4的判断超过投标限价不可投标
        /// </summary>
        /// <param name="bidPrice"></param>
        /// <returns></returns>
        public override bool IsExceedBidPrice(double bidPrice)
        {
            // The rule-04 limit check is done by the form, and its bool answer is returned
            // unchanged.
            return MultiplePriceFormInstance.IsExceedBidPrice(bidPrice);
        }

        /// <summary>
        /// 检查乙方唯一报价，明细表报总价是否有报价
        /// </summary>
        /// <returns></returns>
        public override bool CheckMulAndTotalIsMust()
        {
            return MultiplePriceFormInstance.CheckMulAndTotalIsMust();
        }
    }
}
