/*
 * Lists the user's recent bidding projects in the detail view inherited from CtrlBaseDetail.
 * Paging and the search bar are turned off, and the recent-project count is read from the system
 * config into Consts. Init fills the list from NaviOfRecentController, then updates the count or
 * shows the empty-state message.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ObjectListViewEx;
using WELRITEC.CommonMessage;
using WELRITEC.BiddingAndProcurementProject.Common;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.ProjectService.Model;
using WELRITEC.BiddingAndProcurementProject.Controller.BiddingProjectNavi;
using WELRITEC.BiddingAndProcurementProject.Controller;
using WELRITEC.Res;
using WELRITEC.ProjectManagerV2Models;
using Comm.Library.Log;

namespace WELRITEC.BiddingAndProcurementProject.Views.Controls.BiddingProjectNavi
{
    public class CtrlRecent : CtrlBaseDetail
    {
        /// <summary>
        /// 设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public CtrlRecent()
        {
            InitializeComponent();
            this.ShowPaging = false;
            this.ShowSearchCondition = false;
            Consts.RecentCount = SettingConfig.SystemConfigManager().GetRecentProjectCount();
        }



        #region 初始化
        public override void Init()
        {
            try
            {
                // base.Init runs first. The list is then fetched and bound to tlvList, and its
                // size goes to RefreshCount as text under the "Recent" key.
                base.Init();
                List<TenderProjectPacks> projectList = NaviOfRecentController.Instance.GetRecentList();
                if (projectList != null && projectList.Count > 0)
                {
                    this.tlvList.SetObjects(projectList);
                    PageInfo ps = new PageInfo();
                    ps.Total = projectList.Count.ToString();
                    RefreshCount(ps, "Recent");
                    HideNoData();
                }
                else
                {
                    // A null or empty list shows the empty-state view and binds nothing.
                    ShowNoData("Recent", new MessageInfo());
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("招采项目-获取最近项目失败", ex);
            }
            finally
            {
                // HideLoad is in finally, so the loading indicator is hidden even when fetching or
                // binding throws.
                HideLoad();
            }
        }
        #endregion
        #region 属性
        /// <summary>
        /// 项目列表的项目数
        /// </summary>
        public override int TenderCount
        {
            get
            {
                // Fetches the recent list again on every read instead of reusing what Init bound.
                // A null or empty list gives 0.
                List<TenderProjectPacks> projectList = NaviOfRecentController.Instance.GetRecentList();
                if (projectList != null && projectList.Count > 0)
                {
                    return projectList.Count;
                }
                return 0;
            }
        }
        #endregion
        #region 释放资源
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region 自动生成的代码
        /// <summary>
        /// Only creates the components container and sets scaling and the title. tlvList is not
        /// declared in this class, so it comes from the base class.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "FrmRecent";
        }
        #endregion
    }
}
