using Comm.Library.Log;
using WELRITEC.SecondPrice.Models;
using WELRITEC.SetpNaviPlugins;

namespace WELRITEC.SecondPrice.SetpNavi
{
    /// <summary>
    /// 报价导航栏的步骤按钮（显示与单击见 277 的 UCStepButtonBase）：Init 时加载本步骤的插件（pluginPath 的
    /// className，由导航窗体 InitData），并把插件发出的消息转给导航栏
    /// </summary>
    public class UCStepButton : UCStepButtonBase<ISetpNaviPluginInterfaceBase>
    {
        /// <summary>
        /// 本步骤插件发出的消息
        /// </summary>
        public SetpNaviPluginHelper.StepNaviPluginSendMessage pluginSendMessageEvent;

        public UCStepButton(MainNavi item) : base(item, "报价窗口")
        {
        }

        protected override ISetpNaviPluginInterfaceBase LoadEditor()
        {
            ISetpNaviPluginInterfaceBase editor = SetpNaviPluginHelper.LoadDll(naviModel.PluginPath, naviModel.ClassName) as ISetpNaviPluginInterfaceBase;
            if (editor == null)
            {
                LogHelper.WriteLog(string.Format("{0}({1})加载失败", naviModel.NaviName, naviModel.ClassName));
                return null;
            }
            editor.PluginSendMessageEvent = msg => pluginSendMessageEvent?.Invoke(msg);
            return editor;
        }
    }
}
