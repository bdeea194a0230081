using WELRITEC.ProjectManagerV2Models;
using System.Windows.Forms;

namespace WELRITEC.ProjectDetailsPlugin
{
	/// <summary>
	/// 工程详细信息中插件的接口
	/// </summary>
	public interface IProjectDetailsT
	{
		/// <summary>
		/// 消息接收事件
		/// </summary>
		event ReceviceMessageHandle ReceviceMessage;
		/// <summary>
		/// 主控插件的名称
		/// </summary>
		string PluginName { get; }
		/// <summary>
		/// 初始化
		/// </summary>
		/// <typeparam name="T">泛型</typeparam>
		/// <param name="t">可传入多个参数</param>
		void Init<T>(T t);

		/// <summary>
		/// 繁忙状态--正在刷新数据
		/// </summary>
		bool IsBusy { get; }


		/// <summary>
		/// 异步初始化
		/// </summary>
		/// <typeparam name="T">初始化的第一个参数的类型泛型</typeparam>
		/// <typeparam name="TCallBackParam">回调参数--类型一定要是类</typeparam>
		/// <param name="t">参与初始化</param>
		/// <param name="asyncCallback">异步回调的方法--这是一个委托方法--异步加载结束以后会回调该方法</param>
		void AsyncInit<T, TCallBackParam>(T t, PluginCallback<TCallBackParam>.InitCallback asyncCallback) where TCallBackParam : class;

		/// <summary>
		/// 刷新数据
		/// </summary>
		/// <returns></returns>
		void RefreshData();
		/// <summary>
		/// 发送消息
		/// </summary>
		/// <param name="msg">广播消息模型</param>
		void SendMessage(BroadcastMsgForPM msg);
		/// <summary>
		/// 导航信息
		/// </summary>
		ProjectDetailInfoNavi NaviInfo { get; set; }
		/// <summary>
		/// 主窗体
		/// </summary>
		Form MainForm { get; }
	}
}
