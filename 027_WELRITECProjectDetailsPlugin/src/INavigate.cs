using System.Collections.Generic;
using WELRITEC.ProjectManagerV2Models;


namespace WELRITEC.ProjectDetailsPlugin
{
	/// <summary>
	/// 列表
	/// </summary>
	public interface INavigate
	{
		/// <summary>
		/// 获取菜单列表
		/// </summary>
		/// <param name="tenderMethod">招标方式--各个插件根据招标方式返回不同的菜单</param>
		/// <returns></returns>
		List<ProjectDetailInfoNavi> GetNaviList(string tenderMethod);
	}
}
