/*
 * Lists the current user's bidding projects in the inherited tree list view and reports how many
 * there are. Init loads one page of projects from NaviOfMyProjectController using the base
 * control's page number, page size, keyword and date filters. It shows paging only when the total
 * is above 10, and otherwise shows the no-data view. EnterProject records the selected project
 * through two controllers, then refreshes the "Recent" count. TenderCount runs an unfiltered
 * first-page query and returns the server's total.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.BiddingAndProcurementProject.Controller.BiddingProjectNavi;
using Comm.Library.Log;
using ObjectListViewEx;
using WELRITEC.Res;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.CommonMessage;
using WELRITEC.ProjectService.Model;

namespace WELRITEC.BiddingAndProcurementProject.Views.Controls.BiddingProjectNavi
{
    /// <summary>
    /// 我的项目
    /// </summary>
    public class CtrlMyProject : CtrlBaseDetail
    {
        /// <summary>
        /// Designer container, created in InitializeComponent and released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public CtrlMyProject()
        {
            InitializeComponent();
            ShowModuleRefresh = false;
            ShowSearchCondition = true;
        }
        /// <summary>
        /// 初始化list
        /// </summary>
        public override void Init()
        {
            try
            {
                base.Init();
                // Widens column 3, the last-visit time, to 160.
                ReSetColumnWidth(3, 160);
                // Paging is reset to hidden on every load and turned back on only when the total
                // exceeds 10.
                ShowPaging = false;
                string outError = "";
                PageInfo pageinfo = new PageInfo();
                MessageInfo msg = new MessageInfo();;
                List<TenderProjectPacks> lstMyProject = NaviOfMyProjectController.Instance.GetMyProjectList(PageNo, PageSize, KeyWords, StartTime, EndTime, ref pageinfo, ref outError, ref msg);
                if (lstMyProject != null && lstMyProject.Count > 0)
                {
                    // Total is a string, and a non-numeric value throws here, which the catch
                    // below logs. For example, a Total of "25" shows paging, while "8" shows the
                    // list without paging.
                    if (Convert.ToInt32(pageinfo.Total) > 10)
                    {
                        this.ShowPaging = true;
                        InitPaging(pageinfo);
                    }
                    this.tlvList.SetObjects(lstMyProject);
                    HideNoData();
                    RefreshCount(pageinfo, "MyProject");
                }
                else
                {
                    // Both a null list and an empty list end here, and msg carries whatever
                    // message the controller returned.
                    ShowNoData("MyProject", msg);
                }
            }
            catch (Exception ex)
            {
                // The failure is only logged; the finally block still hides the loading indicator
                // on success, empty result or error.
                LogHelper.WriteLog("招采项目-获取我的项目失败", ex);
            }
            finally
            {
                HideLoad();
            }
        }
        /// <summary>
        /// 进入我的项目
        /// </summary>
        public override void EnterProject()
        {
            // With no selected project, nothing is recorded or refreshed.
            if (tenderProjectPacks == null)
                return;
            //进入我的项目中，更新最近访问时间和添加最近项目
            NaviBaseController.Instance.EnterProject(tenderProjectPacks);
            //调用BLL层保存项目信息
            WELRITEC.BiddingProject.BLL.RecentProjectController.Instance.SaveProjectInfo(tenderProjectPacks);
            try
            {
                // A failure while recounting is logged without undoing the entry and save already
                // done above.
                List<TenderProjectPacks> lstMyRecent = NaviOfRecentController.Instance.GetRecentList();
                if (lstMyRecent != null && lstMyRecent.Count > 0)
                {
                    PageInfo pageinfo = new PageInfo();
                    // The recent list's length stands in for the paged total, because RefreshCount
                    // takes a PageInfo.
                    pageinfo.Total = lstMyRecent.Count.ToString();
                    RefreshCount(pageinfo, "Recent");
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("进入项目时刷新最近项目数量失败", ex);
            }
        }
        /// <summary>
        /// 模块使用，我的项目数量
        /// </summary>
        public override int TenderCount
        {
            get
            {
                try
                {
                    string outError = "";
                    PageInfo pageinfo = new PageInfo();
                    MessageInfo msg = new MessageInfo();
                    // Fixed first page of size 10 with empty filters, so this count ignores the
                    // user's current search.
                    List<TenderProjectPacks> lstMyProject = NaviOfMyProjectController.Instance.GetMyProjectList("1", "10", "", "", "", ref pageinfo, ref outError, ref msg);
                    if (lstMyProject != null && lstMyProject.Count > 0)
                    {
                        // The total comes from pageinfo rather than the list length, so it can
                        // exceed 10. An empty list returns 0 whatever Total says.
                        return Convert.ToInt32(pageinfo.Total);
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("招采项目-获取我的项目数量失败", ex);
                }
                return 0;
            }
        }

        internal override void tlvList_FormatCell(object sender, FormatCellEventArgs e)
        {
            if (e.ColumnIndex == 1)//项目段
            {
                // A new 12-pixel font, in the list's font family, is created on every format call
                // for these columns.
                e.SubItem.Font = new System.Drawing.Font(this.tlvList.Font.Name, 12f, FontStyle.Regular, GraphicsUnit.Pixel);
                e.SubItem.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);//深灰
            }
            if (e.ColumnIndex == 2)//创建人
            {
                e.SubItem.Font = new System.Drawing.Font(this.tlvList.Font.Name, 12f, FontStyle.Regular, GraphicsUnit.Pixel);
                e.SubItem.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);//深灰
            }
            if (e.ColumnIndex == 3)//上次访问时间
            {
                e.SubItem.Font = new System.Drawing.Font(this.tlvList.Font.Name, 12f, FontStyle.Regular, GraphicsUnit.Pixel);
                e.SubItem.ForeColor = System.Drawing.Color.FromArgb(18, 67, 133);//蓝
            }
        }

        /// <summary>
        /// Disposes the designer container before the base cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "FrmRecent";
        }
    }
}
