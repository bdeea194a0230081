using System.Drawing;
using Comm.Library.Log;
using WELRITEC.BidFileMakingTool.Controller;
using WELRITEC.BidFileMakingTool.Models;
using WELRITEC.FrmMessageBox;
using WELRITEC.SetpNaviPlugins;

namespace WELRITEC.BidFileMakingTool.View.Controls
{
    /// <summary>
    /// 投标文件制作工具导航栏的步骤按钮（显示与单击见 277 的 UCStepButtonBase）：Init 时经 StepNaviController
    /// 加载本步骤的插件并初始化；导航栏向每个步骤的插件转发消息，插件发出的消息转给导航栏
    /// </summary>
    public class UCStepButton : UCStepButtonBase<ISetpNaviPluginInterfaceBase>
    {
        /// <summary>
        /// 本步骤插件发出的消息
        /// </summary>
        public SetpNaviPluginHelper.StepNaviPluginSendMessage pluginSendMessageEvent;

        public UCStepButton(MainNavi item) : base(item, "投标文件制作工具")
        {
        }

        protected override Color SelectedBackColor
        {
            get { return WELRITEC.Res.GlobalColors.NaviActiveBackColor; }
        }

        protected override ISetpNaviPluginInterfaceBase LoadEditor()
        {
            string msg;
            ISetpNaviPluginInterfaceBase editor = new StepNaviController().InvokeDll(naviModel.PluginPath, naviModel.ClassName, out msg);
            if (editor == null)
            {
                LogHelper.WriteLog(string.Format("{0}({1})加载失败：{2}", naviModel.NaviName, naviModel.ClassName, msg));
                return null;
            }
            editor.PluginSendMessageEvent = msg2 => pluginSendMessageEvent?.Invoke(msg2);
            if (!editor.InitData(true))
            {
                FrmMessage.ShowModal(string.Format("{0}初始化失败，请重试！", naviModel.NaviName));
                return null;
            }
            editor.InitView(false);
            return editor;
        }
    }
}
