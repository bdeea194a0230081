/*
 * Lists the recently opened non-tender projects without paging or search, and reports their number
 * under the "Recent" count key. The constructor copies the configured recent-project limit into
 * the shared Consts.RecentCount before any load.
 */
using WELRITEC.BaseLibrary;
using WELRITEC.BiddingAndProcurementProject.Common;
using WELRITEC.BiddingAndProcurementProject.Controller.BiddingProjectNavi;
using Comm.Library.Log;
using WELRITEC.BaseModel;
using WELRITEC.CommonMessage;
using WELRITEC.BiddingProject.BLL;
using System;
using System.Collections.Generic;
using WELRITEC.ProjectManager.NonTender.Models;

namespace WELRITEC.BiddingAndProcurementProject.Views.Controls.NonTenderProjectNavi
{
    public partial class CtrlRecent : CtrlBaseDetail
    {
        #region 构造方法

        public CtrlRecent()
        {
            InitializeComponent();
            ShowPaging = false;
            ShowSearchCondition = false;
            Consts.RecentCount = SettingConfig.SystemConfigManager().GetRecentProjectCount();
        }

        #endregion

        public override void Init()
        {
            try
            {
                base.Init();
                // The reported count is the length of this list, with no paging: 4 rows report
                // "4".
                List<NonTenderTenderProjectPacks> objList = NaviOfRecentController.Instance.GetNonTenderRecentList();
                if (objList != null && objList.Count > 0)
                {
                    tlvList.SetObjects(objList);
                    PageInfo pageinfo = new PageInfo();
                    pageinfo.Total = objList.Count.ToString();
                    RefreshCount(pageinfo, "Recent");
                    HideNoData();
                }
                else
                    ShowNoData("Recent",new MessageInfo ());
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("招采项目-获取最近项目失败",ex);
            }
            finally
            {
                // Called whether the list was bound, was empty or the load threw.
                HideLoad();
            }
        }

        /// <summary>
        /// Fetches the recent list again on each read. Unlike Init, this getter catches no
        /// exceptions, so they reach the caller.
        /// </summary>
        public override int TenderCount
        {
            get
            {
                 List<NonTenderTenderProjectPacks> objList = NaviOfRecentController.Instance.GetNonTenderRecentList();
                 if (objList != null && objList.Count > 0)
                    return objList.Count;
                else
                    return 0;
            }
        }
    }
}
