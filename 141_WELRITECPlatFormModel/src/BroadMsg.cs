namespace WELRITEC.PlatFormModel
{
	/// <summary>
	/// 代表广播消息的类
	/// </summary>
	public class BroadMsg
	{
		/// <summary>
		/// 发送方组件名
		/// </summary>
		public string SenderName;
		/// <summary>
		/// 接收方组件名
		/// </summary>
		public string AccepterName;
		/// <summary>
		/// 动作
		/// </summary>
		public string Action;
		/// <summary>
		/// 数据
		/// </summary>
		public string Data;
		/// <summary>
		/// 扩展
		/// </summary>
		public string Extras;
		/// <summary>
		/// 标记
		/// </summary>
		public string Flags;
		/// <summary>
		/// 对象数据，可以传GxX_Obj
		/// </summary>
		public object ObjectData;
	}
}
