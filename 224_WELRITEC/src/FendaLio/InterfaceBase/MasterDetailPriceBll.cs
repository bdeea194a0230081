/*
 * Adapts the master/detail bid price form to the BidPriceBase contract, declaring table type 03
 * with calculation rule 00. A single FrmMasterDetailPrice is created on demand, and most members
 * forward to it, so callers load data, initialise and show the form, then save. The changed flag
 * and the save result come from shared Consts state rather than from the form.
 */
using WELRITEC.FendaLio.Common;
using WELRITEC.FendaLio.Forms;
using WELRITEC.FormBase.Common;
using System.Windows.Forms;
using static WELRITEC.FendaLio.Forms.FrmMasterDetailPrice;

namespace WELRITEC.FendaLio.InterfaceBase
{
    /// <summary>
    /// 主副投标文件报价处理类
    /// </summary>
    public class MasterDetailPriceBll : BidPriceBase
    {
        /// <summary>
        /// 报价表格式
        /// </summary>
        public override string BidTableType => "03";
        /// <summary>
        /// 计算规则类型:0
        /// </summary>
        public override string CalPriceMethodType => "00";
        /// <summary>
        /// 报价form实例
        /// </summary>
        private FrmMasterDetailPrice multiplePriceFormInstance;
        /// <summary>
        /// 设置或获取填写报价form
        /// </summary>
        public override Form ShowForm => MultiplePriceFormInstance;
        /// <summary>
        /// 获取填写报价form实例
        /// </summary>
        private FrmMasterDetailPrice MultiplePriceFormInstance
        {
            get
            {

                // Created only on first access and kept afterwards, so ShowForm, the event
                // property and every method act on the same form instance.
                if (multiplePriceFormInstance == null)
                {
                    multiplePriceFormInstance = new FrmMasterDetailPrice();

                }
                return multiplePriceFormInstance;
            }
        }

        /// <summary>
        /// 报价数据是否改变:true，已改变;false:未改变
        /// </summary>
        public override bool isChangeData => Consts.mulPriceGridChanged;
        /// <summary>
        /// 报价form显示后事件
        /// </summary>
        public override BidPriceHelper.priceFormLoadedEvent priceFormLoadedEvent
        {
            // Getting or setting the handler also creates the form if needed, so a handler
            // assigned before LoadData lands on the instance that is later shown.
            get { return MultiplePriceFormInstance.priceFormLoadedEvent; }
            set { MultiplePriceFormInstance.priceFormLoadedEvent = value; }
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
            // The grid is initialised before the form becomes visible.
            MultiplePriceFormInstance.InitForm();
            MultiplePriceFormInstance.Visible = true;
        }

        /// <summary>
        /// 保存数据把数据保存到基本信息
        /// </summary>
        /// <returns></returns>
        public override bool SaveData()
        {
            //保存数据到xml
            LoadHelper.ShowMsg((msg) =>
            {
                msg.Message = "正在生成报价文件...";
                // Runs inside the callback handed to LoadHelper.ShowMsg, after the progress text
                // is set; the callback itself returns nothing.
                MultiplePriceFormInstance.SaveData();
            }, null);
            // The result is read from the shared IsFillSuccess flag, which this method does not
            // assign itself.
            return Consts.bidPriceFileItem.IsFillSuccess;
        }

        /// <summary>
        ///是否已填写
        /// </summary>
        /// <returns></returns>
        public override bool IsFillData()
        {
            return true;
        }

        /// <summary>
        /// 主副控件失去焦点
        /// </summary>
        public override void LoseFocus()
        {
            MultiplePriceFormInstance.LoseFocus();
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
