using System.Drawing;

namespace WELRITEC.SetpNaviPlugins
{
    /// <summary>
    /// 接口基类
    /// </summary>
    public interface ISetpNaviPluginInterfaceBase
    {
        /// <summary>
        /// 插件名称
        /// </summary>
        string PluginName { get; }

        /// <summary>
        /// 是否包含主要功能
        /// </summary>
        bool IsHaveMainFunctions { get; set; }

        /// <summary>
        /// 插件消息事件
        /// </summary>
        SetpNaviPluginHelper.StepNaviPluginSendMessage PluginSendMessageEvent { get; set; }

        /// <summary>
        /// 重置因素
        /// </summary>
        void RestFactor();

        /// <summary>
        /// 进入步骤前数据初始化
        /// </summary>
        bool InitData(bool isSelectFristIndexItem = true);

        /// <summary>
        /// 初始化界面
        /// </summary>
        void InitView(bool isView = false);

        /// <summary>
        /// 离开步骤前对数据校验等操作
        /// </summary>
        bool LeaveCurrentStep();

        /// <summary>
        /// 保存数据
        /// </summary>
        bool SaveData();

        /// <summary>
        /// 接收消息
        /// </summary>
        /// <param name="stepNaviBroadMsg"></param>
        void ReceiveMessageEvent(StepNaviBroadMsg stepNaviBroadMsg);

        /// <summary>
        /// 打开pdf文档
        /// </summary>
        void OpenPdfDoc();

        /// <summary>
        /// 关闭pdf文档
        /// </summary>
        void ClosePdfDoc();

        /// <summary>
        /// 窗体关闭之前的验证
        /// </summary>
        /// <returns></returns>
        bool FormCloseBefore();

        /// <summary>
        /// 隐藏右键菜单  但不保存选项内容
        /// </summary>
        void HiddenContextMenu(Point MousePosition);
    }
}
