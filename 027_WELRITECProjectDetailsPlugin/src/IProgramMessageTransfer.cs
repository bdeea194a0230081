using WELRITEC.ProjectManagerV2Models;


namespace WELRITEC.ProjectDetailsPlugin
{
	/// <summary>
	/// 插件之间信息传输的处理方案
	/// </summary>
	public interface IProgramMessageTransfer
	{
		/// <summary>
		/// 发送消息
		/// </summary>
		/// <param name="msgModel">传输模型</param>
		void SendMessage(MessageTransferModel msgModel);
		/// <summary>
		/// 接收消息的事件
		/// </summary>
		event ReceviceTransferModelMessage ReceviceTransferModelMessage;
	}
}
