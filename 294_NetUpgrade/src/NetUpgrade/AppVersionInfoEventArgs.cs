/*
 * Carries a VersionInfo object as event arguments, so an event handler can read a chosen
 * application version.
 */
using System;
using WELRITEC.BaseService.Model;

namespace NetUpgrade
{
	/// <summary>
	/// 应用程序版本信息事件参数
	/// </summary>
	public class AppVersionInfoEventArgs : EventArgs
	{
		#region 构造函数 Constructors
		/// <summary>
		/// Stores the passed object as given, with no null check.
		/// </summary>
		public AppVersionInfoEventArgs(VersionInfo specifiedAppVersionInfo)
		{
			SpecifiedAppVersionInfo = specifiedAppVersionInfo;
		}
		#endregion

		#region 属性 Properties

		/// <summary>
		/// 存储应用程序版本的对象
		/// </summary>
		public VersionInfo SpecifiedAppVersionInfo { get; set; }

		#endregion
	}
}
