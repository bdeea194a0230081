/*
 * Shows the joinable non-tender projects, requesting the rows as NonTenderTenderProjectPacks
 * through the controller's generic list call. Init follows a fixed path: fetch, bind, optionally
 * page, then report the total under the "MyProject" count key. HideLoad is called on every exit.
 */
using WELRITEC.BaseLibrary.Common;
using WELRITEC.BiddingAndProcurementProject.Controller.BiddingProjectNavi;
using WELRITEC.BiddingAndProcurementProject.Controller.Main;
using Comm.Library.Log;
using WELRITEC.BaseModel;
using WELRITEC.CommonMessage;
using WELRITEC.ProjectService.Model;
using ObjectListViewEx;
using System;
using System.Collections.Generic;

namespace WELRITEC.BiddingAndProcurementProject.Views.Controls.NonTenderProjectNavi
{
    public partial class CtrlCanJoin : CtrlBaseDetail
    {
        public CtrlCanJoin()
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
                this.ShowPaging = false;
                string ErroCode = "";
                PageInfo objPageInfo = new PageInfo();
                MessageInfo objMessageInfo = new MessageInfo();
                //绑定我的项目数据
                List<WELRITEC.ProjectManager.NonTender.Models.NonTenderTenderProjectPacks> objList = NaviOfMyProjectController.Instance.GetMyProjectList<WELRITEC.ProjectManager.NonTender.Models.NonTenderTenderProjectPacks>(PageNo, PageSize, this.KeyWords, this.StartTime, this.EndTime, ref objPageInfo, ref ErroCode, ref objMessageInfo);
                // A null result and an empty result both fall through to the no-data view with the
                // controller's message.
                if (objList != null && objList.Count > 0)
                {
                    //表头数据
                    if (Convert.ToInt32(objPageInfo.Total) > 10)
                    {
                        // Reached only when the total exceeds 10, for example Total "11". A null
                        // total converts to 0 and keeps paging hidden.
                        this.ShowPaging = true;
                        this.InitPaging(objPageInfo);
                    }
                    this.tlvList.SetObjects(objList);
                    HideNoData();
                    // Reports under the "MyProject" key.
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
                HideLoad();
            }
        }

        /// <summary>
        /// Counts through the non-generic overload, which returns TenderProjectPacks, with page 1,
        /// size 10 and no filters. The result is the server total, not the number of rows returned.
        /// </summary>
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
                    if (objList != null && objList.Count > 0)
                        return Convert.ToInt32(objPageInfo.Total);
                    else
                        return 0;
                }
                catch (Exception ex)
                {
                    Comm.Library.Log.LogHelper.WriteLog("招采项目-获取我的项目数量失败",ex);
                    // Errors are logged and reported as a count of 0.
                    return 0;
                }
            }
        }
    }
}
