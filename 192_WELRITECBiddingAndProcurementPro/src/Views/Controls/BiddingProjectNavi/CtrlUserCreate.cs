/*
 * Lists the user's own projects with search and optional paging, and keeps the "MyProject" and
 * "Recent" navigation counts current. Init queries the controller with the base paging and filter
 * values, binds the rows, then reports the total. TenderCount runs its own unfiltered first-page
 * query only to read the total. EnterProject opens the selected project, records it as recent and
 * then recounts the recent list.
 */
using WELRITEC.BaseLibrary.Common;
using WELRITEC.BiddingAndProcurementProject.Controller.BiddingProjectNavi;
using Comm.Library.Log;
using WELRITEC.BaseModel;
using WELRITEC.CommonMessage;
using WELRITEC.ProjectService.Model;
using ObjectListViewEx;
using System;
using System.Collections.Generic;

namespace WELRITEC.BiddingAndProcurementProject.Views.Controls.BiddingProjectNavi
{
    public partial class CtrlUserCreate : CtrlBaseDetail
    {
        public CtrlUserCreate()
        {
            InitializeComponent();
            ShowModuleRefresh = false;
            ShowSearchCondition = true;
        }

        public override void Init()
        {
            try
            {
                base.Init();
                // Paging stays hidden unless the total checked below exceeds 10.
                this.ShowPaging = false;
                string ErroCode = "";
                PageInfo objPageInfo = new PageInfo();
                MessageInfo objMessageInfo = new MessageInfo();
                //绑定我的项目数据
                List<TenderProjectPacks> objList = NaviOfMyProjectController.Instance.GetMyProjectList(PageNo, PageSize, this.KeyWords, this.StartTime, this.EndTime, ref objPageInfo, ref ErroCode, ref objMessageInfo);
                // Total is a string. Convert.ToInt32 turns null into 0 and throws on non-numeric
                // text, which the catch logs. For example, Total "25" shows paging and "8" keeps
                // it hidden.
                if (objList != null && objList.Count > 0)
                {
                    //表头数据
                    if (Convert.ToInt32(objPageInfo.Total) > 10)
                    {
                        this.ShowPaging = true;
                        this.InitPaging(objPageInfo);
                    }
                    this.tlvList.SetObjects(objList);
                    HideNoData();
                    RefreshCount(objPageInfo, "MyProject");
                }
                else
                    ShowNoData("MyProject",objMessageInfo);
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("招采项目-获取我的项目失败",ex);
            }
            finally
            {
                // HideLoad is called on every path out of Init: rows bound, no data, or an
                // exception.
                HideLoad();
            }
        }

        #region 公有方法

        public override void EnterProject()
        {
            if (this.tenderProjectPacks == null)
                return;
            //在控制器中处理具体的菜单信息
            NaviBaseController.Instance.EnterProject(this.tenderProjectPacks);

            // Only reached after the controller's EnterProject returned. An exception from either
            // call ends this method before the recount.
            WELRITEC.BiddingProject.BLL.RecentProjectController.Instance.SaveProjectInfo(this.tenderProjectPacks);
            
            //刷新最近项目数量
            try
            {
                List<TenderProjectPacks> objList = NaviOfRecentController.Instance.GetRecentList();
                // An empty recent list skips RefreshCount, so the "Recent" count is left as it was
                // instead of being set to 0.
                if (objList != null && objList.Count > 0)
                {
                    PageInfo pageinfo = new PageInfo();
                    pageinfo.Total = objList.Count.ToString();
                    RefreshCount(pageinfo, "Recent");
                }
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("进入项目时刷新最近项目数量失败",ex);
            }
        }
        #endregion

        public override int TenderCount
        {
            get
            {
                try
                {
                    string ErroCode = "";
                    PageInfo objPageInfo = new PageInfo();
                    MessageInfo objMessageInfo = new MessageInfo();
                    //绑定我的项目数据
                    List<TenderProjectPacks> objList = NaviOfMyProjectController.Instance.GetMyProjectList("1", "10", "", "", "", ref objPageInfo, ref ErroCode, ref objMessageInfo);
                    // Returns the server total, not the page length: ten rows with Total "37"
                    // yield 37. The filters are empty strings, so the control's search settings do
                    // not affect this count.
                    if (objList != null && objList.Count > 0)
                        return Convert.ToInt32(objPageInfo.Total);
                    else
                        return 0;
                }
                catch (Exception ex)
                {
                    Comm.Library.Log.LogHelper.WriteLog("招采项目-获取我的项目数量失败",ex);
                    // Any failure, including an unparsable total, is reported as a count of 0.
                    return 0;
                }
            }
        }
    }
}
