/*
 * Binds the single-list bid price form FrmMulPrice to the BidPriceBase contract as table type 02
 * with calculation rule 00. The form is created once on demand, and most overridden members
 * delegate to it: loading data, initialising and showing the grid, merging the generated temporary
 * total XML, saving, losing focus, toggling the revision grid and checking prices. Saving writes
 * the form's result into the shared Consts.bidPriceFileItem.IsFillSuccess flag, and change
 * tracking reads Consts.mulPriceGridChanged, so both values are shared state visible outside this
 * class.
 */
using System.Windows.Forms;
using WELRITEC.FendaLio.Common;
using WELRITEC.FendaLio.Forms;
using WELRITEC.FormBase.Common;

namespace WELRITEC.FendaLio.InterfaceBase
{
    /// <summary>
    /// 单一清单报价
    /// </summary>
    public class MultiplePriceBll : BidPriceBase
    {
        /// <summary>
        /// 报价表格式
        /// </summary>
        public override string BidTableType => "02";//1为单价*工程量
        /// <summary>
        /// 计算规则类型:0
        /// </summary>
        public override string CalPriceMethodType => "00";//校验方式：无

        /// <summary>
        /// Backing field for the lazily built form; it stays null until MultiplePriceFormInstance
        /// is first read.
        /// </summary>
        private FrmMulPrice multiplePriceFormInstance;
        /// <summary>
        /// 设置或获取填写报价form
        /// </summary>
        public override Form ShowForm => MultiplePriceFormInstance;
        /// <summary>
        /// 获取填写报价form实例
        /// </summary>
        private FrmMulPrice MultiplePriceFormInstance
        {
            get
            {

                // A null check on each access builds the form once; afterwards the same instance
                // is returned, so state set by one call is seen by the next.
                if (multiplePriceFormInstance == null)
                {
                    multiplePriceFormInstance = new FrmMulPrice();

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
            set { MultiplePriceFormInstance.priceFormLoadedEvent = value; }
        }

        /// <summary>
        /// 把工具自动生成的临时合计表xml文件合并到临时报价表的xml文件中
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
            // InitForm runs before Visible is set, so the grid is set up by the time the form
            // appears.
            MultiplePriceFormInstance.InitForm();
            MultiplePriceFormInstance.Visible = true;
        }

        /// <summary>
        /// 时间填写是否填写完毕，
        /// true 完整。false:不完整，可能只包含3级目录，或没有数据
        /// </summary>
        public override bool IsFillData()
        {

            // Returns true on every call; no grid content is inspected here.
            return true;
        }
        /// <summary>
        /// 保存数据把数据生成当前文件夹的UnfinishedFile.zp文件（压缩文件包）
        /// </summary>
        /// <returns></returns>
        public override bool SaveData()
        {
            // The form's save result, given IsGeneratePDF, is stored in the shared IsFillSuccess
            // flag before it is returned, so other code that reads the flag sees this outcome.
            Consts.bidPriceFileItem.IsFillSuccess = MultiplePriceFormInstance.SaveData(IsGeneratePDF);
            return Consts.bidPriceFileItem.IsFillSuccess;
        }

        /// <summary>
        /// 主副失去焦点
        /// </summary>
        public override void LoseFocus()
        {
            MultiplePriceFormInstance.LoseFocus();
        }

        /// <summary>
        /// 设置修正表格
        /// </summary>
        /// <param name="isShow"></param>
        public override void SetRevisePriceVisible(bool isShow)
        {
            MultiplePriceFormInstance.SetRevisePriceVisible(isShow);
        }

        /// <summary>
        /// 是否超过限价
        /// </summary>
        /// <param name="bidPrice"></param>
        /// <returns></returns>
        public override bool IsExceedBidPrice(double bidPrice)
        {
            // The limit check is left entirely to the form; bidPrice is passed through unchanged.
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
