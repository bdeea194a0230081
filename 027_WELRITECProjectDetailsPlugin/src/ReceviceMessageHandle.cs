using WELRITEC.ProjectManagerV2Models;

namespace WELRITEC.ProjectDetailsPlugin
{
	/// <summary>
	/// 命名约定--ReceviceMessageHandle 声明一个消息接收的代理
	/// 命名约定--ReceviceTransferModelMessage 声明一个消息传输的代理
	/// 消息接收委托
	/// </summary>
	/// <param name="msg"></param>
	public delegate void ReceviceMessageHandle(BroadcastMsgForPM msg);
	/// <summary>
	/// 消息传输的委托
	/// </summary>
	/// <param name="msgModel"></param>
	public delegate void ReceviceTransferModelMessage(MessageTransferModel msgModel);
}
