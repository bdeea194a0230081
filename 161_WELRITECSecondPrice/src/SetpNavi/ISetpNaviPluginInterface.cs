using WELRITEC.SecondPriceModels;
using System.Drawing;

namespace WELRITEC.SecondPrice.SetpNavi
{
   
    public interface ISetpNaviPluginInterfaceBase
    {
        /// <summary>
        /// 该对象是否包含量化文件
        /// </summary>
        bool IsHaveMainFunctions { get; set; }

        /// <summary>
        /// 对象标识,方法中引用该对象的方式
        /// </summary>
        string PluginName { get; }

        /// <summary>
        /// Setter lets the host attach the callback a step uses to send messages outward.
        /// </summary>
        SetpNaviPluginHelper.StepNaviPluginSendMessage PluginSendMessageEvent { get; set; }

        /// <summary>
        /// 通知插件初始化
        /// </summary>
        /// <param name="biddingDic">标书路径</param>
        /// <param name="secondPriceInfo">工作项信息</param>
        /// <returns> 初始化结果</returns>
        bool InitData(string biddingDic, SecondPriceInfoForBidder secondPriceInfo);
        /// <summary>
        /// 通知插件刷新数据
        /// </summary>
        /// <returns> 刷新结果</returns>
        bool RefreshData();
        /// <summary>
        /// 通知插件初始化窗口显示
        /// </summary>
        /// <param name="isView">是否是查看模式</param>
        void InitView(bool isView = false);
        /// <summary>
        /// 通知插件离开上一步,进入当前步骤
        /// </summary>
        /// <returns> 是否允许离开当前步骤，进入上一步</returns>
        bool LeaveCurrentStep();

        /// <summary>
        /// 通知插件离开当前步骤,进入下一步
        /// </summary>
        /// <returns> 是否允许离开当前步骤，进入下一步</returns>
        bool CloseCurrentStep();

        void ReceiveMessageEvent(StepNaviBroadMsg stepNaviBroadMsg);

        void ClosePdfDoc();

        void RestFactor();

        void OpenPdfDoc();

        /// <summary>
        /// 窗口关闭事件
        /// </summary>
        bool FormCloseBefore();

        /// <summary>
        /// 隐藏右键菜单
        /// </summary>
        void HiddenContextMenu(Point MousePosition);

        /// <summary>
        /// Returns whether the step's data was saved.
        /// </summary>
        bool SaveData();
    }
    /// <summary>
    /// 步骤插件扩展操作类型
    /// </summary>
    public enum StepOperationType
    { 
        PRICE_STATE,//设置报价界面为编辑状态
        COMPOSE_PDF,//打开PDF文档操作
        CLOSE_PDF, //关闭PDF文档操作
        /// <summary>
        /// Pinned to 4 while the three members above take 0 to 2, so 3 stays unused and
        /// HIDDEN_CONTEXTMENU becomes 5; inserting a member above would shift PRICE_STATE through
        /// CLOSE_PDF.
        /// </summary>
        CLOSE_NAVIGATION = 4, //窗口关闭，关闭步骤插件操作，保存行为动作。
        HIDDEN_CONTEXTMENU//隐藏右键菜单

    }
    /// <summary>
    /// 步骤插件需要系统支撑执行的操作类型
    /// </summary>
    public enum StepActionTypeEnum
    { 
        /// <summary>
        /// Without explicit values OpenPDF is 0 and RefreshFactor is 1, so reordering changes both.
        /// </summary>
        OpenPDF,
        RefreshFactor

    }


}
