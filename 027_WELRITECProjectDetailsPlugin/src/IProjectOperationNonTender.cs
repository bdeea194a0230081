using WELRITEC.ProjectManagerV2Models;
using WELRITEC.ProjectManager.NonTender.Models;


namespace WELRITEC.ProjectDetailsPlugin
{
	/// <summary>
	/// 工程详细信息中插件的接口
	/// </summary>
	public interface IProjectOperationNonTender
	{
		/// <summary>
		/// 消息接收事件
		/// </summary>
		event ReceviceMessagesHandle ReceviceMessage;
		/// <summary>
		/// 主控插件的名称
		/// </summary>
		string PluginName { get; }
		/// <summary>
		/// 初始化
		/// </summary>
		/// <param name="tenderProjectPacks">参与初始化的参数</param>
		void Init(NonTenderTenderProjectPacks tenderProjectPacks);
		/// <summary>
		/// 繁忙状态--正在刷新数据(暂时没有使用)
		/// </summary>
		bool IsBusy { get; }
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
	}
	/// <summary>
	/// 消息接收委托
	/// </summary>
	/// <param name="msg"></param>
	public delegate void ReceviceMessagesHandle(BroadcastMsgForPM msg);
}
