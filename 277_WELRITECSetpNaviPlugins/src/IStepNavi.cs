using System.Drawing;

namespace WELRITEC.SetpNaviPlugins
{
    /// <summary>
    /// 导航配置中的一步（投标文件制作工具与多轮报价各自的 MainNavi）：步骤按钮显示与加载插件所用的项
    /// </summary>
    public interface IStepNavi
    {
        string StepNo { get; }
        string NaviName { get; }
        string PluginPath { get; }
        string ClassName { get; }
        Bitmap StepIcon { get; }
        Bitmap SelectedStepIcon { get; }
        Bitmap BackgroundImage { get; }
        Bitmap SelectedBackgroundImage { get; }
        Color ForeColor { get; }
        Color SelectedForeColor { get; }
    }
}
