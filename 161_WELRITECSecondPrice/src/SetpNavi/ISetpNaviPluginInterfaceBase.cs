using WELRITEC.SecondPriceModels;
using System.Drawing;

namespace WELRITEC.SecondPrice.SetpNavi
{
    /// <summary>
    /// 步骤导航子系统接口
    /// </summary>
    public interface ISetpNaviPluginInterfaceBase
    {
        #region 属性
        /// <summary>
        /// 是否拥有主功能页面
        /// 如果该属性为TRUE时，导航操作区控件会加载该插件的一个togglebutton,并被加载到相关的Panel上。相反则不会加载。
        /// </summary>
        bool IsHaveMainFunctions { get; set; }
        /// <summary>
        /// 售价导航插件名称
        /// </summary>
        string PluginName { get; }

        /// <summary>
        /// 当前插件发送消息事件
        /// </summary>
        SetpNaviPluginHelper.StepNaviPluginSendMessage PluginSendMessageEvent { get; set; }
        #endregion

        #region 方法

        /// <summary>
        /// 初始化操作,由构造函数调用
        /// </summary>
        /// <param name="biddingDic">投标文件夹路径</param>
        /// <param name="secondPriceInfo">售价投标投标信息</param>
        bool InitData(string biddingDic, SecondPriceInfoForBidder secondPriceInfo);

        /// <summary>
        /// 刷新数据
        /// </summary>
        /// <returns></returns>
        bool RefreshData();
        /// <summary>
        /// 初始化视图,由构造函数调用
        /// </summary>
        /// <param name="isView">查看权限</param>
        void InitView(bool isView = false);

        /// <summary>
        /// 离开当前步骤
        /// </summary>
        /// <returns></returns>
        bool LeaveCurrentStep();

        /// <summary>
        /// 关闭当前步骤
        /// </summary>
        bool CloseCurrentStep();

        /// <summary>
        /// 接受导航条发出的消息
        /// </summary>
        /// <param name="stepNaviBroadMsg"></param>
        void ReceiveMessageEvent(StepNaviBroadMsg stepNaviBroadMsg);

        /// <summary>
        /// 关闭PDF文档
        /// </summary>
        void ClosePdfDoc();
        /// <summary>
        /// 恢复售价系数
        /// </summary>
        void RestFactor();
        /// <summary>
        /// 打开PDF文档
        /// </summary>
        void OpenPdfDoc();
        /// <summary>
        /// 窗体关闭前发生
        /// </summary>
        /// <returns></returns>
        bool FormCloseBefore();
        /// <summary>
        /// 隐藏ContextMenuStrip
        /// </summary>
        /// <param name="MousePosition"></param>
        void HiddenContextMenu(Point MousePosition);
        #endregion
        /// <summary>
        /// 保存数据
        /// </summary>
        /// <returns></returns>
        bool SaveData();
    }
}
