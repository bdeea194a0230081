/*
 * 该类主要是用来实现异步的回调
 * 利用委托实现异步回调
 */

namespace WELRITEC.ProjectDetailsPlugin
{
	/// <summary>
	/// 回调传值方法--回调参数--参数类型一定要时类
	/// </summary>
	/// <typeparam name="TCallBackParam"></typeparam>
	public class PluginCallback<TCallBackParam> where TCallBackParam : class
	{
		/// <summary>
		/// 定义一个初始化回调的方法 传入一个回调参数
		/// </summary>
		/// <param name="t">回调参数</param>
		/// <returns>是否加载成功</returns>
		public delegate bool InitCallback(TCallBackParam t);
	}
}
