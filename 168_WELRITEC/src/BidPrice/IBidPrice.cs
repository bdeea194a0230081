using System.Collections.Generic;
using System.Windows.Forms;
using WELRITEC.EditorPlugins;
using WELRITEC.BidPrice.Common;

namespace WELRITEC.BidPrice
{
    public enum TableType
    {
         HORIZONTAL,
         VERTICAL,
         OTHER
    };
    
    /// <summary>
    /// 类型为编辑价格时类型
    /// </summary>
    public enum OperateDataType
    {
        RIGHTPASTE,
        PASTE,
        IMPORT,
        /// <summary>
        /// OTHER is given the explicit value 4, so the value 3 has no member. Cast integers with
        /// care.
        /// </summary>
        OTHER = 4
    };
    /// <summary>
    /// 接口IBidPrice。
    /// </summary>
    public interface IBidPrice : IPluginInterfaceBase
    {
        /// <summary>
        /// 表的类型属性，横向还是纵向。
        /// </summary>
        string BidTableType
        {
            // The returned text is expected to match one of the SubmitPriceConst table names.
            get;
        }

        /// <summary>
        /// 计算价格方式，横向、纵向、单价或者其他
        /// </summary>
        string CalPriceMethodType
        {
            get;
        }

        /// <summary>
        /// 报价一览表对象
        /// </summary>
        Form ShowForm
        {
            get;
        }

        /// <summary>
        /// 记录数据是否变化
        /// </summary>
        bool isChangeData
        {
            get;
        }

        /// <summary>
        /// 是否已经生成PDF文档
        /// </summary>
        bool IsGeneratePDF
        {
            get;
            set;
        }

        /// <summary>
        /// 招标文件页面加载事件，用来调用插件内部的事件处理
        /// </summary>
        BidPriceHelper.priceFormLoadedEvent priceFormLoadedEvent
        {
            get;
            set;
        }

        /// <summary>
        /// 创建修改过报价一览表到原形态的报价一览表事件
        /// </summary>
        void Create();

        /// <summary>
        /// 加载报价一览表事件
        /// </summary>
        void LoadData();

        /// <summary>
        /// 显示报价一览表
        /// </summary>
        void InitShowForm();

        /// <summary>
        /// 修改过的报价一览表生成临时总计表
        /// </summary>
        void CreateTempTotalGridXmlToPriceXml();

        /// <summary>
        /// 设置成员数据源的值
        /// </summary>
        /// <param name="dataDict">成员数据源</param>
        void SetCodeDataValue(Dictionary<string, string> dataDict);

        /// <summary>
        /// 根据评审结果修改报价一览表中的总报价
        /// </summary>
        /// <param name="totalPrice">报价金额</param>
        void ModifyTotalPrice(string totalPrice);

        /// <summary>
        /// 显示报价中的IRightToolBarItems
        /// </summary>
        /// <returns></returns>     
        string ShowRightToolBarItem();

        /// <summary>
        ///  失去焦点
        /// </summary>
        void LoseFocus();

        /// <summary>
        /// 报价一览表，批量修改报价按钮是否可见
        /// </summary>
        /// <param name="isShow">是否可见</param>
        void SetRevisePriceVisible(bool isShow);

        /// <summary>
        /// 判断投标人提交的报价是否超出限价
        /// </summary>
        /// <param name="bidPrice"></param>
        /// <returns>true: 超出限价，false: 不超出限价</returns>
        bool IsExceedBidPrice(double bidPrice);

        /// <summary>
        /// 判断此类报价一览表是否需要检查总报价项是否为空。
        /// </summary>
        /// <returns></returns>
        bool IsCheckTotalPrice();

        /// <summary>
        /// 判断计价文件和报价一览表中的总报价是否必须为空
        /// </summary>
        /// <returns>真为可以为空 假为不能为空</returns>
        bool CheckMulAndTotalIsMust();

        /// <summary>
        /// Takes the earlier bid price to compare against a second price. Implementations define
        /// what counts as passing the check.
        /// </summary>
        bool IsCheckSecondPrice(double prevbidprice);
    }
}
