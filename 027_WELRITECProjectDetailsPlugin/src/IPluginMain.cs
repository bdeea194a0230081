using System.Windows.Forms;
using WELRITEC.ProjectManagerV2Models;

namespace WELRITEC.ProjectDetailsPlugin
{
	/// <summary>
	/// 插件主控端
	/// </summary>
	public interface IPluginMain
	{
		/// <summary>
		/// 消息接收事件
		/// </summary>
		event ReceviceMessageHandle ReceviceMessage;
		/// <summary>
		/// 插件主控端的名称
		/// </summary>
		string PluginName { get; }
		/// <summary>
		/// 初始化
		/// </summary>
		/// <typeparam name="T">泛型</typeparam>
		/// <param name="t">可包含多个参数</param>
		bool Init<T>(T t);

		/// <summary>
		/// 繁忙状态--正在刷新数据(暂时没有使用)
		/// </summary>
		bool IsBusy { get; }

		/// <summary>
		/// 刷新数据
		/// </summary>
		bool RefreshData();

		/// <summary>
		/// 发送消息
		/// </summary>
		/// <param name="msg">广播消息模型</param>
		void SendMessage(BroadcastMsgForPM msg);

		/// <summary>
		/// 是否已加载
		/// </summary>
		bool IsShow { get; }

		/// <summary>
		/// 主界面
		/// </summary>
		Form MainForm { get; }
	}
}
