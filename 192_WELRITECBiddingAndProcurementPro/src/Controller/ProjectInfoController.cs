/*
 * Keeps the bidding plugin's navigation tree in the static mainNaviList, loaded once by the static
 * constructor, plus a per-instance list of IMainNavigate objects. The single instance is created
 * lazily under a lock.
 */
using System.Collections.Generic;
using WELRITEC.ProjectManagerV2Models;
using WELRITEC.BiddingAndProcurementProject.Common;
using Comm.Library.Log;
using Comm.Library.XML;
using WELRITEC.Res;
using WELRITEC.BiddingProject.BLL.Model;
using WELRITEC.BiddingProject.BLL.Interface;
using WELRITEC.BiddingAndProcurementProject.Controller.Main;

namespace WELRITEC.BiddingAndProcurementProject.Controller
{
    internal class ProjectInfoController
    {
        static ProjectInfoController instance = null;
        private ProjectInfoController()
        {

        }

        static readonly object _obj = new object();
        /// <summary>
        /// 单列
        /// </summary>
        /// <returns></returns>
        public static ProjectInfoController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        if (instance == null)
                        {
                            instance = new ProjectInfoController();
                        }
                    }
                }
                return instance;
            }
        }

        //一级的导航菜单
        public static List<MainNavi> mainNaviList = new List<MainNavi>();

        //定义一个类型的集合
        public List<IMainNavigate> imainNaviList = new List<IMainNavigate>();

        /// <summary>
        /// Runs once before the type is first used and after the field initializer, so it replaces
        /// the empty list. mainNaviList becomes null if loading fails or the platform type is null.
        /// </summary>
        static ProjectInfoController()
        {
            mainNaviList = MainNavigateController.GetCategoryList();
        }
    }
}
