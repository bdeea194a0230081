/*
 * Holds the main navigation tree and a list of created navigation objects for the project view.
 * The static constructor loads the tree once, through MainNavigateController.GetCategoryList,
 * before the type is first used. The single instance is built with double-checked locking.
 */
using WELRITEC.BiddingAndProcurementProject.Controller.Main;
using WELRITEC.BiddingProject.BLL.Interface;
using WELRITEC.BiddingProject.BLL.Model;
using System.Collections.Generic;

namespace WELRITEC.BiddingAndProcurementProject.Controller
{

    class ProjectInfoController
    {
        static ProjectInfoController instance = null;
        private static readonly object _obj = new object();

        static ProjectInfoController()
        {
            mainNaviList = new List<MainNavi>();
            // This replaces the empty list set just above, so the field is null whenever loading
            // fails or no platform type is set.
            mainNaviList = MainNavigateController.GetCategoryList();
        }

        private ProjectInfoController()
        {
        }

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

        /// <summary>
        /// Instance-level and public, so callers add and remove entries directly.
        /// </summary>
        public List<IMainNavigate> imainNaviList = new List<IMainNavigate>();
        public static List<MainNavi> mainNaviList = null;
    }
}
