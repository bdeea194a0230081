using WELRITEC.ProjectManagerV2Models;

namespace WELRITEC.ProjectDetailsPlugin
{
	/// <summary>
	/// 插件装载子控件的接口
	/// </summary>
	public interface ILoadControl : IProgramMessageTransfer
	{
		/// <summary>
		/// 子控件的名称
		/// </summary>
		string LoadControlName { get; }

		/// <summary>
		/// 初始化
		/// </summary>
		/// <typeparam name="T">泛型</typeparam>
		/// <param name="t">传入的初始化的参数</param>
		void Initialize<T>(T t);
	}
}
